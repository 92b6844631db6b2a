/*
 * Builds a two-column table of caption and input pairs in code and edits one row of the pane
 * layout table at a time. ShowField loads a row into the inputs with m_loading set, clamps the
 * grid values to the host's size, and lets the row's type fill its own inputs. After loading, each
 * change of an input goes through OnInputChanged to WriteField, which stores every input back into
 * the row (values that already match are left as they are), lets the type write its own part, and
 * then raises FieldChanged. Changing the type asks for confirmation, switches which inputs are
 * enabled and clears the row's value list. m_field and m_type are shared by all these steps, and
 * while m_loading is set no input writes to the row.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Bis.Configuration.ACE.Client.CustomFields.Configurartion;
    using Bis.Configuration.ACE.Client.CustomFields.Entities;
    using Bis.Configuration.ACE.Client.CustomFields.Objects;
    using Bis.Configuration.ACE.Client.Properties;

    /// <summary>
    /// Edits one custom field, a row of the pane layout table: its type, caption, target column,
    /// place and span on the host's grid, width, visibility, requirement and sequence number, and
    /// what the type configurations read and write (value list, numeric range, special
    /// configuration and option). Each edit is written to the row at once and reported by
    /// FieldChanged.
    /// </summary>
    public class CustomFieldControl : UserControl
    {
        /// <summary>
        /// The types are listed by their Name.
        /// </summary>
        private readonly ComboBox m_cboType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
        private readonly TextBox m_txtLabel = new TextBox();
        private readonly TextBox m_txtColumn = new TextBox();
        private readonly NumericUpDown m_numColumn = new NumericUpDown();
        private readonly NumericUpDown m_numRow = new NumericUpDown();
        /// <summary>
        /// A field spans at least one column and one row.
        /// </summary>
        private readonly NumericUpDown m_numColumns = new NumericUpDown { Minimum = 1 };
        private readonly NumericUpDown m_numRows = new NumericUpDown { Minimum = 1 };
        /// <summary>
        /// The width is a percentage from 10 to 100, in steps of 10.
        /// </summary>
        private readonly NumericUpDown m_numWidth = new NumericUpDown { Minimum = 10, Maximum = 100, Increment = 10 };
        private readonly CheckBox m_chkVisible = new CheckBox { Text = Resources.STR_FIELD_NOT_VISIBLE, AutoSize = true };
        private readonly CheckBox m_chkRequired = new CheckBox { Text = Resources.STR_FIELD_REQUIRED, AutoSize = true };
        /// <summary>
        /// -1 stands for "no sequence number" and is stored as null; the maximum keeps the value
        /// within a short, the column's type.
        /// </summary>
        private readonly NumericUpDown m_numSeqNo = new NumericUpDown { Minimum = -1, Maximum = short.MaxValue };
        private readonly TextBox m_txtValueList = new TextBox { Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
        /// <summary>
        /// The full int range, so MinNumRange and MaxNumRange can take any int and cast back
        /// without loss.
        /// </summary>
        private readonly NumericUpDown m_numMin = new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue };
        private readonly NumericUpDown m_numMax = new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue };
        private readonly ComboBox m_cboSpecial = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "SpecialFunctionDisplayName" };
        private readonly ComboBox m_cboOption = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description" };
        private readonly TableLayoutPanel m_table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        private DataRow m_field;
        /// <summary>
        /// The type the row is edited as; null when no field is shown.
        /// </summary>
        private CustomFieldType m_type;
        /// <summary>
        /// Set while inputs are filled from the row, so their change events do not write back to
        /// it.
        /// </summary>
        private bool m_loading;

        public CustomFieldControl()
        {
            // The captions get 110 pixels; the inputs take the rest of the width.
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // With two columns, each AddRow call fills one table row, so the inputs appear in the
            // order of these calls.
            AddRow("Type", m_cboType);
            AddRow(Resources.STR_NAME, m_txtLabel);
            AddRow("Column", m_txtColumn);
            AddRow("X", m_numColumn);
            AddRow("Y", m_numRow);
            AddRow("Columns", m_numColumns);
            AddRow("Rows", m_numRows);
            AddRow("Width %", m_numWidth);
            AddRow("", m_chkVisible);
            AddRow("", m_chkRequired);
            AddRow(Resources.STR_SEQUENCE_NO_DISPLAY, m_numSeqNo);
            AddRow("Values", m_txtValueList);
            AddRow("Min.", m_numMin);
            AddRow("Max.", m_numMax);
            AddRow("Function", m_cboSpecial);
            AddRow("Option", m_cboOption);
            Controls.Add(m_table);
            Width = 300;

            m_cboType.Items.AddRange(CustomFieldTypes.CustomFields.ToArray());
            m_cboSpecial.Items.AddRange(CustomFieldSpecialConfigurations.SpecialConfigurations.ToArray());
            m_cboType.SelectedIndexChanged += OnTypeChanged;
            foreach (Control control in new Control[] { m_txtLabel, m_txtColumn, m_txtValueList })
            {
                control.TextChanged += OnInputChanged;
            }
            m_cboSpecial.SelectedIndexChanged += OnInputChanged;
            m_cboOption.SelectedIndexChanged += OnInputChanged;
            foreach (NumericUpDown number in new[] { m_numColumn, m_numRow, m_numColumns, m_numRows, m_numWidth, m_numSeqNo, m_numMin, m_numMax })
            {
                number.ValueChanged += OnInputChanged;
            }
            m_chkVisible.CheckedChanged += OnInputChanged;
            m_chkRequired.CheckedChanged += OnInputChanged;
            // Starts with nothing shown: the table is disabled and no type is selected.
            ShowField(null, null);
        }

        /// <summary>
        /// Raised after an edit was written to the field's row.
        /// </summary>
        public event EventHandler FieldChanged;

        /// <summary>
        /// The row being edited; null when no field is selected.
        /// </summary>
        public DataRow Field
        {
            get { return m_field; }
        }

        public string ValueList
        {
            // An empty text is returned as null and null is shown as empty, so "no value list"
            // survives a round trip.
            get { return m_txtValueList.Text.Length == 0 ? null : m_txtValueList.Text; }
            set { m_txtValueList.Text = value ?? ""; }
        }

        public int MinNumRange
        {
            get { return (int)m_numMin.Value; }
            set { m_numMin.Value = value; }
        }

        public int MaxNumRange
        {
            get { return (int)m_numMax.Value; }
            set { m_numMax.Value = value; }
        }

        public CustomFieldSpecialConfiguration SpecialConfiguration
        {
            get { return m_cboSpecial.SelectedItem as CustomFieldSpecialConfiguration; }
            set
            {
                // The item is found by its SpecialFunctionValue among the list's own items, so an
                // equal object from elsewhere selects it; a value with no match clears the
                // selection.
                m_cboSpecial.SelectedItem = value == null ? null
                    : m_cboSpecial.Items.Cast<CustomFieldSpecialConfiguration>().FirstOrDefault(x => x.SpecialFunctionValue == value.SpecialFunctionValue);
            }
        }

        public CustomFieldOptions SpecialOptions
        {
            get { return m_cboOption.SelectedItem as CustomFieldOptions; }
            set
            {
                // Same matching as SpecialConfiguration, by Value among the option list's items.
                m_cboOption.SelectedItem = value == null ? null
                    : m_cboOption.Items.Cast<CustomFieldOptions>().FirstOrDefault(x => x.Value == value.Value);
            }
        }

        /// <summary>
        /// Shows a field of the host for editing; its type's ReadValueList fills the value list,
        /// range, special configuration or option.
        /// </summary>
        public void ShowField(DataRow field, CustomFieldHost host)
        {
            // The finally block resets the flag on every exit, including the early return for no
            // field.
            m_loading = true;
            try
            {
                m_field = field;
                m_table.Enabled = field != null;
                if (host != null)
                {
                    // For a host with 4 columns, X runs from 0 to 3 and the span up to 4; rows
                    // alike. Without a host the maxima stay as they were.
                    m_numColumn.Maximum = host.NumColumns - 1;
                    m_numRow.Maximum = host.NumRows - 1;
                    m_numColumns.Maximum = host.NumColumns;
                    m_numRows.Maximum = host.NumRows;
                }
                if (field == null)
                {
                    m_type = null;
                    m_cboType.SelectedItem = null;
                    return;
                }
                // A null ColName becomes null rather than DBNull, for the type match and the
                // column text.
                string column = field.IsNull("ColName") ? null : (string)field["ColName"];
                // The type is chosen from both the stored control type and the column name.
                m_type = CustomFieldTypes.CustomFields.GetMatchingType((ECustomFieldControlTypes)(int)field["CtrlType"], column);
                m_cboType.SelectedItem = m_type;
                m_txtLabel.Text = field["Label"] as string;
                m_txtColumn.Text = column;
                // Stored grid values above the host's size are cut to the maximum instead of being
                // set out of the input's range.
                m_numColumn.Value = Math.Min((short)field["XPos"], m_numColumn.Maximum);
                m_numRow.Value = Math.Min((short)field["YPos"], m_numRow.Maximum);
                m_numColumns.Value = Math.Min((short)field["XCnt"], m_numColumns.Maximum);
                m_numRows.Value = Math.Min((short)field["YCnt"], m_numRows.Maximum);
                // Clamped on both sides: a stored 5 is shown as 10 and 150 as 100.
                m_numWidth.Value = Math.Max(m_numWidth.Minimum, Math.Min((short)field["Width"], m_numWidth.Maximum));
                m_chkVisible.Checked = (int)field["Visible"] != 0;
                m_chkRequired.Checked = (int)field["Required"] != 0;
                // A null SeqNo is shown as -1.
                m_numSeqNo.Value = field.IsNull("SeqNo") ? -1 : (short)field["SeqNo"];
                // The type-specific inputs are enabled for the new type and then reset, so values
                // of the previously shown field do not remain where the type's ReadValueList sets
                // nothing.
                ShowTypeInputs();
                ValueList = null;
                MinNumRange = 0;
                MaxNumRange = 0;
                SpecialConfiguration = null;
                SpecialOptions = null;
                if (m_type != null && m_type.ReadValueList != null)
                {
                    m_type.ReadValueList(field, this);
                }
            }
            finally
            {
                m_loading = false;
            }
        }

        /// <summary>
        /// Writes the inputs to the field's row; only values that differ are set, so a row that
        /// is shown and not edited keeps its state.
        /// </summary>
        public void WriteField()
        {
            if (m_field == null || m_type == null)
            {
                return;
            }
            // A type's fixed target column wins over the text; an empty text is stored as DBNull.
            string column = m_type.TargetColumnName ?? (m_txtColumn.Text.Length == 0 ? null : m_txtColumn.Text);
            Set("CtrlType", (int)m_type.ControlType);
            Set("ColName", column);
            Set("Label", m_txtLabel.Text);
            Set("XPos", (short)m_numColumn.Value);
            Set("YPos", (short)m_numRow.Value);
            // The span is cut so the field ends inside the grid: with 4 columns, X = 3 and 3
            // columns, min(3, 4 − 3) = 1 is stored.
            Set("XCnt", (short)Math.Min(m_numColumns.Value, m_numColumns.Maximum - m_numColumn.Value));
            Set("YCnt", (short)Math.Min(m_numRows.Value, m_numRows.Maximum - m_numRow.Value));
            // Types that cannot set a width always store 100.
            Set("Width", m_type.CanSetWidth ? (short)m_numWidth.Value : (short)100);
            Set("Visible", m_chkVisible.Checked ? 1 : 0);
            Set("Required", m_chkRequired.Checked ? 1 : 0);
            // A type's constant sequence number wins; otherwise -1 is stored as null.
            short? sequence = m_type.ConstantSeqenceNumber ?? (m_numSeqNo.Value < 0 ? (short?)null : (short)m_numSeqNo.Value);
            Set("SeqNo", sequence);
            if (m_type.WriteValueList != null)
            {
                // The type writes its own values after the common columns.
                m_type.WriteValueList(m_field, this);
            }
        }

        private void Set(string column, object value)
        {
            // Null is stored as DBNull.Value; Equals compares the boxed values, so a cell already
            // holding the same value is not assigned again.
            object stored = value ?? DBNull.Value;
            if (!Equals(m_field[column], stored))
            {
                m_field[column] = stored;
            }
        }

        private void ShowTypeInputs()
        {
            bool known = m_type != null;
            // A type with a fixed target column locks the column input and shows that column in
            // it.
            m_txtColumn.Enabled = known && m_type.TargetColumnName == null;
            if (known && m_type.TargetColumnName != null)
            {
                m_txtColumn.Text = m_type.TargetColumnName;
            }
            m_numWidth.Enabled = known && m_type.CanSetWidth;
            m_numSeqNo.Enabled = known && !m_type.ConstantSeqenceNumber.HasValue;
            m_txtValueList.Enabled = known && m_type.NeedsValueList;
            m_numMin.Enabled = m_numMax.Enabled = known && m_type.CanHaveLimits;
            m_cboSpecial.Enabled = known && m_type.NeedsSpecialConfig;
            // The options are rebuilt for each type; with no type the list stays empty and
            // disabled.
            m_cboOption.Items.Clear();
            m_cboOption.Enabled = known && m_type.SelectableOptions.Count > 0;
            if (known)
            {
                m_cboOption.Items.AddRange(m_type.SelectableOptions.ToArray());
            }
        }

        private void OnTypeChanged(object sender, EventArgs e)
        {
            // Ignores loading, a missing field, and reselecting the current type, which includes
            // the reset made when a change is declined.
            if (m_loading || m_field == null || m_cboType.SelectedItem == m_type)
            {
                return;
            }
            // On any answer but Yes, the previous type is selected again with m_loading set, so
            // this handler returns at once.
            if (MessageBox.Show(this, Resources.STR_CHANGE_FIELDTYPE, Resources.STR_CAPTION_MSG_BOX, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                m_loading = true;
                m_cboType.SelectedItem = m_type;
                m_loading = false;
                return;
            }
            m_type = (CustomFieldType)m_cboType.SelectedItem;
            m_loading = true;
            // Done with m_loading set, since setting a fixed column's text would otherwise write
            // the row before the type switch is complete.
            ShowTypeInputs();
            m_loading = false;
            // The previous type's value list does not fit the new type and is dropped.
            m_field["ValueList"] = DBNull.Value;
            // Writes all inputs under the new type and raises FieldChanged.
            OnInputChanged(sender, e);
        }

        private void OnInputChanged(object sender, EventArgs e)
        {
            // Only edits made after loading, on a shown field, reach the row.
            if (m_loading || m_field == null)
            {
                return;
            }
            WriteField();
            // Raised only after the row holds the new values.
            FieldChanged?.Invoke(this, EventArgs.Empty);
        }

        private void AddRow(string caption, Control input)
        {
            // The input fills its cell; its caption goes in the cell before it, aligned left.
            input.Dock = DockStyle.Fill;
            m_table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            m_table.Controls.Add(input);
        }
    }
}
