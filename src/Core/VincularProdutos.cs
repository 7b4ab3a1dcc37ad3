/*
 * Describes a product link request: a processing code, an NFe code and a list of product pairs,
 * each with a quantity.
 */
using System.Collections.Generic;

namespace MELREMEX.Obras.BluePrint.Core
{
    public class VincularProdutos
    {
        public string CodigoProcessamento { get; set; }
        public string CodigoNfe { get; set; }
        public List<ProdutoVinculo> LstProdutos { get; set; }
    }

    public class ProdutoVinculo
    {
        public string CodigoProdutoRemessa { get; set; }
        public string CodigoProdutoAquisicao { get; set; }
        /// <summary>
        /// A decimal keeps fractional quantities exact in base ten.
        /// </summary>
        public decimal QuantidadeVinculoProdutoAquisicao { get; set; }
    }
}
