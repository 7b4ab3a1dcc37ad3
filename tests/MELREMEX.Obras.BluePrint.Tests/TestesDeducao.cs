/*
 * Exercises the deduction screens against the local ServicoIssObras started by Ambiente, with each
 * test starting from one deduction built in the constructor. The constructor starts the service
 * and a project, receives both invoices, and creates a deduction for a legal person (type J) that
 * selects only the shipping invoice. Each test then drives one screen inside NaTela and checks the
 * reply tab text or the rows ProjetoController reads back. xUnit builds a new instance for each
 * test, so each test gets its own project file and service, and finalizing or cancelling in one
 * test cannot reach another.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Forms;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MELREMEX.Obras.BluePrint.Tests
{
    /// <summary>
    /// The deduction screens against the stand-in, on a deduction created from the shipping
    /// invoice.
    /// </summary>
    public class TestesDeducao : Ambiente
    {
        public TestesDeducao()
        {
            IniciarProjetoComServico();
            NaTela(() =>
            {
                // ReceberNotas runs first so the shipping invoice's data is in the project; the
                // lookup below uses Single, so it throws unless exactly one list item prints as
                // ChaveRemessa.
                ReceberNotas();
                ComTela(new FrmCriarDeducao(), form =>
                {
                    Controle<ComboBox>(form, "cbxTipoPessoa").Text = "J";
                    Controle<TextBox>(form, "txtNumeroDocumento").Text = "12345678000190";
                    var notas = Controle<CheckedListBox>(form, "lstNfeRemessa");
                    // Items are located by their ToString text and then by index, so the check
                    // lands on the shipping invoice whatever order the list shows them in.
                    notas.SetItemChecked(notas.Items.IndexOf(notas.Items.Cast<object>().Single(n => n.ToString() == ChaveRemessa)), true);
                    Enviar(form);
                });
            });
        }

        /// <summary>
        /// Checks the first entry of the add screen's list instead of searching by key, and returns
        /// the reply tab; like ComTela, it must run on the forms' thread.
        /// </summary>
        static string AdicionarNfe()
        {
            string retorno = null;
            ComTela(new FrmAdicionarNFEnaDeducao(), form =>
            {
                Controle<CheckedListBox>(form, "lstNfeRemessa").SetItemChecked(0, true);
                retorno = Enviar(form);
            });
            return retorno;
        }

        [Fact]
        public void CriarDeducaoGuardaOCodigoRetornado()
        {
            // Exactly one deduction row is expected, read back from the project after the
            // constructor created it.
            var deducao = Assert.Single(ProjetoController.RecuperarDeducao());
            Assert.Equal("DED000003", deducao.CodigoDeducao);
            Assert.Equal("Aberta", deducao.SitucaoDeducao);
        }

        [Fact]
        public void AdicionarNFeEAceitaEnquantoADeducaoEstaAberta()
        {
            string retorno = null;
            NaTela(() => retorno = AdicionarNfe());

            Assert.Contains("200", retorno);
            Assert.Contains("NF-e adicionada(s) à dedução.", retorno);
        }

        [Fact]
        public void FinalizarDeducaoImpedeAdicionarNFeDepois()
        {
            string finalizada = null, recusada = null;
            NaTela(() =>
            {
                // The order under test is finalize first, then add on the same thread; the later
                // add is expected to be refused with 400.
                ComTela(new FrmFinalizarDeducao(), form => finalizada = Enviar(form));
                recusada = AdicionarNfe();
            });

            Assert.Contains("Dedução finalizada.", finalizada);
            Assert.Contains("400", recusada);
            Assert.Contains("está finalizada e não pode ser alterada", recusada);
        }

        [Fact]
        public void CancelarDeducaoRemoveSuaLinha()
        {
            string retorno = null;
            NaTela(() => ComTela(new FrmCancelarDeducao(), form =>
            {
                Controle<TextBox>(form, "txtMotivoCancelamento").Text = "Criada por engano";
                retorno = Enviar(form);
            }));

            Assert.Contains("Dedução cancelada.", retorno);
            // Cancelling is expected to remove the stored deduction row, not just change its
            // state, so the list comes back empty.
            Assert.Empty(ProjetoController.RecuperarDeducao());
        }

        [Fact]
        public void ConsultarDeducaoMostraSuasNotasEOTotal()
        {
            string retorno = null;
            NaTela(() => ComTela(new FrmConsultarDeducao(), form => retorno = Enviar(form)));

            // The screen asks for XML, so the reply is shown as XML.
            Assert.Contains("<codigo>DED000003</codigo>", retorno);
            Assert.Contains(ChaveRemessa, retorno);
            // A regex is used because the total may be written with or without trailing decimal
            // zeros, for example 6500 or 6500.00.
            Assert.Matches("<valorTotalNotas>6500(\\.0+)?</valorTotalNotas>", retorno);
        }
    }
}
