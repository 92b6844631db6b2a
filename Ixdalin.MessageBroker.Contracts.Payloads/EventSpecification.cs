/*
 * Immutable event payload that validates required identifiers and fills in defaults at
 * construction, after which no property can be reassigned. The constructor rejects a missing type,
 * domain or text, generates an external id and creation time when they are absent, and replaces a
 * null property map with an empty one. Device, person, credential, area, user and workstation
 * fields are stored as given and may remain null.
 */
namespace Ixdalin.MessageBroker.Contracts.Payloads
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class EventSpecification
    {
        public EventSpecification(
            Guid eventGuid,
            string eventTypeId,
            string text,
            string externId = null,
            string domainId = "AMS",
            DateTimeOffset? creationTime = default,
            string deviceId = null,
            string deviceName = null,
            string deviceDivisionId = null,
            string personId = null,
            string personFirstName = null,
            string personLastName = null,
            string personNo = null,
            string personDivisionId = null,
            string credentialId = null,
            string credentialNo = null,
            string credentialDivisionId = null,
            string areaId = null,
            string areaName = null,
            string areaDivisionId = null,
            string userName = null,
            string workstationName = null,
            IDictionary<string, string> properties = default)
        {
            // string.IsNullOrEmpty treats "" the same as null, so an empty type, domain or text
            // also raises ArgumentNullException.
            if (string.IsNullOrEmpty(eventTypeId))
            {
                throw new ArgumentNullException(nameof(eventTypeId));
            }
            // domainId defaults to "AMS" when omitted, so this check fails only when a caller
            // explicitly passes null or "".
            if (string.IsNullOrEmpty(domainId))
            {
                throw new ArgumentNullException(nameof(domainId));
            }
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException(nameof(text));
            }
            // A missing external id is replaced by a fresh GUID string, so ExternId is never null
            // or empty. Two events built without one therefore get different ids.
            if (string.IsNullOrEmpty(externId))
            {
                externId = Guid.NewGuid().ToString();
            }
            EventGuid = eventGuid;
            ExternId = externId;
            EventTypeId = eventTypeId;
            DomainId = domainId;
            // An omitted time is stamped with the current UTC instant, so CreationTime always
            // holds a value.
            CreationTime = creationTime ?? DateTimeOffset.UtcNow;
            Text = text;

            DeviceId = deviceId;
            DeviceName = deviceName;
            DeviceDivisionId = deviceDivisionId;
            PersonId = personId;
            PersonLastName = personLastName;
            PersonFirstName = personFirstName;
            PersonNo = personNo;
            PersonDivisionId = personDivisionId;
            CredentialId = credentialId;
            CredentialNo = credentialNo;
            CredentialDivisionId = credentialDivisionId;
            AreaId = areaId;
            AreaName = areaName;
            AreaDivisionId = areaDivisionId;
            UserName = userName;
            WorkstationName = workstationName;
            // Properties is never null, so readers can enumerate it without a check. A supplied
            // dictionary is stored by reference rather than copied.
            Properties = properties ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// The constructor does not check eventGuid, so Guid.Empty is accepted.
        /// </summary>
        [Required]
        public Guid EventGuid { get; }
        [Required]
        public string EventTypeId { get; }
        [Required]
        public string DomainId { get; }
        public string ExternId { get; }
        public DateTimeOffset CreationTime { get; }
        public string UserName { get; }
        public string WorkstationName { get; }
        public string DeviceId { get; }
        public string DeviceName { get; }
        public string DeviceDivisionId { get; }
        public string PersonId { get; }
        public string PersonLastName { get; }
        public string PersonFirstName { get; }
        public string PersonNo { get; }
        public string PersonDivisionId { get; }
        public string CredentialId { get; }
        public string CredentialNo { get; }
        public string CredentialDivisionId { get; }
        public string AreaId { get; }
        public string AreaName { get; }
        public string AreaDivisionId { get; }
        [Required]
        public string Text { get; }
        public IDictionary<string, string> Properties { get; }
    }
}
