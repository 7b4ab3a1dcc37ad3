using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Forms;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MELREMEX.Obras.BluePrint.Tests
{
    /// <summary>
    /// The project jobs of the main window: Novo, Abrir, Propriedades and Sair.
    /// </summary>
    public class TestesProjeto : Ambiente
    {
        static void Menu(FrmPrincipal principal, string nome)
        {
            principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == nome).PerformClick();
        }

        [Fact]
        public void NovoCriaOArquivoComTodasAsTabelasEALinhaProjeto()
        {
            NaTela(() => ComTela(new FrmPrincipal(), principal =>
                AoAbrir(f => f is FrmNovoProjeto, novo =>
                {
                    Controle<TextBox>(novo, "TxtArquivo").Text = ArquivoProjeto;
                    Controle<TextBox>(novo, "TxtTokenAplicacao").Text = "app";
                    Controle<TextBox>(novo, "TxtTokenUsuario").Text = "usuario";
                    Controle<TextBox>(novo, "TxtCertificado").Text = Path.Combine(PastaDados, "certificado.pfx");
                    Controle<TextBox>(novo, "TxtSenha").Text = "senha123";
                    Controle<Button>(novo, "BtnOk").PerformClick();
                }, () => Menu(principal, "BtnNovo"))));

            var tabelas = ProjetoController.ExecuteReader("select name from sqlite_master where type = 'table'").Select(r => (string)r["name"]);
            Assert.Equal(new[] { "Danfes", "Produtos", "Projeto", "RetornoDeducao", "RetornoVinculoDisponivel", "Retorno_EnvioNFE" }, tabelas.OrderBy(t => t, System.StringComparer.Ordinal));
            var dados = ProjetoController.RecuperarDadosProjeto();
            Assert.Equal(new[] { "app", "usuario", "senha123" }, new[] { dados.TokenAplicacao, dados.TokenUsuario, dados.Senha });
            Assert.Equal(File.ReadAllBytes(Path.Combine(PastaDados, "certificado.pfx")), dados.Certificado);
        }

        [Fact]
        public void AbrirComODialogoCanceladoNaoAbreNada()
        {
            string janelas = null;
            NaTela(() => ComTela(new FrmPrincipal(), principal => janelas = FecharJanelas(() => Menu(principal, "BtnAbrir"))));

            Assert.Contains("Arquivo não existe!", janelas);
            Assert.DoesNotContain("Projeto Aberto", janelas);
            Assert.False(ProjetoController.IsProjetoAberto);
        }
    }
}
