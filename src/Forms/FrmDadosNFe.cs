/*
 * Sends a POST to /api/Nfe/Dados carrying the processing code chosen in the combo box, then stores
 * each returned note and its products in the local database. On Load the combo box is bound to
 * records read through ProjetoController.RecuperarDadosRetornoEnvioNFE. DoConfigure adds a JSON
 * Accept header and attaches two handlers. The before-send handler builds the request body from
 * MontarDados and records its JSON in ArquivoJson. The after-send handler parses the response and,
 * for each note, deletes its stored header and product rows by the note's codigo before inserting
 * fresh ones. Because of this, a repeated response replaces rows rather than adding copies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MELREMEX.Obras.BluePrint.Core;
using MELREMEX.Obras.BluePrint.Core.Entidades;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using MELREMEX.Obras.BluePrint.Forms.Base;
using Newtonsoft.Json;

namespace MELREMEX.Obras.BluePrint.Forms
{
    public partial class FrmDadosNFe : FrmBaseMethod
    {
        /// <summary>
        /// The designer part creates the layout, label and combo box, and wires Load to
        /// FrmDadosNFe_Load. The send handlers are not attached here; DoConfigure attaches them.
        /// </summary>
        public FrmDadosNFe()
        {
            // This must run before anything reads cbxCodigoProcessamento, because the combo box
            // object is created inside InitializeComponent; both FrmDadosNFe_Load and MontarDados
            // use it.
            InitializeComponent();
        }
        /// <summary>
        /// Returns fixed HTML shown as help for this method: the verb, the two header tokens, the
        /// body fields and every field of the return message, including the nested product type.
        /// The text is a literal and does not change with the form's state or with what the
        /// response actually contains.
        /// </summary>
        protected override string GetHtmlAjuda()
        {
            // The return fields listed here are the ones FrmDadosNFe_OnAfterEnviar copies into the
            // insert parameters. Of the two body fields listed, MontarDados fills only
            // CodigoProcessamento.
            return @"<h4>Metodo : Dados</h4>
<p>Método de dados da NFe.</p>
<ul>
</li><li><b>Method</b> : POST</li>
</ul>
<p><b>Cabeçalho (Header)</b></p>
<ul>
<li><b>apptoken</b> <i>[String]</i> : Token de Acesso da Aplicação (Fornecido um código unico para cada aplicação integrada)</li>
<li><b>usertoken</b> <i>[String]</i> : Token de Usuário Integrador</li>
</ul>
<p><b>Parametros de Corpo da Mensagem (Body)</b></p>
<ul>
<li><b>CodigoProcessamento</b> <i>[String]</i> :  (opcional)</li>
<li><b>CodigoNfe</b> <i>[String]</i> :  (opcional)</li>
</ul>
<p><b>Mensagem de Retorno</b></p>
<ul>
<li><b>codigoProcessamento</b> <i>[String]</i> :  (opcional)</li>
<li><b>codigo</b> <i>[String]</i> :  (opcional)</li>
<li><b>convencional</b> <i>[Boolean]</i> :  (opcional)</li>
<li><b>situacao</b> <i>[String]</i> :  (opcional)</li>
<li><b>classificacao</b> <i>[String]</i> :  (opcional)</li>
<li><b>iMU</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>codigoNfe</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroSerie</b> <i>[Int32]</i> :  (opcional)</li>
<li><b>numeroNota</b> <i>[Int32]</i> :  (opcional)</li>
<li><b>dataEmissao</b> <i>[DateTime]</i> :  (opcional)</li>
<li><b>tipoCirculacao</b> <i>[String]</i> :  (opcional)</li>
<li><b>naturezaOperacao</b> <i>[String]</i> :  (opcional)</li>
<li><b>protocoloAutUso</b> <i>[String]</i> :  (opcional)</li>
<li><b>dataProtocoloAutUso</b> <i>[DateTime]</i> :  (opcional)</li>
<li><b>numeroInscEstEmissor</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroInscEstSubTribEmissor</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroDocumentoEmissor</b> <i>[Int64]</i> :  (opcional)</li>
<li><b>nomeDestinatario</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroDocumentoDestinatario</b> <i>[Int64]</i> :  (opcional)</li>
<li><b>logradouroDestinatario</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroEndDestinatario</b> <i>[String]</i> :  (opcional)</li>
<li><b>bairroDestinatario</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroCepDestinatario</b> <i>[Int32]</i> :  (opcional)</li>
<li><b>codigoCidadeDestinatario</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>numeroInscEstDestinatario</b> <i>[String]</i> :  (opcional)</li>
<li><b>dataCirculacao</b> <i>[DateTime]</i> :  (opcional)</li>
<li><b>valorBaseICMS</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorICMS</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorBaseICMSST</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorICMSST</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorTotalProdutos</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorFrete</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorSeguro</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorDesconto</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorOutrasDespesas</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorTotalIPI</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorTotalNota</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>nomeTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>idModalidadeFrete</b> <i>[Byte]</i> :  (opcional)</li>
<li><b>codANTT</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroPlacaVeiculo</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroDocumentoTransportador</b> <i>[Int64]</i> :  (opcional)</li>
<li><b>logradouroTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroEndTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>bairroTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroCepTransportador</b> <i>[Int32]</i> :  (opcional)</li>
<li><b>numeroInscEstTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>quantidadeTransportador</b> <i>[Int64]</i> :  (opcional)</li>
<li><b>especieTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>marcaTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroTransportador</b> <i>[String]</i> :  (opcional)</li>
<li><b>pesoBruto</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>pesoLiquido</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>infoComplementar</b> <i>[String]</i> :  (opcional)</li>
<li><b>infoComplementarFisco</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroFatura</b> <i>[String]</i> :  (opcional)</li>
<li><b>valorOriginalFatura</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorDescontoFatura</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorLiquidoFatura</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>dataCadastro</b> <i>[DateTime]</i> :  (opcional)</li>
<li><b>produtos</b> <i>[List&lt;RetornoProduto&gt;]</i> :  (opcional)</li>
</ul>
<p>Sub-Tipo: <i>RetornoProduto</i></p>
<ul>
<li><b>codigo</b> <i>[String]</i> :  (opcional)</li>
<li><b>codigoProduto</b> <i>[String]</i> :  (opcional)</li>
<li><b>descricaoProduto</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroNcm</b> <i>[String]</i> :  (opcional)</li>
<li><b>numeroCst</b> <i>[Int32]</i> :  (opcional)</li>
<li><b>codigoCfop</b> <i>[Int64]</i> :  (opcional)</li>
<li><b>descricaoUnidade</b> <i>[String]</i> :  (opcional)</li>
<li><b>quantidade</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorUnitario</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorTotal</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorBaseICMS</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorICMS</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorIPI</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorAliquotaICMS</b> <i>[Decimal]</i> :  (opcional)</li>
<li><b>valorAliquotaIPI</b> <i>[Decimal]</i> :  (opcional)</li>
</ul>";
        }

        /// <summary>
        /// Runs the base configuration first and then adds what this method needs: a JSON Accept
        /// header and the two send handlers. Both additions use Add and +=, so a second call on the
        /// same form would add a second Accept entry and subscribe each handler again, making the
        /// after-send work run twice per response.
        /// </summary>
        protected override void DoConfigure()
        {
            base.DoConfigure();
            // DefaultRequestHeaders applies to every request sent through this client instance,
            // not only to the request built in FrmDadosNFe_OnBeforeEnviar.
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            // The before-send handler supplies the request description (URL, content, verb) and
            // takes no arguments; it reads the form's controls through MontarDados.
            this.OnBeforeEnviar += FrmDadosNFe_OnBeforeEnviar;
            // The after-send handler receives the raw response text and a success flag, and does
            // all database work for this form.
            this.OnAfterEnviar += FrmDadosNFe_OnAfterEnviar;
        }

        /// <summary>
        /// For each note in the response it runs two deletes, one header insert and one insert per
        /// product, in that order. For example, a response with note A holding 3 products and note
        /// B holding none gives 2 + 1 + 3 = 6 statements for A and 2 + 1 = 3 for B, 9
        /// ExecuteNonQuery calls in all. Each call carries a progress text, the SQL from
        /// RepositorioSQLs and its parameters.
        /// </summary>
        private void FrmDadosNFe_OnAfterEnviar(string retorno, bool ok)
        {
            // When ok is false the response is neither parsed nor stored, and rows already in the
            // database stay untouched.
            if (ok)
            {
                // The response is expected as a wrapper object whose objetos array holds the
                // notes; each array element is mapped onto a RetornoDadosNFE by Json.NET.
                RetornoBasico<RetornoDadosNFE> json = JsonConvert.DeserializeObject<RetornoBasico<RetornoDadosNFE>>(retorno);
                // An empty objetos array leaves the loop body unrun, so no delete or insert is
                // issued.
                foreach (RetornoDadosNFE dadosRetorno in json.objetos)
                {
                    // Both deletes run before either insert, so any rows left from an earlier
                    // response with the same codigo are gone by the time the new ones are written;
                    // this is what keeps a repeated query from duplicating a note.
                    ExecuteNonQuery("Deletando Registro da tabela na Base de Dados", RepositorioSQLs.SQL_DELETE_DANFE,
                    new ProjetoController.ParameterInfo
                    {
                        Name = "@codigo",
                        Type = DbType.String,
                        Value = dadosRetorno.codigo
                    });

                    // Products are found by CodigoDanfe, which is the note's codigo; the product
                    // inserts below pass the same value as @CodigoDanfe, so this delete removes
                    // exactly the product rows tied to this note.
                    ExecuteNonQuery("Deletando Registro da tabela na Base de Dados", RepositorioSQLs.SQL_DELETE_PRODUTOS,
                    new ProjetoController.ParameterInfo
                    {
                        Name = "@CodigoDanfe",
                        Type = DbType.String,
                        Value = dadosRetorno.codigo
                    });

                    // Each ParameterInfo pairs a placeholder name, a DbType and the value read
                    // from the parsed note. Dates, series and note numbers, document numbers,
                    // CEPs, weights and quantities are bound with DbType.String; the tax and
                    // invoice amounts use DbType.Decimal, convencional uses DbType.Boolean and
                    // idModalidadeFrete uses DbType.Int32. Changing a DbType here changes how the
                    // value reaches the column named in SQL_INSERT_RETORNO_DANFE.
                    ExecuteNonQuery("Inserindo Registro de Retorno na Base de Dados", RepositorioSQLs.SQL_INSERT_RETORNO_DANFE,
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@codigoProcessamento",
                         Type = DbType.String,
                         Value = dadosRetorno.codigoProcessamento
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@codigo",
                         Type = DbType.String,
                         Value = dadosRetorno.codigo
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@convencional",
                         Type = DbType.Boolean,
                         Value = dadosRetorno.convencional
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@situacao",
                         Type = DbType.String,
                         Value = dadosRetorno.situacao
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@classificacao",
                         Type = DbType.String,
                         Value = dadosRetorno.classificacao
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@imu",
                         Type = DbType.String,
                         Value = dadosRetorno.imu
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@codigoNfe",
                         Type = DbType.String,
                         Value = dadosRetorno.codigoNfe
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroSerie",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroSerie
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroNota",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroNota
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@dataEmissao",
                         Type = DbType.String,
                         Value = dadosRetorno.dataEmissao
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@tipoCirculacao",
                         Type = DbType.String,
                         Value = dadosRetorno.tipoCirculacao
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@naturezaOperacao",
                         Type = DbType.String,
                         Value = dadosRetorno.naturezaOperacao
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@protocoloAutUso",
                         Type = DbType.String,
                         Value = dadosRetorno.protocoloAutUso
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@dataProtocoloAutUso",
                         Type = DbType.String,
                         Value = dadosRetorno.dataProtocoloAutUso
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroInscEstEmissor",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroInscEstEmissor
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroInscEstSubTribEmissor",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroInscEstSubTribEmissor
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroDocumentoEmissor",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroDocumentoEmissor
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@nomeDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.nomeDestinatario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroDocumentoDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroDocumentoDestinatario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@logradouroDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.logradouroDestinatario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroEndDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroEndDestinario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@bairroDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.bairroDestintario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroCepDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroCepDestinario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@codigoCidadeDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.codigoCidadeDestinatario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroInscEstDestinatario",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroInscEstDestinatario
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@dataCirculacao",
                         Type = DbType.String,
                         Value = dadosRetorno.dataCirculacao
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorBaseICMS",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorBaseICMS
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorICMS",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorICMS
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorBaseICMSST",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorBaseICMSST
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorICMSST",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorICMSST
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorTotalProdutos",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorTotalProdutos
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorFrete",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorFrete
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorSeguro",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorSeguro
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorDesconto",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorDesconto
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorOutrasDespesas",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorOutrasDespesas
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorTotalIPI",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorTotalIPI
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorTotalNota",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorTotalNota
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@nomeTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.nomeTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@idModalidadeFrete",
                         Type = DbType.Int32,
                         Value = dadosRetorno.idModalidadeFrete
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@codANTT",
                         Type = DbType.String,
                         Value = dadosRetorno.codAntt
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroPlacaVeiculo",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroPlacaVeiculo
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroDocumentoTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroDocumentoTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@logradouroTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.logradouroTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroEndTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroEndTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@bairroTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.bairroTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroCepTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroCepTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroInscEstTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroInscEstTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@quantidadeTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.quantidadeTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@especieTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.especieTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@marcaTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.marcaTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroTransportador",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroTransportador
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@pesoBruto",
                         Type = DbType.String,
                         Value = dadosRetorno.pesoBruto
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@pesoLiquido",
                         Type = DbType.String,
                         Value = dadosRetorno.pesoLiquido
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@infoComplementar",
                         Type = DbType.String,
                         Value = dadosRetorno.infoComplementar
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@infoComplementarFisco",
                         Type = DbType.String,
                         Value = dadosRetorno.infoComplementarFisco
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@numeroFatura",
                         Type = DbType.String,
                         Value = dadosRetorno.numeroFatura
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorOriginalFatura",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorOriginalFatura
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorDescontoFatura",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorDescontoFatura
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@valorLiquidoFatura",
                         Type = DbType.Decimal,
                         Value = dadosRetorno.valorLiquidoFatura
                     },
                     new ProjetoController.ParameterInfo
                     {
                         Name = "@dataCadastro",
                         Type = DbType.String,
                         Value = dadosRetorno.dataCadastro
                     }
                     );

                    // Produtos is filled from the response's produtos array; by default Json.NET
                    // matches property names without regard to case. A note with no products gets
                    // only its header row. Every product row is stamped with the parent note's
                    // codigo as @CodigoDanfe, the same key the delete above uses.
                    foreach (var produto in dadosRetorno.Produtos)
                    {
                        // The product insert follows the same rule as the header: column names,
                        // placeholders and parameter names must match one to one. CodigoProduto
                        // and NumeroNcm are bound as text, NumeroCst and CodigoCfop as
                        // DbType.Int32, and the monetary and rate fields as DbType.Decimal.
                        ExecuteNonQuery("Inserindo Registro de Retorno na Base de Dados", RepositorioSQLs.SQL_INSERT_RETORNO_PRODUTOS,
                        new ProjetoController.ParameterInfo
                        {
                            Name = "@Codigo",
                            Type = DbType.String,
                            Value = produto.Codigo
                        },
                        new ProjetoController.ParameterInfo
                        {
                            Name = "@CodigoProduto",
                            Type = DbType.String,
                            Value = produto.CodigoProduto
                        },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@CodigoDanfe",
                             Type = DbType.String,
                             Value = dadosRetorno.codigo
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@DescricaoProduto",
                             Type = DbType.String,
                             Value = produto.DescricaoProduto
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@NumeroNcm",
                             Type = DbType.String,
                             Value = produto.NumeroNcm
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@NumeroCst",
                             Type = DbType.Int32,
                             Value = produto.NumeroCst
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@CodigoCfop",
                             Type = DbType.Int32,
                             Value = produto.CodigoCfop
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@DescricaoUnidade",
                             Type = DbType.String,
                             Value = produto.DescricaoUnidade
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@Quantidade",
                             Type = DbType.Decimal,
                             Value = produto.Quantidade
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@ValorUnitario",
                             Type = DbType.Decimal,
                             Value = produto.ValorUnitario
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@ValorTotal",
                             Type = DbType.Decimal,
                             Value = produto.ValorTotal
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@ValorBaseICMS",
                             Type = DbType.Decimal,
                             Value = produto.ValorBaseIcms
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@ValorICMS",
                             Type = DbType.Decimal,
                             Value = produto.ValorIcms
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@ValorIPI",
                             Type = DbType.Decimal,
                             Value = produto.ValorIpi
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@ValorAliquotaICMS",
                             Type = DbType.Decimal,
                             Value = produto.ValorAliquotaIcms
                         },
                         new ProjetoController.ParameterInfo
                         {
                             Name = "@ValorAliquotaIPI",
                             Type = DbType.Decimal,
                             Value = produto.ValorAliquotaIpi
                         });
                    }
                }
            }
        }

        /// <summary>
        /// Holds the JSON text of the most recently built request body. It is overwritten on each
        /// send and is read only inside FrmDadosNFe_OnBeforeEnviar.
        /// </summary>
        private string ArquivoJson;

        /// <summary>
        /// Builds the request: MontarDados produces the body object, ProjetoController converts it
        /// to JSON, and the result is wrapped as UTF-8 content for a POST to the Nfe/Dados path.
        /// The Url is a path only, with no scheme or host.
        /// </summary>
        private DadosEnviar FrmDadosNFe_OnBeforeEnviar()
        {
            ArquivoJson = ProjetoController.ConverteObjectParaJSon(MontarDados());
            // When the conversion yields null, no request description is produced and null is
            // returned in its place.
            if (ArquivoJson != null)
            {
                // StringContent with Encoding.UTF8 and "application/json" sets the Content-Type
                // header to application/json with a utf-8 charset, which matches the Accept header
                // added in DoConfigure.
                return new DadosEnviar
                {
                    Url = "/api/Nfe/Dados",
                    Content = new System.Net.Http.StringContent(ArquivoJson, Encoding.UTF8, "application/json"),
                    Method = MethodType.POST
                };
            }
            else
                return null;
        }


        /// <summary>
        /// Builds the request body object. Only CodigoProcessamento is set from the form; every
        /// other DadosNFe member keeps whatever value the type gives it by default.
        /// </summary>
        private DadosNFe MontarDados()
        {
            DadosNFe dados = new DadosNFe();
            // Text is read rather than SelectedItem or SelectedValue. The designer leaves the box
            // in its default editable style, so a code typed by hand is sent as typed, and an
            // empty box sends an empty string.
            dados.CodigoProcessamento = cbxCodigoProcessamento.Text;
            return dados;
        }


        /// <summary>
        /// The records bound to the combo box, loaded once in FrmDadosNFe_Load. List&lt;T&gt;
        /// raises no change notifications, so items added to this list later would not show until
        /// DataSource is set again.
        /// </summary>
        private List<DadosRetorno_EnvioNFE> objetos;

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so it runs once when the form is
        /// first shown. Records stored while the form stays open are not added to the list.
        /// </summary>
        private void FrmDadosNFe_Load(object sender, EventArgs e)
        {
            objetos = ProjetoController.RecuperarDadosRetornoEnvioNFE();

            // No DisplayMember is set in the designer, so unless it is set elsewhere each item
            // shows its ToString text, and that text is what MontarDados sends. Binding a
            // non-empty list selects its first item, so Text starts out showing the first record;
            // an empty list leaves the box blank.
            cbxCodigoProcessamento.DataSource = objetos;
        }
    }
}
