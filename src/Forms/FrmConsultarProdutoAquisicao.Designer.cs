namespace MELREMEX.Obras.BluePrint.Forms
{
    partial class FrmConsultarProdutoAquisicao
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
            this.lblCodigoNFeRemessa = new System.Windows.Forms.Label();
            this.lblCodigoProdutoRemessa = new System.Windows.Forms.Label();
            this.tblConsultaProdutoAquisicao = new System.Windows.Forms.TableLayoutPanel();
            this.cbxCodigoNFeRemessa = new System.Windows.Forms.ComboBox();
            this.cbxCodigoProdutoRemessa = new System.Windows.Forms.ComboBox();
            this.TabConfiguracao.SuspendLayout();
            this.tblConsultaProdutoAquisicao.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabConfiguracao
            // 
            this.TabConfiguracao.Controls.Add(this.tblConsultaProdutoAquisicao);
            // 
            // lblCodigoNFeRemessa
            // 
            this.lblCodigoNFeRemessa.AutoSize = true;
            this.lblCodigoNFeRemessa.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCodigoNFeRemessa.Location = new System.Drawing.Point(3, 14);
            this.lblCodigoNFeRemessa.Name = "lblCodigoNFeRemessa";
            this.lblCodigoNFeRemessa.Size = new System.Drawing.Size(686, 13);
            this.lblCodigoNFeRemessa.TabIndex = 0;
            this.lblCodigoNFeRemessa.Text = "Codigo da NFe de Remessa";
            // 
            // lblCodigoProdutoRemessa
            // 
            this.lblCodigoProdutoRemessa.AutoSize = true;
            this.lblCodigoProdutoRemessa.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCodigoProdutoRemessa.Location = new System.Drawing.Point(3, 68);
            this.lblCodigoProdutoRemessa.Name = "lblCodigoProdutoRemessa";
            this.lblCodigoProdutoRemessa.Size = new System.Drawing.Size(686, 13);
            this.lblCodigoProdutoRemessa.TabIndex = 1;
            this.lblCodigoProdutoRemessa.Text = "Codigo do Produto de Remessa";
            // 
            // tblConsultaProdutoAquisicao
            // 
            this.tblConsultaProdutoAquisicao.ColumnCount = 1;
            this.tblConsultaProdutoAquisicao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblConsultaProdutoAquisicao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblConsultaProdutoAquisicao.Controls.Add(this.lblCodigoNFeRemessa, 0, 0);
            this.tblConsultaProdutoAquisicao.Controls.Add(this.lblCodigoProdutoRemessa, 0, 2);
            this.tblConsultaProdutoAquisicao.Controls.Add(this.cbxCodigoNFeRemessa, 0, 1);
            this.tblConsultaProdutoAquisicao.Controls.Add(this.cbxCodigoProdutoRemessa, 0, 3);
            this.tblConsultaProdutoAquisicao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblConsultaProdutoAquisicao.Location = new System.Drawing.Point(3, 3);
            this.tblConsultaProdutoAquisicao.Name = "tblConsultaProdutoAquisicao";
            this.tblConsultaProdutoAquisicao.RowCount = 5;
            this.tblConsultaProdutoAquisicao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblConsultaProdutoAquisicao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblConsultaProdutoAquisicao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblConsultaProdutoAquisicao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblConsultaProdutoAquisicao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblConsultaProdutoAquisicao.Size = new System.Drawing.Size(692, 407);
            this.tblConsultaProdutoAquisicao.TabIndex = 1;
            // 
            // cbxCodigoNFeRemessa
            // 
            this.cbxCodigoNFeRemessa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCodigoNFeRemessa.FormattingEnabled = true;
            this.cbxCodigoNFeRemessa.Location = new System.Drawing.Point(3, 30);
            this.cbxCodigoNFeRemessa.Name = "cbxCodigoNFeRemessa";
            this.cbxCodigoNFeRemessa.Size = new System.Drawing.Size(686, 21);
            this.cbxCodigoNFeRemessa.TabIndex = 4;
            this.cbxCodigoNFeRemessa.SelectedIndexChanged += new System.EventHandler(this.cbxCodigoNFeRemessa_SelectedIndexChanged);
            // 
            // cbxCodigoProdutoRemessa
            // 
            this.cbxCodigoProdutoRemessa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCodigoProdutoRemessa.FormattingEnabled = true;
            this.cbxCodigoProdutoRemessa.Location = new System.Drawing.Point(3, 84);
            this.cbxCodigoProdutoRemessa.Name = "cbxCodigoProdutoRemessa";
            this.cbxCodigoProdutoRemessa.Size = new System.Drawing.Size(686, 21);
            this.cbxCodigoProdutoRemessa.TabIndex = 5;
            // 
            // FrmConsultarProdutoAquisicao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmConsultarProdutoAquisicao";
            this.Text = "Consulta Produto de Aquisição";
            this.Load += new System.EventHandler(this.FrmConsultarProdutoAquisicao_Load);
            this.TabConfiguracao.ResumeLayout(false);
            this.tblConsultaProdutoAquisicao.ResumeLayout(false);
            this.tblConsultaProdutoAquisicao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblConsultaProdutoAquisicao;
        private System.Windows.Forms.Label lblCodigoNFeRemessa;
        private System.Windows.Forms.Label lblCodigoProdutoRemessa;
        private System.Windows.Forms.ComboBox cbxCodigoNFeRemessa;
        private System.Windows.Forms.ComboBox cbxCodigoProdutoRemessa;
    }
}
