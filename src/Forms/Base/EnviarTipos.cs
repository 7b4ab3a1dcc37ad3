/*
 * Declares a POST or GET choice, a callback that supplies DadosEnviar, and a callback receiving a
 * result string and a flag.
 */
namespace MELREMEX.Obras.BluePrint.Forms.Base
{
    public enum MethodType
    {
        POST,
        GET
    }

    public delegate DadosEnviar OnBeforeEnviarHandler();
    public delegate void OnAfterEnviarHandler(string retorno, bool ok);
}
