/*
 * Posts a deduction code and a cancellation reason as JSON to the Cancelar route. On a success
 * status, it deletes that deduction from the project's RetornoDeducao table. The base calls
 * DoConfigure on the first send, and DoConfigure hooks both handlers: OnBeforeEnviar builds and
 * keeps the body, and OnAfterEnviar acts on the outcome. A failed status, or an error raised
 * before the reply is read, reaches OnAfterEnviar with ok false and leaves the table unchanged.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Forms.Base;
using System;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms
{
    /// <summary>
    /// Cancels a deduction with a reason; once the service accepts, its RetornoDeducao row is
    /// removed.
    /// </summary>
    public class FrmCancelarDeducao : FrmBaseMethod
    {
        public string ArquivoJson;
        /// <summary>
        /// The request last built, so the row removed is the one that was sent.
        /// </summary>
        private CancelarDeducao dadosEnviados;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblCodigoDeducao;
        private Label lblMotivoCancelamento;
        private ComboBox cbxCodigoDeducao;
        private TextBox txtMotivoCancelamento;

        public FrmCancelarDeducao()
        {
            InitializeComponent();
        }

        protected override string GetHtmlAjuda()
        {
            return @"<h4>Metodo : Cancelar</h4>
<p>Método para cancelar dedução.</p>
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
<li><b>Codigo</b> <i>[String]</i> : </li>
<li><b>Motivo</b> <i>[String]</i> : </li>
</ul>
<p><b>Mensagem de Retorno</b></p>
<ul>
<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>
<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)</li>
<li><b>objetos</b> <i>[List&lt;Object&gt;]</i> : Objetos de retorno. (opcional)</li>
</ul>
<p>Sub-Tipo: <i>MensagemRetornoBO</i></p>
<ul>
<li><b>codigo</b> <i>[String]</i> : Código da mensagem. (opcional)</li>
<li><b>mensagem</b> <i>[String]</i> : Corpo da mensagem. (opcional)</li>
</ul>";
        }

        protected override void DoConfigure()
        {
            base.DoConfigure();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Both subscriptions happen once, because the base calls DoConfigure only until it
            // first succeeds.
            OnBeforeEnviar += FrmCancelarDeducao_OnBeforeEnviar;
            OnAfterEnviar += FrmCancelarDeducao_OnAfterEnviar;
        }

        private DadosEnviar FrmCancelarDeducao_OnBeforeEnviar()
        {
            dadosEnviados = MontarDados();
            ArquivoJson = ProjetoController.ConverteObjectParaJSon(dadosEnviados);
            if (ArquivoJson != null)
            {
                return new DadosEnviar
                {
                    Url = "/api/Deducao/Cancelar",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            return null;
        }

        /// <summary>
        /// ok is the reply's HTTP success flag; the reply body is not read here. If the delete
        /// throws, the base writes the error below the status and reply it already showed, and it
        /// does not call this handler a second time.
        /// </summary>
        private void FrmCancelarDeducao_OnAfterEnviar(string retorno, bool ok)
        {
            if (ok)
            {
                // Writes the info line to the reply tab first, then removes the row whose code
                // equals the one that was sent.
                ExecuteNonQuery("Removendo Dedução da Base de Dados", RepositorioSQLs.SQL_DELETE_RETORNO_DEDUCAO,
                    new ProjetoController.ParameterInfo("@CodigoDeducao", DbType.String, dadosEnviados.Codigo));
            }
        }

        /// <summary>
        /// Motivo comes from a multiline box, so any line breaks typed there are part of the string
        /// that is serialized.
        /// </summary>
        public CancelarDeducao MontarDados()
        {
            return new CancelarDeducao
            {
                Codigo = cbxCodigoDeducao.Text,
                Motivo = txtMotivoCancelamento.Text
            };
        }

        /// <summary>
        /// The deduction list is read only on Load, so a code cancelled in this form stays in the
        /// combo until the form is opened again.
        /// </summary>
        private void FrmCancelarDeducao_Load(object sender, EventArgs e)
        {
            cbxCodigoDeducao.DataSource = ProjetoController.RecuperarDeducao();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid has three rows fixed at 27 for the code and the reason label, one row of 60 for
        /// the reason box, and a percent row that takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.lblCodigoDeducao = new Label();
            this.lblMotivoCancelamento = new Label();
            this.cbxCodigoDeducao = new ComboBox();
            this.txtMotivoCancelamento = new TextBox();
            this.TabConfiguracao.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabConfiguracao
            // 
            this.TabConfiguracao.Controls.Add(this.tableLayoutPanel6);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lblCodigoDeducao, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cbxCodigoDeducao, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblMotivoCancelamento, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtMotivoCancelamento, 0, 3);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // lblCodigoDeducao
            // 
            this.lblCodigoDeducao.AutoSize = true;
            this.lblCodigoDeducao.Dock = DockStyle.Bottom;
            this.lblCodigoDeducao.Text = "Codigo da Dedução";
            // 
            // cbxCodigoDeducao
            // 
            this.cbxCodigoDeducao.Dock = DockStyle.Fill;
            this.cbxCodigoDeducao.Name = "cbxCodigoDeducao";
            // 
            // lblMotivoCancelamento
            // 
            this.lblMotivoCancelamento.AutoSize = true;
            this.lblMotivoCancelamento.Dock = DockStyle.Bottom;
            this.lblMotivoCancelamento.Text = "Motivo do Cancelamento";
            // 
            // txtMotivoCancelamento
            // 
            this.txtMotivoCancelamento.Dock = DockStyle.Fill;
            this.txtMotivoCancelamento.Multiline = true;
            this.txtMotivoCancelamento.Name = "txtMotivoCancelamento";
            this.txtMotivoCancelamento.ScrollBars = ScrollBars.Vertical;
            // 
            // FrmCancelarDeducao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmCancelarDeducao";
            this.Text = "Cancelar Dedução";
            this.Load += new EventHandler(this.FrmCancelarDeducao_Load);
            this.TabConfiguracao.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
