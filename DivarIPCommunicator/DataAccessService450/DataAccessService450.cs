/*
 * Holds a session-bound WCF contract with three operations, a client that passes each call
 * straight to its channel, and the data contracts they exchange. With SessionMode.Required the
 * calls of one client instance share a session, so Authenticate and the reads that follow it go
 * through the same client. Entities come in chunks. GetEntitiesFirst takes a type filter and a
 * chunk size and returns the first chunk together with a token. GetEntitiesNext takes that token,
 * and IsOperationFinished on each result tells whether more chunks remain.
 */
namespace DivarIPCommunicator.DataAccessService450 {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // The 4.50 DataAccessService client: the contract, the client and the types that BVMS450Connector uses.

    [ServiceContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess", ConfigurationName = "DataAccessService450.IDataAccessService", SessionMode = SessionMode.Required)]
    public interface IDataAccessService {
        [OperationContract]
        void Authenticate(AuthenticationMode mode, UserCredentials credentials, AuthApplicationType applicationType);

        [OperationContract]
        EntitiesResult GetEntitiesFirst(List<EntityType> typeFilter, int chunkSize);

        [OperationContract]
        EntitiesResult GetEntitiesNext(EntityOperationToken operationToken);
    }

    public class DataAccessServiceClient : ClientBase<IDataAccessService>, IDataAccessService {
        /// <summary>
        /// The endpoint name must match an endpoint in the application's WCF configuration, and the
        /// given address takes the place of that endpoint's address.
        /// </summary>
        public DataAccessServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public void Authenticate(AuthenticationMode mode, UserCredentials credentials, AuthApplicationType applicationType) {
            base.Channel.Authenticate(mode, credentials, applicationType);
        }

        public EntitiesResult GetEntitiesFirst(List<EntityType> typeFilter, int chunkSize) {
            return base.Channel.GetEntitiesFirst(typeFilter, chunkSize);
        }

        public EntitiesResult GetEntitiesNext(EntityOperationToken operationToken) {
            return base.Channel.GetEntitiesNext(operationToken);
        }
    }

    /// <summary>
    /// With DataContract on an enum, only the members marked EnumMember can be serialized, so a
    /// value that the service sends outside this list fails deserialization.
    /// </summary>
    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public enum AuthenticationMode {
        [EnumMember] SingleUser,
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public enum AuthApplicationType {
        [EnumMember] Operator,
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public enum EntityType {
        [EnumMember] Camera,
        [EnumMember] Encoder,
        [EnumMember] Recorder,
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public class UserCredentials {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Password { get; set; }
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public class EntitiesResult {
        [DataMember] public List<Entity> Entities { get; set; }
        [DataMember] public bool IsOperationFinished { get; set; }
        [DataMember] public EntityOperationToken OperationToken { get; set; }
    }

    /// <summary>
    /// The token carries the paging state back and forth: the chunk size, the position of the next
    /// chunk and the type filter as integers, while the first call takes the filter as EntityType
    /// values.
    /// </summary>
    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public class EntityOperationToken {
        [DataMember] public int ChunkSize { get; set; }
        [DataMember] public int Next { get; set; }
        [DataMember] public List<int> TypeFilter { get; set; }
    }

    /// <summary>
    /// The KnownType attributes let the serializer return Camera, Encoder and Recorder instances in
    /// an EntitiesResult's list of Entity.
    /// </summary>
    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    [KnownType(typeof(Camera))]
    [KnownType(typeof(Encoder))]
    [KnownType(typeof(Recorder))]
    public class Entity {
        /// <summary>
        /// Here the type arrives as an integer, not as the EntityType enum.
        /// </summary>
        [DataMember] public int EntityType { get; set; }
        [DataMember] public System.Guid Id { get; set; }
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public class Camera : Entity {
        [DataMember] public string ConnectionString { get; set; }
        [DataMember] public string RemoteConnectionString { get; set; }
    }

    /// <summary>
    /// Encoder and Recorder inherit the connection URIs from this class; Camera instead carries
    /// connection strings.
    /// </summary>
    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public class NetworkDevice : Entity {
        [DataMember] public string ConnectionUri { get; set; }
        [DataMember] public string RemoteConnectionUri { get; set; }
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public class Encoder : NetworkDevice {
    }

    [DataContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess")]
    public class Recorder : NetworkDevice {
        [DataMember] public string ProgId { get; set; }
    }
}
