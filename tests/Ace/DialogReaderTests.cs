/*
 * Drives the Dialog readers page in an AcePageWindow against the fixture's database. The test adds
 * a reader, picks its workstation and reader type in the grid, ticks wide range, sets the
 * parameter and saves, then checks the stored columns. After reopening the page, it switches
 * CardTypeId around cell edits to check which edits reach the database. Edit selects a cell,
 * starts editing and types text, but leaves the edit open.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using Tests.Database;
using Xunit;

namespace Tests.Ace
{
    [Collection("WinForms")]
    public class DialogReaderTests : IClassFixture<AceFixture>
    {
        private readonly AceFixture fixture;

        public DialogReaderTests(AceFixture fixture)
        {
            this.fixture = fixture;
            ACEInterfaces.OperatorName = "admin";
        }

        [Fact]
        public void ReaderPickedInTheGridIsSavedWithItsIdsAndSwitchingCardTypesMidEditKeepsRunning()
        {
            // A second workstation is inserted so "second" can be picked in the grid.
            DatabaseSettings.Scalar(fixture.Database, "INSERT INTO Workstations (WorkstationId, Name) VALUES ('WS2', 'second')");
            using (AcePageWindow window = new AcePageWindow("admin"))
            {
                UserControlMultipleDialogReaders page = (UserControlMultipleDialogReaders)window.Open("Dialog readers");
                DataGridView grid = page.Controls.OfType<DataGridView>().Single();
                // The card type is set before a reader is added.
                page.CardTypeId = 2;
                string id = (string)page.AddReader()["Id"];
                AcePageWindow.Pick(grid.Rows[0].Cells[0], "second");
                AcePageWindow.Pick(grid.Rows[0].Cells[1], "USB MIFARE reader");
                AcePageWindow.Select(grid.Rows[0].Cells[3]);
                // A click on the wide range box.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(3, 0) });
                // Type 3's range is 0..9; type 2's would refuse 0.
                Edit(grid.Rows[0].Cells[2], "0");
                // Picking "USB MIFARE reader" stores reader type 3 along with WS2 and the
                // wide-range flag.
                Assert.True(window.Host.Save());
                Assert.Equal("WS2", DatabaseSettings.Scalar(fixture.Database, "SELECT WorkstationId FROM DialogReaders WHERE Id = @name", id));
                Assert.Equal(3, DatabaseSettings.Scalar(fixture.Database, "SELECT ReaderTypeId FROM DialogReaders WHERE Id = @name", id));
                Assert.Equal(1, DatabaseSettings.Scalar(fixture.Database, "SELECT IsWideRange FROM DialogReaders WHERE Id = @name", id));

                window.Host.Open(null);
                page = (UserControlMultipleDialogReaders)window.Open("Dialog readers");
                grid = page.Controls.OfType<DataGridView>().Single();
                page.CardTypeId = 2;
                // The wide-range cell reads back as checked after the page is reopened.
                Assert.Equal(true, grid.Rows[0].Cells[3].FormattedValue);
                // An edit is committed before the card type changes; one that can't be committed
                // is dropped on Save.
                Edit(grid.Rows[0].Cells[2], "5");
                // The pending "5" must be committed when the card type changes, because it is
                // later read back from the database.
                page.CardTypeId = 1;
                page.CardTypeId = 2;
                Edit(grid.Rows[0].Cells[2], "x");
                // The open "x" edit cannot be committed, so the save keeps Parameter at 5.
                Assert.True(window.Host.Save());
                page.CardTypeId = 1;
                Assert.Equal(5, DatabaseSettings.Scalar(fixture.Database, "SELECT Parameter FROM DialogReaders WHERE Id = @name", id));
            }
        }

        /// <summary>
        /// Edit does not end the edit. Any commit is left to whatever the test does next.
        /// </summary>
        private static void Edit(DataGridViewCell cell, string text)
        {
            AcePageWindow.Select(cell);
            cell.DataGridView.BeginEdit(true);
            cell.DataGridView.EditingControl.Text = text;
        }
    }
}
