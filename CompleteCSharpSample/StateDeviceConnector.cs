using System.Xml.Serialization;
using System.Collections.Generic;
using System;

namespace CompleteCSharpSample
{
    // Declare the StateDeviceConnector class.
    [XmlRoot(ElementName = "DeviceConnector")]
    public class StateDeviceConnector : IStateOwner
    {
        /// <summary>
        /// The device's IP address (format '###.###.###.###' or abbreviated '###.###.###')
        /// </summary>
        [XmlElement(ElementName = "Address_string")]
        public string Address { get { return m_address; } set { m_address = value; } }
        string m_address = "192.168.1.2";

        /// <summary>
        /// Protocol can be one of:
        /// - 'rcp+', 'rcpp', 'rcpu', 'rcpt', 'tcp', 'tcp4', 'tcp6', 'udp', 'udp4', 'udp6', 'dpr', 'dpr+',
        /// 'gcp', 'http', 'https', 'rtsp', 'vtsp', 'ftp', 'bidco' or empty. Protocol can also be added
        /// as part of the Address
        /// </summary>
        [XmlElement(ElementName = "Protocol_string")]
        public string Protocol { get { return m_protocol; } set { m_protocol = value; } }
        string m_protocol = "";

        /// <summary>
        /// May be empty string
        /// </summary>
        [XmlElement(ElementName = "ProgID_string")]
        public string ProgID { get { return m_progID; } set { m_progID = value; } }
        string m_progID = "";

        /// <summary>
        /// User name to be used for the device. May be empty string
        /// </summary>
        [XmlElement(ElementName = "UserName_string")]
        public string UserName { get { return m_userName; } set { m_userName = value; } }
        string m_userName = "";

        /// <summary>
        /// Password to be used for the device. May be empty string
        /// </summary>
        [XmlElement(ElementName = "Password_string")]
        public string Password { get { return m_password; } set { m_password = value; } }
        string m_password = "";

        /// <summary>
        /// Connect by a non-blocking, asynchronous operation (non-blocking call is a call that
        /// does not block the consumer's thread and returns immediate result on unknown
        /// property values, but informs aboutreal values as soon as they are known by a corresponding
        /// OnSdePropNotify event)
        /// </summary>
        [XmlElement(ElementName = "ConnectAsync_bool")]
        public bool ConnectAsync { get { return m_connectAsync; } set { m_connectAsync = value; } }
        bool m_connectAsync = true;

        /// <summary>
        /// Default timeout for device's blocking calls (communication with the device)
        /// </summary>
        [XmlElement(ElementName = "DefaultTimeoutMs_int")]
        public int DefaultTimeoutMs { get { return m_defaultTimeoutMs; } set { m_defaultTimeoutMs = value; } }
        /// <summary>
        /// The value is in milliseconds, so 3000 means three seconds.
        /// </summary>
        int m_defaultTimeoutMs = 3000;

        /// <summary>
        /// Whether when checking the Unit's online state should use Ping in addition to IO Message
        /// or just IO Message
        /// </summary>
        [XmlElement(ElementName = "EnablePing_bool")]
        public bool EnablePing { get { return m_enablePing; } set { m_enablePing = value; } }
        bool m_enablePing = true;

        /// <summary>
        /// Number of created (possible to use) stream from a video input. 0 if no stream could be created (created IStream object is invalid)
        /// </summary>
        [XmlElement(ElementName = "NumberOfCreatedStreamsPerVideoInput_int")]
        public int NumberOfCreatedStreamsPerVideoInput { get { return m_numberOfCreatedStreamsPerVideoInput; } set { m_numberOfCreatedStreamsPerVideoInput = value; } }
        /// <summary>
        /// Sets how many streams are created per video input; the default is 4.
        /// </summary>
        int m_numberOfCreatedStreamsPerVideoInput = 4;

        /// <summary>
        /// List of integers (track identifiers) separated with semicolon, or empty string
        /// where all tracks should be imported
        /// </summary>
        [XmlElement(ElementName = "TrackIdentifierFilter_intList")]
        public string TrackIdentifierFilter { get { return m_trackIdentifierFilter; } set { m_trackIdentifierFilter = value; } }
        string m_trackIdentifierFilter = "";

        /// <summary>
        /// Number of created (possible to use) media session that will handle media samples on source's track
        /// </summary>
        [XmlElement(ElementName = "NumberOfCreatedMediaSessionsPerTrack_int")]
        public int NumberOfCreatedMediaSessionsPerTrack { get { return m_numberOfCreatedMediaSessionsPerTrack; } set { m_numberOfCreatedMediaSessionsPerTrack = value; } }
        int m_numberOfCreatedMediaSessionsPerTrack = 1;

        /// <summary>
        /// Number of created (possible to use) media session that will handle transporting of export media samples from track
        /// </summary>
        [XmlElement(ElementName = "NumberOfCreatedExportMediaSessionsPerTrack_int")]
        public int NumberOfCreatedExportMediaSessionsPerTrack { get { return m_numberOfCreatedExportMediaSessionsPerTrack; } set { m_numberOfCreatedExportMediaSessionsPerTrack = value; } }
        int m_numberOfCreatedExportMediaSessionsPerTrack = 1;

        private System.Drawing.Rectangle m_screenRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Has no XmlElement name, so it is stored under its own member name; the default is an
        /// empty rectangle at the origin.
        /// </summary>
        public System.Drawing.Rectangle ScreenRectangle { get { return m_screenRectangle; } set { m_screenRectangle = value; } }

        public string URL
        {
            get
            {
                string output = "";
                if (Protocol.Length > 0)
                {
                    output += Protocol + "://";
                }
                if (UserName.Length > 0)
                {
                    output += UserName;
                    if (Password.Length > 0)
                    {
                        output += ":" + Password;
                    }
                    output += "@";
                }
                output += Address;
                return output;
            }
        }

        /// <summary>
        /// Each proxy is written as a DeviceProxy element inside a DeviceProxies element.
        /// </summary>
        [XmlArray(ElementName = "DeviceProxies")]
        [XmlArrayItem(ElementName = "DeviceProxy")]
        public StateDeviceProxy[] DeviceProxyStates
        {
            get
            {
                // Returns a copy, so changing an element slot in the returned array does not
                // change the stored list; Add and Remove are the way to change it.
                return m_deviceProxyStates.ToArray();
            }

            set
            {
                // A null array empties the list in place instead of storing null, so the getter
                // and Add never meet a null list.
                if (value == null)
                {
                    m_deviceProxyStates.Clear();
                }
                else
                {
                    // Copies the incoming array into a new list, so later changes to the caller's
                    // array do not reach this object. XmlSerializer fills the array and then
                    // assigns it through this setter on load.
                    m_deviceProxyStates = new List<StateDeviceProxy>(value);
                }
            }
        }

        /// <summary>
        /// Throws InvalidCastException when state is not a StateDeviceProxy; the same cast rule
        /// holds for Remove and Contains.
        /// </summary>
        public void Add(object state)
        {
            m_deviceProxyStates.Add((StateDeviceProxy)state);
        }

        public void Remove(object state)
        {
            // Removes only the first matching entry; nothing happens if it is absent.
            m_deviceProxyStates.Remove((StateDeviceProxy)state);
        }

        public bool Contains(object state)
        {
            return m_deviceProxyStates.Contains((StateDeviceProxy)state);
        }

        private List<StateDeviceProxy> m_deviceProxyStates = new List<StateDeviceProxy>();

        // Returns state of connector and all its device proxies as XML-string
        public string Serialize()
        {
            // Writes all public read-write members and the proxy array. URL has no setter, so it
            // is never written.
            System.IO.StringWriter stateString = new System.IO.StringWriter();

            // Uses the runtime type, so a derived class is written with its own members and must
            // be read back with that type.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stateString, this);

            return stateString.ToString(); ;
        }

        // Returns a state of connector and its device proxies
        public static StateDeviceConnector Deserialize(string deviceConnectorState)
        {
            System.IO.StringReader input = new System.IO.StringReader(deviceConnectorState);
            // Reads the text as a StateDeviceConnector. Members missing from the XML keep the
            // defaults set in the field initialisers.
            XmlSerializer deserializer = new XmlSerializer(typeof(StateDeviceConnector));
            // Throws InvalidOperationException when the text is not valid XML for this type.
            return (StateDeviceConnector)deserializer.Deserialize(input);
        }
    }
}
