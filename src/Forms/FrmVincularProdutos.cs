/*
 * Lets the user link each product of a selected invoice to acquisition products with a quantity,
 * then posts the whole list as JSON. Choosing an invoice rebuilds produtos, one entry per product
 * code from ProjetoController, and binds it to GrdProdutos; selecting a row fills the editor with
 * that product's available acquisition items. Save overwrites the selected entry and Add appends
 * another entry for the same product, so a product may carry several links. When the base form
 * sends, the OnBeforeEnviar handler registered in DoConfigure serializes produtos with the invoice
 * code into the request body.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Forms.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms
{
    public partial class FrmVincularProdutos : FrmBaseMethod
    {
        /// <summary>
        /// Last JSON body built for sending; it is kept after the request is assembled.
        /// </summary>
        string ArquivoJson;
        /// <summary>
        /// Entries bound to GrdProdutos and sent as LstProdutos; a plain List raises no change
        /// events, so every edit below detaches and rebinds the grid to refresh it.
        /// </summary>
        List<ProdutoVinculo> produtos;

        public FrmVincularProdutos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Help text shown by the base form, describing the request and reply of this endpoint as
        /// HTML.
        /// </summary>
        protected override string GetHtmlAjuda()
        {
            return "<h4>Metodo : VincularProdutos</h4>\r\n"
                    + "<p>Método de vincular produtos.</p>\r\n"
                    + "<ul>\r\n</li><li><b>Method</b> : POST</li>\r\n</ul>\r\n<p><b>Cabeçalho (Header)</b></p>\r\n<ul>\r\n<li><b>apptoken</b> <i>[String]</i> : Token de Acesso da Aplicação "
                    + "(Fornecido um código unico para cada aplicação integrada)</li>\r\n<li><b>usertoken</b> <i>[String]</i> : Token de Usuário Integrador</li>\r\n</ul>\r\n<p><b>Parametros de Corpo da Mensagem (Body)</b></p>"
                    +
                    "\r\n<ul>\r\n<li><b>CodigoProcessamento</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>CodigoNfe</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>LstProdutos</b> <i>[List&lt;Produto&gt;]</i> :  (opcional)</li>\r\n</ul>"
                    + "\r\n<p>Sub-Tipo: <i>Produto</i></p>\r\n<ul>\r\n<li><b>CodigoProdutoRemessa</b> <i>[String]</i> : </li>\r\n<li><b>CodigoProdutoAquisicao</b> <i>[String]</i> : "
                    + "</li>\r\n<li><b>QuantidadeVinculoProdutoAquisicao</b> <i>[Decimal]</i> : </li>\r\n</ul>\r\n<p><b>Mensagem de Retorno</b></p>"
                    + "\r\n<ul>\r\n<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>\r\n"
                    + "<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)"
                    + "</li>\r\n<li><b>objetos</b> <i>[List&lt;RetornoVincularProdutos&gt;]</i> : Objetos de retorno. (opcional)</li>\r\n</ul>\r\n<p>Sub-Tipo: <i>MensagemRetornoBO</i></p>"
                    +
                    "\r\n<ul>\r\n<li><b>codigo</b> <i>[String]</i> : Código da mensagem. (opcional)</li>\r\n<li><b>mensagem</b> <i>[String]</i> : Corpo da mensagem. (opcional)</li>\r\n</ul>"
                    + "\r\n<p>Sub-Tipo: <i>RetornoVincularProdutos</i></p>\r\n<ul>\r\n<li><b>codigoProcessamento</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>codigoNfe</b> <i>[String]</i> :  "
                    + "(opcional)</li>\r\n<li><b>lstProdutos</b> <i>[List&lt;ProdutoStatus&gt;]</i> :  (opcional)</li>\r\n</ul>\r\n<p>Sub-Tipo: <i>ProdutoStatus</i></p>\r\n<ul>\r\n<li><b>"
                    + "codigoProdutoRemessa</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>codigoProdutoAquisicao</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>"
                    + "quantidadeVinculoProdutoAquisicao</b> <i>[Decimal]</i> :  (opcional)</li>\r\n<li><b>mensagem</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>status</b> <i>[Int32]</i> :  "
                    + "(opcional)</li>\r\n</ul>";
        }

        protected override void DoConfigure()
        {
            base.DoConfigure();
            // Asks the server for JSON replies on every request made through client.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            OnBeforeEnviar += FrmVincularProdutos_OnBeforeEnviar;
        }

        /// <summary>
        /// Builds the POST to /api/Nfe/VincularProdutos from the current screen state; returns null
        /// instead of a request when serialization yields null.
        /// </summary>
        private DadosEnviar FrmVincularProdutos_OnBeforeEnviar()
        {
            ArquivoJson = ProjetoController.ConverteObjectParaJSon<VincularProdutos>(MontarDados());

            if (ArquivoJson != null)
                return new DadosEnviar { Url = "/api/Nfe/VincularProdutos", Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"), Method = MethodType.POST };
            else return null;
        }

        /// <summary>
        /// Reads the selected invoice directly; with none selected the invoice code is sent empty.
        /// Every entry in produtos is sent, including rows that still have no acquired product.
        /// </summary>
        private VincularProdutos MontarDados()
        {
            return new VincularProdutos
            {
                CodigoNfe = cbxNotaRemessa.SelectedItem?.ToString(),
                LstProdutos = produtos
            };
        }

        private void ClearGridData()
        {
            // The grid still points at the old list until its DataSource is reassigned.
            produtos = new List<ProdutoVinculo>();
        }

        private void CarregarProdutosGrade()
        {
            var codigoNfe = cbxNotaRemessa.SelectedItem?.ToString();
            var dados = ProjetoController.RecuperarDadosProdutos(codigoNfe);

            // Adds only product codes not yet in produtos, so existing links survive a reload:
            // with entries A (linked) and B, and codes A, B, C returned, only C is added.
            foreach (var dado in dados.Where(x => !produtos.Any(y => y.CodigoProdutoRemessa == x.Codigo)))
            {
                produtos.Add(new ProdutoVinculo { CodigoProdutoRemessa = dado.Codigo });
            }
        }

        private void LoadDadosNfe()
        {
            // Detach first so the grid does not show the list while it is replaced and refilled.
            GrdProdutos.DataSource = null;
            ClearGridData();
            CarregarProdutosGrade();
            GrdProdutos.DataSource = produtos;
        }

        private void LimparEditores()
        {
            // Detaching the acquisition combo can raise SelectedIndexChanged, which resets the
            // available label through CarregarDadosAquisicao.
            CbxPrdAquisicao.DataSource = null;
            CbxPrdAquisicao.SelectedItem = null;
            EdtValor.Value = 0;
            TxtValorDisponivel.Text = "0,00";
            // Both actions stay disabled until CarregarLinhaSelecionada finds a bound row.
            BtnSalvar.Enabled = false;
            btnAdicionar.Enabled = false;
        }

        private bool IsItemValido()
        {
            // A zero quantity is rejected, and NumericUpDown keeps the value between 0 and
            // 9999999, so only positive amounts pass.
            return CbxPrdAquisicao.SelectedIndex >= 0 && EdtValor.Value > 0;
        }

        private void SalvarProduto()
        {
            if (IsItemValido())
            {
                // Assumes a selected row; the entry is edited in place, so the change reaches the
                // list the send handler serializes.
                var item = (ProdutoVinculo)GrdProdutos.SelectedRows[0].DataBoundItem;
                var produto = (RetornoVinculoDisponivel)CbxPrdAquisicao.SelectedItem;
                if (item != null)
                {
                    item.CodigoProdutoAquisicao = produto?.Codigo;
                    item.QuantidadeVinculoProdutoAquisicao = EdtValor.Value;
                    GrdProdutos.DataSource = null;
                    // Rebind so the grid re-reads the edited entry.
                    GrdProdutos.DataSource = produtos;
                }
            }
        }

        private void AdicionarProduto()
        {
            if (IsItemValido())
            {
                var item = (ProdutoVinculo)GrdProdutos.SelectedRows[0].DataBoundItem;
                if (item != null)
                {
                    var produto = (RetornoVinculoDisponivel)CbxPrdAquisicao.SelectedItem;

                    // New entry with the same remessa code as the selected row;
                    // CarregarProdutosGrade matches by that code, so reloads leave both entries in
                    // place.
                    var novoVinculo = new ProdutoVinculo
                    {
                        CodigoProdutoRemessa = item.CodigoProdutoRemessa,
                        CodigoProdutoAquisicao = produto?.Codigo,
                        QuantidadeVinculoProdutoAquisicao = EdtValor.Value
                    };
                    GrdProdutos.DataSource = null;
                    produtos.Add(novoVinculo);
                    GrdProdutos.DataSource = produtos;
                }
            }
        }

        private void CarregarDadosAquisicao()
        {
            if (CbxPrdAquisicao.SelectedItem != null)
            {
                var item = (RetornoVinculoDisponivel)CbxPrdAquisicao.SelectedItem;
                // Format #0.00 keeps at least one integer digit and two decimals in the current
                // culture, e.g. 3.456 prints as 3.46 and 0.5 as 0.50 where the culture uses a dot.
                TxtValorDisponivel.Text = item.QuantidadeDisponivelVinculo.ToString("#0.00");
            }
            else
                TxtValorDisponivel.Text = "0,00";
        }

        private void CarregarLinhaSelecionada()
        {
            // Clearing first leaves the editors empty and the buttons disabled when no row or a
            // null item is selected.
            LimparEditores();
            if (GrdProdutos.SelectedRows.Count > 0)
            {
                ProdutoVinculo prd = (ProdutoVinculo)GrdProdutos.SelectedRows[0].DataBoundItem;
                if (prd != null)
                {
                    // The candidate acquisition products depend on both the invoice and the
                    // remessa product code of the row.
                    var nota = cbxNotaRemessa.SelectedItem.ToString();
                    var dados = ProjetoController.BuscarProdutoDisponivelVinculo(nota, prd.CodigoProdutoRemessa);

                    CbxPrdAquisicao.DataSource = dados;
                    CbxPrdAquisicao.DisplayMember = "Codigo";
                    // When no item's Codigo equals the row's link, IndexOf receives null and, with
                    // no null items, returns -1, leaving nothing selected.
                    CbxPrdAquisicao.SelectedIndex = dados.IndexOf(dados.FirstOrDefault(x => x.Codigo == prd.CodigoProdutoAquisicao));
                    // Throws if the stored quantity lies outside the editor's 0 to 9999999 range.
                    EdtValor.Value = prd.QuantidadeVinculoProdutoAquisicao;
                    BtnSalvar.Enabled = true;
                    btnAdicionar.Enabled = true;
                }
            }
        }

        private void FrmVincularProdutos_Load(object sender, EventArgs e)
        {
            var dados = ProjetoController.RecuperarCodigoDanfe();
            // Binding a non-empty list normally selects its first item and raises
            // SelectedIndexChanged, which loads the grid through LoadDadosNfe.
            cbxNotaRemessa.DataSource = dados;
        }

        private void cbxNotaRemessa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing invoice discards all links entered for the previous one.
            LoadDadosNfe();
        }

        private void BtnRecarregarProdutos_Click(object sender, EventArgs e)
        {
            GrdProdutos.DataSource = null;
            // Unlike LoadDadosNfe, the list is not cleared, so edited links are kept and only new
            // product codes are appended.
            CarregarProdutosGrade();
            GrdProdutos.DataSource = produtos;
        }

        private void BtnRemoverPrdSelecionado_Click(object sender, EventArgs e)
        {
            if (GrdProdutos.SelectedRows.Count > 0)
            {
                ProdutoVinculo item = (ProdutoVinculo)GrdProdutos.SelectedRows[0].DataBoundItem;
                if (item != null)
                {
                    GrdProdutos.DataSource = null;
                    // Removes one entry; other entries sharing its product code stay in the list.
                    produtos.Remove(item);
                    GrdProdutos.DataSource = produtos;
                }
            }
        }

        private void BtnSalvar_Click(object sender, EventArgs e)
        {
            SalvarProduto();
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            AdicionarProduto();
        }

        private void GrdProdutos_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change, including those caused when the grid is rebound, reloads the
            // editors from the selected entry.
            CarregarLinhaSelecionada();
        }

        private void CbxPrdAquisicao_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarDadosAquisicao();
        }
    }
}
