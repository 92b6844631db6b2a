using Ixdalin.VideoSDK.Device;

namespace AdvancedCSharpSample
{
    /// <summary>
    /// A device of the main form's tree, or a media file opened as one. Its "Media Database" node
    /// holds the track nodes.
    /// </summary>
    public class DeviceTreeNode : ExtendedTreeNode
    {
        public DeviceTreeNode(string text, DeviceProxy device, string progID)
        {
            Text = text;
            Device = device;
            ProgID = progID;
        }

        public DeviceProxy Device { get; private set; }

        public string ProgID { get; private set; }

        public override void Cleanup()
        {
            Device = null;
            base.Cleanup();
        }
    }
}
