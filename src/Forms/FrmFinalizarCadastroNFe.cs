/*
 * Finalizes the registration of an NF-e by posting one of the stored processing codes and a reason
 * to the service. When the form loads, the records returned by RecuperarDadosRetornoEnvioNFE are
 * kept in objetos and bound to the combo box, so the combo's selected index points into that same
 * list. At send time MontarDados reads the selection and the reason box; the result is converted
 * to JSON in ArquivoJson and posted to /api/Nfe/Finalizar. The form must have loaded before a
 * send, since only the Load handler fills objetos.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using static MELREMEX.Obras.BluePrint.Core.ProjetoController;
using MELREMEX.Obras.BluePrint.Forms.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms {
    public class FrmFinalizarCadastroNFe : FrmBaseMethod {
        /// <summary>
        /// Holds the JSON of the last send attempt; it is null when the conversion returned null,
        /// and then no request is built.
        /// </summary>
        public string ArquivoJson;
        /// <summary>
        /// The same list instance bound to the combo box, so an index into the combo is an index
        /// into this list; null until the form loads.
        /// </summary>
        List<DadosRetorno_EnvioNFE> objetos;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblCodigoProcessamentoNFe;
        private Label lblMotivoFinalizacao;
        private TextBox txtMotivoFinalizacao;
        private ComboBox cbxCodigoProcessamentoNFe;
        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.lblCodigoProcessamentoNFe = new Label();
            this.lblMotivoFinalizacao = new Label();
            this.txtMotivoFinalizacao = new TextBox();
            this.cbxCodigoProcessamentoNFe = new ComboBox();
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
            this.tableLayoutPanel6.Controls.Add(this.lblCodigoProcessamentoNFe, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblMotivoFinalizacao, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtMotivoFinalizacao, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.cbxCodigoProcessamentoNFe, 0, 1);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(692, 407);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // lblCodigoProcessamentoNFe
            // 
            this.lblCodigoProcessamentoNFe.AutoSize = true;
            this.lblCodigoProcessamentoNFe.Dock = DockStyle.Bottom;
            this.lblCodigoProcessamentoNFe.Location = new System.Drawing.Point(3, 14);
            this.lblCodigoProcessamentoNFe.Name = "lblCodigoProcessamentoNFe";
            this.lblCodigoProcessamentoNFe.Size = new System.Drawing.Size(686, 13);
            this.lblCodigoProcessamentoNFe.TabIndex = 0;
            this.lblCodigoProcessamentoNFe.Text = "Codigo Processamento da NFe";
            // 
            // lblMotivoFinalizacao
            // 
            this.lblMotivoFinalizacao.AutoSize = true;
            this.lblMotivoFinalizacao.Dock = DockStyle.Bottom;
            this.lblMotivoFinalizacao.Location = new System.Drawing.Point(3, 68);
            this.lblMotivoFinalizacao.Name = "lblMotivoFinalizacao";
            this.lblMotivoFinalizacao.Size = new System.Drawing.Size(686, 13);
            this.lblMotivoFinalizacao.TabIndex = 1;
            this.lblMotivoFinalizacao.Text = "Motivo da Finalização";
            // 
            // txtMotivoFinalizacao
            // 
            this.txtMotivoFinalizacao.Dock = DockStyle.Fill;
            this.txtMotivoFinalizacao.Location = new System.Drawing.Point(3, 84);
            this.txtMotivoFinalizacao.Multiline = true;
            this.txtMotivoFinalizacao.Name = "txtMotivoFinalizacao";
            this.txtMotivoFinalizacao.ScrollBars = ScrollBars.Vertical;
            this.txtMotivoFinalizacao.Size = new System.Drawing.Size(686, 54);
            this.txtMotivoFinalizacao.TabIndex = 3;
            // 
            // cbxCodigoProcessamentoNFe
            // 
            this.cbxCodigoProcessamentoNFe.Dock = DockStyle.Fill;
            this.cbxCodigoProcessamentoNFe.FormattingEnabled = true;
            this.cbxCodigoProcessamentoNFe.Location = new System.Drawing.Point(3, 30);
            this.cbxCodigoProcessamentoNFe.Name = "cbxCodigoProcessamentoNFe";
            this.cbxCodigoProcessamentoNFe.Size = new System.Drawing.Size(686, 21);
            this.cbxCodigoProcessamentoNFe.TabIndex = 4;
            // 
            // FrmFinalizarCadastroNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmFinalizarCadastroNFe";
            this.Text = "Finalizar NFe";
            this.Load += FrmFinalizarCadastroNFe_Load;
            this.TabConfiguracao.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Inicia a instancia da Classe.
        /// </summary>
        public FrmFinalizarCadastroNFe() {
            InitializeComponent();
        }

        /// <summary>
        /// Pega o Texto de Ajuda em formato HTML.
        /// </summary>
        protected override string GetHtmlAjuda() {
            return @"<h4>Metodo : Finalizar</h4>
<p>Método finalizar cadastro da NFe (executar após conclusão do vinculo de produto).</p>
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
<li><b>Motivo</b> <i>[String]</i> :  (opcional)</li>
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
</ul>
<p>Sub-Tipo: <i>Object</i></p>
<ul>
</ul>"; ;
        }

        protected override void DoConfigure() {
            base.DoConfigure();
            // Asks for XML replies, while the body itself is posted as JSON.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            OnBeforeEnviar += FrmFinalizarCadastroNFe_OnBeforeEnviar;
        }

        private DadosEnviar FrmFinalizarCadastroNFe_OnBeforeEnviar() {
            // MontarDados runs on every send, so the current selection and reason are read each
            // time rather than when the form loaded.
            ArquivoJson = ProjetoController.ConverteObjectParaJSon<FinalizarCadastro>(MontarDados());
            if (ArquivoJson != null) {
                return new DadosEnviar {
                    Url = "/api/Nfe/Finalizar",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            return null;
        }

        /// <summary>
        /// Needs objetos to be filled by the Load handler; with three records and the third item
        /// selected, SelectedIndex is 2 and the code sent is that of the third record.
        /// </summary>
        public FinalizarCadastro MontarDados() {
            var result = new FinalizarCadastro();
            // SelectedIndex is -1 when the list is empty or nothing is selected; the code is then
            // sent empty and the service refuses it.
            result.CodigoProcessamento = objetos.ElementAtOrDefault(cbxCodigoProcessamentoNFe.SelectedIndex)?.Codigo_Processamento;
            // The multiline text is sent as typed, line breaks included, and empty text gives an
            // empty reason.
            result.Motivo = txtMotivoFinalizacao.Text;
            return result;
        }

        /// <summary>
        /// Reloads the list on each Load; with no DisplayMember set, the combo shows each record's
        /// ToString.
        /// </summary>
        private void FrmFinalizarCadastroNFe_Load(object sender, EventArgs e) {
            objetos = ProjetoController.RecuperarDadosRetornoEnvioNFE();
            cbxCodigoProcessamentoNFe.DataSource = objetos;
        }
    }
}
