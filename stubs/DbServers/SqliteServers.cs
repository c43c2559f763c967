// Stand-in for the two database servers that the wizard names: the Jet (Access) OLE DB provider
// and SQL Server. Neither exists on this machine, and Mono's OleDb cannot open a Jet file. Compiled
// into the wizard, OleDbFactory.Instance and SqlClientFactory.Instance resolve to these factories,
// which hand on to Mono.Data.Sqlite. The Jet one opens the file that "Data Source" names as a
// SQLite file; the SQL Server one keeps each database as "<database>.db" in the folder that
// "server" names. Only the SQL that the wizard issues is translated.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbFactory : QCStubs.SqliteServerFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        private OleDbFactory() : base(true) { }
    }
}

namespace System.Data.SqlClient
{
    public sealed class SqlClientFactory : QCStubs.SqliteServerFactory
    {
        public static readonly SqlClientFactory Instance = new SqlClientFactory();

        private SqlClientFactory() : base(false) { }
    }
}

namespace QCStubs
{
    public abstract class SqliteServerFactory : DbProviderFactory
    {
        private bool jet;

        protected SqliteServerFactory(bool pJet)
        {
            jet = pJet;
        }

        public override DbConnection CreateConnection()
        {
            return new SqliteServerConnection(jet);
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new SqliteServerAdapter();
        }
    }

    class SqliteServerAdapter : DbDataAdapter
    {
    }

    class SqliteServerConnection : DbConnection
    {
        private bool jet;
        private string connectionString;
        internal SqliteConnection inner;

        public SqliteServerConnection(bool pJet)
        {
            jet = pJet;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        /// <summary>The SQLite file that the connection string names.</summary>
        public string FilePath
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                if (jet)
                    return ((string)builder["Data Source"]).Replace('\\', '/');
                return Path.Combine(((string)builder["server"]).Replace('\\', '/'), (string)builder["database"] + ".db");
            }
        }

        /// <summary>
        /// A missing file throws DataException before SQLite is touched, while the real OleDb and
        /// SqlClient connections report open failures with OleDbException or SqlException.
        /// </summary>
        public override void Open()
        {
            if (!File.Exists(FilePath))
                throw new DataException("Database not found: " + FilePath);
            inner = new SqliteConnection("Data Source=" + FilePath);
            inner.Open();
        }

        public override void Close()
        {
            if (inner != null)
                inner.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && inner != null)
                inner.Dispose();
            base.Dispose(disposing);
        }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqliteServerCommand(this);
        }

        public override string Database { get { return FilePath; } }
        public override string DataSource { get { return FilePath; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        /// <summary>
        /// Always throws NotSupportedException, unlike SqlConnection, which switches the open
        /// connection to the named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Runs the wizard's SQL on SQLite: TOP n, VAL(...) and CONVERT(INT, ...) are rewritten;
    /// ALTER COLUMN rebuilds the table with the new column type; an ADD of several columns becomes
    /// one ADD each.
    /// </summary>
    class SqliteServerCommand : DbCommand
    {
        private SqliteServerConnection connection;
        private SqliteTransaction transaction;

        public SqliteServerCommand(SqliteServerConnection pConnection)
        {
            connection = pConnection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqliteServerConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqliteTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            // Parameters and CreateParameter throw NotSupportedException here, unlike SqlCommand
            // and OleDbCommand, which supply a working parameter collection.
            get { throw new NotSupportedException(); }
        }

        protected override DbParameter CreateDbParameter()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Does nothing, unlike SqlCommand, which tries to stop a running command.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        private SqliteCommand inner(string pSql)
        {
            SqliteCommand command = connection.inner.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = pSql;
            return command;
        }

        internal static string translate(string pSql)
        {
            string sql = Regex.Replace(pSql, @"\bVAL\(([^()]*)\)", "CAST($1 AS INTEGER)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bCONVERT\(\s*INT\s*,([^()]*)\)", "CAST($1 AS INTEGER)", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"\bTOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = sql.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value;
            return sql;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return inner(translate(CommandText)).ExecuteReader(behavior);
        }

        public override object ExecuteScalar()
        {
            return inner(translate(CommandText)).ExecuteScalar();
        }

        public override int ExecuteNonQuery()
        {
            Match alter = Regex.Match(CommandText, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+(\S+)\s+(.+?)\s*$", RegexOptions.IgnoreCase);
            if (alter.Success)
                return alterColumn(alter.Groups[1].Value, alter.Groups[2].Value.Trim('[', ']'), alter.Groups[3].Value);

            Match add = Regex.Match(CommandText, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ADD\s+(.+?)\s*$", RegexOptions.IgnoreCase);
            if (add.Success)
            {
                foreach (string column in Regex.Split(add.Groups[2].Value, @",(?![^(]*\))"))
                    inner("ALTER TABLE " + add.Groups[1].Value + " ADD COLUMN " + column).ExecuteNonQuery();
                // Returns 0 after the separate ADD statements, while SqlCommand returns -1 for
                // statements other than INSERT, UPDATE and DELETE.
                return 0;
            }
            return inner(translate(CommandText)).ExecuteNonQuery();
        }

        /// <summary>
        /// SQLite can't change a column's type, so the table is rebuilt from its own CREATE
        /// statement with the column's new type, and its rows are copied over.
        /// </summary>
        private int alterColumn(string pTable, string pColumn, string pType)
        {
            SqliteCommand select = inner("SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name = @table COLLATE NOCASE");
            select.Parameters.AddWithValue("@table", pTable);
            string table, create;
            using (SqliteDataReader reader = select.ExecuteReader())
            {
                if (!reader.Read())
                    throw new DataException("No table " + pTable);
                table = reader.GetString(0);
                create = reader.GetString(1);
            }
            Regex column = new Regex(@"(?<=[(,]\s*)\[?" + Regex.Escape(pColumn) + @"\]?\s+\w+(\s*\(\s*\d+\s*\))?", RegexOptions.IgnoreCase);
            if (!column.IsMatch(create))
                throw new DataException("No column " + pColumn + " in " + table);
            create = column.Replace(create, "[" + pColumn + "] " + pType, 1);
            create = Regex.Replace(create, @"^\s*CREATE\s+TABLE\s+\S+", "CREATE TABLE [" + table + "__alter]", RegexOptions.IgnoreCase);
            inner(create).ExecuteNonQuery();
            inner("INSERT INTO [" + table + "__alter] SELECT * FROM [" + table + "]").ExecuteNonQuery();
            inner("DROP TABLE [" + table + "]").ExecuteNonQuery();
            inner("ALTER TABLE [" + table + "__alter] RENAME TO [" + table + "]").ExecuteNonQuery();
            return 0;
        }
    }
}
