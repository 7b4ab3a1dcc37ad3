/*
 * Builds a deduction request from a person type, a CPF or CNPJ number and the checked shipping
 * invoices, then posts it as JSON to the Criar route. The base calls DoConfigure on the first
 * send, and DoConfigure hooks the body builder and the reply handler. On a success status, the
 * handler parses the raw reply with Newtonsoft.Json and inserts one RetornoDeducao row for each
 * object returned.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Forms.Base;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms
{
    /// <summary>
    /// Creates a deduction from the checked shipping invoices and stores the returned code in
    /// RetornoDeducao.
    /// </summary>
    public class FrmCriarDeducao : FrmBaseMethod
    {
        public string ArquivoJson;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblTipoPessoa;
        private Label lblNumeroDocumento;
        private Label lblNfeRemessa;
        private ComboBox cbxTipoPessoa;
        private TextBox txtNumeroDocumento;
        private CheckedListBox lstNfeRemessa;

        public FrmCriarDeducao()
        {
            InitializeComponent();
        }

        protected override string GetHtmlAjuda()
        {
            return @"<h4>Metodo : Criar</h4>
<p>Método para criar dedução.</p>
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
<li><b>TipoPessoa</b> <i>[String]</i> : </li>
<li><b>NumeroDocumento</b> <i>[String]</i> : </li>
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
</ul>
<p>Sub-Tipo: <i>RetornoCriarDeducao</i></p>
<ul>
<li><b>CodigoDeducao</b> <i>[String]</i> :  (opcional)</li>
<li><b>SitucaoDeducao</b> <i>[String]</i> :  (opcional)</li>
</ul>";
        }

        protected override void DoConfigure()
        {
            base.DoConfigure();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            OnBeforeEnviar += FrmCriarDeducao_OnBeforeEnviar;
            // Each handler is attached once per form. If base.DoConfigure throws, for example on a
            // wrong certificate password, neither handler is attached, and the whole step is
            // retried on the next send.
            OnAfterEnviar += FrmCriarDeducao_OnAfterEnviar;
        }

        private DadosEnviar FrmCriarDeducao_OnBeforeEnviar()
        {
            // MontarDados runs on every click, so the body reflects the controls at that moment.
            ArquivoJson = ProjetoController.ConverteObjectParaJSon(MontarDados());
            if (ArquivoJson != null)
            {
                return new DadosEnviar
                {
                    Url = "/api/Deducao/Criar",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            return null;
        }

        /// <summary>
        /// Each deduction returned is kept in RetornoDeducao, where the other deduction screens
        /// list it.
        /// </summary>
        private void FrmCriarDeducao_OnAfterEnviar(string retorno, bool ok)
        {
            // On any other status, or on an error raised before the reply is read, nothing is
            // parsed or stored.
            if (ok)
            {
                // The raw reply text is parsed, not the indented copy shown in the reply tab. If a
                // success reply has no objetos, the loop below throws, and the base reports it as
                // an error line.
                var obj = JsonConvert.DeserializeObject<RetornoBasico<RetornoCriarDeducao>>(retorno);
                foreach (var deducao in obj.objetos)
                {
                    // Each row is inserted on its own. If one insert throws, the rows already
                    // inserted stay and the remaining objects are skipped. For example, with two
                    // returned objects, a failure on the second leaves one new row.
                    ExecuteNonQuery("Inserindo Dedução na Base de Dados", RepositorioSQLs.SQL_INSERT_RETORNO_DEDUCAO,
                        new ProjetoController.ParameterInfo("@CodigoDeducao", DbType.String, deducao.CodigoDeducao),
                        new ProjetoController.ParameterInfo("@SitucaoDeducao", DbType.String, deducao.SitucaoDeducao));
                }
            }
        }

        /// <summary>
        /// TipoPessoa is the combo's Text. It is limited to F or J only when a listed item is
        /// picked; a typed value is sent as it stands. The invoice list is built as in the
        /// add-invoice screen and is empty when nothing is checked.
        /// </summary>
        public DadosDeducao MontarDados()
        {
            return new DadosDeducao
            {
                TipoPessoa = cbxTipoPessoa.Text,
                NumeroDocumento = txtNumeroDocumento.Text,
                LstNfeRemessa = lstNfeRemessa.CheckedItems.Cast<RetornoDadosNFE>().Select(x => new NfeRemessa { Codigo = x.codigo }).ToList()
            };
        }

        /// <summary>
        /// Only the invoice list is loaded here; the person type options are fixed in
        /// InitializeComponent.
        /// </summary>
        private void FrmCriarDeducao_Load(object sender, EventArgs e)
        {
            lstNfeRemessa.Items.AddRange(ProjetoController.RecuperarCodigoDanfe().ToArray());
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid has six rows: five fixed at 27 for the labels and inputs, and a last row that
        /// takes the remaining height for the invoice list.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.lblTipoPessoa = new Label();
            this.lblNumeroDocumento = new Label();
            this.lblNfeRemessa = new Label();
            this.cbxTipoPessoa = new ComboBox();
            this.txtNumeroDocumento = new TextBox();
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
            this.tableLayoutPanel6.Controls.Add(this.lblTipoPessoa, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cbxTipoPessoa, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblNumeroDocumento, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtNumeroDocumento, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.lblNfeRemessa, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.lstNfeRemessa, 0, 5);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // lblTipoPessoa
            // 
            this.lblTipoPessoa.AutoSize = true;
            this.lblTipoPessoa.Dock = DockStyle.Bottom;
            this.lblTipoPessoa.Text = "Tipo de Pessoa (F = Física, J = Jurídica)";
            // 
            // cbxTipoPessoa
            // 
            this.cbxTipoPessoa.Dock = DockStyle.Fill;
            this.cbxTipoPessoa.Items.AddRange(new object[] { "F", "J" });
            this.cbxTipoPessoa.Name = "cbxTipoPessoa";
            // 
            // lblNumeroDocumento
            // 
            this.lblNumeroDocumento.AutoSize = true;
            this.lblNumeroDocumento.Dock = DockStyle.Bottom;
            this.lblNumeroDocumento.Text = "Numero do Documento (CPF/CNPJ)";
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.Dock = DockStyle.Fill;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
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
            // FrmCriarDeducao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmCriarDeducao";
            this.Text = "Criar Dedução";
            this.Load += new EventHandler(this.FrmCriarDeducao_Load);
            this.TabConfiguracao.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
