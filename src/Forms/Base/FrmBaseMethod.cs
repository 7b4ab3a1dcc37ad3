using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Properties;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Forms.Base
{
    /// <summary>
    /// Base of every method screen: a "Configuração" tab with the subclass's inputs, a help tab, a
    /// reply tab and the send button. The subclass builds the request in OnBeforeEnviar and reads
    /// the reply in OnAfterEnviar.
    /// </summary>
    public class FrmBaseMethod : Form
    {
        private TabControl TabMetodo;
        protected TabPage TabConfiguracao;
        private TabPage TabAjuda;
        private TabPage TabRetorno;
        private TextBox TxtAjuda;
        private TextBox TxtRetorno;
        private Button BtnEnviar;

        /// <summary>
        /// Created by DoConfigure, with the base address, the token headers and the project's
        /// certificate.
        /// </summary>
        protected HttpClient client;

        private bool configurado;

        public event OnBeforeEnviarHandler OnBeforeEnviar;
        public event OnAfterEnviarHandler OnAfterEnviar;

        public FrmBaseMethod()
        {
            TabMetodo = new TabControl { Dock = DockStyle.Fill, Name = "TabMetodo" };
            TabConfiguracao = new TabPage("Configuração") { Name = "TabConfiguracao", Padding = new Padding(3) };
            TabAjuda = new TabPage("Ajuda") { Name = "TabAjuda" };
            TabRetorno = new TabPage("Retorno") { Name = "TabRetorno" };
            TxtAjuda = new TextBox { Name = "TxtAjuda", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
            TxtRetorno = new TextBox { Name = "TxtRetorno", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
            BtnEnviar = new Button { Name = "BtnEnviar", Text = "Enviar", Dock = DockStyle.Bottom, Height = 30 };

            TabAjuda.Controls.Add(TxtAjuda);
            TabRetorno.Controls.Add(TxtRetorno);
            TabMetodo.TabPages.AddRange(new[] { TabConfiguracao, TabAjuda, TabRetorno });
            Controls.Add(TabMetodo);
            Controls.Add(BtnEnviar);
            StartPosition = FormStartPosition.CenterParent;

            BtnEnviar.Click += (sender, e) => Enviar();
            Load += (sender, e) => TxtAjuda.Text = HtmlParaTexto(GetHtmlAjuda());
        }

        /// <summary>
        /// Help text of the method in HTML; each screen overrides it.
        /// </summary>
        protected virtual string GetHtmlAjuda()
        {
            return "";
        }

        /// <summary>
        /// Runs once per form, before the first send. Subclasses call the base first, so client
        /// exists before they add their headers and handlers.
        /// </summary>
        protected virtual void DoConfigure()
        {
            var dados = ProjetoController.RecuperarDadosProjeto();
            var handler = new HttpClientHandler { ClientCertificateOptions = ClientCertificateOption.Manual };
            // A wrong password throws here, before the client exists, so the next send tries again.
            handler.ClientCertificates.Add(new X509Certificate2(dados.Certificado, dados.Senha));

            client = new HttpClient(handler) { BaseAddress = new Uri(Settings.Default.UrlBase.TrimEnd('/') + "/") };
            client.DefaultRequestHeaders.Add("apptoken", dados.TokenAplicacao);
            client.DefaultRequestHeaders.Add("usertoken", dados.TokenUsuario);
        }

        /// <summary>
        /// Writes the info line to the reply tab and runs the statement on the open project.
        /// </summary>
        protected void ExecuteNonQuery(string info, string sql, params ProjetoController.ParameterInfo[] parametros)
        {
            Escrever(info);
            ProjetoController.ExecuteNonQuery(sql, parametros);
        }

        private void Escrever(string texto)
        {
            TxtRetorno.AppendText(texto + Environment.NewLine);
        }

        /// <summary>
        /// The send cycle: request from OnBeforeEnviar, reply to the reply tab, then OnAfterEnviar.
        /// Any failure is reported in the reply tab; no message box is shown.
        /// </summary>
        private void Enviar()
        {
            var depoisEnviar = false;
            TxtRetorno.Clear();
            TabMetodo.SelectedTab = TabRetorno;
            try
            {
                if (!configurado)
                {
                    DoConfigure();
                    configurado = true;
                }

                var dados = OnBeforeEnviar?.Invoke();
                if (dados == null)
                {
                    Escrever("Nenhum dado para enviar.");
                    return;
                }

                // The Url is made relative, so a leading "/" keeps the base address's path.
                var request = new HttpRequestMessage(new HttpMethod(dados.Method.ToString()), dados.Url.TrimStart('/')) { Content = dados.Content };
                var response = Task.Run(() => client.SendAsync(request)).GetAwaiter().GetResult();
                var retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                Escrever("Status: " + (int)response.StatusCode + " " + response.StatusCode);
                var json = response.Content.Headers.ContentType?.MediaType == "application/json";
                Escrever(json && retorno.Length > 0 ? ProjetoController.JsonPrettify(retorno) : retorno);

                depoisEnviar = true;
                OnAfterEnviar?.Invoke(retorno, response.IsSuccessStatusCode);
            }
            catch (Exception ex)
            {
                Escrever("Erro: " + (ex.InnerException ?? ex).Message);
                if (!depoisEnviar)
                    OnAfterEnviar?.Invoke(ex.Message, false);
            }
        }

        /// <summary>
        /// Plain text of the help HTML: one line per heading, paragraph and list item.
        /// </summary>
        private static string HtmlParaTexto(string html)
        {
            var texto = Regex.Replace(html, @"<li>", "\n- ");
            texto = Regex.Replace(texto, @"</?(h4|p|ul)>", "\n");
            texto = Regex.Replace(texto, @"<[^>]+>", "");
            var linhas = texto.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0);
            return WebUtility.HtmlDecode(string.Join(Environment.NewLine, linhas));
        }
    }
}
