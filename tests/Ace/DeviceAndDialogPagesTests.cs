/*
 * Drives the device editor and dialog manager pages through an AcePageHost placed on a shown form.
 * The tests open pages by title, add detectors with the add button and the grid, save, and check
 * the change message the host keeps in LastChanges. Rows turns that message into sorted text lines
 * so each expected set can be compared without regard to order. Dispose discards pending edits,
 * opens no page and then disposes the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bis.Configuration.Platform.DataDescription;
using dbmain;
using Xunit;

namespace Tests.Ace
{
    /// <summary>
    /// The device editor and dialog manager pages as DBMain's main window shows them, on a database
    /// of the catalogue's newest version, through the stand-ins of their controls.
    /// </summary>
    [Collection("WinForms")]
    public class DeviceAndDialogPagesTests : IClassFixture<AceFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own form and host. The
        /// host's operator "admin" appears in the dialog node label.
        /// </summary>
        private readonly Form form = new Form();
        private readonly AcePageHost host = new AcePageHost("admin");

        public DeviceAndDialogPagesTests()
        {
            form.Controls.Add(host);
            // Shows the form so the host and the pages opened in it get live controls.
            form.Show();
        }

        public void Dispose()
        {
            // Unsaved edits are discarded first, then Open(null) leaves the host with no page
            // before the form is disposed.
            host.Discard();
            host.Open(null);
            form.Dispose();
        }

        private void Open(string title)
        {
            Assert.True(host.Open(AcePageHost.Pages.Single(p => p.Title == title)));
            Assert.NotNull(host.CurrentViewer);
        }

        private T Find<T>(string controlName) where T : Control
        {
            // Searches the page's controls recursively. Single requires exactly one control with
            // that name.
            return (T)host.CurrentViewer.Control.Controls.Find(controlName, true).Single();
        }

        private DataGridViewRow AddDetector(string displayName, string family, string type)
        {
            Find<Button>("buttonAdd").PerformClick();
            DataGridView grid = Find<DataGridView>("gridDetectors");
            // The row added by the add button is taken to be the grid's last row.
            DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
            row.Cells["DisplayName"].Value = displayName;
            row.Cells["Family"].Value = family;
            row.Cells["Type"].Value = type;
            return row;
        }

        private static string[] Rows(DataChangeMessage message)
        {
            return ((DeviceChangesMessage)message).Devices.Device.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Unchanged)
                .Select(r =>
                {
                    // A deleted row's values can be read only through its Original version;
                    // reading Current would throw.
                    DataRowVersion v = r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    // Each line is the item path, hierarchy, detector type and row state.
                    // Unchanged rows are left out.
                    return r["OPCItemPathId", v] + " " + r["Hierarchy", v] + " " + r["DetectorTypeId", v] + " " + r.RowState;
                })
                .OrderBy(s => s).ToArray();
        }

        [Fact]
        public void SavedDetectorsBecomeTheDeviceChangeMessage()
        {
            Open("Devices: device groups");
            string doorId = (string)AddDetector("Door 1", "Door", "Reader").Cells["DeviceId"].Value;
            AddDetector("Hall", "Area", "Area");
            Assert.True(host.Save());

            // One Door reader produces a group row plus three detector rows, while one area
            // produces a single group row.
            Assert.Equal(new[]
            {
                "Areas.Hall Group 1 Added",
                "Devices.Door 1 Group 4 Added",
                "Devices.Door 1.DoorForced Detector 4 Added",
                "Devices.Door 1.DoorOpen Detector 4 Added",
                "Devices.Door 1.Tamper Detector 4 Added",
            }, Rows(host.LastChanges));
            // Detector ids are the door's device id plus a dot and the detector name, and each
            // detector has the door as its parent.
            DeviceDataset.DeviceRow tamper = ((DeviceChangesMessage)host.LastChanges).Devices.Device.FindByDeviceId(doorId + ".Tamper");
            Assert.Equal(doorId, tamper.ParentDeviceId);

            // Changed, and changed then deleted.
            DataGridView grid = Find<DataGridView>("gridDetectors");
            grid.Rows[0].Cells["Description"].Value = "Front door";
            grid.Rows[1].Cells["Description"].Value = "Ground floor";
            // Row 1 is Hall. Its Description edit is overtaken by the delete, so Hall shows as
            // Deleted, not Modified.
            grid.CurrentCell = grid.Rows[1].Cells["DisplayName"];
            Find<Button>("buttonDelete").PerformClick();
            Assert.True(host.Save());

            Assert.Equal(new[]
            {
                "Areas.Hall Group 1 Deleted",
                "Devices.Door 1 Group 4 Modified",
                "Devices.Door 1.DoorForced Detector 4 Modified",
                "Devices.Door 1.DoorOpen Detector 4 Modified",
                "Devices.Door 1.Tamper Detector 4 Modified",
            }, Rows(host.LastChanges));
            // Saving clears the viewer's pending changes.
            Assert.False(((Bis.Configuration.ITransactionProtocol)host.CurrentViewer).HasChanges);

            // Another view, whose unsaved detector is discarded.
            Open("Devices: areas");
            AddDetector("Lobby", "Area", "Area");
            Assert.True(((Bis.Configuration.ITransactionProtocol)host.CurrentViewer).HasChanges);
            host.Discard();
            Assert.False(((Bis.Configuration.ITransactionProtocol)host.CurrentViewer).HasChanges);
            // Discarding removes the added Lobby row, and nothing saved shows in this view.
            Assert.Empty(Find<DataGridView>("gridDetectors").Rows.Cast<DataGridViewRow>());
        }

        [Fact]
        public void DialogManagerShowsItsNodeSavesAndDiscards()
        {
            Open("Dialog manager");
            var changes = (Bis.Configuration.ITransactionProtocol)host.CurrentViewer;
            // The label shows the current dialog node and the host's operator.
            Assert.Equal("Dialog node: DlgMgr    Operator: admin", Find<Label>("labelNode").Text);

            Find<TextBox>("textSettings").Text = "Timeout=5";
            Assert.True(changes.HasChanges);
            host.Discard();
            Assert.False(changes.HasChanges);
            // Discard puts the settings text back to its empty, unsaved value.
            Assert.Equal("", Find<TextBox>("textSettings").Text);

            Find<TextBox>("textSettings").Text = "Timeout=7";
            Assert.True(host.Save());
            Assert.False(changes.HasChanges);
            // Saving the dialog manager produces no device change message, so LastChanges is null.
            Assert.Null(host.LastChanges);

            // Leaving selects the browser's root node; coming back shows the saved dialog.
            var control = host.CurrentViewer.Control;
            Open("Devices: workstations");
            Assert.Equal("Dialog node: CfgBrwsItems    Operator: admin", ((Label)control.Controls.Find("labelNode", true).Single()).Text);
            Open("Dialog manager");
            Assert.Equal("Timeout=7", Find<TextBox>("textSettings").Text);
        }
    }
}
