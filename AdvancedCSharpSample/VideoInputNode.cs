namespace AdvancedCSharpSample
{
    /// <summary>
    /// A video input (camera) of a device in the main form's tree.
    /// </summary>
    public class VideoInputNode : ExtendedTreeNode
    {
    }
}
