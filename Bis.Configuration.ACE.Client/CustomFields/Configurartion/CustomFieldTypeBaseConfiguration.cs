/*
 * Builds the list of custom field types the client offers and supplies the delegates that move
 * each type's extra settings between a CustomFieldControl and the "ValueList" and "DefValue"
 * columns of a DataRow. AppendCustomFieldTypes adds the basic types first and then the two fixed
 * remote-control checkboxes, so that is their order in the list. Combo entries are stored
 * comma-joined and shown one per line, numeric limits are stored as "min,max", and special
 * configurations and OTIS options are stored as their value string. Every Write and Read method
 * here returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Bis.Configuration.ACE.Client.CustomFields.Configurartion.OTIS;
using Bis.Configuration.ACE.Client.CustomFields.Controls;
using Bis.Configuration.ACE.Client.CustomFields.Interfaces;
using Bis.Configuration.ACE.Client.CustomFields.Objects;
using Bis.Configuration.ACE.Client.Properties;

namespace Bis.Configuration.ACE.Client.CustomFields.Configurartion {
    public class CustomFieldTypeBaseConfiguration : ICustomFieldTypeConfig {
        /// <summary>
        /// Entries are appended to the caller's list, so anything already in it stays ahead of the
        /// new types.
        /// </summary>
        public void AppendCustomFieldTypes (ref List < CustomFieldType > list ) {
            AppendBasicFieldTypes ( ref list );
            AppendSpecializedFieldTypes ( ref list );
        }

        private void AppendBasicFieldTypes ( ref List < CustomFieldType > list ) {
            // Free text defaults to a STRING column of 2000 characters and is the only type here
            // with CanHaveRange set.
            list.Add ( new CustomFieldType { Name = Resources.STR_FIELDTYPE_EDIT , ControlType = ECustomFieldControlTypes.Textfield , CanSetWidth = true , CanSetDBType = true , DefaultDBType = "STRING" , DefaultDBLength = 2000 , CanHaveRange = true } );
            list.Add ( new CustomFieldType { Name = Resources.STR_FIELDTYPE_CHECKBOX , ControlType = ECustomFieldControlTypes.Checkbox , DefaultDBType = "BOOL" , CanBeUnique = false } );
            list.Add ( new CustomFieldType { Name = Resources.STR_FIELDTYPE_DATE , ControlType = ECustomFieldControlTypes.Date , DefaultDBType = "DATE" } );
            list.Add ( new CustomFieldType { Name = Resources.STR_FIELDTYPE_TIME , ControlType = ECustomFieldControlTypes.Time , DefaultDBType = "DATETIME" } );
            list.Add ( new CustomFieldType { Name = Resources.STR_FIELDTYPE_DATETIME , ControlType = ECustomFieldControlTypes.Datetime , DefaultDBType = "DATETIME" } );
            // Combo entries need a value list; WriteComboValueList and ReadComboValueList convert
            // it between the editor's one-entry-per-line form and the stored comma form.
            list.Add ( new CustomFieldType { Name = Resources.STR_FIELDTYPE_COMBO , ControlType = ECustomFieldControlTypes.Combobox , NeedsValueList = true , CanSetWidth = true , CanSetDBType = true , DefaultDBType = "STRING" , DefaultDBLength = 2000 , CanBeUnique = false , WriteValueList = WriteComboValueList , ReadValueList = ReadComboValueList } );
            // The numeric limits are kept in ValueList as "min,max", and writing them clears
            // DefValue.
            list.Add ( new CustomFieldType { Name = Resources.STR_FIELDTYPE_NUMEDIT , ControlType = ECustomFieldControlTypes.NumericEdit ,  DefaultDBType = "INT", CanSetWidth = true, CanHaveLimits = true ,WriteValueList = WriteNumericRange , ReadValueList = ReadNumericRange } );
            // The three OTIS string types share a 255-character STRING column, cannot be unique
            // and allow the width to be set.
            list.Add ( new CustomFieldType {
                                               Name = Resources.STR_FIELDTYPE_OTIS_ENTRYSERVER ,
                                               ControlType = ECustomFieldControlTypes.OTISEntryServer ,
                                               DefaultDBType = "STRING" , DefaultDBLength = 255, CanBeUnique = false,
                                               CanSetWidth = true
                                           } );
            list.Add ( new CustomFieldType {
                        Name = Resources.STR_FIELDTYPE_OTIS_HOMEFLOOR ,
                        ControlType = ECustomFieldControlTypes.OTISHomeFloor,
                        DefaultDBType = "STRING", DefaultDBLength =255,
                        CanBeUnique = false, CanSetWidth = true
                    } );
            list.Add ( new CustomFieldType {
                        Name = Resources.STR_FIELDTYPE_OTIS_EXIT_DOOR ,
                        ControlType = ECustomFieldControlTypes.OTISExitDoor,
                        DefaultDBType = "STRING", DefaultDBLength = 255,
                        CanBeUnique = false, CanSetWidth = true
                    } );
            // The choices are the options built by OTISOptions.Options, numbered 1 to 8. Only the
            // chosen option's Value goes into ValueList, stored in an INT-typed field.
            list.Add ( new CustomFieldType {
                        Name = Resources.STR_FIELDTYPE_OTIS_OPTIONS ,
                        ControlType = ECustomFieldControlTypes.OTISCheckbox ,          
                        DefaultDBType = "INT" ,
                        CanBeUnique = false,
                        CanSetWidth = true,
                        SelectableOptions = OTISOptions.Options,
                        WriteValueList = WriteOTISOptionsToValueList,
                        ReadValueList = ReadOTISOptionFromValueList
                    } );
            
         
            // Configurable text is only offered when at least one special configuration exists,
            // because the type sets NeedsSpecialConfig and ReadSpecialFunction resolves its stored
            // value from that same collection.
            if ( CustomFieldSpecialConfigurations.SpecialConfigurationsCount > 0 ) {
                list.Add ( new CustomFieldType {
                                                   Name = Resources.STR_FIELDTYPE_CONFIGSTRING ,
                                                   ControlType = ECustomFieldControlTypes.ConfigurableText ,
                                                   DefaultDBType = "STRING" ,
                                                   DefaultDBLength = 2000 ,
                                                   CanSetWidth = true ,
                                                   NeedsSpecialConfig = true ,
                                                   WriteValueList = WriteSpecialFunction ,
                                                   ReadValueList = ReadSpecialFunction
                                               } );
            }
        }

        /// <summary>
        /// Two checkboxes bound to fixed ACPERSONS columns, with constant sequence numbers 1001 and
        /// 1002, not unique and kept out of reports.
        /// </summary>
        private void AppendSpecializedFieldTypes ( ref List < CustomFieldType > list ) {
            list.Add ( new CustomFieldType {
                                               Name = Resources.STR_FIELDTYPE_REMOTECONTROL1 ,
                                               ControlType = ECustomFieldControlTypes.Checkbox ,
                                               DefaultDBType = "BOOL" ,
                                               CanBeUnique = false ,
                                               CanBeInReports = false ,
                                               TargetColumnName = "ACPERSONS.RemoteCtrl1",
                                               ConstantSeqenceNumber = 1001
                                           } );
            list.Add ( new CustomFieldType {
                                               Name = Resources.STR_FIELDTYPE_REMOTECONTROL2 ,
                                               ControlType = ECustomFieldControlTypes.Checkbox ,
                                               DefaultDBType = "BOOL" ,
                                               CanBeUnique = false ,
                                               CanBeInReports = false ,
                                               TargetColumnName = "ACPERSONS.RemoteCtrl2" ,
                                                ConstantSeqenceNumber = 1002
                                           } );
        }

        /// <summary>
        /// Joins the control's entries into one comma-separated string for storage. A null
        /// ValueList is written unchanged.
        /// </summary>
        public bool WriteComboValueList ( DataRow data, CustomFieldControl control) {
            string strValueList = control.ValueList;
            if ( strValueList != null ) {
                string strTransformedValueList = "";

                // Both CRLF and bare LF separate entries and blank lines are dropped, so
                // "Red\r\nGreen\n\nBlue" becomes "Red,Green,Blue". Lines with only spaces are
                // kept.
                foreach ( string vlItem in strValueList.Split( new [] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries ) ) {
                    // A comma goes before every entry after the first. This test works because
                    // every kept entry is non-empty.
                    if ( !string.IsNullOrEmpty ( strTransformedValueList ) ) {
                        strTransformedValueList += ",";
                    }

                    strTransformedValueList += vlItem;
                }
                strValueList = strTransformedValueList;
            }
            data[ "ValueList" ] = strValueList;
            return true;
        }

        /// <summary>
        /// Formats the limits into one string, e.g. MinNumRange 5 and MaxNumRange 100 give "5,100",
        /// which ReadNumericRange splits back apart.
        /// </summary>
        public bool WriteNumericRange ( DataRow data , CustomFieldControl control ) {
            string valueList = string.Format ( "{0},{1}" , control.MinNumRange , control.MaxNumRange );
            data [ "ValueList" ] = valueList;
            data [ "DefValue" ] = DBNull.Value;
            return true;
        }

        /// <summary>
        /// Both columns are cleared first, so a control without a special configuration leaves no
        /// old value behind. Otherwise ValueList holds SpecialFunctionValue, the key that
        /// ReadSpecialFunction matches on.
        /// </summary>
        public bool WriteSpecialFunction ( DataRow data , CustomFieldControl control ) {
            data[ "DefValue" ] = DBNull.Value;
            data[ "ValueList" ] = DBNull.Value;

            var specialConfiguration = control.SpecialConfiguration;
            if ( specialConfiguration != null ) {
                data[ "ValueList" ] = specialConfiguration.SpecialFunctionValue;
            }
            return true;
        }

        /// <summary>
        /// Reverses WriteComboValueList by turning each comma into Environment.NewLine, e.g.
        /// "Red,Green" becomes "Red\r\nGreen" on Windows. A null or empty cell leaves ValueList
        /// null. The cast expects the column to hold a string.
        /// </summary>
        public bool ReadComboValueList ( DataRow data , CustomFieldControl control ) {
            control.ValueList = null;
            string strValueList = "";
            if ( !data.IsNull ( "ValueList" ) ) {
                strValueList = ( string ) data [ "ValueList" ];
            }
            if ( !string.IsNullOrEmpty ( strValueList ) ) {
                control.ValueList = strValueList.Replace ( "," , Environment.NewLine );
            }
            return true;
        }

        /// <summary>
        /// Reads "min,max" back into the control.
        /// </summary>
        public bool ReadNumericRange ( DataRow data , CustomFieldControl control ) {
            control.ValueList = null;
            string strValueList = "";
            if ( !data.IsNull ( "ValueList" ) ) {
                strValueList = ( string ) data [ "ValueList" ];
            }
            // An empty or null cell leaves MinNumRange and MaxNumRange as they were. With more
            // than two parts, e.g. "1,2,3", only the first two are read.
            if ( !string.IsNullOrEmpty ( strValueList ) ) {
                string[] parts = strValueList.Split(',');
                Int32 min, max;
                // With fewer than two parts the range falls back to 0 up to Int32.MaxValue, for
                // example "5" gives 0..2147483647; a part that does not parse takes its bound
                // from that default, so "5,x" gives 5..2147483647.
                if ( parts.Length < 2 || !Int32.TryParse ( parts [ 0 ] , out min ) ) {
                    min = 0;
                }
                if ( parts.Length < 2 || !Int32.TryParse ( parts [ 1 ] , out max ) ) {
                    max = Int32.MaxValue;
                }
                control.MinNumRange = min;
                control.MaxNumRange = max;
            }
            return true;
        }

        /// <summary>
        /// Looks up the first configuration whose SpecialFunctionValue equals the stored value. If
        /// none matches, SpecialConfiguration becomes null; an empty cell leaves it untouched.
        /// </summary>
        public bool ReadSpecialFunction ( DataRow data, CustomFieldControl control) {
            control.ValueList = null;
            string valueList = "";

            if ( !data.IsNull ( "ValueList" ) ) {
                valueList = ( string ) data [ "ValueList" ];
            }

            if ( !string.IsNullOrEmpty ( valueList ) ) {
                control.SpecialConfiguration = CustomFieldSpecialConfigurations.SpecialConfigurations.FirstOrDefault ( x => x.SpecialFunctionValue == valueList );
            }
            return true;
        }

        /// <summary>
        /// Wraps the stored value in a new CustomFieldOptions with only Value set. Description is
        /// not looked up from OTISOptions.Options, and an empty cell leaves SpecialOptions as it
        /// was.
        /// </summary>
        public bool ReadOTISOptionFromValueList(DataRow data , CustomFieldControl control)
        {
            control.ValueList = null;
            string strValueList = "";
            if ( !data.IsNull ( "ValueList" ) ) {
                strValueList = ( string ) data [ "ValueList" ];
            }
            if (!string.IsNullOrEmpty(strValueList)) {
                var foundOption = new Entities.CustomFieldOptions {
                                                                  Value = strValueList
                                                                 };
                control.SpecialOptions = foundOption;
            }
            return true;
        }

        /// <summary>
        /// ValueList becomes DBNull when no option is chosen, otherwise the option's Value, e.g.
        /// "3" for the third. DefValue is not touched, unlike the numeric and special writers.
        /// </summary>
        public bool WriteOTISOptionsToValueList(DataRow data , CustomFieldControl control)
        {
            data["ValueList"] = DBNull.Value;
            var options = control.SpecialOptions;
            if(options != null) {
                data["ValueList"] = options.Value;
            }
            return true;
        }
    }
}
