/*
 * Builds the JSON body for an NFe query from a filter form and hands it to the base form's send
 * pipeline. DoConfigure adds a JSON Accept header and subscribes FrmConsultaNFe_OnBeforeEnviar to
 * OnBeforeEnviar. When that event fires, the handler calls MontarDados to read every filter
 * control into a ConsultarNfe, serializes it into ArquivoJson and returns a POST to
 * /api/Nfe/Consultar. Unticked date pickers and unselected lists become null, so the body carries
 * only the date and list filters the user actually set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Forms.Base;

namespace MELREMEX.Obras.BluePrint.Forms
{
    public class FrmConsultaNFe : FrmBaseMethod
    {
        /// <summary>
        /// Holds the JSON from the most recent send attempt. Each run of the handler overwrites it,
        /// and it is null when serialization returned null.
        /// </summary>
        public String ArquivoJson;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblSituacao;
        private Label lblTipoClassificacao;
        private Label lblTipoCirculacao;
        private Label lblDataEmissaoFinal;
        private Label lblDataEmissaoInicial;
        private TextBox txtSerie;
        private Label lblNumero;
        private TextBox txtNumero;
        private TextBox txtDocumentoEmissor;
        private TextBox txtDocumentoDestinatario;
        private Label lblSerie;
        private Label lblDocumentoEmissor;
        private Label lblDocumentoDestinatario;
        private DateTimePicker dtaDataEmissaoInicial;
        private DateTimePicker dtaDataEmissaoFinal;
        private ComboBox cbxTipoCirculacao;
        private ComboBox cbxTipoClassificacao;
        private ComboBox cbxSituacao;
        /// <summary>
        /// Designer container that stays null unless components needing disposal are added, which
        /// is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmConsultaNFe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns fixed HTML describing the endpoint's headers, body fields and response shape; it
        /// plays no part in building the request.
        /// </summary>
        protected override string GetHtmlAjuda()
        {
            return "<h4>Metodo : Consultar</h4>\r\n<p>Método de consulta de NFe.</p>\r\n<ul>\r\n</li><li><b>Method</b> : POST</li>\r\n</ul>\r\n<p><b>Cabeçalho (Header)</b></p>\r\n<ul>\r\n<li><b>apptoken</b> <i>[String]</i> : Token de Acesso da Aplicação (Fornecido um código unico para cada aplicação integrada)</li>\r\n<li><b>usertoken</b> <i>[String]</i> : Token de Usuário Integrador</li>\r\n</ul>\r\n<p><b>Parametros de Corpo da Mensagem (Body)</b></p>\r\n<ul>\r\n<li><b>Numero</b> <i>[Int32]</i> :  (opcional)</li>\r\n<li><b>Serie</b> <i>[Int32]</i> :  (opcional)</li>\r\n<li><b>DocumentoEmissor</b> <i>[Int64]</i> :  (opcional)</li>\r\n<li><b>DocumentoDestinatarior</b> <i>[Int64]</i> :  (opcional)</li>\r\n<li><b>DataEmissaoInicial</b> <i>[DateTime]</i> :  (opcional)</li>\r\n<li><b>DataEmissaoFinal</b> <i>[DateTime]</i> :  (opcional)</li>\r\n<li><b>TipoCirculacao</b> <i>[Int32]</i> :  (opcional)</li>\r\n<li><b>TipoClassificao</b> <i>[Int32]</i> :  (opcional)</li>\r\n<li><b>Situacao</b> <i>[Int32]</i> :  (opcional)</li>\r\n</ul>\r\n<p><b>Mensagem de Retorno</b></p>\r\n<ul>\r\n<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>\r\n<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)</li>\r\n<li><b>objetos</b> <i>[List&lt;List`1&gt;]</i> : Objetos de retorno. (opcional)</li>\r\n</ul>\r\n<p>Sub-Tipo: <i>MensagemRetornoBO</i></p>\r\n<ul>\r\n<li><b>codigo</b> <i>[String]</i> : Código da mensagem. (opcional)</li>\r\n<li><b>mensagem</b> <i>[String]</i> : Corpo da mensagem. (opcional)</li>\r\n</ul>\r\n<p>Sub-Tipo: <i>List`1</i></p>\r\n<ul>\r\n<li><b>capacity</b> <i>[Int32]</i> :  (opcional)</li>\r\n<li><b>count</b> <i>[Int32]</i> :  (opcional)</li>\r\n<li><b>item</b> <i>[RetornoConsultar]</i> :  (opcional)</li>\r\n</ul>";
        }

        protected override void DoConfigure()
        {
            base.DoConfigure();
            // Configuração do Cabeçalho
            this.client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Each += adds another subscription, so this method must run only once per form or the
            // body would be built once per attached copy on every send.
            this.OnBeforeEnviar += FrmConsultaNFe_OnBeforeEnviar;

        }

        /// <summary>
        /// Runs at send time, so the body reflects the controls as they are at that moment rather
        /// than when the form opened. Returns null instead of a request when serialization yields
        /// null.
        /// </summary>
        private DadosEnviar FrmConsultaNFe_OnBeforeEnviar()
        {

            ArquivoJson = ProjetoController.ConverteObjectParaJSon<ConsultarNfe>(MontarDados());

            if (ArquivoJson != null)
            {
                return new DadosEnviar()
                {
                    Url = "/api/Nfe/Consultar",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST,
                };
            }

            return null;

        }

        /// <summary>
        /// Public so the query object can be built without sending. The four text fields go through
        /// ProjetoController.ConverterParaValor into nullable numbers, with Int64 used for the two
        /// document fields.
        /// </summary>
        public ConsultarNfe MontarDados()
        {
            ConsultarNfe o = new ConsultarNfe
            {
                Numero =ProjetoController.ConverterParaValor<Int32?>(txtNumero.Text),
                Serie = ProjetoController.ConverterParaValor<Int32?>(txtSerie.Text),
                DocumentoEmissor = ProjetoController.ConverterParaValor<Int64?>(txtDocumentoEmissor.Text),
                DocumentoDestinatarior = ProjetoController.ConverterParaValor<Int64?>(txtDocumentoDestinatario.Text),
            };

            // Both pickers start with Checked = false, so by default neither date bound is sent.
            // Only a ticked checkbox puts the picker's Value into the body, and the two bounds are
            // independent, so either one can be set alone.
            o.DataEmissaoInicial = dtaDataEmissaoInicial.Checked ? dtaDataEmissaoInicial.Value:(DateTime?)null;
            o.DataEmissaoFinal = dtaDataEmissaoFinal.Checked ? dtaDataEmissaoFinal.Value : (DateTime?)null;

            // The zero-based SelectedIndex is sent as the code, and -1 (nothing chosen) maps to
            // null. For example, picking "Saída" sends TipoCirculacao = 1 and "Cancelada" sends
            // Situacao = 2, so reordering the Items lists in InitializeComponent changes the
            // numbers the service receives.
            o.TipoCirculacao = cbxTipoCirculacao.SelectedIndex < 0 ? (Int32?) null: cbxTipoCirculacao.SelectedIndex;
            o.TipoClassificao = cbxTipoClassificacao.SelectedIndex < 0 ? (Int32?)null : cbxTipoClassificacao.SelectedIndex;
            o.Situacao = cbxSituacao.SelectedIndex < 0 ? (Int32?)null : cbxSituacao.SelectedIndex;

            return o;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.lblTipoClassificacao = new System.Windows.Forms.Label();
            this.lblTipoCirculacao = new System.Windows.Forms.Label();
            this.lblDataEmissaoFinal = new System.Windows.Forms.Label();
            this.lblDataEmissaoInicial = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.txtDocumentoEmissor = new System.Windows.Forms.TextBox();
            this.txtDocumentoDestinatario = new System.Windows.Forms.TextBox();
            this.lblSerie = new System.Windows.Forms.Label();
            this.lblDocumentoEmissor = new System.Windows.Forms.Label();
            this.lblDocumentoDestinatario = new System.Windows.Forms.Label();
            this.dtaDataEmissaoInicial = new System.Windows.Forms.DateTimePicker();
            this.dtaDataEmissaoFinal = new System.Windows.Forms.DateTimePicker();
            this.cbxTipoCirculacao = new System.Windows.Forms.ComboBox();
            this.cbxTipoClassificacao = new System.Windows.Forms.ComboBox();
            this.cbxSituacao = new System.Windows.Forms.ComboBox();
            this.TabConfiguracao.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabConfiguracao
            // 
            this.TabConfiguracao.Controls.Add(this.tableLayoutPanel6);
            this.TabConfiguracao.Size = new System.Drawing.Size(771, 367);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel6.Controls.Add(this.lblSituacao, 0, 8);
            this.tableLayoutPanel6.Controls.Add(this.lblTipoClassificacao, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.lblTipoCirculacao, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.lblDataEmissaoFinal, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.lblDataEmissaoInicial, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.txtSerie, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblNumero, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtNumero, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtDocumentoEmissor, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtDocumentoDestinatario, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.lblSerie, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblDocumentoEmissor, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblDocumentoDestinatario, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.dtaDataEmissaoInicial, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.dtaDataEmissaoFinal, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.cbxTipoCirculacao, 1, 6);
            this.tableLayoutPanel6.Controls.Add(this.cbxTipoClassificacao, 1, 7);
            this.tableLayoutPanel6.Controls.Add(this.cbxSituacao, 1, 8);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 10;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(765, 361);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSituacao.Location = new System.Drawing.Point(3, 216);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Size = new System.Drawing.Size(185, 27);
            this.lblSituacao.TabIndex = 17;
            this.lblSituacao.Text = "Situação";
            // 
            // lblTipoClassificacao
            // 
            this.lblTipoClassificacao.AutoSize = true;
            this.lblTipoClassificacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipoClassificacao.Location = new System.Drawing.Point(3, 189);
            this.lblTipoClassificacao.Name = "lblTipoClassificacao";
            this.lblTipoClassificacao.Size = new System.Drawing.Size(185, 27);
            this.lblTipoClassificacao.TabIndex = 16;
            this.lblTipoClassificacao.Text = "Tipo da Classificação";
            // 
            // lblTipoCirculacao
            // 
            this.lblTipoCirculacao.AutoSize = true;
            this.lblTipoCirculacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipoCirculacao.Location = new System.Drawing.Point(3, 162);
            this.lblTipoCirculacao.Name = "lblTipoCirculacao";
            this.lblTipoCirculacao.Size = new System.Drawing.Size(185, 27);
            this.lblTipoCirculacao.TabIndex = 15;
            this.lblTipoCirculacao.Text = "Tipo de Circulação";
            // 
            // lblDataEmissaoFinal
            // 
            this.lblDataEmissaoFinal.AutoSize = true;
            this.lblDataEmissaoFinal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataEmissaoFinal.Location = new System.Drawing.Point(3, 135);
            this.lblDataEmissaoFinal.Name = "lblDataEmissaoFinal";
            this.lblDataEmissaoFinal.Size = new System.Drawing.Size(185, 27);
            this.lblDataEmissaoFinal.TabIndex = 14;
            this.lblDataEmissaoFinal.Text = "Data de Emissão Final";
            // 
            // lblDataEmissaoInicial
            // 
            this.lblDataEmissaoInicial.AutoSize = true;
            this.lblDataEmissaoInicial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataEmissaoInicial.Location = new System.Drawing.Point(3, 108);
            this.lblDataEmissaoInicial.Name = "lblDataEmissaoInicial";
            this.lblDataEmissaoInicial.Size = new System.Drawing.Size(185, 27);
            this.lblDataEmissaoInicial.TabIndex = 13;
            this.lblDataEmissaoInicial.Text = "Data de Emissão Inicial";
            // 
            // txtSerie
            // 
            this.txtSerie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSerie.Location = new System.Drawing.Point(194, 30);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(568, 20);
            this.txtSerie.TabIndex = 3;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumero.Location = new System.Drawing.Point(3, 0);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(185, 27);
            this.lblNumero.TabIndex = 0;
            this.lblNumero.Text = "Numero";
            // 
            // txtNumero
            // 
            this.txtNumero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNumero.Location = new System.Drawing.Point(194, 3);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(568, 20);
            this.txtNumero.TabIndex = 1;
            // 
            // txtDocumentoEmissor
            // 
            this.txtDocumentoEmissor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDocumentoEmissor.Location = new System.Drawing.Point(194, 57);
            this.txtDocumentoEmissor.Name = "txtDocumentoEmissor";
            this.txtDocumentoEmissor.Size = new System.Drawing.Size(568, 20);
            this.txtDocumentoEmissor.TabIndex = 2;
            // 
            // txtDocumentoDestinatario
            // 
            this.txtDocumentoDestinatario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDocumentoDestinatario.Location = new System.Drawing.Point(194, 84);
            this.txtDocumentoDestinatario.Name = "txtDocumentoDestinatario";
            this.txtDocumentoDestinatario.Size = new System.Drawing.Size(568, 20);
            this.txtDocumentoDestinatario.TabIndex = 4;
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerie.Location = new System.Drawing.Point(3, 27);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(185, 27);
            this.lblSerie.TabIndex = 10;
            this.lblSerie.Text = "Serie";
            // 
            // lblDocumentoEmissor
            // 
            this.lblDocumentoEmissor.AutoSize = true;
            this.lblDocumentoEmissor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocumentoEmissor.Location = new System.Drawing.Point(3, 54);
            this.lblDocumentoEmissor.Name = "lblDocumentoEmissor";
            this.lblDocumentoEmissor.Size = new System.Drawing.Size(185, 27);
            this.lblDocumentoEmissor.TabIndex = 11;
            this.lblDocumentoEmissor.Text = "Documento do Emissor";
            // 
            // lblDocumentoDestinatario
            // 
            this.lblDocumentoDestinatario.AutoSize = true;
            this.lblDocumentoDestinatario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocumentoDestinatario.Location = new System.Drawing.Point(3, 81);
            this.lblDocumentoDestinatario.Name = "lblDocumentoDestinatario";
            this.lblDocumentoDestinatario.Size = new System.Drawing.Size(185, 27);
            this.lblDocumentoDestinatario.TabIndex = 12;
            this.lblDocumentoDestinatario.Text = "Documento do Destinatario";
            // 
            // dtaDataEmissaoInicial
            // 
            this.dtaDataEmissaoInicial.Checked = false;
            this.dtaDataEmissaoInicial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtaDataEmissaoInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtaDataEmissaoInicial.Location = new System.Drawing.Point(194, 111);
            this.dtaDataEmissaoInicial.Name = "dtaDataEmissaoInicial";
            this.dtaDataEmissaoInicial.ShowCheckBox = true;
            this.dtaDataEmissaoInicial.Size = new System.Drawing.Size(568, 20);
            this.dtaDataEmissaoInicial.TabIndex = 18;
            // 
            // dtaDataEmissaoFinal
            // 
            this.dtaDataEmissaoFinal.Checked = false;
            this.dtaDataEmissaoFinal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtaDataEmissaoFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtaDataEmissaoFinal.Location = new System.Drawing.Point(194, 138);
            this.dtaDataEmissaoFinal.Name = "dtaDataEmissaoFinal";
            this.dtaDataEmissaoFinal.ShowCheckBox = true;
            this.dtaDataEmissaoFinal.Size = new System.Drawing.Size(568, 20);
            this.dtaDataEmissaoFinal.TabIndex = 19;
            // 
            // cbxTipoCirculacao
            // 
            this.cbxTipoCirculacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxTipoCirculacao.FormattingEnabled = true;
            this.cbxTipoCirculacao.Items.AddRange(new object[] { "Entrada", "Saída" });
            this.cbxTipoCirculacao.Location = new System.Drawing.Point(194, 165);
            this.cbxTipoCirculacao.Name = "cbxTipoCirculacao";
            this.cbxTipoCirculacao.Size = new System.Drawing.Size(568, 21);
            this.cbxTipoCirculacao.TabIndex = 20;
            // 
            // cbxTipoClassificacao
            // 
            this.cbxTipoClassificacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxTipoClassificacao.FormattingEnabled = true;
            this.cbxTipoClassificacao.Items.AddRange(new object[] { "Remessa", "Aquisição" });
            this.cbxTipoClassificacao.Location = new System.Drawing.Point(194, 192);
            this.cbxTipoClassificacao.Name = "cbxTipoClassificacao";
            this.cbxTipoClassificacao.Size = new System.Drawing.Size(568, 21);
            this.cbxTipoClassificacao.TabIndex = 21;
            // 
            // cbxSituacao
            // 
            this.cbxSituacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxSituacao.FormattingEnabled = true;
            this.cbxSituacao.Items.AddRange(new object[] { "Recebida", "Finalizada", "Cancelada" });
            this.cbxSituacao.Location = new System.Drawing.Point(194, 219);
            this.cbxSituacao.Name = "cbxSituacao";
            this.cbxSituacao.Size = new System.Drawing.Size(568, 21);
            this.cbxSituacao.TabIndex = 22;
            // 
            // FrmConsultaNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(785, 449);
            this.Name = "FrmConsultaNFe";
            this.Text = "Consultar NFe";
            this.TabConfiguracao.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
