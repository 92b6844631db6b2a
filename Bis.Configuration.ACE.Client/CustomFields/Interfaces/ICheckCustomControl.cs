/*
 * Contract for checking custom field controls against one another: unique host position, sequence
 * number and content, whether a field is in use, and the next free sequence number.
 */
using Bis.Configuration.ACE.Client.CustomFields.Controls;
using Bis.Configuration.ACE.Client.CustomFields.Objects;

namespace Bis.Configuration.ACE.Client.CustomFields.Interfaces {
    public interface ICheckCustomControl {
        bool IsPositionUnique ( CustomFieldHost host, CustomFieldControl checker );
        bool IsSequenceNoUnique ( short sequenceNumber, CustomFieldControl checker );
        short NextFreeSequenceNumber { get; }

        void ValidateAllCustomControls ( );

        bool IsFieldUsed ( string fieldId );
        bool IsContentUnique ( string addFieldNameOrDescId, out int numDoubles );
    }
}
