/*
 * Creates a new database and then brings its schema up to a target version. createDatabase stops
 * if the database already exists. Otherwise it walks the versions listed in Metadata for the
 * database type, and for each one runs that version's create script through createDB, opens a
 * connection and runs the options script if one is produced. Afterwards a new DatabaseUpgrader,
 * built with the same server, database, credentials, collation and type, takes over, and its
 * result and error code become this call's result.
 */
using System;
using Bis.Core;

namespace DatabaseInstallDll
{
    public class DatabaseCreator : DatabaseScriptHelper
    {
        private const String ID_SCR_ADDLOGINS       = "addLogins.sql";
        private const String ID_SCR_CREATETABLES    = "createTables.sql";
        private const String ID_SCR_FINALISE        = "finalise.sql";
        
        private String _physicalPath;
        private String _fileName;
        private int _dbSize;
        private int _logSize;

        public DatabaseCreator(String sqlServerName, String databaseName, String physicalPath, String fileName, int dbSizeInMB, int logSizeInMb, String userName, String password, String collation, String databaseType, int schemaVersion)
            : base(sqlServerName, databaseName, userName, password, collation, databaseType, schemaVersion)
        {
            _physicalPath = physicalPath;
            _fileName = fileName;
            _dbSize = dbSizeInMB;
            _logSize = logSizeInMb;
        }

        public string PhysicalPath
        {
            get { return _physicalPath; }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        public int DbSize
        {
            get { return _dbSize; }
        }

        public int LogSize
        {
            get { return _logSize; }
        }

        /// <summary>
        /// Returns true on success. On failure errorId is -5 when the database already exists, -3
        /// when a create script fails, 65535 for connection, options-script or unexpected errors,
        /// or else whatever the upgrader reports.
        /// </summary>
        public bool createDatabase(out int errorId)
        {
            TraceHelper.WriteLine("Start createDatabase {0}", DatabaseType);

            errorId = 0;
            bool success = true;

            try
            {
                int oldSchemaVersion = 0;
                
                // Checked before any script runs, so for an existing database no create or options
                // script is executed.
                if (SqlServer.IsDatabaseExist() == true)
                {
                    TraceHelper.WriteError("DBInstall | createDatabase - database already exists! Instance={0}, Database={1}, Type={2}", SqlServerName, DatabaseName, DatabaseType);
                    errorId = -5;
                    return false;
                }

                foreach (int sotedVersion in Metadata[DatabaseType].SortedVersions)
                {
                    TraceHelper.WriteLine("DBInstall | createDatabase - try to call create db script with version '{0}' - old: '{1}' new: '{2}'", sotedVersion.ToString(), oldSchemaVersion.ToString(), NewSchemaVersion.ToString());

                    // create database script
                    if (!createDB(sotedVersion, out errorId))
                    {
                        // Whatever code createDB left is replaced by -3.
                        errorId = -3;
                        return false;
                    }

                    if (!SqlServer.openConnection(true))
                    {
                        errorId = 65535;
                        return false;
                    }

                    // create schema version routine
                    String scriptToExecute = null;
                    // The options script is optional: when none is produced, the loop moves on to
                    // the next version without an error.
                    if (createDbOptionsScript(sotedVersion, out scriptToExecute, out errorId))
                    {
                        if (!SqlServer.executeScript(scriptToExecute))
                        {
                            errorId = 65535;
                            return false;
                        }
                    }
                }

                TraceHelper.WriteLine("DBInstall | createDatabase - database created. Start upgrade process.");

                // upgrade script
                DatabaseUpgrader upgrader = new DatabaseUpgrader(SqlServerName, DatabaseName, SqlUserName, SqlPassword, Collation, DatabaseType, NewSchemaVersion);
                // Passes on the linked-database info. The finally block below still runs after
                // upgradeDatabase returns and closes this object's connection.
                upgrader.LinkedDBInfoImpl = LinkedDBInfoImpl;
                return upgrader.upgradeDatabase(out errorId);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                success = false;
                errorId = 65535;
            }
            finally
            {
                SqlServer.closeConnection();
            }

            return success;
        }

        /// <summary>
        /// Returns true both when the create script ran and when createScript yields no script for
        /// the version. errorId starts at 65535 and then holds whatever createScript sets.
        /// </summary>
        private bool createDB(int schemaVersion, out int errorId)
        {
            errorId = 65535;
            // Values handed to createScript in this order; sizes become strings, e.g. "500" and
            // "100" for 500 MB data and 100 MB log.
            string[] parameters = { this.DatabaseName, this.PhysicalPath, this.FileName, this.DbSize.ToString(), this.LogSize.ToString(), this.Collation };
            String scriptToExecute = null;

            // no create script for this version: nothing to do
            if (!createScript(schemaVersion, ID_CREATE_DB_SCRIPT, parameters, out scriptToExecute, out errorId))
                return true;

            // Execute script
            return SqlServer.executeMainScript(scriptToExecute);
        }
    }
}
