using System.Windows.Forms;

namespace AdvancedCSharpSample
{
    /// <summary>
    /// A node of the main form's device tree. Cleanup lets go of what a node holds, for the node
    /// and all nodes under it.
    /// </summary>
    public class ExtendedTreeNode : TreeNode
    {
        public virtual void Cleanup()
        {
            foreach (TreeNode node in Nodes)
            {
                ExtendedTreeNode extendedNode = node as ExtendedTreeNode;
                if (extendedNode != null)
                {
                    extendedNode.Cleanup();
                }
            }
        }
    }
}
