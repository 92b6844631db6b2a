// Stand-in for the video SDK (a COM library with a .NET layer that talks to real recorders and
// decoders; it can't be had here). This file: the device connection, media sessions and streams,
// video output channels and the result codes. A "device" is read from the data file beside this
// stand-in (mediadatabase.txt) or from a media file the stand-in's MediaFileWriterClass wrote.
// Nothing is decoded or rendered: streams only carry their track, type and volume.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Ixdalin.VideoSDK
{
    public enum VideoSdkHresultEnum
    {
        XS_HR_Success = 0,
        XS_HR_DeviceNotReachableError,
        XS_HR_PendingConnectionAttemptError,
        XS_HR_DeviceVersionUnsupportedError,
        XS_HR_TimeoutError,
        XS_HR_AccessDeniedError,
        XS_HR_DeviceCommunicationFailedError,
        XS_HR_NoTrackFoundError,
        XS_HR_NotSupportedError,
        XS_HR_AuthenticationFailedError,
        XS_HR_DataCorruptionError,
        XS_HR_FileOpenError,
        XS_HR_FileEOFError,
    }

    /// <summary>A stream of one media type of a track, as a media session hands it out.</summary>
    public class MediaStream
    {
        internal MediaStream(MediaDatabase.Track track, MediaDatabase.MediaTypeEnum mediaType)
        {
            Track = track;
            MediaType = mediaType;
        }

        public MediaDatabase.Track Track { get; private set; }
        public MediaDatabase.MediaTypeEnum MediaType { get; private set; }
    }

    public class AudioStream : MediaStream
    {
        private int m_volume = 100;

        internal AudioStream(MediaDatabase.Track track)
            : base(track, MediaDatabase.MediaTypeEnum.MT_Audio)
        {
        }

        /// <summary>Volume in percent, 0 to 100.</summary>
        public int Volume
        {
            get { return m_volume; }
            set
            {
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("value", value, "Volume is 0 to 100");
                }
                m_volume = value;
            }
        }
    }

    /// <summary>Replays one track (under the playback controller it was asked for); it keeps its streams.</summary>
    public class MediaSession
    {
        private readonly MediaStream m_video;
        private readonly AudioStream m_audio;

        internal MediaSession(MediaDatabase.Track track)
        {
            for (int slot = 0; slot < 2; slot++)
            {
                if (track.get_MediaType(slot) == MediaDatabase.MediaTypeEnum.MT_Video)
                {
                    m_video = new MediaStream(track, MediaDatabase.MediaTypeEnum.MT_Video);
                }
                else if (track.get_MediaType(slot) == MediaDatabase.MediaTypeEnum.MT_Audio)
                {
                    m_audio = new AudioStream(track);
                }
            }
        }

        /// <summary>Null when the track records no video.</summary>
        public MediaStream GetVideoStream()
        {
            return m_video;
        }

        /// <summary>Null when the track records no audio.</summary>
        public AudioStream GetAudioStream()
        {
            return m_audio;
        }
    }
}

namespace Ixdalin.VideoSDK.Device
{
    /// <summary>
    /// A connection to a device. A "file://" URL opens a media file written by MediaFileWriterClass
    /// (asking for its password when it has one); any other URL reaches the stand-in recorder, whose
    /// content is the data file mediadatabase.txt beside this assembly. No network connection is made.
    /// </summary>
    public class DeviceProxy
    {
        public DeviceProxy(string url, string password)
        {
            URL = url;
            string file = url.StartsWith("file://") ? url.Substring(7)
                : Path.Combine(Path.GetDirectoryName(typeof(DeviceProxy).Assembly.Location), "VideoSDK", "mediadatabase.txt");
            MediaDatabase = new MediaDatabase.MediaDatabase();
            VideoOutputChannels = new List<Live.VideoOutputChannel>();
            string passwordHash = null;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('|');
                if (f[0] == "password")
                {
                    passwordHash = f[1];
                }
                else if (f[0] == "output")
                {
                    VideoOutputChannels.Add(new Live.VideoOutputChannel(f[1]));
                }
                else
                {
                    MediaDatabase.Load(f);
                }
            }
            if (passwordHash != null && passwordHash != HashPassword(password ?? ""))
            {
                throw new UnauthorizedAccessException("The password of the media file is wrong");
            }
        }

        public string URL { get; private set; }
        public MediaDatabase.MediaDatabase MediaDatabase { get; private set; }
        public List<Live.VideoOutputChannel> VideoOutputChannels { get; private set; }

        internal static string HashPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
        }
    }
}

namespace Ixdalin.VideoSDK.Live
{
    /// <summary>A channel of a device's video output (a monitor); it shows the stream connected last (a missing stream is not connected).</summary>
    public class VideoOutputChannel : GCALib.IVideoOutputChannel
    {
        internal VideoOutputChannel(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public MediaStream Stream { get; private set; }
        public event EventHandler Connected;

        public void ConnectTo(MediaStream stream, int index)
        {
            if (stream == null)
            {
                return;
            }
            Stream = stream;
            if (Connected != null)
            {
                Connected(this, EventArgs.Empty);
            }
        }
    }
}

// Namespaces of the SDK that the sample imports without using a type of them here.
namespace Ixdalin.VideoSDK.Recording { }
namespace Ixdalin.VideoSDK.AudioCodecNamespace { }
namespace Ixdalin.VideoSDK.Services.PTZ { }
namespace Ixdalin.VideoSDK.AlarmManagement { }
