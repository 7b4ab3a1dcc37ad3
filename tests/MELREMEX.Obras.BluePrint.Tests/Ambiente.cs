using IssObrasStub;
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades;
using MELREMEX.Obras.BluePrint.Forms;
using MELREMEX.Obras.BluePrint.Forms.Base;
using MELREMEX.Obras.BluePrint.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELREMEX.Obras.BluePrint.Tests
{
    /// <summary>
    /// Each test gets a new project file and, when it asks, a new stand-in on a free loopback port
    /// that the UrlBase setting points at. Forms run on one STA thread, as in the program.
    /// </summary>
    public abstract class Ambiente : IDisposable
    {
        protected static readonly string PastaDados = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dados");
        protected const string ChaveRemessa = "41261212345678000190550010000010011000010010";
        protected const string ChaveAquisicao = "41261155666777000188550020000005021000005020";

        protected readonly string ArquivoProjeto = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".iobr");
        private ServicoIssObras servico;

        protected static DadosProjeto NovosDados(string senha = "senha123")
        {
            return new DadosProjeto
            {
                TokenAplicacao = "app-token",
                TokenUsuario = "user-token",
                Certificado = File.ReadAllBytes(Path.Combine(PastaDados, "certificado.pfx")),
                Senha = senha
            };
        }

        /// <summary>
        /// A project with the test certificate and the stand-in on a free port.
        /// </summary>
        protected void IniciarProjetoComServico(string senha = "senha123")
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            var porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();

            servico = new ServicoIssObras(porta);
            servico.Iniciar();
            Settings.Default["UrlBase"] = servico.Endereco.TrimEnd('/');
            ProjetoController.NovoProjeto(ArquivoProjeto, NovosDados(senha));
        }

        public void Dispose()
        {
            servico?.Dispose();
            Settings.Default["UrlBase"] = ProjetoController.URL_BASE;
            ProjetoController.FecharProjeto();
            File.Delete(ArquivoProjeto);
        }

        /// <summary>
        /// Sends an NF-e XML through FrmEnviarNFE and returns its reply tab. Call it inside NaTela.
        /// </summary>
        protected static string EnviarNota(string arquivo)
        {
            string retorno = null;
            ComTela(new FrmEnviarNFE(), form =>
            {
                Controle<TextBox>(form, "TxtArquivoXml").Text = arquivo;
                retorno = Enviar(form);
            });
            return retorno;
        }

        /// <summary>
        /// Sends both test invoices and fetches their data through FrmDadosNFe, as a user does
        /// before working with their products. Call it inside NaTela.
        /// </summary>
        protected static void ReceberNotas()
        {
            foreach (var arquivo in new[] { "nfe-remessa.xml", "nfe-aquisicao.xml" })
            {
                var codigo = Regex.Match(EnviarNota(Path.Combine(PastaDados, arquivo)), "PRC[0-9]+").Value;
                ComTela(new FrmDadosNFe(), form =>
                {
                    Controle<ComboBox>(form, "cbxCodigoProcessamento").Text = codigo;
                    Enviar(form);
                });
            }
        }

        #region tela

        private static readonly BlockingCollection<Action> fila = new BlockingCollection<Action>();

        static Ambiente()
        {
            var tela = new Thread(() =>
            {
                foreach (var acao in fila.GetConsumingEnumerable())
                    acao();
            }) { IsBackground = true };
            tela.SetApartmentState(ApartmentState.STA);
            tela.Start();
        }

        /// <summary>
        /// Runs the action on the forms' thread and waits for it, rethrowing its exception.
        /// </summary>
        protected static void NaTela(Action acao)
        {
            ExceptionDispatchInfo erro = null;
            using (var fim = new ManualResetEventSlim())
            {
                fila.Add(() =>
                {
                    try { acao(); }
                    catch (Exception ex) { erro = ExceptionDispatchInfo.Capture(ex); }
                    finally { fim.Set(); }
                });
                if (!fim.Wait(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("A tela não respondeu.");
            }
            erro?.Throw();
        }

        /// <summary>
        /// Shows the form, lets the test fill it, and closes it. Call it inside NaTela.
        /// </summary>
        protected static void ComTela<T>(T form, Action<T> acao) where T : Form
        {
            using (form)
            {
                form.Show();
                Application.DoEvents();
                acao(form);
                form.Close();
            }
        }

        /// <summary>
        /// Runs the action on the first visible form that fits once the modal call started by
        /// abrir shows it (a dialog or a message box), then lets the modal call return. Call it
        /// inside NaTela.
        /// </summary>
        protected static void AoAbrir(Func<Form, bool> qual, Action<Form> acao, Action abrir)
        {
            var executou = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && qual(f));
                    if (form == null || executou)
                        return;
                    executou = true;
                    timer.Stop();
                    acao(form);
                };
                timer.Start();
                abrir();
            }
            Assert.True(executou, "A janela esperada não foi aberta.");
        }

        /// <summary>
        /// Runs abrir and closes each window that it shows (message boxes, file dialogs) as it
        /// appears; returns their texts.
        /// </summary>
        protected static string FecharJanelas(Action abrir)
        {
            var textos = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        // Mono's message box draws its text, kept in msgbox_text, instead of a label.
                        var mensagem = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                        textos.Add(form.Text + ": " + mensagem);
                        form.Close();
                    }
                };
                timer.Start();
                abrir();
            }
            return string.Join(Environment.NewLine, textos);
        }

        protected static T Controle<T>(Control form, string nome) where T : Control
        {
            return (T)form.Controls.Find(nome, true).Single();
        }

        /// <summary>
        /// Clicks the screen's send button and returns what its reply tab shows.
        /// </summary>
        protected static string Enviar(FrmBaseMethod form)
        {
            Controle<Button>(form, "BtnEnviar").PerformClick();
            return Controle<TextBox>(form, "TxtRetorno").Text;
        }

        #endregion
    }
}
