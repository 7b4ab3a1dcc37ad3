/*
 * Drives each NF-e screen on the forms' thread against the local ServicoIssObras, and checks both
 * the reply text each screen shows and what it left in the project's tables. The constructor gives
 * every test a fresh project and service. Most tests first send invoices through EnviarNota or
 * ReceberNotas, because the later screens work from the processing codes and invoice keys of what
 * was sent. ConsultarProdutosAquisicao is a shared step that loads the acquisition products
 * available for the shipping invoice's first product. The linking test needs it before linking,
 * and again afterwards to refresh the available quantity.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Forms;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MELREMEX.Obras.BluePrint.Tests
{
    /// <summary>
    /// The NF-e screens against the stand-in, each filled and sent as a user does.
    /// </summary>
    public class TestesNFe : Ambiente
    {
        public TestesNFe()
        {
            IniciarProjetoComServico();
        }

        [Fact]
        public void EnviarNFeGuardaOXmlComOCodigoDeProcessamentoEUmArquivoQueNaoENFeNao()
        {
            var remessa = Path.Combine(PastaDados, "nfe-remessa.xml");
            var texto = Path.Combine(Path.GetTempPath(), "nao-e-nfe.xml");
            // The file is well-formed XML with no infNFe element, so the rejection being checked
            // is the one that names the missing infNFe.
            File.WriteAllText(texto, "<nota>sem infNFe</nota>");
            string aceito = null, recusado = null;

            NaTela(() =>
            {
                aceito = EnviarNota(remessa);
                recusado = EnviarNota(texto);
            });

            Assert.Contains("PRC000001", aceito);
            Assert.Contains("400", recusado);
            Assert.Contains("infNFe não encontrado", recusado);
            // Only the accepted invoice is stored: one row in Retorno_EnvioNFE with its processing
            // code and the file's exact text. A rejected send that left a row would make Single
            // throw.
            var linha = Assert.Single(ProjetoController.ExecuteReader<DadosRetorno_EnvioNFE>("select * from Retorno_EnvioNFE"));
            Assert.Equal("PRC000001", linha.Codigo_Processamento);
            Assert.Equal(File.ReadAllText(remessa), linha.Arquivo_XML);
        }

        [Fact]
        public void ConsultaNFeFiltraPeloQueEstaPreenchido()
        {
            string todas = null, remessas = null;
            NaTela(() =>
            {
                EnviarNota(Path.Combine(PastaDados, "nfe-remessa.xml"));
                EnviarNota(Path.Combine(PastaDados, "nfe-aquisicao.xml"));
                ComTela(new FrmConsultaNFe(), form =>
                {
                    // The same form is sent twice. With no filters both invoices come back; with
                    // type Remessa and series 1 the acquisition invoice must be left out.
                    todas = Enviar(form);
                    Controle<ComboBox>(form, "cbxTipoClassificacao").SelectedItem = "Remessa";
                    Controle<TextBox>(form, "txtSerie").Text = "1";
                    remessas = Enviar(form);
                });
            });

            Assert.Contains(ChaveRemessa, todas);
            Assert.Contains(ChaveAquisicao, todas);
            Assert.Contains(ChaveRemessa, remessas);
            Assert.DoesNotContain(ChaveAquisicao, remessas);
        }

        [Fact]
        public void DadosDaNFeGuardaACapaEOsProdutosUmaVezSo()
        {
            NaTela(() =>
            {
                EnviarNota(Path.Combine(PastaDados, "nfe-remessa.xml"));
                ComTela(new FrmDadosNFe(), form =>
                {
                    // The processing-code combo is expected to already show the code of the
                    // invoice just sent when the form opens.
                    Assert.Equal("PRC000001", Controle<ComboBox>(form, "cbxCodigoProcessamento").Text);
                    // Sending twice checks that a second fetch does not duplicate rows; the Single
                    // calls below would throw on a duplicate Danfes row or product.
                    Enviar(form);
                    Enviar(form);
                });
            });

            var danfe = ProjetoController.ExecuteReader("select * from Danfes").Single();
            Assert.Equal(ChaveRemessa, danfe["codigo"]);
            Assert.Equal("100", danfe["numeroEndDestinatario"]);
            // The column value comes back as object, so it must be a decimal to equal 6500m; the
            // same number stored as a double or a string would fail.
            Assert.Equal(6500m, danfe["valorTotalNota"]);
            var produtos = ProjetoController.RecuperarDadosProdutos(ChaveRemessa);
            // Codes are sorted before comparing because the query gives no order.
            Assert.Equal(new[] { "B09", "B14" }, produtos.Select(p => p.CodigoProduto).OrderBy(c => c));
            Assert.Equal(100m, produtos.Single(p => p.CodigoProduto == "B14").Quantidade);
            Assert.Equal("06029089", produtos.Single(p => p.CodigoProduto == "B09").NumeroNcm);
        }

        [Fact]
        public void CancelarNFeConfirmaERecusaSemMotivo()
        {
            string semCodigo = null, semMotivo = null, cancelada = null;
            NaTela(() =>
            {
                // The first form is sent with no invoice in the project. The invoice sent next
                // supplies the code for the second form, where a blank reason is refused with 400
                // before the filled one is accepted with 200.
                ComTela(new FrmCancelarNFe(), form => semCodigo = Enviar(form));
                EnviarNota(Path.Combine(PastaDados, "nfe-remessa.xml"));
                ComTela(new FrmCancelarNFe(), form =>
                {
                    semMotivo = Enviar(form);
                    Controle<TextBox>(form, "txtMotivoCancelamento").Text = "Emitida em duplicidade";
                    cancelada = Enviar(form);
                });
            });

            Assert.Contains("Código de processamento não encontrado", semCodigo);
            Assert.Contains("400", semMotivo);
            Assert.Contains("O motivo é obrigatório.", semMotivo);
            Assert.Contains("200", cancelada);
            Assert.Contains("NF-e " + ChaveRemessa + " cancelada.", cancelada);
        }

        [Fact]
        public void FinalizarCadastroNFeConfirmaERecusaSemMotivo()
        {
            string semCodigo = null, semMotivo = null, finalizada = null;
            NaTela(() =>
            {
                // Same order as the cancel test: an empty project, then a blank reason, then a
                // filled one. Here only the messages are checked, not the status codes.
                ComTela(new FrmFinalizarCadastroNFe(), form => semCodigo = Enviar(form));
                EnviarNota(Path.Combine(PastaDados, "nfe-remessa.xml"));
                ComTela(new FrmFinalizarCadastroNFe(), form =>
                {
                    semMotivo = Enviar(form);
                    Controle<TextBox>(form, "txtMotivoFinalizacao").Text = "Vínculos concluídos";
                    finalizada = Enviar(form);
                });
            });

            Assert.Contains("Código de processamento não encontrado", semCodigo);
            Assert.Contains("O motivo é obrigatório.", semMotivo);
            Assert.Contains("NF-e " + ChaveRemessa + " finalizada.", finalizada);
        }

        /// <summary>
        /// The acquisition product query as FrmConsultarProdutoAquisicao does it, for the first
        /// product of the shipping invoice.
        /// </summary>
        static void ConsultarProdutosAquisicao()
        {
            ComTela(new FrmConsultarProdutoAquisicao(), form =>
            {
                var notas = Controle<ComboBox>(form, "cbxCodigoNFeRemessa");
                // Selecting the shipping invoice by key is expected to fill the product combo,
                // whose first item is the key plus "-1". That is the same product-code form that
                // BuscarProdutoDisponivelVinculo takes below.
                notas.SelectedItem = notas.Items.Cast<RetornoDadosNFE>().Single(n => n.codigo == ChaveRemessa);
                Assert.Equal(ChaveRemessa + "-1", Controle<ComboBox>(form, "cbxCodigoProdutoRemessa").Text);
                Enviar(form);
            });
        }

        [Fact]
        public void ConsultaDeProdutosDeAquisicaoSubstituiAsLinhasDoParConsultado()
        {
            NaTela(() =>
            {
                ReceberNotas();
                ComTela(new FrmConsultarProdutoAquisicao(), form =>
                {
                    // Clearing the invoice selection with SelectedIndex -1 must leave the product
                    // combo empty, not holding an earlier invoice's products.
                    Controle<ComboBox>(form, "cbxCodigoNFeRemessa").SelectedIndex = -1;
                    Assert.Empty(Controle<ComboBox>(form, "cbxCodigoProdutoRemessa").Items);
                });
                // The query runs twice to show that the rows for this remessa product are
                // replaced, not appended; with appending, each acquisition product would appear
                // twice and the exact-array asserts would fail.
                ConsultarProdutosAquisicao();
                ConsultarProdutosAquisicao();
            });

            var disponiveis = ProjetoController.BuscarProdutoDisponivelVinculo(ChaveRemessa, ChaveRemessa + "-1");
            Assert.Equal(new[] { ChaveAquisicao + "-1", ChaveAquisicao + "-2" }, disponiveis.Select(d => d.Codigo).OrderBy(c => c));
            // Sorted by code, acquisition product -1 has 80 available and -2 has 40.
            Assert.Equal(new[] { 80m, 40m }, disponiveis.OrderBy(d => d.Codigo).Select(d => d.QuantidadeDisponivelVinculo));
        }

        [Fact]
        public void VincularProdutosRegistraOVinculoEReduzODisponivel()
        {
            string semNota = null, retorno = null, mostrado = null;
            NaTela(() =>
            {
                // Sent before any invoice exists, to get the missing-remessa message.
                ComTela(new FrmVincularProdutos(), form => semNota = Enviar(form));
                ReceberNotas();
                // The availability query runs before the link screen opens, so the acquisition
                // combo holds the candidate looked up below.
                ConsultarProdutosAquisicao();
                ComTela(new FrmVincularProdutos(), form =>
                {
                    var notas = Controle<ComboBox>(form, "cbxNotaRemessa");
                    notas.SelectedItem = notas.Items.Cast<RetornoDadosNFE>().Single(n => n.codigo == ChaveRemessa);
                    var grade = Controle<DataGridView>(form, "GrdProdutos");
                    Assert.Equal(2, grade.Rows.Count);
                    // The selection is cleared first so that row 0 is the only selected product.
                    grade.ClearSelection();
                    grade.Rows[0].Selected = true;

                    var aquisicao = Controle<ComboBox>(form, "CbxPrdAquisicao");
                    aquisicao.SelectedItem = aquisicao.Items.Cast<RetornoVinculoDisponivel>().Single(p => p.Codigo == ChaveAquisicao + "-1");
                    Controle<NumericUpDown>(form, "EdtValor").Value = 30.5m;
                    // EdtValor is expected to show two decimals, so 30.5 reads back as
                    // 30.5m.ToString("F2") in the current culture, for example 30.50 or 30,50.
                    mostrado = Controle<NumericUpDown>(form, "EdtValor").Text;
                    // BtnSalvar is clicked before BtnEnviar sends. The single reply is expected to
                    // carry both the registered message and the acquisition-product-not-found
                    // message.
                    Controle<Button>(form, "BtnSalvar").PerformClick();
                    retorno = Enviar(form);
                });
                // The query is rerun after linking so the stored availability reflects the link:
                // 80 - 30.5 = 49.5 for acquisition product -1.
                ConsultarProdutosAquisicao();
            });

            Assert.Contains("NF-e de remessa não encontrada", semNota);
            Assert.Equal(30.5m.ToString("F2"), mostrado);
            Assert.Contains("Vínculo registrado.", retorno);
            Assert.Contains("Produto de aquisição não encontrado.", retorno);
            var disponivel = ProjetoController.BuscarProdutoDisponivelVinculo(ChaveRemessa, ChaveRemessa + "-1").Single(d => d.Codigo == ChaveAquisicao + "-1");
            Assert.Equal(49.5m, disponivel.QuantidadeDisponivelVinculo);
        }
    }
}
