// Stand-in for SQL Server's client library (Microsoft.Data.SqlClient): only the members the program
// calls, handing on to MySqlConnector and MariaDB (each session in sql_mode MSSQL and
// NO_BACKSLASH_ESCAPES, so [name] quoting works and backslashes in strings stand as they are).
// SQL Server's "master" catalogue is the server itself here (no default database), and the extended
// procedures xp_fixeddrives and xp_subdirs answer from this machine's file system, which is the
// database host.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// The properties read only the exact key names below, though case does not matter, so a string
    /// that uses a synonym such as "Server", "Database" or "UID" leaves DataSource, InitialCatalog
    /// or UserID empty here; SqlClient maps those synonyms.
    /// </summary>
    public sealed class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlConnectionStringBuilder() { }
        public SqlConnectionStringBuilder(string connectionString) { ConnectionString = connectionString ?? ""; }

        public string DataSource { get { return Get("Data Source", ""); } set { this["Data Source"] = value; } }
        public string InitialCatalog { get { return Get("Initial Catalog", ""); } set { this["Initial Catalog"] = value; } }
        public string UserID { get { return Get("User ID", ""); } set { this["User ID"] = value; } }
        public string Password { get { return Get("Password", ""); } set { this["Password"] = value; } }
        /// <summary>
        /// bool.Parse throws on "SSPI" or "yes", which SqlClient accepts for Integrated Security.
        /// </summary>
        public bool IntegratedSecurity { get { return bool.Parse(Get("Integrated Security", "False")); } set { this["Integrated Security"] = value; } }
        public bool Pooling { get { return bool.Parse(Get("Pooling", "True")); } set { this["Pooling"] = value; } }
        public bool Encrypt { get { return bool.Parse(Get("Encrypt", "True")); } set { this["Encrypt"] = value; } }
        public bool TrustServerCertificate { get { return bool.Parse(Get("TrustServerCertificate", "False")); } set { this["TrustServerCertificate"] = value; } }

        private string Get(string key, string fallback)
        {
            object value;
            return TryGetValue(key, out value) ? Convert.ToString(value) : fallback;
        }

        /// <summary>The same settings for MySqlConnector: "[tcp:]host[\instance][,port]" names the server.</summary>
        internal string ToMySql()
        {
            var my = new MySqlConnectionStringBuilder
            {
                Pooling = Pooling,
                Database = string.Equals(InitialCatalog, "master", StringComparison.OrdinalIgnoreCase) ? "" : InitialCatalog,
                // MariaDB offers TLS only where it is set up with a certificate.
                SslMode = MySqlSslMode.Preferred,
            };
            if (IntegratedSecurity)
            {
                // The operating system's user, through the server's socket.
                my.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
                my.Server = "/run/mysqld/mysqld.sock";
                my.UserID = Environment.UserName;
            }
            else
            {
                string[] hostPort = DataSource.Split(',');
                // The instance name after a backslash is dropped: "tcp:db1\SQLEXPRESS,1433" gives
                // server "db1" and port 1433. SqlClient would resolve a named instance to its own
                // port. Without a port, MySqlConnector's default of 3306 applies, not SQL Server's
                // 1433.
                string host = hostPort[0].Split('\\')[0].Trim();
                my.Server = host.Substring(host.IndexOf(':') + 1);
                if (hostPort.Length > 1)
                    my.Port = uint.Parse(hostPort[1].Trim());
                my.UserID = UserID;
                my.Password = Password;
            }
            return my.ConnectionString;
        }
    }

    public sealed class SqlException : DbException
    {
        /// <summary>
        /// Only the message is kept. SqlClient's SqlException also carries Number, Errors and the
        /// server's error details, and none of the MySqlException's code reaches them here.
        /// </summary>
        internal SqlException(string message) : base(message) { }

        internal static T Run<T>(Func<T> call)
        {
            try { return call(); }
            catch (MySqlException ex) { throw new SqlException(ex.Message); }
        }

        internal static void Run(Action call)
        {
            Run(() => { call(); return 0; });
        }
    }

    public sealed class SqlConnection : DbConnection
    {
        private string connectionString = "";

        public SqlConnection() : this("") { }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        internal MySqlConnection Inner { get; private set; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                Inner = new MySqlConnection(new SqlConnectionStringBuilder(connectionString).ToMySql());
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return new SqlConnectionStringBuilder(connectionString).DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            SqlException.Run(() =>
            {
                Inner.Open();
                // T-SQL's reading of the text: [name] quoting, backslashes standing as they are.
                using (var mode = new MySqlCommand("SET SESSION sql_mode = 'MSSQL,NO_BACKSLASH_ESCAPES'", Inner))
                    mode.ExecuteNonQuery();
            });
        }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { SqlException.Run(() => Inner.ChangeDatabase(databaseName)); }

        public new SqlTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.Unspecified); }
        public new SqlTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return new SqlTransaction(this, SqlException.Run(() => Inner.BeginTransaction(isolationLevel)));
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(isolationLevel); }

        protected override DbCommand CreateDbCommand() { return new SqlCommand(null, this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlTransaction : DbTransaction
    {
        private readonly SqlConnection connection;

        internal SqlTransaction(SqlConnection connection, MySqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal MySqlTransaction Inner { get; private set; }
        public new SqlConnection Connection { get { return connection; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit() { SqlException.Run(() => Inner.Commit()); }
        public override void Rollback() { SqlException.Run(() => Inner.Rollback()); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Parameters are MySqlConnector's (AddWithValue("@name", value)).</summary>
    public sealed class SqlCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private SqlConnection connection;
        private SqlTransaction transaction;

        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) : this(cmdText) { Connection = connection; }
        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        public override bool DesignTimeVisible { get; set; }

        public new SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; inner.Connection = value == null ? null : value.Inner; }
        }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlConnection)value; } }

        public new SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; inner.Transaction = value == null ? null : value.Inner; }
        }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlTransaction)value; } }

        public new MySqlParameterCollection Parameters { get { return inner.Parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { SqlException.Run(() => inner.Prepare()); }

        public new SqlDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            // Only ExecuteReader answers the two extended procedures from this machine;
            // ExecuteNonQuery and ExecuteScalar send such text on to MariaDB.
            return new SqlDataReader(HostProcedures.Answer(this) ?? SqlException.Run(() => inner.ExecuteReader(behavior)));
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public override int ExecuteNonQuery() { return SqlException.Run(() => inner.ExecuteNonQuery()); }
        public override object ExecuteScalar() { return SqlException.Run(() => inner.ExecuteScalar()); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlDataReader : DbDataReader
    {
        private readonly DbDataReader inner;

        internal SqlDataReader(DbDataReader inner) { this.inner = inner; }

        public override bool Read() { return SqlException.Run(() => inner.Read()); }
        public override bool NextResult() { return SqlException.Run(() => inner.NextResult()); }
        public override void Close() { inner.Close(); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }

        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }

        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override System.Collections.IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// SQL Server's extended procedures that 025 calls, answered from the database host's file system
    /// (this machine): the root file system is drive C, so "C:\var\lib\" is /var/lib.
    /// </summary>
    internal static class HostProcedures
    {
        /// <summary>
        /// Only a bare procedure name matches, optionally after EXEC or EXECUTE. A qualified name
        /// such as master..xp_subdirs, which SQL Server accepts, goes on to MariaDB.
        /// </summary>
        private static readonly Regex Call = new Regex(@"^\s*(?:EXEC(?:UTE)?\s+)?(xp_fixeddrives|xp_subdirs)\b\s*(.*?)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        internal static DbDataReader Answer(SqlCommand command)
        {
            Match call = Call.Match(command.CommandText ?? "");
            if (!call.Success)
                return null;
            var table = new DataTable();
            try
            {
                if (string.Equals(call.Groups[1].Value, "xp_fixeddrives", StringComparison.OrdinalIgnoreCase))
                {
                    table.Columns.Add("drive", typeof(string));
                    table.Columns.Add("MB free", typeof(int));
                    // There is one row, for drive C, with the free space of the root file system,
                    // where SQL Server lists every fixed drive. With 5 GiB free, 5368709120 /
                    // 1048576 gives 5120.
                    table.Rows.Add("C", (int)(new DriveInfo("/").AvailableFreeSpace / (1024 * 1024)));
                }
                else
                {
                    // The text after the procedure name is taken as a parameter's name, so
                    // "xp_subdirs @dir" reads the value of @dir. A literal path, which SQL Server
                    // takes, is not read as a path.
                    string dir = Convert.ToString(command.Parameters[call.Groups[2].Value].Value);
                    table.Columns.Add("subdirectory", typeof(string));
                    foreach (string sub in Directory.GetDirectories(LocalPath(dir)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal))
                        table.Rows.Add(sub);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                throw new SqlException(ex.Message);
            }
            return table.CreateDataReader();
        }

        /// <summary>"C:\var\lib\" gives "/var/lib".</summary>
        internal static string LocalPath(string windowsPath)
        {
            // The drive letter is dropped, so "D:\data" also gives "/data".
            return "/" + windowsPath.Substring(windowsPath.IndexOf(':') + 1).Replace('\\', '/').Trim('/');
        }
    }
}
