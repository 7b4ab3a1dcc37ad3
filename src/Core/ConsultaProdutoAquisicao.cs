/*
 * Carries three settable string codes that identify a processing, an NFe and a product.
 */
namespace MELREMEX.Obras.BluePrint.Core
{
    public class ConsultaProdutoAquisicao
    {
        public string CodigoProcessamento { get; set; }
        public string CodigoNfe { get; set; }
        public string CodigoProdutoRemessa { get; set; }
    }
}
