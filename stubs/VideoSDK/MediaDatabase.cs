// Stand-in for the video SDK's media database (see VideoSDK.cs): tracks, recorded events, alarm
// texts and certificates held in memory, as read from the data file; the searches are in
// SearchSession.cs. Track operations and authentication run as transactions whose progress is
// reported on the UI thread, as the SDK reports them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Ixdalin.VideoSDK.MediaDatabase
{
    public enum SearchTypeEnum { ST_Track, ST_Event, ST_Timeline, ST_DataSize, ST_AlarmText, ST_Certificate }

    /// <summary>
    /// The SDK's two naming generations give some values two names; the older one is declared where
    /// the runtime's name lookup still returns the newer one.
    /// </summary>
    public enum EventTypeEnum
    {
        ET_Contact, ET_Relay, ET_VideoSignal, ET_Motion, ET_System, ET_VideoRecorded, ET_AudioRecorded,
        ET_VideoLoss, ET_Protected, ET_Offline, ET_Bookmark, ET_RemoteAlarm, ET_PreAlarmRecording,
        ET_AlarmRecording, ET_MotionRecording, ET_VideoLossRecording, ET_RemoteAlarmRecording,
        ET_Restricted, ET_AlarmText,
        EVENTTYPE_SEGMENT = ET_VideoRecorded,
    }

    public enum MediaTypeEnum { MT_None, MEDIATYPEENUM_VIDEO = 1, MT_Video = 1, MT_Audio = 2, MEDIATYPEENUM_AUDIO = 2 }

    public enum EventOrderingEnum { EO_Ascending, EO_Descending }

    public interface Time64
    {
        DateTime UTC { get; set; }
    }

    public class Time64Class : Time64
    {
        public DateTime UTC { get; set; }

        internal static Time64 From(DateTime time)
        {
            return new Time64Class { UTC = time };
        }
    }

    /// <summary>Paces the replay of media sessions; a session is created under one.</summary>
    public class PlaybackController { }

    public class Track
    {
        internal MediaDatabase m_database;
        internal MediaTypeEnum[] m_mediaTypes = new MediaTypeEnum[2];

        public int TrackID { get; internal set; }
        public string Name { get; internal set; }
        public int SourceID { get; internal set; }
        public string SourceURL { get; internal set; }

        /// <summary>Start of the track's first recording, or null when nothing is recorded.</summary>
        public Time64 StartTime
        {
            get
            {
                DateTime? start = null;
                foreach (SearchResult r in m_database.m_events)
                {
                    if (r.TrackID == TrackID && (start == null || r.StartTime.UTC < start))
                    {
                        start = r.StartTime.UTC;
                    }
                }
                return start == null ? null : Time64Class.From(start.Value);
            }
        }

        /// <summary>End of the track's last recording, or null when nothing is recorded.</summary>
        public Time64 EndTime
        {
            get
            {
                DateTime? end = null;
                foreach (SearchResult r in m_database.m_events)
                {
                    if (r.TrackID == TrackID && (end == null || r.End > end))
                    {
                        end = r.End;
                    }
                }
                return end == null ? null : Time64Class.From(end.Value);
            }
        }

        public MediaTypeEnum get_MediaType(int slot)
        {
            return m_mediaTypes[slot];
        }

        public MediaSession GetMediaSession(PlaybackController controller)
        {
            return new MediaSession(this);
        }
    }

    /// <summary>An event, alarm text or certificate; EndTime is null for a point in time.</summary>
    public class SearchResult : GCALib.ISearchResult2
    {
        public int TrackID { get; internal set; }
        public string Text { get; internal set; }
        public EventTypeEnum EventType { get; internal set; }
        public Time64 StartTime { get; internal set; }
        public Time64 EndTime { get; internal set; }
        public int AlgorithmID { get; internal set; }
        public byte[] Data { get; internal set; }
        public int DataSize { get { return Data == null ? 0 : Data.Length; } }
        /// <summary>Recorded bytes, for the data size search.</summary>
        internal long m_size;

        internal DateTime End { get { return EndTime == null ? StartTime.UTC : EndTime.UTC; } }

        /// <summary>Whether it lies in the range [start, end), which is empty when end is not after start.</summary>
        internal bool Overlaps(DateTime start, DateTime end)
        {
            return EndTime == null ? StartTime.UTC >= start && StartTime.UTC < end
                                   : StartTime.UTC < end && EndTime.UTC > start && start < end;
        }

        internal SearchResult Part(DateTime start, DateTime end)
        {
            SearchResult part = (SearchResult)MemberwiseClone();
            part.StartTime = Time64Class.From(start);
            part.EndTime = Time64Class.From(end);
            part.m_size = (long)(m_size * (end - start).TotalSeconds / (EndTime.UTC - StartTime.UTC).TotalSeconds);
            return part;
        }
    }

    public class TimelineRowInfo
    {
        public int TrackID { get; internal set; }
        public EventTypeEnum EventType { get; internal set; }
    }

    /// <summary>Rows of (track, event type) by columns of Granularity seconds; 1-based.</summary>
    public class Timeline : GCALib.ITimeline
    {
        internal List<TimelineRowInfo> m_rows = new List<TimelineRowInfo>();
        internal bool[,] m_cells;

        public Time64 StartTime { get; internal set; }
        public Time64 EndTime { get; internal set; }
        public int Granularity { get; internal set; }
        public int RowCount { get { return m_rows.Count; } }
        public int ColCount { get; internal set; }

        public object get_TimelineInfo(int row)
        {
            return m_rows[row - 1];
        }

        public bool GetCell(int row, int col)
        {
            return m_cells[row - 1, col - 1];
        }
    }

    public class DataSizeResult
    {
        public int TrackID { get; internal set; }
        public Time64 StartTime { get; internal set; }
        /// <summary>Null when nothing of the track is recorded in the range.</summary>
        public Time64 EndTime { get; internal set; }
        public long DataSize { get; internal set; }
        public VideoSdkHresultEnum ResultCode { get; internal set; }
    }

    public delegate void MediaDatabaseProgressEventHandler(int transactionId, int progressPercent, VideoSdkHresultEnum status);

    public class MediaDatabase : GCALib.IMediaDatabase2
    {
        internal readonly List<Track> m_tracks = new List<Track>();
        internal readonly List<SearchResult> m_events = new List<SearchResult>();
        internal readonly List<SearchResult> m_alarmTexts = new List<SearchResult>();
        internal readonly List<SearchResult> m_certificates = new List<SearchResult>();
        private readonly Dictionary<int, Timer> m_operations = new Dictionary<int, Timer>();
        private readonly DateTime m_loaded = DateTime.Now;
        private int m_nextTransactionId = 1;

        /// <summary>Progress of authentications and track operations, by transaction ID.</summary>
        public event MediaDatabaseProgressEventHandler Progress;

        public IList<Track> Tracks { get { return m_tracks.AsReadOnly(); } }

        public SearchSession CreateSearchSession()
        {
            return new SearchSession(this);
        }

        /// <summary>
        /// Reads one line of the data file (fields split at '|'); mediadatabase.txt describes them.
        /// Times are either "yyyy-MM-dd HH:mm:ss" or minutes relative to the time the file was read.
        /// </summary>
        internal void Load(string[] f)
        {
            switch (f[0])
            {
                case "track":
                    Track track = new Track { m_database = this, TrackID = int.Parse(f[1]), Name = f[2], SourceID = int.Parse(f[3]), SourceURL = f[4] };
                    track.m_mediaTypes[0] = (MediaTypeEnum)Enum.Parse(typeof(MediaTypeEnum), f[5]);
                    track.m_mediaTypes[1] = (MediaTypeEnum)Enum.Parse(typeof(MediaTypeEnum), f[6]);
                    m_tracks.Add(track);
                    break;
                case "event":
                    m_events.Add(new SearchResult { TrackID = int.Parse(f[1]), EventType = (EventTypeEnum)Enum.Parse(typeof(EventTypeEnum), f[2]),
                        StartTime = ReadTime(f[3]), EndTime = f[4].Length == 0 ? null : ReadTime(f[4]),
                        m_size = long.Parse(f[5]), AlgorithmID = int.Parse(f[6]), Text = f[7] });
                    break;
                case "alarmtext":
                    m_alarmTexts.Add(new SearchResult { TrackID = int.Parse(f[1]), EventType = EventTypeEnum.ET_AlarmText,
                        StartTime = ReadTime(f[2]), Text = f[3], Data = System.Text.Encoding.ASCII.GetBytes(f[4]) });
                    break;
                case "certificate":
                    m_certificates.Add(new SearchResult { TrackID = int.Parse(f[1]), EventType = EventTypeEnum.ET_AlarmText,
                        StartTime = ReadTime(f[2]), Text = "Certificate", Data = Convert.FromBase64String(f[3]) });
                    break;
            }
        }

        private Time64 ReadTime(string field)
        {
            int minutes;
            if (int.TryParse(field, out minutes))
            {
                return Time64Class.From(m_loaded.AddMinutes(minutes));
            }
            return Time64Class.From(DateTime.ParseExact(field, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        internal bool HasRecording(int trackId, DateTime start, DateTime end)
        {
            return m_events.Exists(r => (trackId == 0 || r.TrackID == trackId) && r.m_size > 0 && r.Overlaps(start, end));
        }

        /// <summary>Checks that recordings exist in the range.</summary>
        public int PerformAuthentication(Time64 start, Time64 end)
        {
            return StartOperation(() => HasRecording(0, start.UTC, end.UTC) ? VideoSdkHresultEnum.XS_HR_Success : VideoSdkHresultEnum.XS_HR_NoTrackFoundError);
        }

        public void CancelOperation(int transactionId)
        {
            Timer timer;
            if (m_operations.TryGetValue(transactionId, out timer))
            {
                timer.Dispose();
                m_operations.Remove(transactionId);
            }
        }

        // The occurrence (which of several recordings of the same local time) is not told apart here.
        public int ProtectTrack(int trackId, Time64 start, Time64 end, int occurrence)
        {
            return StartOperation(() => Mark(trackId, start.UTC, end.UTC, EventTypeEnum.ET_Protected, true));
        }

        public int UnprotectTrack(int trackId, Time64 start, Time64 end, int occurrence)
        {
            return StartOperation(() => Mark(trackId, start.UTC, end.UTC, EventTypeEnum.ET_Protected, false));
        }

        public int RestrictTrack(int trackId, Time64 start, Time64 end, int occurrence)
        {
            return StartOperation(() => Mark(trackId, start.UTC, end.UTC, EventTypeEnum.ET_Restricted, true));
        }

        public int UnrestrictTrack(int trackId, Time64 start, Time64 end, int occurrence)
        {
            return StartOperation(() => Mark(trackId, start.UTC, end.UTC, EventTypeEnum.ET_Restricted, false));
        }

        /// <summary>Erases everything of the track in the range; a protected part is refused.</summary>
        public int EraseTrack(int trackId, Time64 start, Time64 end, int occurrence)
        {
            return StartOperation(() =>
            {
                if (!HasRecording(trackId, start.UTC, end.UTC))
                {
                    return VideoSdkHresultEnum.XS_HR_NoTrackFoundError;
                }
                if (m_events.Exists(r => r.TrackID == trackId && r.EventType == EventTypeEnum.ET_Protected && r.Overlaps(start.UTC, end.UTC)))
                {
                    return VideoSdkHresultEnum.XS_HR_AccessDeniedError;
                }
                Cut(r => r.TrackID == trackId, start.UTC, end.UTC);
                return VideoSdkHresultEnum.XS_HR_Success;
            });
        }

        private VideoSdkHresultEnum Mark(int trackId, DateTime start, DateTime end, EventTypeEnum mark, bool set)
        {
            if (!HasRecording(trackId, start, end))
            {
                return VideoSdkHresultEnum.XS_HR_NoTrackFoundError;
            }
            Cut(r => r.TrackID == trackId && r.EventType == mark, start, end);
            if (set)
            {
                m_events.Add(new SearchResult { TrackID = trackId, EventType = mark, Text = mark.ToString().Substring(3),
                    StartTime = Time64Class.From(start), EndTime = Time64Class.From(end) });
            }
            return VideoSdkHresultEnum.XS_HR_Success;
        }

        /// <summary>Removes the range from the matching events, keeping their parts outside it.</summary>
        private void Cut(Predicate<SearchResult> match, DateTime start, DateTime end)
        {
            foreach (SearchResult r in m_events.FindAll(r => match(r) && r.Overlaps(start, end)))
            {
                m_events.Remove(r);
                if (r.EndTime != null && r.StartTime.UTC < start)
                {
                    m_events.Add(r.Part(r.StartTime.UTC, start));
                }
                if (r.EndTime != null && r.EndTime.UTC > end)
                {
                    m_events.Add(r.Part(end, r.EndTime.UTC));
                }
            }
        }

        /// <summary>
        /// Runs an operation as a transaction: progress in steps on the UI thread, then the work and
        /// its result at 100%.
        /// </summary>
        private int StartOperation(Func<VideoSdkHresultEnum> work)
        {
            int transactionId = m_nextTransactionId++;
            int percent = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                percent += 25;
                if (percent < 100)
                {
                    Raise(transactionId, percent, VideoSdkHresultEnum.XS_HR_Success);
                    return;
                }
                CancelOperation(transactionId);
                Raise(transactionId, 100, work());
            };
            m_operations[transactionId] = timer;
            timer.Start();
            return transactionId;
        }

        private void Raise(int transactionId, int percent, VideoSdkHresultEnum status)
        {
            if (Progress != null)
            {
                Progress(transactionId, percent, status);
            }
        }
    }
}
