/*
 * Holds one option's description and value, both empty by default, and a validity flag.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Entities
{
    public class CustomFieldOptions
    {
        public string Description { get; set; } = "";
        public string Value { get; set; } = "";
        public bool IsValid { get; set; } = true;
    }
}
