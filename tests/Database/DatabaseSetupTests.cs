/*
 * Integration tests that create, upgrade and delete a database through the install library,
 * against the server named in the program's own configuration. DatabaseSettings reads the server,
 * login and password from that configuration, and it opens connections and runs single-value
 * queries. Each DatabaseSetupTests instance works on a freshly named database, and its Dispose
 * drops that database and its report folder so that a failing test leaves nothing behind. The
 * tests check the success flag and error code each operation returns, and the state it leaves in
 * the schema and on disk. DatabaseHostTests covers the folder browser dialog and the lookup of the
 * server's network name.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bis.SQL;
using DatabaseInstallDll;
using Microsoft.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using ReportingSSRS;
using Xunit;

namespace Tests.Database
{
    /// <summary>The program's database settings (DBMain.exe.config), against the MariaDB the test command starts.</summary>
    internal static class DatabaseSettings
    {
        /// <summary>
        /// This is read once, on first use, from the configuration of the assembly that holds
        /// DatabaseCreator, so the tests connect with the same settings the program uses.
        /// </summary>
        private static readonly KeyValueConfigurationCollection Settings =
            ConfigurationManager.OpenExeConfiguration(typeof(DatabaseCreator).Assembly.Location).AppSettings.Settings;

        public static string Server { get { return Settings["DatabaseServer"].Value; } }
        public static string Login { get { return Settings["DatabaseLogin"].Value; } }
        public static string Password { get { return Settings["DatabasePassword"].Value; } }

        /// <summary>
        /// The caller owns the returned open connection and must dispose it.
        /// </summary>
        public static SqlConnection Open(string database)
        {
            var builder = new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = database, UserID = Login, Password = Password };
            var connection = new SqlConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row, or null when no row matches;
        /// the tests use that null to check that a schema or table is absent.
        /// </summary>
        public static object Scalar(string database, string sql, string name = null)
        {
            using (SqlConnection connection = Open(database))
            {
                var command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@name", name);
                return command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Tests in the "WinForms" collection run one after another and never in parallel with each
    /// other.
    /// </summary>
    [Collection("WinForms")]
    public class DatabaseSetupTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own eight-hex-digit
        /// suffix and works on its own database.
        /// </summary>
        private readonly string name = "i5_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose()
        {
            // IF EXISTS lets cleanup succeed whether or not the test got as far as creating the
            // database.
            using (SqlConnection connection = DatabaseSettings.Open("master"))
                new SqlCommand("DROP DATABASE IF EXISTS [" + name + "]", connection).ExecuteNonQuery();
            string reports = Path.Combine(ReportingMgr.ServerFolder, name);
            if (Directory.Exists(reports))
                Directory.Delete(reports, true);
        }

        /// <summary>
        /// The folder, sizes, collation and tag are the same for every test; only the schema
        /// version and the password change, and a null password means the configured one.
        /// </summary>
        private DatabaseCreator Creator(int schemaVersion, string password = null)
        {
            return new DatabaseCreator(DatabaseSettings.Server, name, @"C:\tmp\", name, 10, 5, DatabaseSettings.Login, password ?? DatabaseSettings.Password,
                "utf8mb4_general_ci", "ACE", schemaVersion);
        }

        private DatabaseUpgrader Upgrader(int schemaVersion, string password = null)
        {
            return new DatabaseUpgrader(DatabaseSettings.Server, name, DatabaseSettings.Login, password ?? DatabaseSettings.Password, "", "ACE", schemaVersion);
        }

        [Fact]
        public void CreateRunsEveryStepKindAndDeleteDropsTheDatabase()
        {
            int errorId;
            // The result comes back as the return value, and the code comes back through errorId,
            // which is 0 on success.
            Assert.True(Creator(1).createDatabase(out errorId));
            Assert.Equal(0, errorId);

            // Schema version 1 is stored as the text "1" in MetaAttributes, and a fresh creation
            // leaves no rows in MigrationSteps.
            Assert.Equal("1", DatabaseSettings.Scalar(name, "SELECT [Value] FROM [MetaAttributes] WHERE [Name] = 'SchemaVersion'"));
            Assert.Equal(0L, DatabaseSettings.Scalar(name, "SELECT COUNT(*) FROM [MigrationSteps]"));
            // .sql step: the rights tables; .dll step: the operator with every right on every page.
            Assert.Equal("0123", DatabaseSettings.Scalar(name, "SELECT r.Rights FROM Users u, UsersToProfiles utp, UserRights r, AppItems a " +
                "WHERE u.LogonName = N'admin' AND utp.UserId = u.UserId AND r.UProfileId = utp.UProfileId AND a.ItemId = r.ItemId AND a.ShortName = 'CodeData'"));
            // .rdl step: the report, published through the reporting factory.
            Assert.True(File.Exists(Path.Combine(ReportingMgr.ServerFolder, name, "OperatorRights.rdl")));
            // The data folder passed to the creator must appear in the schema comment on the
            // server.
            Assert.Contains(@"C:\tmp\" + name, (string)DatabaseSettings.Scalar("master",
                "SELECT SCHEMA_COMMENT FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", name));

            // Creating the same database a second time fails with code -5.
            Assert.False(Creator(1).createDatabase(out errorId));
            Assert.Equal(-5, errorId);

            Assert.True(new DatabaseDeletor(DatabaseSettings.Server, name, DatabaseSettings.Login, DatabaseSettings.Password).deleteDatabase(out errorId));
            // After deletion the schema lookup finds no row, so Scalar returns null.
            Assert.Null(DatabaseSettings.Scalar("master", "SELECT SCHEMA_NAME FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", name));
        }

        [Fact]
        public void UpgradeRunsThePendingVersionsStepsOnce()
        {
            int errorId;
            // Schema version 0 creates a database with no tables; the upgrade to version 1 then
            // runs that version's steps, which add one user.
            Assert.True(Creator(0).createDatabase(out errorId));
            Assert.Null(DatabaseSettings.Scalar("master", "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @name", name));

            Assert.True(Upgrader(1).upgradeDatabase(out errorId));
            Assert.Equal(0, errorId);
            Assert.Equal(1L, DatabaseSettings.Scalar(name, "SELECT COUNT(*) FROM Users"));

            // Nothing is pending now: no step runs again.
            Assert.True(Upgrader(1).upgradeDatabase(out errorId));
            // The user count stays at 1, which shows that version 1's steps did not run a second
            // time.
            Assert.Equal(1L, DatabaseSettings.Scalar(name, "SELECT COUNT(*) FROM Users"));
            Assert.Equal(0L, DatabaseSettings.Scalar(name, "SELECT COUNT(*) FROM MigrationSteps"));
        }

        [Fact]
        public void AWrongPasswordGivesTheErrorCodes()
        {
            int errorId;
            // The same wrong password gives 65535 from the creator and -4 from the upgrader, while
            // the folder browser only returns false.
            Assert.False(Creator(1, "wrong").createDatabase(out errorId));
            Assert.Equal(65535, errorId);
            Assert.False(Upgrader(1, "wrong").upgradeDatabase(out errorId));
            Assert.Equal(-4, errorId);
            using (var browser = new SQLInstanceFolderBrowser())
                Assert.False(browser.SetSQLInstance(DatabaseSettings.Server, DatabaseSettings.Login, "wrong"));
        }

        [Fact]
        public void DeletingAMissingDatabaseGivesItsErrorCode()
        {
            int errorId;
            // The server's message names the database, braces and all.
            Assert.False(new DatabaseDeletor(DatabaseSettings.Server, name + "{0}", DatabaseSettings.Login, DatabaseSettings.Password).deleteDatabase(out errorId));
            Assert.Equal(65535, errorId);
        }
    }

    [Collection("WinForms")]
    public class DatabaseHostTests
    {
        [Fact]
        public void FolderBrowserListsTheHostsFoldersAndFreeSize()
        {
            // Logging is a static switch, so it stays off for every later test in the process.
            SQLInstanceFolderBrowser.IsLogDisabled = true;
            using (var browser = new SQLInstanceFolderBrowser())
            {
                Assert.True(browser.SetSQLInstance(DatabaseSettings.Server, DatabaseSettings.Login, DatabaseSettings.Password));
                browser.Show();
                // The tree is found by its control name, and the root node is keyed by a
                // Windows-style drive path, while the expected folders are read from the host's
                // "/".
                var tree = (TreeView)browser.Controls["m_TreeView"];
                TreeNode root = tree.Nodes[@"C:\"];
                root.Expand();
                // The expected children are the host's root folders sorted ordinally, the order
                // the browser must show them in.
                string[] folders = Directory.GetDirectories("/").Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
                Assert.Equal(folders, root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                tree.SelectedNode = root.Nodes[@"C:\tmp\"];
                Assert.Equal(@"C:\tmp\", browser.SelectedFolder);
                // Free space is compared in megabytes with 200 MB of slack, because the disk can
                // change between the two reads.
                long free = new DriveInfo("/").AvailableFreeSpace / (1024 * 1024);
                Assert.InRange(browser.SelectedFolderFreeSize, free - 200, free + 200);
            }
        }

        [Fact]
        public void NetworkNameOfTheServer()
        {
            // Both the instance-name form and the open-connection form must resolve to this
            // machine's name, because the server runs locally.
            Assert.Equal(Environment.MachineName, Information.GetSQLServerNetName(@"localhost\INSTANCE"));
            using (SqlConnection connection = DatabaseSettings.Open(""))
                Assert.Equal(Environment.MachineName, Information.GetSQLServerNetName(new ServerConnection(connection), "tcp:" + DatabaseSettings.Server));
        }
    }
}
