namespace DivarIPCommunicator.DataAccessService500 {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // The 5.00 DataAccessService contract and client (the operations BVMS500Connector calls), and the types
    // that the generated files of this namespace name but don't hold.

    [ServiceContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11", ConfigurationName = "DataAccessService500.IDataAccessService", SessionMode = SessionMode.Required)]
    public interface IDataAccessService {
        /// <summary>
        /// This contract has no Authenticate call. Paging works as in 4.50: keep calling
        /// GetEntitiesNext with the returned token until the operation is finished.
        /// </summary>
        [OperationContract]
        EntitiesResult GetEntitiesFirst(List<EntityType> typeFilter, int chunkSize);

        [OperationContract]
        EntitiesResult GetEntitiesNext(EntityOperationToken operationToken);
    }

    public class DataAccessServiceClient : ClientBase<IDataAccessService>, IDataAccessService {
        public DataAccessServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public EntitiesResult GetEntitiesFirst(List<EntityType> typeFilter, int chunkSize) {
            return base.Channel.GetEntitiesFirst(typeFilter, chunkSize);
        }

        public EntitiesResult GetEntitiesNext(EntityOperationToken operationToken) {
            return base.Channel.GetEntitiesNext(operationToken);
        }
    }

    /// <summary>
    /// Only these three types can be asked for in typeFilter, and they travel by member name.
    /// </summary>
    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum EntityType {
        [EnumMember] Camera,
        [EnumMember] Encoder,
        [EnumMember] Recorder,
    }

    /// <summary>
    /// These enums declare no members, so they provide the names and no usable values.
    /// </summary>
    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum AuthenticationGroupType { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum AuthenticationKind { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum ElectricDoorLockReleaseMode { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum LogicalOperation { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum ScheduleKind { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum SmsDataFormat { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum SmsProtocol { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public enum SmsProviderKind { }

    /// <summary>
    /// These classes declare no data members, so any content the service sends for them is dropped
    /// when read.
    /// </summary>
    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class CompoundEventCondition { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class Layout { }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11")]
    public class SequenceStep { }
}
