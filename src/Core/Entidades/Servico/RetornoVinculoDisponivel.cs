/*
 * One product line available for linking, stored in and read from RetornoVinculoDisponivel under
 * its remittance invoice and product codes. Unlike RetornoProdutoNFE, its numeric fields are not
 * nullable, so an unset amount reads as 0.
 */
using System;

namespace MELREMEX.Obras.BluePrint.Core.Entidades.Servico
{
    public class RetornoVinculoDisponivel
    {

        public string CodigoPrdRemessa { get; set; }
        public string CodigoNfeRemessa { get; set; }
        public string Codigo { get; set; }
        public string CodigoNfeAquisicao { get; set; }
        public string CodigoProduto { get; set; }
        public string DescricaoProduto { get; set; }
        public string NumeroNcm { get; set; }
        public Int32 NumeroCst { get; set; }
        /// <summary>
        /// A long here, matching the bigint column, whereas RetornoProdutoNFE holds CodigoCfop as
        /// an int.
        /// </summary>
        public Int64 CodigoCfop { get; set; }
        public string DescricaoUnidade { get; set; }
        public Decimal ValorUnitario { get; set; }
        public Decimal ValorTotal { get; set; }
        public Decimal ValorBaseICMS { get; set; }
        public Decimal ValorICMS { get; set; }
        public Decimal ValorIPI { get; set; }
        public Decimal ValorAliquotaICMS { get; set; }
        public Decimal ValorAliquotaIPI { get; set; }
        public Decimal QuantidadeNfe { get; set; }
        public Decimal QuantidadeDisponivelVinculo { get; set; }

        public RetornoVinculoDisponivel()
        {
        }
    }
}
