/*
 * Carries a processing code and an NFe code as two strings.
 */
namespace MELREMEX.Obras.BluePrint.Core
{
    public class DadosNFe
    {
        public string CodigoProcessamento { get; set; }
        public string CodigoNfe { get; set; }
    }
}
