namespace MELREMEX.Obras.BluePrint.Forms
{
    partial class FrmCancelarNFe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCodigoProcessamento = new System.Windows.Forms.Label();
            this.lblMotivoCancelamento = new System.Windows.Forms.Label();
            this.txtMotivoCancelamento = new System.Windows.Forms.TextBox();
            this.cbxCodigoProcessamento = new System.Windows.Forms.ComboBox();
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
            this.tableLayoutPanel6.Controls.Add(this.lblCodigoProcessamento, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblMotivoCancelamento, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtMotivoCancelamento, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.cbxCodigoProcessamento, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(692, 407);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // lblCodigoProcessamento
            // 
            this.lblCodigoProcessamento.AutoSize = true;
            this.lblCodigoProcessamento.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCodigoProcessamento.Location = new System.Drawing.Point(3, 14);
            this.lblCodigoProcessamento.Name = "lblCodigoProcessamento";
            this.lblCodigoProcessamento.Size = new System.Drawing.Size(686, 13);
            this.lblCodigoProcessamento.TabIndex = 0;
            this.lblCodigoProcessamento.Text = "Codigo de Processamento";
            // 
            // lblMotivoCancelamento
            // 
            this.lblMotivoCancelamento.AutoSize = true;
            this.lblMotivoCancelamento.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMotivoCancelamento.Location = new System.Drawing.Point(3, 68);
            this.lblMotivoCancelamento.Name = "lblMotivoCancelamento";
            this.lblMotivoCancelamento.Size = new System.Drawing.Size(686, 13);
            this.lblMotivoCancelamento.TabIndex = 1;
            this.lblMotivoCancelamento.Text = "Motivo do Cancelamento";
            // 
            // txtMotivoCancelamento
            // 
            this.txtMotivoCancelamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMotivoCancelamento.Location = new System.Drawing.Point(3, 84);
            this.txtMotivoCancelamento.Multiline = true;
            this.txtMotivoCancelamento.Name = "txtMotivoCancelamento";
            this.txtMotivoCancelamento.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMotivoCancelamento.Size = new System.Drawing.Size(686, 54);
            this.txtMotivoCancelamento.TabIndex = 3;
            // 
            // cbxCodigoProcessamento
            // 
            this.cbxCodigoProcessamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCodigoProcessamento.FormattingEnabled = true;
            this.cbxCodigoProcessamento.Location = new System.Drawing.Point(3, 30);
            this.cbxCodigoProcessamento.Name = "cbxCodigoProcessamento";
            this.cbxCodigoProcessamento.Size = new System.Drawing.Size(686, 21);
            this.cbxCodigoProcessamento.TabIndex = 4;
            // 
            // FrmCancelarNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 495);
            this.Name = "FrmCancelarNFe";
            this.Text = "Cancelar NFe";
            this.Load += new System.EventHandler(this.FrmCancelarNFe_Load);
            this.TabConfiguracao.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
