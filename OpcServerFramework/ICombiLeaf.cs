/*
 * Tree item with no children that carries its Hierarchy level, detector type, description and
 * target device URL.
 */
using Ixdalin.BIS.CommonRequirementsInterfaces;

namespace OpcServerFramework
{
    public interface ICombiLeaf : ICombiItem
    {
        Hierarchy Hierarchy { get; set; }

        IDetectorType DetectorType { get; }

        string Description { get; set; }

        string UrlTargetDevice { get; set; }
    }
}
