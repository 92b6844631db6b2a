using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MetaData;
using ReportingCommon;

namespace DatabaseInstallDll
{
    /// <summary>
    /// Base of creator and upgrader: the catalogue of install scripts and the scripts themselves.
    /// They ship beside the program as Scripts\&lt;database type&gt;\&lt;version&gt;\&lt;file&gt;; the
    /// catalogue lists every type, version and file found there. Each version may hold a create
    /// script, a database options script, a meta objects script (which queues the version's migration
    /// steps) and the steps: .sql scripts, .dll files whose embedded .sql resource is the script, and
    /// .rdl reports for the report server.
    /// </summary>
    public class DatabaseScriptHelper : DatabaseManager
    {
        public const String ID_CREATE_DB_SCRIPT = "createDatabase.sql";
        private const String ID_DB_OPTIONS_SCRIPT = "databaseOptions.sql";
        private const String ID_META_OBJECTS_SCRIPT = "metaObjects.sql";

        private static ResourceMetaData metadata;

        private readonly String _databaseType;
        private readonly int _newSchemaVersion;
        private String _collation;
        private ILinkedDBInfo _linkedDBInfo;

        public DatabaseScriptHelper(String sqlServerName, String databaseName, String userName, String password, String collation, String databaseType, int schemaVersion)
            : base(sqlServerName, databaseName, userName, password)
        {
            _collation = collation;
            _databaseType = databaseType;
            _newSchemaVersion = schemaVersion;
        }

        public static String ScriptsFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(DatabaseScriptHelper).Assembly.Location), "Scripts"); }
        }

        /// <summary>The catalogue: database type, then version, then the files of that version.</summary>
        public static ResourceMetaData Metadata
        {
            get
            {
                if (metadata == null)
                {
                    ResourceMetaData catalogue = new ResourceMetaData();
                    foreach (String typeFolder in Directory.GetDirectories(ScriptsFolder))
                    {
                        String type = Path.GetFileName(typeFolder);
                        catalogue.Gen(type);
                        foreach (String versionFolder in Directory.GetDirectories(typeFolder))
                        {
                            String version = Path.GetFileName(versionFolder);
                            catalogue[type].Gen(version);
                            foreach (String file in Directory.GetFiles(versionFolder))
                                catalogue[type][version].Gen(Path.GetFileName(file));
                        }
                    }
                    metadata = catalogue;
                }
                return metadata;
            }
        }

        public String DatabaseType
        {
            get { return _databaseType; }
        }

        public int NewSchemaVersion
        {
            get { return _newSchemaVersion; }
        }

        public String Collation
        {
            get { return _collation; }
            set { _collation = value; }
        }

        public ILinkedDBInfo LinkedDBInfoImpl
        {
            get { return _linkedDBInfo; }
            set { _linkedDBInfo = value; }
        }

        /// <summary>
        /// Reads the file id of the version and formats it with the parameters. False with errorId 0
        /// when the version has no such file, -2 when it can't be read, -1 when it doesn't format.
        /// </summary>
        protected bool createScript(int schemaVersion, String id, String[] parameters, out String script, out int errorId)
        {
            script = null;
            errorId = 0;
            String path = scriptPath(schemaVersion, id);
            if (path == null)
                return false;
            try
            {
                script = String.Format(File.ReadAllText(path), parameters);
                return true;
            }
            catch (FormatException ex)
            {
                TraceHelper.Write(ex);
                errorId = (int)ErrorCode.eFormatException;
            }
            catch (IOException ex)
            {
                TraceHelper.Write(ex);
                errorId = (int)ErrorCode.eInvalidScript;
            }
            return false;
        }

        protected bool createDbOptionsScript(int schemaVersion, out String script, out int errorId)
        {
            return createScript(schemaVersion, ID_DB_OPTIONS_SCRIPT, scriptParameters, out script, out errorId);
        }

        protected bool createMetaObjectsScript(int schemaVersion, out String script, out int errorId)
        {
            return createScript(schemaVersion, ID_META_OBJECTS_SCRIPT, scriptParameters, out script, out errorId);
        }

        /// <summary>A migration step script of the version, formatted like the version's other scripts.</summary>
        protected bool getFormattedScript(int schemaVersion, String scriptName, out String script, out int errorId)
        {
            bool found = createScript(schemaVersion, scriptName, scriptParameters, out script, out errorId);
            if (!found && errorId == 0)
            {
                TraceHelper.WriteError("DBInstall | script {0} of version {1} is not in the catalogue", scriptName, schemaVersion);
                errorId = (int)ErrorCode.eInvalidScript;
            }
            return found;
        }

        /// <summary>The script a .dll step of the version carries as its embedded .sql resource.</summary>
        protected bool getScriptFromDll(int schemaVersion, String scriptName, out String script)
        {
            script = null;
            String path = scriptPath(schemaVersion, scriptName);
            if (path == null)
            {
                TraceHelper.WriteError("DBInstall | library {0} of version {1} is not in the catalogue", scriptName, schemaVersion);
                return false;
            }
            try
            {
                Assembly library = Assembly.Load(File.ReadAllBytes(path));
                String resource = library.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".sql", StringComparison.OrdinalIgnoreCase));
                if (resource == null)
                {
                    TraceHelper.WriteError("DBInstall | library {0} holds no script", scriptName);
                    return false;
                }
                using (StreamReader reader = new StreamReader(library.GetManifestResourceStream(resource)))
                    script = reader.ReadToEnd();
                return true;
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                return false;
            }
        }

        /// <summary>Publishes a report of the version on the report server, in a folder named after the database.</summary>
        protected void IntstallReport(int schemaVersion, String reportName)
        {
            String path = scriptPath(schemaVersion, reportName);
            if (path == null)
            {
                TraceHelper.WriteError("DBInstall | report {0} of version {1} is not in the catalogue", reportName, schemaVersion);
                return;
            }
            try
            {
                IReporting reporting = ReportingFactory.CreateInstance(ReportingFactory.REPORTING_TYPES.MS_SSRS);
                if (!reporting.InstallReport(DatabaseName, reportName, File.ReadAllText(path)))
                    TraceHelper.WriteError("DBInstall | the report server refused report {0}", reportName);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
            }
        }

        /// <summary>Parameters of the options, meta objects and step scripts: {0} database name, {1} collation.</summary>
        private String[] scriptParameters
        {
            get { return new String[] { DatabaseName, Collation }; }
        }

        /// <summary>The file of the version that the catalogue lists under that name, or null.</summary>
        private String scriptPath(int schemaVersion, String name)
        {
            DatabaseMetaData database = Metadata[DatabaseType];
            VersionMetaData version = database == null ? null : database[schemaVersion.ToString()];
            if (version == null || !version.Cast<String>().Contains(name.ToLower()))
                return null;
            String folder = Directory.GetDirectories(ScriptsFolder).First(f => String.Equals(Path.GetFileName(f), DatabaseType, StringComparison.OrdinalIgnoreCase));
            folder = Directory.GetDirectories(folder).First(f => int.Parse(Path.GetFileName(f)) == schemaVersion);
            return Directory.GetFiles(folder).First(f => String.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
