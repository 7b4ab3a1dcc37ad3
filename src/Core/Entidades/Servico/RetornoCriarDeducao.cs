/*
 * Holds a deduction code and a status string; ToString returns the code alone.
 */
namespace MELREMEX.Obras.BluePrint.Core.Entidades.Servico
{
    public class RetornoCriarDeducao
    {

        public string CodigoDeducao { get; set; }
        public string SitucaoDeducao { get; set; }

        public override string ToString()
        {
            return CodigoDeducao;
        }
    }
}
