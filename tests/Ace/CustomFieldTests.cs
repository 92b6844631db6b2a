/*
 * Tests the custom field layout model. They cover reading a layout row into CustomFieldProperties
 * and computing which cells each field occupies as root or range, both in a list and in a grid.
 * They also cover matching field types, writing and reading the value-list encodings, and reading
 * CSV configuration tables. LayoutTable and Field build the in-memory layout rows that every test
 * in CustomFieldTests feeds to the code under test. CustomFieldPlacementTests drives the placement
 * page against the database fixture, saving a field and then reading it back through a second,
 * freshly built page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bis.Configuration.ACE.Client.CustomFields.Configurartion;
using Bis.Configuration.ACE.Client.CustomFields.Controls;
using Bis.Configuration.ACE.Client.CustomFields.Entities;
using Bis.Configuration.ACE.Client.CustomFields.Objects;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using Xunit;

namespace Tests.Ace
{
    public class CustomFieldTests
    {
        /// <summary>
        /// Builds the in-memory table with the column names and types the layout readers expect:
        /// positions, spans, width and SeqNo as short, control type and flags as int, texts as
        /// string. The column order matters because Field fills rows by position.
        /// </summary>
        internal static DataTable LayoutTable()
        {
            DataTable table = new DataTable("PaneLayout");
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("Pane", typeof(string));
            foreach (string name in new[] { "XPos", "YPos", "XCnt", "YCnt", "Width", "SeqNo" })
            {
                table.Columns.Add(name, typeof(short));
            }
            foreach (string name in new[] { "CtrlType", "Visible", "Required" })
            {
                table.Columns.Add(name, typeof(int));
            }
            foreach (string name in new[] { "Label", "ColName", "ValueList", "DefValue" })
            {
                table.Columns.Add(name, typeof(string));
            }
            return table;
        }

        internal static DataRow Field(DataTable table, string id, int x, int y, int xCnt, int yCnt, ECustomFieldControlTypes type, int visible = 1)
        {
            // Values map by position onto LayoutTable's columns: Id, Pane "Address", XPos, YPos,
            // XCnt, YCnt, Width 50, SeqNo null, CtrlType, Visible, Required 0, Label "Caption "
            // plus id, and ColName null. Only 13 values are given for 15 columns, so ValueList and
            // DefValue are left null.
            return table.Rows.Add(id, "Address", (short)x, (short)y, (short)xCnt, (short)yCnt, (short)50, DBNull.Value, (int)type, visible, 0, "Caption " + id, DBNull.Value);
        }

        [Fact]
        public void LayoutRowGivesTheFieldAndAnUnknownTypeAnInvalidTextField()
        {
            DataTable table = LayoutTable();
            CustomFieldProperties field = new CustomFieldProperties(Field(table, "F1", 1, 2, 2, 3, ECustomFieldControlTypes.Combobox, visible: 0));
            Assert.Equal("F1", field.DatabaseId);
            Assert.Equal(1, field.Column);
            Assert.Equal(2, field.Row);
            // XCnt and YCnt are total spans, while the properties count only the cells beyond the
            // root. A span of 2 gives 1 and a span of 3 gives 2.
            Assert.Equal(1, field.AdditionalColumns);
            Assert.Equal(2, field.AdditionalRows);
            Assert.Equal(ECustomFieldControlTypes.Combobox, field.ControlType.ControlType);
            Assert.Equal("Caption F1", field.LabelCaption);
            Assert.Equal(50, field.ControlWidthInPercent);
            Assert.False(field.IsVisible);
            // A null SeqNo is read as -1.
            Assert.Equal(-1, field.SequenceNumber);
            Assert.False(field.IsInvalidField);

            // An out-of-range control type (99) does not throw. The field is flagged invalid and
            // falls back to a text field at full width 100 instead of the row's 50.
            CustomFieldProperties invalid = new CustomFieldProperties(Field(table, "F2", 0, 0, 1, 1, (ECustomFieldControlTypes)99));
            Assert.True(invalid.IsInvalidField);
            Assert.Equal(ECustomFieldControlTypes.Textfield, invalid.ControlType.ControlType);
            Assert.Equal(100, invalid.ControlWidthInPercent);
        }

        [Fact]
        public void OccupationMatrixMarksRootsAndRangesAndFirstFieldWinsOnOverlap()
        {
            DataTable table = LayoutTable();
            List<CustomFieldProperties> fields = new List<CustomFieldProperties>
            {
                new CustomFieldProperties(Field(table, "A", 0, 1, 2, 2, ECustomFieldControlTypes.Textfield)),
                new CustomFieldProperties(Field(table, "B", 1, 2, 1, 1, ECustomFieldControlTypes.Checkbox)),
                new CustomFieldProperties(null),
            };
            // Field A is rooted at column 0, row 1 and spans 2 by 2, so it covers four cells: its
            // root plus three range cells. That accounts for four of the five entries. B's root at
            // column 1, row 2 falls inside A's range.
            List<CustomFieldOccupation> matrix = fields.OccupationMatrix();
            Assert.Equal(5, matrix.Count);
            Assert.Equal(EFieldOccupation.FieldRoot, matrix.Single(x => x.HostFieldId == "A" && x.RowIndex == 1 && x.ColumnIndex == 0).OccupationType);
            Assert.Equal(3, matrix.Count(x => x.HostFieldId == "A" && x.OccupationType == EFieldOccupation.FieldRange));

            string id;
            // The arguments are row then column. Row 2, column 1 lies inside A's span, so A's id
            // comes back.
            Assert.True(matrix.IsRange(2, 1, out id));
            Assert.Equal("A", id);
            // Row 1, column 0 is A's root cell, not a range cell, so the result is false and the
            // id is set to null.
            Assert.False(matrix.IsRange(1, 0, out id));
            Assert.Null(id);
            Assert.False(matrix.IsRange(5, 1, out id));
        }

        [Fact]
        public void GridCellsAnswerWhichFieldCoversThem()
        {
            DataTable table = LayoutTable();
            using (CustomFieldDataGridView grid = new CustomFieldDataGridView())
            {
                grid.Columns.Add(new DataGridViewFieldLayoutColumn());
                grid.Columns.Add(new DataGridViewFieldLayoutColumn());
                grid.RowCount = 4;
                grid[0, 1].Value = new CustomFieldProperties(Field(table, "A", 0, 1, 2, 2, ECustomFieldControlTypes.Textfield));
                grid[1, 2].Value = new CustomFieldProperties(Field(table, "B", 1, 2, 1, 1, ECustomFieldControlTypes.Checkbox, visible: 0));

                // The DataGridView indexer takes column then row. Cell (1,2) holds B, but
                // GetProperty returns A, the field whose span covers that cell.
                Assert.Equal("A", grid[1, 2].GetProperty().DatabaseId);
                Assert.Equal("A", grid[0, 2].GetProperty().DatabaseId);
                Assert.Null(grid[0, 0].GetProperty());
                // Cell (1,2) reports B's root as its occupation while also carrying A's range.
                // Visibility is asked per occupation type: A is visible and B was added with
                // visible 0.
                Assert.Equal(EFieldOccupation.FieldRoot, grid[1, 2].GetOccupation());
                Assert.Equal(EFieldOccupation.FieldRange, grid[1, 1].GetOccupation());
                Assert.Equal(EFieldOccupation.Unknown, grid[0, 3].GetOccupation());
                Assert.True(grid[1, 2].HasOccuptaionType(EFieldOccupation.FieldRange));
                Assert.True(grid[1, 2].IsVisible(EFieldOccupation.FieldRange));
                Assert.False(grid[1, 2].IsVisible(EFieldOccupation.FieldRoot));

                // Occupation is worked out from the grid's current values. Once A is cleared, the
                // cells it spanned become Unknown.
                grid[0, 1].Value = null;
                Assert.Equal(EFieldOccupation.Unknown, grid[1, 1].GetOccupation());
            }
        }

        [Fact]
        public void MatchingTypeGoesByControlTypeThenColumn()
        {
            List<CustomFieldType> types = CustomFieldTypes.CustomFields;
            // The column name is compared without regard to case, and the type's own spelling of
            // the column is returned.
            Assert.Equal("ACPERSONS.RemoteCtrl2", types.GetMatchingType(ECustomFieldControlTypes.Checkbox, "acpersons.remotectrl2").TargetColumnName);
            CustomFieldType plain = types.GetMatchingType(ECustomFieldControlTypes.Checkbox);
            Assert.Null(plain.TargetColumnName);
            // A Checkbox paired with an unknown column finds no type. A Date with the same column
            // still matches.
            Assert.Null(types.GetMatchingType(ECustomFieldControlTypes.Checkbox, "OTHER"));
            Assert.Equal(ECustomFieldControlTypes.Date, types.GetMatchingType(ECustomFieldControlTypes.Date, "OTHER").ControlType);
            Assert.Null(types.GetMatchingType(ECustomFieldControlTypes.Unknown));
        }

        [Fact]
        public void ValueListsAreWrittenAndReadBack()
        {
            CustomFieldTypeBaseConfiguration config = new CustomFieldTypeBaseConfiguration();
            DataRow row = Field(LayoutTable(), "V", 0, 0, 1, 1, ECustomFieldControlTypes.Combobox);
            CustomFieldControl control = new CustomFieldControl();

            // Lines are split on both CRLF and LF, and the empty line is dropped. The three
            // remaining values are stored comma-separated.
            control.ValueList = "A\r\nB\n\r\nC";
            config.WriteComboValueList(row, control);
            Assert.Equal("A,B,C", row["ValueList"]);
            config.ReadComboValueList(row, control);
            // Reading back joins the values with the platform newline rather than restoring the
            // original separators.
            Assert.Equal(string.Join(Environment.NewLine, "A", "B", "C"), control.ValueList);

            row["DefValue"] = "x";
            control.MinNumRange = -5;
            control.MaxNumRange = 10;
            // The range is stored as "min,max" in ValueList, and writing it clears DefValue.
            config.WriteNumericRange(row, control);
            Assert.Equal("-5,10", row["ValueList"]);
            Assert.True(row.IsNull("DefValue"));
            control.MinNumRange = control.MaxNumRange = 0;
            config.ReadNumericRange(row, control);
            Assert.Equal(-5, control.MinNumRange);
            Assert.Equal(10, control.MaxNumRange);
            // A max part that does not parse gives int.MaxValue. A value with only one part gives
            // a minimum of 0.
            row["ValueList"] = "5,x";
            config.ReadNumericRange(row, control);
            Assert.Equal(5, control.MinNumRange);
            Assert.Equal(int.MaxValue, control.MaxNumRange);
            row["ValueList"] = "7";
            config.ReadNumericRange(row, control);
            Assert.Equal(0, control.MinNumRange);

            // Which entry is last depends on the order of the loaded special configurations. That
            // entry writes "LOWER" and is read back with display name "Lower case".
            control.SpecialConfiguration = CustomFieldSpecialConfigurations.SpecialConfigurations.Last();
            config.WriteSpecialFunction(row, control);
            Assert.Equal("LOWER", row["ValueList"]);
            control.SpecialConfiguration = null;
            config.ReadSpecialFunction(row, control);
            Assert.Equal("Lower case", control.SpecialConfiguration.SpecialFunctionDisplayName);

            // With no special options, the OTIS write leaves ValueList null.
            control.SpecialOptions = null;
            config.WriteOTISOptionsToValueList(row, control);
            Assert.True(row.IsNull("ValueList"));
            row["CtrlType"] = (int)ECustomFieldControlTypes.OTISCheckbox;
            row["ValueList"] = "3";
            // ShowField on a row of type OTISCheckbox loads ValueList "3" into SpecialOptions.
            // Writing the options afterwards puts "3" back into ValueList.
            control.ShowField(row, null);
            Assert.Equal("3", control.SpecialOptions.Value);
            row["ValueList"] = DBNull.Value;
            config.WriteOTISOptionsToValueList(row, control);
            Assert.Equal("3", row["ValueList"]);
        }

        [Fact]
        public void CsvReaderTakesTheHeaderAndSkipsBlankLines()
        {
            string path = Path.Combine(Path.GetTempPath(), "ace_customfields_test.csv");
            // The leading blank line is skipped, so the first non-blank line becomes the header,
            // split on ';'. The "extra" third field is dropped, the blank line is skipped, and
            // "Two" has no second field, so its Value is null.
            File.WriteAllText(path, "\nDisplayName;Value\nOne;1;extra\n\nTwo\n");
            try
            {
                DataTable table = CustomFieldSpecialConfigurations.CreateTableFromCSV(path);
                Assert.Equal(new[] { "DisplayName", "Value" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("1", table.Rows[0]["Value"]);
                Assert.True(table.Rows[1].IsNull("Value"));
            }
            finally
            {
                File.Delete(path);
            }
            // Once the file is deleted, reading the path returns null instead of throwing.
            Assert.Null(CustomFieldSpecialConfigurations.CreateTableFromCSV(path));
            Assert.Equal(2, CustomFieldSpecialConfigurations.SpecialConfigurationsCount);
        }
    }

    [Collection("WinForms")]
    public class CustomFieldPlacementTests : IClassFixture<AceFixture>
    {
        /// <summary>
        /// Each test sets the operator name to "admin" before building the placement page.
        /// </summary>
        public CustomFieldPlacementTests()
        {
            ACEInterfaces.OperatorName = "admin";
        }

        [Fact]
        public void FieldPlacedOnATabIsSavedAndReadBack()
        {
            UserControlCustomFieldPlacement page = new UserControlCustomFieldPlacement(new UserAuthorizations("DlgCfgPersExtra"));
            CustomFieldHost automation = CustomFieldHosts.CustomHosts.Single(x => x.TargetPaneName == "Automation");
            page.CurrentHost = automation;
            Assert.False(page.HasChanges());
            // A new field starts at XPos 1, YPos 0. MoveField then takes it to column 0, row 3,
            // matching grid[0, 3] on the second page.
            DataRow field = page.AddField();
            Assert.Equal((short)1, field["XPos"]);
            Assert.Equal((short)0, field["YPos"]);
            page.MoveField(field, 0, 3);
            // An XCnt of 2 spans two columns, so after the reload grid cell (1,3) resolves to the
            // same field.
            field["XCnt"] = (short)2;
            field["Label"] = "Locker";
            Assert.True(page.HasChanges());
            Assert.True(page.ValidateChanges());
            Assert.True(page.Save());
            Assert.False(page.HasChanges());

            UserControlCustomFieldPlacement again = new UserControlCustomFieldPlacement(new UserAuthorizations("DlgCfgPersExtra"));
            // The host is chosen through the second page's combo box items, so what is checked
            // comes from the saved layout and not from the first page's memory.
            again.CurrentHost = again.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ComboBox>().Single()
                .Items.Cast<CustomFieldHost>().Single(x => x.TargetPaneName == "Automation");
            CustomFieldDataGridView grid = again.Controls.OfType<CustomFieldDataGridView>().Single();
            CustomFieldProperties placed = (CustomFieldProperties)grid[0, 3].Value;
            Assert.Equal("Locker", placed.LabelCaption);
            Assert.Equal(1, placed.AdditionalColumns);
            Assert.Equal("Locker", grid[1, 3].GetProperty().LabelCaption);
        }
    }
}
