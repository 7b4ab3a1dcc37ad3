/*
 * Carries the processing code that Retorno_EnvioNFE rows store beside the XML.
 */
namespace MELREMEX.Obras.BluePrint.Core.Entidades.Servico
{
    public class RetornoEnvioNFE
    {
        public string codigoProcessamento { get; set; }
        public RetornoEnvioNFE()
        {
        }
    }
}
