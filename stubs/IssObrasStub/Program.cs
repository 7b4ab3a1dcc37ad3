// Stand-in for the municipal web service: starts ServicoIssObras on 127.0.0.1 at the port given
// on the command line (5080 when none) and serves until the process is stopped.
using System;
using System.Threading;

namespace IssObrasStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            var porta = args.Length > 0 ? int.Parse(args[0]) : 5080;
            using (var servico = new ServicoIssObras(porta))
            {
                servico.Iniciar();
                Console.WriteLine("Serviço ISS Obras (stand-in) em " + servico.Endereco);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
