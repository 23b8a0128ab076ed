// Stand-in for the OLE DB provider (System.Data.OleDb) over SQLite: no Jet/ACE engine exists here,
// so every call is handed to SQLite through Mono.Data.Sqlite. Only the members the program uses.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Takes an OLE DB connection string and opens the SQLite file named by its Data Source;
    /// the other keys (Provider, Jet OLEDB:Database Password, ...) are ignored.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        private SqliteConnection inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                // Setting the string while open drops the SQLite connection without closing it,
                // where the real OleDbConnection throws InvalidOperationException.
                inner = null;
            }
        }

        public override string DataSource
        {
            get
            {
                var builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                object path;
                if (!builder.TryGetValue("Data Source", out path))
                    return "";
                string text = path.ToString();
                if (Path.DirectorySeparatorChar == '/')
                    text = text.Replace('\\', '/');
                return text;
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string ServerVersion
        {
            // Before the first Open there is no SQLite connection and this throws
            // NullReferenceException; the real class throws InvalidOperationException while
            // closed.
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        public override void Open()
        {
            if (inner == null)
                inner = new SqliteConnection("Data Source=" + DataSource + ";Version=3;");
            try
            {
                inner.Open();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public override void Close()
        {
            if (inner != null)
                inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Transactions are refused here, while the real BeginTransaction starts one on the
            // open connection.
            throw new NotSupportedException();
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && inner != null)
            {
                inner.Dispose();
                inner = null;
            }
            base.Dispose(disposing);
        }
    }
}
