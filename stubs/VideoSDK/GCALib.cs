// Stand-in for the video SDK's type library GCALib (see VideoSDK.cs): the interfaces the sample
// casts to, and a media file writer that writes the recorded streams to a file the stand-in can
// open again (DeviceProxy with a "file://" URL): a header, the tracks, and their recordings in the
// recording range, in the same lines as the stand-in's data file.
using System;
using System.Collections.Generic;
using System.IO;
using Ixdalin.VideoSDK.MediaDatabase;

namespace Ixdalin.VideoSDK.GCALib
{
    public interface IMediaDatabase2
    {
        int RestrictTrack(int trackId, Time64 start, Time64 end, int occurrence);
        int UnrestrictTrack(int trackId, Time64 start, Time64 end, int occurrence);
    }

    /// <summary>A search result with its extension data (alarm text extension, certificate).</summary>
    public interface ISearchResult2
    {
        int DataSize { get; }
        byte[] Data { get; }
    }

    /// <summary>The timeline result; the sample reads it as its class, Timeline.</summary>
    public interface ITimeline { }

    public interface IVideoOutputChannel
    {
        void ConnectTo(MediaStream stream, int index);
    }

    public enum MediaFileFormatEnum { vfEvo, vfISO, vfMpeg, vfWindows }

    public class MediaFileWriterClass
    {
        private readonly List<MediaStream> m_streams = new List<MediaStream>();
        private readonly List<string> m_deviceNames = new List<string>();
        private string m_passwordHash;

        public MediaFileWriterClass()
        {
            FileSizeLimitKB = 8192;
            MaximumNumberOfFiles = 1;
            FileFormat = MediaFileFormatEnum.vfISO;
        }

        /// <summary>Start and end of a playback recording; unset for a live recording.</summary>
        public Time64 RecordingStartTime { get; set; }
        public Time64 RecordingEndTime { get; set; }
        public int FileSizeLimitKB { get; set; }
        public MediaFileFormatEnum FileFormat { get; set; }
        public int MaximumNumberOfFiles { get; set; }

        public void SetPassword(string password)
        {
            m_passwordHash = Device.DeviceProxy.HashPassword(password);
        }

        public void AddStream(MediaTypeEnum mediaType, MediaStream stream, string deviceName)
        {
            m_streams.Add(stream);
            m_deviceNames.Add(deviceName);
        }

        public void StartRecording(string fileName, string comment)
        {
            if (m_streams.Count == 0)
            {
                throw new InvalidOperationException("No stream was added to the media file writer");
            }
            List<string> lines = new List<string> { "# Media file: " + FileFormat + "; " + comment.Replace('\n', ' ') };
            if (m_passwordHash != null)
            {
                lines.Add("password|" + m_passwordHash);
            }
            List<Track> written = new List<Track>();
            for (int i = 0; i < m_streams.Count; i++)
            {
                Track track = m_streams[i].Track;
                if (written.Contains(track))
                {
                    continue;
                }
                written.Add(track);
                lines.Add(string.Join("|", "track", track.TrackID, m_deviceNames[i] + " " + track.Name, track.SourceID, track.SourceURL, track.get_MediaType(0), track.get_MediaType(1)));
                foreach (SearchResult r in track.m_database.m_events)
                {
                    if (r.TrackID == track.TrackID && RecordingStartTime != null && r.EndTime != null && r.Overlaps(RecordingStartTime.UTC, RecordingEndTime.UTC))
                    {
                        SearchResult part = r.Part(r.StartTime.UTC < RecordingStartTime.UTC ? RecordingStartTime.UTC : r.StartTime.UTC,
                                                   r.EndTime.UTC > RecordingEndTime.UTC ? RecordingEndTime.UTC : r.EndTime.UTC);
                        lines.Add(string.Join("|", "event", r.TrackID, r.EventType, Format(part.StartTime), Format(part.EndTime), part.m_size, r.AlgorithmID, r.Text));
                    }
                }
            }
            File.WriteAllLines(fileName, lines.ToArray());
        }

        private static string Format(Time64 time)
        {
            return time.UTC.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace Ixdalin.VideoSDK.BVIPLib
{
    /// <summary>Source interface of the transcoder sessions' events.</summary>
    public interface _ITranscoderSessionsEvents
    {
        void AvailabilityChanged();
    }

    public delegate void _ITranscoderSessionsEvents_AvailabilityChangedEventHandler();
}
