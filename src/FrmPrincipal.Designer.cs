namespace MELREMEX.Obras.BluePrint
{
    partial class FrmPrincipal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.arquivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnNovo = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnAbrir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnSair = new System.Windows.Forms.ToolStripMenuItem();
            this.projetoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnPropriedades = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnEnviarNFE = new System.Windows.Forms.Button();
            this.btnConsultaNFe = new System.Windows.Forms.Button();
            this.btnDadosNFe = new System.Windows.Forms.Button();
            this.btnCancelarNFe = new System.Windows.Forms.Button();
            this.btnConsultaProdutosAquisicaoDisponivel = new System.Windows.Forms.Button();
            this.btnVincularProdutos = new System.Windows.Forms.Button();
            this.btnFinalizarCadastroNFe = new System.Windows.Forms.Button();
            this.btnConsultarDeducao = new System.Windows.Forms.Button();
            this.btnCancelarDeducao = new System.Windows.Forms.Button();
            this.btnFinalizarDeducao = new System.Windows.Forms.Button();
            this.btnAddNFeRemessa = new System.Windows.Forms.Button();
            this.btnCriarDeducao = new System.Windows.Forms.Button();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Location = new System.Drawing.Point(0, 429);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(838, 22);
            statusStrip1.TabIndex = 7;
            statusStrip1.Text = "statusStrip1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arquivoToolStripMenuItem,
            this.projetoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(838, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // arquivoToolStripMenuItem
            // 
            this.arquivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnNovo,
            this.BtnAbrir,
            this.toolStripSeparator1,
            this.BtnSair});
            this.arquivoToolStripMenuItem.Name = "arquivoToolStripMenuItem";
            this.arquivoToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.arquivoToolStripMenuItem.Text = "Arquivo";
            // 
            // BtnNovo
            // 
            this.BtnNovo.Name = "BtnNovo";
            this.BtnNovo.Size = new System.Drawing.Size(103, 22);
            this.BtnNovo.Text = "Novo";
            this.BtnNovo.Click += new System.EventHandler(this.BtnNovo_Click);
            // 
            // BtnAbrir
            // 
            this.BtnAbrir.Name = "BtnAbrir";
            this.BtnAbrir.Size = new System.Drawing.Size(103, 22);
            this.BtnAbrir.Text = "Abrir";
            this.BtnAbrir.Click += new System.EventHandler(this.BtnAbrir_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
            // 
            // BtnSair
            // 
            this.BtnSair.Name = "BtnSair";
            this.BtnSair.Size = new System.Drawing.Size(103, 22);
            this.BtnSair.Text = "Sair";
            this.BtnSair.Click += new System.EventHandler(this.BtnSair_Click);
            // 
            // projetoToolStripMenuItem
            // 
            this.projetoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnPropriedades});
            this.projetoToolStripMenuItem.Name = "projetoToolStripMenuItem";
            this.projetoToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.projetoToolStripMenuItem.Text = "Projeto";
            // 
            // BtnPropriedades
            // 
            this.BtnPropriedades.Name = "BtnPropriedades";
            this.BtnPropriedades.Size = new System.Drawing.Size(143, 22);
            this.BtnPropriedades.Text = "Propriedades";
            this.BtnPropriedades.Click += new System.EventHandler(this.BtnPropriedades_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnConsultarDeducao, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnCancelarDeducao, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnFinalizarDeducao, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnAddNFeRemessa, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnCriarDeducao, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.BtnEnviarNFE, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnConsultaNFe, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDadosNFe, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnCancelarNFe, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnConsultaProdutosAquisicaoDisponivel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnVincularProdutos, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnFinalizarCadastroNFe, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(838, 405);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // btnFinalizarCadastroNFe
            // 
            this.btnFinalizarCadastroNFe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFinalizarCadastroNFe.Location = new System.Drawing.Point(422, 3);
            this.btnFinalizarCadastroNFe.Name = "btnFinalizarCadastroNFe";
            this.btnFinalizarCadastroNFe.Size = new System.Drawing.Size(413, 44);
            this.btnFinalizarCadastroNFe.TabIndex = 12;
            this.btnFinalizarCadastroNFe.Text = "Finalizar Cadastro NFe";
            this.btnFinalizarCadastroNFe.UseVisualStyleBackColor = true;
            this.btnFinalizarCadastroNFe.Click += new System.EventHandler(this.btnFinalizarCadastroNFe_Click);
            // 
            // btnConsultarDeducao
            // 
            this.btnConsultarDeducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConsultarDeducao.Location = new System.Drawing.Point(422, 253);
            this.btnConsultarDeducao.Name = "btnConsultarDeducao";
            this.btnConsultarDeducao.Size = new System.Drawing.Size(413, 44);
            this.btnConsultarDeducao.TabIndex = 11;
            this.btnConsultarDeducao.Text = "Consultar Dedução";
            this.btnConsultarDeducao.UseVisualStyleBackColor = true;
            this.btnConsultarDeducao.Click += new System.EventHandler(this.btnConsultarDeducao_Click);
            // 
            // btnCancelarDeducao
            // 
            this.btnCancelarDeducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelarDeducao.Location = new System.Drawing.Point(422, 203);
            this.btnCancelarDeducao.Name = "btnCancelarDeducao";
            this.btnCancelarDeducao.Size = new System.Drawing.Size(413, 44);
            this.btnCancelarDeducao.TabIndex = 10;
            this.btnCancelarDeducao.Text = "Cancelar Dedução";
            this.btnCancelarDeducao.UseVisualStyleBackColor = true;
            this.btnCancelarDeducao.Click += new System.EventHandler(this.btnCancelarDeducao_Click);
            // 
            // btnFinalizarDeducao
            // 
            this.btnFinalizarDeducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFinalizarDeducao.Location = new System.Drawing.Point(422, 153);
            this.btnFinalizarDeducao.Name = "btnFinalizarDeducao";
            this.btnFinalizarDeducao.Size = new System.Drawing.Size(413, 44);
            this.btnFinalizarDeducao.TabIndex = 9;
            this.btnFinalizarDeducao.Text = "Finalizar Dedução";
            this.btnFinalizarDeducao.UseVisualStyleBackColor = true;
            this.btnFinalizarDeducao.Click += new System.EventHandler(this.btnFinalizarDeducao_Click);
            // 
            // btnAddNFeRemessa
            // 
            this.btnAddNFeRemessa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddNFeRemessa.Location = new System.Drawing.Point(422, 103);
            this.btnAddNFeRemessa.Name = "btnAddNFeRemessa";
            this.btnAddNFeRemessa.Size = new System.Drawing.Size(413, 44);
            this.btnAddNFeRemessa.TabIndex = 8;
            this.btnAddNFeRemessa.Text = "Adicionar NF-e de Remessa nas deduções criadas mas não finalizadas";
            this.btnAddNFeRemessa.UseVisualStyleBackColor = true;
            this.btnAddNFeRemessa.Click += new System.EventHandler(this.btnAddNFeRemessa_Click);
            // 
            // btnCriarDeducao
            // 
            this.btnCriarDeducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCriarDeducao.Location = new System.Drawing.Point(422, 53);
            this.btnCriarDeducao.Name = "btnCriarDeducao";
            this.btnCriarDeducao.Size = new System.Drawing.Size(413, 44);
            this.btnCriarDeducao.TabIndex = 7;
            this.btnCriarDeducao.Text = "Criar Dedução";
            this.btnCriarDeducao.UseVisualStyleBackColor = true;
            this.btnCriarDeducao.Click += new System.EventHandler(this.btnCriarDeducao_Click);
            // 
            // BtnEnviarNFE
            // 
            this.BtnEnviarNFE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnEnviarNFE.Location = new System.Drawing.Point(3, 3);
            this.BtnEnviarNFE.Name = "BtnEnviarNFE";
            this.BtnEnviarNFE.Size = new System.Drawing.Size(413, 44);
            this.BtnEnviarNFE.TabIndex = 0;
            this.BtnEnviarNFE.Text = "Enviar NFE (obj)";
            this.BtnEnviarNFE.UseVisualStyleBackColor = true;
            this.BtnEnviarNFE.Click += new System.EventHandler(this.BtnEnviarNFE_Click);
            // 
            // btnConsultaNFe
            // 
            this.btnConsultaNFe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConsultaNFe.Location = new System.Drawing.Point(3, 53);
            this.btnConsultaNFe.Name = "btnConsultaNFe";
            this.btnConsultaNFe.Size = new System.Drawing.Size(413, 44);
            this.btnConsultaNFe.TabIndex = 1;
            this.btnConsultaNFe.Text = "Consulta NFe";
            this.btnConsultaNFe.UseVisualStyleBackColor = true;
            this.btnConsultaNFe.Click += new System.EventHandler(this.btnConsultaNFe_Click);
            // 
            // btnDadosNFe
            // 
            this.btnDadosNFe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDadosNFe.Location = new System.Drawing.Point(3, 103);
            this.btnDadosNFe.Name = "btnDadosNFe";
            this.btnDadosNFe.Size = new System.Drawing.Size(413, 44);
            this.btnDadosNFe.TabIndex = 2;
            this.btnDadosNFe.Text = "Dados da NFe";
            this.btnDadosNFe.UseVisualStyleBackColor = true;
            this.btnDadosNFe.Click += new System.EventHandler(this.btnDadosNFe_Click);
            // 
            // btnCancelarNFe
            // 
            this.btnCancelarNFe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelarNFe.Location = new System.Drawing.Point(3, 153);
            this.btnCancelarNFe.Name = "btnCancelarNFe";
            this.btnCancelarNFe.Size = new System.Drawing.Size(413, 44);
            this.btnCancelarNFe.TabIndex = 3;
            this.btnCancelarNFe.Text = "Cancelar NFe";
            this.btnCancelarNFe.UseVisualStyleBackColor = true;
            this.btnCancelarNFe.Click += new System.EventHandler(this.btnCancelarNFe_Click);
            // 
            // btnConsultaProdutosAquisicaoDisponivel
            // 
            this.btnConsultaProdutosAquisicaoDisponivel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConsultaProdutosAquisicaoDisponivel.Location = new System.Drawing.Point(3, 203);
            this.btnConsultaProdutosAquisicaoDisponivel.Name = "btnConsultaProdutosAquisicaoDisponivel";
            this.btnConsultaProdutosAquisicaoDisponivel.Size = new System.Drawing.Size(413, 44);
            this.btnConsultaProdutosAquisicaoDisponivel.TabIndex = 4;
            this.btnConsultaProdutosAquisicaoDisponivel.Text = "Consulta de Produtos de Aquisição Disponivel";
            this.btnConsultaProdutosAquisicaoDisponivel.UseVisualStyleBackColor = true;
            this.btnConsultaProdutosAquisicaoDisponivel.Click += new System.EventHandler(this.btnConsultaProdutosAquisicaoDisponivel_Click);
            // 
            // btnVincularProdutos
            // 
            this.btnVincularProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVincularProdutos.Location = new System.Drawing.Point(3, 253);
            this.btnVincularProdutos.Name = "btnVincularProdutos";
            this.btnVincularProdutos.Size = new System.Drawing.Size(413, 44);
            this.btnVincularProdutos.TabIndex = 5;
            this.btnVincularProdutos.Text = "Vincular Produtos";
            this.btnVincularProdutos.UseVisualStyleBackColor = true;
            this.btnVincularProdutos.Click += new System.EventHandler(this.btnVincularProdutos_Click);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 451);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Blue Print MELREMEX Obras";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem arquivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BtnNovo;
        private System.Windows.Forms.ToolStripMenuItem BtnAbrir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem BtnSair;
        private System.Windows.Forms.ToolStripMenuItem projetoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BtnPropriedades;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button BtnEnviarNFE;
        private System.Windows.Forms.Button btnVincularProdutos;
        private System.Windows.Forms.Button btnConsultaNFe;
        private System.Windows.Forms.Button btnDadosNFe;
        private System.Windows.Forms.Button btnCancelarNFe;
        private System.Windows.Forms.Button btnConsultaProdutosAquisicaoDisponivel;
        private System.Windows.Forms.Button btnFinalizarCadastroNFe;
        private System.Windows.Forms.Button btnConsultarDeducao;
        private System.Windows.Forms.Button btnCancelarDeducao;
        private System.Windows.Forms.Button btnFinalizarDeducao;
        private System.Windows.Forms.Button btnAddNFeRemessa;
        private System.Windows.Forms.Button btnCriarDeducao;
    }
}
