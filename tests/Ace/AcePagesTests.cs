/*
 * Drives the ACE configuration pages in a real Windows Forms window against a database created for
 * the test class and a parameter store of its own. AceFixture builds the database at the newest
 * catalogue version, points the static DBConnect connection string at it and selects the store
 * through PROCESS_SPACE; its Dispose drops both. AcePageWindow hosts AcePageHost in a shown form
 * and copies user actions: typing through data bindings, selecting and picking grid cells, and
 * answering modal windows from a timer. Tests open pages by title, edit, call Host.Save and check
 * the result in the store (SpcConnect) or with SQL. A modal answer must be armed with Answer
 * before the action that opens the window, because that action blocks until the window closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bis.Configuration;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using DatabaseInstallDll;
using dbmain;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Tests.Database;
using Xunit;

namespace Tests.Ace
{
    /// <summary>
    /// A database of this area made from the catalogue, and a parameter store (process space) of
    /// its own, for the ACE pages.
    /// </summary>
    public sealed class AceFixture : IDisposable
    {
        /// <summary>
        /// Every SpcConnect made in these tests reads and writes this store, once the constructor
        /// has set PROCESS_SPACE to it.
        /// </summary>
        public const string ProcessSpace = "I6_ACE_TESTS";
        /// <summary>
        /// Eight hex digits of a new Guid make each fixture's database name distinct, so leftovers
        /// of an earlier run never clash with it.
        /// </summary>
        public readonly string Database = "i6_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public AceFixture()
        {
            // Set before anything touches the store, so the pages and the tests' own SpcConnect
            // instances all use the test store.
            Environment.SetEnvironmentVariable("PROCESS_SPACE", ProcessSpace);
            // Clears what an earlier run may have left behind before this fixture writes anything.
            DeleteProcessSpace();
            // SortedVersions is in ascending order, so its last item is the newest script version
            // the database is built at.
            ArrayList versions = DatabaseScriptHelper.Metadata["ACE"].SortedVersions;
            int errorId;
            // A failed creation fails the fixture, and with it every test of the class; errorId is
            // not checked.
            Assert.True(new DatabaseCreator(DatabaseSettings.Server, Database, @"C:\tmp\", Database, 10, 5, DatabaseSettings.Login,
                DatabaseSettings.Password, "utf8mb4_general_ci", "ACE", (int)versions[versions.Count - 1]).createDatabase(out errorId));
            // The static connection string is what the pages' database code connects with, so it
            // must point at the new database before any page opens.
            DBConnect.ConnectionString = new SqlConnectionStringBuilder
                { DataSource = DatabaseSettings.Server, InitialCatalog = Database, UserID = DatabaseSettings.Login, Password = DatabaseSettings.Password }.ConnectionString;
        }

        public void Dispose()
        {
            // Cleared first, so that the static connection string no longer names the database
            // about to be dropped.
            DBConnect.ConnectionString = null;
            // SQL Server cannot drop the database a connection is using, so the drop runs from
            // master.
            using (SqlConnection connection = DatabaseSettings.Open("master"))
            {
                new SqlCommand("DROP DATABASE IF EXISTS [" + Database + "]", connection).ExecuteNonQuery();
            }
            DeleteProcessSpace();
        }

        /// <summary>
        /// Removes the test store's whole key tree from the machine hive; the false argument means
        /// a missing key is not an error.
        /// </summary>
        private static void DeleteProcessSpace()
        {
            // The 32-bit registry view is opened explicitly, so the same keys are found whatever
            // the test process's bitness.
            using (RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                machine.DeleteSubKeyTree(@"SOFTWARE\Obnevio\SPS\" + ProcessSpace, false);
            }
        }
    }

    /// <summary>
    /// The ACE pages as the main window shows them: its page host in a window, signed in as the
    /// given operator.
    /// </summary>
    internal sealed class AcePageWindow : IDisposable
    {
        /// <summary>
        /// Owned by this window and disposed in Dispose after the host leaves its page.
        /// </summary>
        private readonly Form form = new Form();

        public AcePageWindow(string operatorName)
        {
            Host = new AcePageHost(operatorName);
            form.Controls.Add(Host);
            // Show, not ShowDialog, keeps control with the test; messages are pumped only by the
            // DoEvents calls in the helpers.
            form.Show();
        }

        public AcePageHost Host { get; }

        public Control Open(string title)
        {
            // Single throws unless exactly one page carries the title.
            Host.Open(AcePageHost.Pages.Single(p => p.Title == title));
            Application.DoEvents();
            // Null means the host opened no viewer, which the rights test reads as the page being
            // refused.
            return Host.CurrentViewer == null ? null : Host.CurrentViewer.Control;
        }

        /// <summary>
        /// Lets the page's timers run out, as between a user's clicks.
        /// </summary>
        public static void Settle()
        {
            // A fixed half second of pumping messages, including the ticks of timers armed by
            // Answer.
            DateTime end = DateTime.Now.AddMilliseconds(500);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Selects the grid's cell as a click does, once the page's timers have run out.
        /// </summary>
        public static void Select(DataGridViewCell cell)
        {
            // Settling first keeps a pending timer from earlier actions from overriding the new
            // selection; settling after lets the selection handlers run.
            Settle();
            cell.DataGridView.CurrentCell = cell;
            cell.Selected = true;
            Settle();
        }

        /// <summary>
        /// Opens the combo box cell and picks the item, as a user does; the pick is committed when
        /// the grid ends the edit.
        /// </summary>
        public static void Pick(DataGridViewCell cell, string name)
        {
            Select(cell);
            // For a combo box cell the grid's editing control is a ComboBox; the cast fails on any
            // other cell type.
            cell.DataGridView.BeginEdit(false);
            ComboBox box = (ComboBox)cell.DataGridView.EditingControl;
            // FindStringExact returns -1 when no item matches, which leaves no item selected.
            box.SelectedIndex = box.FindStringExact(name);
        }

        public static T Find<T>(Control page, string name) where T : Control
        {
            // The search includes nested controls; Single requires the name to appear exactly once
            // in the page.
            return (T)page.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Types the text into the page's box and leaves it, so that it reaches the page's data.
        /// </summary>
        public static void Type(Control page, string name, string text)
        {
            TextBox box = Find<TextBox>(page, name);
            box.Text = text;
            // Pushes the text into the bound data at once, through the box's first binding only.
            box.DataBindings[0].WriteValue();
        }

        /// <summary>
        /// Answers the next modal window of the page (message box or file dialog) with the given
        /// button, entering the file name first where one is given; a message box in between
        /// (the file dialog's own) is answered with OK.
        /// </summary>
        public static void Answer(string button, string fileName = null)
        {
            // A Windows Forms timer ticks on the UI thread, also while a modal window runs its own
            // message loop, so it can answer a window that blocks the caller.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The last modal form in OpenForms is taken as the window to answer.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // Ampersands are stripped so that "&Open" matches "Open".
                Button answer = modal == null ? null : All(modal).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                // The file dialog's name box is told apart as the editable drop-down combo box.
                ComboBox name = modal == null ? null : All(modal).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                // While the wanted button, or the name box when a file name is given, is not there
                // yet, any OK button is clicked and the timer tries again on its next tick.
                if (answer == null || (fileName != null && name == null))
                {
                    Button ok = modal == null ? null : All(modal).OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    if (ok != null)
                    {
                        ok.PerformClick();
                    }
                    return;
                }
                // The timer stops only once the wanted button is found, so each call answers one
                // window.
                timer.Dispose();
                if (fileName != null)
                {
                    name.Text = fileName;
                }
                answer.PerformClick();
            };
            timer.Start();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            // Depth first, each control before its own children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public void Dispose()
        {
            // Unsaved changes left by a test are discarded before the page is left and the window
            // closed.
            Host.Discard();
            Host.Open(null);
            form.Close();
            form.Dispose();
        }
    }

    /// <summary>
    /// Classes in the same xUnit collection do not run in parallel; the pages share static state
    /// such as the connection string and the operator singleton.
    /// </summary>
    [Collection("WinForms")]
    public class AcePagesTests : IClassFixture<AceFixture>
    {
        private readonly AceFixture fixture;

        public AcePagesTests(AceFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void CodeDataIsSavedAndReadBackAndAnOverRangeValueIsRefusedAndDiscarded()
        {
            using (AcePageWindow window = new AcePageWindow("admin"))
            {
                Control page = window.Open("Card code data");
                AcePageWindow.Type(page, "textBoxVersion", "12");
                AcePageWindow.Type(page, "textBoxCountryCode", "34");
                AcePageWindow.Type(page, "textBoxFacilityCode", "567890");
                AcePageWindow.Type(page, "textBoxCmoVal4", "2147483647");
                // HasChanges shows that the typed values reached the page's data before saving.
                Assert.True(((ITransactionProtocol)window.Host.CurrentViewer).HasChanges);
                Assert.True(window.Host.Save());

                SpcConnect store = new SpcConnect();
                // The three code fields are kept as one packed value under CardData, and the
                // fourth value field as PUBLISHER4; int.MaxValue is the largest value it can take.
                Assert.Equal("499602d2", store.GetStringPar("CardData", "DefaultCodeData"));
                Assert.Equal(int.MaxValue, store.GetInt32Par("AccessControl", "PUBLISHER4"));

                // Leaving and reopening the page makes it load from the store instead of showing
                // what was typed.
                window.Host.Open(null);
                page = window.Open("Card code data");
                Assert.Equal("12", AcePageWindow.Find<TextBox>(page, "textBoxVersion").Text);
                Assert.Equal("567890", AcePageWindow.Find<TextBox>(page, "textBoxFacilityCode").Text);

                // 99 99 999999 packs to 9999999999, above the 32 bits a card holds.
                AcePageWindow.Type(page, "textBoxVersion", "99");
                AcePageWindow.Type(page, "textBoxCountryCode", "99");
                AcePageWindow.Type(page, "textBoxFacilityCode", "999999");
                // Armed before Save, since Save shows the refusal as a modal box and would block
                // without it.
                AcePageWindow.Answer("OK");
                Assert.False(window.Host.Save());
                // A refused save leaves the stored packed value unchanged.
                Assert.Equal("499602d2", store.GetStringPar("CardData", "DefaultCodeData"));

                // 0 34 1234567 fits 32 bits, but would be read back as 3, 41 and 234567.
                AcePageWindow.Type(page, "textBoxVersion", "0");
                AcePageWindow.Type(page, "textBoxCountryCode", "34");
                AcePageWindow.Type(page, "textBoxFacilityCode", "1234567");
                AcePageWindow.Answer("OK");
                Assert.False(window.Host.Save());
                // Discard brings back the saved values, so the version box shows 12 again.
                window.Host.Discard();
                Assert.Equal("12", AcePageWindow.Find<TextBox>(page, "textBoxVersion").Text);
            }
        }

        [Fact]
        public void PinCodeSettingsAreSaved()
        {
            using (AcePageWindow window = new AcePageWindow("admin"))
            {
                Control page = window.Open("PIN code");
                SpcConnect store = new SpcConnect();
                // The page adds the identification PIN length to the store where it is missing.
                Assert.Equal(8, store.GetInt32Par("AccessControl", "IDENTPINLEN"));

                AcePageWindow.Find<TextBox>(page, "textBoxPinCodeTrials").Text = "5";
                AcePageWindow.Find<ComboBox>(page, "comboBoxPinCodeLength").Text = "6";
                AcePageWindow.Find<CheckBox>(page, "m_cbIDSPin").Checked = true;
                // The boxed int 6 is set as the item, not the text "6".
                AcePageWindow.Find<ComboBox>(page, "m_cboIdentPin").SelectedItem = 6;
                Assert.True(window.Host.Save());

                Assert.Equal(5, store.GetInt32Par("AccessControl", "PINCOUNT"));
                Assert.Equal(6, store.GetInt32Par("AccessControl", "PINLEN"));
                Assert.True(store.GetBooleanPar("AccessControl", "IDSPIN"));
                Assert.Equal(6, store.GetInt32Par("AccessControl", "IDENTPINLEN"));
                // A successful save leaves no pending changes.
                Assert.False(((ITransactionProtocol)window.Host.CurrentViewer).HasChanges);
            }
        }

        [Fact]
        public void BadgeFormIsImportedListedExportedAndDeleted()
        {
            // A folder that stays: Mono's file dialog starts in the last one it was shown.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ace-forms");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "Visitor.htm");
            File.WriteAllText(file, "<html><body>Visitor</body></html>");
            // Removes the previous run's export so the comparison reads this run's file;
            // File.Delete does not throw when the file is missing.
            File.Delete(Path.Combine(folder, "Exported.htm"));
            // The forms path is set for this computer's workstation name, under which the page is
            // expected to find it.
            new SpcConnect { Workstation = SystemInformation.ComputerName }.SetPar("FormManager", "DefaultFormsPath", folder);
            using (AcePageWindow window = new AcePageWindow("admin"))
            {
                Control page = window.Open("Badge forms");
                DataGridView grid = AcePageWindow.Find<DataGridView>(page, "dataGridViewBadgeForms");
                Assert.Equal(0, grid.Rows.Count);

                // The Open dialog is answered with the file before the import click opens it.
                AcePageWindow.Answer("Open", file);
                AcePageWindow.Find<Button>(page, "btnImport").PerformClick();
                Assert.Equal("Visitor", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Filename"].Value);
                // Scalar runs the SQL on the test database with the last argument bound to @name.
                Assert.Equal("FF0000D300000002", DatabaseSettings.Scalar(fixture.Database, "SELECT Clientid FROM BadgeForms WHERE Filename = @name", "Visitor"));

                AcePageWindow.Pick(grid.Rows[0].Cells["Client"], "Head office");
                // The Save button takes the focus from the grid, which ends the edit.
                Button save = AcePageWindow.All(window.Host).OfType<Button>().Single(b => b.Text == "&Save");
                save.Focus();
                save.PerformClick();
                // Picking another client changes the form's stored client id.
                Assert.Equal("FF0000D300000003", DatabaseSettings.Scalar(fixture.Database, "SELECT Clientid FROM BadgeForms WHERE Filename = @name", "Visitor"));
                window.Host.Open(null);
                page = window.Open("Badge forms");
                grid = AcePageWindow.Find<DataGridView>(page, "dataGridViewBadgeForms");
                Assert.Equal("Head office", grid.Rows[0].Cells["Client"].FormattedValue);

                // Export and delete act on the selected row.
                AcePageWindow.Select(grid.Rows[0].Cells["Filename"]);
                AcePageWindow.Answer("Save", Path.Combine(folder, "Exported.htm"));
                AcePageWindow.Find<Button>(page, "btnExport").PerformClick();
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(folder, "Exported.htm")));

                AcePageWindow.Select(grid.Rows[0].Cells["Filename"]);
                // The delete is confirmed with Yes.
                AcePageWindow.Answer("Yes");
                AcePageWindow.Find<Button>(page, "btnDel").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0L, DatabaseSettings.Scalar(fixture.Database, "SELECT COUNT(*) FROM BadgeForms"));

                // Sorted so that the table's first form is shown last: the shown row's form is exported.
                string agenda = Path.Combine(folder, "Agenda.htm");
                File.WriteAllText(agenda, "<html><body>Agenda</body></html>");
                File.Delete(Path.Combine(folder, "Sorted.htm"));
                foreach (string form in new[] { file, agenda })
                {
                    AcePageWindow.Answer("Open", form);
                    AcePageWindow.Find<Button>(page, "btnImport").PerformClick();
                }
                // The order of rows after import is not assumed, so the first row is checked.
                bool visitorFirst = "Visitor".Equals(grid.Rows[0].Cells["Filename"].Value);
                // If Visitor is row 0, an ascending sort puts Agenda first and Agenda is exported;
                // otherwise a descending sort puts Visitor first and Visitor is exported.
                grid.Sort(grid.Columns["Filename"], visitorFirst ? ListSortDirection.Ascending : ListSortDirection.Descending);
                AcePageWindow.Select(grid.Rows[0].Cells["Filename"]);
                AcePageWindow.Answer("Save", Path.Combine(folder, "Sorted.htm"));
                AcePageWindow.Find<Button>(page, "btnExport").PerformClick();
                Assert.Equal(File.ReadAllText(visitorFirst ? agenda : file), File.ReadAllText(Path.Combine(folder, "Sorted.htm")));
            }
        }

        /// <summary>
        /// Forgets the rights of the operator signed in before: they stay cached while a page holds them.
        /// </summary>
        private static void ForgetRights()
        {
            // Clears the cached operator page singleton.
            UserControlACEOperator.s_Singleton = null;
            // Clears a private static cache of rights by reflection, so the next sign-in loads the
            // rights afresh.
            typeof(UserAuthorizations).GetField("dtUserAuthorizations", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        [Fact]
        public void APageIsRefusedWithoutRightsAndViewRightsDisableEditing()
        {
            // Cleared first, so rights cached by earlier tests signed in as admin are not reused.
            ForgetRights();
            try
            {
                using (AcePageWindow window = new AcePageWindow("viewer"))
                {
                    // A null control means the host refused the page for lack of rights.
                    Assert.Null(window.Open(OperatorsViewer.Item.Name));
                    Assert.Null(window.Open("Badge forms"));

                    Control page = window.Open("PIN code");
                    Assert.False(AcePageWindow.Find<TextBox>(page, "textBoxPinCodeTrials").Enabled);
                    Assert.False(AcePageWindow.Find<CheckBox>(page, "m_cbIDSPin").Enabled);
                    Assert.False(AcePageWindow.All(window.Host).OfType<Button>().Single(b => b.Text == "&Save").Enabled);
                }
                ForgetRights();
                using (AcePageWindow window = new AcePageWindow("admin"))
                {
                    // Signed in as admin, the operators page gives the viewer operator the Viewers
                    // profile.
                    window.Open(OperatorsViewer.Item.Name);
                    OperatorsViewer operators = (OperatorsViewer)window.Host.CurrentViewer;
                    OperatorTests.Select(operators, "viewer");
                    OperatorTests.GiveProfile("Viewers");
                    Assert.True(window.Host.Save());
                }
                ForgetRights();

                // With the view right alone, a switch of operator answered with Yes writes nothing.
                using (AcePageWindow window = new AcePageWindow("viewer"))
                {
                    // With the Viewers profile the operators page now opens.
                    Control page = window.Open(OperatorsViewer.Item.Name);
                    OperatorsViewer operators = (OperatorsViewer)window.Host.CurrentViewer;
                    OperatorTests.Select(operators, "viewer");
                    AcePageWindow.Find<RadioButton>(page, "m_rbAllRights").Checked = true;
                    // Armed for the prompt that the switch to another operator shows after the
                    // edit.
                    AcePageWindow.Answer("Yes");
                    OperatorTests.Select(operators, "admin");
                    // The viewer's stored parameters stay null, so nothing was written.
                    Assert.Equal(DBNull.Value, DatabaseSettings.Scalar(fixture.Database, "SELECT Parameters FROM Users WHERE LogonName = @name", "viewer"));
                }
            }
            finally
            {
                // Runs even on failure, so later tests never start with the viewer's rights
                // cached.
                ForgetRights();
            }
        }
    }
}
