/*
 * Sends an NF-e XML file chosen by the user to the service and records the processing code it
 * returns. The user types a path or picks one with the browse button. When a send starts, the
 * before-send handler reads the file once into XmlEnviado and posts that text as the request body.
 * When the reply is marked ok, the after-send handler parses it as JSON, takes the first returned
 * object and inserts its processing code together with XmlEnviado into the database. Both handlers
 * are attached in DoConfigure, and the stored XML is always the text the before-send handler last
 * read.
 */
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Core;
using static MELREMEX.Obras.BluePrint.Core.ProjetoController;
using MELREMEX.Obras.BluePrint.Forms.Base;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms {
    public class FrmEnviarNFE : FrmBaseMethod {
        private TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// Holds the path that is read at send time; it may be typed by hand or filled by the
        /// browse button, and it is not checked until a send starts.
        /// </summary>
        private TextBox TxtArquivoXml;
        private Label label6;
        private Button BtnSelecionarArquivo;
        /// <summary>
        /// The XML text of the last send, stored with its processing code.
        /// </summary>
        private string XmlEnviado;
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
            this.TxtArquivoXml = new TextBox();
            this.BtnSelecionarArquivo = new Button();
            this.label6 = new Label();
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
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.TxtArquivoXml, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.BtnSelecionarArquivo, 1, 1);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(692, 407);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // TxtArquivoXml
            // 
            this.TxtArquivoXml.Dock = DockStyle.Fill;
            this.TxtArquivoXml.Location = new System.Drawing.Point(3, 23);
            this.TxtArquivoXml.Name = "TxtArquivoXml";
            this.TxtArquivoXml.Size = new System.Drawing.Size(656, 20);
            this.TxtArquivoXml.TabIndex = 0;
            // 
            // BtnSelecionarArquivo
            // 
            this.BtnSelecionarArquivo.Dock = DockStyle.Fill;
            this.BtnSelecionarArquivo.Location = new System.Drawing.Point(665, 23);
            this.BtnSelecionarArquivo.Name = "BtnSelecionarArquivo";
            this.BtnSelecionarArquivo.Size = new System.Drawing.Size(24, 21);
            this.BtnSelecionarArquivo.TabIndex = 2;
            this.BtnSelecionarArquivo.Text = "...";
            this.BtnSelecionarArquivo.UseVisualStyleBackColor = true;
            this.BtnSelecionarArquivo.Click += new System.EventHandler(this.BtnSelecionarArquivo_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Arquivo XML";
            // 
            // FrmEnviarNFE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmEnviarNFE";
            this.Text = "Enviar NF-e";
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
        public FrmEnviarNFE() {
            InitializeComponent();
        }

        /// <summary>
        /// Pega o Texto de Ajuda em formato HTML.
        /// </summary>
        protected override string GetHtmlAjuda() {
            // Returns the help page for this form; its return section lists the objetos entries
            // whose codigoProcessamento the after-send handler stores.
            return @"<h4>Metodo : ReceberArquivoNFe</h4>
<p>Método de recebimento de arquivo XML de NFe.</p>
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
<li><b>Chars</b> <i>[Char]</i> :  (opcional)</li>
<li><b>Length</b> <i>[Int32]</i> :  (opcional)</li>
</ul>
<p><b>Mensagem de Retorno</b></p>
<ul>
<li><b>status</b> <i>[HttpStatusCode]</i> : Situação HTTP de retorno (200 = OK, 403 = BadRequest, etc ...). (opcional)</li>
<li><b>mensagens</b> <i>[List&lt;MensagemRetornoBO&gt;]</i> : Mensagens de retorno. (opcional)</li>
<li><b>objetos</b> <i>[List&lt;RetornoReceberArquivoNFe&gt;]</i> : Objetos de retorno. (opcional)</li>
</ul>
<p>Sub-Tipo: <i>MensagemRetornoBO</i></p>
<ul>
<li><b>codigo</b> <i>[String]</i> : Código da mensagem. (opcional)</li>
<li><b>mensagem</b> <i>[String]</i> : Corpo da mensagem. (opcional)</li>
</ul>
<p>Sub-Tipo: <i>RetornoReceberArquivoNFe</i></p>
<ul>
<li><b>codigoProcessamento</b> <i>[String]</i> : Código do processamento de carga da NFe. (opcional)</li>
</ul>";
        }

        /// <summary>
        /// Each call attaches both handlers again and adds another Accept entry, so running it
        /// twice would make every send read the file and insert into the database twice.
        /// </summary>
        protected override void DoConfigure() {
            base.DoConfigure();
            // Adds to the shared client's Accept list, so every call made through this client asks
            // for the JSON replies that OnAfterEnviar reads.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            OnBeforeEnviar += FrmEnviarNFE_OnBeforeEnviar;
            OnAfterEnviar += FrmEnviarNFE_OnAfterEnviar;
        }

        /// <summary>
        /// When ok is false the reply is ignored and nothing is written; retorno is the reply body
        /// as text.
        /// </summary>
        private void FrmEnviarNFE_OnAfterEnviar(string retorno, bool ok) {
            if (ok) {
                // A reply with no objetos carries no processing code, so nothing is stored.
                var obj = JsonConvert.DeserializeObject<RetornoBasico<RetornoEnvioNFE>>(retorno);
                // The null-conditional treats a missing objetos list like an empty one; only the
                // first entry is used, so with two returned objects only one code is stored.
                var retornoEnvio = obj.objetos?.FirstOrDefault();
                if (retornoEnvio == null)
                    return;
                // The text stored is the one that was sent, even if the file changed since.
                ExecuteNonQuery("Inserindo Codigo de Retorno na Base de Dados", RepositorioSQLs.SQL_INSERT_RETORNO_ENVIONFE,
                    new ParameterInfo {
                        Name = "@Arquivo_XML",
                        Type = DbType.String,
                        Value = XmlEnviado
                    },
                   new ParameterInfo {
                       Name = "@Codigo_Processamento",
                       Type = DbType.String,
                       Value = retornoEnvio.codigoProcessamento
                   });
            }
        }

        private DadosEnviar FrmEnviarNFE_OnBeforeEnviar() {
            // A blank or missing path gives null and builds no request; XmlEnviado then keeps the
            // text of the previous send.
            if (File.Exists(TxtArquivoXml.Text)) {
                XmlEnviado = File.ReadAllText(TxtArquivoXml.Text);
                return new DadosEnviar {
                    Url = "/api/Nfe/ReceberArquivoNFeXml",
                    Content = new StringContent(XmlEnviado, Encoding.UTF8, "application/xml"),
                    Method = MethodType.POST
                };
            }
            return null;
        }

        private void BtnSelecionarArquivo_Click(object sender, EventArgs e) {
            // The filter lists XML files first and all files second; whatever ProcurarArquivo
            // returns replaces the path in the box.
            TxtArquivoXml.Text = ProjetoController.ProcurarArquivo("Arquivos XML (*.xml)|*.xml|Todos os arquivos (*.*)|*.*");
        }
    }
}
