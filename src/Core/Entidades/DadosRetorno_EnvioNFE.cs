/*
 * Pairs an XML text with a processing code, which ToString returns on its own.
 */
namespace MELREMEX.Obras.BluePrint.Core.Entidades
{
    public class DadosRetorno_EnvioNFE
    {
        public string Arquivo_XML { get; set; }
        public string Codigo_Processamento { get; set; }

        public override string ToString()
        {
            return Codigo_Processamento;
        }
    }
}
