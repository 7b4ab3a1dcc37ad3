/*
 * Edits the project's stored settings in a modal dialog. The constructor reads one DadosProjeto
 * from ProjetoController and fills the token and password boxes. Saving checks the fields, writes
 * them into that same object, reads new certificate bytes only when a path was entered, and passes
 * the object back to ProjetoController.SalvarDadosProjeto. Certificate export is a separate action
 * that needs no save.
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
    /// Shows the open project's tokens and password and saves them, with a new certificate when
    /// one is chosen; the stored certificate can be written to a file.
    /// </summary>
    public class FrmPropriedades : Form
    {
        /// <summary>
        /// The stored row; its certificate stays unless a new file is chosen.
        /// </summary>
        private DadosProjeto dados;

        private TableLayoutPanel tableLayoutPanel1;
        private Label lblTokenAplicacao;
        private Label lblTokenUsuario;
        private Label lblCertificado;
        private Label lblSenha;
        private TextBox TxtTokenAplicacao;
        private TextBox TxtTokenUsuario;
        private TextBox TxtCertificado;
        private TextBox TxtSenha;
        private Button BtnCertificado;
        private Button BtnSalvarCertificado;
        private Button BtnSalvar;
        private Button BtnFechar;

        public FrmPropriedades()
        {
            InitializeComponent();
            // TxtCertificado is left empty on load because BtnSalvar_Click reads any non-empty
            // text in it as a path to a certificate file.
            dados = ProjetoController.RecuperarDadosProjeto();
            TxtTokenAplicacao.Text = dados.TokenAplicacao;
            TxtTokenUsuario.Text = dados.TokenUsuario;
            TxtSenha.Text = dados.Senha;
        }

        private void BtnCertificado_Click(object sender, EventArgs e)
        {
            TxtCertificado.Text = ProjetoController.ProcurarArquivo("Certificado Digital *.pfx;*.p12|*.pfx;*.p12|Todos os arquivos (*.*)|*.*");
        }

        private void BtnSalvarCertificado_Click(object sender, EventArgs e)
        {
            if (!ProjetoController.SalvarArquivo("Salvar Certificado", "Certificado Digital *.pfx|*.pfx|Todos os arquivos (*.*)|*.*"))
                MessageBox.Show("O certificado não foi salvo.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Every Projeto column is NOT NULL, so an empty field is refused.
        /// </summary>
        private void BtnSalvar_Click(object sender, EventArgs e)
        {
            // Trim makes a value made only of spaces count as empty, but the untrimmed text is
            // what gets saved below.
            if (new[] { TxtTokenAplicacao, TxtTokenUsuario, TxtSenha }.Any(x => x.Text.Trim() == ""))
            {
                MessageBox.Show("Preencha todos os campos!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // An empty box skips this check. A path typed by hand that does not exist is refused
            // before dados is touched, so a refused save leaves the loaded record unchanged.
            if (TxtCertificado.Text != "" && !File.Exists(TxtCertificado.Text))
            {
                MessageBox.Show("Certificado não encontrado!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            dados.TokenAplicacao = TxtTokenAplicacao.Text;
            dados.TokenUsuario = TxtTokenUsuario.Text;
            dados.Senha = TxtSenha.Text;
            if (TxtCertificado.Text != "")
                dados.Certificado = File.ReadAllBytes(TxtCertificado.Text);

            ProjetoController.SalvarDadosProjeto(dados);
            // On a form shown modally, setting DialogResult closes it and returns OK to the
            // caller. The early returns above leave the dialog open for correction.
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblTokenAplicacao = new Label();
            this.lblTokenUsuario = new Label();
            this.lblCertificado = new Label();
            this.lblSenha = new Label();
            this.TxtTokenAplicacao = new TextBox();
            this.TxtTokenUsuario = new TextBox();
            this.TxtCertificado = new TextBox();
            this.TxtSenha = new TextBox();
            this.BtnCertificado = new Button();
            this.BtnSalvarCertificado = new Button();
            this.BtnSalvar = new Button();
            this.BtnFechar = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel1.Controls.Add(this.lblTokenAplicacao, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtTokenAplicacao, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTokenUsuario, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtTokenUsuario, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCertificado, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtCertificado, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.BtnCertificado, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.BtnSalvarCertificado, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSenha, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtSenha, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.BtnFechar, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.BtnSalvar, 3, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.TxtTokenAplicacao, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.TxtTokenUsuario, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.TxtSenha, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.BtnFechar, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            for (int i = 0; i < 5; i++)
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            // 
            // labels
            // 
            this.lblTokenAplicacao.Text = "Token Aplicação";
            this.lblTokenUsuario.Text = "Token Usuário";
            this.lblCertificado.Text = "Novo Certificado";
            this.lblSenha.Text = "Senha";
            foreach (var lbl in new[] { lblTokenAplicacao, lblTokenUsuario, lblCertificado, lblSenha })
            {
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            }
            // 
            // text boxes
            // 
            this.TxtTokenAplicacao.Name = "TxtTokenAplicacao";
            this.TxtTokenUsuario.Name = "TxtTokenUsuario";
            this.TxtCertificado.Name = "TxtCertificado";
            this.TxtSenha.Name = "TxtSenha";
            this.TxtSenha.UseSystemPasswordChar = true;
            foreach (var txt in new[] { TxtTokenAplicacao, TxtTokenUsuario, TxtCertificado, TxtSenha })
                txt.Dock = DockStyle.Fill;
            // 
            // buttons
            // 
            this.BtnCertificado.Text = "...";
            this.BtnCertificado.Click += new EventHandler(this.BtnCertificado_Click);
            this.BtnSalvarCertificado.Name = "BtnSalvarCertificado";
            this.BtnSalvarCertificado.Text = "Salvar Certificado...";
            this.BtnSalvarCertificado.Dock = DockStyle.Fill;
            this.BtnSalvarCertificado.Click += new EventHandler(this.BtnSalvarCertificado_Click);
            this.BtnSalvar.Name = "BtnSalvar";
            this.BtnSalvar.Text = "Salvar";
            this.BtnSalvar.Dock = DockStyle.Fill;
            this.BtnSalvar.Click += new EventHandler(this.BtnSalvar_Click);
            this.BtnFechar.Text = "Fechar";
            this.BtnFechar.DialogResult = DialogResult.Cancel;
            this.BtnFechar.Anchor = AnchorStyles.Right;
            // 
            // FrmPropriedades
            // 
            this.AcceptButton = this.BtnSalvar;
            this.CancelButton = this.BtnFechar;
            this.ClientSize = new System.Drawing.Size(600, 160);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPropriedades";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Propriedades do Projeto";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
