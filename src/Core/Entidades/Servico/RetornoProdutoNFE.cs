/*
 * One invoice product line with code, description, tax classification, quantity and amounts;
 * nullable numerics stay null when absent. Its properties share names, up to letter case, with the
 * columns that SQL_INSERT_RETORNO_PRODUTOS writes and SQL_SELECT_LISTA_COD_PRODUTO reads.
 */
using System;

namespace MELREMEX.Obras.BluePrint.Core.Entidades.Servico
{
    public class RetornoProdutoNFE
    {
        public string Codigo { get; set; }
        /// <summary>
        /// Codes are text, as the service sends them, so letters and leading zeros are kept.
        /// </summary>
        public string CodigoProduto { get; set; }
        public string CodigoDanfe { get; set; }
        public string DescricaoProduto { get; set; }
        public string NumeroNcm { get; set; }
        /// <summary>
        /// NumeroCst and CodigoCfop are integers, unlike the text codes above, so any leading zeros
        /// are lost.
        /// </summary>
        public Nullable<int> NumeroCst { get; set; }
        public Nullable<int> CodigoCfop { get; set; }
        public string DescricaoUnidade { get; set; }
        public Nullable<decimal> Quantidade { get; set; }
        public Nullable<decimal> ValorUnitario { get; set; }
        public Nullable<decimal> ValorTotal { get; set; }
        public Nullable<decimal> ValorBaseIcms { get; set; }
        public Nullable<decimal> ValorIcms { get; set; }
        public Nullable<decimal> ValorIpi { get; set; }
        public Nullable<decimal> ValorAliquotaIcms { get; set; }
        public Nullable<decimal> ValorAliquotaIpi { get; set; }


        public RetornoProdutoNFE()
        {
        }
    }
}
