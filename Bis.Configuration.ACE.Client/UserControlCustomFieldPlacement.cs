namespace Bis.Configuration.ACE.Client
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using Bis.Configuration.ACE.Client.CustomFields.Controls;
    using Bis.Configuration.ACE.Client.CustomFields.Entities;
    using Bis.Configuration.ACE.Client.CustomFields.Objects;
    using Bis.Configuration.ACE.Client.Properties;
    using Bis.Configuration.ACE.Shared;

    using Ixdalin.Ace.Dialog.Framework.Controls;

    using log4net;

    /// <summary>
    /// Places the custom fields of a dialog host (a tab or the person header) on its layout grid:
    /// the fields are the rows of the pane layout table, each shown at its root cell and spanning
    /// its columns and rows. Fields are added at the selected cell, moved by dragging them to
    /// another cell or by their position, resized by their span, changed in the field editor and
    /// deleted; Save writes the table, Discard drops the edits.
    /// </summary>
    public class UserControlCustomFieldPlacement : DialogModule
    {
        /// <summary>
        /// The pane layout table: one row per custom field of a pane.
        /// </summary>
        public const string LAYOUT_TABLE = "PaneLayout";

        private const int ROW_HEIGHT = 30;

        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ComboBox m_cboHost = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayName", Width = 260 };
        private readonly Button m_btnAdd = new Button { Text = Resources.STR_ADD_NEW_FIELD, Image = Resources.add_16, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Width = 140 };
        private readonly Button m_btnDelete = new Button { Text = Resources.STR_DELETE_FIELD, Image = Resources.delete_16, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Width = 140 };
        private readonly CustomFieldDataGridView m_grid = new CustomFieldDataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, ColumnHeadersVisible = false, RowHeadersVisible = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.CellSelect, BackgroundColor = Color.White
        };
        private readonly CustomFieldControl m_fieldEditor = new CustomFieldControl { Dock = DockStyle.Left };
        /// <summary>
        /// Insert and delete are granted only to users who are not view-only.
        /// </summary>
        private readonly bool m_viewOnly;
        private readonly bool m_canInsert;
        private readonly bool m_canDelete;

        private ACEInterfaces _aceInterface;
        private DataTable m_layout;
        private DataRow m_dragged;
        /// <summary>
        /// While true, SelectField ignores the current-cell changes caused by rebuilding the grid
        /// or by selecting a cell from code.
        /// </summary>
        private bool m_refreshing;

        public UserControlCustomFieldPlacement(UserAuthorizations authorizations)
        {
            m_viewOnly = authorizations.IsViewOnlyAuthorized();
            m_canInsert = !m_viewOnly && authorizations.IsInsertAuthorized();
            m_canDelete = !m_viewOnly && authorizations.IsDeleteAuthorized();

            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            top.Controls.Add(new Label { Text = Resources.STR_TAB + ":", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            top.Controls.Add(m_cboHost);
            top.Controls.Add(m_btnAdd);
            top.Controls.Add(m_btnDelete);
            Controls.Add(m_grid);
            Controls.Add(m_fieldEditor);
            Controls.Add(top);
            Size = new Size(1100, 560);
            BackColor = Color.White;

            // View-only users can browse fields but not edit them.
            m_fieldEditor.Enabled = !m_viewOnly;
            m_btnAdd.Enabled = m_canInsert;
            m_btnDelete.Enabled = m_canDelete;
            m_cboHost.SelectedIndexChanged += (s, e) => ShowHost();
            m_btnAdd.Click += (s, e) => AddField();
            m_btnDelete.Click += (s, e) => DeleteField();
            m_grid.CurrentCellChanged += (s, e) => SelectField();
            // CellClick also reloads the editor when the clicked cell is already current, where
            // CurrentCellChanged does not fire.
            m_grid.CellClick += (s, e) => SelectField();
            m_grid.CellMouseDown += OnGridMouseDown;
            m_grid.MouseUp += OnGridMouseUp;
            // Each edit repaints the grid, so changes to position and span show at once.
            m_fieldEditor.FieldChanged += (s, e) => RefreshCells();

            // The table is loaded during construction. A failure is logged, Initialize returns
            // false, and the control is still built.
            Initialize();
        }

        protected ACEInterfaces AceInterface
        {
            get { return _aceInterface ?? (_aceInterface = new ACEInterfaces()); }
        }

        /// <summary>
        /// The host whose grid is shown.
        /// </summary>
        public CustomFieldHost CurrentHost
        {
            get { return m_cboHost.SelectedItem as CustomFieldHost; }
            set { m_cboHost.SelectedItem = value; }
        }

        /// <summary>
        /// The field the editor shows.
        /// </summary>
        public DataRow CurrentField
        {
            get { return m_fieldEditor.Field; }
        }

        /// <summary>
        /// Reads the hosts and the pane layout table and shows the first host.
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                m_layout = new DataTable(LAYOUT_TABLE);
                // The rows of all panes are loaded into one table. Each host shows only the rows
                // of its own pane.
                AceInterface.DBConnect.LoadTable(m_layout, LAYOUT_TABLE, "*", "");
                CustomFieldHost current = CurrentHost;
                m_cboHost.Items.Clear();
                m_cboHost.Items.AddRange(CustomFieldHosts.CustomHosts.OrderBy(x => x.TabIndex).ToArray());
                // A reload keeps the host with the same pane name. Otherwise the first host by
                // TabIndex is shown.
                CurrentHost = m_cboHost.Items.Cast<CustomFieldHost>().FirstOrDefault(x => x.TargetPaneName == current?.TargetPaneName)
                    ?? m_cboHost.Items.Cast<CustomFieldHost>().FirstOrDefault();
                ShowHost();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to read the custom fields", ex);
                return false;
            }
        }

        public override bool HasChanges()
        {
            // GetChanges returns null when no row was added, modified or deleted.
            return m_layout != null && m_layout.GetChanges() != null;
        }

        /// <summary>
        /// Each field needs a caption, a required field must be visible, a field that needs a
        /// value list has one and a numeric range is not reversed. The first field that fails is
        /// shown with its message.
        /// </summary>
        public override bool ValidateChanges()
        {
            // Deleted rows are skipped, because reading their values throws
            // DeletedRowInaccessibleException.
            foreach (DataRow field in m_layout.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted))
            {
                string message = null;
                // The type may be null. Then only the label and visibility rules apply.
                CustomFieldType type = CustomFieldTypes.CustomFields.GetMatchingType((ECustomFieldControlTypes)(int)field["CtrlType"], field["ColName"] as string);
                if (string.IsNullOrWhiteSpace(field["Label"] as string))
                {
                    message = Resources.STR_MISSING_LABEL_NAME;
                }
                else if ((int)field["Visible"] == 0 && (int)field["Required"] != 0)
                {
                    message = Resources.STR_INVISIBLE_BUT_REQUIRED;
                }
                else if (type != null && type.NeedsValueList && field.IsNull("ValueList"))
                {
                    message = Resources.STR_VALUELIST_REQUIRED;
                }
                else if (type != null && type.CanHaveLimits && !field.IsNull("ValueList"))
                {
                    // A temporary editor lets the type's own ReadValueList parse the range. Min 10
                    // with max 5 fails; equal limits pass.
                    using (CustomFieldControl range = new CustomFieldControl())
                    {
                        type.ReadValueList(field, range);
                        if (range.MinNumRange > range.MaxNumRange)
                        {
                            message = Resources.STR_RANGE_INVALID;
                        }
                    }
                }
                if (message != null)
                {
                    // Switches to the field's host and selects the field, so the user sees which
                    // one failed.
                    ShowField(field);
                    MessageBox.Show(this, message, Resources.STR_CAPTION_MSG_BOX, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        public override bool Save()
        {
            try
            {
                AceInterface.DBConnect.SaveTable(m_layout);
                // After a successful save the rows are marked unchanged, so HasChanges turns
                // false. When SaveTable throws, the edits remain.
                m_layout.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to save the custom fields", ex);
                MessageBox.Show(this, ex.Message, Resources.STR_CAPTION_MSG_BOX);
                return false;
            }
        }

        public void Discard()
        {
            // Restores modified and deleted rows and drops added ones. ShowHost then rebuilds the
            // grid and clears the editor.
            m_layout.RejectChanges();
            ShowHost();
        }

        /// <summary>
        /// Adds a new text field at the selected cell, or at the first free cell when that one is
        /// taken, and selects it.
        /// </summary>
        public DataRow AddField()
        {
            CustomFieldHost host = CurrentHost;
            if (host == null || !m_canInsert)
            {
                return null;
            }
            // With no current cell, the search starts at the top-left cell.
            DataGridViewCell start = m_grid.CurrentCell ?? m_grid[0, 0];
            // Scans cells row by row from the start cell for the first unoccupied one. With 3
            // columns and a start at column 2 of row 1, it checks (2,1), then (0,2), (1,2), and so
            // on. When no cell is free, the start cell is used.
            DataGridViewCell cell = m_grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Where(c => c.RowIndex > start.RowIndex || (c.RowIndex == start.RowIndex && c.ColumnIndex >= start.ColumnIndex))
                .FirstOrDefault(c => c.GetOccupation() == EFieldOccupation.Unknown) ?? start;
            DataRow field = m_layout.NewRow();
            // The 32-hex-digit Id is what FieldOf uses to match a grid cell back to its row.
            field["Id"] = Guid.NewGuid().ToString("N");
            field["Pane"] = host.TargetPaneName;
            field["XPos"] = (short)cell.ColumnIndex;
            field["YPos"] = (short)cell.RowIndex;
            field["XCnt"] = (short)1;
            field["YCnt"] = (short)1;
            // A new field is a visible, optional text field of one cell at full width, with no
            // sequence number.
            field["CtrlType"] = (int)ECustomFieldControlTypes.Textfield;
            field["Label"] = Resources.STR_FIELD_IS_NEW;
            field["Width"] = (short)100;
            field["Visible"] = 1;
            field["Required"] = 0;
            m_layout.Rows.Add(field);
            RefreshCells();
            ShowField(field);
            return field;
        }

        public void DeleteField()
        {
            DataRow field = CurrentField;
            if (field == null || !m_canDelete
                || MessageBox.Show(this, Resources.STR_DELETE_FIELD + "?", Resources.STR_CAPTION_MSG_BOX, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            field.Delete();
            // The editor is cleared, so it no longer writes to the deleted row.
            m_fieldEditor.ShowField(null, CurrentHost);
            RefreshCells();
        }

        /// <summary>
        /// Moves a field's root to the cell, keeping its span inside the grid.
        /// </summary>
        public void MoveField(DataRow field, int column, int row)
        {
            CustomFieldHost host = CurrentHost;
            field["XPos"] = (short)column;
            field["YPos"] = (short)row;
            // The span only shrinks to fit. On 4 columns, moving a span-3 field to column 3 leaves
            // a span of 1.
            field["XCnt"] = (short)Math.Min((short)field["XCnt"], host.NumColumns - column);
            field["YCnt"] = (short)Math.Min((short)field["YCnt"], host.NumRows - row);
            RefreshCells();
            ShowField(field);
        }

        /// <summary>
        /// Builds the grid of the current host: its columns share the host's width, its rows are
        /// one field high.
        /// </summary>
        private void ShowHost()
        {
            CustomFieldHost host = CurrentHost;
            // Clearing columns and setting RowCount change the current cell, so SelectField must
            // not react during the rebuild.
            m_refreshing = true;
            m_grid.Columns.Clear();
            if (host != null)
            {
                for (int column = 0; column < host.NumColumns; column++)
                {
                    // Integer division: a host 1000 wide with 3 columns gives columns 333 wide.
                    m_grid.Columns.Add(new DataGridViewFieldLayoutColumn { Width = host.Width / host.NumColumns, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                m_grid.RowCount = host.NumRows;
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    row.Height = ROW_HEIGHT;
                }
            }
            m_refreshing = false;
            // Clears the editor and gives it the new host's position and span limits.
            m_fieldEditor.ShowField(null, host);
            RefreshCells();
        }

        /// <summary>
        /// Puts each field of the current host into its root cell and repaints the grid.
        /// </summary>
        private void RefreshCells()
        {
            CustomFieldHost host = CurrentHost;
            if (host == null || m_layout == null)
            {
                return;
            }
            m_refreshing = true;
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Value = null;
                }
            }
            foreach (DataRow field in PaneFields(host))
            {
                CustomFieldProperties properties = new CustomFieldProperties(field);
                // Only the root cell holds a field. A field outside the grid, or whose root cell
                // is already taken by an earlier row, is not shown.
                if (properties.Row < host.NumRows && properties.Column < host.NumColumns && m_grid[properties.Column, properties.Row].Value == null)
                {
                    m_grid[properties.Column, properties.Row].Value = properties;
                }
            }
            m_refreshing = false;
            m_grid.Refresh();
        }

        private DataRow[] PaneFields(CustomFieldHost host)
        {
            return m_layout.Rows.Cast<DataRow>()
                .Where(x => x.RowState != DataRowState.Deleted && string.Equals(x["Pane"] as string, host.TargetPaneName, StringComparison.OrdinalIgnoreCase))
                .ToArray();
        }

        private DataRow FieldOf(CustomFieldProperties properties)
        {
            // Null for an empty cell. Only fields of the current host are searched.
            return properties == null ? null : PaneFields(CurrentHost).FirstOrDefault(x => (string)x["Id"] == properties.DatabaseId);
        }

        private void ShowField(DataRow field)
        {
            CustomFieldHost host = m_cboHost.Items.Cast<CustomFieldHost>()
                .FirstOrDefault(x => string.Equals(x.TargetPaneName, field["Pane"] as string, StringComparison.OrdinalIgnoreCase));
            // Switching the host rebuilds the grid through ShowHost, which must happen before the
            // field's cell is selected.
            if (host != null && host != CurrentHost)
            {
                CurrentHost = host;
            }
            m_refreshing = true;
            // Under m_refreshing, SelectField does not reload the editor before the ShowField call
            // below.
            m_grid.CurrentCell = m_grid[(short)field["XPos"], (short)field["YPos"]];
            m_refreshing = false;
            m_fieldEditor.ShowField(field, CurrentHost);
        }

        private void SelectField()
        {
            if (!m_refreshing && m_grid.CurrentCell != null)
            {
                // An empty cell clears the editor.
                m_fieldEditor.ShowField(FieldOf(m_grid.CurrentCell.GetProperty()), CurrentHost);
            }
        }

        private void OnGridMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            m_dragged = null;
            // Header cells report -1 as their index and start no drag.
            if (!m_viewOnly && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                m_dragged = FieldOf(m_grid[e.ColumnIndex, e.RowIndex].GetProperty());
            }
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            DataRow field = m_dragged;
            m_dragged = null;
            DataGridView.HitTestInfo hit = m_grid.HitTest(e.X, e.Y);
            // A move happens only when the drop lands on a cell other than the field's own root.
            if (field != null && hit.Type == DataGridViewHitTestType.Cell
                && (hit.ColumnIndex != (short)field["XPos"] || hit.RowIndex != (short)field["YPos"])
                && FieldOf(m_grid[hit.ColumnIndex, hit.RowIndex].GetProperty()) != field)
            {
                MoveField(field, hit.ColumnIndex, hit.RowIndex);
            }
        }
    }
}
