/*
 * Pairs a deduction code with a list of NfeRemessa items, each holding a code.
 */
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using System.Collections.Generic;

namespace MELREMEX.Obras.BluePrint.Core
{
    public class DadosAddNfeDeducao
    {
        public string CodigoDeducao { get; set; }
        public List<NfeRemessa> LstNfeRemessa { get; set; }
    }
}
