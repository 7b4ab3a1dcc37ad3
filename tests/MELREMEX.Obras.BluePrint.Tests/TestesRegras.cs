/*
 * xUnit checks for the method screens and for the project data layer, built on helpers from the
 * Ambiente base class. The screen checks find every FrmBaseMethod subclass by reflection and open
 * each one inside NaTela and ComTela to read its tabs and help text. The send check runs three
 * failing sends in a set order and then confirms that no send return was stored. The last two
 * checks call ConversorDados directly and send a row through ProjetoController's SQL helpers, then
 * read it back.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Forms.Base;
using MELREMEX.Obras.BluePrint.Properties;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MELREMEX.Obras.BluePrint.Tests
{
    /// <summary>
    /// The rules that the screens rest on: the method screens' frame and send cycle, and the
    /// conversions between the project file and the entities.
    /// </summary>
    public class TestesRegras : Ambiente
    {
        [Fact]
        public void CadaTelaDeMetodoAbreComSuasAbasESuaAjuda()
        {
            IniciarProjetoComServico();
            // Only concrete subclasses in the screens' assembly are counted, so adding or removing
            // a method screen means changing the expected 12.
            var telas = typeof(FrmBaseMethod).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(FrmBaseMethod))).ToList();
            Assert.Equal(12, telas.Count);

            NaTela(() =>
            {
                foreach (var tipo in telas)
                {
                    ComTela((Form)Activator.CreateInstance(tipo), form =>
                    {
                        var abas = Controle<TabControl>(form, "TabMetodo").TabPages.Cast<TabPage>().Select(t => t.Text);
                        Assert.Equal(new[] { "Configuração", "Ajuda", "Retorno" }, abas);
                        var ajuda = Controle<TextBox>(form, "TxtAjuda").Text;
                        Assert.StartsWith("Metodo : ", ajuda);
                        Assert.Contains("- apptoken [String]", ajuda);
                        // The help text must carry no leftover HTML-like tags, meaning a "<" or
                        // "</" followed by a lowercase letter.
                        Assert.DoesNotMatch("</?[a-z]", ajuda);
                    });
                }
            });
        }

        [Fact]
        public void EnvioSemServidorComSenhaErradaOuSemDadosEReportadoNaAbaDeRetorno()
        {
            IniciarProjetoComServico("senha-errada");
            var remessa = Path.Combine(PastaDados, "nfe-remessa.xml");
            string semDados = null, senhaErrada = null, semServidor = null;

            NaTela(() =>
            {
                // The order matters: the wrong-password send runs first, on the project started
                // with "senha-errada", and only then are the project data replaced and the base
                // address changed.
                senhaErrada = EnviarNota(remessa);
                ProjetoController.SalvarDadosProjeto(NovosDados());
                semDados = EnviarNota("");
                // Points the base address at a local port where the send is expected to fail to
                // connect.
                Settings.Default["UrlBase"] = "http://127.0.0.1:1/issobrasws";
                semServidor = EnviarNota(remessa);
            });

            Assert.Equal("Nenhum dado para enviar.", semDados.Trim());
            Assert.StartsWith("Erro: ", senhaErrada);
            Assert.StartsWith("Erro: ", semServidor);
            // None of the three failed sends may leave a return behind.
            Assert.Empty(ProjetoController.RecuperarDadosRetornoEnvioNFE());
        }

        [Fact]
        public void ConversorDadosConverteValoresDoBancoENulos()
        {
            Assert.Null(ConversorDados.FromDatabase(DBNull.Value, typeof(int?)));
            Assert.Null(ConversorDados.FromDatabase("  ", typeof(string)));
            // A database long comes back as the nullable int target, 42.
            Assert.Equal(42, ConversorDados.FromDatabase(42L, typeof(int?)));
            Assert.Equal(12.5m, ConversorDados.FromDatabase(12.5, typeof(decimal)));
            // A number turns into the DbType member with that value, here 12, which is Int64.
            Assert.Equal(DbType.Int64, ConversorDados.FromDatabase(12L, typeof(DbType)));
            Assert.Equal(DbType.String, ConversorDados.FromDatabase("\u0010", typeof(DbType)));
            Assert.Throws<ApplicationException>(() => ConversorDados.FromDatabase("x", typeof(int)));

            Assert.Equal(DBNull.Value, ConversorDados.ToDatabase(null, typeof(string)));
            Assert.Equal(12.5m, ConversorDados.ToDatabase(12.5m, typeof(decimal?)));
            // In the other direction an enum goes to the database as its integer: Int64 is 12, so
            // 12 - 1 gives 11.
            Assert.Equal(11, ConversorDados.ToDatabase(DbType.Int64 - 1, typeof(DbType)));
        }

        [Fact]
        public void ExecuteReaderPreencheAsPropriedadesPeloNomeDaColuna()
        {
            ProjetoController.NovoProjeto(ArquivoProjeto, NovosDados());
            // Inserts one row with every column null, then the update below fills in only the
            // columns the assertions read.
            ProjetoController.ExecuteNonQuery(RepositorioSQLs.SQL_INSERT_RETORNO_VINCULO_DISPONIVEL,
                new[] { "@CodigoPrdRemessa", "@CodigoNfeRemessa", "@Codigo", "@CodigoNfeAquisicao", "@CodigoProduto", "@DescricaoProduto", "@NumeroNcm", "@NumeroCst", "@CodigoCfop",
                    "@DescricaoUnidade", "@ValorUnitario", "@ValorTotal", "@ValorBaseICMS", "@ValorICMS", "@ValorIPI", "@ValorAliquotaICMS", "@ValorAliquotaIPI", "@QuantidadeNfe", "@QuantidadeDisponivelVinculo" }
                .Select(nome => new ProjetoController.ParameterInfo(nome, DbType.String, null)).ToArray());
            ProjetoController.ExecuteNonQuery("update RetornoVinculoDisponivel set CodigoNfeRemessa = 'N', CodigoPrdRemessa = 'P', CodigoCfop = 5102, QuantidadeDisponivelVinculo = 7.25");

            var linha = Assert.Single(ProjetoController.BuscarProdutoDisponivelVinculo("N", "P"));
            Assert.Equal(5102L, linha.CodigoCfop);
            Assert.Equal(7.25m, linha.QuantidadeDisponivelVinculo);
            // A null NumeroCst column reads back as 0, while the null Codigo stays null.
            Assert.Equal(0, linha.NumeroCst);
            Assert.Null(linha.Codigo);
            // Both keys must match, so a different product code finds nothing.
            Assert.Empty(ProjetoController.BuscarProdutoDisponivelVinculo("N", "outro"));
        }
    }
}
