/*
 * Holds nine optional query values, numbers and two dates. Every one is nullable, so each can stay
 * null when it is left unset.
 */
using System;

namespace MELREMEX.Obras.BluePrint.Core
{
    public class ConsultarNfe
    {
        public int? Numero { get; set; }
        public int? Serie { get; set; }
        public long? DocumentoEmissor { get; set; }
        public long? DocumentoDestinatarior { get; set; }
        public DateTime? DataEmissaoInicial { get; set; }
        public DateTime? DataEmissaoFinal { get; set; }
        public int? TipoCirculacao { get; set; }
        public int? TipoClassificao { get; set; }
        public int? Situacao { get; set; }
    }
}
