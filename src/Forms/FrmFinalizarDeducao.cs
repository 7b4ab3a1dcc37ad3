/*
 * Finalizes a deduction by posting the code shown in the combo box to /api/Deducao/Finalizar. The
 * constructor loads the result of RecuperarDeducao and binds it to the combo once per form
 * instance. At send time MontarDados copies the combo's visible text into a FinalizarDeducao
 * object, which is converted to JSON in ArquivoJson and used as the request body. A null
 * conversion result means no request is built.
 */
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Forms.Base;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms {

    public class FrmFinalizarDeducao : FrmBaseMethod {
        /// <summary>
        /// Holds the JSON of the last send attempt, or null when the conversion returned null.
        /// </summary>
        public string ArquivoJson;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblCodigoDeducao;
        private ComboBox cbxCodigoDeducao;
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
            this.lblCodigoDeducao = new Label();
            this.cbxCodigoDeducao = new ComboBox();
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
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(692, 407);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // lblCodigoDeducao
            // 
            this.lblCodigoDeducao.AutoSize = true;
            this.lblCodigoDeducao.Dock = DockStyle.Bottom;
            this.lblCodigoDeducao.Location = new System.Drawing.Point(3, 14);
            this.lblCodigoDeducao.Name = "lblCodigoDeducao";
            this.lblCodigoDeducao.Size = new System.Drawing.Size(686, 13);
            this.lblCodigoDeducao.TabIndex = 0;
            this.lblCodigoDeducao.Text = "Codigo da Dedução";
            // 
            // cbxCodigoDeducao
            // 
            this.cbxCodigoDeducao.Dock = DockStyle.Fill;
            this.cbxCodigoDeducao.FormattingEnabled = true;
            this.cbxCodigoDeducao.Location = new System.Drawing.Point(3, 30);
            this.cbxCodigoDeducao.Name = "cbxCodigoDeducao";
            this.cbxCodigoDeducao.Size = new System.Drawing.Size(686, 21);
            this.cbxCodigoDeducao.TabIndex = 1;
            // 
            // FrmFinalizarDeducao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmFinalizarDeducao";
            this.Text = "Finalizar Cadastro da Dedução";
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
        public FrmFinalizarDeducao() {
            InitializeComponent();
            // Loaded in the constructor rather than on Load, so the list is fetched once when the
            // form is created and is not refreshed afterwards.
            var lista = ProjetoController.RecuperarDeducao();
            cbxCodigoDeducao.DataSource = lista;
        }

        /// <summary>
        /// Pega o Texto de Ajuda em formato HTML.
        /// </summary>
        protected override string GetHtmlAjuda() {
            // Returns the help page for this form; it describes a body with a single Codigo field,
            // the one MontarDados fills.
            return @"<h4>Metodo : Finalizar</h4>
<p>Método para finalizar dedução.</p>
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
<li><b>Codigo</b> <i>[String]</i> :  (opcional)</li>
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
<ul>"; ;
        }

        protected override void DoConfigure() {
            base.DoConfigure();
            // Asks for XML replies, while the body itself is posted as JSON.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            OnBeforeEnviar += FrmFinalizarDeducao_OnBeforeEnviar;
        }

        private DadosEnviar FrmFinalizarDeducao_OnBeforeEnviar() {
            ArquivoJson = ProjetoController.ConverteObjectParaJSon<Core.FinalizarDeducao>(MontarDados());
            if (ArquivoJson != null) {
                return new DadosEnviar {
                    Url = "/api/Deducao/Finalizar",
                    Content = new StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            return null;
        }

        public Core.FinalizarDeducao MontarDados() {
            var result = new Core.FinalizarDeducao();
            // Text is the combo's visible text, not a field of the selected item: it is the bound
            // item's ToString, or whatever was typed, since the designer leaves the combo
            // editable.
            result.Codigo = cbxCodigoDeducao.Text;
            return result;
        }
    }
}
