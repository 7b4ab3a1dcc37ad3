/*
 * Holds one invoice record as returned by the service: identification, issuer and recipient, tax
 * totals, carrier, billing data and its product lines in Produtos. Amounts are nullable decimals,
 * so a missing value stays null and is not read as 0. Dates, weights and document numbers are kept
 * as strings. Most of its properties share names with the parameters of SQL_INSERT_RETORNO_DANFE,
 * and ToString yields codigo.
 */
using System;
using System.Collections.Generic;

namespace MELREMEX.Obras.BluePrint.Core.Entidades.Servico
{
    public class RetornoDadosNFE
    {
        public string codigoProcessamento { get; set; }
        public string codigo { get; set; }
        /// <summary>
        /// Null when the value is absent; the Danfes table stores it in a bit column.
        /// </summary>
        public Nullable<bool> convencional { get; set; }
        public string situacao { get; set; }
        public string classificacao { get; set; }
        public string imu { get; set; }
        public string codigoNfe { get; set; }
        public string numeroSerie { get; set; }
        public string numeroNota { get; set; }
        /// <summary>
        /// Kept as the text received and never parsed here, so its format is whatever the sender
        /// used.
        /// </summary>
        public string dataEmissao { get; set; }
        public string tipoCirculacao { get; set; }
        public string naturezaOperacao { get; set; }
        public string protocoloAutUso { get; set; }
        public string dataProtocoloAutUso { get; set; }
        public string numeroInscEstEmissor { get; set; }
        public string numeroInscEstSubTribEmissor { get; set; }
        public string numeroDocumentoEmissor { get; set; }
        public string nomeDestinatario { get; set; }
        public string numeroDocumentoDestinatario { get; set; }
        public string logradouroDestinatario { get; set; }
        public string numeroEndDestinario { get; set; }
        public string bairroDestintario { get; set; }
        public string numeroCepDestinario { get; set; }
        public string codigoCidadeDestinatario { get; set; }
        public string numeroInscEstDestinatario { get; set; }
        public string dataCirculacao { get; set; }
        /// <summary>
        /// Nullable, so an absent amount is distinguishable from a real 0; the matching Danfes
        /// columns are numeric(14,2).
        /// </summary>
        public Nullable<decimal> valorBaseICMS { get; set; }
        public Nullable<decimal> valorICMS { get; set; }
        public Nullable<decimal> valorBaseICMSST { get; set; }
        public Nullable<decimal> valorICMSST { get; set; }
        public Nullable<decimal> valorTotalProdutos { get; set; }
        public Nullable<decimal> valorFrete { get; set; }
        public Nullable<decimal> valorSeguro { get; set; }
        public Nullable<decimal> valorDesconto { get; set; }
        public Nullable<decimal> valorOutrasDespesas { get; set; }
        public Nullable<decimal> valorTotalIPI { get; set; }
        public Nullable<decimal> valorTotalNota { get; set; }
        public string nomeTransportador { get; set; }
        /// <summary>
        /// Nullable int, so an absent freight mode stays null instead of defaulting to 0.
        /// </summary>
        public Nullable<int> idModalidadeFrete { get; set; }
        public string codAntt { get; set; }
        public string numeroPlacaVeiculo { get; set; }
        public string numeroDocumentoTransportador { get; set; }
        public string logradouroTransportador { get; set; }
        public string numeroEndTransportador { get; set; }
        public string bairroTransportador { get; set; }
        public string numeroCepTransportador { get; set; }
        public string numeroInscEstTransportador { get; set; }
        public string quantidadeTransportador { get; set; }
        public string especieTransportador { get; set; }
        public string marcaTransportador { get; set; }
        public string numeroTransportador { get; set; }
        /// <summary>
        /// Weights are text, so no numeric conversion or rounding happens when they are read or
        /// stored.
        /// </summary>
        public string pesoBruto { get; set; }
        public string pesoLiquido { get; set; }
        public string infoComplementar { get; set; }
        public string infoComplementarFisco { get; set; }
        public string numeroFatura { get; set; }
        public Nullable<decimal> valorOriginalFatura { get; set; }
        public Nullable<decimal> valorDescontoFatura { get; set; }
        public Nullable<decimal> valorLiquidoFatura { get; set; }
        public string dataCadastro { get; set; }
        /// <summary>
        /// Product lines of this invoice; the constructor does not create the list, so it stays
        /// null until assigned.
        /// </summary>
        public List<RetornoProdutoNFE> Produtos { get; set; }
        public RetornoDadosNFE()
        {
        }

        /// <summary>
        /// Gives codigo as the display text; returns null if codigo was never set.
        /// </summary>
        public override string ToString()
        {
            return this.codigo;
        }
    }
}
