/*
 * Inner tree item that creates child nodes and leaves, and finds them by name or by index, with
 * NbNodes and NbLeaves giving the counts.
 */
using Ixdalin.BIS.CommonRequirementsInterfaces;

namespace OpcServerFramework
{
    public interface ICombiNode : ICombiItem
    {
        /// <summary>
        /// The detector type is fixed here, because ICombiLeaf exposes it read-only.
        /// </summary>
        ICombiLeaf CreateNewLeaf(IDetectorType detectorType, string name, Hierarchy hierarchy);

        ICombiLeaf GetLeaf(int index);

        ICombiLeaf GetLeaf(string name);

        ICombiNode GetNode(string name);

        int NbLeaves { get; }

        ICombiNode CreateNewNode(string name);

        ICombiNode GetNode(int index);

        int NbNodes { get; }
    }
}
