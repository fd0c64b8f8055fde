// Stands in for the Jet OLE DB engine (System.Data.OleDb.OleDbCommand): runs the SQL with its positional
// `?` parameters on the connection's SQLite file through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; } = true;
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
        public new OleDbConnection Connection { get; set; }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        // SQLite runs every command of a connection inside the connection's open transaction
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, while the real OleDbCommand cancels or
        /// prepares the statement through the provider.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(Build(), behavior); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public override int ExecuteNonQuery()
        {
            using (var c = Build()) return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var c = Build()) return c.ExecuteScalar();
        }

        // a SQLite command with the parameter values bound by position
        private SqliteCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            var c = new SqliteCommand(CommandText, Connection.Inner);
            // Only Value is bound, and OleDbType, Size and Direction are ignored; a null Value
            // binds as NULL here, where OleDb reports that the parameter has no value.
            foreach (OleDbParameter p in parameters)
                c.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            return c;
        }
    }
}
