// Stand-in for System.Data.OleDb (Jet 4.0), which cannot run here: hands on to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A Jet command: its text is translated by JetSql and its "?" markers are bound, by position,
    /// to Parameters, each converted to the type of the column it stands for.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() : this(null, null, null)
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText, connection, null)
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = Build();
            OleDbDataReader reader = new OleDbDataReader(Run(() => command.ExecuteReader()), command);
            Connection.Readers.Add(reader);
            return reader;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
            {
                return Run(() => command.ExecuteNonQuery());
            }
        }

        public void Dispose()
        {
        }

        // Commands on a connection run inside its open transaction, as SQLite has one per connection.
        internal SqliteCommand Build()
        {
            SqliteCommand command = new SqliteCommand(Connection.OpenSqlite());
            command.CommandText = JetSql.Translate(CommandText, Connection, Parameters.Values, command.Parameters);
            return command;
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }
    }

    /// <summary>The names are ignored: the k-th parameter binds the k-th "?".</summary>
    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    /// <summary>
    /// Values as Jet gives them: DATETIME as DateTime, INTEGER as long, REAL as double (Mono.Data.Sqlite
    /// would give REAL as float, losing money digits).
    /// </summary>
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;
        private readonly SqliteCommand command;

        internal OleDbDataReader(SqliteDataReader reader, SqliteCommand command)
        {
            this.reader = reader;
            this.command = command;
        }

        public object this[string name]
        {
            get { return this[reader.GetOrdinal(name)]; }
        }

        internal object this[int ordinal]
        {
            get
            {
                object value = reader.GetValue(ordinal);
                return value is float ? reader.GetDouble(ordinal) : value;
            }
        }

        public bool Read()
        {
            return OleDbCommand.Run(() => reader.Read());
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        // Loads the rows into a new table named "Table", as DbDataAdapter.Fill does.
        internal int Fill(DataSet dataSet)
        {
            DataTable table = dataSet.Tables.Add("Table");
            for (int i = 0; i < reader.FieldCount; i++)
            {
                Type type = reader.GetFieldType(i);
                table.Columns.Add(reader.GetName(i), type == typeof(float) ? typeof(double) : type);
            }
            object[] row = new object[reader.FieldCount];
            while (Read())
            {
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = this[i];
                }
                table.Rows.Add(row);
            }
            return table.Rows.Count;
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            using (OleDbDataReader reader = SelectCommand.ExecuteReader())
            {
                return reader.Fill(dataSet);
            }
        }
    }
}
