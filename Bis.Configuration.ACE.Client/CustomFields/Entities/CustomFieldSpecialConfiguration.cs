/*
 * Pairs a special function value with its display name; both stay null until set.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Entities
{
    using System;

    [Serializable]
    public class CustomFieldSpecialConfiguration
    {
        public string SpecialFunctionValue { get; set; }

        public string SpecialFunctionDisplayName { get; set; }

        public CustomFieldSpecialConfiguration()
        {
        }
    }
}
