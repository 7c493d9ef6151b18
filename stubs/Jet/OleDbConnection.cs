// Stand-in for System.Data.OleDb (Jet 4.0), which cannot run here: hands on to SQLite through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Opens the SQLite file named by "Data Source" in the Jet connection string. A missing file is
    /// created, with its folder, from the schema script POOrgData.sql beside the program.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        private readonly string connectionString;
        private SqliteConnection sqlite;
        internal string DataFile;
        // Closing the connection closes the readers left open on it, as with Jet.
        internal readonly System.Collections.Generic.List<OleDbDataReader> Readers = new System.Collections.Generic.List<OleDbDataReader>();

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (sqlite != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            DataFile = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim().Replace('\\', '/');
            string script = null;
            if (!File.Exists(DataFile))
            {
                script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "POOrgData.sql"));
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DataFile)));
            }
            // WAL: a reader left open on one connection must not block writes on another.
            sqlite = new SqliteConnection("Data Source=" + DataFile + ";Journal Mode=WAL");
            sqlite.Open();
            if (script != null)
            {
                using (SqliteTransaction transaction = sqlite.BeginTransaction())
                using (SqliteCommand command = new SqliteCommand(script, sqlite))
                {
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
        }

        public void Close()
        {
            if (sqlite != null)
            {
                Readers.ForEach(r => r.Close());
                Readers.Clear();
                sqlite.Dispose();
                sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(OleDbCommand.Run(() => OpenSqlite().BeginTransaction()));
        }

        internal SqliteConnection OpenSqlite()
        {
            if (sqlite == null)
            {
                throw new InvalidOperationException("The connection's current state is closed.");
            }
            return sqlite;
        }
    }

    public sealed class OleDbTransaction
    {
        private readonly SqliteTransaction transaction;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            this.transaction = transaction;
        }

        public void Commit()
        {
            OleDbCommand.Run(() => { transaction.Commit(); return 0; });
        }

        public void Rollback()
        {
            OleDbCommand.Run(() => { transaction.Rollback(); return 0; });
        }
    }

    /// <summary>
    /// Carries Jet's message texts, which the program compares: "Data type mismatch in criteria
    /// expression.", "Overflow", and SQLite's own message for any other engine error.
    /// </summary>
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }
}
