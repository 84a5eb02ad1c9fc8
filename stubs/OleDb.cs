// Stand-in for the Jet OLE DB provider: the script databases (.scx, .fir) are SQLite files here.
// These classes shadow System.Data.OleDb and hand the SQL unchanged to SQLite.
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection connection;

        /// <summary>
        /// Only the Data Source key is read, with backslashes turned into the platform separator,
        /// and it is opened as a SQLite version 3 file; the Provider and every other key are
        /// dropped, whereas System.Data.OleDb hands the string to the named OLE DB provider.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            string file = "";
            foreach (string part in connectionString.Split(';'))
            {
                if (part.Trim().StartsWith("Data Source=", StringComparison.OrdinalIgnoreCase))
                {
                    file = part.Trim().Substring("Data Source=".Length).Replace('\\', Path.DirectorySeparatorChar);
                }
            }
            connection = new SqliteConnection("Data Source=" + file + ";Version=3");
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }
    }

    public class OleDbCommand
    {
        private SqliteCommand command;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            command = new SqliteCommand(sql, connection.connection);
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(command.ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public string GetName(int i)
        {
            return reader.GetName(i);
        }

        public int GetOrdinal(string name)
        {
            return reader.GetOrdinal(name);
        }

        public DataTable GetSchemaTable()
        {
            return reader.GetSchemaTable();
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
