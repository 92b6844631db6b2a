/*
 * Drives the video sample's Windows Forms through xUnit. VideoSample builds a main window and a
 * media database form for a device at 127.0.0.1. Tests then click buttons, pump the message loop
 * until a condition holds, and read the result text or the main window's labels. A 50 ms timer
 * closes every open MessageBoxForm and records its caption, so dialogs never block and tests can
 * assert which ones appeared. Each test creates and disposes its own VideoSample, and with it a
 * temp folder for replay files. All classes share the "WinForms" collection, so xUnit does not run
 * them in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using AdvancedCSharpSample;
using CompleteCSharpSample;
using Ixdalin.VideoSDK.Device;
using Ixdalin.VideoSDK.GCALib;
using Ixdalin.VideoSDK.MediaDatabase;
using Xunit;

namespace Tests.Video
{
    /// <summary>
    /// The video sample as the program joins it: its main window, a media database form over the
    /// stand-in recorder (stubs/VideoSDK/mediadatabase.txt), and the dialogs the forms open.
    /// Message boxes the forms show are closed and their captions kept.
    /// </summary>
    public class VideoSample : IDisposable
    {
        /// <summary>
        /// Tests read its d_cameo1 and d_audio labels, its list box and its output channels to see
        /// what the track dialog's playback buttons reached.
        /// </summary>
        public readonly MainForm Main = new MainForm();
        public readonly MediaDatabaseForm Form;
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no dashes) keeps runs from colliding. The folder is
        /// not created here, and Dispose deletes it only if something made it.
        /// </summary>
        public readonly string TdFolder = Path.Combine(Path.GetTempPath(), "video-tests-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> MessageBoxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are dispatched. A box
        /// opened during PerformClick or Pump is therefore closed from inside its own message loop.
        /// </summary>
        private readonly Timer m_closer = new Timer { Interval = 50 };

        public VideoSample()
        {
            DeviceProxy device = new DeviceProxy("127.0.0.1", "");
            DeviceTreeNode node = new DeviceTreeNode("127.0.0.1", device, "VideoTests");
            ExtendedTreeNode mediaDatabaseNode = new ExtendedTreeNode { Name = "Media Database" };
            // Builds the tree the form expects, one TrackNode per track captioned "[id] name". For
            // example, track 2 named Camera 2 Parking becomes "[2] Camera 2 Parking", the same
            // text the track dialog lists.
            foreach (Track track in device.MediaDatabase.Tracks)
                mediaDatabaseNode.Nodes.Add(new TrackNode("[" + track.TrackID + "] " + track.Name, track));
            node.Nodes.Add(mediaDatabaseNode);
            Form = new MediaDatabaseForm(node, device.MediaDatabase, "127.0.0.1", "VideoTests", "Media Database");
            // Redirects replay-file output to this instance's folder before the form is shown, so
            // tests can list exactly the files a search wrote.
            Form.m_tdSaveDirectory = TdFolder;
            // Show rather than ShowDialog keeps the constructor from blocking. Once shown, the
            // form has a handle and visible controls, which BeginInvoke and PerformClick need.
            Form.Show();
            m_closer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because Close removes a form from
                // Application.OpenForms and enumerating the live collection while it changes would
                // throw.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The caption is stored before closing, so tests can check order, for example
                    // "Progress" and then "Error".
                    MessageBoxes.Add(f.Text);
                    f.Close();
                }
            };
            m_closer.Start();
        }

        /// <summary>
        /// Searches the whole control tree. Single throws if the name is missing or used twice, so
        /// a renamed control fails the test at once instead of yielding null.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Dispatches messages in 10 ms steps until done returns true or 10 seconds pass. On
        /// timeout it returns quietly and the caller's next assertion fails. done runs on each
        /// step, so a caller can also use it to sample changing state.
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // One more pass dispatches whatever was posted during the last step.
            Application.DoEvents();
        }

        /// <summary>Runs a search of the kind the radio button names and returns the result text.</summary>
        public string Search(string radio)
        {
            // The button caption doubles as state: it reads "Stop Search" while a search runs and
            // goes back to "Start Search" when the search ends, which is what Pump waits for.
            Find<RadioButton>(Form, radio).Checked = true;
            Button search = Find<Button>(Form, "d_btnSearch");
            search.PerformClick();
            Pump(() => search.Text == "Start Search");
            return Find<TextBox>(Form, "d_resultText").Text;
        }

        public void SetRange(DateTime start, DateTime end)
        {
            // Each end's date picker and time picker get the same full value, so start and end
            // match exactly whichever part the form reads from each; equal values give an empty
            // range.
            Find<DateTimePicker>(Form, "d_startDate").Value = Find<DateTimePicker>(Form, "d_startTime").Value = start;
            Find<DateTimePicker>(Form, "d_endDate").Value = Find<DateTimePicker>(Form, "d_endTime").Value = end;
        }

        public void Dispose()
        {
            // The timer goes first so it cannot tick against closing forms. The folder goes last,
            // after the form that writes into it is closed.
            m_closer.Dispose();
            Form.Close();
            Main.Dispose();
            if (Directory.Exists(TdFolder))
                Directory.Delete(TdFolder, true);
        }
    }

    [Collection("WinForms")]
    public class MediaDatabaseSearchTests
    {
        /// <summary>
        /// Each row pairs a search-kind radio button with a fragment of its expected output. Every
        /// kind must also end with the completion line and open no message box. In the timeline
        /// row, 1440 columns of 60 s cover 86400 s, or 24 hours.
        /// </summary>
        [Theory]
        [InlineData("d_radioTrack", "Camera 2 Parking")]
        [InlineData("d_radioEvent", "ET_VideoRecorded")]
        [InlineData("d_radioTimeline", "ROWS:  2 COLUMNS: 1440 GRANULARITY: 60 sec")]
        [InlineData("d_radioDataSize", "XS_HR_Success")]
        [InlineData("d_radioAlarmText", "Door forced open\tdoor=1;reader=Entrance")]
        [InlineData("d_radioCertificate", "Subject: O=Video SDK stand-in, CN=Recorder 127.0.0.1")]
        public void EachSearchKindReportsItsResults(string radio, string expected)
        {
            using (VideoSample sample = new VideoSample())
            {
                string text = sample.Search(radio);
                Assert.Contains(expected, text);
                Assert.EndsWith("Search Session results complete", text);
                Assert.Empty(sample.MessageBoxes);
            }
        }

        [Fact]
        public void TrackAndEventFiltersNarrowTheEventSearch()
        {
            using (VideoSample sample = new VideoSample())
            {
                sample.Search("d_radioTrack");
                // Checks the second entry of the track list, which the preceding track search
                // filled. With Motion and VideoLoss on and VideoRecorded off, only two event lines
                // plus the completion line remain.
                VideoSample.Find<CheckedListBox>(sample.Form, "d_TrackList").SetItemChecked(1, true);
                VideoSample.Find<CheckBox>(sample.Form, "d_chkVideoRecorded").Checked = false;
                VideoSample.Find<CheckBox>(sample.Form, "d_chkMotion").Checked = true;
                VideoSample.Find<CheckBox>(sample.Form, "d_chkVideoLoss").Checked = true;
                // Only the first three tab-separated fields of the first two lines are compared,
                // so times and later columns do not affect the test.
                string[] lines = sample.Search("d_radioEvent").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(new[] { "2\tVideo loss\tET_VideoLoss", "2\tMotion in the parking lot\tET_Motion" },
                             lines.Take(2).Select(l => string.Join("\t", l.Split('\t').Take(3))));
                Assert.Equal(3, lines.Length);
            }
        }

        [Fact]
        public void AnEmptyRangeFindsNothing()
        {
            using (VideoSample sample = new VideoSample())
            {
                DateTime now = DateTime.Now;
                // Start equals end three hours back, a zero-length range. The track search returns
                // only the completion line, and the timeline reports 0 rows and 0 columns.
                sample.SetRange(now.AddHours(-3), now.AddHours(-3));
                Assert.Equal("Search Session results complete", sample.Search("d_radioTrack"));
                Assert.Contains("ROWS:  0 COLUMNS: 0", sample.Search("d_radioTimeline"));
            }
        }

        [Fact]
        public void StoppingAContinuousTimelineLeavesItIncomplete()
        {
            using (VideoSample sample = new VideoSample())
            {
                VideoSample.Find<RadioButton>(sample.Form, "d_radioContinuousTimeline").Checked = true;
                Button search = VideoSample.Find<Button>(sample.Form, "d_btnSearch");
                TextBox result = VideoSample.Find<TextBox>(sample.Form, "d_resultText");
                // With the granularity box emptied, the form writes its own value, expected to be
                // 675, once results arrive.
                VideoSample.Find<TextBox>(sample.Form, "d_textTimelineGran").Text = "";
                search.PerformClick();
                // Waits on the result text rather than the button, because a continuous timeline
                // keeps the button at "Stop Search" after its results complete; the second click
                // stops it.
                VideoSample.Pump(() => result.Text.EndsWith("results complete"));
                Assert.Equal("Stop Search", search.Text);
                Assert.Equal("675", VideoSample.Find<TextBox>(sample.Form, "d_textTimelineGran").Text);
                search.PerformClick();
                Assert.Equal("Start Search", search.Text);
                Assert.EndsWith("Search Session results are not complete", result.Text);
            }
        }

        [Fact]
        public void StoppingACertificateSearchLeavesItIncomplete()
        {
            using (VideoSample sample = new VideoSample())
            {
                VideoSample.Find<RadioButton>(sample.Form, "d_radioCertificate").Checked = true;
                Button search = VideoSample.Find<Button>(sample.Form, "d_btnSearch");
                // The two clicks have no pumping between them, so the search is stopped before any
                // result is dispatched and the text is only the not-complete line.
                search.PerformClick();
                search.PerformClick();
                Assert.Equal("Search Session results are not complete", VideoSample.Find<TextBox>(sample.Form, "d_resultText").Text);
            }
        }

        [Fact]
        public void EventSearchWritesReplayFilesIntoTheSetFolder()
        {
            using (VideoSample sample = new VideoSample())
            {
                sample.Search("d_radioEvent");
                // Names are sorted so the comparison does not depend on enumeration order. Each
                // file is named after the "VideoTests" string passed to the form, with
                // ".track-<id>.td".
                string[] files = Directory.GetFiles(sample.TdFolder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                Assert.Equal(new[] { "VideoTests.track-1.td", "VideoTests.track-2.td" }, files);
                // The closing slice marker shows the first file was written through to its end.
                Assert.Contains("[endslice]", File.ReadAllText(Path.Combine(sample.TdFolder, files[0])));
            }
        }
    }

    [Collection("WinForms")]
    public class TrackOperationTests
    {
        [Fact]
        public void ProtectReportsProgressAndThenRefusesTheErase()
        {
            using (VideoSample sample = new VideoSample())
            {
                // Runs a track search first, because the dialog acts on the tracks of the form's
                // latest search.
                sample.Search("d_radioTrack");
                SelectTrackForm dialog = new SelectTrackForm(sample.Form);
                // Stored in the form's m_SelectTrackForm field before protecting.
                // TheDialogActsOnTheTracksOfTheLatestSearch reads the open dialog from this same
                // field.
                sample.Form.m_SelectTrackForm = dialog;
                dialog.Show();
                ProgressBar progress = VideoSample.Find<ProgressBar>(dialog, "d_progressBarProtectTrack");
                List<int> seen = new List<int>();
                VideoSample.Find<Button>(dialog, "d_btnProtectTrack").PerformClick();
                // On each pump step, the callback records every new progress value until a message
                // box appears. The result 0, 25, 50, 75, 100 shows quarter steps, finished by a
                // "Progress" box.
                VideoSample.Pump(() => { if (!seen.Contains(progress.Value)) seen.Add(progress.Value); return sample.MessageBoxes.Count > 0; });
                Assert.Equal(new[] { 0, 25, 50, 75, 100 }, seen);
                Assert.Equal(new[] { "Progress" }, sample.MessageBoxes);

                // Erasing the just-protected track brings up an "Error" box. With only Protected
                // checked, the event search then starts with track 1's protect event.
                VideoSample.Find<Button>(dialog, "d_btnEraseTrack").PerformClick();
                VideoSample.Pump(() => sample.MessageBoxes.Count > 1);
                Assert.Equal("Error", sample.MessageBoxes[1]);
                VideoSample.Find<CheckBox>(sample.Form, "d_chkVideoRecorded").Checked = false;
                VideoSample.Find<CheckBox>(sample.Form, "d_chkProtected").Checked = true;
                Assert.StartsWith("1\tProtected\tET_Protected", sample.Search("d_radioEvent"));
                dialog.Close();
            }
        }

        [Fact]
        public void PlayingATrackReachesCameoAudioAndVideoOutput()
        {
            using (VideoSample sample = new VideoSample())
            {
                sample.Search("d_radioTrack");
                SelectTrackForm dialog = new SelectTrackForm(sample.Form);
                dialog.Show();
                // Value 7 must show as "volume 70%" on the main window's audio label, which is ten
                // percent per step.
                VideoSample.Find<TrackBar>(dialog, "d_volumeTrackBar").Value = 7;
                VideoSample.Find<Button>(dialog, "d_btnPlayVideoInCameo").PerformClick();
                VideoSample.Find<Button>(dialog, "d_btnPlayAudio").PerformClick();
                VideoSample.Find<Button>(dialog, "d_btnAddVideoOutput").PerformClick();
                Assert.StartsWith("[1] Camera 1 Entrance", VideoSample.Find<Label>(sample.Main, "d_cameo1").Text);
                // No track is selected explicitly, and the cameo, the audio and the first output
                // channel all use track 1.
                Ixdalin.VideoSDK.MediaStream shown = sample.Main.m_outputChannels[0].Channel.Stream;
                Assert.Equal(1, shown.Track.TrackID);
                Assert.EndsWith("volume 70%", VideoSample.Find<Label>(sample.Main, "d_audio").Text);
                dialog.Close();
            }
        }

        [Fact]
        public void TheDialogActsOnTheTracksOfTheLatestSearch()
        {
            using (VideoSample sample = new VideoSample())
            {
                Button operations = VideoSample.Find<Button>(sample.Form, "d_btnTrackOperations");
                sample.Search("d_radioTrack");
                // The close is queued before the click. If the button opens the dialog modally,
                // the queued delegate runs inside that modal loop and closes it, so PerformClick
                // returns.
                sample.Form.BeginInvoke((Action)(() => sample.Form.m_SelectTrackForm.Close()));
                operations.PerformClick();
                // Narrowing to the last 30 minutes leaves only track 2. The second dialog must
                // then list just that track, proving it reads the latest search rather than the
                // first.
                sample.SetRange(DateTime.Now.AddMinutes(-30), DateTime.Now);
                sample.Search("d_radioTrack");
                // Filled by the queued delegate and read only after Pump returns.
                object[] listed = null;
                sample.Form.BeginInvoke((Action)(() =>
                {
                    SelectTrackForm dialog = sample.Form.m_SelectTrackForm;
                    listed = VideoSample.Find<ListBox>(dialog, "d_lbTracks").Items.Cast<object>().ToArray();
                    // The progress message box from this protect is what the following Pump waits
                    // for.
                    VideoSample.Find<Button>(dialog, "d_btnProtectTrack").PerformClick();
                    dialog.Close();
                }));
                operations.PerformClick();
                VideoSample.Pump(() => sample.MessageBoxes.Count > 0);
                Assert.Equal(new object[] { "[2] Camera 2 Parking" }, listed);
                VideoSample.Find<CheckBox>(sample.Form, "d_chkProtected").Checked = true;
                Assert.Contains("2\tProtected", sample.Search("d_radioEvent"));
            }
        }

        [Fact]
        public void WithoutTracksTheRestrictionIsDisabledAndTheOccurrenceFollowsItsBox()
        {
            using (VideoSample sample = new VideoSample())
            using (SelectTrackForm dialog = new SelectTrackForm(sample.Form))
            {
                // No search ran before the dialog was built, so the restriction group is disabled.
                // Checking the protect box still enables the occurrence counter.
                Assert.False(VideoSample.Find<GroupBox>(dialog, "d_groupBoxRestrict").Enabled);
                VideoSample.Find<CheckBox>(dialog, "d_checkProtectTrack").Checked = true;
                Assert.True(VideoSample.Find<NumericUpDown>(dialog, "d_numUpDownProtectTrack").Enabled);
            }
        }

        [Fact]
        public void VideoOutputOfATrackWithoutVideoConnectsNothing()
        {
            using (VideoSample sample = new VideoSample())
            {
                sample.Search("d_radioTrack");
                SelectTrackForm dialog = new SelectTrackForm(sample.Form);
                dialog.Show();
                // Index 2 is the third track, which has no video. The main window's single list
                // box must then contain no " shows " line.
                VideoSample.Find<ListBox>(dialog, "d_lbTracks").SelectedIndex = 2;
                VideoSample.Find<Button>(dialog, "d_btnAddVideoOutput").PerformClick();
                Assert.DoesNotContain(sample.Main.Controls.OfType<ListBox>().Single().Items.Cast<string>(), line => line.Contains(" shows "));
                dialog.Close();
            }
        }
    }

    [Collection("WinForms")]
    public class RecordingTests
    {
        [Fact]
        public void TheRecordingDialogWantsAFileNameAndThenWrites()
        {
            using (VideoSample sample = new VideoSample())
            {
                MediaFileWriterClass writer = new MediaFileWriterClass();
                Track track = new DeviceProxy("127.0.0.1", "").MediaDatabase.Tracks[0];
                // The writer gets one video stream, taken from the first track of a fresh device
                // proxy.
                writer.AddStream(MediaTypeEnum.MT_Video, track.GetMediaSession(null).GetVideoStream(), "127.0.0.1");
                StartRecordingForm form = new StartRecordingForm(writer);
                form.Show();
                // A shown, non-modal form is normally disposed by Close. Here the OK close without
                // a file name is refused with an "Error" box, and the form stays undisposed.
                form.DialogResult = DialogResult.OK;
                form.Close();
                VideoSample.Pump(() => sample.MessageBoxes.Count > 0);
                Assert.Equal(new[] { "Error" }, sample.MessageBoxes);
                Assert.False(form.IsDisposed);

                string file = Path.Combine(sample.TdFolder, "recording");
                Directory.CreateDirectory(sample.TdFolder);
                // Once a file name and the other settings are filled in, the OK close goes
                // through: the form is disposed and no new box appears.
                form.FileName = file;
                form.Video = VideoMode.vmPlayback;
                form.StartTime = DateTime.Now.AddDays(-1);
                form.EndTime = DateTime.Now;
                form.Password = "secret";
                form.DialogResult = DialogResult.OK;
                form.Close();
                Assert.True(form.IsDisposed);
                Assert.Single(sample.MessageBoxes);
                Assert.Equal(new[] { 1 }, new DeviceProxy("file://" + file + ".mp4", "secret").MediaDatabase.Tracks.Select(t => t.TrackID));
                Assert.Throws<UnauthorizedAccessException>(() => new DeviceProxy("file://" + file + ".mp4", ""));
            }
        }
    }

    [Collection("WinForms")]
    public class VideoStateTests
    {
        [Fact]
        public void ConnectorAndOutputStatesRoundTripAsXml()
        {
            StateDeviceConnector connector = new StateDeviceConnector { Address = "127.0.0.1", Protocol = "rcpp", UserName = "service", Password = "pw", TrackIdentifierFilter = "1;2" };
            connector.Add(new StateDeviceProxy());
            StateDeviceConnector back = StateDeviceConnector.Deserialize(connector.Serialize());
            Assert.Equal("rcpp://service:pw@127.0.0.1", back.URL);
            Assert.Equal("1;2", back.TrackIdentifierFilter);
            Assert.Single(back.DeviceProxyStates);

            StateVideoOutput output = new StateVideoOutput { Index = 2, Name = "Monitor" };
            output.Add(new StateDisplayLayout());
            output.Add(new StateVideoOutputChannel());
            output.Add(new StateVideoOutputChannel());
            // Add routes layouts and channels into separate arrays: one layout and two channels
            // come back. DisplayConfigurationState is non-null after deserializing even though it
            // was never set.
            XmlSerializer serializer = new XmlSerializer(typeof(StateVideoOutput));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, output);
            StateVideoOutput outputBack = (StateVideoOutput)serializer.Deserialize(new StringReader(xml.ToString()));
            Assert.Equal(2, outputBack.Index);
            Assert.Equal("Monitor", outputBack.Name);
            Assert.Single(outputBack.SupportedDisplayLayoutStates);
            Assert.Equal(2, outputBack.VideoOutputChannelStates.Length);
            Assert.NotNull(outputBack.DisplayConfigurationState);
        }

        [Fact]
        public void CodingTypesHaveNamesAndCategories()
        {
            // Known coding types map to short names, while an unknown GUID falls back to its
            // 32-digit "N" form.
            Assert.Equal("H264", VsdkGuids.ToString(VsdkGuids.CodingType_H264));
            Assert.Equal("GapStart", VsdkGuids.ToString(VsdkGuids.CodingType_GapStartFrame));
            Guid other = Guid.NewGuid();
            Assert.Equal(other.ToString("N"), VsdkGuids.ToString(other));
            Assert.True(VsdkGuids.IsAudioCodingType(VsdkGuids.CodingType_AAC));
            Assert.False(VsdkGuids.IsVideoCodingType(VsdkGuids.CodingType_Unknown));
        }
    }

    [Collection("WinForms")]
    public class TDFileGeneratorTests
    {
        /// <summary>
        /// Builds a segment result on one fixed day from "HH:mm" times.
        /// </summary>
        private static SearchResult Segment(int track, string start, string end)
        {
            return new SearchResult { TrackID = track, EventType = EventTypeEnum.EVENTTYPE_SEGMENT,
                StartTime = new Time64Class { UTC = DateTime.Parse("2026-01-02 " + start) }, EndTime = new Time64Class { UTC = DateTime.Parse("2026-01-02 " + end) } };
        }

        [Fact]
        public void SegmentsMergeIntoSlicesWithGapsAndSpots()
        {
            string folder = Path.Combine(Path.GetTempPath(), "video-tests-td-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                TDFileGenerator generator = new TDFileGenerator("127.0.0.1", "Prog");
                // Segments are added out of order. They include one lying inside another
                // (10:20–10:22 within 10:20–10:25), one with end before start (10:08–10:05), and a
                // motion event at 09:00.
                generator.AddSearchResult(Segment(4, "10:20", "10:25"));
                generator.AddSearchResult(Segment(4, "10:20", "10:22"));
                generator.AddSearchResult(Segment(4, "10:07", "10:12"));
                generator.AddSearchResult(Segment(4, "10:00", "10:05"));
                generator.AddSearchResult(Segment(4, "10:08", "10:05"));
                generator.AddSearchResult(new SearchResult { TrackID = 4, EventType = EventTypeEnum.ET_Motion, StartTime = new Time64Class { UTC = DateTime.Parse("2026-01-02 09:00") } });
                generator.Save(folder);
                string[] lines = File.ReadAllLines(Path.Combine(folder, "Prog.track-4.td"));
                // Takes the five "HH:mm" characters of each "key = value" line by skipping the
                // key, the 3-character " = " and the value's first 11 characters. For example,
                // "starttime" reads from index 9 + 3 + 11 = 23. A key of "time" does not match
                // starttime lines.
                Func<string, string[]> values = key => lines.Where(l => l.StartsWith(key + " = ")).Select(l => l.Substring(key.Length + 3 + 11, 5)).ToArray();
                // The expected file holds slice 10:00–10:12, gap 10:12–10:20 and slice
                // 10:20–10:25. The remaining segment edges, 10:22, 10:05, 10:07 and 10:08, appear
                // as time entries in that order; the 09:00 motion event adds none.
                Assert.Equal(new[] { "[startslice]", "[gap]", "[endslice]" }, lines.Where(l => l.EndsWith("slice]") || l == "[gap]").ToArray());
                Assert.Equal(new[] { "10:00", "10:12", "10:20" }, values("starttime"));
                Assert.Equal(new[] { "10:12", "10:20", "10:25" }, values("endtime"));
                Assert.Equal(new[] { "10:22", "10:05", "10:07", "10:08" }, values("time"));
            }
            finally
            {
                // Runs even when an assertion fails, so the temp folder never outlives the test.
                Directory.Delete(folder, true);
            }
        }
    }
}
