namespace Bis.Configuration.ACE.Client
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using Bis.Configuration.ACE.Client.Properties;
    using Bis.Configuration.ACE.Shared;

    using Ixdalin.Ace.Dialog.Framework.Controls;

    using log4net;

    /// <summary>
    /// The card readers that the dialog workstations enrol cards with, per card type: for each
    /// active card type, the readers (a workstation, a reader type of that card type, the reader's
    /// parameter within its type's range, and the wide range flag). Readers are added and removed
    /// with the buttons and changed in the grid; Save writes them to DialogReaders.
    /// </summary>
    public class UserControlMultipleDialogReaders : DialogModule
    {
        public const string APPITEM_NAME = "DialogReader";

        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ComboBox m_cboCardType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        private readonly Button m_btnAdd = new Button { Text = "Add", Image = Resources.Add.ToBitmap(), ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Width = 90 };
        private readonly Button m_btnRemove = new Button { Text = "Remove", Image = Resources.Remove.ToBitmap(), ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Width = 90 };
        private readonly Label m_labMessage = new Label { AutoSize = true, ForeColor = Color.Red, Padding = new Padding(10, 6, 0, 0) };
        private readonly DataGridView m_grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = Color.White };
        private readonly DataGridViewComboBoxColumn m_colWorkstation = new DataGridViewComboBoxColumn { CellTemplate = new ValueComboBoxCell(), HeaderText = "Workstation", DataPropertyName = "WorkstationId", DisplayMember = "Name", ValueMember = "WorkstationId", Width = 200 };
        private readonly DataGridViewComboBoxColumn m_colReaderType = new DataGridViewComboBoxColumn { CellTemplate = new ValueComboBoxCell(), HeaderText = "Reader type", DataPropertyName = "ReaderTypeId", DisplayMember = "Name", ValueMember = "ReaderTypeId", Width = 200 };
        private readonly DataGridViewTextBoxColumn m_colParameter = new DataGridViewTextBoxColumn { HeaderText = "Parameter", DataPropertyName = "Parameter", Width = 100 };
        private readonly DataGridViewCheckBoxColumn m_colWideRange = new DataGridViewCheckBoxColumn { HeaderText = Resources.STR_ISWIDERANGE, DataPropertyName = "IsWideRange", TrueValue = 1, FalseValue = 0, Width = 100 };
        private readonly bool m_viewOnly;
        private readonly bool m_canInsert;
        private readonly bool m_canDelete;

        private ACEInterfaces _aceInterface;
        private DataTable m_cardTypes;
        private DataTable m_readerTypes;
        private DataTable m_workstations;
        private DataTable m_readers;

        public UserControlMultipleDialogReaders() : this(null)
        {
        }

        public UserControlMultipleDialogReaders(UserAuthorizations authorizations)
        {
            if (authorizations == null)
            {
                authorizations = new UserAuthorizations(APPITEM_NAME);
            }
            m_viewOnly = authorizations.IsViewOnlyAuthorized();
            m_canInsert = !m_viewOnly && authorizations.IsInsertAuthorized();
            m_canDelete = !m_viewOnly && authorizations.IsDeleteAuthorized();

            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            top.Controls.Add(new Label { Text = "Card type:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            top.Controls.Add(m_cboCardType);
            top.Controls.Add(m_btnAdd);
            top.Controls.Add(m_btnRemove);
            top.Controls.Add(m_labMessage);
            m_grid.Columns.AddRange(m_colWorkstation, m_colReaderType, m_colParameter, m_colWideRange);
            m_grid.ReadOnly = m_viewOnly;
            m_btnRemove.Enabled = m_canDelete;
            Controls.Add(m_grid);
            Controls.Add(top);
            Size = new Size(700, 400);
            BackColor = Color.White;

            m_cboCardType.SelectedIndexChanged += (s, e) => ShowCardType();
            m_btnAdd.Click += (s, e) => AddReader();
            m_btnRemove.Click += (s, e) => RemoveReader();
            m_grid.DataError += (s, e) => e.ThrowException = false;
            m_grid.CellFormatting += ShowComboBoxNames;
        }

        protected ACEInterfaces AceInterface
        {
            get { return _aceInterface ?? (_aceInterface = new ACEInterfaces()); }
        }

        /// <summary>
        /// The id of the card type whose readers are shown; null when there is no active one.
        /// </summary>
        public object CardTypeId
        {
            get { return (m_cboCardType.SelectedItem as DataRowView)?["CardTypeId"]; }
            set { m_cboCardType.SelectedItem = m_cboCardType.Items.Cast<DataRowView>().FirstOrDefault(x => Equals(x["CardTypeId"], value)); }
        }

        /// <summary>
        /// The readers of all card types, as the grid edits them.
        /// </summary>
        public DataTable Readers
        {
            get { return m_readers; }
        }

        /// <summary>
        /// Reads the active card types and workstations, the reader types and the readers.
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                m_cardTypes = Load("CardTypes", "Active <> 0", "Name");
                m_readerTypes = Load("DialogReaderTypes", "Active <> 0", "Name");
                m_workstations = Load("Workstations", "Active <> 0", "Name");
                m_readers = new DataTable("DialogReaders");
                // Mono's check box cell draws and toggles bool values only, not TrueValue and FalseValue.
                m_readers.Columns.Add("IsWideRange", typeof(bool));
                AceInterface.DBConnect.LoadTable(m_readers, "DialogReaders", "*", "");

                m_colWorkstation.DataSource = m_workstations;
                m_cboCardType.DisplayMember = "Name";
                m_cboCardType.DataSource = m_cardTypes.DefaultView;
                ShowCardType();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to read the dialog readers", ex);
                return false;
            }
        }

        public override void Activate()
        {
            ShowCardType();
        }

        public override bool HasChanges()
        {
            EndEdit();
            return m_readers != null && m_readers.GetChanges() != null;
        }

        /// <summary>
        /// Each reader needs a workstation and a reader type, and its parameter within the reader
        /// type's range.
        /// </summary>
        public override bool ValidateChanges()
        {
            EndEdit();
            foreach (DataRow reader in m_readers.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted))
            {
                DataRow type = m_readerTypes.Rows.Cast<DataRow>().FirstOrDefault(x => Equals(x["ReaderTypeId"], reader["ReaderTypeId"]));
                string message = null;
                if (reader.IsNull("WorkstationId"))
                {
                    message = Resources.ERR_NO_WORKSTATIONS;
                }
                else if (type == null)
                {
                    message = Resources.ERR_NO_READERTYPES;
                }
                else if (reader.IsNull("Parameter") || (int)reader["Parameter"] < (int)type["MinValue"] || (int)reader["Parameter"] > (int)type["MaxValue"])
                {
                    message = Resources.DIALOG_READER_INVALID_PARAMETER;
                }
                if (message != null)
                {
                    CardTypeId = reader["CardTypeId"];
                    MessageBox.Show(this, message, Resources.ERR_MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        public override bool Save()
        {
            try
            {
                AceInterface.DBConnect.SaveTable(m_readers);
                m_readers.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to save the dialog readers", ex);
                return false;
            }
        }

        public void RejectChanges()
        {
            m_grid.CancelEdit();
            m_readers.RejectChanges();
        }

        private DataTable Load(string table, string where, string orderBy)
        {
            DataTable data = new DataTable(table);
            AceInterface.DBConnect.LoadTable(data, table, "*", where, orderBy, false);
            return data;
        }

        /// <summary>
        /// Shows the readers and reader types of the selected card type, and what is missing for
        /// adding one.
        /// </summary>
        private void ShowCardType()
        {
            if (m_readers == null)
            {
                return;
            }
            EndEdit();
            object cardTypeId = CardTypeId;
            string filter = cardTypeId == null ? "1 = 0" : "CardTypeId = " + cardTypeId;
            m_colReaderType.DataSource = new DataView(m_readerTypes, filter, "Name", DataViewRowState.CurrentRows);
            m_grid.DataSource = new DataView(m_readers, filter, null, DataViewRowState.CurrentRows);
            m_btnAdd.Enabled = m_canInsert && cardTypeId != null;
            m_labMessage.Text = cardTypeId == null ? Resources.ERR_NO_ACTIVE_CARD_TYPE
                : m_readerTypes.Select(filter).Length == 0 ? Resources.ERR_NO_READERTYPES
                : m_workstations.Rows.Count == 0 ? Resources.ERR_NO_WORKSTATIONS
                : "";
        }

        /// <summary>
        /// Adds a reader of the selected card type: at the first workstation, of the first reader
        /// type, with that type's lowest parameter.
        /// </summary>
        public DataRow AddReader()
        {
            object cardTypeId = CardTypeId;
            if (cardTypeId == null || !m_canInsert)
            {
                return null;
            }
            EndEdit();
            DataRow type = m_readerTypes.Select("CardTypeId = " + cardTypeId, "Name").FirstOrDefault();
            DataRow reader = m_readers.NewRow();
            reader["Id"] = Guid.NewGuid().ToString("N");
            reader["CardTypeId"] = cardTypeId;
            reader["WorkstationId"] = m_workstations.Rows.Count == 0 ? DBNull.Value : m_workstations.Rows[0]["WorkstationId"];
            reader["ReaderTypeId"] = type == null ? DBNull.Value : type["ReaderTypeId"];
            reader["Parameter"] = type == null ? DBNull.Value : type["MinValue"];
            reader["IsWideRange"] = 0;
            m_readers.Rows.Add(reader);
            return reader;
        }

        public void RemoveReader()
        {
            DataRowView reader = m_grid.CurrentRow?.DataBoundItem as DataRowView;
            if (reader != null && m_canDelete)
            {
                EndEdit();
                reader.Row.Delete();
            }
        }

        /// <summary>
        /// Shows the names (DisplayMember) of a grid's combo box cells, such as the workstation and
        /// reader type, as Mono's combo box cells show the stored id.
        /// </summary>
        internal static void ShowComboBoxNames(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewComboBoxColumn column = ((DataGridView)sender).Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            DataTable names = column?.DataSource as DataTable ?? (column?.DataSource as DataView)?.Table;
            DataRow named = names?.Rows.Cast<DataRow>().FirstOrDefault(x => Equals(x[column.ValueMember], e.Value));
            if (named != null)
            {
                e.Value = named[column.DisplayMember];
                e.FormattingApplied = true;
            }
        }

        private void EndEdit()
        {
            if (m_grid.DataSource != null)
            {
                // An edit that can't be committed (a parameter that is no number) is dropped, so
                // that no row is reloaded or swapped under it.
                if (!m_grid.EndEdit())
                {
                    m_grid.CancelEdit();
                }
                BindingContext[m_grid.DataSource].EndCurrentEdit();
            }
        }

        /// <summary>
        /// A combo box cell that opens on its value and commits the ValueMember of the item picked,
        /// as the framework's own does; Mono's opens on the first item and commits the text shown.
        /// </summary>
        internal class ValueComboBoxCell : DataGridViewComboBoxCell
        {
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ((ComboBox)DataGridView.EditingControl).SelectedValue = GetValue(rowIndex);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                ComboBox box = DataGridView.EditingControl as ComboBox;
                return box?.SelectedValue ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }
}
