/*
 * Tests the operators entry of the ACE configuration against the fixture database. Open builds a
 * fresh form and host, clears the operator page's static singleton and the domain cache, and opens
 * the page whose AppItem is "UsrAcc". Field reads private instance fields by reflection, so the
 * tests can drive the page's own lists, text boxes and buttons. The tests cover saving a profile
 * and person with the domain, refusing reserved and duplicate names, API access stored in
 * Users.Parameters, renaming and removing, and where the domain filter comes from.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bis.Configuration;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using dbmain;
using Microsoft.Win32;
using Tests.Database;
using Xunit;

namespace Tests.Ace
{
    /// <summary>The operators entry of the main window's ACE configuration: its list and the operator and API access pages.</summary>
    [Collection("WinForms")]
    public class OperatorTests : IClassFixture<AceFixture>, IDisposable
    {
        private readonly AceFixture db;
        private Form form;
        private AcePageHost host;

        public OperatorTests(AceFixture db)
        {
            this.db = db;
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        private OperatorsViewer Open()
        {
            form?.Dispose();
            // Clearing the singleton makes the page be built again instead of reusing one from an
            // earlier Open. Clearing DomainProvider makes the domain be looked up again.
            UserControlACEOperator.s_Singleton = null;
            DomainProvider.Clear();
            form = new Form { Width = 1000, Height = 700 };
            host = new AcePageHost();
            form.Controls.Add(host);
            form.Show();
            Assert.True(host.Open(AcePageHost.Pages.Single(p => p.AppItem == "UsrAcc")));
            return (OperatorsViewer)host.CurrentViewer;
        }

        private static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields are searched. A wrong name makes GetField return
            // null and GetValue then throw.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static UserControlACEOperatorAPI ApiPage(OperatorsViewer viewer)
        {
            // The API page is the first control on the second tab of the viewer's only TabControl.
            return (UserControlACEOperatorAPI)viewer.Control.Controls.OfType<TabControl>().Single().TabPages[1].Controls[0];
        }

        internal static void Select(OperatorsViewer viewer, string account)
        {
            Assert.True(viewer.SelectOperator(viewer.Operators.Single(o => o.Account == account)));
        }

        internal static void GiveProfile(string profile)
        {
            UserControlACEOperator page = UserControlACEOperator.s_Singleton;
            Field<ListView>(page, "m_listViewAvailable").Items.Cast<ListViewItem>().Single(i => i.Text == profile).Selected = true;
            // ShiftItems(true) moves the selected available profile into the given list, as the
            // read-back of m_listViewGiven shows.
            page.ShiftItems(true);
        }

        [Fact]
        public void ProfileAndPersonAreSavedWithTheDomainAndReadBack()
        {
            DatabaseSettings.Scalar(db.Database, "DELETE FROM Hierarchy");
            // Gives this machine a Hierarchy row with domain 7. That domain is expected later in
            // UsersToProfiles.
            DatabaseSettings.Scalar(db.Database, "INSERT INTO Hierarchy (Servername, Domain) VALUES (@name, 7)", Environment.MachineName.ToUpper());
            OperatorsViewer viewer = Open();
            // AddOperator returns null on success and an error text when it refuses.
            Assert.Null(viewer.AddOperator("i7anna"));
            GiveProfile("Viewers");
            UserControlACEOperator page = UserControlACEOperator.s_Singleton;
            Field<TextBox>(page, "m_textBoxLastName").Text = "Mill";
            Field<TextBox>(page, "m_textBoxFirstName").Text = "An";
            // Searching for last name "Mill" and first name "An" must find exactly one person,
            // Anna.
            Field<Button>(page, "m_buttonSearch").PerformClick();
            DataGridView persons = Field<DataGridView>(page, "m_dataGridViewPersons");
            Assert.Equal("Anna", persons.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
            persons.Rows[0].Selected = true;
            Field<Button>(page, "m_buttonAssignPerson").PerformClick();
            Assert.True(viewer.HasChanges);
            Assert.True(host.Save());
            Assert.False(viewer.HasChanges);
            viewer.Deactivate();
            viewer.Activate(null);

            viewer = Open();
            Select(viewer, "i7anna");
            page = UserControlACEOperator.s_Singleton;
            Assert.Equal(new[] { "Viewers" }, Field<ListView>(page, "m_listViewGiven").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("0000000000000001", page.UserRow["PersId"]);
            Assert.Contains("Miller, Anna", Field<Label>(page, "m_labelUserPersonState").Text);
            // The domain is stored as a short, taken from the Hierarchy row.
            Assert.Equal((short)7, DatabaseSettings.Scalar(db.Database, "SELECT utp.Domain FROM Users u, UsersToProfiles utp WHERE u.LogonName = @name AND utp.UserId = u.UserId", "i7anna"));
        }

        [Fact]
        public void ReservedAndExistingNamesAreRefused()
        {
            OperatorsViewer viewer = Open();
            // "Administrator" is refused with the formatted ERR_ADDING_USER text and never appears
            // in the list.
            Assert.Equal(string.Format(Bis.Configuration.ACE.Client.Properties.Resources.ERR_ADDING_USER, "Administrator"), viewer.AddOperator("Administrator"));
            Assert.DoesNotContain(viewer.Operators, o => o.Account == "Administrator");
            Select(viewer, "admin");
            // A refused rename returns a message and leaves the selected operator as "admin".
            Assert.NotNull(viewer.RenameOperator("supervisor"));
            Assert.Equal("admin", viewer.SelectedOperator.Account);
            // Names are compared without regard to case, so "ADMIN" counts as an existing name.
            Assert.NotNull(viewer.AddOperator("ADMIN"));
            Assert.Single(viewer.Operators, o => o.Account.ToUpper() == "ADMIN");
            // Refused add and rename attempts leave nothing pending.
            Assert.False(viewer.HasChanges);
        }

        [Fact]
        public void ApiAccessIsSavedThroughTheOperatorRow()
        {
            OperatorsViewer viewer = Open();
            Assert.Null(viewer.AddOperator("i7api"));
            Field<RadioButton>(ApiPage(viewer), "m_rbAllRights").Checked = true;
            Assert.True(host.Save());
            // All rights are stored as "2" in Users.Parameters. Choosing no rights later writes
            // NULL.
            Assert.Equal("2", DatabaseSettings.Scalar(db.Database, "SELECT Parameters FROM Users WHERE LogonName = @name", "i7api"));

            viewer = Open();
            Select(viewer, "i7api");
            Assert.True(Field<RadioButton>(ApiPage(viewer), "m_rbAllRights").Checked);
            Field<RadioButton>(ApiPage(viewer), "m_rbNoRights").Checked = true;
            Assert.True(viewer.HasChanges);
            Assert.True(host.Save());
            Assert.Equal(DBNull.Value, DatabaseSettings.Scalar(db.Database, "SELECT Parameters FROM Users WHERE LogonName = @name", "i7api"));
        }

        [Fact]
        public void RenamedOperatorIsSavedAndRemovedOneIsDeletedWithItsProfiles()
        {
            OperatorsViewer viewer = Open();
            Assert.Null(viewer.AddOperator("i7ben"));
            GiveProfile("Viewers");
            Assert.True(host.Save());
            string userId = (string)DatabaseSettings.Scalar(db.Database, "SELECT UserId FROM Users WHERE LogonName = @name", "i7ben");

            Assert.Null(viewer.RenameOperator("i7bert"));
            Assert.True(host.Save());
            Assert.Equal("i7bert", DatabaseSettings.Scalar(db.Database, "SELECT LogonName FROM Users WHERE UserId = @name", userId));

            // RemoveOperator deletes the user and its profile links right away, with no Save, and
            // the selection falls back to "admin".
            Assert.True(viewer.RemoveOperator());
            Assert.Equal(0L, DatabaseSettings.Scalar(db.Database, "SELECT COUNT(*) FROM Users WHERE UserId = @name", userId));
            Assert.Equal(0L, DatabaseSettings.Scalar(db.Database, "SELECT COUNT(*) FROM UsersToProfiles WHERE UserId = @name", userId));
            Assert.DoesNotContain(viewer.Operators, o => o.Account == "i7bert");
            Assert.Equal("admin", viewer.SelectedOperator.Account);
            Assert.False(viewer.HasChanges);
        }

        [Fact]
        public void DomainFilterComesFromTheHierarchyElseTheParameterStore()
        {
            string space = Environment.GetEnvironmentVariable("PROCESS_SPACE");
            // PROCESS_SPACE is set so SetPar writes under that space's registry subtree. The
            // finally block restores the variable and deletes that subtree.
            Environment.SetEnvironmentVariable("PROCESS_SPACE", "I7_TEST");
            try
            {
                DatabaseSettings.Scalar(db.Database, "DELETE FROM Hierarchy");
                new ACEInterfaces().SpcConnect.SetPar("GLOBAL", "DOMAIN", 5);
                DomainProvider.Clear();
                string sql = "a=1";
                DomainProvider.SQLAppendDomainFilter(ref sql, "t");
                // With existing SQL and an alias, the filter is appended after " AND " with the
                // alias prefix and a trailing space.
                Assert.Equal("a=1 AND t.[DOMAIN] = 5 ", sql);

                DatabaseSettings.Scalar(db.Database, "INSERT INTO Hierarchy (Servername, Domain) VALUES (@name, 7)", Environment.MachineName.ToUpper());
                DomainProvider.Clear();
                sql = "";
                DomainProvider.SQLAppendDomainFilter(ref sql);
                // Once a Hierarchy row exists for this machine, its domain 7 is used instead of
                // the stored parameter 5. With empty SQL, neither " AND " nor an alias is added.
                Assert.Equal("[DOMAIN] = 7 ", sql);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PROCESS_SPACE", space);
                DomainProvider.Clear();
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Obnevio\SPS\I7_TEST", false);
            }
        }
    }
}
