/*
 * Carries a single string code as its only settable property.
 */
namespace MELREMEX.Obras.BluePrint.Core
{
    public class ConsultarDeducao
    {
        public string Codigo { get; set; }
    }
}
