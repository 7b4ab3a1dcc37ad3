/*
 * Carries a code and a reason as two settable strings, with no behavior.
 */
namespace MELREMEX.Obras.BluePrint.Core
{
    public class CancelarDeducao
    {
        public string Codigo { get; set; }
        public string Motivo { get; set; }
    }
}
