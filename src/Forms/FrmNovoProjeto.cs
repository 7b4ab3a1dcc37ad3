/*
 * Collects a new project's file path, two tokens, a certificate file and its password. It checks
 * that all are filled and that the certificate file exists, then exposes the values through
 * Arquivo and Dados and closes with OK. The certificate is read into bytes here, so the project
 * data carries the file's content and not its path.
 */
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms
{
    /// <summary>
    /// Asks for the new project's file, tokens, certificate and password. OK closes it with
    /// DialogResult.OK and leaves Arquivo and Dados for FrmPrincipal.Novo.
    /// </summary>
    public class FrmNovoProjeto : Form
    {
        /// <summary>
        /// Both properties are set only when OK passes its checks; after a cancel they keep their
        /// default null.
        /// </summary>
        public string Arquivo { get; private set; }
        public DadosProjeto Dados { get; private set; }

        private TableLayoutPanel tableLayoutPanel1;
        private Label lblArquivo;
        private Label lblTokenAplicacao;
        private Label lblTokenUsuario;
        private Label lblCertificado;
        private Label lblSenha;
        private TextBox TxtArquivo;
        private TextBox TxtTokenAplicacao;
        private TextBox TxtTokenUsuario;
        private TextBox TxtCertificado;
        private TextBox TxtSenha;
        private Button BtnArquivo;
        private Button BtnCertificado;
        private Button BtnOk;
        private Button BtnCancelar;

        public FrmNovoProjeto()
        {
            InitializeComponent();
        }

        private void BtnArquivo_Click(object sender, EventArgs e)
        {
            // NovoProjeto asks itself before replacing an existing file.
            using (var dialog = new SaveFileDialog { Title = "Novo projeto", Filter = "Projeto de Integração *.iobr|*.iobr", OverwritePrompt = false })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    TxtArquivo.Text = dialog.FileName;
            }
        }

        private void BtnCertificado_Click(object sender, EventArgs e)
        {
            // The filter lists .pfx and .p12 files first, with all files as a fallback.
            TxtCertificado.Text = ProjetoController.ProcurarArquivo("Certificado Digital *.pfx;*.p12|*.pfx;*.p12|Todos os arquivos (*.*)|*.*");
        }

        /// <summary>
        /// Every Projeto column is NOT NULL, so an empty field keeps the dialog open.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (new[] { TxtArquivo, TxtTokenAplicacao, TxtTokenUsuario, TxtCertificado, TxtSenha }.Any(x => x.Text.Trim() == ""))
            {
                MessageBox.Show("Preencha todos os campos!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Nothing here opens the certificate with the password, so a wrong password is not
            // detected at this point.
            if (!File.Exists(TxtCertificado.Text))
            {
                MessageBox.Show("Certificado não encontrado!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The values are stored as typed. The Trim above applies only to the empty check, so
            // surrounding spaces are kept.
            Arquivo = TxtArquivo.Text;
            Dados = new DadosProjeto
            {
                TokenAplicacao = TxtTokenAplicacao.Text,
                TokenUsuario = TxtTokenUsuario.Text,
                Certificado = File.ReadAllBytes(TxtCertificado.Text),
                Senha = TxtSenha.Text
            };
            // Setting DialogResult closes the modal dialog. BtnOk has no DialogResult of its own,
            // so pressing Enter, through AcceptButton, also runs these checks.
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Three columns hold the labels (110 wide), the inputs (the remaining width) and the
        /// browse buttons (90 wide), in six rows of 30. Cancelar closes the dialog through its own
        /// DialogResult with no handler, and Escape does the same through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblArquivo = new Label();
            this.lblTokenAplicacao = new Label();
            this.lblTokenUsuario = new Label();
            this.lblCertificado = new Label();
            this.lblSenha = new Label();
            this.TxtArquivo = new TextBox();
            this.TxtTokenAplicacao = new TextBox();
            this.TxtTokenUsuario = new TextBox();
            this.TxtCertificado = new TextBox();
            this.TxtSenha = new TextBox();
            this.BtnArquivo = new Button();
            this.BtnCertificado = new Button();
            this.BtnOk = new Button();
            this.BtnCancelar = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.Controls.Add(this.lblArquivo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtArquivo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnArquivo, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTokenAplicacao, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtTokenAplicacao, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTokenUsuario, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtTokenUsuario, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCertificado, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtCertificado, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.BtnCertificado, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSenha, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtSenha, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.BtnCancelar, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.BtnOk, 2, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            for (int i = 0; i < 6; i++)
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            // 
            // labels
            // 
            this.lblArquivo.Text = "Arquivo";
            this.lblTokenAplicacao.Text = "Token Aplicação";
            this.lblTokenUsuario.Text = "Token Usuário";
            this.lblCertificado.Text = "Certificado";
            this.lblSenha.Text = "Senha";
            foreach (var lbl in new[] { lblArquivo, lblTokenAplicacao, lblTokenUsuario, lblCertificado, lblSenha })
            {
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            }
            // 
            // text boxes
            // 
            this.TxtArquivo.Name = "TxtArquivo";
            this.TxtTokenAplicacao.Name = "TxtTokenAplicacao";
            this.TxtTokenUsuario.Name = "TxtTokenUsuario";
            this.TxtCertificado.Name = "TxtCertificado";
            this.TxtSenha.Name = "TxtSenha";
            this.TxtSenha.UseSystemPasswordChar = true;
            foreach (var txt in new[] { TxtArquivo, TxtTokenAplicacao, TxtTokenUsuario, TxtCertificado, TxtSenha })
                txt.Dock = DockStyle.Fill;
            // 
            // buttons
            // 
            this.BtnArquivo.Text = "...";
            this.BtnArquivo.Click += new EventHandler(this.BtnArquivo_Click);
            this.BtnCertificado.Text = "...";
            this.BtnCertificado.Click += new EventHandler(this.BtnCertificado_Click);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Text = "OK";
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            this.BtnCancelar.Text = "Cancelar";
            this.BtnCancelar.DialogResult = DialogResult.Cancel;
            this.BtnCancelar.Anchor = AnchorStyles.Right;
            // 
            // FrmNovoProjeto
            // 
            this.AcceptButton = this.BtnOk;
            this.CancelButton = this.BtnCancelar;
            this.ClientSize = new System.Drawing.Size(560, 190);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNovoProjeto";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Novo Projeto";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
