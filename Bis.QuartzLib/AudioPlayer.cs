using QuartzTypeLib;
using System;
using System.IO;

namespace Bis.QuartzLib
{
    /// <summary>
    /// AudioPlayer class
    /// </summary>
    public class AudioPlayer
    {
        /// <summary>
        /// Plays the specified audio file path.
        /// </summary>
        /// <param name="audioFilePath">The audio file path.</param>
        /// <returns>Audio</returns>
        public static Audio Play(string audioFilePath)
        {
            // Every failure returns an Audio with no graph rather than null, so callers test
            // IsValid instead of catching.
            Audio audio = new Audio();
            if (!File.Exists(audioFilePath))
            {
                return audio;
            }

            try
            {
                FilgraphManagerClass audioMgr = new FilgraphManagerClass();
                audioMgr.RenderFile(audioFilePath);
                audio = new Audio(audioMgr);
                audio.Play();
            }
            catch (Exception)
            {
                // A failed render or run discards the half-built graph and reports it as invalid.
                audio = new Audio();
            }

            return audio;
        }
    }
}
