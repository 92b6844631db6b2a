/*
 * Drops a named database: deleteDatabase opens a server connection, runs DROP DATABASE on the
 * bracket-quoted name and closes the connection only if it was opened, reporting any failure as
 * errorId 65535.
 */
using System;
using System.Resources;

namespace DatabaseInstallDll
{
    public class DatabaseDeletor : DatabaseManager
    {
        private const String DB_DROP_DATABASE = "DROP DATABASE";

        public DatabaseDeletor(String sqlServerName, String databaseName, String userName, String password)
            : base(sqlServerName, databaseName, userName, password)
        {
        }

        public bool deleteDatabase(out int errorId)
        {
            TraceHelper.WriteLine("Start delete database {0} on SQL Server {1}", DatabaseName, SqlServerName);

            errorId = 0;
            bool success = true;
            bool connectedToDB = false;

            try
            {
                if (SqlServer.openConnection(false))
                {
                    connectedToDB = true;

                    // Closing brackets are doubled so the name stays one identifier, e.g. a]b
                    // gives DROP DATABASE [a]]b]; a null name yields empty brackets.
                    String DbDropScript = DB_DROP_DATABASE + " [" + (DatabaseName ?? String.Empty).Replace("]", "]]") + "]";

                    // Execute script
                    success = SqlServer.executeScript(DbDropScript);
                    if (!success)
                        errorId = 65535;
                }
                else
                {
                    success = false;
                    errorId = 65535;
                }
            }
            catch(Exception ex)
            {
                TraceHelper.Write(ex);
                success = false;
                errorId = 65535;
            }
            finally
            {
                // Set only after a successful open, so a failed open never leads to
                // closeConnection.
                if(connectedToDB)
                    SqlServer.closeConnection();
            }

            return success;
        }
    }
}
