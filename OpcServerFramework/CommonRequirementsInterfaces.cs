namespace Ixdalin.BIS.CommonRequirementsInterfaces
{
    /// <summary>
    /// A type of detector that leaves of the tree are created from.
    /// </summary>
    public interface IDetectorType
    {
    }

    /// <summary>
    /// A command a client sends to an item of the tree.
    /// </summary>
    public interface ICommandValue
    {
    }
}
