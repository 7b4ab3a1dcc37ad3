/*
 * Carries a single string code as its only settable property.
 */
namespace MELREMEX.Obras.BluePrint.Core
{
    public class FinalizarDeducao
    {
        public string Codigo { get; set; }
    }
}
