/*
 * Kinds of input control a custom field can use. Unknown is -1, so Textfield is 0 and the rest
 * count up in order.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Objects 
{
    public enum ECustomFieldControlTypes
    {
        Unknown = -1,
        Textfield,
        Checkbox,
        Date,
        Time,
        Datetime,
        Combobox,
        NumericEdit,
        ConfigurableText,
        OTISEntryServer,
        OTISHomeFloor,
        OTISExitDoor,
        OTISCheckbox
    }
}
