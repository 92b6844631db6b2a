/*
 * Pairs a live video output channel with a display name and carries its input and device tree
 * nodes; ToString returns the name so list controls show it.
 */
using System;
using Ixdalin.VideoSDK.Live;

namespace AdvancedCSharpSample
{
    public class OutputChannel
    {
        public OutputChannel(VideoOutputChannel channel, string name)
        {
            Channel = channel;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        #region Properties
        public VideoInputNode VideoInputNode { get; set; }

        public DeviceTreeNode NodeParent { get; set; }

        public String Name { get; set; }

        public VideoOutputChannel Channel { get; set; }
        #endregion
    }
}
