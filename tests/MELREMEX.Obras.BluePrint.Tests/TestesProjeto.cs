using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MELREMEX.Obras.BluePrint.Tests
{
    /// <summary>
    /// The project actions of the main window: Novo, Abrir, Propriedades and Sair.
    /// </summary>
    public class TestesProjeto : Ambiente
    {
        static void Menu(FrmPrincipal principal, string nome)
        {
            // Only items one level below the top menus are searched, and Single throws if the name
            // is missing or repeated.
            principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == nome).PerformClick();
        }

        static IEnumerable<Control> Todos(Control pai)
        {
            // A recursive walk that yields each control before its descendants, so controls nested
            // inside containers are included, which Controls alone would miss.
            return pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c)));
        }

        /// <summary>
        /// Types the path into Mono's file dialog and clicks its button ("Open" or "Save").
        /// </summary>
        static void EscolherArquivo(Form dialogo, string caminho, string botao)
        {
            var controles = Todos(dialogo).ToList();
            // The first editable combo (DropDown style) is taken as the file-name box. The button
            // is found by its exact caption, so the text passed in must match the dialog's label.
            controles.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = caminho;
            controles.OfType<Button>().Single(b => b.Text == botao).PerformClick();
        }

        [DllImport("libc")]
        static extern int readlink(string caminho, byte[] destino, int tamanho);

        /// <summary>
        /// How many of this process's open file handles point at the file (Linux's /proc).
        /// </summary>
        static int Abertos(string arquivo)
        {
            // Each entry in /proc/self/fd is a symbolic link to what that descriptor has open.
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                var destino = new byte[4096];
                // readlink returns the byte count without a trailing zero, or -1 on failure. So
                // only the first tamanho bytes are decoded, and a result that is not positive
                // counts as no match.
                var tamanho = readlink(fd, destino, destino.Length);
                return tamanho > 0 && Encoding.UTF8.GetString(destino, 0, tamanho) == arquivo;
            });
        }

        [Fact]
        public void NovoCriaOArquivoComTodasAsTabelasEALinhaProjeto()
        {
            NaTela(() => ComTela(new FrmPrincipal(), principal =>
                AoAbrir(f => f is FrmNovoProjeto, novo =>
                {
                    Controle<TextBox>(novo, "TxtArquivo").Text = ArquivoProjeto;
                    Controle<TextBox>(novo, "TxtTokenAplicacao").Text = "app";
                    Controle<TextBox>(novo, "TxtTokenUsuario").Text = "usuario";
                    Controle<TextBox>(novo, "TxtCertificado").Text = Path.Combine(PastaDados, "certificado.pfx");
                    Controle<TextBox>(novo, "TxtSenha").Text = "senha123";
                    Controle<Button>(novo, "BtnOk").PerformClick();
                }, () => Menu(principal, "BtnNovo"))));

            var tabelas = ProjetoController.ExecuteReader("select name from sqlite_master where type = 'table'").Select(r => (string)r["name"]);
            // The ordinal sort compares character codes, so '_' (95) sorts after 'D' and 'V',
            // which puts Retorno_EnvioNFE after RetornoDeducao and RetornoVinculoDisponivel.
            Assert.Equal(new[] { "Danfes", "Produtos", "Projeto", "RetornoDeducao", "RetornoVinculoDisponivel", "Retorno_EnvioNFE" }, tabelas.OrderBy(t => t, System.StringComparer.Ordinal));
            var dados = ProjetoController.RecuperarDadosProjeto();
            Assert.Equal(new[] { "app", "usuario", "senha123" }, new[] { dados.TokenAplicacao, dados.TokenUsuario, dados.Senha });
            // The certificate must be stored byte for byte as read from the chosen file.
            Assert.Equal(File.ReadAllBytes(Path.Combine(PastaDados, "certificado.pfx")), dados.Certificado);
        }

        [Fact]
        public void AbrirComODialogoCanceladoNaoAbreNada()
        {
            string janelas = null;
            // FecharJanelas closes the open-file dialog like any other modal window, which acts as
            // a cancel. The message expected then is the missing-file warning, never the opened
            // text.
            NaTela(() => ComTela(new FrmPrincipal(), principal => janelas = FecharJanelas(() => Menu(principal, "BtnAbrir"))));

            Assert.Contains("Arquivo não existe!", janelas);
            Assert.DoesNotContain("Projeto Aberto", janelas);
            Assert.False(ProjetoController.IsProjetoAberto);
        }

        [Fact]
        public void NovoRecusaUmCampoVazioEMantemODialogoAberto()
        {
            NaTela(() => ComTela(new FrmPrincipal(), principal =>
                AoAbrir(f => f is FrmNovoProjeto, novo =>
                {
                    Controle<TextBox>(novo, "TxtArquivo").Text = ArquivoProjeto;
                    Controle<TextBox>(novo, "TxtTokenAplicacao").Text = "app";
                    Controle<TextBox>(novo, "TxtCertificado").Text = Path.Combine(PastaDados, "certificado.pfx");
                    Controle<TextBox>(novo, "TxtSenha").Text = "senha123";
                    // TxtTokenUsuario is left empty, so BtnOk should raise a warning, which
                    // FecharJanelas closes and collects. The dialog must stay visible and is then
                    // closed by hand so the modal call can return.
                    Assert.Contains("Preencha todos os campos!", FecharJanelas(() => Controle<Button>(novo, "BtnOk").PerformClick()));
                    Assert.True(novo.Visible);
                    novo.Close();
                }, () => Menu(principal, "BtnNovo"))));

            // Failed validation must create no file and open no project.
            Assert.False(File.Exists(ArquivoProjeto));
            Assert.False(ProjetoController.IsProjetoAberto);
        }

        [Fact]
        public void AbrirProjetoAbreSoUmArquivoQueExiste()
        {
            // The project is created and closed directly, so the UI part only covers opening it.
            ProjetoController.NovoProjeto(ArquivoProjeto, NovosDados());
            ProjetoController.FecharProjeto();

            // The AoAbrir calls are nested. The inner one fills the file dialog shown by BtnAbrir,
            // and the outer one closes the Sucesso box shown after opening. The outer timer is
            // already polling while the inner call runs.
            NaTela(() => ComTela(new FrmPrincipal(), principal =>
                AoAbrir(f => f.Text == "Sucesso", mensagem => mensagem.Close(), () =>
                    AoAbrir(f => f.Text == "Procurar arquivos no computador", dialogo => EscolherArquivo(dialogo, ArquivoProjeto, "Open"),
                        () => Menu(principal, "BtnAbrir")))));
            ProjetoController.BeginTransaction();
            Assert.Equal("app-token", ProjetoController.RecuperarDadosProjeto().TokenAplicacao);
            ProjetoController.DoCommit();
            ProjetoController.FecharProjeto();
            // No descriptor of this process may still point at the file after FecharProjeto,
            // including one used by the transaction above.
            Assert.Equal(0, Abertos(ArquivoProjeto));

            var inexistente = Path.Combine(Path.GetTempPath(), "nao-existe.iobr");
            string janelas = null;
            // FecharProjeto runs first so the failing AbrirProjeto starts with no project open.
            // The warning is closed and collected by FecharJanelas, and the missing path must not
            // be created.
            NaTela(() => janelas = FecharJanelas(() => { ProjetoController.FecharProjeto(); ProjetoController.AbrirProjeto(inexistente); }));
            Assert.Contains("Arquivo não existe!", janelas);
            Assert.False(ProjetoController.IsProjetoAberto);
            Assert.False(File.Exists(inexistente));
        }

        [Fact]
        public void PropriedadesMostraESalvaOsDadosDoProjeto()
        {
            ProjetoController.NovoProjeto(ArquivoProjeto, NovosDados());
            var copia = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".pfx");
            string mostrado = null;
            NaTela(() => ComTela(new FrmPrincipal(), principal =>
                AoAbrir(f => f is FrmPropriedades, propriedades =>
                {
                    mostrado = Controle<TextBox>(propriedades, "TxtTokenAplicacao").Text;
                    // A nested AoAbrir answers the save dialog opened by BtnSalvarCertificado
                    // while the properties dialog stays open. Only TxtTokenUsuario is changed
                    // before saving.
                    AoAbrir(f => f.Text == "Salvar Certificado", dialogo => EscolherArquivo(dialogo, copia, "Save"),
                        () => Controle<Button>(propriedades, "BtnSalvarCertificado").PerformClick());
                    Controle<TextBox>(propriedades, "TxtTokenUsuario").Text = "outro-usuario";
                    Controle<Button>(propriedades, "BtnSalvar").PerformClick();
                }, () => Menu(principal, "BtnPropriedades"))));

            var dados = ProjetoController.RecuperarDadosProjeto();
            Assert.Equal("app-token", mostrado);
            Assert.Equal(new[] { "app-token", "outro-usuario", "senha123" }, new[] { dados.TokenAplicacao, dados.TokenUsuario, dados.Senha });
            Assert.Equal(NovosDados().Certificado, dados.Certificado);
            // Saving must update the single Projeto row, not add another.
            Assert.Single(ProjetoController.ExecuteReader("select * from Projeto"));
            Assert.Equal(NovosDados().Certificado, File.ReadAllBytes(copia));
            File.Delete(copia);
        }

        [Fact]
        public void SairFechaAJanelaPrincipal()
        {
            NaTela(() => ComTela(new FrmPrincipal(), principal =>
            {
                // Sair is expected to hide the main window at once, while ComTela's action is
                // still running.
                Menu(principal, "BtnSair");
                Assert.False(principal.Visible);
            }));
        }
    }
}
