/*
 * Signs in to one server over a WCF net.tcp client and, once signed in, lists the cameras,
 * encoders and recorders it reports, writing their local and remote connection strings into
 * ConnectLog. Authenticate must run first: it creates m_client, and Connect then reuses it for the
 * paged entity queries. Both methods catch every exception, log its message with the elapsed time
 * and return false, so the caller sees only a success flag and the log lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DivarIPCommunicator.DataAccessService450;

namespace DivarIPCommunicator
{
    public class BVMS450Connector : BVMSConnector
    {
        /// <summary>
        /// Static and per class, so elapsed times in this connector's log lines are counted from
        /// this class's own start point, not from the one Program uses.
        /// </summary>
        private static DateTime s_startTime = DateTime.Now;
        DataAccessServiceClient m_client = null;
        
        public BVMS450Connector(string address, string user, string password, bool debug) : base(address, user, password, debug) { }

        public override bool Authenticate()
        {
            try
            {
                // The first argument names an endpoint configuration that WCF reads from the
                // application's config file; the address built by the base class is used instead
                // of a configured one.
                m_client = new DataAccessServiceClient("NetTcpBinding_IDataAccessService", TheEndPointAddress);

                // 5 seconds is way too big, but connect must work if bvms host is busy. Set these per connection (ie in this case) to be super cautious.
                m_client.Endpoint.Binding.OpenTimeout = m_client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(5);

                ConnectLog.Add(string.Format("Connecting to {0} (BVMS 4.50){1}", m_client.Endpoint.Address.ToString(), ElapsedTime()));
                // Server certificate validation is switched off, so a certificate that would fail
                // chain checks does not stop the connection.
                m_client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
                // The channel opens implicitly on this first service call, so a rejected login, an
                // unreachable host or the 5-second open/send timeout all throw here and land in
                // the catch block.
                m_client.Authenticate(AuthenticationMode.SingleUser, new UserCredentials { Name = m_user, Password = m_password }, AuthApplicationType.Operator);
                // Reaching this line means the call did not throw; the channel state is the only
                // success test, and whatever the service call returns is ignored.
                return m_client.State == System.ServiceModel.CommunicationState.Opened;
            }
            catch (Exception ex)
            {
                ConnectLog.Add(string.Format("Error: {0}{1}", ex.Message, ElapsedTime()));
                if (m_client != null)
                {
                    // Abort tears the channel down at once instead of attempting a graceful close;
                    // m_client keeps its reference.
                    m_client.Abort();
                }
                return false;
            }
        }

        public override bool Connect()
        {
            try
            {
                Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();
                List<EntityType> typeFilter = new List<EntityType> { EntityType.Camera, EntityType.Encoder, EntityType.Recorder };
                // Starts a paged query limited to the three entity types; the 10 is passed through
                // unchanged, and later pages are fetched with the token from each result.
                EntitiesResult result = m_client.GetEntitiesFirst(typeFilter, 10);
                // Written only after the first query has returned without an exception.
                ConnectLog.Add(string.Format("Authentication succeeded{0}", ElapsedTime()));
                // Each page is added before the finished check, so the last page is never lost;
                // Add throws on a repeated Id, which ends Connect through the catch with false.
                while (true)
                {
                    foreach (var entity in result.Entities)
                    {
                        entities.Add(entity.Id, entity);
                    }
                    if (result.IsOperationFinished)
                    {
                        break;
                    }
                    result = m_client.GetEntitiesNext(result.OperationToken);
                }
                // Keyed by local connection string: a second camera or encoder with the same local
                // string overwrites the earlier remote value, so each local string is logged once.
                // Recorders never enter this map.
                Dictionary<string, string> cameras = new Dictionary<string, string>();
                foreach (var entity in entities.Values)
                {
                    // Entity types other than the three cases fall through the switch and are
                    // skipped; a failing cast below throws and is caught.
                    EntityType entityType = (EntityType)entity.EntityType;
                    switch (entityType)
                    {
                        case EntityType.Camera:
                            Camera camera = (DivarIPCommunicator.DataAccessService450.Camera)entity;
                            cameras[camera.ConnectionString] = camera.RemoteConnectionString;
                            break;

                        case EntityType.Encoder:
                            Encoder encoder = (DivarIPCommunicator.DataAccessService450.Encoder)entity;
                            cameras[encoder.ConnectionUri] = encoder.RemoteConnectionUri;
                            break;

                        case EntityType.Recorder:
                            Recorder recorder = (DivarIPCommunicator.DataAccessService450.Recorder)entity;
                            // Only recorders whose ProgId equals this fixed string are logged, and
                            // they are logged during this loop, so every VRM line comes out before
                            // any Camera line.
                            if (recorder.ProgId == "GCA.VIP.DeviceProxy")
                            {
                                if (m_debug)
                                {
                                    // Debug mode logs at most the first five characters of each
                                    // string plus "...", e.g. "abc" gives "abc..."; a null string
                                    // throws here and Connect returns false.
                                    ConnectLog.Add(string.Format("VRM: {0}... {1}...", recorder.ConnectionUri.Substring(0, Math.Min(5, recorder.ConnectionUri.Length)), recorder.RemoteConnectionUri.Substring(0, Math.Min(5, recorder.RemoteConnectionUri.Length))));
                                }
                                else
                                {
                                    // Otherwise each trimmed string goes through Crypto.Encrypt,
                                    // whose random multiples and padding make the same value log
                                    // differently on every run.
                                    ConnectLog.Add(string.Format("VRM: {0} {1}", Crypto.Encrypt(recorder.ConnectionUri.Trim()), Crypto.Encrypt(recorder.RemoteConnectionUri.Trim())));
                                }
                            }
                            break;
                    }
                }
                // A null remote string makes Substring or Trim throw below, which is caught and
                // returns false after the lines already logged.
                foreach (string entity in cameras.Keys)
                {
                    if (m_debug)
                    {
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
        /// Appended to log lines; the int cast drops fractional milliseconds, e.g. 1234.9 ms prints
        /// as 1234ms.
        /// </summary>
        private string ElapsedTime()
        {
            return string.Format(" (elapsed time {0}ms)", (int)(DateTime.Now - s_startTime).TotalMilliseconds);
        }
    }
}
