/*
 * Carries a person type, a document number and NfeRemessa items, each of which holds a single
 * string code.
 */
using System.Collections.Generic;

namespace MELREMEX.Obras.BluePrint.Core
{
    public class DadosDeducao
    {
        public string TipoPessoa { get; set; }
        public string NumeroDocumento { get; set; }
        public List<NfeRemessa> LstNfeRemessa { get; set; }
    }

    public class NfeRemessa
    {
        public string Codigo { get; set; }
    }
}
