/*
 * Builds and sends a deduction query whose only input is a code picked or typed in a combo box.
 * The constructor fills that combo from ProjetoController.RecuperarDeducao. DoConfigure adds an
 * XML Accept header and subscribes FrmConsultarDeducao_OnBeforeEnviar. At send time that handler
 * calls MontarDados, serializes the ConsultarDeducao into ArquivoJson and returns a JSON POST to
 * /api/Deducao/Consultar.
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
    public class FrmConsultarDeducao : FrmBaseMethod
    {
        /// <summary>
        /// Last serialized request body, replaced on every send attempt and null when serialization
        /// returned null.
        /// </summary>
        public String ArquivoJson;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblCodigoProcessamentoDeducao;
        private ComboBox cbxCodigoProcessamentoDeducao;
        private System.ComponentModel.IContainer components = null;
        public FrmConsultarDeducao()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates cbxCodigoProcessamentoDeducao;
            // binding any earlier would hit a null field. The list is fetched once here and is not
            // refreshed while the form stays open.
            List<RetornoCriarDeducao> listaRetornos = ProjetoController.RecuperarDeducao();

            // Binding a non-empty list selects its first item, so the combo opens with a code
            // already shown.
            cbxCodigoProcessamentoDeducao.DataSource = listaRetornos;
        }

        /// <summary>
        /// Fixed help HTML for this endpoint; it is not used when building the request.
        /// </summary>
        protected override string GetHtmlAjuda()
        {
            return "<h4>Metodo : Consultar</h4>\r\n<p>Método para cancelar dedução.</p>\r\n<ul>\r\n<li><b>URL</b> : https://localhost:5001//api/Deducao/Consultar\r\n</li><li><b>Method</b> : POST</li>\r\n</ul>\r\n<p><b>Cabeçalho (Header)</b></p>\r\n<ul>\r\n<li><b>apptoken</b> <i>[String]</i> : Token de Acesso da Aplicação (Fornecido um código unico para cada aplicação integrada)</li>\r\n<li><b>usertoken</b> <i>[String]</i> : Token de Usuário Integrador</li>\r\n</ul>\r\n<p><b>Parametros de Corpo da Mensagem (Body)</b></p>\r\n<ul>\r\n<li><b>Codigo</b> <i>[String]</i> : </li>\r\n</ul>\r\n<p><b>Mensagem de Retorno</b></p>\r\n<ul>\r\n<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>\r\n<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)</li>\r\n<li><b>objetos</b> <i>[List&lt;RetornoConsultarDeducao&gt;]</i> : Objetos de retorno. (opcional)</li>\r\n</ul>\r\n<p>Sub-Tipo: <i>MensagemRetornoBO</i></p>\r\n<ul>\r\n<li><b>codigo</b> <i>[String]</i> : Código da mensagem. (opcional)</li>\r\n<li><b>mensagem</b> <i>[String]</i> : Corpo da mensagem. (opcional)</li>\r\n</ul>\r\n<p>Sub-Tipo: <i>RetornoConsultarDeducao</i></p>\r\n<ul>\r\n<li><b>codigo</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>inscricaoMunicipal</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>anoDeducao</b> <i>[Int16]</i> :  (opcional)</li>\r\n<li><b>situacao</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>dataCadastro</b> <i>[DateTime]</i> :  (opcional)</li>\r\n<li><b>parecer</b> <i>[String]</i> :  (opcional)</li>\r\n<li><b>dataCancelamento</b> <i>[DateTime]</i> :  (opcional)</li>\r\n<li><b>valorTotalNotas</b> <i>[Decimal]</i> :  (opcional)</li>\r\n<li><b>valorTotalDeducao</b> <i>[Decimal]</i> :  (opcional)</li>\r\n<li><b>totalProdutos</b> <i>[Decimal]</i> :  (opcional)</li>\r\n<li><b>produtosDetutiveis</b> <i>[Decimal]</i> :  (opcional)</li>\r\n<li><b>numDocumentoTomador</b> <i>[Int64]</i> :  (opcional)</li>\r\n</ul>";
        }

        protected override void DoConfigure()
        {
            base.DoConfigure();
            // Configuração do Cabeçalho
            this.client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            // += adds a new subscription on every call, so DoConfigure must run once per form, or
            // the body would be built more than once per send.
            this.OnBeforeEnviar += FrmConsultarDeducao_OnBeforeEnviar;

        }

        /// <summary>
        /// The body is built from the combo's state at the moment of sending. When serialization
        /// yields null, the handler returns null rather than a request.
        /// </summary>
        private DadosEnviar FrmConsultarDeducao_OnBeforeEnviar()
        {

            ArquivoJson = ProjetoController.ConverteObjectParaJSon<ConsultarDeducao>(MontarDados());

            if (ArquivoJson != null)
            {
                return new DadosEnviar()
                {
                    Url = "/api/Deducao/Consultar",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST,
                };
            }

            return null;

        }

        /// <summary>
        /// Codigo comes from Text, not SelectedItem. With no DisplayMember set here, Text is the
        /// selected RetornoCriarDeducao's ToString() output. Because the combo keeps its default
        /// editable style, whatever the user types is sent as-is, including an empty string when
        /// the list is empty.
        /// </summary>
        public ConsultarDeducao MontarDados()
        {
            ConsultarDeducao o = new ConsultarDeducao
            {
                Codigo = cbxCodigoProcessamentoDeducao.Text,
            };

            return o;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless designer-added components exist, so the guard avoids a
            // null dereference, while base.Dispose runs in every case.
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
            this.lblCodigoProcessamentoDeducao = new System.Windows.Forms.Label();
            this.cbxCodigoProcessamentoDeducao = new System.Windows.Forms.ComboBox();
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
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lblCodigoProcessamentoDeducao, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cbxCodigoProcessamentoDeducao, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(692, 407);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // lblCodigoProcessamentoDeducao
            // 
            this.lblCodigoProcessamentoDeducao.AutoSize = true;
            this.lblCodigoProcessamentoDeducao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCodigoProcessamentoDeducao.Location = new System.Drawing.Point(3, 14);
            this.lblCodigoProcessamentoDeducao.Name = "lblCodigoProcessamentoDeducao";
            this.lblCodigoProcessamentoDeducao.Size = new System.Drawing.Size(686, 13);
            this.lblCodigoProcessamentoDeducao.TabIndex = 0;
            this.lblCodigoProcessamentoDeducao.Text = "Codigo de Processamento da Dedução";
            // 
            // cbxCodigoProcessamentoDeducao
            // 
            this.cbxCodigoProcessamentoDeducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCodigoProcessamentoDeducao.FormattingEnabled = true;
            this.cbxCodigoProcessamentoDeducao.Location = new System.Drawing.Point(3, 30);
            this.cbxCodigoProcessamentoDeducao.Name = "cbxCodigoProcessamentoDeducao";
            this.cbxCodigoProcessamentoDeducao.Size = new System.Drawing.Size(686, 21);
            this.cbxCodigoProcessamentoDeducao.TabIndex = 1;
            // 
            // FrmConsultarDeducao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmConsultarDeducao";
            this.Text = "Consultar Dedução";
            this.TabConfiguracao.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
