// Stands in for the Jet OLE DB engine (System.Data.OleDb.OleDbConnection): the Jet connection string
// names a data file, which is opened as a SQLite file through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        internal SqliteConnection Inner;
        private string connectionString = "";

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get { return connectionString; } set { connectionString = value ?? ""; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return FilePath(); } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        // Data Source with |DataDirectory| resolved and backslashes turned into slashes
        private string FilePath()
        {
            // Only Data Source is read from the Jet string, and Provider and every other keyword
            // are ignored, so the named file must be a SQLite database.
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object v;
            string path = b.TryGetValue("Data Source", out v) ? (string)v : "";
            const string dd = "|DataDirectory|";
            if (path.StartsWith(dd, StringComparison.OrdinalIgnoreCase))
            {
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                path = dir.TrimEnd('\\', '/') + "/" + path.Substring(dd.Length).TrimStart('\\', '/');
            }
            return path.Replace('\\', '/');
        }

        public override void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            Close();
            var b = new SqliteConnectionStringBuilder { DataSource = FilePath(), FailIfMissing = true, BinaryGUID = false };
            var c = new SqliteConnection(b.ConnectionString);
            c.Open();
            Inner = c;
        }

        public override void Close()
        {
            if (Inner == null) return;
            Inner.Dispose();
            Inner = null;
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        /// <summary>
        /// The isolation level is ignored here, unlike OleDbConnection, which passes it on to the
        /// provider.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand("", this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
