/*
 * Follows the same two-step flow as the other connectors, but signs in through WCF user-name
 * credentials instead of a service call. Authenticate builds the client, passes its binding
 * through BindingHelper to widen the security timing settings, and opens the channel explicitly.
 * Connect then reuses m_client to page through cameras, encoders and recorders and writes their
 * connection strings to ConnectLog. Every exception is logged with the elapsed time and turned
 * into false.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.Linq;
using System.ServiceModel.Security.Tokens;
using DivarIPCommunicator.DataAccessService550;

namespace DivarIPCommunicator
{
    public class BVMS550Connector : BVMSConnector
    {
        /// <summary>
        /// Own static start time, separate from Program's and from the other connectors'.
        /// </summary>
        private static DateTime s_startTime = DateTime.Now;
        DataAccessService550.DataAccessServiceClient m_client = null;

        public BVMS550Connector(string address, string user, string password, bool debug) : base(address, user, password, debug) { }

        public override bool Authenticate()
        {
            try
            {
                // Uses its own named endpoint configuration from the config file, with the address
                // built by the base class.
                m_client = new DataAccessService550.DataAccessServiceClient("NetTcpBinding_IDataAccessService2", TheEndPointAddress);
                ConnectLog.Add(string.Format("Connecting to {0} (BVMS 5.50){1}", m_client.Endpoint.Address.ToString(), ElapsedTime()));
                // The user name sent is a fixed three-line prefix joined to m_user with CR LF
                // separators; the password is passed unchanged.
                m_client.ClientCredentials.UserName.UserName = "SingleUser\r\nSdk\r\n" + m_user;
                m_client.ClientCredentials.UserName.Password = m_password;
                m_client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;

                // Int32.MaxValue milliseconds is about 24.8 days (2147483647 / 86400000); it
                // becomes the maximum clock skew and key renewal interval, not a connection
                // timeout.
                TimeSpan timeout = TimeSpan.FromMilliseconds(Int32.MaxValue); // infinite

                // Must be assigned before Open, because the channel is built from Endpoint.Binding
                // when it opens.
                m_client.Endpoint.Binding = BindingHelper.AdjustLocalClientSettings(m_client.Endpoint.Binding, timeout);

                // Any failure while opening throws and is logged by the catch below.
                m_client.Open();

                return m_client.State == System.ServiceModel.CommunicationState.Opened;
            }
            catch (Exception ex)
            {
                ConnectLog.Add(string.Format("Error: {0}{1}", ex.Message, ElapsedTime()));
                return false;
            }
        }

        public override bool Connect()
        {
            try
            {
                Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();
                List<EntityType> typeFilter = new List<EntityType> { EntityType.Camera, EntityType.Encoder, EntityType.Recorder };
                // First page of entities of the three types; each later page comes from
                // GetEntitiesNext with the token of the previous result.
                EntitiesResult result = m_client.GetEntitiesFirst(typeFilter, 10);
                while (true)
                {
                    foreach (var entity in result.Entities)
                    {
                        // A repeated Id makes Add throw, so Connect returns false before any
                        // entity line is logged.
                        entities.Add(entity.Id, entity);
                    }
                    if (result.IsOperationFinished)
                    {
                        break;
                    }
                    result = m_client.GetEntitiesNext(result.OperationToken);
                }
                // One entry per local connection string; a repeated local string keeps the last
                // remote value seen.
                Dictionary<string, string> cameras = new Dictionary<string,string>();
                foreach (var entity in entities.Values)
                {
                    // Entity types without a case here are ignored.
                    EntityType entityType = (EntityType)entity.EntityType;
                    switch (entityType)
                    {
                        case EntityType.Camera:
                            Camera camera = (DivarIPCommunicator.DataAccessService550.Camera)entity;
                            cameras[camera.ConnectionString] = camera.RemoteConnectionString;
                            break;

                        case EntityType.Encoder:
                            Encoder encoder = (DivarIPCommunicator.DataAccessService550.Encoder)entity;
                            cameras[encoder.ConnectionUri] = encoder.RemoteConnectionUri;
                            break;

                        case EntityType.Recorder:
                            Recorder recorder = (DivarIPCommunicator.DataAccessService550.Recorder)entity;
                            // Recorders with any other ProgId produce no output.
                            if (recorder.ProgId == "GCA.VIP.DeviceProxy")
                            {
                                if (m_debug)
                                {
                                    // At most five characters of each string followed by "...";
                                    // Math.Min avoids an exception on shorter strings, e.g. "ab"
                                    // prints as "ab...".
                                    ConnectLog.Add(string.Format("VRM: {0}... {1}...", recorder.ConnectionUri.Substring(0, Math.Min(5, recorder.ConnectionUri.Length)), recorder.RemoteConnectionUri.Substring(0, Math.Min(5, recorder.RemoteConnectionUri.Length))));
                                }
                                else
                                {
                                    // Trimmed before encoding, so surrounding whitespace never
                                    // changes the logged value.
                                    ConnectLog.Add(string.Format("VRM: {0} {1}", Crypto.Encrypt(recorder.ConnectionUri.Trim()), Crypto.Encrypt(recorder.RemoteConnectionUri.Trim())));
                                }
                            }
                            break;
                    }
                }
                foreach (string entity in cameras.Keys)
                {
                    if (m_debug)
                    {
                        // Same truncation as for recorders; the remote string is looked up by key
                        // on each use.
                        ConnectLog.Add(string.Format("Camera: {0}... {1}...", entity.Substring(0, Math.Min(5, entity.Length)), cameras[entity].Substring(0, Math.Min(5, cameras[entity].Length))));
                    }
                    else
                    {
                        ConnectLog.Add(string.Format("Camera: {0} {1}", Crypto.Encrypt(entity.Trim()), Crypto.Encrypt(cameras[entity].Trim())));
                    }
                }
            }
            catch (Exception ex)
            {
                ConnectLog.Add(string.Format("Error: {0}{1}", ex.Message, ElapsedTime()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Whole milliseconds since this class's start time, fractions dropped.
        /// </summary>
        private string ElapsedTime()
        {
            return string.Format(" (elapsed time {0}ms)", (int)(DateTime.Now - s_startTime).TotalMilliseconds);
        }
    }
}
