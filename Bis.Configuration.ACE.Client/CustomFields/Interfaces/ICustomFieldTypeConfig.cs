/*
 * Contract for adding custom field type definitions to a caller-supplied list, implemented by
 * CustomFieldTypeBaseConfiguration.
 */
using System.Collections.Generic;
using Bis.Configuration.ACE.Client.CustomFields.Objects;

namespace Bis.Configuration.ACE.Client.CustomFields.Interfaces {
    public interface ICustomFieldTypeConfig {
        void AppendCustomFieldTypes ( ref List < CustomFieldType > list );
    }
}
