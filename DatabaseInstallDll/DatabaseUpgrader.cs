/*
 * Upgrades an existing database's schema from its recorded version to a target version.
 * upgradeDatabase opens a connection, takes Collation from the server and reads the current schema
 * version. Then, for each version from Metadata above that and not above the target, it runs the
 * version's meta-objects script and the scripts named in the migration table. Each migration entry
 * is a report, a script taken from a DLL, or an SQL script, and its row is deleted once it has
 * been handled. The finally block closes the connection on every path, including early returns.
 */
using System;
using System.Collections;

namespace DatabaseInstallDll
{
    public class DatabaseUpgrader : DatabaseScriptHelper
    {
        public DatabaseUpgrader(String sqlServerName, String databaseName, String userName, String password, String collation, String databaseType, int schemaVersion)
            : base(sqlServerName, databaseName, userName, password, collation, databaseType, schemaVersion)
        {
        }

        /// <summary>
        /// Returns true when all steps pass. errorId is -4 for no connection, -6 for a schema
        /// version of -1, -2 for a failed migration script and 65535 for other failures.
        /// </summary>
        public bool upgradeDatabase(out int errorId)
        {
            TraceHelper.WriteLine("Start upgradeDatabase {0}", DatabaseType);

            errorId = 0;
            bool success = true;

            try
            {
                int oldSchemaVersion = 0;

                if (!SqlServer.openConnection(true))
                {
                    TraceHelper.WriteError("Can not connect to database! Instance={0}, Database={1}, Type={2}", SqlServerName, DatabaseName, DatabaseType);
                    errorId = -4;
                    return false;
                }

                // read collation
                TraceHelper.WriteLine("DBInstall | upgradeDatabase - try to get Collation. Instance={0}, Database={1}, Type={2}", SqlServerName, DatabaseName, DatabaseType);
                // Replaces the collation given to the constructor with the one the server reports,
                // before any script is built.
                Collation = SqlServer.Collation;

                SqlServer.readSchemaVersion(out oldSchemaVersion);

                // is DB VERSION correct?
                if (oldSchemaVersion == -1)
                {
                    TraceHelper.WriteError("Database has wrong structure! Schema Version is -1. Instance={0}, Database={1}, Type={2}", SqlServerName, DatabaseName, DatabaseType);
                    errorId = -6;
                    return false;
                }

                String scriptToExecute = null;

                foreach (int sortedVersion in Metadata[DatabaseType].SortedVersions)
                {
                    // Only versions in the range (old, new] run, e.g. old 3 and new 5 with
                    // versions 1 to 6 run just 4 and 5. A database already at the target runs
                    // nothing and returns true.
                    if (sortedVersion > oldSchemaVersion && sortedVersion <= NewSchemaVersion)
                    {
                        // read sql script from meta object table
                        TraceHelper.WriteLine("DBInstall | upgradeDatabase - try to upgrade db with versions '{0}' - old: '{1}' new: '{2}'", sortedVersion.ToString(), oldSchemaVersion.ToString(), NewSchemaVersion.ToString());
                        scriptToExecute = null;
                        // A missing meta-objects script is not an error; the migration table is
                        // still read for this version.
                        if (createMetaObjectsScript(sortedVersion, out scriptToExecute, out errorId))
                        {
                            if (!SqlServer.executeScript(scriptToExecute))
                            {
                                TraceHelper.WriteError("DBInstall | upgradeDatabase - can not execute migration steps script!");
                                TraceHelper.WriteLine("DBInstall | upgradeDatabase - script '{0}' - error: '{1}'", scriptToExecute, errorId.ToString());
                                errorId = 65535;
                                return false;
                            }
                        }

                        // read migration table
                        TraceHelper.WriteLine("DBInstall | upgradeDatabase - try to read migration steps and execute scripts");

                        // A new list for each version, filled by readMigrationTable with the names
                        // of the scripts to run.
                        ArrayList listMigrationScriptNames = new ArrayList();
                        success = SqlServer.readMigrationTable(listMigrationScriptNames);
                        if (!success)
                        {
                            errorId = 65535;
                            return false;
                        }

                        // Execute migration scripts
                        foreach (String scriptName in listMigrationScriptNames)
                        {
                            // is report file
                            if (scriptName.LastIndexOf(".rdl") == scriptName.Length - 4)
                            {
                                // The suffix is tested by position, e.g. report.rdl has length 10
                                // and .rdl at index 6. The install result is not checked, and the
                                // report's row is still deleted below.
                                IntstallReport(sortedVersion, scriptName);
                            }
                            else
                            {
                                // is dll
                                if (scriptName.LastIndexOf(".dll") == scriptName.Length - 4)
                                {
                                    success = getScriptFromDll(sortedVersion, scriptName, out scriptToExecute);
                                }
                                // is sql script
                                else
                                {
                                    success = getFormattedScript(sortedVersion, scriptName, out scriptToExecute, out errorId);
                                }

                                TraceHelper.WriteLine(String.Format("Trying to execute script '{0}'", scriptName));
                                // The script runs only if fetching it succeeded, so a fetch
                                // failure and an execution failure both end with -2.
                                success = success ? SqlServer.executeScript(scriptToExecute) : success;

                                if (false == success)
                                {
                                    errorId = -2;
                                    // Returning here leaves the failed script's row in the
                                    // migration table.
                                    return success;
                                }
                            }

                            // remove script from migration table
                            scriptToExecute = string.Format(Resource.SQL_delete_migration_script, scriptName.Replace("'", "''"));
                            // The name went into the delete statement with single quotes doubled,
                            // e.g. o'k becomes o''k. A failed delete is only logged, and the
                            // upgrade carries on.
                            if ( !SqlServer.executeScript(scriptToExecute))
                            {
                                TraceHelper.WriteError("Can not remove script {0} from migration table!", scriptName);
                            }
                        }
                    }
                }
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

            // Reaching here without an exception means every checked step passed, so success is
            // true.
            return success;
        }
    }
}
