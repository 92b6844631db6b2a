/*
 * The database screen collects server, login, database type, name, sizes and a data folder,
 * pre-filled from the program's settings where a setting exists, and runs one job per button:
 * create, upgrade or delete the database, browse the server for a data folder, or show the
 * server's network name. Each job builds its helper from the field texts at the moment of the
 * click, so nothing carries over between clicks. Outcomes are appended as lines to the results box
 * below the buttons. Create and Upgrade both aim at NewestVersion, read again from the selected
 * type's metadata on each call.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Windows.Forms;
using Bis.SQL;
using DatabaseInstallDll;
using Microsoft.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace dbmain
{
    /// <summary>
    /// The database screen: creates the program's database (its data folder chosen on the server),
    /// upgrades it to the catalogue's newest version and deletes it, with 010's creator, upgrader and
    /// deletor; and tells the server's network name. The fields start from the program's settings.
    /// </summary>
    public class DatabasePage : UserControl
    {
        private readonly TextBox server = new TextBox { Text = ConfigurationManager.AppSettings["DatabaseServer"] };
        private readonly TextBox login = new TextBox { Text = ConfigurationManager.AppSettings["DatabaseLogin"] };
        private readonly TextBox password = new TextBox { Text = ConfigurationManager.AppSettings["DatabasePassword"], UseSystemPasswordChar = true };
        private readonly ComboBox databaseType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox databaseName = new TextBox { Text = ConfigurationManager.AppSettings["DatabaseName"] };
        private readonly TextBox collation = new TextBox { Text = "utf8mb4_general_ci" };
        private readonly NumericUpDown size = new NumericUpDown { Minimum = 1, Maximum = 1000000, Value = 100 };
        private readonly NumericUpDown logSize = new NumericUpDown { Minimum = 1, Maximum = 1000000, Value = 20 };
        private readonly TextBox folder = new TextBox { ReadOnly = true };
        private readonly Label freeSize = new Label { AutoSize = true };
        private readonly TextBox results = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public DatabasePage()
        {
            Dock = DockStyle.Fill;
            foreach (String type in DatabaseScriptHelper.Metadata)
                databaseType.Items.Add(type);
            // The setting is lower-cased to match the listed type names; a missing setting becomes
            // "", and a value that matches no listed type leaves the list with no selection.
            databaseType.SelectedItem = (ConfigurationManager.AppSettings["DatabaseType"] ?? "").ToLowerInvariant();

            // Three columns: label, field and action. AddRow always fills all three cells, so each
            // row stays aligned.
            TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3, Padding = new Padding(8) };
            AddRow(fields, "Server:", server, Button("Network name", ShowNetworkName));
            AddRow(fields, "Login:", login, null);
            AddRow(fields, "Password:", password, null);
            AddRow(fields, "Database type:", databaseType, null);
            AddRow(fields, "Database name:", databaseName, null);
            AddRow(fields, "Collation:", collation, null);
            AddRow(fields, "Size (MB):", size, null);
            AddRow(fields, "Log size (MB):", logSize, null);
            AddRow(fields, "Data folder:", folder, Button("Browse...", BrowseFolder));
            // An empty label puts the folder's free size under the folder field, in the field
            // column.
            AddRow(fields, "", freeSize, null);

            FlowLayoutPanel jobs = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(8) };
            jobs.Controls.Add(Button("Create", CreateDatabase));
            jobs.Controls.Add(Button("Upgrade", UpgradeDatabase));
            jobs.Controls.Add(Button("Delete", DeleteDatabase));

            // Docking follows the order of adding: the control added last docks first. So fields
            // takes the top edge, jobs sits under it, and results fills whatever is left.
            Controls.Add(results);
            Controls.Add(jobs);
            Controls.Add(fields);
        }

        private static Button Button(String text, Action click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) =>
            {
                // The wait cursor is set before the job runs, so a long database job shows as busy
                // until it returns.
                Cursor.Current = Cursors.WaitCursor;
                click();
                Cursor.Current = Cursors.Default;
            };
            return button;
        }

        private static void AddRow(TableLayoutPanel fields, String label, Control field, Control action)
        {
            field.Width = 300;
            fields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            fields.Controls.Add(field);
            // A blank label fills the third cell when there is no button, so the next row's label
            // starts in the first column.
            fields.Controls.Add(action ?? new Label());
        }

        private int NewestVersion
        {
            get
            {
                // The versions are sorted, so the last one is the newest; for example [1, 2, 5]
                // gives 5. The ArrayList holds objects, hence the cast to int.
                ArrayList versions = DatabaseScriptHelper.Metadata[databaseType.Text].SortedVersions;
                return (int)versions[versions.Count - 1];
            }
        }

        private void BrowseFolder()
        {
            using (SQLInstanceFolderBrowser browser = new SQLInstanceFolderBrowser())
            {
                browser.SetTitle("Data folder of " + databaseName.Text);
                // When the browser can't reach the server, the failure is reported and no dialog
                // opens.
                if (!browser.SetSQLInstance(server.Text, login.Text, password.Text))
                {
                    Report("Browse: can not connect to the server " + server.Text);
                    return;
                }
                // Only OK with a non-empty folder changes anything; cancelling keeps the folder
                // and free size chosen before.
                if (browser.ShowDialog(this) == DialogResult.OK && browser.SelectedFolder.Length > 0)
                {
                    folder.Text = browser.SelectedFolder;
                    freeSize.Text = browser.SelectedFolderFreeSize + " MB free";
                }
            }
        }

        private void ShowNetworkName()
        {
            try
            {
                // The connection uses the same server, login and password as the jobs, and it is
                // opened before the server is asked for its network name.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = server.Text, UserID = login.Text, Password = password.Text };
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                    Report("Network name of " + server.Text + ": " + Information.GetSQLServerNetName(new ServerConnection(connection), server.Text));
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here and reported as a line; other exceptions leave
                // the method.
                Report("Network name: " + ex.Message);
            }
        }

        private void CreateDatabase()
        {
            int errorId;
            // Sizes go in as whole MB between 1 and 1000000, since the up-down fields show no
            // decimals.
            using (DatabaseCreator creator = new DatabaseCreator(server.Text, databaseName.Text, folder.Text, databaseName.Text, (int)size.Value, (int)logSize.Value,
                login.Text, password.Text, collation.Text, databaseType.Text, NewestVersion))
                Report("Create " + databaseName.Text, creator.createDatabase(out errorId), errorId);
        }

        private void UpgradeDatabase()
        {
            int errorId;
            using (DatabaseUpgrader upgrader = new DatabaseUpgrader(server.Text, databaseName.Text, login.Text, password.Text, collation.Text, databaseType.Text, NewestVersion))
                Report("Upgrade " + databaseName.Text + " to version " + NewestVersion, upgrader.upgradeDatabase(out errorId), errorId);
        }

        private void DeleteDatabase()
        {
            int errorId;
            using (DatabaseDeletor deletor = new DatabaseDeletor(server.Text, databaseName.Text, login.Text, password.Text))
                Report("Delete " + databaseName.Text, deletor.deleteDatabase(out errorId), errorId);
        }

        private void Report(String job, bool success, int errorId)
        {
            // For example, ("Delete X", false, 5) writes "Delete X: failed, error 5 (…)". The cast
            // to ErrorCode prints the member's name, or the number again when no member has that
            // value.
            Report(success ? job + ": done" : String.Format("{0}: failed, error {1} ({2})", job, errorId, (ErrorCode)errorId));
        }

        private void Report(String line)
        {
            // AppendText keeps the earlier lines and adds the new one at the end.
            results.AppendText(line + Environment.NewLine);
        }
    }
}
