// Stand-in for the municipal ISS Obras web service, which these machines cannot reach. It is
// written from this project's callers (request classes, reply classes, help texts and comments),
// keeps its state in memory and answers on http://127.0.0.1:PORT/issobrasws/.
//
// Replies: { "objetos": [...], "mensagens": [ { "codigo": ..., "mensagem": ... } ] }, with the
// field names of the project's reply classes. A request whose Accept header names application/xml
// and not application/json gets the same reply as XML, under a RetornoBasico root.
//
// Rules of this stand-in:
// - An invoice is a shipping (remessa) invoice when its natOp contains "remessa" (any case);
//   every other invoice is an acquisition (aquisição) invoice.
// - Numbering of the query filters (the item order of FrmConsultaNFe's combo boxes):
//   TipoCirculacao 0 = Entrada, 1 = Saída (ide/tpNF); TipoClassificao 0 = Remessa, 1 = Aquisição;
//   Situacao 0 = Recebida, 1 = Finalizada, 2 = Cancelada.
// - A link's status in VincularProdutos: 1 = recorded, 0 = refused.
// - A deduction is Aberta until it is finalized (Finalizada) or cancelled (Cancelada); only an
//   open deduction can be changed.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace IssObrasStub
{
    public class ServicoIssObras : IDisposable
    {
        static readonly string[] Circulacoes = { "Entrada", "Saída" };
        static readonly string[] Classificacoes = { "Remessa", "Aquisição" };
        static readonly string[] Situacoes = { "Recebida", "Finalizada", "Cancelada" };

        readonly HttpListener listener = new HttpListener();
        readonly object trava = new object();
        /// <summary>
        /// Each invoice as the RetornoDadosNFE that /api/Nfe/Dados returns, with its "produtos".
        /// </summary>
        readonly List<JObject> notas = new List<JObject>();
        readonly List<Vinculo> vinculos = new List<Vinculo>();
        readonly List<Deducao> deducoes = new List<Deducao>();
        int sequencia;

        public string Endereco { get; }

        public ServicoIssObras(int porta)
        {
            Endereco = "http://127.0.0.1:" + porta + "/issobrasws/";
            listener.Prefixes.Add(Endereco);
        }

        public void Iniciar()
        {
            listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Responder(contexto));
            }
        }

        void Responder(HttpListenerContext contexto)
        {
            var status = 200;
            JObject resposta;
            try
            {
                var pedido = contexto.Request;
                if (string.IsNullOrWhiteSpace(pedido.Headers["apptoken"]) || string.IsNullOrWhiteSpace(pedido.Headers["usertoken"]))
                    throw new Falha(403, "Os cabeçalhos apptoken e usertoken são obrigatórios.");
                if (pedido.HttpMethod != "POST")
                    throw new Falha(405, "Método não permitido: use POST.");

                string corpo;
                using (var leitor = new StreamReader(pedido.InputStream, Encoding.UTF8))
                    corpo = leitor.ReadToEnd();
                var rota = pedido.Url.AbsolutePath.Substring("/issobrasws".Length).TrimEnd('/').ToLowerInvariant();
                lock (trava)
                    resposta = Rotear(rota, corpo);
            }
            catch (Falha falha)
            {
                status = falha.Status;
                resposta = Resposta(new JArray(), status, falha.Message);
            }
            catch (JsonException)
            {
                status = 400;
                resposta = Resposta(new JArray(), status, "Corpo da mensagem não é um JSON válido.");
            }
            catch (Exception ex)
            {
                status = 500;
                resposta = Resposta(new JArray(), status, ex.Message);
            }

            var aceitos = contexto.Request.AcceptTypes ?? new string[0];
            var emXml = aceitos.Any(a => a.StartsWith("application/xml")) && !aceitos.Any(a => a.StartsWith("application/json"));
            var texto = resposta.ToString(Newtonsoft.Json.Formatting.None);
            var bytes = Encoding.UTF8.GetBytes(emXml ? JsonConvert.DeserializeXNode(texto, "RetornoBasico").ToString() : texto);
            contexto.Response.StatusCode = status;
            contexto.Response.ContentType = (emXml ? "application/xml" : "application/json") + "; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        JObject Rotear(string rota, string corpo)
        {
            if (rota == "/api/nfe/receberarquivonfexml")
                return ReceberArquivo(corpo);

            var dados = JObject.Parse(corpo);
            switch (rota)
            {
                case "/api/nfe/consultar": return ConsultarNfe(dados);
                case "/api/nfe/dados": return Resposta(new JArray(NotaPorProcessamento(dados, 404)), 200, "Dados da NF-e.");
                case "/api/nfe/cancelar": return MudarSituacaoNfe(dados, "Cancelada");
                case "/api/nfe/finalizar": return MudarSituacaoNfe(dados, "Finalizada");
                case "/api/nfe/consultarprodutoaquisicao": return ConsultarProdutoAquisicao(dados);
                case "/api/nfe/vincularprodutos": return VincularProdutos(dados);
                case "/api/deducao/criar": return CriarDeducao(dados);
                case "/api/deducao/adicionarnfe": return AdicionarNfeDeducao(dados);
                case "/api/deducao/finalizar": return MudarSituacaoDeducao(dados, "Finalizada");
                case "/api/deducao/cancelar": return MudarSituacaoDeducao(dados, "Cancelada");
                case "/api/deducao/consultar": return ConsultarDeducao(dados);
                default: throw new Falha(404, "Método não encontrado: " + rota);
            }
        }

        static JObject Resposta(JArray objetos, int codigo, string mensagem)
        {
            return new JObject
            {
                ["objetos"] = objetos,
                ["mensagens"] = new JArray(new JObject { ["codigo"] = codigo.ToString(), ["mensagem"] = mensagem })
            };
        }

        #region NF-e

        JObject ReceberArquivo(string corpo)
        {
            XElement inf;
            try
            {
                inf = XDocument.Parse(corpo).Descendants().FirstOrDefault(x => x.Name.LocalName == "infNFe");
            }
            catch (XmlException)
            {
                throw new Falha(400, "O arquivo enviado não é um XML.");
            }
            if (inf == null)
                throw new Falha(400, "O XML enviado não é uma NF-e (infNFe não encontrado).");

            var codigoProcessamento = "PRC" + (++sequencia).ToString("D6");
            notas.Add(LerNota(inf, codigoProcessamento));
            return Resposta(new JArray(new JObject { ["codigoProcessamento"] = codigoProcessamento }), 200, "NF-e recebida.");
        }

        /// <summary>
        /// The invoice as a RetornoDadosNFE: header, totals, transport, billing and products.
        /// </summary>
        static JObject LerNota(XElement inf, string codigoProcessamento)
        {
            var codigo = ((string)inf.Attribute("Id") ?? "").Replace("NFe", "");
            var ide = Filho(inf, "ide");
            var emit = Filho(inf, "emit");
            var dest = Filho(inf, "dest");
            var tot = Elemento(inf, "total/ICMSTot");
            var transp = Filho(inf, "transp");
            var prot = inf.Document.Descendants().FirstOrDefault(x => x.Name.LocalName == "infProt");
            var natOp = Texto(ide, "natOp") ?? "";

            var produtos = new JArray();
            foreach (var det in inf.Elements().Where(x => x.Name.LocalName == "det"))
            {
                var prod = Filho(det, "prod");
                var imposto = Filho(det, "imposto");
                produtos.Add(new JObject
                {
                    ["codigo"] = codigo + "-" + (string)det.Attribute("nItem"),
                    ["codigoProduto"] = Texto(prod, "cProd"),
                    ["codigoDanfe"] = codigo,
                    ["descricaoProduto"] = Texto(prod, "xProd"),
                    ["numeroNcm"] = Texto(prod, "NCM"),
                    ["numeroCst"] = Inteiro(Texto(imposto, "ICMS/*/CST") ?? Texto(imposto, "ICMS/*/CSOSN")),
                    ["codigoCfop"] = Inteiro(Texto(prod, "CFOP")),
                    ["descricaoUnidade"] = Texto(prod, "uCom"),
                    ["quantidade"] = Valor(prod, "qCom"),
                    ["valorUnitario"] = Valor(prod, "vUnCom"),
                    ["valorTotal"] = Valor(prod, "vProd"),
                    ["valorBaseICMS"] = Valor(imposto, "ICMS/*/vBC"),
                    ["valorICMS"] = Valor(imposto, "ICMS/*/vICMS"),
                    ["valorIPI"] = Valor(imposto, "IPI/IPITrib/vIPI"),
                    ["valorAliquotaICMS"] = Valor(imposto, "ICMS/*/pICMS"),
                    ["valorAliquotaIPI"] = Valor(imposto, "IPI/IPITrib/pIPI")
                });
            }

            return new JObject
            {
                ["codigoProcessamento"] = codigoProcessamento,
                ["codigo"] = codigo,
                ["situacao"] = Situacoes[0],
                ["classificacao"] = Classificacoes[natOp.IndexOf("remessa", StringComparison.OrdinalIgnoreCase) >= 0 ? 0 : 1],
                ["tipoCirculacao"] = Circulacoes[Texto(ide, "tpNF") == "1" ? 1 : 0],
                ["imu"] = Texto(emit, "IM"),
                ["codigoNfe"] = Texto(ide, "cNF"),
                ["numeroSerie"] = Texto(ide, "serie"),
                ["numeroNota"] = Texto(ide, "nNF"),
                ["dataEmissao"] = Texto(ide, "dhEmi"),
                ["naturezaOperacao"] = natOp,
                ["protocoloAutUso"] = Texto(prot, "nProt"),
                ["dataProtocoloAutUso"] = Texto(prot, "dhRecbto"),
                ["numeroInscEstEmissor"] = Texto(emit, "IE"),
                ["numeroInscEstSubTribEmissor"] = Texto(emit, "IEST"),
                ["numeroDocumentoEmissor"] = Documento(emit),
                ["nomeDestinatario"] = Texto(dest, "xNome"),
                ["numeroDocumentoDestinatario"] = Documento(dest),
                ["logradouroDestinatario"] = Texto(dest, "enderDest/xLgr"),
                ["numeroEndDestinario"] = Texto(dest, "enderDest/nro"),
                ["bairroDestintario"] = Texto(dest, "enderDest/xBairro"),
                ["numeroCepDestinario"] = Texto(dest, "enderDest/CEP"),
                ["codigoCidadeDestinatario"] = Texto(dest, "enderDest/cMun"),
                ["numeroInscEstDestinatario"] = Texto(dest, "IE"),
                ["dataCirculacao"] = Texto(ide, "dhSaiEnt"),
                ["valorBaseICMS"] = Valor(tot, "vBC"),
                ["valorICMS"] = Valor(tot, "vICMS"),
                ["valorBaseICMSST"] = Valor(tot, "vBCST"),
                ["valorICMSST"] = Valor(tot, "vST"),
                ["valorTotalProdutos"] = Valor(tot, "vProd"),
                ["valorFrete"] = Valor(tot, "vFrete"),
                ["valorSeguro"] = Valor(tot, "vSeg"),
                ["valorDesconto"] = Valor(tot, "vDesc"),
                ["valorOutrasDespesas"] = Valor(tot, "vOutro"),
                ["valorTotalIPI"] = Valor(tot, "vIPI"),
                ["valorTotalNota"] = Valor(tot, "vNF"),
                ["nomeTransportador"] = Texto(transp, "transporta/xNome"),
                ["idModalidadeFrete"] = Inteiro(Texto(transp, "modFrete")),
                ["codAntt"] = Texto(transp, "veicTransp/RNTC"),
                ["numeroPlacaVeiculo"] = Texto(transp, "veicTransp/placa"),
                ["numeroDocumentoTransportador"] = Documento(Filho(transp, "transporta")),
                ["logradouroTransportador"] = Texto(transp, "transporta/xEnder"),
                ["numeroInscEstTransportador"] = Texto(transp, "transporta/IE"),
                ["quantidadeTransportador"] = Texto(transp, "vol/qVol"),
                ["especieTransportador"] = Texto(transp, "vol/esp"),
                ["marcaTransportador"] = Texto(transp, "vol/marca"),
                ["numeroTransportador"] = Texto(transp, "vol/nVol"),
                ["pesoBruto"] = Texto(transp, "vol/pesoB"),
                ["pesoLiquido"] = Texto(transp, "vol/pesoL"),
                ["infoComplementar"] = Texto(inf, "infAdic/infCpl"),
                ["infoComplementarFisco"] = Texto(inf, "infAdic/infAdFisco"),
                ["numeroFatura"] = Texto(inf, "cobr/fat/nFat"),
                ["valorOriginalFatura"] = Valor(inf, "cobr/fat/vOrig"),
                ["valorDescontoFatura"] = Valor(inf, "cobr/fat/vDesc"),
                ["valorLiquidoFatura"] = Valor(inf, "cobr/fat/vLiq"),
                ["dataCadastro"] = DateTime.Now.ToString("s"),
                ["produtos"] = produtos
            };
        }

        /// <summary>
        /// The stored invoices that match every filter that is set.
        /// </summary>
        JObject ConsultarNfe(JObject filtro)
        {
            var numero = (int?)filtro["Numero"];
            var serie = (int?)filtro["Serie"];
            var emissor = (long?)filtro["DocumentoEmissor"];
            var destinatario = (long?)filtro["DocumentoDestinatarior"];
            var inicio = (DateTime?)filtro["DataEmissaoInicial"];
            var fim = (DateTime?)filtro["DataEmissaoFinal"];
            var circulacao = (int?)filtro["TipoCirculacao"];
            var classificacao = (int?)filtro["TipoClassificao"];
            var situacao = (int?)filtro["Situacao"];

            var encontradas = notas.Where(n =>
                (numero == null || Inteiro((string)n["numeroNota"]) == numero)
                && (serie == null || Inteiro((string)n["numeroSerie"]) == serie)
                && (emissor == null || ((string)n["numeroDocumentoEmissor"])?.TrimStart('0') == emissor.ToString())
                && (destinatario == null || ((string)n["numeroDocumentoDestinatario"])?.TrimStart('0') == destinatario.ToString())
                && (inicio == null || DataEmissao(n) >= inicio.Value.Date)
                && (fim == null || DataEmissao(n) <= fim.Value.Date)
                && (circulacao == null || Array.IndexOf(Circulacoes, (string)n["tipoCirculacao"]) == circulacao)
                && (classificacao == null || Array.IndexOf(Classificacoes, (string)n["classificacao"]) == classificacao)
                && (situacao == null || Array.IndexOf(Situacoes, (string)n["situacao"]) == situacao));

            var objetos = new JArray(encontradas.Select(n => new JObject(
                new[] { "codigoProcessamento", "codigo", "numeroNota", "numeroSerie", "dataEmissao", "naturezaOperacao", "numeroDocumentoEmissor",
                    "numeroDocumentoDestinatario", "situacao", "classificacao", "tipoCirculacao", "valorTotalNota" }
                .Select(campo => new JProperty(campo, n[campo])))));
            return Resposta(objetos, 200, objetos.Count + " NF-e encontrada(s).");
        }

        static DateTime? DataEmissao(JObject nota)
        {
            DateTimeOffset data;
            return DateTimeOffset.TryParse((string)nota["dataEmissao"], CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data.Date : (DateTime?)null;
        }

        JObject NotaPorProcessamento(JObject dados, int statusDesconhecida)
        {
            var codigo = (string)dados["CodigoProcessamento"];
            return notas.FirstOrDefault(n => (string)n["codigoProcessamento"] == codigo)
                ?? throw new Falha(statusDesconhecida, "Código de processamento não encontrado: " + codigo);
        }

        JObject MudarSituacaoNfe(JObject dados, string situacao)
        {
            var nota = NotaPorProcessamento(dados, 400);
            if (string.IsNullOrWhiteSpace((string)dados["Motivo"]))
                throw new Falha(400, "O motivo é obrigatório.");
            if ((string)nota["situacao"] == "Cancelada")
                throw new Falha(400, "A NF-e " + nota["codigo"] + " já está cancelada.");

            nota["situacao"] = situacao;
            return Resposta(new JArray(), 200, "NF-e " + nota["codigo"] + " " + situacao.ToLowerInvariant() + ".");
        }

        /// <summary>
        /// The shipping invoice with that access key; an unknown one or an acquisition invoice
        /// is refused.
        /// </summary>
        JObject NotaRemessa(string codigo)
        {
            return notas.FirstOrDefault(n => (string)n["codigo"] == codigo && (string)n["classificacao"] == Classificacoes[0] && (string)n["situacao"] != "Cancelada")
                ?? throw new Falha(400, "NF-e de remessa não encontrada: " + codigo);
        }

        IEnumerable<JObject> ProdutosAquisicao()
        {
            return notas.Where(n => (string)n["classificacao"] == Classificacoes[1] && (string)n["situacao"] != "Cancelada")
                .SelectMany(n => n["produtos"].Cast<JObject>());
        }

        decimal Disponivel(JObject produto)
        {
            return ((decimal?)produto["quantidade"] ?? 0) - vinculos.Where(v => v.ProdutoAquisicao == (string)produto["codigo"]).Sum(v => v.Quantidade);
        }

        JObject ConsultarProdutoAquisicao(JObject dados)
        {
            var codigoNfe = (string)dados["CodigoNfe"];
            var codigoProduto = (string)dados["CodigoProdutoRemessa"];
            if (!NotaRemessa(codigoNfe)["produtos"].Any(p => (string)p["codigo"] == codigoProduto))
                throw new Falha(400, "Produto de remessa não encontrado na NF-e: " + codigoProduto);

            var objetos = new JArray(ProdutosAquisicao().Select(p => new JObject
            {
                ["CodigoPrdRemessa"] = codigoProduto,
                ["CodigoNfeRemessa"] = codigoNfe,
                ["Codigo"] = p["codigo"],
                ["CodigoNfeAquisicao"] = p["codigoDanfe"],
                ["CodigoProduto"] = p["codigoProduto"],
                ["DescricaoProduto"] = p["descricaoProduto"],
                ["NumeroNcm"] = p["numeroNcm"],
                ["NumeroCst"] = (int?)p["numeroCst"] ?? 0,
                ["CodigoCfop"] = (long?)p["codigoCfop"] ?? 0,
                ["DescricaoUnidade"] = p["descricaoUnidade"],
                ["ValorUnitario"] = (decimal?)p["valorUnitario"] ?? 0,
                ["ValorTotal"] = (decimal?)p["valorTotal"] ?? 0,
                ["ValorBaseICMS"] = (decimal?)p["valorBaseICMS"] ?? 0,
                ["ValorICMS"] = (decimal?)p["valorICMS"] ?? 0,
                ["ValorIPI"] = (decimal?)p["valorIPI"] ?? 0,
                ["ValorAliquotaICMS"] = (decimal?)p["valorAliquotaICMS"] ?? 0,
                ["ValorAliquotaIPI"] = (decimal?)p["valorAliquotaIPI"] ?? 0,
                ["QuantidadeNfe"] = (decimal?)p["quantidade"] ?? 0,
                ["QuantidadeDisponivelVinculo"] = Disponivel(p)
            }));
            return Resposta(objetos, 200, objetos.Count + " produto(s) de aquisição.");
        }

        /// <summary>
        /// Records each link that is valid on its own; a refused link changes nothing.
        /// </summary>
        JObject VincularProdutos(JObject dados)
        {
            var nota = NotaRemessa((string)dados["CodigoNfe"]);
            var resultado = new JArray();
            foreach (var item in (dados["LstProdutos"] as JArray ?? new JArray()).Cast<JObject>())
            {
                var remessa = (string)item["CodigoProdutoRemessa"];
                var aquisicao = ProdutosAquisicao().FirstOrDefault(p => (string)p["codigo"] == (string)item["CodigoProdutoAquisicao"]);
                var quantidade = (decimal?)item["QuantidadeVinculoProdutoAquisicao"] ?? 0;

                string mensagem = null;
                if (!nota["produtos"].Any(p => (string)p["codigo"] == remessa))
                    mensagem = "Produto de remessa não encontrado na NF-e.";
                else if (aquisicao == null)
                    mensagem = "Produto de aquisição não encontrado.";
                else if (quantidade <= 0)
                    mensagem = "A quantidade deve ser maior que zero.";
                else if (quantidade > Disponivel(aquisicao))
                    mensagem = "Quantidade acima da disponível (" + Disponivel(aquisicao).ToString(CultureInfo.InvariantCulture) + ").";
                else
                    vinculos.Add(new Vinculo { ProdutoRemessa = remessa, ProdutoAquisicao = (string)aquisicao["codigo"], Quantidade = quantidade });

                resultado.Add(new JObject
                {
                    ["codigoProdutoRemessa"] = remessa,
                    ["codigoProdutoAquisicao"] = item["CodigoProdutoAquisicao"],
                    ["quantidadeVinculoProdutoAquisicao"] = quantidade,
                    ["mensagem"] = mensagem ?? "Vínculo registrado.",
                    ["status"] = mensagem == null ? 1 : 0
                });
            }

            var objeto = new JObject { ["codigoProcessamento"] = nota["codigoProcessamento"], ["codigoNfe"] = nota["codigo"], ["lstProdutos"] = resultado };
            return Resposta(new JArray(objeto), 200, "Vínculos processados.");
        }

        #endregion

        #region Dedução

        List<string> NotasRemessa(JObject dados)
        {
            return (dados["LstNfeRemessa"] as JArray ?? new JArray()).Select(n => (string)NotaRemessa((string)n["Codigo"])["codigo"]).ToList();
        }

        Deducao DeducaoAberta(string codigo)
        {
            var deducao = deducoes.FirstOrDefault(d => d.Codigo == codigo) ?? throw new Falha(400, "Dedução não encontrada: " + codigo);
            if (deducao.Situacao != "Aberta")
                throw new Falha(400, "A dedução " + codigo + " está " + deducao.Situacao.ToLowerInvariant() + " e não pode ser alterada.");
            return deducao;
        }

        static JArray Retorno(Deducao deducao)
        {
            return new JArray(new JObject { ["CodigoDeducao"] = deducao.Codigo, ["SitucaoDeducao"] = deducao.Situacao });
        }

        JObject CriarDeducao(JObject dados)
        {
            if (string.IsNullOrWhiteSpace((string)dados["NumeroDocumento"]))
                throw new Falha(400, "O número do documento é obrigatório.");

            var deducao = new Deducao
            {
                Codigo = "DED" + (++sequencia).ToString("D6"),
                Situacao = "Aberta",
                NumeroDocumento = (string)dados["NumeroDocumento"],
                DataCadastro = DateTime.Now,
                Notas = NotasRemessa(dados).Distinct().ToList()
            };
            deducoes.Add(deducao);
            return Resposta(Retorno(deducao), 200, "Dedução criada.");
        }

        JObject AdicionarNfeDeducao(JObject dados)
        {
            var deducao = DeducaoAberta((string)dados["CodigoDeducao"]);
            var novas = NotasRemessa(dados);
            deducao.Notas = deducao.Notas.Union(novas).ToList();
            return Resposta(Retorno(deducao), 200, novas.Count + " NF-e adicionada(s) à dedução.");
        }

        JObject MudarSituacaoDeducao(JObject dados, string situacao)
        {
            var deducao = DeducaoAberta((string)dados["Codigo"]);
            if (situacao == "Cancelada" && string.IsNullOrWhiteSpace((string)dados["Motivo"]))
                throw new Falha(400, "O motivo é obrigatório.");

            deducao.Situacao = situacao;
            return Resposta(Retorno(deducao), 200, "Dedução " + situacao.ToLowerInvariant() + ".");
        }

        JObject ConsultarDeducao(JObject dados)
        {
            var codigo = (string)dados["Codigo"];
            var deducao = deducoes.FirstOrDefault(d => d.Codigo == codigo) ?? throw new Falha(400, "Dedução não encontrada: " + codigo);
            var objeto = new JObject
            {
                ["codigo"] = deducao.Codigo,
                ["situacao"] = deducao.Situacao,
                ["dataCadastro"] = deducao.DataCadastro.ToString("s"),
                ["numDocumentoTomador"] = deducao.NumeroDocumento,
                ["notas"] = new JArray(deducao.Notas),
                ["valorTotalNotas"] = deducao.Notas.Sum(c => (decimal?)notas.First(n => (string)n["codigo"] == c)["valorTotalNota"] ?? 0)
            };
            return Resposta(new JArray(objeto), 200, "Dados da dedução.");
        }

        #endregion

        #region XML

        /// <summary>
        /// The element at a path of local names below e; "*" takes the first child whatever its
        /// name (ICMS00, ICMS10, ...).
        /// </summary>
        static XElement Elemento(XElement e, string caminho)
        {
            foreach (var nome in caminho.Split('/'))
                e = nome == "*" ? e?.Elements().FirstOrDefault() : Filho(e, nome);
            return e;
        }

        static XElement Filho(XElement e, string nome)
        {
            return e?.Elements().FirstOrDefault(x => x.Name.LocalName == nome);
        }

        static string Texto(XElement e, string caminho)
        {
            return Elemento(e, caminho)?.Value;
        }

        static decimal? Valor(XElement e, string caminho)
        {
            var texto = Texto(e, caminho);
            return texto == null ? (decimal?)null : decimal.Parse(texto, CultureInfo.InvariantCulture);
        }

        static int? Inteiro(string texto)
        {
            int valor;
            return int.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out valor) ? valor : (int?)null;
        }

        static string Documento(XElement e)
        {
            return Texto(e, "CNPJ") ?? Texto(e, "CPF");
        }

        #endregion

        class Vinculo
        {
            public string ProdutoRemessa;
            public string ProdutoAquisicao;
            public decimal Quantidade;
        }

        class Deducao
        {
            public string Codigo;
            public string Situacao;
            public string NumeroDocumento;
            public DateTime DataCadastro;
            public List<string> Notas;
        }

        class Falha : Exception
        {
            public int Status { get; }

            public Falha(int status, string mensagem) : base(mensagem)
            {
                Status = status;
            }
        }
    }
}
