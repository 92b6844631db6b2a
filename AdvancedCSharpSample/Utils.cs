/*
 * Helpers shared by the sample. One extension scrolls a control by one line when the cursor sits
 * near its top or bottom edge. A central handler turns exceptions into HRESULT codes after asking
 * the user. A generator turns segment search results into per-track .td replay description files.
 * It is used in two steps: AddSearchResult is called once per result to collect recording
 * intervals and spot times per track, then Save merges each track's intervals and writes one file
 * per track.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using Ixdalin.VideoSDK;
using Ixdalin.VideoSDK.GCALib;
using Ixdalin.VideoSDK.MediaDatabase;
using System.Collections.Generic;
using System.IO;

namespace AdvancedCSharpSample
{
    /// <summary>
    /// Holds the Win32 SendMessage import and the Scroll extension built on it.
    /// </summary>
    public static class NativeMethods
    {
        // Constants that are required in order to set the correct scroll bar value
        private const int WM_VSCROLL = 277; // Vertical scroll
        /// <summary>
        /// These values are passed as the wParam of WM_VSCROLL.
        /// </summary>
        private const int SB_LINEUP = 0;    // Scroll one line up
        private const int SB_LINEDOWN = 1;  // Scroll one line down

        /// <summary>
        /// Declaration of external method SendMessage from user32.dll.
        /// Required for setting the correct scroll bar value
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Extension methode for System.Windows.Forms.Control.
        /// Automatically scrolls the scroll bar up or down, if the
        /// mouse cursor is near to the top or bottom of the current control (e.g. treeview).
        /// </summary>
        public static void Scroll(this Control control)
        {
            // Convert relative mouse coordinates to coordinates relative to top left corner of current control
            Point point = control.PointToClient(Cursor.Position);

            // If the point is in the 20 pixel frame, at the buttom of the queue, then scroll down
            if (point.Y + 20 > control.Height)
            {
                // Each call scrolls exactly one line; with a height of 200, a cursor at Y = 185
                // gives 205 > 200 and scrolls down.
                SendMessage(control.Handle, WM_VSCROLL, (IntPtr)SB_LINEDOWN, (IntPtr)0);
            }
            // If the point is in the 20 pixel frame, at the top of the queue, then scroll up
            else if (point.Y < 20)
            {
                // A cursor above the control gives a negative Y and also scrolls up, while one
                // below the control is caught by the first test and scrolls down.
                SendMessage(control.Handle, WM_VSCROLL, (IntPtr)SB_LINEUP, (IntPtr)0);
            }
        }
    }


    public class Common
    {
        /// <summary>
        /// Formats the failed operation from format and args, puts it in front of the exception
        /// message, and maps the exception to an HRESULT.
        /// </summary>
        public static HRESULT CheckException(Exception e, String format, params object[] args)
        {
            // Something that was just not implemented. Let the caller know that it
            // has to provide that functionality. No error is shown to the user.
            if (e.GetType() == typeof(NotImplementedException))
            {
                // The exact type is compared, so exceptions derived from NotImplementedException
                // still reach the message box.
                return HRESULT.E_NOTIMPL;
            }

            // If another exception we show the error to the user and ask whether
            // the application should be terminated.
            if (MessageBox.Show(
                    string.Format(format, args) + ": " + e.Message
                    + "\n\nTerminate application?",
                    "Unhandled Exception: " + e.GetType().Name,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Error) == DialogResult.Yes)
            {
                // Answering Yes ends the current process outright.
                Process.GetCurrentProcess().Kill();
                throw e;
            }
            else
            {
                // Answering No returns IgnoreAndFixLater and lets the caller carry on.
                return HRESULT.IgnoreAndFixLater;
            }
        }
    }


    /// <summary>
    /// Collects, per track ID, recording intervals keyed and sorted by start time plus a list of
    /// spot times, and writes them out as .td files.
    /// </summary>
    public class TDFileGenerator
    {
        /// <summary>
        /// Timestamps are written with millisecond precision; the trailing Z is copied as a literal
        /// character, and the times written come from UTC values.
        /// </summary>
        private static string s_format = "yyyy-MM-dd HH:mm:ss.fffZ";
        private string m_url = "";
        private string m_progID = "";
        /// <summary>
        /// Each track key added here also gets an entry in m_pointsOfInterest and at least one
        /// interval, which Save relies on when it indexes both maps and reads the first start time.
        /// </summary>
        private Dictionary<int, SortedDictionary<DateTime, DateTime>> m_recordings = new Dictionary<int, SortedDictionary<DateTime, DateTime>>();
        private Dictionary<int, List<DateTime>> m_pointsOfInterest = new Dictionary<int, List<DateTime>>();

        public TDFileGenerator(string url, string progID)
        {
            m_url = url;
            m_progID = progID;
        }

        public void AddSearchResult(SearchResult result)
        {
            // Every result that is not a segment is ignored.
            if (result.EventType == EventTypeEnum.EVENTTYPE_SEGMENT)
            {
                SortedDictionary<DateTime, DateTime> recordingInterval;
                if (!m_recordings.TryGetValue(result.TrackID, out recordingInterval))
                {
                    recordingInterval = new SortedDictionary<DateTime, DateTime>();
                    m_recordings[result.TrackID] = recordingInterval;
                }

                List<DateTime> pointOfInterest;
                if (!m_pointsOfInterest.TryGetValue(result.TrackID, out pointOfInterest))
                {
                    pointOfInterest = new List<DateTime>();
                    m_pointsOfInterest[result.TrackID] = pointOfInterest;
                }

                DateTime t1 = result.StartTime.UTC;
                DateTime t2 = result.EndTime.UTC;
                // Reversed segments are swapped so each stored interval runs forward, t1 <= t2.
                if (t2 < t1)
                {
                    DateTime swap = t1;
                    t1 = t2;
                    t2 = swap;
                }

                // Two segments with the same start are folded into one entry: the longer end wins
                // and the other end becomes a spot. With 10:00–10:05 stored, 10:00–10:08 stores
                // 10:08 and adds spot 10:05, while 10:00–10:03 only adds spot 10:03; an identical
                // end adds nothing.
                if (recordingInterval.ContainsKey(t1))
                {
                    if (t2 > recordingInterval[t1])
                    {
                        pointOfInterest.Add(recordingInterval[t1]);
                        recordingInterval[t1] = t2;
                    }
                    else if (t2 < recordingInterval[t1])
                    {
                        pointOfInterest.Add(t2);
                    }
                }
                else
                {
                    recordingInterval[t1] = t2;
                }
            }
        }

        /// <summary>
        /// Writes one file named from progID and the track ID into directory for each collected
        /// track, replacing a file of that name. Intervals are first merged into recordingInterval2
        /// and then written as slices separated by gaps, followed by all spots.
        /// </summary>
        public void Save(String directory)
        {
            foreach (int trackID in m_recordings.Keys)
            {
                SortedDictionary<DateTime, DateTime> recordingInterval = m_recordings[trackID];
                SortedDictionary<DateTime, DateTime> recordingInterval2 = new SortedDictionary<DateTime, DateTime>();
                List<DateTime> pointOfInterest = m_pointsOfInterest[trackID];

                List<DateTime> listOfStartTimes = new List<DateTime>(recordingInterval.Keys);
                // The walk over the sorted start times keeps one accumulated interval, from
                // accuStartTime to accuEndTime. It grows while the next interval touches or
                // overlaps it and is flushed to recordingInterval2 when a gap appears.
                DateTime accuStartTime = listOfStartTimes[0];
                DateTime accuEndTime = recordingInterval[accuStartTime];
                for (int i = 1; i < listOfStartTimes.Count; i++)
                {
                    DateTime startTime = listOfStartTimes[i];
                    DateTime endTime = recordingInterval[startTime];
                    // For a touching interval, the join time becomes a spot when it extends the
                    // accumulated end: 10:00–10:05 then 10:05–10:10 yields 10:00–10:10 with spot
                    // 10:05.
                    if (accuEndTime == startTime)
                    {
                        if (accuEndTime < endTime)
                        {
                            pointOfInterest.Add(accuEndTime);
                        }
                        accuEndTime = endTime;
                    }
                    else if (accuEndTime > startTime)
                    {
                        // For an overlap, the later start is a spot. Either the old end also
                        // becomes a spot while the interval grows, or a shorter end becomes a spot
                        // inside it; an equal end adds nothing further.
                        pointOfInterest.Add(startTime);
                        if (accuEndTime < endTime)
                        {
                            pointOfInterest.Add(accuEndTime);
                            accuEndTime = endTime;
                        }
                        else if (accuEndTime > endTime)
                        {
                            pointOfInterest.Add(endTime);
                        }
                    }
                    else
                    {
                        // On a gap, the finished interval is saved and a new one starts:
                        // accumulated 10:00–10:10 followed by 10:20–10:30 saves 10:00–10:10.
                        recordingInterval2[accuStartTime] = accuEndTime;
                        accuStartTime = startTime;
                        accuEndTime = endTime;
                    }
                }
                // The last accumulated interval is never flushed inside the loop, so it is stored
                // here.
                recordingInterval2[accuStartTime] = accuEndTime;

                // Write .td file
                StreamWriter writer = new StreamWriter(Path.Combine(directory,
                        m_progID + ".track-" + trackID.ToString() + ".td"));
                // The header is identical for every track apart from the track number.
                string intermediate = String.Format(
                    "[input]\r\n"
                    + "url = {0}\r\n"
                    + "type = devel\r\n"
                    + "seekprecision = 1\r\n"
                    + "mode = replay\r\n"
                    + "track = {1}\r\n"
                    + "progid = {2}\r\n"
                    + "\r\n"
                    + "[develsettings]\r\n"
                    + "mediatimeout = 10000\r\n"
                    + "\r\n"
                    + "[interval]\r\n"
                    + "id = MyInterval\r\n"
                    + "\r\n",
                    m_url, trackID, m_progID);
                writer.Write(intermediate);

                string dataBlockBorder = ";---------------------------------------------------------------\r\n\r\n"; // for appearance only
                writer.Write(dataBlockBorder);

                List<DateTime> accuStartTimeList2 = new List<DateTime>(recordingInterval2.Keys);
                for (int i = 0; i < accuStartTimeList2.Count; i++)
                {
                    DateTime accuStartTime2 = accuStartTimeList2[i];
                    DateTime accuEndTime2 = recordingInterval2[accuStartTime2];

                    // The first slice is written as [startslice], the last as [endslice] and the
                    // others as [slice]; with a single slice only [startslice] appears because the
                    // first test wins.
                    string whatSlice = ""; // for appearance only
                    if (i == 0)
                    {
                        whatSlice = "start";
                    }
                    else if (i == accuStartTimeList2.Count - 1)
                    {
                        whatSlice = "end";
                    }
                    // lastframe repeats the slice end time.
                    string intermediate4 = String.Format(
                        "[{0}slice]\r\n"
                        + "interval = MyInterval\r\n"
                        + "mediatype = video\r\n"
                        + "starttime = {1}\r\n"
                        + "endtime = {2}\r\n"
                        + "lastframe = {2}\r\n"
                        + "\r\n",
                        whatSlice, accuStartTime2.ToString(s_format), accuEndTime2.ToString(s_format));
                    writer.Write(intermediate4);

                    // A gap spans from a slice's end to the next slice's start, and none follows
                    // the last slice; for 10:00–10:10 and 10:20–10:30 the gap is 10:10–10:20.
                    if (i < accuStartTimeList2.Count - 1)
                    {
                        DateTime startTimeOfGap = accuEndTime2;
                        DateTime endTimeOfGap = accuStartTimeList2[i + 1];
                        string intermediate3 = String.Format(
                            "[gap]\r\n"
                            + "interval = MyInterval\r\n"
                            + "mediatype = video\r\n"
                            + "starttime = {0}\r\n"
                            + "endtime = {1}\r\n"
                            + "\r\n",
                            startTimeOfGap.ToString(s_format), endTimeOfGap.ToString(s_format));
                        writer.Write(intermediate3);
                    }
                }

                writer.Write(dataBlockBorder);

                // Spots are written in the order they were added, unsorted, and the same time may
                // appear more than once.
                foreach (DateTime poi in pointOfInterest)
                {
                    string intermediate2 = String.Format(
                        "[spot]\r\n"
                        + "interval = MyInterval\r\n"
                        + "mediatype = video\r\n"
                        + "time = {0}\r\n"
                        + "\r\n",
                        poi.ToString(s_format));
                    writer.Write(intermediate2);
                }
                // Closing the writer flushes the buffered text to the file.
                writer.Close();
            }
        }
    }
}
