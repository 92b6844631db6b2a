/*
 * Handles SQL Server access for a database installer. It builds encrypted, non-pooled connection
 * strings that use integrated security when both credentials are null and a SQL login otherwise.
 * openConnection creates one shared connection, either to the configured database or to the server
 * alone. readMigrationTable, readSchemaVersion, executeScript and Collation all use that
 * connection, so openConnection must succeed before they are called. IsDatabaseExist and
 * executeMainScript open their own short-lived connections to master instead. Most failures are
 * logged through TraceHelper and returned as false rather than thrown.
 */
using System;
using System.Collections;

using System.Text;
using Microsoft.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Data;

namespace DatabaseInstallDll
{
  public class SqlServer : IDisposable
  {
    /// <summary>
    /// Used as the SMO statement timeout in executeScript, where it is measured in seconds, so a
    /// script may run up to 100 minutes.
    /// </summary>
    private const int TIMEOUT_DEFAULT = 6000;

    #region --Ctor --dtor
    /// <summary>
    /// Ctor. Creates an instance.
    /// </summary>
    /// <param name="lbManager"></param>
    /// <param name="userId"></param>
    /// <param name="password"></param>
    public SqlServer(DatabaseManager lbManager, string userId, string password)
    {
        // No connection is opened here. Passing both credentials as null later selects integrated
        // security in connectionString.
        _logbookConnection = null;
        this.lbManager = lbManager;
        this.userId = userId;

        this.password = password;

    }

    // Public implementation of Dispose pattern callable by consumers.
    public void Dispose()
    {
        Dispose(true);
        // The shared connection has already been released, so the finalizer has nothing left to
        // do.
        GC.SuppressFinalize(this);
    }
    private bool disposed = false;
    // Protected implementation of Dispose pattern.
    private void Dispose(bool disposing)
    {
        // The flag turns repeated Dispose calls into no-ops.
        if (!disposed)
        {
            // The connection object is touched only on an explicit Dispose. When called from the
            // finalizer, disposing is false and only the flag is set.
            if (disposing)
            {
                //Free managed resources
                if (_logbookConnection != null)
                {
                    _logbookConnection.Dispose();
                    TraceHelper.WriteLineToConsole("SqlServer Dispose(bool disposing)");
                }
            }
            disposed = true;
        }
    }

    ~SqlServer()
    {
        Dispose(false);
        TraceHelper.WriteLineToConsole("SqlServer Destructor ~SqlServer");
    }

    #endregion
    #region --check for Sql Server and Connection / DB exist?--
    /// <summary>
    /// Opens the connection.  
    /// </summary>
    /// <returns>true if success</returns>
    public bool openConnection(bool openDatabaseConnection)
    {
        bool retvalue = false;

        try
        {
            // An existing connection is reused and not reopened, and then openDatabaseConnection
            // has no effect. The result only reflects the existing connection's current state.
            if (_logbookConnection == null)
            {
                // True targets lbManager.DatabaseName. False connects to the server with no
                // initial catalog, which works even when that database does not exist yet.
                if (openDatabaseConnection)
                {
                    _logbookConnection = new SqlConnection(connectionString(lbManager.DatabaseName, lbManager.SqlServerName));
                }
                else
                {
                    _logbookConnection = new SqlConnection(connectionString(lbManager.SqlServerName));
                }
                _logbookConnection.Open();
            }


            retvalue = (_logbookConnection.State == System.Data.ConnectionState.Open);
        }
        catch (SqlException e)  // Test SQL-server 
        {
            // Only SqlException is caught here; other exceptions reach the caller. The field is
            // reset to null so the next call builds a fresh connection.
            LastError = e.Message;
            if (_logbookConnection != null)
            {
                _logbookConnection.Close();
            }
            _logbookConnection = null;
            TraceHelper.Write(e);
        }

        return retvalue;
    }

    /// <summary>
    /// Closes the connection.
    /// </summary>
    /// <returns></returns>
    public bool closeConnection()
    {
        bool retvalue = false;

        if (_logbookConnection != null)
        {
            // Returns true only when it closed an open connection. A connection in any other state
            // is left in the field and false is returned.
            if (_logbookConnection.State == System.Data.ConnectionState.Open)
            {
                _logbookConnection.Close();
                _logbookConnection = null;
                retvalue = true;
            }
        }
        return retvalue;
    }

    /// <summary>
    /// Checks if the database exists.
    /// </summary>
    /// <returns></returns>
    public bool IsDatabaseExist()
    {
        bool retvalue;
        // Uses its own connection to master, independent of the shared one, so it works whether or
        // not the target database exists. Exceptions from Open reach the caller.
        using (SqlConnection sqlServerConnection = new SqlConnection(connectionString("master",lbManager.SqlServerName)))
        {
            sqlServerConnection.Open();
            retvalue = new Server(new ServerConnection(sqlServerConnection)).Databases.Contains(lbManager.DatabaseName);
            sqlServerConnection.Close();
        }

        return retvalue;

    }

    #endregion
    #region --reading metatables--
    public bool readMigrationTable(ArrayList scriptNames)
    {
        bool retvalue = false;
        // Needs a prior successful openConnection. If the connection is not open, it returns false
        // and leaves the list unchanged.
        if (_logbookConnection.State == System.Data.ConnectionState.Open)
        {
            // Steps are appended in Step order; an empty table is no error, as a version may queue
            // no steps.
            using (var command = new SqlCommand("select ScriptName from MigrationSteps order by Step", _logbookConnection))
            {

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Names are appended to the caller's list, which is not cleared first.
                            scriptNames.Add(reader.GetString(0));
                        }

                        retvalue = true;
                        reader.Close();
                    }
                }
            }
        }
        return retvalue;
    }
    
    public bool readSchemaVersion(out int  schemaVersion)
    {
        bool retvalue = false;
        // Zero stands for an unknown version and is what the caller sees on every failure path.
        schemaVersion = 0;
        if (_logbookConnection.State ==  System.Data.ConnectionState.Open)
        {
            SqlCommand command = new SqlCommand("select Value from MetaAttributes where Name = 'SchemaVersion'", _logbookConnection);
            try
            {
                // Make sure there is a database table
                ServerConnection connectionContext = new ServerConnection(_logbookConnection);
                Microsoft.SqlServer.Management.Smo.Server sqlServer = new Microsoft.SqlServer.Management.Smo.Server(connectionContext);
                bool metaAttributesExist = false;

                // Inspects the tables of lbManager.DatabaseName through SMO over the shared
                // connection.
                foreach (Table t in sqlServer.Databases[lbManager.DatabaseName].Tables)
                {
                    // Table names match in any case, as the server matches them.
                    if (string.Equals(t.Name, "MetaAttributes", StringComparison.OrdinalIgnoreCase))
                    {
                        metaAttributesExist = true;
                        break;
                    }
                }

                if (!metaAttributesExist)
                {
                    // No metatable => no database, although the database exists
                    TraceHelper.WriteLine("Table {0} does not exist. Upgrade from the beginning!", "MetaAttributes");

                    // Returns false while schemaVersion is still 0.
                    return false;
                }
                SqlDataReader reader = command.ExecuteReader();
                try
                { 
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // If several rows match, the last one wins. A non-numeric value throws
                            // FormatException, which the inner catch logs, keeping the version
                            // read so far.
                            schemaVersion = Int32.Parse(reader.GetString(0));
                        }
                    }
                }
                catch(Exception ex)
                {
                    TraceHelper.Write(ex);
                }
                finally
                {
                    if (reader !=null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
            }

            // For example, a stored "12" gives 12 and returns true. A stored "0", no row or a
            // parse failure gives false.
            retvalue = (schemaVersion != 0);

           
        }

        return retvalue;

    }


    #endregion
    #region --executing scripts--
    public bool executeMainScript(string script)
    {
        bool retvalue = false;
        SqlConnection connection = null;
        try
        {
            // Runs on its own connection with master as initial catalog, so it can run before the
            // target database exists and leaves the shared connection untouched.
            connection = new SqlConnection(connectionString("master",lbManager.SqlServerName));
            connection.Open();
            retvalue = executeScript(connection, script);
        }
        catch (Exception ex)
        {
            TraceHelper.Write(ex);
        }
        finally
        {
            if (connection != null)
            {
                // Closed in finally, so the connection is released even when the script fails.
                connection.Close();
            }

        }
        return retvalue;
    }

    public bool executeScript(string script)
    {
      // Uses the shared connection, which openConnection must have opened.
      return executeScript(_logbookConnection, script);
    }

    private static bool executeScript(SqlConnection connection, string script)
    {
        // A connection that is not open returns false without running anything.
        bool retvalue = (connection.State == System.Data.ConnectionState.Open);

        if (retvalue)
        {
            try
            {
                ServerConnection server= new ServerConnection(connection);
                Microsoft.SqlServer.Management.Smo.Server sqlServer = new Microsoft.SqlServer.Management.Smo.Server(server);
                sqlServer.ConnectionContext.StatementTimeout = TIMEOUT_DEFAULT;
                // SMO's ServerConnection.ExecuteNonQuery splits the script into batches at GO
                // separators, so multi-batch scripts run as a whole. Any failure is logged and
                // turned into false.
                sqlServer.ConnectionContext.ExecuteNonQuery(script);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                retvalue = false;
            }
        }

        return retvalue;
    }
    #endregion

    public string Collation
    {
        get
        {
            // Reads the target database's collation through SMO over the shared connection, which
            // must be open.
            ServerConnection con = new ServerConnection(_logbookConnection);
            Microsoft.SqlServer.Management.Smo.Server server = new Microsoft.SqlServer.Management.Smo.Server(con);

            return server.Databases[lbManager.DatabaseName].Collation;
        }

    }
    #region Connection String
    public string connectionString(string dbName, string server)
    {
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
        // With pooling off, Close ends the physical connection instead of returning it to a pool.
        builder.Pooling = false;
        builder.DataSource = server;
        builder.InitialCatalog = dbName;
        builder.TrustServerCertificate = false;
        // Combined with TrustServerCertificate false, the server's certificate must pass
        // validation or Open fails.
        builder.Encrypt = true;

        // Integrated security is chosen only when both values are null. For example, userId "sa"
        // with a null password gives SQL authentication without a password.
        if (userId == null && password == null)
        {
            builder.IntegratedSecurity = true;
        }
        else
        {
            builder.IntegratedSecurity = false;
            builder.UserID = userId;
            builder.Password = password;

        }
        
        return builder.ConnectionString;
    }

    /// <summary>
    /// Without InitialCatalog, the session starts in the login's default database.
    /// </summary>
    public string connectionString(string server)
    {
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
        builder.Pooling = false;
        builder.DataSource = server;
        builder.TrustServerCertificate = false;
        builder.Encrypt = true;

        if (userId == null && password == null)
        {
            builder.IntegratedSecurity = true;
        }
        else
        {
            builder.IntegratedSecurity = false;
            builder.UserID = userId;
            builder.Password = password;

        }

        return builder.ConnectionString;

    }

    public string connectionString()
    {
        // Targets master on the local default instance.
        return connectionString("master", "(LOCAL)");
    }
    #endregion

    #region Member properties
    /// <summary>
    /// Set only by openConnection when a SqlException occurs.
    /// </summary>
    public string LastError { get { return lastError; } set { lastError = value; } }
    #endregion
    #region Memberfields

    /// <summary>
    /// The shared connection. It is null until openConnection succeeds and again after
    /// closeConnection or a failed open.
    /// </summary>
    private SqlConnection _logbookConnection;

    readonly DatabaseManager lbManager;

    string lastError = string.Empty;

    readonly string userId;

    readonly string password;
    #endregion
  }

  internal enum ErrorCode
  {
    /// <summary>
    /// Error codes are negative, except eInternalError.
    /// </summary>
    eFormatException = -1,
    /// <summary>
    /// invalid script
    /// </summary>
    eInvalidScript = -2,
    /// <summary>
    /// database not created
    /// </summary>
    eDatabaseNotCreated = -3,
    /// <summary>
    /// No existing database
    /// </summary>
    eNoDatabaseExisting = -4,
    /// <summary>
    /// Database already exists
    /// </summary>
    eDatabaseExist = -5,
    eDatabaseStructureInvalid = -6,

    /// <summary>
    /// Equals 65535, the only positive value.
    /// </summary>
    eInternalError = ushort.MaxValue
  }
}
