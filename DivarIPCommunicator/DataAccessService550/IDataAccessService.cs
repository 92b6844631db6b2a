namespace DivarIPCommunicator.DataAccessService550 {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // The 5.50 DataAccessService contract (the operations its generated client lists) and the types that the
    // generated files of this namespace name but don't hold.

    [ServiceContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11", ConfigurationName = "DataAccessService550.IDataAccessService", SessionMode = SessionMode.Required)]
    public interface IDataAccessService {
        [OperationContract]
        GetVersionResponse GetVersion(GetVersionRequest request);

        [OperationContract]
        EntitiesResult GetEntitiesFirst(List<EntityType> typeFilter, int chunkSize);

        [OperationContract]
        EntitiesResult GetEntitiesNext(EntityOperationToken operationToken);

        [OperationContract]
        EntitiesResult GetAllEntitiesFirst(List<int> typeFilter, int chunkSize);

        [OperationContract]
        List<Entity> GetEntitiesByIds(List<Guid> entityIds);

        [OperationContract]
        List<Entity> GetEntitiesByLogicalNumbers(List<int> logicalNumbers, int entityType);

        [OperationContract]
        AuthenticationGroupEntity GetLoggedInUsersGroup();

        [OperationContract]
        AuthenticatedSessionInfo GetAuthenticatedSessionInfo();

        [OperationContract]
        List<AuxPropDefinition> GetAuxPropDefinitions(List<EntityType> typeFilter);

        [OperationContract]
        EntityAuxPropsResult GetEntityAuxPropsFirst(List<EntityType> typeFilter, int chunkSize);

        [OperationContract]
        EntityAuxPropsResult GetEntityAuxPropsNext(AuxPropsOperationToken operationToken);

        [OperationContract]
        List<EntityAuxProps> GetEntityAuxProps(List<Guid> entityIds);

        [OperationContract]
        List<AuxPropDefinitionEx> GetAllAuxPropDefinitions(List<int> typeFilter);

        [OperationContract]
        EntityAuxPropsResult GetAllEntityAuxPropsFirst(List<int> typeFilter, int chunkSize);

        [OperationContract]
        LogicalTreeResult GetLogicalTreeFirst(Guid itemToStartWith, int maxDepth, int chunkSize);

        [OperationContract]
        LogicalTreeResult GetLogicalTreeNext(LogicalTreeOperationToken operationToken);

        [OperationContract]
        List<AuthenticationGroup> GetUserGroups();

        [OperationContract]
        List<ClientDirectives> GetClientDirectives(List<Guid> userGroupIds);

        [OperationContract]
        FirstDirectiveDenialResults GetDirectiveDenialsFirst(int maxChunkSize);

        [OperationContract]
        DirectiveDenialResults GetDirectiveDenialsNext(DenialsOperationToken operationToken);

        [OperationContract]
        List<DirectiveDenialResults> GetDirectiveDenialsByEntityIds(List<Guid> entityIds);

        [OperationContract]
        List<EntityType> GetEntityTypes();

        [OperationContract]
        List<string> GetAllEntityTypes();

        [OperationContract]
        EntityTypeAll GetFirstOfAllEntityTypes();

        [OperationContract]
        List<RecorderType> GetRecorderTypes();

        [OperationContract]
        List<EncoderFamily> GetEncoderFamilies();

        [OperationContract]
        List<InputType> GetInputTypes();

        [OperationContract]
        List<Directive> GetDirectives();
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum EntityType {
        [EnumMember] Camera,
        [EnumMember] Encoder,
        [EnumMember] Recorder,
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum LogicalOperation { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class CompoundEventCondition { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class EmailProvider : NetworkDevice { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class Monitor : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class FoyerCardReader : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class SmsProvider : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class Sequence : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class Schedule : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class AllegiantMatrix : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class UserButton : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class IntrusionPanelPoint : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class MonitorGroup : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class AuthenticationGroupEntity : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class IntrusionPanelDevice : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class IntrusionPanelArea : Entity { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class AuthenticatedSessionInfo { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class AuxPropDefinition { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class AuxPropDefinitionEx { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class EntityAuxPropsResult { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class AuxPropsOperationToken { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class EntityAuxProps { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class LogicalTreeResult { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class LogicalTreeOperationToken { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class AuthenticationGroup { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class EntityTypeAll { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class RecorderType { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class EncoderFamily { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class InputType { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class Directive { }
}
