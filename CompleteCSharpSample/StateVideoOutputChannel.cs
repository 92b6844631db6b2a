using System.Xml.Serialization;

namespace CompleteCSharpSample
{
    /// <summary>
    /// State of a channel of a VideoOutput.
    /// </summary>
    [XmlRoot(ElementName = "VideoOutputChannel")]
    public class StateVideoOutputChannel
    {
    }
}
