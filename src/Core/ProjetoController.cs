/*
 * Manages a project stored as a SQLite file through one static connection and one optional
 * transaction, both shared by every caller. AbrirProjeto or NovoProjeto must run first; they set
 * the connection without opening it, and each query helper opens it on demand and leaves it open.
 * Commands are built by CreateCommand, which joins the current transaction. Rows come back as
 * dictionaries, or as objects filled by matching column names to property names through
 * ConversorDados. The settings row, the result lists and table creation are built on these
 * helpers, next to file dialog, JSON and message box utilities.
 */
using Newtonsoft.Json;
using MELREMEX.Obras.BluePrint.Core.Entidades;
using MELREMEX.Obras.BluePrint.Core.Entidades.Servico;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint.Core
{
    public static class ProjetoController
    {
        /// <summary>
        /// Null while no project is open. Every query helper dereferences it, so a call made before
        /// AbrirProjeto throws NullReferenceException.
        /// </summary>
        static SQLiteConnection connection = null;

        /// <summary>
        /// Shows an open dialog with a FileDialog filter such as "Text|*.txt". It returns the
        /// chosen path, or an empty string when the dialog is cancelled.
        /// </summary>
        public static string ProcurarArquivo(string filter)
        {
            var openFileDialog = new OpenFileDialog
            {
                Title = "Procurar arquivos no computador",
                Filter = filter
            };

            //Abrindo
            DialogResult result = openFileDialog.ShowDialog();

            string caminhoArquivo = "";

            if (result == DialogResult.OK)
            {
                caminhoArquivo = openFileDialog.FileName;
            }

            return caminhoArquivo;
        }

        /// <summary>
        /// Serializes with Newtonsoft's default settings. On failure it shows a message box and
        /// returns null instead of throwing.
        /// </summary>
        public static string ConverteObjectParaJSon<T>(T obj)
        {
            try
            {
                return JsonConvert.SerializeObject(obj);
            }
            catch (Exception)
            {
                MessageBox.Show("Erro ao construir arquivo Json!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

        /// <summary>
        /// Converts text through the type's TypeDescriptor converter. Null, empty or unconvertible
        /// text gives default(T): "12" as int gives 12, but "abc" gives 0.
        /// </summary>
        public static T ConverterParaValor<T>(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return default(T);

            try
            {
                var converter = TypeDescriptor.GetConverter(typeof(T));
                return (T)converter.ConvertFromString(valor);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Copies the JSON token by token from a reader into an indented writer. Malformed JSON
        /// throws from the reader and is not caught here.
        /// </summary>
        public static string JsonPrettify(string json)
        {
            using (var stringReader = new StringReader(json))
            using (var stringWriter = new StringWriter())
            {
                var jsonReader = new JsonTextReader(stringReader);
                var jsonWriter = new JsonTextWriter(stringWriter) { Formatting = Formatting.Indented };
                jsonWriter.WriteToken(jsonReader);
                return stringWriter.ToString();
            }
        }

        public const string URL_BASE = "https://piloto-melremex.curitiba.pr.gov.br/issobrasws";

        #region arquivo projeto

        /// <summary>
        /// Writes the stored certificate bytes to a path picked in a save dialog. It returns false
        /// on any exception, such as no open project, no settings row, or a cancelled dialog whose
        /// empty file name makes File.WriteAllBytes throw.
        /// </summary>
        public static bool SalvarArquivo(string Titulo, string filtro)
        {
            try
            {
                var dados = RecuperarDadosProjeto();

                System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
                fileDialog.Title = Titulo;

                fileDialog.Filter = filtro;

                DialogResult result = fileDialog.ShowDialog();
                string path = fileDialog.FileName;

                File.WriteAllBytes(path, dados.Certificado);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }


        #endregion

        #region conexão e banco de dados

        public static SQLiteConnection Connection
        {
            get
            {
                return connection;
            }
        }

        /// <summary>
        /// Set by BeginTransaction and cleared by DoCommit, DoRollBack and FecharProjeto. While it
        /// is set, CreateCommand attaches it to every new command.
        /// </summary>
        public static SQLiteTransaction CurrentTransaction { get; private set; }

        public static bool InTransaction
        {
            get
            {
                return CurrentTransaction != null;
            }
        }

        /// <summary>
        /// True once AbrirProjeto has assigned a connection, even before the first query has
        /// actually opened it.
        /// </summary>
        public static bool IsProjetoAberto
        {
            get
            {
                return connection != null;
            }
        }

        /// <summary>
        /// Does nothing when no project is open, so it can come before any open or create.
        /// </summary>
        public static void FecharProjeto()
        {
            if (IsProjetoAberto)
            {
                connection.Close();
                connection.Dispose();

                connection = null;
                // Closing the connection rolls back any open transaction, so it is dropped too.
                CurrentTransaction = null;
            }
        }

        public static void AbrirProjeto(string arquivo)
        {
            // A missing file (or a cancelled dialog's empty path) shows a message and opens
            // nothing, since SQLite would create an empty database at that path.
            if (!File.Exists(arquivo))
            {
                MessageBox.Show("Arquivo não existe!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            FecharProjeto();
            // Only the connection object is made here; the file is not touched until a command
            // opens the connection.
            connection = new SQLiteConnection("Data Source=" + arquivo);


        }
        /// <summary>
        /// After any overwrite is confirmed, it creates an empty SQLite file, opens it, creates the
        /// tables and inserts the settings row, in that order. The insert needs the table, and
        /// creating the table needs the connection.
        /// </summary>
        public static void NovoProjeto(string arquivo, DadosProjeto dados)
        {
            if (File.Exists(arquivo))
            {
                var btn = MessageBox.Show("Arquivo já existe! Deseja continuar?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (btn == DialogResult.No)
                    return;
                else
                {
                    // The file may be the open project, which must be released before it is deleted.
                    FecharProjeto();
                    File.Delete(arquivo);
                }
            }

            FecharProjeto();
            SQLiteConnection.CreateFile(arquivo);
            AbrirProjeto(arquivo);
            CreateDDL();
            SalvarDadosProjeto(dados);
        }

        #endregion

        #region dados projeto xml

        /// <summary>
        /// Writes the single settings row. It runs an UPDATE when a row already exists and an
        /// INSERT otherwise, so a new project gets an insert and later saves overwrite it. A failed
        /// write shows a message box instead of throwing.
        /// </summary>
        public static void SalvarDadosProjeto(DadosProjeto dados)
        {
            var sql = RepositorioSQLs.SQL_UPDATE_PROJETO;

            if (RecuperarDadosProjeto() == null)
            {
                sql = RepositorioSQLs.SQL_INSERT_PROJETO;
            }


            if (!TryExecuteNonQuery(sql,
            new ProjetoController.ParameterInfo { Name = "@TokenAplicacao", Type = DbType.String, Value = dados.TokenAplicacao },
            new ProjetoController.ParameterInfo { Name = "@TokenUsuario", Type = DbType.String, Value = dados.TokenUsuario },
            new ProjetoController.ParameterInfo { Name = "@Certificado", Type = DbType.Binary, Value = dados.Certificado },
            new ProjetoController.ParameterInfo { Name = "@Senha", Type = DbType.String, Value = dados.Senha }))
            {
                MessageBox.Show("Não foi possível salvar os dados do projeto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the first row of the settings query, or null when the table is empty.
        /// </summary>
        public static DadosProjeto RecuperarDadosProjeto()
        {
            var lista = ExecuteReader<DadosProjeto>(RepositorioSQLs.SQL_SELECT_PROJETO);

            return lista.FirstOrDefault();
        }

        #endregion

        #region Retornos

        /// <summary>
        /// Each of these reads a fixed query into typed objects through ExecuteReader&lt;T&gt;,
        /// which matches columns to properties by name.
        /// </summary>
        public static List<DadosRetorno_EnvioNFE> RecuperarDadosRetornoEnvioNFE()
        {
            return ExecuteReader<DadosRetorno_EnvioNFE>(RepositorioSQLs.SQL_SELECT_LISTA_COD_RETORNO);
        }

        public static List<RetornoDadosNFE> RecuperarCodigoDanfe()
        {
            return ExecuteReader<RetornoDadosNFE>(RepositorioSQLs.SQL_SELECT_LISTA_CODIGO_DANFE);
        }

        public static List<RetornoCriarDeducao> RecuperarDeducao()
        {
            return ExecuteReader<RetornoCriarDeducao>(RepositorioSQLs.SQL_SELECT_RETORNO_DEDUCAO);
        }

        /// <summary>
        /// Both codes are bound as string parameters, named as in the query text.
        /// </summary>
        public static List<RetornoVinculoDisponivel> BuscarProdutoDisponivelVinculo(string CodigoNfeRemessa, string CodigoPrdRemessa)
        {
            return ExecuteReader<RetornoVinculoDisponivel>(RepositorioSQLs.SQL_SELECT_RETORNO_VINCULO_DISPONIVEL,
        new ProjetoController.ParameterInfo { Name = "@CodigoNfeRemessa", Type = DbType.String, Value = CodigoNfeRemessa },
        new ProjetoController.ParameterInfo { Name = "@CodigoPrdRemessa", Type = DbType.String, Value = CodigoPrdRemessa }
        );
        }

        public static List<RetornoProdutoNFE> RecuperarDadosProdutos(string codigoDanfe)
        {
            return ExecuteReader<RetornoProdutoNFE>(RepositorioSQLs.SQL_SELECT_LISTA_COD_PRODUTO,
        new ProjetoController.ParameterInfo { Name = "@danfeSelecionada", Type = DbType.String, Value = codigoDanfe }
        );
        }

        #endregion

        #region ddl

        /// <summary>
        /// Creates the six tables one by one, outside any transaction. The first failure stops the
        /// sequence, leaves the earlier tables in place and is shown in a message box, not
        /// rethrown.
        /// </summary>
        private static void CreateDDL()
        {
            try
            {
                //PROJETO
                if (!TryExecuteNonQuery(RepositorioSQLs.SQL_CREATE_TABLE_PROJETO))
                    throw new Exception("Erro ao criar tabela de projeto!");

                //XML RETORNO ENVIONFE


                if (!TryExecuteNonQuery(RepositorioSQLs.SQL_CREATE_TABLE_RETORNO_ENVIONFE))
                    throw new Exception("Erro ao criar tabela de projeto!");

                //DADOS PRODUTOS


                if (!TryExecuteNonQuery(RepositorioSQLs.SQL_CREATE_TABLE_PRODUTOS))
                    throw new Exception("Erro ao criar tabela de projeto!");

                //CABEÇALHO NOTA FISCAL


                if (!TryExecuteNonQuery(RepositorioSQLs.SQL_CREATE_TABLE_DANFE))
                    throw new Exception("Erro ao criar tabela de projeto!");

                //RETORNO VINCULO DISPONIVEL



                if (!TryExecuteNonQuery(RepositorioSQLs.SQL_CREATE_TABLE_RETORNO_VINCULO_DISPONIVEL))
                    throw new Exception("Erro ao criar tabela de projeto!");

                //DEDUCAO                


                if (!TryExecuteNonQuery(RepositorioSQLs.SQL_CRIAR_TABELA_RETORNO_DEDUCAO))
                    throw new Exception("Erro ao criar tabela de projeto!");




            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        //TRANSACTION

        public static SQLiteTransaction BeginTransaction(bool withLog = false, bool clearLog = true)
        {
            if (CurrentTransaction == null)
            {
                // Only one transaction is kept; calling this while one is active returns the
                // existing transaction instead of nesting. The parameters are unused. The
                // connection is opened lazily, so it may still be closed here.
                if (connection.State != ConnectionState.Open)
                {
                    // A connection in any other state, such as Broken, is closed before it is
                    // reopened.
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                    connection.Open();
                }
                // Uses ReadCommitted isolation; the transaction lasts until DoCommit, DoRollBack
                // or FecharProjeto.
                CurrentTransaction = Connection.BeginTransaction(IsolationLevel.ReadCommitted);


            }
            return CurrentTransaction;
        }

        /// <summary>
        /// Commits if a transaction is active and always clears it, so later commands run outside
        /// any transaction. With no transaction active it does nothing else.
        /// </summary>
        public static void DoCommit()
        {
            if (InTransaction)
            {
                CurrentTransaction.Commit();

            }
            CurrentTransaction = null;
        }

        /// <summary>
        /// Same pattern as DoCommit: it rolls back when a transaction is active and clears it
        /// either way.
        /// </summary>
        public static void DoRollBack()
        {
            if (InTransaction)
            {
                CurrentTransaction.Rollback();

            }
            CurrentTransaction = null;
        }

        /// <summary>
        /// Returns an empty command bound to the current transaction, if any. The caller sets the
        /// text and parameters and must open the connection itself.
        /// </summary>
        public static SQLiteCommand CreateCommand()
        {
            var cmd = Connection.CreateCommand();
            if (InTransaction)
                cmd.Transaction = CurrentTransaction;
            return cmd;
        }

        public static SQLiteCommand CreateCommand(string sql, params ParameterInfo[] parameters)
        {
            var cmd = Connection.CreateCommand();

            if (InTransaction)
                cmd.Transaction = CurrentTransaction;
            cmd.CommandText = sql;

            cmd.Parameters.Clear();

            foreach (var p in parameters)
            {
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = p.Name;
                param.DbType = p.Type;
                param.Value = p.Value;
                cmd.Parameters.Add(param);
            }

            return cmd;
        }

        /// <summary>
        /// Returns each row as a dictionary from column name to raw value, with DBNull kept as is.
        /// The connection stays open afterwards. Two columns with the same name make Dictionary.Add
        /// throw.
        /// </summary>
        public static List<Dictionary<string, object>> ExecuteReader(string sql, params ParameterInfo[] parameters)
        {
            var lista = new List<Dictionary<string, object>>();

            using (var cmd = CreateCommand(sql, parameters))
            {
                if (connection.State != ConnectionState.Open)
                {
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                    connection.Open();
                }

                using (var dr = cmd.ExecuteReader())
                while (dr.Read())
                {
                    var obj = new Dictionary<string, object>();
                    for (int t = 0; t < dr.FieldCount; t++)
                    {
                        obj.Add(dr.GetName(t), dr.GetValue(t));
                    }
                    lista.Add(obj);

                }
            }

            return lista;

        }
        /// <summary>
        /// Maps each row onto a new T, which needs a public parameterless constructor. Each column
        /// sets the public property with the same case-sensitive name, converted by FromDatabase.
        /// Columns without a property are ignored, and properties without a column keep their
        /// defaults. For example, a CodigoDeducao column holding "15" sets
        /// RetornoCriarDeducao.CodigoDeducao to "15".
        /// </summary>
        public static List<T> ExecuteReader<T>(string sql, params ParameterInfo[] parameters) where T : class
        {
            var lista = new List<T>();
            var listasql = ExecuteReader(sql, parameters);
            var type = typeof(T);

            foreach (var item in listasql)
            {
                var obj = Activator.CreateInstance<T>();

                foreach (var coluna in item.Keys)
                {
                    var prop = type.GetProperty(coluna);
                    if (prop != null)
                    {
                        prop.SetValue(obj, ConversorDados.FromDatabase(item[coluna], prop.PropertyType));
                    }

                }

                lista.Add(obj);
            }


            return lista;
        }

        /// <summary>
        /// Returns the first column of the first row, converted to T. A missing row or a NULL
        /// result becomes null before the cast, and only a reference or nullable T accepts that.
        /// </summary>
        public static T ExecuteScalar<T>(string sql, params ParameterInfo[] parameters)
        {
            using (var cmd = CreateCommand(sql, parameters))
            {
                if (connection.State != ConnectionState.Open)
                {
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                    connection.Open();
                }

                var result = cmd.ExecuteScalar();
                return (T)ConversorDados.FromDatabase(result, typeof(T));
            }

        }
        /// <summary>
        /// Runs the statement with a 240-second command timeout; errors propagate to the caller.
        /// </summary>
        public static void ExecuteNonQuery(string sql, params ParameterInfo[] parameters)
        {
            using (var cmd = CreateCommand(sql, parameters))
            {
                cmd.CommandTimeout = 240;

                if (connection.State != ConnectionState.Open)
                {
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                    connection.Open();
                }

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Callers such as CreateDDL and SalvarDadosProjeto see only false, never the exception
        /// itself.
        /// </summary>
        public static bool TryExecuteNonQuery(string sql, params ParameterInfo[] parameters)
        {
            try
            {
                ExecuteNonQuery(sql, parameters);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Describes one command parameter; CreateCommand copies each field into a SQLiteParameter.
        /// </summary>
        public struct ParameterInfo
        {
            public string Name { get; set; }
            public DbType Type { get; set; }
            public object Value { get; set; }

            public ParameterInfo(string name, DbType type, object value)
            {
                Name = name;
                Type = type;
                Value = value;
            }
        }


        #endregion

    }
}
