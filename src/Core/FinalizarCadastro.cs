/*
 * Carries three strings: a processing code, an NFe code and a reason.
 */
namespace MELREMEX.Obras.BluePrint.Core
{
    public class FinalizarCadastro
    {
        public string CodigoProcessamento { get; set; }
        public string CodigoNfe { get; set; }
        public string Motivo { get; set; }
    }
}
