using System.Xml.Serialization;

namespace CompleteCSharpSample
{
    /// <summary>
    /// State of a device proxy of a device connector.
    /// </summary>
    [XmlRoot(ElementName = "DeviceProxy")]
    public class StateDeviceProxy
    {
    }
}
