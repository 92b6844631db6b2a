using System.Xml.Serialization;

namespace CompleteCSharpSample
{
    /// <summary>
    /// State of the display configuration of a VideoOutput.
    /// </summary>
    [XmlRoot(ElementName = "DisplayConfiguration")]
    public class StateDisplayConfiguration
    {
    }
}
