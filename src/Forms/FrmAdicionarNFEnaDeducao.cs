/*
 * Sends the deduction code and the checked shipping invoices as a JSON POST to the AdicionarNfe
 * route. The base calls DoConfigure on the first send; DoConfigure asks for JSON replies and hooks
 * the request builder, so every click rebuilds the body from the screen through MontarDados. No
 * reply handler is attached, so the outcome appears only in the reply tab and no project table is
 * changed.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Forms.Base;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms
{
    /// <summary>
    /// Adds the checked shipping invoices to a deduction that was created but not finalized.
    /// </summary>
    public class FrmAdicionarNFEnaDeducao : FrmBaseMethod
    {
        /// <summary>
        /// Holds the JSON of the last request built and is overwritten on every send.
        /// </summary>
        public string ArquivoJson;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblCodigoDeducao;
        private Label lblNfeRemessa;
        private ComboBox cbxCodigoDeducao;
        private CheckedListBox lstNfeRemessa;

        public FrmAdicionarNFEnaDeducao()
        {
            InitializeComponent();
        }

        protected override string GetHtmlAjuda()
        {
            return @"<h4>Metodo : AdicionarNfe</h4>
<p>Método para adicionar NF-e de remessa em uma dedução criada e não finalizada.</p>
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
<li><b>CodigoDeducao</b> <i>[String]</i> : </li>
<li><b>LstNfeRemessa</b> <i>[List&lt;NfeRemessa&gt;]</i> : </li>
</ul>
<p>Sub-Tipo: <i>NfeRemessa</i></p>
<ul>
<li><b>Codigo</b> <i>[String]</i> : </li>
</ul>
<p><b>Mensagem de Retorno</b></p>
<ul>
<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>
<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)</li>
<li><b>objetos</b> <i>[List&lt;RetornoCriarDeducao&gt;]</i> : Objetos de retorno. (opcional)</li>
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
            // Subscribed here and not in the constructor, so it is attached once. DoConfigure runs
            // only until it first succeeds, and it runs just before the base invokes
            // OnBeforeEnviar.
            OnBeforeEnviar += FrmAdicionarNFEnaDeducao_OnBeforeEnviar;
        }

        private DadosEnviar FrmAdicionarNFEnaDeducao_OnBeforeEnviar()
        {
            ArquivoJson = ProjetoController.ConverteObjectParaJSon(MontarDados());
            // When the conversion gives null, the handler returns null. The base then writes that
            // there is nothing to send and does not call the service.
            if (ArquivoJson != null)
            {
                return new DadosEnviar
                {
                    Url = "/api/Deducao/AdicionarNfe",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            return null;
        }

        /// <summary>
        /// The code is the combo's Text, so a typed code is sent as well as a listed one. The cast
        /// expects every list item to be a RetornoDadosNFE. With nothing checked, LstNfeRemessa is
        /// sent as an empty list.
        /// </summary>
        public DadosAddNfeDeducao MontarDados()
        {
            return new DadosAddNfeDeducao
            {
                CodigoDeducao = cbxCodigoDeducao.Text,
                LstNfeRemessa = lstNfeRemessa.CheckedItems.Cast<RetornoDadosNFE>().Select(x => new NfeRemessa { Codigo = x.codigo }).ToList()
            };
        }

        /// <summary>
        /// Runs after the base Load handler that fills the help tab, because InitializeComponent
        /// subscribes it later during construction. Both lists are read from the open project once,
        /// when the form is first shown.
        /// </summary>
        private void FrmAdicionarNFEnaDeducao_Load(object sender, EventArgs e)
        {
            cbxCodigoDeducao.DataSource = ProjetoController.RecuperarDeducao();
            lstNfeRemessa.Items.AddRange(ProjetoController.RecuperarCodigoDanfe().ToArray());
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.lblCodigoDeducao = new Label();
            this.lblNfeRemessa = new Label();
            this.cbxCodigoDeducao = new ComboBox();
            this.lstNfeRemessa = new CheckedListBox();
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
            this.tableLayoutPanel6.Controls.Add(this.lblNfeRemessa, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lstNfeRemessa, 0, 3);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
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
            // lblNfeRemessa
            // 
            this.lblNfeRemessa.AutoSize = true;
            this.lblNfeRemessa.Dock = DockStyle.Bottom;
            this.lblNfeRemessa.Text = "NF-e de Remessa";
            // 
            // lstNfeRemessa
            // 
            this.lstNfeRemessa.CheckOnClick = true;
            this.lstNfeRemessa.Dock = DockStyle.Fill;
            this.lstNfeRemessa.Name = "lstNfeRemessa";
            // 
            // FrmAdicionarNFEnaDeducao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmAdicionarNFEnaDeducao";
            this.Text = "Adicionar NF-e de Remessa na Dedução";
            this.Load += new EventHandler(this.FrmAdicionarNFEnaDeducao_Load);
            this.TabConfiguracao.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
