/*
 * Creates and looks up detector types by name, with or without an explicit identifier; a separate
 * pair creates and exposes the error detector type.
 */
using Ixdalin.BIS.CommonRequirementsInterfaces;

namespace OpcServerFramework
{
    public interface ICmdItem
    {
        IDetectorType CreateErrorDetectorType();
        IDetectorType ErrorDetectorType { get; }

        IDetectorType CreateNewDetectorType(string name);

        IDetectorType CreateNewDetectorType(int identifier, string name);

        IDetectorType GetDetectorType(string name);
    }
}
