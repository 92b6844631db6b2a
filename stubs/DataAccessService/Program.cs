// Stand-in for the video-management server's DataAccessService (WCF over net.tcp, port 5392), which can't be had
// here. Usage: DataAccessService.exe [4.50|5.00|5.50] [data file]   (defaults: 5.50, DataAccessService.xml beside it)
// It listens on net.tcp://127.0.0.1:5392/BVMS/DataAccessService with security mode None and answers for the one
// contract version it is started with: the 4.50 Authenticate, the user-name logon of the 5.00 and 5.50 clients
// (SessionLogon.cs) and that version's GetEntitiesFirst/GetEntitiesNext, in chunks, with the cameras, encoders and
// recorders of the data file. A user or password that the data file doesn't hold, or another version, is refused.
// It runs until it is stopped (Ctrl+C).
namespace DataAccessServiceStub {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using System.Xml.Linq;
    using V450 = DivarIPCommunicator.DataAccessService450;
    using V500 = DivarIPCommunicator.DataAccessService500;
    using V550 = DivarIPCommunicator.DataAccessService550;

    // The part of the 5.50 contract that the 5.50 client calls (the client's contract lists 28 operations).
    [ServiceContract(Name = "IDataAccessService", Namespace = "http://www.dalrilin.com/Vms/DataAccess/2013/11", SessionMode = SessionMode.Required)]
    public interface IDataAccessService550 {
        [OperationContract]
        V550.EntitiesResult GetEntitiesFirst(List<V550.EntityType> typeFilter, int chunkSize);

        [OperationContract]
        V550.EntitiesResult GetEntitiesNext(V550.EntityOperationToken operationToken);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class DataAccessService : V450.IDataAccessService, V500.IDataAccessService, IDataAccessService550, ISessionLogon {
        public const string Address = "net.tcp://127.0.0.1:5392/BVMS/DataAccessService";
        static string s_version;
        static XElement s_data;
        bool m_authenticated;

        static int Main(string[] args) {
            s_version = args.Length > 0 ? args[0] : "5.50";
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataAccessService.xml");
            Dictionary<string, Type> contracts = new Dictionary<string, Type> {
                { "4.50", typeof(V450.IDataAccessService) }, { "5.00", typeof(V500.IDataAccessService) }, { "5.50", typeof(IDataAccessService550) } };
            if (!contracts.ContainsKey(s_version)) {
                Console.Error.WriteLine("Usage: DataAccessService.exe [4.50|5.00|5.50] [data file]");
                return 2;
            }
            s_data = XElement.Load(dataFile);
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            ServiceHost host = new ServiceHost(typeof(DataAccessService));
            // One session at a time: Mono's net.tcp listener can drop a connection that arrives while a refused
            // session's channel is still closing, and the connectors open their sessions one after another anyway.
            host.Description.Behaviors.Add(new System.ServiceModel.Description.ServiceThrottlingBehavior { MaxConcurrentSessions = 1 });
            host.AddServiceEndpoint(typeof(ISessionLogon), binding, Address);
            host.AddServiceEndpoint(typeof(V450.IDataAccessService), binding, Address);
            if (s_version != "4.50") {
                host.AddServiceEndpoint(contracts[s_version], binding, Address);
            }
            host.Open();
            Console.WriteLine("DataAccessService stand-in (version {0}) listening on {1}, data {2}", s_version, Address, dataFile);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        // Refuses a client of another version, and a user or password that the data file doesn't hold.
        static void Check(string version, string user, string password) {
            bool known = s_data.Elements("User").Any(u => (string)u.Attribute("Name") == user && (string)u.Attribute("Password") == password);
            string refusal = version != s_version ? "version " + version + " is not served" : known ? null : "Authentication failed";
            Console.WriteLine("Logon of {0} (version {1}): {2}", user, version, refusal ?? "accepted");
            if (refusal != null) {
                throw new FaultException(refusal);
            }
        }

        // The entities of the data file as the types of a contract version: the element name is the class
        // (Camera, Encoder, Recorder) and its EntityType, the attributes are its properties.
        static List<TEntity> Entities<TEntity>(Type entityTypeEnum, List<int> typeFilter) {
            List<TEntity> entities = new List<TEntity>();
            foreach (XElement element in s_data.Elements().Where(e => e.Name != "User")) {
                int entityType = (int)Enum.Parse(entityTypeEnum, element.Name.LocalName);
                if (!typeFilter.Contains(entityType)) {
                    continue;
                }
                Type type = typeof(TEntity).Assembly.GetType(typeof(TEntity).Namespace + "." + element.Name.LocalName, true);
                object entity = Activator.CreateInstance(type);
                type.GetProperty("EntityType").SetValue(entity, entityType);
                foreach (XAttribute attribute in element.Attributes()) {
                    System.Reflection.PropertyInfo property = type.GetProperty(attribute.Name.LocalName);
                    if (property != null) {
                        property.SetValue(entity, property.PropertyType == typeof(Guid) ? (object)new Guid(attribute.Value) : attribute.Value);
                    }
                }
                entities.Add((TEntity)entity);
            }
            return entities;
        }

        static List<TEntity> Chunk<TEntity>(Type entityTypeEnum, List<int> typeFilter, int next, int chunkSize, out bool finished) {
            List<TEntity> entities = Entities<TEntity>(entityTypeEnum, typeFilter);
            finished = next + chunkSize >= entities.Count;
            return entities.Skip(next).Take(chunkSize).ToList();
        }

        public void Logon(string contract, string userName, string password) {
            string[] lines = userName.Split(new[] { "\r\n" }, StringSplitOptions.None);  // "SingleUser\r\nSdk\r\n" + user
            Check(contract == typeof(V500.IDataAccessService).Namespace ? "5.00" : contract == typeof(V550.IDataAccessService).Namespace ? "5.50" : contract,
                lines[lines.Length - 1], password);
        }

        public void Authenticate(V450.AuthenticationMode mode, V450.UserCredentials credentials, V450.AuthApplicationType applicationType) {
            Check("4.50", credentials.Name, credentials.Password);
            m_authenticated = true;
        }

        V450.EntitiesResult V450.IDataAccessService.GetEntitiesFirst(List<V450.EntityType> typeFilter, int chunkSize) {
            return Entities450(typeFilter.ConvertAll(t => (int)t), 0, chunkSize);
        }

        V450.EntitiesResult V450.IDataAccessService.GetEntitiesNext(V450.EntityOperationToken operationToken) {
            return Entities450(operationToken.TypeFilter, operationToken.Next, operationToken.ChunkSize);
        }

        V450.EntitiesResult Entities450(List<int> typeFilter, int next, int chunkSize) {
            if (!m_authenticated) {
                throw new FaultException("Not authenticated");
            }
            bool finished;
            List<V450.Entity> entities = Chunk<V450.Entity>(typeof(V450.EntityType), typeFilter, next, chunkSize, out finished);
            return new V450.EntitiesResult { Entities = entities, IsOperationFinished = finished,
                OperationToken = new V450.EntityOperationToken { TypeFilter = typeFilter, Next = next + chunkSize, ChunkSize = chunkSize } };
        }

        V500.EntitiesResult V500.IDataAccessService.GetEntitiesFirst(List<V500.EntityType> typeFilter, int chunkSize) {
            return Entities500(typeFilter.ConvertAll(t => (int)t), 0, chunkSize);
        }

        V500.EntitiesResult V500.IDataAccessService.GetEntitiesNext(V500.EntityOperationToken operationToken) {
            return Entities500(operationToken.TypeFilter, operationToken.Next, operationToken.ChunkSize);
        }

        V500.EntitiesResult Entities500(List<int> typeFilter, int next, int chunkSize) {
            bool finished;
            List<V500.Entity> entities = Chunk<V500.Entity>(typeof(V500.EntityType), typeFilter, next, chunkSize, out finished);
            return new V500.EntitiesResult { Entities = entities, IsOperationFinished = finished,
                OperationToken = new V500.EntityOperationToken { TypeFilter = typeFilter, Next = next + chunkSize, ChunkSize = chunkSize } };
        }

        V550.EntitiesResult IDataAccessService550.GetEntitiesFirst(List<V550.EntityType> typeFilter, int chunkSize) {
            return Entities550(typeFilter.ConvertAll(t => (int)t), 0, chunkSize);
        }

        V550.EntitiesResult IDataAccessService550.GetEntitiesNext(V550.EntityOperationToken operationToken) {
            return Entities550(operationToken.TypeFilter, operationToken.Next, operationToken.ChunkSize);
        }

        V550.EntitiesResult Entities550(List<int> typeFilter, int next, int chunkSize) {
            bool finished;
            List<V550.Entity> entities = Chunk<V550.Entity>(typeof(V550.EntityType), typeFilter, next, chunkSize, out finished);
            return new V550.EntitiesResult { Entities = entities, IsOperationFinished = finished,
                OperationToken = new V550.EntityOperationToken { TypeFilter = typeFilter, Next = next + chunkSize, ChunkSize = chunkSize } };
        }
    }
}
