/*
 * A tree node that carries a Track along with its display text; Cleanup drops the track reference
 * before running the base cleanup.
 */
using Ixdalin.VideoSDK.MediaDatabase;
using System;

namespace AdvancedCSharpSample
{
    public class TrackNode : ExtendedTreeNode
    {
        Track m_track;

        public Track Track
        {
            get { return m_track; }
        }

        public TrackNode(String text, Track track)
        {
            Text = text;
            m_track = track;
        }

        public override void Cleanup()
        {
            m_track = null;
            base.Cleanup();
        }
    }
}
