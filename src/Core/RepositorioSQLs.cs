/*
 * Collects as string constants the SQL text for the local tables Projeto, Retorno_EnvioNFE,
 * Produtos, Danfes, RetornoVinculoDisponivel and RetornoDeducao: their creation, inserts, selects
 * and deletes. Values go in through named @ parameters, so callers bind each name and never splice
 * text into the statement. None of the CREATE statements uses IF NOT EXISTS, so each must run
 * once, before the statements for its table, and running one again fails. None of the tables has a
 * key, so preventing duplicates is left to callers, usually by deleting before inserting.
 */
using System.Linq;

namespace MELREMEX.Obras.BluePrint.Core
{
    public static class RepositorioSQLs
    {
        /// <summary>
        /// Holds the user and application tokens, the certificate bytes and its password, all NOT
        /// NULL; with no key column, the statements below treat the table as one settings row.
        /// </summary>
        public const string SQL_CREATE_TABLE_PROJETO = @"
            Create table Projeto
            (
                TokenUsuario TEXT NOT NULL,
                TokenAplicacao TEXT NOT NULL,
                Certificado BLOB NOT NULL,
                Senha TEXT NOT NULL
             )";

        /// <summary>
        /// Select * returns the columns in table order: TokenUsuario, TokenAplicacao, Certificado,
        /// Senha. Any reader that works by column index depends on that order.
        /// </summary>
        public const string SQL_SELECT_PROJETO = @"
            Select * From Projeto
        ";

        /// <summary>
        /// The insert has no column list, so values bind by position and must follow the column
        /// order of SQL_CREATE_TABLE_PROJETO; each call adds a row, so inserting again gives
        /// duplicates.
        /// </summary>
        public const string SQL_INSERT_PROJETO = @"
            Insert Into Projeto
            values (@TokenUsuario, @TokenAplicacao, @Certificado, @Senha)
        ";

        /// <summary>
        /// No WHERE clause, so every row in Projeto is overwritten. With zero rows it changes
        /// nothing, so the row must be inserted first.
        /// </summary>
        public const string SQL_UPDATE_PROJETO = @"
            UPDATE Projeto
            SET TokenUsuario = @TokenUsuario, TokenAplicacao = @TokenAplicacao, Certificado = @Certificado, Senha = @Senha
        ";

        /// <summary>
        /// Returns only the certificate blob, one value per row, so a single-row table gives a
        /// single value.
        /// </summary>
        public const string SQL_SELECT_CERTIFICADO = @"
            Select Certificado From Projeto
        ";

        /// <summary>
        /// Pairs XML text with a processing code; both are NOT NULL, so a null value makes the
        /// insert fail, and nothing stops the same code from being stored twice.
        /// </summary>
        public const string SQL_CREATE_TABLE_RETORNO_ENVIONFE = @"
        CREATE TABLE Retorno_EnvioNFE (
            Arquivo_XML          TEXT    NOT NULL,
            Codigo_Processamento TEXT    NOT NULL
        )";

        /// <summary>
        /// Unquoted table names are matched regardless of case, so RETORNO_ENVIONFE reaches the
        /// Retorno_EnvioNFE table created above.
        /// </summary>
        public const string SQL_INSERT_RETORNO_ENVIONFE = @"
            Insert Into RETORNO_ENVIONFE (Arquivo_XML,Codigo_Processamento)
            values (@Arquivo_XML, @Codigo_Processamento)
        ";

        /// <summary>
        /// Lists every stored processing code with no filter or order; a code inserted twice comes
        /// back twice.
        /// </summary>
        public const string SQL_SELECT_LISTA_COD_RETORNO = @"
            Select Codigo_Processamento From RETORNO_ENVIONFE

        ";

        public const string SQL_SELECT_LISTA_COD_PRODUTO = @"
               select Codigo,CodigoProduto,CodigoDanfe,DescricaoProduto,NumeroNcm,NumeroCst,CodigoCfop,DescricaoUnidade,Quantidade,ValorUnitario,ValorTotal,ValorBaseICMS,ValorICMS,ValorIPI,ValorAliquotaICMS,ValorAliquotaIPI from Produtos where CodigoDanfe = @danfeSelecionada
        
        ";

        /// <summary>
        /// DISTINCT collapses Danfes rows that share a codigo, which can exist because the table
        /// has no key, so each invoice code is listed once.
        /// </summary>
        public const string SQL_SELECT_LISTA_CODIGO_DANFE = @"
            select distinct codigo from Danfes

        ";

        /// <summary>
        /// Writes one product line, with parameter names following the RetornoProdutoNFE
        /// properties. CodigoDanfe holds the value that SQL_SELECT_LISTA_COD_PRODUTO and
        /// SQL_DELETE_PRODUTOS later filter on.
        /// </summary>
        public const string SQL_INSERT_RETORNO_PRODUTOS = @"
        Insert Into Produtos (
            Codigo,
		    CodigoProduto,
		    CodigoDanfe,
		    DescricaoProduto,
		    NumeroNcm,
		    NumeroCst,
		    CodigoCfop,
		    DescricaoUnidade,
		    Quantidade,
		    ValorUnitario,
		    ValorTotal,
		    ValorBaseICMS,
		    ValorICMS,
		    ValorIPI,
		    ValorAliquotaICMS,
		    ValorAliquotaIPI
        )
        values
        (
            @Codigo,
	        @CodigoProduto,
	        @CodigoDanfe,
	        @DescricaoProduto,
	        @NumeroNcm,
	        @NumeroCst,
	        @CodigoCfop,
	        @DescricaoUnidade,
	        @Quantidade,
	        @ValorUnitario,
	        @ValorTotal,
	        @ValorBaseICMS,
	        @ValorICMS,
	        @ValorIPI,
	        @ValorAliquotaICMS,
	        @ValorAliquotaIPI
        )";

        /// <summary>
        /// Money columns are declared numeric(14,2): 14 digits in all, 2 after the point, e.g.
        /// 123456789012.34. Quantidade is plain decimal, and NumeroCst and CodigoCfop are int, like
        /// the nullable ints of RetornoProdutoNFE.
        /// </summary>
        public const string SQL_CREATE_TABLE_PRODUTOS = @"
        create table Produtos 
	    (
		    Codigo varchar(100),
		    CodigoProduto varchar(50),
		    CodigoDanfe varchar(50),
		    DescricaoProduto varchar (1000),
		    NumeroNcm varchar(50),
		    NumeroCst int,
		    CodigoCfop int,
		    DescricaoUnidade varchar(100),
		    Quantidade decimal,
		    ValorUnitario numeric (14,2),
		    ValorTotal numeric(14,2),
		    ValorBaseICMS numeric(14,2),
		    ValorICMS numeric(14,2),
		    ValorIPI numeric(14,2),
		    ValorAliquotaICMS numeric(14,2),
		    ValorAliquotaIPI numeric(14,2)
	    )";

        /// <summary>
        /// Inserts one invoice header, and the @ names follow the column names. Inserting the same
        /// codigo again adds a second row, so clearing it with SQL_DELETE_DANFE first keeps one row
        /// per invoice.
        /// </summary>
        public const string SQL_INSERT_RETORNO_DANFE = @"
            Insert Into Danfes (
                codigoProcessamento, 
		        codigo,
		        convencional, 
		        situacao, 
	            classificacao, 
                imu, 
                codigoNfe, 
                numeroSerie, 
                numeroNota, 
                dataEmissao, 
                tipoCirculacao, 
                naturezaOperacao, 
                protocoloAutUso, 
                dataProtocoloAutUso, 
                numeroInscEstEmissor, 
                numeroInscEstSubTribEmissor, 
                numeroDocumentoEmissor, 
                nomeDestinatario, 
                numeroDocumentoDestinatario, 
                logradouroDestinatario, 
                numeroEndDestinatario, 
                bairroDestinatario, 
                numeroCepDestinatario, 
                codigoCidadeDestinatario, 
                numeroInscEstDestinatario, 
                dataCirculacao, 
                valorBaseICMS, 
                valorICMS, 
                valorBaseICMSST, 
                valorICMSST, 
                valorTotalProdutos, 
                valorFrete, 
                valorSeguro, 
                valorDesconto, 
                valorOutrasDespesas, 
                valorTotalIPI, 
                valorTotalNota, 
                nomeTransportador, 
                idModalidadeFrete, 
                codANTT, 
                numeroPlacaVeiculo, 
                numeroDocumentoTransportador, 
                logradouroTransportador, 
                numeroEndTransportador, 
                bairroTransportador, 
                numeroCepTransportador, 
                numeroInscEstTransportador, 
                quantidadeTransportador, 
                especieTransportador, 
                marcaTransportador, 
                numeroTransportador, 
                pesoBruto, 
                pesoLiquido, 
                infoComplementar, 
                infoComplementarFisco, 
                numeroFatura, 
                valorOriginalFatura, 
                valorDescontoFatura, 
                valorLiquidoFatura, 
                dataCadastro
            )
        values
        (
                @codigoProcessamento, 
		        @codigo,
		        @convencional, 
		        @situacao, 
	            @classificacao, 
                @imu, 
                @codigoNfe, 
                @numeroSerie, 
                @numeroNota, 
                @dataEmissao, 
                @tipoCirculacao, 
                @naturezaOperacao, 
                @protocoloAutUso, 
                @dataProtocoloAutUso, 
                @numeroInscEstEmissor, 
                @numeroInscEstSubTribEmissor, 
                @numeroDocumentoEmissor, 
                @nomeDestinatario, 
                @numeroDocumentoDestinatario, 
                @logradouroDestinatario, 
                @numeroEndDestinatario, 
                @bairroDestinatario, 
                @numeroCepDestinatario, 
                @codigoCidadeDestinatario, 
                @numeroInscEstDestinatario, 
                @dataCirculacao, 
                @valorBaseICMS, 
                @valorICMS, 
                @valorBaseICMSST, 
                @valorICMSST, 
                @valorTotalProdutos, 
                @valorFrete, 
                @valorSeguro, 
                @valorDesconto, 
                @valorOutrasDespesas, 
                @valorTotalIPI, 
                @valorTotalNota, 
                @nomeTransportador, 
                @idModalidadeFrete, 
                @codANTT, 
                @numeroPlacaVeiculo, 
                @numeroDocumentoTransportador, 
                @logradouroTransportador, 
                @numeroEndTransportador, 
                @bairroTransportador, 
                @numeroCepTransportador, 
                @numeroInscEstTransportador, 
                @quantidadeTransportador, 
                @especieTransportador, 
                @marcaTransportador, 
                @numeroTransportador, 
                @pesoBruto, 
                @pesoLiquido, 
                @infoComplementar, 
                @infoComplementarFisco, 
                @numeroFatura, 
                @valorOriginalFatura, 
                @valorDescontoFatura, 
                @valorLiquidoFatura, 
                @dataCadastro   
        )";

        /// <summary>
        /// No primary key or unique constraint, so rows with equal codigo can coexist. Dates are
        /// stored as varchar text and amounts as numeric(14,2).
        /// </summary>
        public const string SQL_CREATE_TABLE_DANFE = @"
            
         create table Danfes
	        (
		        codigoProcessamento varchar(30)           , 
		        codigo varchar(30)   				      ,	
		        convencional bit                          , 
		        situacao varhcar(30)                      , 
	            classificacao varchar(30)                 , 
                imu varchar(18)                           , 
                codigoNfe decimal                         , 
                numeroSerie varchar(10)                   , 
                numeroNota varchar(50)                    , 
                dataEmissao varchar(30)                   , 
                tipoCirculacao varchar(20)                , 
                naturezaOperacao varchar(100)             , 
                protocoloAutUso varchar(150)              , 
                dataProtocoloAutUso varchar(30)           , 
                numeroInscEstEmissor varchar(50)          , 
                numeroInscEstSubTribEmissor varchar(50)   , 
                numeroDocumentoEmissor varchar(50)        ,     
                nomeDestinatario varchar(100)             ,     
                numeroDocumentoDestinatario varchar(50)   , 
                logradouroDestinatario varchar(100)       , 
                numeroEndDestinatario varchar(50)         , 
                bairroDestinatario varchar(50)            , 
                numeroCepDestinatario varchar(50)         , 
                codigoCidadeDestinatario varchar(50)      , 
                numeroInscEstDestinatario varchar(50)     , 
                dataCirculacao varchar(30)                , 
                valorBaseICMS numeric(14,2)               , 
                valorICMS numeric(14,2)                   , 
                valorBaseICMSST numeric(14,2)             , 
                valorICMSST numeric(14,2)                 , 
                valorTotalProdutos numeric(14,2)          , 
                valorFrete numeric(14,2)                  , 
                valorSeguro numeric(14,2)                 , 
                valorDesconto numeric(14,2)               , 
                valorOutrasDespesas numeric(14,2)         , 
                valorTotalIPI numeric(14,2)               , 
                valorTotalNota numeric(14,2)              , 
                nomeTransportador Varchar(100)            , 
                idModalidadeFrete int                     , 
                codANTT varchar(30)                       , 
                numeroPlacaVeiculo varchar(10)            , 
                numeroDocumentoTransportador varchar(50)  , 
                logradouroTransportador varchar(100)      , 
                numeroEndTransportador varchar(50)        , 
                bairroTransportador varchar(30)           , 
                numeroCepTransportador varchar(30)        , 
                numeroInscEstTransportador varchar(50)    , 
                quantidadeTransportador varchar(30)       , 
                especieTransportador varchar(30)          , 
                marcaTransportador varchar(100)           , 
                numeroTransportador varchar(30)           , 
                pesoBruto varchar(50)                     , 
                pesoLiquido varchar(50)                   , 
                infoComplementar varchar(1000)            , 
                infoComplementarFisco varchar(1000)       , 
                numeroFatura varchar(50)                  , 
                valorOriginalFatura numeric(14,2)         , 
                valorDescontoFatura numeric(14,2)         , 
                valorLiquidoFatura  numeric(14,2)         , 
                dataCadastro varchar(30) 
	        )        
        ";


        /// <summary>
        /// Rows belong to a pair of CodigoNfeRemessa and CodigoPrdRemessa, which the select and
        /// delete below both filter on; no constraint stops duplicate rows for one pair.
        /// </summary>
        public const string SQL_CREATE_TABLE_RETORNO_VINCULO_DISPONIVEL = @"

            Create Table RetornoVinculoDisponivel
                (
                    CodigoPrdRemessa varchar(50),
                    CodigoNfeRemessa varchar(50),
                    Codigo varchar(50),
                    CodigoNfeAquisicao varchar(50),
                    CodigoProduto varchar(50),
                    DescricaoProduto varchar(50),
                    NumeroNcm varchar(50),
                    NumeroCst int,
                    CodigoCfop	bigint,					
                    DescricaoUnidade varchar(100),			
                    ValorUnitario decimal,
                    ValorTotal decimal,
                    ValorBaseICMS decimal,
                    ValorICMS decimal,
                    ValorIPI decimal,
                    ValorAliquotaICMS decimal,
                    ValorAliquotaIPI decimal,
                    QuantidadeNfe decimal,
                    QuantidadeDisponivelVinculo decimal
                )";


        /// <summary>
        /// Values bind by name to the listed columns, one parameter per RetornoVinculoDisponivel
        /// property.
        /// </summary>
        public const string SQL_INSERT_RETORNO_VINCULO_DISPONIVEL = @"
            Insert Into RetornoVinculoDisponivel
            (
                CodigoPrdRemessa  ,
                CodigoNfeRemessa  ,
                Codigo 			  ,
                CodigoNfeAquisicao,
                CodigoProduto 	  ,
                DescricaoProduto  ,
                NumeroNcm 		  ,
                NumeroCst 		  ,
                CodigoCfop	      ,			
                DescricaoUnidade  ,			
                ValorUnitario     ,
                ValorTotal        ,
                ValorBaseICMS     ,
                ValorICMS         ,
                ValorIPI          ,
                ValorAliquotaICMS ,
                ValorAliquotaIPI  ,
                QuantidadeNfe     ,
                QuantidadeDisponivelVinculo 
            )
            Values
            (
                @CodigoPrdRemessa  ,
                @CodigoNfeRemessa  ,
                @Codigo 		   ,
                @CodigoNfeAquisicao,
                @CodigoProduto 	   ,
                @DescricaoProduto  ,
                @NumeroNcm 		   ,
                @NumeroCst 		   ,
                @CodigoCfop	       ,			
                @DescricaoUnidade  ,		
                @ValorUnitario     ,
                @ValorTotal        ,
                @ValorBaseICMS     ,
                @ValorICMS         ,
                @ValorIPI          ,
                @ValorAliquotaICMS ,
                @ValorAliquotaIPI  ,
                @QuantidadeNfe     ,
                @QuantidadeDisponivelVinculo
            )


        ";


        /// <summary>
        /// Returns the lines stored for one remittance invoice and product pair. Both parameters
        /// must match, so a pair that was never stored gives an empty result, not an error.
        /// </summary>
        public const string SQL_SELECT_RETORNO_VINCULO_DISPONIVEL = @"
            Select 
                CodigoPrdRemessa  ,
                CodigoNfeRemessa  ,
                Codigo 			  ,
                CodigoNfeAquisicao,
                CodigoProduto 	  ,
                DescricaoProduto  ,
                NumeroNcm 		  ,
                NumeroCst 		  ,
                CodigoCfop	      ,			
                DescricaoUnidade  ,			
                ValorUnitario     ,
                ValorTotal        ,
                ValorBaseICMS     ,
                ValorICMS         ,
                ValorIPI          ,
                ValorAliquotaICMS ,
                ValorAliquotaIPI  ,
                QuantidadeNfe     ,
                QuantidadeDisponivelVinculo 
            From RetornoVinculoDisponivel
            Where CodigoNfeRemessa = @CodigoNfeRemessa
            And  CodigoPrdRemessa = @CodigoPrdRemessa

        ";

        /// <summary>
        /// Uses the same filter as the select and removes every row of the pair, so running it
        /// before inserting fresh lines keeps the pair from holding old or doubled rows.
        /// </summary>
        public const string SQL_DELETE_RETORNO_VINCULO_DISPONIVEL = @"
            Delete From RetornoVinculoDisponivel
            Where CodigoNfeRemessa = @CodigoNfeRemessa
            And CodigoPrdRemessa = @CodigoPrdRemessa 

        ";


        /// <summary>
        /// Removes every Danfes row with that codigo, duplicates included. Product lines in
        /// Produtos are not touched; SQL_DELETE_PRODUTOS clears them by CodigoDanfe.
        /// </summary>
        public const string SQL_DELETE_DANFE = @"
            Delete From Danfes
            Where codigo = @codigo
        ";

        /// <summary>
        /// Removes every product line whose CodigoDanfe matches; if none match, it deletes nothing
        /// and raises no error.
        /// </summary>
        public const string SQL_DELETE_PRODUTOS = @"
            Delete From Produtos
            Where CodigoDanfe = @CodigoDanfe        
        ";

        public const string SQL_CRIAR_TABELA_RETORNO_DEDUCAO = @"
            Create table RetornoDeducao
            (
                CodigoDeducao varchar(50),
                SitucaoDeducao varchar(50)
            )   
        ";

        /// <summary>
        /// Each call adds a row, so a repeated code needs SQL_DELETE_RETORNO_DEDUCAO first to avoid
        /// two entries.
        /// </summary>
        public const string SQL_INSERT_RETORNO_DEDUCAO = @"
            Insert Into RetornoDeducao 
            (
                CodigoDeducao,
                SitucaoDeducao
            )    
            Values
            (
                @CodigoDeducao,
                @SitucaoDeducao
            )
        ";

        /// <summary>
        /// Removes all rows for the code, so duplicates left by repeated inserts go at once.
        /// </summary>
        public const string SQL_DELETE_RETORNO_DEDUCAO = @"
            Delete From RetornoDeducao
            Where CodigoDeducao = @CodigoDeducao
        ";

        /// <summary>
        /// Returns every deduction, with no filter or order.
        /// </summary>
        public const string SQL_SELECT_RETORNO_DEDUCAO = @"
            Select CodigoDeducao, SitucaoDeducao From RetornoDeducao
        ";

    }
}
