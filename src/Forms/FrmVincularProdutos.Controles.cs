/*
 * Field declarations for the controls that InitializeComponent builds: an invoice combo on top,
 * and below it a split view with the product grid and its buttons beside the link editor.
 */
namespace MELREMEX.Obras.BluePrint.Forms
{
	partial class FrmVincularProdutos  
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private System.Windows.Forms.Label lblNotaRemessa;
		private System.Windows.Forms.ComboBox cbxNotaRemessa;
		private System.Windows.Forms.SplitContainer splitContainer1;
		/// <summary>
		/// Read-only with full-row selection; its selection drives the link editor.
		/// </summary>
		private System.Windows.Forms.DataGridView GrdProdutos;
		private System.Windows.Forms.GroupBox gbxVinculoProdutos;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		private System.Windows.Forms.Label lblNotaAquisicao;
		private System.Windows.Forms.Label lblNomeProduto;
		private System.Windows.Forms.Label lblValor;
		private System.Windows.Forms.ComboBox CbxPrdAquisicao;
		private System.Windows.Forms.Button btnAdicionar;
		private System.Windows.Forms.Label lblProdutos;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
		private System.Windows.Forms.Button BtnRemoverPrdSelecionado;
		private System.Windows.Forms.Button BtnRecarregarProdutos;
		/// <summary>
		/// Shows the available quantity of the chosen acquisition item.
		/// </summary>
		private System.Windows.Forms.Label TxtValorDisponivel;
		private System.Windows.Forms.Button BtnSalvar;
		/// <summary>
		/// Two decimal places, maximum 9999999, minimum left at the default of zero.
		/// </summary>
		private System.Windows.Forms.NumericUpDown EdtValor;
	}
}
