/*
 * Base of tree items: name, qualified name and a settable Tag object.
 */
using System.Xml.Serialization;

namespace OpcServerFramework
{
    public interface ICombiItem
    {
        string Name { get; }

        string QualifiedName { get; }

        object Tag { get; set; }
    }
}
