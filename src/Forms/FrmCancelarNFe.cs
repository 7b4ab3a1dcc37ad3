/*
 * Sends a request to cancel an NFe. On load, the combo box is filled with the stored send results
 * from ProjetoController. DoConfigure adds an XML Accept header to the base form's client and
 * subscribes to OnBeforeEnviar. When the base send raises that event, the handler serializes a
 * CancelarNFe to JSON and returns a POST to /api/Nfe/Cancelar. The CancelarNFe is built from the
 * selected combo item's processing code and the typed reason. The objetos list is shared between
 * Load and MontarDados, so Load must have run before anything is sent.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades;
using MELREMEX.Obras.BluePrint.Forms.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms
{
    public partial class FrmCancelarNFe : FrmBaseMethod
    {

        /// <summary>
        /// Holds the JSON from the latest send attempt; a null here means no request was built.
        /// </summary>
        private string ArquivoJson;
        /// <summary>
        /// List bound to the combo box, so its positions match the combo's indexes, which
        /// MontarDados relies on to find the selected item.
        /// </summary>
        List<DadosRetorno_EnvioNFE> objetos;

        private TableLayoutPanel tableLayoutPanel6;
        private Label lblCodigoProcessamento;
        private Label lblMotivoCancelamento;
        private TextBox txtMotivoCancelamento;
        private ComboBox cbxCodigoProcessamento;

        public FrmCancelarNFe()
        {
            InitializeComponent();
        }

        #region Metodos Base

        protected override string GetHtmlAjuda()
        {
            return "<h4>Metodo : Cancelar</h4>\r\n" +
                   "<p>Método de cancelar de NFe.</p>\r\n" +
                   "<ul>\r\n" +
                   "</li><li><b>Method</b> : POST</li>\r\n" +
                   "</ul>\r\n" +
                   "<p><b>Cabeçalho (Header)</b></p>\r\n" +
                   "<ul>\r\n" +
                   "<li><b>apptoken</b> <i>[String]</i> : Token de Acesso da Aplicação (Fornecido um código unico para cada aplicação integrada)</li>\r\n" +
                   "<li><b>usertoken</b> <i>[String]</i> : Token de Usuário Integrador</li>\r\n" +
                   "</ul>\r\n" +
                   "<p><b>Parametros de Corpo da Mensagem (Body)</b></p>\r\n" +
                   "<ul>\r\n" +
                   "<li><b>CodigoProcessamento</b> <i>[String]</i> :  (opcional)</li>\r\n" +
                   "<li><b>CodigoNfe</b> <i>[String]</i> :  (opcional)</li>\r\n" +
                   "<li><b>Motivo</b> <i>[String]</i> : </li>\r\n" +
                   "</ul>\r\n" +
                   "<p><b>Mensagem de Retorno</b></p>\r\n" +
                   "<ul>\r\n" +
                   "<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>\r\n" +
                   "<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)</li>\r\n" +
                   "<li><b>objetos</b> <i>[List&lt;Object&gt;]</i> : Objetos de retorno. (opcional)</li>\r\n" +
                   "</ul>\r\n" +
                   "<p>Sub-Tipo: <i>MensagemRetornoBO</i></p>\r\n" +
                   "<ul>\r\n" +
                   "<li><b>codigo</b> <i>[String]</i> : Código da mensagem. (opcional)</li>\r\n" +
                   "<li><b>mensagem</b> <i>[String]</i> : Corpo da mensagem. (opcional)</li>\r\n" +
                   "</ul>\r\n" +
                   "<p>Sub-Tipo: <i>Object</i></p>\r\n" +
                   "<ul>";
        }

        /// <summary>
        /// Runs the base configuration first, then adds the Accept header and the send handler.
        /// </summary>
        protected override void DoConfigure()
        {
            base.DoConfigure();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

            OnBeforeEnviar += FrmCancelarNFe_OnBeforeEnviar;
        }

        /// <summary>
        /// Returns null instead of a request when serialization yields null.
        /// </summary>
        private DadosEnviar FrmCancelarNFe_OnBeforeEnviar()
        {
            // Passa os dados da NFe.
            ArquivoJson = ProjetoController.ConverteObjectParaJSon(MontarDados());

            // Com o JSON gerado, monta o envio do Arquivo.
            if (ArquivoJson != null)
            {
                return new DadosEnviar()
                {
                    Url = "/api/Nfe/Cancelar",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            else { return null; }
        }
        #endregion


        private CancelarNFe MontarDados()
        {

            // With no selection, SelectedIndex is -1, so ElementAtOrDefault returns null and the
            // ?. leaves CodigoProcessamento null. With index 2 selected,
            // objetos[2].Codigo_Processamento is taken.
            CancelarNFe entidade = new CancelarNFe()
            {
                CodigoProcessamento = objetos.ElementAtOrDefault(cbxCodigoProcessamento.SelectedIndex)?.Codigo_Processamento,
                Motivo = txtMotivoCancelamento.Text
            };

            return entidade;
        }

        private void FrmCancelarNFe_Load(object sender, EventArgs e)
        {
            objetos = ProjetoController.RecuperarDadosRetornoEnvioNFE();
            // Binding the list directly makes the combo items follow its order, keeping each combo
            // index equal to the list index.
            cbxCodigoProcessamento.DataSource = objetos;
        }
    }
}
