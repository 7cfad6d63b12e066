/*
 * Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement. It
 * holds only the members that the forms and DAL call and hands the work to SQLite through
 * Mono.Data.Sqlite. The database file is the Data Source of the connection string, its
 * backslashes read as folder separators. A missing file is created, and a script of the same
 * name ending in .sql beside it is run into it first. As in OLE DB, ? placeholders take the
 * parameters in the order they were added; their names are not used.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;
        readonly string DatabaseFile;

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    DatabaseFile = pair[1].Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            if (DatabaseFile == null)
                throw new ArgumentException("The connection string names no Data Source.");
            Sqlite = new SqliteConnection("Data Source=" + DatabaseFile);
        }

        internal bool IsOpen
        {
            get { return Sqlite.State == ConnectionState.Open; }
        }

        public void Open()
        {
            bool created = !File.Exists(DatabaseFile);
            Sqlite.Open();
            string script = Path.ChangeExtension(DatabaseFile, ".sql");
            if (created && File.Exists(script))
            {
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(script), Sqlite))
                    command.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    internal class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    internal class OleDbCommand
    {
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(CommandText, Connection.Sqlite);
            foreach (object value in Parameters.Values)
                command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(ToSqlite().ExecuteReader());
        }
    }

    internal class OleDbDataReader
    {
        readonly SqliteDataReader Reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            Reader = reader;
        }

        public object this[int ordinal]
        {
            get { return Reader[ordinal]; }
        }

        public bool Read()
        {
            return Reader.Read();
        }

        public void Close()
        {
            Reader.Close();
        }
    }

    internal class OleDbDataAdapter
    {
        readonly OleDbCommand SelectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        /// <summary>
        /// Like OLE DB's, opens a closed connection itself and closes it again afterwards.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = !connection.IsOpen;
            if (opened)
                connection.Open();
            try
            {
                using (SqliteCommand command = SelectCommand.ToSqlite())
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
                    return adapter.Fill(dataSet);
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }
    }
}
