// Stand-in for the OLE DB provider (System.Data.OleDb) over SQLite: runs the command text on
// SQLite after AccessSql has turned the few Access-SQL forms the program uses into SQLite SQL.
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private string commandText = "";
        private OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout { get; set; } = 30;

        /// <summary>
        /// CommandType is kept, but BuildCommand always runs the text as SQL, so StoredProcedure or
        /// TableDirect change nothing here, unlike the real provider.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            // Reading or setting Transaction throws NotSupportedException in this stub, where the
            // real OleDbCommand accepts a transaction of its connection.
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public new OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = BuildCommand())
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex);
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand command = BuildCommand();
            try
            {
                return new OleDbDataReader(command, command.ExecuteReader(behavior));
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        /// <summary>
        /// Prepare and Cancel do nothing in this stub; the real provider prepares the command on
        /// the data source or tries to stop a running one.
        /// </summary>
        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Translates the text and binds the parameters by position: the n-th placeholder
        /// (? or @name) gets the n-th parameter, whatever its name.
        /// </summary>
        private SqliteCommand BuildCommand()
        {
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            int slots;
            string sql = AccessSql.Translate(commandText, out slots);
            if (slots > parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.");
            var command = new SqliteCommand(sql, connection.Inner);
            for (int i = 0; i < slots; i++)
                command.Parameters.AddWithValue("@p" + i, ToSqlite(parameters[i].Value));
            return command;
        }

        private static object ToSqlite(object value)
        {
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is DateTime)
                return ((DateTime)value).ToString(AccessSql.DateFormat, CultureInfo.InvariantCulture);
            return value;
        }
    }
}
