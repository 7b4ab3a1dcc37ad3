/*
 * Generic wrapper whose only content is a list of returned objects of type T.
 */
using System.Collections.Generic;

namespace MELREMEX.Obras.BluePrint.Core.Entidades.Servico
{
    public class RetornoBasico<T>
    {
        public RetornoBasico()
        {
        }

        public List<T> objetos { get; set; }
    }
}
