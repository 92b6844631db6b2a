/*
 * Rewrites a WCF binding so that every security binding element it can reach gets the same maximum
 * clock skew and session-key renewal interval, and defines a connector that applies it before
 * opening a user-name authenticated channel. The public AdjustLocalClientSettings wraps the
 * binding in a CustomBinding, finds its outer security element and walks into the bootstrap
 * elements of any secure-conversation tokens; the two private overloads do the per-token and
 * per-element work. The connector keeps the usual order: Authenticate creates and opens m_client,
 * then Connect reuses it to page through entities and log their connection strings.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.Linq;
using System.ServiceModel.Security.Tokens;
using DivarIPCommunicator.DataAccessService500;

namespace DivarIPCommunicator
{
    /// <summary>
    /// Shared by the connectors that open their channel explicitly after adjusting its binding.
    /// </summary>
    internal static class BindingHelper
    {
        /// <summary>
        /// Visits only the outer security element, endorsing supporting tokens for transport and
        /// asymmetric security, and the protection token for symmetric security; nothing else is
        /// changed. The caller must use the returned binding, as the connectors do by assigning it
        /// to Endpoint.Binding.
        /// </summary>
        internal static Binding AdjustLocalClientSettings(Binding binding, TimeSpan maxClockSkew)
        {
            // The changes are made on the elements of this wrapper and reach the channel only
            // through the returned CustomBinding.
            var customBinding = new CustomBinding(binding);
            var securityBindingElement = customBinding.Elements.Find<SecurityBindingElement>();
            // With no security element there is nothing to change, and the original binding is
            // returned unchanged at the end.
            if (securityBindingElement != null)
            {
                AdjustLocalClientSettings(securityBindingElement, maxClockSkew);

                // The three branches exclude each other; a security element of any other kind
                // still gets its own settings changed above, but nothing nested is visited.
                var transportSecurityBindingElement = securityBindingElement as TransportSecurityBindingElement;
                if (transportSecurityBindingElement != null)
                {
                    var supportingTokenParameters = transportSecurityBindingElement.EndpointSupportingTokenParameters;
                    if (supportingTokenParameters != null)
                    {
                        var endorsing = supportingTokenParameters.Endorsing;
                        if (endorsing != null)
                        {
                            // Each endorsing token goes to the token overload, which acts only on
                            // secure-conversation tokens.
                            foreach (var tokenParameters in endorsing)
                            {
                                AdjustLocalClientSettings(tokenParameters, maxClockSkew);
                            }
                        }
                    }
                }
                else
                {
                    var symmetricSecurityBindingElement = securityBindingElement as SymmetricSecurityBindingElement;
                    if (symmetricSecurityBindingElement != null)
                    {
                        // For symmetric security, the protection token is the one checked for a
                        // bootstrap element.
                        AdjustLocalClientSettings(symmetricSecurityBindingElement.ProtectionTokenParameters, maxClockSkew);
                    }
                    else
                    {
                        var asymmetricSecurityBindingElement = securityBindingElement as AsymmetricSecurityBindingElement;
                        if (asymmetricSecurityBindingElement != null)
                        {
                            var supportingTokenParameters = asymmetricSecurityBindingElement.EndpointSupportingTokenParameters;
                            if (supportingTokenParameters != null)
                            {
                                var endorsing = supportingTokenParameters.Endorsing;
                                if (endorsing != null)
                                {
                                    foreach (var tokenParameters in endorsing)
                                    {
                                        AdjustLocalClientSettings(tokenParameters, maxClockSkew);
                                    }
                                }
                            }
                        }
                    }
                }
                // The wrapper is returned rather than the input so that the changed elements are
                // the ones used.
                return customBinding;
            }
            return binding;
        }

        /// <summary>
        /// Ignores null and every token type other than secure conversation; for that type it
        /// applies the values to the token's bootstrap security element.
        /// </summary>
        private static void AdjustLocalClientSettings(SecurityTokenParameters securityTokenParameters, TimeSpan maxClockSkew)
        {
            if (securityTokenParameters != null)
            {
                var sescConnectionContextTokenParameters = securityTokenParameters as SecureConversationSecurityTokenParameters;
                if (sescConnectionContextTokenParameters != null)
                {
                    // Only the bootstrap element's own settings change; tokens nested inside it
                    // are not searched further.
                    AdjustLocalClientSettings(sescConnectionContextTokenParameters.BootstrapSecurityBindingElement, maxClockSkew);
                }
            }
        }

        /// <summary>
        /// Does nothing on null; otherwise sets both values on the element's client-side settings.
        /// </summary>
        private static void AdjustLocalClientSettings(SecurityBindingElement securityBindingElement, TimeSpan maxClockSkew)
        {
            if (securityBindingElement != null)
            {
                // Largest difference between client and server clocks tolerated when message
                // timestamps are checked.
                securityBindingElement.LocalClientSettings.MaxClockSkew = maxClockSkew;
                // The same value also serves as the session-key renewal interval; with
                // Int32.MaxValue ms that is about 24.8 days.
                securityBindingElement.LocalClientSettings.SessionKeyRenewalInterval = maxClockSkew;
            }
        }
    }

    /// <summary>
    /// User-name connector that differs from the other one only in its endpoint configuration name,
    /// the generated client types it uses and the version text it logs.
    /// </summary>
    public class BVMS500Connector : BVMSConnector
    {
        /// <summary>
        /// Per-class static start time for this connector's elapsed-time suffix.
        /// </summary>
        private static DateTime s_startTime = DateTime.Now;
        DataAccessService500.DataAccessServiceClient m_client = null;

        public BVMS500Connector(string address, string user, string password, bool debug) : base(address, user, password, debug) { }

        public override bool Authenticate()
        {
            try
            {
                // Named endpoint configuration read from the config file; the address comes from
                // the base class.
                m_client = new DataAccessService500.DataAccessServiceClient("NetTcpBinding_IDataAccessService1", TheEndPointAddress);
                ConnectLog.Add(string.Format("Connecting to {0} (BVMS 5.00){1}", m_client.Endpoint.Address.ToString(), ElapsedTime()));
                // Three-line user name joined with CR LF, whose last line is m_user.
                m_client.ClientCredentials.UserName.UserName = "SingleUser\r\nSdk\r\n" + m_user;
                m_client.ClientCredentials.UserName.Password = m_password;
                // Server certificate validation is switched off for this client.
                m_client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;

                // About 24.8 days; handed to BindingHelper as skew and renewal interval.
                TimeSpan timeout = TimeSpan.FromMilliseconds(Int32.MaxValue); // infinite

                // Replaces Endpoint.Binding before Open, while the channel has not yet been built
                // from it.
                m_client.Endpoint.Binding = BindingHelper.AdjustLocalClientSettings(m_client.Endpoint.Binding, timeout);

                // Explicit open; any failure throws into the catch, which logs it and returns
                // false.
                m_client.Open();

                // True only when the channel actually reached the Opened state.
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
                // The 10 is passed through unchanged; following pages are requested with the
                // returned token.
                EntitiesResult result = m_client.GetEntitiesFirst(typeFilter, 10);
                while (true)
                {
                    foreach (var entity in result.Entities)
                    {
                        // A duplicate Id throws here, before any entity line is written, and
                        // Connect returns false.
                        entities.Add(entity.Id, entity);
                    }
                    if (result.IsOperationFinished)
                    {
                        break;
                    }
                    result = m_client.GetEntitiesNext(result.OperationToken);
                }
                // Keyed by local connection string; later duplicates overwrite the remote value.
                Dictionary<string, string> cameras = new Dictionary<string, string>();
                foreach (var entity in entities.Values)
                {
                    EntityType entityType = (EntityType)entity.EntityType;
                    switch (entityType)
                    {
                        case EntityType.Camera:
                            Camera camera = (DivarIPCommunicator.DataAccessService500.Camera)entity;
                            cameras[camera.ConnectionString] = camera.RemoteConnectionString;
                            break;

                        case EntityType.Encoder:
                            Encoder encoder = (DivarIPCommunicator.DataAccessService500.Encoder)entity;
                            cameras[encoder.ConnectionUri] = encoder.RemoteConnectionUri;
                            break;

                        case EntityType.Recorder:
                            Recorder recorder = (DivarIPCommunicator.DataAccessService500.Recorder)entity;
                            // Only recorders with this fixed ProgId are logged, and always ahead
                            // of all Camera lines.
                            if (recorder.ProgId == "GCA.VIP.DeviceProxy")
                            {
                                if (m_debug)
                                {
                                    ConnectLog.Add(string.Format("VRM: {0}... {1}...", recorder.ConnectionUri.Substring(0, Math.Min(5, recorder.ConnectionUri.Length)), recorder.RemoteConnectionUri.Substring(0, Math.Min(5, recorder.RemoteConnectionUri.Length))));
                                }
                                else
                                {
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
                        // Debug mode shows at most the first five characters of each string plus
                        // "...".
                        ConnectLog.Add(string.Format("Camera: {0}... {1}...", entity.Substring(0, Math.Min(5, entity.Length)), cameras[entity].Substring(0, Math.Min(5, cameras[entity].Length))));
                    }
                    else
                    {
                        // Encrypt output differs per run because of its random multiples and
                        // padding.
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
        /// Elapsed milliseconds from this class's start time, truncated to an int.
        /// </summary>
        private string ElapsedTime()
        {
            return string.Format(" (elapsed time {0}ms)", (int)(DateTime.Now - s_startTime).TotalMilliseconds);
        }
    }
}
