/*
 * Lets a user pick a remittance invoice code and a product code, post them as JSON to a query
 * endpoint, and store the returned rows in the local database. On load the invoice combo box is
 * filled, and each invoice selection reloads the product combo box. DoConfigure subscribes two
 * handlers to the base form's OnBeforeEnviar and OnAfterEnviar events: the first builds the
 * request and the second receives the reply text with a success flag. Both handlers read the combo
 * box text through MontarDados, so the stored rows are keyed by whatever is on screen when each
 * handler runs.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Forms.Base;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;

namespace MELREMEX.Obras.BluePrint.Forms
{
    public partial class FrmConsultarProdutoAquisicao : FrmBaseMethod
    {
        #region Metodos e Eventos Sobrescritos

        /// <summary>
        /// Returns fixed HTML describing the endpoint: the method, the two token headers, the three
        /// optional body fields and the shape of the reply, whose objetos items are
        /// RetornoConsultarProdutoAquisicao.
        /// </summary>
        protected override string GetHtmlAjuda()
        {
            return @"<h4>Metodo : ConsultarProdutoAquisicao</h4>
<p>Método de consulta produtos aquisicao disponiveis.</p>
<ul>
</li><li><b>Method</b> : POST</li>
</ul>
<p><b>Cabeçalho (Header)</b></p>
<ul>
<li><b>apptoken</b> <i>[String]</i> : Token de Acesso da Aplicação (Fornecido um código unico para cada aplicação integrada)</li>
<li><b>usertoken</b> <i>[String]</i> : Token de Usuário Integrador</li>
</ul>
<p><b>Parametros de Corpo da Mensagem (Body)</b></p>
<ul>
<li><b>CodigoProcessamento</b> <i>[String]</i> :  (opcional)</li>
<li><b>CodigoNfe</b> <i>[String]</i> :  (opcional)</li>
<li><b>CodigoProdutoRemessa</b> <i>[String]</i> :  (opcional)</li>
</ul>
<p><b>Mensagem de Retorno</b></p>
<ul>
<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>
<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)</li>
<li><b>objetos</b> <i>[List&lt;List`1&gt;]</i> : Objetos de retorno. (opcional)</li>
</ul>
<p>Sub-Tipo: <i>MensagemRetornoBO</i></p>
<ul>
<li><b>codigo</b> <i>[String]</i> : Código da mensagem. (opcional)</li>
<li><b>mensagem</b> <i>[String]</i> : Corpo da mensagem. (opcional)</li>
</ul>
<p>Sub-Tipo: <i>List`1</i></p>
<ul>
<li><b>capacity</b> <i>[Int32]</i> :  (opcional)</li>
<li><b>count</b> <i>[Int32]</i> :  (opcional)</li>
<li><b>item</b> <i>[RetornoConsultarProdutoAquisicao]</i> :  (opcional)</li>
</ul>";
        }

        /// <summary>
        /// The base configuration runs first, and then the Accept header is added to client and
        /// both handlers are subscribed. Each call adds one more Accept entry and one more
        /// subscription to each event.
        /// </summary>
        protected override void DoConfigure()
        {
            base.DoConfigure();

            // Asks for JSON, the form the reply is read in by the after-send handler.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            this.OnBeforeEnviar += FrmConsultarProdutoAquisicao_OnBeforeEnviar;
            this.OnAfterEnviar += FrmConsultarProdutoAquisicao_OnAfterEnviar;
        }
        #endregion

        #region Variáveis
        /// <summary>
        /// Holds the most recent serialized request body. It is set and read only in the
        /// before-send handler.
        /// </summary>
        private string ArquivoJson = null;
        #endregion

        public FrmConsultarProdutoAquisicao()
        {
            InitializeComponent();
        }


        /// <summary>
        /// When ok is false nothing happens. Otherwise the reply is read as a RetornoBasico of
        /// RetornoVinculoDisponivel, and the stored rows for the current invoice and product pair
        /// are replaced by one row per returned object.
        /// </summary>
        private void FrmConsultarProdutoAquisicao_OnAfterEnviar(string retorno, bool ok)
        {
            if (ok)
            {
                var stRetorno = JsonConvert.DeserializeObject<RetornoBasico<RetornoVinculoDisponivel>>(retorno);

                // Rebuilt from the combo boxes at reply time rather than taken from the sent
                // request, so both the delete and the inserts use the selection shown when the
                // reply arrives.
                var dados = MontarDados();
                var Info1 = "Deletando Registro de Retorno na Base de Dados";
                var Parametros1 = new ProjetoController.ParameterInfo[2]
                {
                    new ProjetoController.ParameterInfo{ Name = "@CodigoNfeRemessa", Type = DbType.String, Value = dados.CodigoNfe},
                    new ProjetoController.ParameterInfo{ Name = "@CodigoPrdRemessa", Type = DbType.String, Value = dados.CodigoProdutoRemessa}
                };
                // Deleting before the inserts means that running the same query again replaces the
                // pair's rows instead of adding to them. An empty objetos list leaves the pair
                // with no rows.
                this.ExecuteNonQuery(Info1, RepositorioSQLs.SQL_DELETE_RETORNO_VINCULO_DISPONIVEL, Parametros1);
                
                foreach (RetornoVinculoDisponivel item in stRetorno.objetos)
                {
                    var Info = "Inserindo Registro de Retorno na Base de Dados";
                    // Nineteen parameters: two key values from the form and seventeen fields from
                    // the item. NumeroCst is bound as Int32, CodigoCfop as Int64, and every value,
                    // rate and quantity as Decimal.
                    var Parametros = new ProjetoController.ParameterInfo[19]
                    {
                        new ProjetoController.ParameterInfo{ Name = "@CodigoPrdRemessa", Type = DbType.String, Value = dados.CodigoProdutoRemessa},
                        new ProjetoController.ParameterInfo{ Name = "@CodigoNfeRemessa", Type = DbType.String, Value = dados.CodigoNfe},
                        new ProjetoController.ParameterInfo{ Name = "@Codigo", Type = DbType.String, Value = item.Codigo},
                        new ProjetoController.ParameterInfo{ Name = "@CodigoNfeAquisicao", Type = DbType.String, Value = item.CodigoNfeAquisicao},
                        new ProjetoController.ParameterInfo{ Name = "@CodigoProduto", Type = DbType.String, Value = item.CodigoProduto},
                        new ProjetoController.ParameterInfo{ Name = "@DescricaoProduto", Type = DbType.String, Value = item.DescricaoProduto},
                        new ProjetoController.ParameterInfo{ Name = "@NumeroNcm", Type = DbType.String, Value = item.NumeroNcm},
                        new ProjetoController.ParameterInfo{ Name = "@NumeroCst", Type = DbType.Int32, Value = item.NumeroCst},
                        new ProjetoController.ParameterInfo{ Name = "@CodigoCfop", Type = DbType.Int64, Value = item.CodigoCfop},
                        new ProjetoController.ParameterInfo{ Name = "@DescricaoUnidade", Type = DbType.String, Value = item.DescricaoUnidade},
                        new ProjetoController.ParameterInfo{ Name = "@ValorUnitario", Type = DbType.Decimal, Value = item.ValorUnitario},
                        new ProjetoController.ParameterInfo{ Name = "@ValorTotal", Type = DbType.Decimal, Value = item.ValorTotal},
                        new ProjetoController.ParameterInfo{ Name = "@ValorBaseICMS", Type = DbType.Decimal, Value = item.ValorBaseICMS},
                        new ProjetoController.ParameterInfo{ Name = "@ValorICMS", Type = DbType.Decimal, Value = item.ValorICMS},
                        new ProjetoController.ParameterInfo{ Name = "@ValorIPI", Type = DbType.Decimal, Value = item.ValorIPI},
                        new ProjetoController.ParameterInfo{ Name = "@ValorAliquotaICMS", Type = DbType.Decimal, Value = item.ValorAliquotaICMS},
                        new ProjetoController.ParameterInfo{ Name = "@ValorAliquotaIPI", Type = DbType.Decimal, Value = item.ValorAliquotaIPI},
                        new ProjetoController.ParameterInfo{ Name = "@QuantidadeNfe", Type = DbType.Decimal, Value = item.QuantidadeNfe},
                        new ProjetoController.ParameterInfo{ Name = "@QuantidadeDisponivelVinculo", Type = DbType.Decimal, Value = item.QuantidadeDisponivelVinculo}
                    };
                    this.ExecuteNonQuery(Info, RepositorioSQLs.SQL_INSERT_RETORNO_VINCULO_DISPONIVEL, Parametros);
                }
            }
        }

        /// <summary>
        /// Serializes the form data. When the conversion yields null, this returns null. Otherwise
        /// it returns a POST to the relative ConsultarProdutoAquisicao route with a UTF-8 JSON
        /// body.
        /// </summary>
        private DadosEnviar FrmConsultarProdutoAquisicao_OnBeforeEnviar()
        {
            ArquivoJson = ProjetoController.ConverteObjectParaJSon<ConsultaProdutoAquisicao>(MontarDados());

            if (ArquivoJson != null)
            {
                return new DadosEnviar
                {
                    Url = "/api/Nfe/ConsultarProdutoAquisicao",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            return null;
        }

        #region Métodos privados


        /// <summary>
        /// Only CodigoNfe and CodigoProdutoRemessa are set, so CodigoProcessamento keeps its
        /// default. Both come from Text, so text typed into a combo box is sent even if it matches
        /// no list entry.
        /// </summary>
        private ConsultaProdutoAquisicao MontarDados()
        {
            ConsultaProdutoAquisicao consulta = new ConsultaProdutoAquisicao();

            consulta.CodigoNfe = cbxCodigoNFeRemessa.Text;
            consulta.CodigoProdutoRemessa = cbxCodigoProdutoRemessa.Text;
            return consulta;
        }
        #endregion
        
        /// <summary>
        /// Fills the invoice list from RecuperarCodigoDanfe. Binding a non-empty list selects its
        /// first entry, which raises SelectedIndexChanged and loads that invoice's products.
        /// </summary>
        private void FrmConsultarProdutoAquisicao_Load(object sender, EventArgs e)
        {

            var DanfeNFE = ProjetoController.RecuperarCodigoDanfe();
            cbxCodigoNFeRemessa.DataSource = DanfeNFE;
        }

        private void cbxCodigoNFeRemessa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The product list is reloaded for each invoice selected. SelectedItem is null when
            // nothing is selected, and the product list is then empty.
            var NomeChave = cbxCodigoNFeRemessa.SelectedItem?.ToString();

            // Fetches the products of the selected invoice, passing NomeChave as given, including
            // null when nothing is selected.
            var ProdutoNFE = ProjetoController.RecuperarDadosProdutos(NomeChave);
            cbxCodigoProdutoRemessa.DataSource = ProdutoNFE;
            // Each product item is shown by its Codigo property, so the product combo box Text
            // that MontarDados reads is that code.
            cbxCodigoProdutoRemessa.DisplayMember = @"Codigo";
        }

    }
}
