using QuartzTypeLib;
using System;
using System.Linq;

namespace Bis.QuartzLib
{
    /// <summary>
    /// Audio class
    /// </summary>
    public class Audio
    {
        /// <summary>
        /// Audio FilgraphManagerClass
        /// </summary>
        private FilgraphManagerClass audioMgr;

        /// <summary>
        /// Initializes a new instance of the <see cref="Audio"/> class.
        /// </summary>
        /// <param name="audioMgr">FilgraphManagerClass</param>
        internal Audio(FilgraphManagerClass audioMgr)
        {
            this.audioMgr = audioMgr;
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="Audio"/> class from being created.
        /// </summary>
        internal Audio()
        {
        }

        /// <summary>
        /// Determines whether instance is valid.
        /// </summary>
        /// <returns>true/false</returns>
        public bool IsValid()
        {
            return audioMgr != null;
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // An instance with no graph is a no-op, so callers need not check IsValid before each
            // call.
            if (audioMgr == null)
            {
                return;
            }

            audioMgr.Stop();
        }

        /// <summary>
        /// Pauses this instance.
        /// </summary>
        public void Pause()
        {
            if (audioMgr == null)
            {
                return;
            }

            audioMgr.Pause();
        }

        /// <summary>
        /// Plays this instance.
        /// </summary>
        public void Play()
        {
            if (audioMgr == null)
            {
                return;
            }

            audioMgr.Run();
        }

        /// <summary>
        /// Closes the instance.
        /// </summary>
        public void Close()
        {
            // Stops the graph before dropping it, so no sound goes on after Close.
            Stop();
            audioMgr = null;
        }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <returns>AUDIO status</returns>
        public AudioState GetStatus()
        {
            // Every path that does not reach a known graph state falls back to Error, including a
            // null manager and any exception from the graph.
            AudioState scStatus = AudioState.Error;
            if (audioMgr == null)
            {
                return scStatus;
            }

            try
            {
                int state = 0;
                // A timeout of 0 returns at once instead of waiting for a state change to finish.
                audioMgr.GetState(0, out state);

                FilterState fstate = (FilterState)state;
                switch (fstate)
                {
                    case FilterState.State_Stopped:
                        scStatus = AudioState.Stopped;
                        break;
                    case FilterState.State_Paused:
                        scStatus = AudioState.Paused;
                        break;
                    // The graph reports 567 when a state change is still in progress; that
                    // transition is shown as Ready, not Error.
                    case FilterState.State_Intermediate:
                        scStatus = AudioState.Ready;
                        break;
                    case FilterState.State_Running:
                        double t = audioMgr.Duration;
                        double p = audioMgr.CurrentPosition;
                        // A running graph whose position has reached the duration is reported as
                        // Ready, so Playing means audio is still left to play.
                        scStatus = p < t ? AudioState.Playing : AudioState.Ready;
                        break;
                }
            }
            catch (Exception)
            {
            }

            return scStatus;
        }

        /// <summary>
        /// Enum Filter State
        /// </summary>
        private enum FilterState
        {
            State_Stopped = 0,
            State_Paused = 1,
            State_Running = 2,
            State_Intermediate = 567
        }
    }
}
