// Stand-in for SQL Server and its client (System.Data.SqlClient), compiled into PE_DLL_DataAccess_Svcs where
// the OS is not Windows. Only the members that PerformanceDataService calls. A connection opens
// "<Initial Catalog>.sqlite" in the current directory through Mono.Data.Sqlite; a command runs the service's
// T-SQL there, translating only what SQLite lacks: TOP n, table names holding '@', INFORMATION_SCHEMA.COLUMNS.
using System;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal class SqlConnection : IDisposable
    {
        internal SqliteConnection Connection;

        public SqlConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            // Only the Initial Catalog key is read, and FailIfMissing makes Open throw when the
            // file is absent instead of creating an empty database.
            Connection = new SqliteConnection("Data Source=" + builder["Initial Catalog"] + ".sqlite;FailIfMissing=True");
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    internal class SqlParameterCollection
    {
        private SqliteCommand _Command;

        public SqlParameterCollection(SqliteCommand command)
        {
            _Command = command;
        }

        public void AddWithValue(string parameterName, object value)
        {
            // A DateTime is sent as text with whole seconds, so fractions of a second are dropped,
            // whereas SqlClient sends a typed date and time value.
            if (value is DateTime)
                value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            _Command.Parameters.AddWithValue(parameterName, value);
        }
    }

    internal class SqlCommand
    {
        private SqliteCommand _Command;
        private SqlParameterCollection _Parameters;

        public SqlCommand(string commandText, SqlConnection connection)
        {
            _Command = new SqliteCommand(Translate(commandText), connection.Connection);
            _Parameters = new SqlParameterCollection(_Command);
        }

        public SqlParameterCollection Parameters { get { return _Parameters; } }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(_Command.ExecuteReader());
        }

        // T-SQL -> SQLite, outside string literals.
        private static string Translate(string sql)
        {
            string[] parts = sql.Split('\'');
            string limit = "";
            for (int i = 0; i < parts.Length; i += 2)
            {
                Match top = Regex.Match(parts[i], @"\bTOP\s+(\d+)\s", RegexOptions.IgnoreCase);
                if (top.Success)
                {
                    limit = " LIMIT " + top.Groups[1].Value;
                    parts[i] = parts[i].Remove(top.Index, top.Length);
                }
                parts[i] = Regex.Replace(parts[i], @"(?<![\w@])(\w+@\w+)", "\"$1\"");
                parts[i] = parts[i].Replace("INFORMATION_SCHEMA.COLUMNS",
                    "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid AS ORDINAL_POSITION " +
                    "FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table')");
            }
            return String.Join("'", parts) + limit;
        }
    }

    internal class SqlDataReader : IDisposable
    {
        private SqliteDataReader _Reader;

        public SqlDataReader(SqliteDataReader reader)
        {
            _Reader = reader;
        }

        public bool Read()
        {
            return _Reader.Read();
        }

        public object this[int i]
        {
            get { return _Reader[i]; }
        }

        public void Dispose()
        {
            _Reader.Dispose();
        }
    }
}
