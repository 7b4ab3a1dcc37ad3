/*
 * Main window of the program. The Arquivo menu starts a new project or opens an existing one
 * through the static ProjetoController, and the Projeto menu shows the project properties. Each
 * button in the grid opens one modal dialog, but only when ProjetoController.IsProjetoAberto is
 * true; otherwise it shows an error box. That shared flag is the only state the handlers consult,
 * so a project must be created or opened before any dialog button does anything.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using MELREMEX.Obras.BluePrint.Forms;
using MELREMEX.Obras.BluePrint.Core;

namespace MELREMEX.Obras.BluePrint
{
    public partial class FrmPrincipal : Form
    {
        public FrmPrincipal()
        {
            // Builds the menus and the two-column button grid and hooks every Click handler used
            // below; none of them work before this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Creates a project from what the user enters in the new-project dialog, called from the
        /// Novo menu item.
        /// </summary>
        private void Novo()
        {
            using (FrmNovoProjeto frmIniciarProjeto = new FrmNovoProjeto())
            {
                if (frmIniciarProjeto.ShowDialog() == DialogResult.OK)
                {
                    // Arquivo and Dados are read while the dialog is still inside its using block,
                    // before disposal. Any other result than OK creates nothing. Unlike
                    // BtnAbrir_Click, this does not close an already open project first.
                    ProjetoController.NovoProjeto(frmIniciarProjeto.Arquivo, frmIniciarProjeto.Dados);
                }
            }

        }

        private void BtnNovo_Click(object sender, EventArgs e)
        {
            Novo();
        }

        private void BtnAbrir_Click(object sender, EventArgs e)
        {
            // The current project is closed before the new file is chosen, so the previous project
            // is not restored when the open below fails.
            ProjetoController.FecharProjeto();

            // The filter shows only files with the .iobr extension.
            var nomeArquivo = ProjetoController.ProcurarArquivo("Projeto de Integração *.iobr|*.iobr");

            ProjetoController.AbrirProjeto(nomeArquivo);
            // AbrirProjeto reports its outcome only through this flag, so it is checked before the
            // file is used directly.
            if (!ProjetoController.IsProjetoAberto)
                return;

            // The file is opened as an SQLite database and the connection is disposed at once; an
            // exception raised by Open stops the handler before the success message.
            using (var connection = new SQLiteConnection("Data Source=" + nomeArquivo))
            {
                connection.Open();
            }

            MessageBox.Show("Projeto Aberto", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void BtnSair_Click(object sender, EventArgs e)
        {
            // Closing the main form ends Application.Run in Program.Main and so the whole program.
            this.Close();
        }

        private void BtnPropriedades_Click(object sender, EventArgs e)
        {
            // Same open-project gate as the grid buttons, but the error here uses the Asterisk
            // icon and a shorter text.
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmPropriedades frm = new FrmPropriedades())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Não existe projeto aberto!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void BtnEnviarNFE_Click(object sender, EventArgs e)
        {

            // Pattern shared by every grid button: ShowDialog blocks the main window until the
            // dialog closes, and the using block disposes the dialog right after. Without an open
            // project only the Hand error box appears.
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmEnviarNFE frm = new FrmEnviarNFE())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK,MessageBoxIcon.Hand);

            }            

        }

        /// <summary>
        /// Grid column 0, row 1; gated on an open project like the others.
        /// </summary>
        private void btnConsultaNFe_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmConsultaNFe frm = new FrmConsultaNFe())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 0, row 2; the dialog is created fresh on each click, so nothing carries over
        /// between openings.
        /// </summary>
        private void btnDadosNFe_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmDadosNFe frm = new FrmDadosNFe())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 0, row 3; same gate and modal display.
        /// </summary>
        private void btnCancelarNFe_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmCancelarNFe frm = new FrmCancelarNFe())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 0, row 4.
        /// </summary>
        private void btnConsultaProdutosAquisicaoDisponivel_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmConsultarProdutoAquisicao frm = new FrmConsultarProdutoAquisicao())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 0, row 5, the last button of the left column.
        /// </summary>
        private void btnVincularProdutos_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmVincularProdutos frm = new FrmVincularProdutos())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 1, row 0, at the top of the right column.
        /// </summary>
        private void btnFinalizarCadastroNFe_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmFinalizarCadastroNFe frm = new FrmFinalizarCadastroNFe())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 1, row 3.
        /// </summary>
        private void btnFinalizarDeducao_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmFinalizarDeducao frm = new FrmFinalizarDeducao())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        private void btnEnviarNFeString_Click(object sender, EventArgs e)
        {

            if (ProjetoController.IsProjetoAberto)
            {
                MessageBox.Show("Esse método não é funcional, utilizar o método 'Enviar NFe(obj)'!", "Método não funcional", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }

        }

        /// <summary>
        /// Grid column 1, row 4.
        /// </summary>
        private void btnCancelarDeducao_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmCancelarDeducao frm = new FrmCancelarDeducao())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 1, row 5, the last button of the right column.
        /// </summary>
        private void btnConsultarDeducao_Click(object sender, EventArgs e)
        {

            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmConsultarDeducao frm = new FrmConsultarDeducao())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 1, row 1.
        /// </summary>
        private void btnCriarDeducao_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmCriarDeducao frm = new FrmCriarDeducao())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Grid column 1, row 2; its button text shows which deductions the dialog works on, those
        /// created but not yet finalized.
        /// </summary>
        private void btnAddNFeRemessa_Click(object sender, EventArgs e)
        {
            if (ProjetoController.IsProjetoAberto)
            {
                using (FrmAdicionarNFEnaDeducao frm = new FrmAdicionarNFEnaDeducao())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Nenhum projeto aberto! Abrir ou Criar um novo projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

    }
}
