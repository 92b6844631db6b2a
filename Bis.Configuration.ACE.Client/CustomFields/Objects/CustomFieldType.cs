namespace Bis.Configuration.ACE.Client.CustomFields.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Bis.Configuration.ACE.Client.CustomFields.Controls;
    using Bis.Configuration.ACE.Client.CustomFields.Entities;

    /// <summary>
    /// Describes one kind of custom field control and what can be configured for it at design time.
    /// </summary>
    [Serializable]
    public class CustomFieldType
    {
        public delegate bool PrepareValueListHandler(DataRow data, CustomFieldControl control);

        /// <summary> Creates a new instance of CustomFieldType</summary>
        public CustomFieldType() { CanBeUnique = true; CanBeInReports = true; }

        /// <summary> The unique identifier for the field type (e.g. Textfield, Listbox, ...)</summary>
        public string Name { get; set; }

        /// <summary>
        /// Is a unique identifier which interprets the control associated to this field type.
        /// For each ECustomFieldControlTypes in the property grid of the client a Control must be existing when 
        /// the value is defined for this property.
        /// </summary>
        /// <remarks>ID is the unique identifier for field type equal to ControlType of Editor in ACE.
        /// all IDs are defined in ECustomFieldControlTypes.  
        ///
        /// if you wrote a new custom field type you must define this field!</remarks>
        public ECustomFieldControlTypes ControlType { get; set; }

        /// <summary>Indicates, wether the field type needs a value list to be set at design time.</summary>
        public bool NeedsValueList { get; set; }

        /// <summary>List of selectable options. This is used to configure the available values for multiselect and combobox editor.</summary>
        public List<CustomFieldOptions> SelectableOptions { get; set; } = new List<CustomFieldOptions>();

        /// <summary>Indicates, wether the control width can be set.</summary>
        public bool CanSetWidth { get; set; }

        /// <summary> Indicates, wether the database type can be set.</summary>
        public bool CanSetDBType { get; set; }

        /// <summary> Gets or sets the default DB type for this custom field type.</summary>
        public string DefaultDBType { get; set; }

        /// <summary> Gets or sets the default DB length for this custom field type.</summary>
        public int DefaultDBLength { get; set; }

        /// <summary>Indicates, wether this custom field type could be a unique identifier. E.g. Label
        /// can never be an unique identifier.</summary>
        public bool CanBeUnique { get; set; }

        /// <summary>Indicates, wether the contents of this field type can be read in reports</summary>
        public bool CanBeInReports { get; set; }

        /// <summary>Indicates, wether a range in the control can be configured. E.g. for domes a button will be shown in property grid.</summary>
        public bool CanHaveRange { get; set; }

        /// <summary>Indicates, wether upper and lower limits in the control can be configured. E.g. for domes a button will be shown in property grid.</summary>
        public bool CanHaveLimits { get; set; }

        /// <summary>Indicates, that the sequence number can not be changed for this field.
        /// Note: The sequence numbers for defining unique identifier 1, 2 or 3 must be constant!</summary>
        public short? ConstantSeqenceNumber { get; set; }

        /// <summary>Indicates, wether the field type needs a special configuration.</summary>
        public bool NeedsSpecialConfig { get; set; }

        /// <summary>
        /// Function handler, which should write the value list.
        /// </summary>
        /// <returns>false if the current value list cannot be prepared.</returns>
        public PrepareValueListHandler WriteValueList { get; set; }

        /// <summary>
        /// Function handler, which should read the value list.
        /// </summary>
        /// <returns>false if the value list cannot be read.</returns>
        public PrepareValueListHandler ReadValueList { get; set; }

        /// <summary>Name of the database column the field is attached to.</summary>
        public string TargetColumnName { get; set; }

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>CustomFieldType</returns>
        public CustomFieldType Clone()
        {
            // MemberwiseClone copies references, so the SelectableOptions list is copied
            // separately for the clone.
            CustomFieldType cloneField = (CustomFieldType)this.MemberwiseClone();
            cloneField.SelectableOptions = this.SelectableOptions == null ? null : new List<CustomFieldOptions>(this.SelectableOptions);
            // MemberwiseClone has already copied the delegate; this assignment leaves the value
            // unchanged.
            cloneField.WriteValueList = this.WriteValueList;                      // set the function handler again
            return cloneField;
        }
    }
}
