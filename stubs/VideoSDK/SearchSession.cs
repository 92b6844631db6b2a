// Stand-in for the video SDK's search session (see VideoSDK.cs): searches the in-memory media
// database and hands the results out in small batches on the UI thread (a Windows Forms timer),
// with progress, a timeout and Stop, as the SDK's sessions report to their forms.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixdalin.VideoSDK.MediaDatabase
{
    public delegate void TrackAvailableEventHandler(SearchTypeEnum type, Track track, SearchSession session);
    public delegate void ResultAvailableEventHandler(SearchTypeEnum type, SearchResult result, SearchSession session);
    public delegate void TimelineAvailableEventHandler(SearchTypeEnum type, GCALib.ITimeline result, SearchSession session);
    public delegate void DataSizeResultAvailableEventHandler(SearchTypeEnum type, DataSizeResult result, SearchSession session);
    public delegate void SearchProgressEventHandler(int progress, SearchSession session);

    public class SearchSession
    {
        private const int BatchSize = 5;
        private readonly MediaDatabase m_database;
        private readonly List<int> m_trackFilter = new List<int>();
        private readonly List<EventTypeEnum> m_eventFilter = new List<EventTypeEnum>();
        private readonly Queue<Action> m_pending = new Queue<Action>();
        private Timer m_timer;
        private SearchTypeEnum m_type;
        private DateTime m_start, m_end, m_roundStarted;
        private int m_total;

        internal SearchSession(MediaDatabase database)
        {
            m_database = database;
            Timeout = 10000;
            Granularity = 60;
        }

        public event TrackAvailableEventHandler TrackAvailable;
        public event ResultAvailableEventHandler ResultAvailable;
        public event TimelineAvailableEventHandler TimelineAvailable;
        public event DataSizeResultAvailableEventHandler DataSizeResultAvailable;
        public event SearchProgressEventHandler Progress;

        /// <summary>Milliseconds; a search not done by then ends incomplete.</summary>
        public int Timeout { get; set; }
        /// <summary>Event search: only the first and the last event of each track and event type.</summary>
        public bool FirstAndLastOnly { get; set; }
        /// <summary>Event and alarm text search: only results whose text holds this string.</summary>
        public string StringFilter { get; set; }
        public EventOrderingEnum EventOrdering { get; set; }
        /// <summary>At most this many results; 0 for no limit.</summary>
        public int ResultLimit { get; set; }
        /// <summary>Timeline search: seconds a column.</summary>
        public int Granularity { get; set; }
        /// <summary>Timeline search: repeat the timeline every second until stopped.</summary>
        public bool Continuous { get; set; }
        /// <summary>True once every result was handed out; false after Stop or a timeout.</summary>
        public bool IsComplete { get; private set; }

        public void ClearIdentifierFilter() { m_trackFilter.Clear(); }
        public void AddIdentifierFilter(int trackId) { m_trackFilter.Add(trackId); }
        public void ClearEventFilter() { m_eventFilter.Clear(); }
        public void AddEventFilter(EventTypeEnum eventType) { m_eventFilter.Add(eventType); }

        public void Start(SearchTypeEnum type, Time64 start, Time64 end)
        {
            if (type == SearchTypeEnum.ST_Timeline && Granularity <= 0)
            {
                throw new ArgumentOutOfRangeException("Granularity", Granularity, "The granularity must be at least one second");
            }
            Finish(false, false);
            m_type = type;
            m_start = start.UTC;
            m_end = end.UTC;
            IsComplete = false;
            Fill();
            m_timer = new Timer { Interval = 20 };
            m_timer.Tick += OnTick;
            m_timer.Start();
        }

        /// <summary>Ends a running search: it reports 100% and is not complete.</summary>
        public void Stop()
        {
            Finish(false, true);
        }

        private void Finish(bool complete, bool report)
        {
            if (m_timer == null)
            {
                return;
            }
            m_timer.Dispose();
            m_timer = null;
            m_pending.Clear();
            IsComplete = complete;
            if (report && Progress != null)
            {
                Progress(100, this);
            }
        }

        private void OnTick(object sender, EventArgs e)
        {
            if (m_pending.Count == 0 && !IsComplete)
            {
                Fill();
            }
            for (int i = 0; i < BatchSize && m_pending.Count > 0 && m_timer != null; i++)
            {
                m_pending.Dequeue()();
            }
            if (m_timer == null)
            {
                return;
            }
            if (m_pending.Count == 0 && !IsComplete)
            {
                if (Continuous)
                {
                    IsComplete = true;
                    m_timer.Interval = 1000;
                    Progress?.Invoke(100, this);
                    IsComplete = false;
                }
                else
                {
                    Finish(true, true);
                }
            }
            else if ((DateTime.Now - m_roundStarted).TotalMilliseconds > Timeout)
            {
                Finish(false, true);
            }
            else if (m_pending.Count > 0)
            {
                Progress?.Invoke((m_total - m_pending.Count) * 100 / m_total, this);
            }
        }

        /// <summary>Queues the results of one round of the search.</summary>
        private void Fill()
        {
            m_roundStarted = DateTime.Now;
            switch (m_type)
            {
                case SearchTypeEnum.ST_Track:
                    foreach (Track track in m_database.m_tracks)
                    {
                        if (m_database.HasRecording(track.TrackID, m_start, m_end))
                        {
                            Track found = track;
                            m_pending.Enqueue(() => TrackAvailable?.Invoke(m_type, found, this));
                        }
                    }
                    break;
                case SearchTypeEnum.ST_Event:
                    Queue(Select(m_database.m_events, true, true));
                    break;
                case SearchTypeEnum.ST_AlarmText:
                    Queue(Select(m_database.m_alarmTexts, false, true));
                    break;
                case SearchTypeEnum.ST_Certificate:
                    Queue(Select(m_database.m_certificates, false, false));
                    break;
                case SearchTypeEnum.ST_Timeline:
                    Timeline timeline = MakeTimeline();
                    m_pending.Enqueue(() => TimelineAvailable?.Invoke(m_type, timeline, this));
                    break;
                case SearchTypeEnum.ST_DataSize:
                    foreach (Track track in m_database.m_tracks)
                    {
                        if (m_trackFilter.Count == 0 || m_trackFilter.Contains(track.TrackID))
                        {
                            DataSizeResult result = MakeDataSize(track.TrackID);
                            m_pending.Enqueue(() => DataSizeResultAvailable?.Invoke(m_type, result, this));
                        }
                    }
                    break;
            }
            m_total = m_pending.Count;
        }

        private void Queue(List<SearchResult> results)
        {
            foreach (SearchResult r in results)
            {
                SearchResult found = r;
                m_pending.Enqueue(() => ResultAvailable?.Invoke(m_type, found, this));
            }
        }

        /// <summary>Filters by range, track, event type and text; then first-and-last, ordering, limit.</summary>
        private List<SearchResult> Select(List<SearchResult> source, bool byEventType, bool byText)
        {
            List<SearchResult> results = source.FindAll(r => r.Overlaps(m_start, m_end)
                && (m_trackFilter.Count == 0 || m_trackFilter.Contains(r.TrackID))
                && (!byEventType || m_eventFilter.Count == 0 || m_eventFilter.Contains(r.EventType))
                && (!byText || string.IsNullOrEmpty(StringFilter) || (r.Text ?? "").IndexOf(StringFilter, StringComparison.OrdinalIgnoreCase) >= 0));
            results.Sort((a, b) => a.StartTime.UTC.CompareTo(b.StartTime.UTC));
            if (FirstAndLastOnly && byEventType)
            {
                results = results.FindAll(r =>
                {
                    List<SearchResult> same = results.FindAll(o => o.TrackID == r.TrackID && o.EventType == r.EventType);
                    return r == same[0] || r == same[same.Count - 1];
                });
            }
            if (EventOrdering == EventOrderingEnum.EO_Descending)
            {
                results.Reverse();
            }
            if (ResultLimit > 0 && results.Count > ResultLimit)
            {
                results.RemoveRange(ResultLimit, results.Count - ResultLimit);
            }
            return results;
        }

        private Timeline MakeTimeline()
        {
            Timeline timeline = new Timeline { StartTime = Time64Class.From(m_start), EndTime = Time64Class.From(m_end), Granularity = Granularity };
            timeline.ColCount = Math.Max(0, (int)Math.Ceiling((m_end - m_start).TotalSeconds / Granularity));
            List<SearchResult> events = Select(m_database.m_events, true, false);
            foreach (SearchResult r in events)
            {
                if (!timeline.m_rows.Exists(row => row.TrackID == r.TrackID && row.EventType == r.EventType))
                {
                    timeline.m_rows.Add(new TimelineRowInfo { TrackID = r.TrackID, EventType = r.EventType });
                }
            }
            timeline.m_rows.Sort((a, b) => a.TrackID != b.TrackID ? a.TrackID.CompareTo(b.TrackID) : a.EventType.CompareTo(b.EventType));
            timeline.m_cells = new bool[timeline.RowCount, timeline.ColCount];
            for (int row = 0; row < timeline.RowCount; row++)
            {
                for (int col = 0; col < timeline.ColCount; col++)
                {
                    DateTime cellStart = m_start.AddSeconds(col * Granularity);
                    DateTime cellEnd = cellStart.AddSeconds(Granularity);
                    TimelineRowInfo info = timeline.m_rows[row];
                    timeline.m_cells[row, col] = events.Exists(r => r.TrackID == info.TrackID && r.EventType == info.EventType && r.Overlaps(cellStart, cellEnd));
                }
            }
            return timeline;
        }

        /// <summary>Recorded bytes of the track in the range, recordings cut at its edges pro rata.</summary>
        private DataSizeResult MakeDataSize(int trackId)
        {
            DataSizeResult result = new DataSizeResult { TrackID = trackId, StartTime = Time64Class.From(m_start), ResultCode = VideoSdkHresultEnum.XS_HR_NoTrackFoundError };
            foreach (SearchResult r in m_database.m_events)
            {
                if (r.TrackID == trackId && r.m_size > 0 && r.Overlaps(m_start, m_end))
                {
                    DateTime start = r.StartTime.UTC < m_start ? m_start : r.StartTime.UTC;
                    DateTime end = r.EndTime.UTC > m_end ? m_end : r.EndTime.UTC;
                    if (result.EndTime == null)
                    {
                        result.StartTime = Time64Class.From(start);
                        result.EndTime = Time64Class.From(end);
                    }
                    result.StartTime = Time64Class.From(start < result.StartTime.UTC ? start : result.StartTime.UTC);
                    result.EndTime = Time64Class.From(end > result.EndTime.UTC ? end : result.EndTime.UTC);
                    result.DataSize += r.Part(start, end).m_size;
                    result.ResultCode = VideoSdkHresultEnum.XS_HR_Success;
                }
            }
            return result;
        }
    }
}
