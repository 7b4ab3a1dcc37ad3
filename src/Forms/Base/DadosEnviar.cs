/*
 * Groups a URL, a method value and a string HTTP body into one settable object.
 */
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms.Base
{
    public class DadosEnviar
    {
        public string Url { get; set; }
        public MethodType Method { get; set; }

        /// <summary>
        /// StringContent holds text as HTTP content.
        /// </summary>
        public System.Net.Http.StringContent Content { get; set; }
    }
}
