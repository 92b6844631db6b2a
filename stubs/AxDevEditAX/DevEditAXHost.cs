// Stand-in for the DevEdit ActiveX control (the aximp wrapper AxDevEditAXLib.DevEditAXHost, which
// can't be had here): a plain UserControl with the members 003's device editor page calls. It shows
// the detectors of the current view (device groups, workstations, areas) in a grid where the user
// adds, changes and deletes them; GetDetectors hands the changed ones (or all) back as a
// DevEditAXLib.Detectors list. The detectors are kept in memory while the program runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevEditAXLib;

namespace AxDevEditAXLib
{
    public class DevEditAXHost : UserControl, ISupportInitialize
    {
        private readonly DataTable detectors = new DataTable("Detectors");
        private readonly DataView viewDetectors;
        private readonly HashSet<DataRow> modifiedRows = new HashSet<DataRow>();
        private readonly DataGridView grid = new DataGridView();
        private readonly Label labelView = new Label();
        private longView currentView;

        public DevEditAXHost()
        {
            detectors.Columns.Add("View", typeof(int));
            foreach (string name in new[] { "DeviceId", "DisplayName", "Family", "Type", "Description", "ParentDeviceId" })
            {
                detectors.Columns.Add(name, typeof(string)).DefaultValue = "";
            }
            detectors.RowChanged += (sender, e) =>
            {
                if (e.Action == DataRowAction.Change && e.Row.RowState == DataRowState.Modified)
                {
                    modifiedRows.Add(e.Row);
                }
            };
            viewDetectors = new DataView(detectors);

            Button buttonAdd = new Button { Text = "Add", Name = "buttonAdd" };
            Button buttonDelete = new Button { Text = "Delete", Name = "buttonDelete" };
            buttonAdd.Click += (sender, e) => AddDetector();
            buttonDelete.Click += (sender, e) => DeleteSelected();
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            labelView.AutoSize = true;
            labelView.Margin = new Padding(3, 8, 12, 3);
            bar.Controls.AddRange(new Control[] { labelView, buttonAdd, buttonDelete });

            grid.Name = "gridDetectors";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.DataSource = viewDetectors;
            grid.DataBindingComplete += (sender, e) => grid.Columns["View"].Visible = false;
            Controls.Add(grid);
            Controls.Add(bar);
            ChangeView(longView.DeviceGroups);
        }

        /// <summary>
        /// The control's saved state from the designer's resources; the stand-in has none to read.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public new bool RightToLeft
        {
            get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
            set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. AxHost, the base of aximp wrappers, holds
        /// back creating the ActiveX control between BeginInit and EndInit, and EndInit creates it
        /// once the control has a parent.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ChangeView(longView lView)
        {
            currentView = lView;
            viewDetectors.RowFilter = "View = " + (int)lView;
            labelView.Text = lView.ToString();
        }

        public int IsDataChanged()
        {
            return detectors.GetChanges() != null ? 1 : 0;
        }

        /// <summary>
        /// Every detector needs a device id and a display name, and no two share a device id; the
        /// rows that break this show their error in the grid, and the first error is told in a
        /// message box.
        /// </summary>
        public int Validate()
        {
            grid.EndEdit();
            string error = null;
            HashSet<string> ids = new HashSet<string>();
            foreach (DataRow row in detectors.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                string id = (string)row["DeviceId"];
                row.RowError = id.Length == 0 ? "The device id is missing."
                    : ((string)row["DisplayName"]).Length == 0 ? "The display name is missing."
                    : !ids.Add(id) ? "Another detector has the device id " + id + "."
                    : "";
                error = error ?? (row.RowError.Length == 0 ? null : row.RowError);
            }
            if (error != null)
            {
                MessageBox.Show(this, error, "Devices", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return error == null ? 1 : 0;
        }

        public int SaveModifiedData()
        {
            grid.EndEdit();
            detectors.AcceptChanges();
            modifiedRows.Clear();
            return 1;
        }

        public int DiscardChanges()
        {
            grid.CancelEdit();
            detectors.RejectChanges();
            modifiedRows.Clear();
            return 1;
        }

        /// <summary>
        /// The detectors of every view: with ModifiedOnly those added, changed or deleted since the
        /// last save, else all of them. A deleted detector reports the values it was saved with.
        /// </summary>
        public object GetDetectors(longFilter lModifiedOnly)
        {
            grid.EndEdit();
            DetectorList list = new DetectorList();
            foreach (DataRow row in detectors.Rows)
            {
                if (lModifiedOnly == longFilter.ModifiedOnly && row.RowState == DataRowState.Unchanged)
                {
                    continue;
                }
                list.Add(new DetectorItem(row, modifiedRows.Contains(row)));
            }
            return list;
        }

        private void AddDetector()
        {
            DataRow row = detectors.NewRow();
            row["View"] = (int)currentView;
            row["DeviceId"] = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();
            detectors.Rows.Add(row);
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["DisplayName"];
            grid.Focus();
        }

        private void DeleteSelected()
        {
            List<DataRowView> selected = new List<DataRowView>();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                selected.Add((DataRowView)row.DataBoundItem);
            }
            if (selected.Count == 0 && grid.CurrentRow != null)
            {
                selected.Add((DataRowView)grid.CurrentRow.DataBoundItem);
            }
            foreach (DataRowView row in selected)
            {
                row.Row.Delete();
            }
        }

        private sealed class DetectorItem : Detector
        {
            public DetectorItem(DataRow row, bool modified)
            {
                New = row.RowState == DataRowState.Added;
                Modified = modified;
                Deleted = row.RowState == DataRowState.Deleted;
                DataRowVersion version = Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                Family = (string)row["Family", version];
                Type = (string)row["Type", version];
                DeviceId = (string)row["DeviceId", version];
                DisplayName = (string)row["DisplayName", version];
                Description = (string)row["Description", version];
                ParentDeviceId = (string)row["ParentDeviceId", version];
            }

            public bool New { get; }
            public bool Modified { get; }
            public bool Deleted { get; }
            public string Family { get; }
            public string Type { get; }
            public string DeviceId { get; }
            public string DisplayName { get; }
            public string Description { get; }
            public string ParentDeviceId { get; }
        }

        private sealed class DetectorList : Detectors
        {
            private readonly List<IDetector> items = new List<IDetector>();

            public int Count => items.Count;

            public IEnumerator GetEnumerator()
            {
                return items.GetEnumerator();
            }

            public void Add(IDetector pVal)
            {
                items.Add(pVal);
            }

            public void Remove(int lIndex)
            {
                items.RemoveAt(lIndex);
            }

            public void Clear()
            {
                items.Clear();
            }
        }
    }
}
