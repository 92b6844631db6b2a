// Stand-in for SQL Server Management Objects (SMO): only the members 010 and 025 call, answered
// from MariaDB's information_schema through the SqlClient stand-in beside this file.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private static readonly Regex BatchSeparator = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        public ServerConnection(SqlConnection sqlConnection) { SqlConnectionObject = sqlConnection; }

        public SqlConnection SqlConnectionObject { get; private set; }

        /// <summary>Seconds a batch may run.</summary>
        public int StatementTimeout { get; set; } = 600;

        /// <summary>Runs the script batch by batch, the batches separated by lines holding only GO.</summary>
        public int ExecuteNonQuery(string sqlCommand)
        {
            int rows = 0;
            foreach (string batch in BatchSeparator.Split(sqlCommand))
            {
                if (batch.Trim().Length == 0)
                    continue;
                using (var command = new SqlCommand(batch, SqlConnectionObject) { CommandTimeout = StatementTimeout })
                    rows += command.ExecuteNonQuery();
            }
            return rows;
        }

        internal List<object[]> Query(string sql, params object[] values)
        {
            var rows = new List<object[]>();
            using (var command = new SqlCommand(sql, SqlConnectionObject))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
            Databases = new DatabaseCollection(serverConnection);
            Information = new Information(serverConnection);
        }

        public ServerConnection ConnectionContext { get; private set; }
        public DatabaseCollection Databases { get; private set; }
        public Information Information { get; private set; }
    }

    public class Information
    {
        private readonly ServerConnection connection;

        internal Information(ServerConnection connection) { this.connection = connection; }

        /// <summary>The database host's network name.</summary>
        public string NetName { get { return (string)connection.Query("SELECT @@hostname")[0][0]; } }
    }

    public class DatabaseCollection
    {
        private readonly ServerConnection connection;

        internal DatabaseCollection(ServerConnection connection) { this.connection = connection; }

        public bool Contains(string name) { return this[name] != null; }

        /// <summary>The database of that name, or null where there is none.</summary>
        public Database this[string name]
        {
            // Each lookup runs a new query, unlike SMO, whose collections are filled once and kept
            // until Refresh is called.
            get
            {
                List<object[]> rows = connection.Query(
                    "SELECT SCHEMA_NAME, DEFAULT_COLLATION_NAME FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @p0", name);
                return rows.Count == 0 ? null : new Database(connection, (string)rows[0][0], (string)rows[0][1]);
            }
        }
    }

    public class Database
    {
        internal Database(ServerConnection connection, string name, string collation)
        {
            Name = name;
            Collation = collation;
            Tables = new TableCollection(connection, name);
        }

        public string Name { get; private set; }
        public string Collation { get; private set; }
        public TableCollection Tables { get; private set; }
    }

    public class TableCollection : IEnumerable
    {
        private readonly ServerConnection connection;
        private readonly string database;

        internal TableCollection(ServerConnection connection, string database)
        {
            this.connection = connection;
            this.database = database;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (object[] row in connection.Query(
                "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @p0 AND TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", database))
                yield return new Table((string)row[0]);
        }
    }

    public class Table
    {
        internal Table(string name) { Name = name; }

        public string Name { get; private set; }
    }
}
