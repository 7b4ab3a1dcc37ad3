using System.ComponentModel;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms
{
    partial class FrmVincularProdutos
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
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.lblNotaRemessa = new System.Windows.Forms.Label();
			this.cbxNotaRemessa = new System.Windows.Forms.ComboBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
			this.GrdProdutos = new System.Windows.Forms.DataGridView();
			this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
			this.BtnRemoverPrdSelecionado = new System.Windows.Forms.Button();
			this.BtnRecarregarProdutos = new System.Windows.Forms.Button();
			this.gbxVinculoProdutos = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
			this.lblNotaAquisicao = new System.Windows.Forms.Label();
			this.lblNomeProduto = new System.Windows.Forms.Label();
			this.lblValor = new System.Windows.Forms.Label();
			this.CbxPrdAquisicao = new System.Windows.Forms.ComboBox();
			this.btnAdicionar = new System.Windows.Forms.Button();
			this.TxtValorDisponivel = new System.Windows.Forms.Label();
			this.BtnSalvar = new System.Windows.Forms.Button();
			this.EdtValor = new System.Windows.Forms.NumericUpDown();
			this.lblProdutos = new System.Windows.Forms.Label();
			this.TabConfiguracao.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GrdProdutos)).BeginInit();
			this.tableLayoutPanel14.SuspendLayout();
			this.gbxVinculoProdutos.SuspendLayout();
			this.tableLayoutPanel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EdtValor)).BeginInit();
			this.SuspendLayout();
			// 
			// TabConfiguracao
			// 
			this.TabConfiguracao.Controls.Add(this.tableLayoutPanel8);
			this.TabConfiguracao.Size = new System.Drawing.Size(832, 424);
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.ColumnCount = 1;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 0);
			this.tableLayoutPanel8.Controls.Add(this.splitContainer1, 0, 2);
			this.tableLayoutPanel8.Controls.Add(this.lblProdutos, 0, 1);
			this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 3;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(826, 418);
			this.tableLayoutPanel8.TabIndex = 0;
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.ColumnCount = 2;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 425F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel9.Controls.Add(this.lblNotaRemessa, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.cbxNotaRemessa, 0, 1);
			this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 2;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel9.Size = new System.Drawing.Size(820, 54);
			this.tableLayoutPanel9.TabIndex = 0;
			// 
			// lblNotaRemessa
			// 
			this.lblNotaRemessa.AutoSize = true;
			this.lblNotaRemessa.Location = new System.Drawing.Point(3, 0);
			this.lblNotaRemessa.Name = "lblNotaRemessa";
			this.lblNotaRemessa.Size = new System.Drawing.Size(92, 13);
			this.lblNotaRemessa.TabIndex = 0;
			this.lblNotaRemessa.Text = "Nota de Remessa";
			// 
			// cbxNotaRemessa
			// 
			this.cbxNotaRemessa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxNotaRemessa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxNotaRemessa.FormattingEnabled = true;
			this.cbxNotaRemessa.Location = new System.Drawing.Point(3, 23);
			this.cbxNotaRemessa.Name = "cbxNotaRemessa";
			this.cbxNotaRemessa.Size = new System.Drawing.Size(419, 21);
			this.cbxNotaRemessa.TabIndex = 1;
			this.cbxNotaRemessa.SelectedIndexChanged += new System.EventHandler(this.cbxNotaRemessa_SelectedIndexChanged);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 83);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel13);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.gbxVinculoProdutos);
			this.splitContainer1.Size = new System.Drawing.Size(820, 332);
			this.splitContainer1.SplitterDistance = 365;
			this.splitContainer1.TabIndex = 1;
			// 
			// tableLayoutPanel13
			// 
			this.tableLayoutPanel13.ColumnCount = 1;
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel13.Controls.Add(this.GrdProdutos, 0, 0);
			this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel14, 0, 1);
			this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			this.tableLayoutPanel13.RowCount = 2;
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel13.Size = new System.Drawing.Size(365, 332);
			this.tableLayoutPanel13.TabIndex = 1;
			// 
			// GrdProdutos
			// 
			this.GrdProdutos.AllowUserToAddRows = false;
			this.GrdProdutos.AllowUserToDeleteRows = false;
			this.GrdProdutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GrdProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GrdProdutos.Location = new System.Drawing.Point(3, 3);
			this.GrdProdutos.Name = "GrdProdutos";
			this.GrdProdutos.ReadOnly = true;
			this.GrdProdutos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.GrdProdutos.Size = new System.Drawing.Size(359, 276);
			this.GrdProdutos.TabIndex = 0;
			this.GrdProdutos.SelectionChanged += new System.EventHandler(this.GrdProdutos_SelectionChanged);
			// 
			// tableLayoutPanel14
			// 
			this.tableLayoutPanel14.ColumnCount = 3;
			this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel14.Controls.Add(this.BtnRemoverPrdSelecionado, 0, 0);
			this.tableLayoutPanel14.Controls.Add(this.BtnRecarregarProdutos, 1, 0);
			this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 285);
			this.tableLayoutPanel14.Name = "tableLayoutPanel14";
			this.tableLayoutPanel14.RowCount = 1;
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel14.Size = new System.Drawing.Size(359, 44);
			this.tableLayoutPanel14.TabIndex = 1;
			// 
			// BtnRemoverPrdSelecionado
			// 
			this.BtnRemoverPrdSelecionado.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BtnRemoverPrdSelecionado.Location = new System.Drawing.Point(3, 3);
			this.BtnRemoverPrdSelecionado.Name = "BtnRemoverPrdSelecionado";
			this.BtnRemoverPrdSelecionado.Size = new System.Drawing.Size(144, 38);
			this.BtnRemoverPrdSelecionado.TabIndex = 0;
			this.BtnRemoverPrdSelecionado.Text = "Excluir Selecionado";
			this.BtnRemoverPrdSelecionado.UseVisualStyleBackColor = true;
			this.BtnRemoverPrdSelecionado.Click += new System.EventHandler(this.BtnRemoverPrdSelecionado_Click);
			// 
			// BtnRecarregarProdutos
			// 
			this.BtnRecarregarProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BtnRecarregarProdutos.Location = new System.Drawing.Point(153, 3);
			this.BtnRecarregarProdutos.Name = "BtnRecarregarProdutos";
			this.BtnRecarregarProdutos.Size = new System.Drawing.Size(144, 38);
			this.BtnRecarregarProdutos.TabIndex = 1;
			this.BtnRecarregarProdutos.Text = "Recarregar";
			this.BtnRecarregarProdutos.UseVisualStyleBackColor = true;
			this.BtnRecarregarProdutos.Click += new System.EventHandler(this.BtnRecarregarProdutos_Click);
			// 
			// gbxVinculoProdutos
			// 
			this.gbxVinculoProdutos.Controls.Add(this.tableLayoutPanel10);
			this.gbxVinculoProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxVinculoProdutos.Location = new System.Drawing.Point(0, 0);
			this.gbxVinculoProdutos.Name = "gbxVinculoProdutos";
			this.gbxVinculoProdutos.Size = new System.Drawing.Size(451, 332);
			this.gbxVinculoProdutos.TabIndex = 0;
			this.gbxVinculoProdutos.TabStop = false;
			this.gbxVinculoProdutos.Text = "Vincular Produtos";
			// 
			// tableLayoutPanel10
			// 
			this.tableLayoutPanel10.ColumnCount = 1;
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel10.Controls.Add(this.lblNotaAquisicao, 0, 0);
			this.tableLayoutPanel10.Controls.Add(this.lblNomeProduto, 0, 2);
			this.tableLayoutPanel10.Controls.Add(this.lblValor, 0, 4);
			this.tableLayoutPanel10.Controls.Add(this.CbxPrdAquisicao, 0, 1);
			this.tableLayoutPanel10.Controls.Add(this.btnAdicionar, 0, 7);
			this.tableLayoutPanel10.Controls.Add(this.TxtValorDisponivel, 0, 3);
			this.tableLayoutPanel10.Controls.Add(this.BtnSalvar, 0, 6);
			this.tableLayoutPanel10.Controls.Add(this.EdtValor, 0, 5);
			this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 9;
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel10.Size = new System.Drawing.Size(445, 313);
			this.tableLayoutPanel10.TabIndex = 0;
			// 
			// lblNotaAquisicao
			// 
			this.lblNotaAquisicao.AutoSize = true;
			this.lblNotaAquisicao.Location = new System.Drawing.Point(3, 0);
			this.lblNotaAquisicao.Name = "lblNotaAquisicao";
			this.lblNotaAquisicao.Size = new System.Drawing.Size(93, 13);
			this.lblNotaAquisicao.TabIndex = 0;
			this.lblNotaAquisicao.Text = "Produto Aquisição";
			// 
			// lblNomeProduto
			// 
			this.lblNomeProduto.AutoSize = true;
			this.lblNomeProduto.Location = new System.Drawing.Point(3, 50);
			this.lblNomeProduto.Name = "lblNomeProduto";
			this.lblNomeProduto.Size = new System.Drawing.Size(83, 13);
			this.lblNomeProduto.TabIndex = 1;
			this.lblNomeProduto.Text = "Valor Disponivel";
			// 
			// lblValor
			// 
			this.lblValor.AutoSize = true;
			this.lblValor.Location = new System.Drawing.Point(3, 100);
			this.lblValor.Name = "lblValor";
			this.lblValor.Size = new System.Drawing.Size(31, 13);
			this.lblValor.TabIndex = 2;
			this.lblValor.Text = "Valor";
			// 
			// CbxPrdAquisicao
			// 
			this.CbxPrdAquisicao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CbxPrdAquisicao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbxPrdAquisicao.FormattingEnabled = true;
			this.CbxPrdAquisicao.Location = new System.Drawing.Point(3, 23);
			this.CbxPrdAquisicao.Name = "CbxPrdAquisicao";
			this.CbxPrdAquisicao.Size = new System.Drawing.Size(439, 21);
			this.CbxPrdAquisicao.TabIndex = 3;
			this.CbxPrdAquisicao.SelectedIndexChanged += new System.EventHandler(this.CbxPrdAquisicao_SelectedIndexChanged);
			// 
			// btnAdicionar
			// 
			this.btnAdicionar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAdicionar.Location = new System.Drawing.Point(3, 193);
			this.btnAdicionar.Name = "btnAdicionar";
			this.btnAdicionar.Size = new System.Drawing.Size(439, 34);
			this.btnAdicionar.TabIndex = 6;
			this.btnAdicionar.Text = "Adicionar Novo Registro";
			this.btnAdicionar.UseVisualStyleBackColor = true;
			this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
			// 
			// TxtValorDisponivel
			// 
			this.TxtValorDisponivel.AutoSize = true;
			this.TxtValorDisponivel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TxtValorDisponivel.Location = new System.Drawing.Point(3, 70);
			this.TxtValorDisponivel.Name = "TxtValorDisponivel";
			this.TxtValorDisponivel.Size = new System.Drawing.Size(439, 30);
			this.TxtValorDisponivel.TabIndex = 8;
			this.TxtValorDisponivel.Text = "0,00";
			this.TxtValorDisponivel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BtnSalvar
			// 
			this.BtnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BtnSalvar.Location = new System.Drawing.Point(3, 153);
			this.BtnSalvar.Name = "BtnSalvar";
			this.BtnSalvar.Size = new System.Drawing.Size(439, 34);
			this.BtnSalvar.TabIndex = 9;
			this.BtnSalvar.Text = "Salvar Registro";
			this.BtnSalvar.UseVisualStyleBackColor = true;
			this.BtnSalvar.Click += new System.EventHandler(this.BtnSalvar_Click);
			// 
			// EdtValor
			// 
			this.EdtValor.DecimalPlaces = 2;
			this.EdtValor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EdtValor.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.EdtValor.Location = new System.Drawing.Point(3, 123);
			this.EdtValor.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.EdtValor.Name = "EdtValor";
			this.EdtValor.Size = new System.Drawing.Size(439, 20);
			this.EdtValor.TabIndex = 10;
			// 
			// lblProdutos
			// 
			this.lblProdutos.AutoSize = true;
			this.lblProdutos.Location = new System.Drawing.Point(3, 60);
			this.lblProdutos.Name = "lblProdutos";
			this.lblProdutos.Size = new System.Drawing.Size(49, 13);
			this.lblProdutos.TabIndex = 2;
			this.lblProdutos.Text = "Produtos";
			// 
			// FrmVincularProdutos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(846, 506);
			this.Name = "FrmVincularProdutos";
			this.Text = "Vincular Produtos";
			this.Load += new System.EventHandler(this.FrmVincularProdutos_Load);
			this.TabConfiguracao.ResumeLayout(false);
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GrdProdutos)).EndInit();
			this.tableLayoutPanel14.ResumeLayout(false);
			this.gbxVinculoProdutos.ResumeLayout(false);
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.EdtValor)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion       
    }
}
