/*
 * Holds two tokens, certificate bytes and a password; ProjetoController stores one such row per
 * project.
 */
namespace MELREMEX.Obras.BluePrint.Core.Entidades
{
    public class DadosProjeto
    {
        public string TokenAplicacao { get; set; }
        public string TokenUsuario { get; set; }
        public byte[] Certificado { get; set; }
        public string Senha { get; set; }
    }
}
