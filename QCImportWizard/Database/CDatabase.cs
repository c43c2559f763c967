/*
 * Wraps one ADO.NET connection behind a provider-neutral API. Subclasses supply the
 * DbProviderFactory, a connection string and a matching reader/modifier pair, while this class
 * runs SQL through the factory's connection, command and adapter. The expected order is
 * databaseFactory, then setting the connection properties, then open, then executeSelect or
 * execute, optionally between startTransaction and commitTransaction or rollbackTransaction, and
 * finally close or dispose. Both constructors call the abstract inicializaLeitoraModificadora, so
 * a subclass's override runs before that subclass's own constructor body.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

using QCImportWizard.Exceptions;

namespace QCImportWizard.Database
{
    abstract class CDatabase
    {
        private string _usuario;
        private string _nome;
        private string _senha;
        private string _caminho;
        private string _servidor;

        protected CDatabase.TipoDb _tipo;

        private DbConnection _conexao;
        protected DbProviderFactory _factory;
        private DbTransaction _transactionAtual;

        /// <summary>
        /// While this is true, every command built by execute and executeSelect is enlisted in
        /// _transactionAtual.
        /// </summary>
        private bool _isUsingTransaction;

        protected CLeitoraDb _leitora;
        protected CModificadoraDb _modificadora;

        public enum TipoDb
        {
            Access, SqlServer
        };

        public abstract void open();
        protected abstract void inicializaLeitoraModificadora();

        #region Propriedades

        public CDatabase.TipoDb Tipo
        {
            get { return _tipo; }
        }

        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public virtual string Senha
        {
            get { return _senha; }
            set { _senha = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string Caminho
        {
            get { return _caminho; }
            set { _caminho = value; }
        }

        public CLeitoraDb Leitora
        {
            get { return _leitora; }
        }

        public CModificadoraDb Modificadora
        {
            get { return _modificadora; }
        }

        public string Servidor
        {
            get { return _servidor; }
            set { _servidor = value; }
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Sets defaults and builds the reader and modifier. The connection itself is created only
        /// by open.
        /// </summary>
        public CDatabase(string pPath)
        {
            _caminho = pPath;
            _usuario = "";
            _senha = "";
            _conexao = null;
            _transactionAtual = null;
            inicializaLeitoraModificadora();
        }
        public CDatabase()
        {
            _caminho = "";
            _usuario = "";
            _senha = "";
            _conexao = null;
            _transactionAtual = null;
            inicializaLeitoraModificadora();
        }
        /// <summary>
        /// Each call creates a new connection from the factory and replaces the reference held in
        /// _conexao.
        /// </summary>
        public void open(string pStrConn)
        {
            _conexao = _factory.CreateConnection();

            _conexao.ConnectionString = pStrConn;
            _conexao.Open();
        }
        public void close()
        {
            // A connection that is already closed is left alone.
            if (_conexao.State == ConnectionState.Open)
                _conexao.Close();
        }
        /// <summary>
        /// Needs an open connection, because BeginTransaction on a closed one throws.
        /// </summary>
        public void startTransaction()
        {
            _isUsingTransaction = true;
            _transactionAtual = _conexao.BeginTransaction();
        }
        public void commitTransaction()
        {
            // Does nothing when no transaction was ever started.
            if (_transactionAtual != null)
            {
                _isUsingTransaction = false;
                _transactionAtual.Commit();
            }
        }
        public void rollbackTransaction()
        {
            if (_transactionAtual != null)
            {
                _isUsingTransaction = false;
                _transactionAtual.Rollback();
            }
        }
        /// <summary>
        /// Runs a query and returns every result set in a DataSet. It throws DataException when the
        /// connection is not open.
        /// </summary>
        public DataSet executeSelect(string pSql)
        {
            if (_conexao.State == ConnectionState.Open)
            {
                DbCommand command = _conexao.CreateCommand();
                if (_isUsingTransaction)
                    command.Transaction = _transactionAtual;

                command.CommandText = pSql;

                DbDataAdapter adapter = _factory.CreateDataAdapter();

                adapter.SelectCommand = command;

                DataSet dsResultado = new DataSet();

                adapter.Fill(dsResultado);
                // After Fill, FillSchema adds key and constraint information to the tables that
                // were just filled.
                adapter.FillSchema(dsResultado, SchemaType.Mapped);

                return dsResultado;
            }

            else
                throw new DataException("Banco não conectado!");
        }
        public void execute(string pSql)
        {
            if (_conexao.State == ConnectionState.Open)
            {
                DbCommand command = _conexao.CreateCommand();
                if (_isUsingTransaction)
                    command.Transaction = _transactionAtual;

                command.CommandText = pSql;
                command.ExecuteNonQuery();
            }

            else
                throw new DataException("Banco não conectado!");
        }
        /// <summary>
        /// Unlike close and the execute methods, this also handles a connection that was never
        /// created.
        /// </summary>
        public bool isOpen()
        {
            return _conexao != null && _conexao.State == ConnectionState.Open;
        }
        public void dispose()
        {
            _conexao.Dispose();
        }
        #endregion

        #region Funcoes carregadoras de banco

        /// <summary>
        /// Returns an unopened instance. The caller sets Caminho, Nome and the other properties
        /// before calling open.
        /// </summary>
        public static CDatabase databaseFactory(CDatabase.TipoDb tipo)
        {
            switch (tipo)
            {
                case TipoDb.Access:
                    return new CAccessDatabase();

                case TipoDb.SqlServer:
                    return new CSqlDatabase();

                default:
                    throw new InvalidDatabaseException();
            }
        }
        public static CDatabase.TipoDb getType(string pStr)
        {
            // Matching is exact and case-sensitive, so "mdb" throws InvalidDatabaseException.
            if (pStr.Equals("MDB"))
                return CDatabase.TipoDb.Access;

            if (pStr.Equals("SQLSERVER"))
                return CDatabase.TipoDb.SqlServer;

            throw new InvalidDatabaseException();
        }

        #endregion
    }
}
