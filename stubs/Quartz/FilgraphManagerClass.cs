// Stand-in for DirectShow's filter graph manager (QuartzTypeLib.FilgraphManagerClass, COM), which
// can't be had here. Own code, written from 028's calls: only the members 028 names. RenderFile
// opens the file and reads the length of a WAVE file from its header; a file it can't open or read
// fails as the real graph does. Run, Pause and Stop keep the play state, and the position runs
// with the clock while the graph runs. No sound is made.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace QuartzTypeLib
{
    public class FilgraphManagerClass
    {
        private const int VFW_E_UNSUPPORTED_STREAM = unchecked((int)0x8004022F);
        private const int State_Stopped = 0, State_Paused = 1, State_Running = 2;

        private int state = State_Stopped;
        private double position;
        private DateTime runSince;

        /// <summary>
        /// Length of the rendered file in seconds.
        /// </summary>
        public double Duration { get; private set; }

        /// <summary>
        /// Seconds played so far; it stops at the end of the file.
        /// </summary>
        public double CurrentPosition
        {
            get
            {
                double p = state == State_Running ? position + (DateTime.Now - runSince).TotalSeconds : position;
                return Math.Min(p, Duration);
            }
        }

        public void RenderFile(string fileName)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                int byteRate = 0;
                long dataSize = -1;
                Stream s = reader.BaseStream;
                byte[] head = reader.ReadBytes(12);
                if (head.Length == 12 && Encoding.ASCII.GetString(head, 0, 4) == "RIFF" && Encoding.ASCII.GetString(head, 8, 4) == "WAVE")
                {
                    while (s.Position + 8 <= s.Length && dataSize < 0)
                    {
                        string id = Tag(reader);
                        int size = reader.ReadInt32();
                        if (id == "fmt " && size >= 16)
                        {
                            reader.ReadBytes(8);
                            byteRate = reader.ReadInt32();
                            s.Position += size - 12;
                        }
                        else if (id == "data")
                        {
                            dataSize = size;
                        }
                        else
                        {
                            s.Position += size + (size & 1);
                        }
                    }
                }
                if (byteRate <= 0 || dataSize < 0)
                {
                    throw new COMException("The file's format is not supported: " + fileName, VFW_E_UNSUPPORTED_STREAM);
                }
                Duration = (double)dataSize / byteRate;
            }
            state = State_Stopped;
            position = 0;
        }

        public void Run()
        {
            if (state != State_Running)
            {
                runSince = DateTime.Now;
                state = State_Running;
            }
        }

        public void Pause()
        {
            position = CurrentPosition;
            state = State_Paused;
        }

        public void Stop()
        {
            position = CurrentPosition;
            state = State_Stopped;
        }

        public void GetState(int msTimeout, out int pfs)
        {
            pfs = state;
        }

        private static string Tag(BinaryReader reader)
        {
            return Encoding.ASCII.GetString(reader.ReadBytes(4));
        }
    }
}
