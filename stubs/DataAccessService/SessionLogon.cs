// Stand-in for the user-name logon that the 5.00 and 5.50 bindings' message security does when a client opens.
// Mono's net.tcp offers security mode None only, so the credentials that BVMS500Connector and BVMS550Connector
// set (ClientCredentials.UserName) would never leave the client. DivarIPCommunicator.exe.config adds this endpoint
// behavior to their endpoints: when the channel opens, it sends the user name, the password and the contract
// version to the server's ISessionLogon, and the open fails when the server refuses them. Compiled into
// DivarIPCommunicator.exe; the stand-in server (Program.cs beside this file) answers ISessionLogon.
namespace DataAccessServiceStub {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Configuration;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    [ServiceContract(Namespace = "http://www.dalrilin.com/Vms/DataAccess/Stub")]
    public interface ISessionLogon {
        // contract: the CLR namespace of the client's contract (its version); userName: as the connector sets it.
        [OperationContract]
        void Logon(string contract, string userName, string password);
    }

    public class SessionLogonBehavior : IEndpointBehavior {
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) {
            ClientCredentials credentials = endpoint.Behaviors.Find<ClientCredentials>();
            ChannelFactory<ISessionLogon> factory = new ChannelFactory<ISessionLogon>(endpoint.Binding, endpoint.Address);
            try {
                factory.CreateChannel().Logon(endpoint.Contract.ContractType.Namespace, credentials.UserName.UserName, credentials.UserName.Password);
                factory.Close();
            }
            catch {
                factory.Abort();
                throw;
            }
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }

    public class SessionLogonElement : BehaviorExtensionElement {
        public override Type BehaviorType {
            get { return typeof(SessionLogonBehavior); }
        }

        protected override object CreateBehavior() {
            return new SessionLogonBehavior();
        }
    }
}
