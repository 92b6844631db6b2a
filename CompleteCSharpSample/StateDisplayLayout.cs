using System.Xml.Serialization;

namespace CompleteCSharpSample
{
    /// <summary>
    /// State of a display layout a VideoOutput supports.
    /// </summary>
    [XmlRoot(ElementName = "DisplayLayout")]
    public class StateDisplayLayout
    {
    }
}
