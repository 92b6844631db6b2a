/*
 * Contract for adding custom field hosts to a list the caller supplies.
 */
using System.Collections.Generic;
using Bis.Configuration.ACE.Client.CustomFields.Objects;

namespace Bis.Configuration.ACE.Client.CustomFields.Entities
{
    public interface ICustomFieldHostConfig {
        void AppendCustomFieldHosts ( ref List < CustomFieldHost > list );
    }
}
