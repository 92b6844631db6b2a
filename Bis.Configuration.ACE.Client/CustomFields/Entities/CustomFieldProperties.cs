/*
 * Builds a custom field's layout and behaviour from one database row, turning the stored position,
 * cell counts, control type, visibility and pane into properties. A row whose control type is not
 * among the registered types becomes a visible text field marked invalid instead of failing.
 * AppendOccupation expands a field into the grid cells it covers. GetProperties collects every
 * field stored as a cell value of a grid, and both feed the occupation queries of
 * CustomFieldOccupationExtender.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Bis.Configuration.ACE.Client.CustomFields.Configurartion;
    using Bis.Configuration.ACE.Client.CustomFields.Controls;
    using Bis.Configuration.ACE.Client.CustomFields.Objects;
    using log4net;

    [Serializable]
    public class CustomFieldProperties
    {
        /// <summary>
        /// Logger.
        /// </summary>
        private static readonly ILog m_logger = LogManager.GetLogger(typeof(CustomFieldProperties));

        public CustomFieldProperties(DataRow data)
        {
            // A null row yields a placeholder with an Unknown control type; the occupation
            // builders skip such entries, so it covers no cells.
            if (data == null)
            {
                ControlType = new CustomFieldType { ControlType = ECustomFieldControlTypes.Unknown };
                IsVisible = true;
                return;
            }

            try
            {
                // An exception in this block is logged and passed on to the caller, so no half
                // filled object is returned.
                DatabaseId = (string)data["Id"];
                // These casts unbox, so XPos, YPos, Width and SeqNo must be stored as Int16 and
                // CtrlType, Visible and Required as Int32; any other stored type throws and
                // reaches the catch below.
                Column = (short)data["XPos"];
                Row = (short)data["YPos"];

                // XCnt counts cells including the root cell, hence the minus one: XCnt 3 gives
                // AdditionalColumns 2, spanning Column to Column+2; a missing or null XCnt means a
                // single column.
                if (data.Table.Columns.Contains("XCnt") && (!data.IsNull("XCnt")))
                {
                    AdditionalColumns = ((short)data["XCnt"]) - 1;
                }
                else
                {
                    AdditionalColumns = 0;
                }

                // YCnt works the same way for rows.
                if (data.Table.Columns.Contains("YCnt") && (!data.IsNull("YCnt")))
                {
                    AdditionalRows = ((short)data["YCnt"]) - 1;
                }
                else
                {
                    AdditionalRows = 0;
                }

                ECustomFieldControlTypes fieldType = (ECustomFieldControlTypes)(int)data["CtrlType"];

                List<CustomFieldType> fieldTypeList = CustomFieldTypes.CustomFields;

                // Position and id are already set here, so an invalid field still occupies its
                // cells in the grid.
                if (fieldTypeList.Any(x => x.ControlType == fieldType) == false)
                {
                    CreateInvalidType();
                    return;
                }

                LabelCaption = (string)data["Label"];
                // The type list holds shared template objects, so the match is cloned before its
                // TargetColumnName is changed for this field; clearing it first drops the
                // template's own column name when ColName is null.
                ControlType = fieldTypeList.FirstOrDefault(x => x.ControlType == fieldType).Clone();
                ControlType.TargetColumnName = null;
                if (!data.IsNull("ColName"))
                {
                    ControlType.TargetColumnName = (string)data["ColName"];
                }

                ControlWidthInPercent = (short)data["Width"];
                int field = (int)data["Visible"];
                IsVisible = (field != 0);
                int required = (int)data["Required"];
                IsRequired = (required != 0);
                if (data.IsNull("SeqNo"))
                {
                    SequenceNumber = -1;
                }
                else
                {
                    SequenceNumber = (short)data["SeqNo"];
                }

                // Pane names are compared case-insensitively; reading CustomHosts can trigger a
                // database read of the hosts, and an unmatched pane falls back to the default
                // label width.
                var host = CustomFieldHosts.CustomHosts.FirstOrDefault(x => x.TargetPaneName.ToLower() == data["Pane"].ToString().ToLower());
                if (host != null)
                {
                    LabelWidth = host.LabelWidth;
                }
                else
                {
                    LabelWidth = CustomFieldDefinitions.DefaultLabelWidth;
                }
            }
            catch (Exception ex)
            {
                m_logger.Error(ex.Message);
                throw;
            }
        }

        public string LabelCaption { get; set; }

        public int LabelWidth { get; set; }

        public CustomFieldType ControlType { get; set; }

        public int ControlWidthInPercent { get; set; }

        public bool IsVisible { get; set; }

        public bool IsRequired { get; set; }

        public string DatabaseId { get; set; }

        public short SequenceNumber { get; set; }

        public string AdditionalFieldNames { get; set; }

        public int AdditionalRows { get; set; }

        public int AdditionalColumns { get; set; }

        public int Row { get; set; }

        public int Column { get; set; }

        public bool IsInvalidField { get; set; }

        /// <summary>
        /// Adds one entry per covered cell, each tagged with DatabaseId. Example: Row 2, Column 1,
        /// AdditionalRows 1, AdditionalColumns 2 adds six entries for rows 2–3 and columns 1–3,
        /// with (2,1) as FieldRoot and the other five as FieldRange. Negative counts add nothing; a
        /// null ControlType returns false without adding.
        /// </summary>
        public bool AppendOccupation(ref List<CustomFieldOccupation> occupationList)
        {
            if (ControlType == null)
            {
                return false;
            }

            for (int row_i = Row; row_i <= Row + AdditionalRows; row_i++)
            {
                for (int col_i = Column; col_i <= Column + AdditionalColumns; col_i++)
                {
                    var customFieldOccupation = new CustomFieldOccupation { ColumnIndex = col_i, RowIndex = row_i, HostFieldId = null, OccupationType = EFieldOccupation.Unknown };
                    customFieldOccupation.HostFieldId = DatabaseId;
                    if (col_i == Column && row_i == Row)
                    {
                        customFieldOccupation.OccupationType = EFieldOccupation.FieldRoot;
                    }
                    else
                    {
                        customFieldOccupation.OccupationType = EFieldOccupation.FieldRange;
                    }

                    occupationList.Add(customFieldOccupation);
                }
            }
            return true;
        }

        /// <summary>
        /// Turns the field into a visible full-width text field with the invalid-field caption, so
        /// the layout still shows it; values read before the unknown type was detected are kept.
        /// </summary>
        private void CreateInvalidType()
        {
            IsInvalidField = true;
            ControlType = new CustomFieldType { ControlType = ECustomFieldControlTypes.Textfield };
            IsVisible = true;
            ControlWidthInPercent = 100;
            LabelWidth = CustomFieldDefinitions.DefaultLabelWidth;
            LabelCaption = ACE.Client.Properties.Resources.STR_INVALID_FIELD;
        }

    }

    public static class CustomFieldPropertiesExtensions
    {
        /// <summary>
        /// This class method returns all custom field properties which are found in the Datagridview. This methode is used to determine, if a field is
        /// occupy a certain cell and which fields are available.
        /// </summary>
        /// <param name="dgv">DataGridView to obtain the custom field properties from</param>
        /// <returns>list of available properties</returns>
        public static List<CustomFieldProperties> GetProperties(this DataGridView dgv)
        {
            // Walks every cell row by row, left to right, and keeps only values that are
            // CustomFieldProperties; a grid without such values gives an empty list, and one
            // object stored in two cells is listed twice.
            List<CustomFieldProperties> properties = new List<CustomFieldProperties>();
            for (int rows = 0; rows < dgv.RowCount; rows++)
            {
                for (int columns = 0; columns < dgv.ColumnCount; columns++)
                {
                    DataGridViewCell vCell = dgv.Rows[rows].Cells[columns];
                    if (vCell != null)
                    {
                        CustomFieldProperties property = vCell.Value as CustomFieldProperties;
                        if (property != null)
                        {
                            properties.Add(property);
                        }
                    }
                }
            }
            return properties;
        }
    }
}
