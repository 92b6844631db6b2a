/*
 * Builds the main window in code, loads or creates the connection state, and connects the device
 * that state names through AddDevice, which adds a tree node with its tracks and records the
 * device's output channels. The Device menu and a double-click in the tree open the selected
 * device's media database form, open a media file as a further device, or start a recording with
 * the shared media file writer. The public methods place a video stream in the next cameo, show
 * the audio stream, add streams to the writer and write to the message log. On closing, the
 * connection state is saved to XML and each top-level tree node is cleaned up.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CompleteCSharpSample;
using Ixdalin.VideoSDK;
using Ixdalin.VideoSDK.Device;
using Ixdalin.VideoSDK.GCALib;
using Ixdalin.VideoSDK.Live;
using Ixdalin.VideoSDK.MediaDatabase;

namespace AdvancedCSharpSample
{
    /// <summary>
    /// The sample's main window: the device tree (each device with its "Media Database" node and
    /// its track nodes), the cameos that show video streams, the playback controllers, the video
    /// output channels, the media file writer and the message log. The device connection is kept
    /// as a StateDeviceConnector, loaded from and saved to XML; its address first comes from the
    /// setting VideoSample.DeviceAddress.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Set by the constructor to the newest main form, so code that has no reference to the
        /// form can reach its public methods.
        /// </summary>
        public static MainForm s_mainForm = null;

        /// <summary>
        /// Two controllers are created by the constructor; the list is public so other code can
        /// reach them.
        /// </summary>
        public List<PlaybackController> m_controllers = new List<PlaybackController>();
        public List<OutputChannel> m_outputChannels = new List<OutputChannel>();
        /// <summary>
        /// Collects the streams of the next recording; StartRecording replaces it after a recording
        /// succeeds.
        /// </summary>
        public MediaFileWriterClass m_mediaFileWriter = new MediaFileWriterClass();
        private StateDeviceConnector m_connectorState;
        /// <summary>
        /// Index of the cameo the next video stream goes to; it wraps around d_cameos.
        /// </summary>
        private int m_nextCameo = 0;

        private TreeView d_deviceTree = new TreeView();
        private ListBox d_messages = new ListBox();
        private Label[] d_cameos = new Label[4];
        private Label d_audio = new Label();

        private static string StateFile
        {
            // The per-user local application data folder, then
            // AdvancedCSharpSample\DeviceConnector.xml; the folder is created only when the state
            // is saved.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AdvancedCSharpSample", "DeviceConnector.xml"); }
        }

        public MainForm()
        {
            s_mainForm = this;
            Text = "Advanced Video SDK C# Sample";
            Size = new Size(900, 640);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem deviceMenu = new ToolStripMenuItem("&Device");
            deviceMenu.DropDownItems.Add("&Media Database...", null, (s, e) => OpenMediaDatabase());
            deviceMenu.DropDownItems.Add("&Open Media File...", null, (s, e) => OpenMediaFile());
            deviceMenu.DropDownItems.Add("&Start Recording...", null, (s, e) => StartRecording());
            deviceMenu.DropDownItems.Add("&Close", null, (s, e) => Close());
            menu.Items.Add(deviceMenu);

            // A 2×2 grid; the loop adds the four 50% column and row styles on its first two passes
            // only, since two of each are needed.
            TableLayoutPanel cameos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            for (int i = 0; i < d_cameos.Length; i++)
            {
                if (i < 2)
                {
                    cameos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                    cameos.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                }
                d_cameos[i] = new Label { Dock = DockStyle.Fill, BackColor = Color.Black, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Text = "Cameo " + (i + 1), Name = "d_cameo" + (i + 1) };
                cameos.Controls.Add(d_cameos[i]);
            }
            d_deviceTree.Dock = DockStyle.Left;
            d_deviceTree.Width = 260;
            // A double-click on any node opens the media database of the device it belongs to (see
            // SelectedDevice).
            d_deviceTree.NodeMouseDoubleClick += (s, e) => OpenMediaDatabase();
            d_messages.Dock = DockStyle.Bottom;
            d_messages.Height = 160;
            d_audio.Dock = DockStyle.Bottom;
            d_audio.Text = "Audio: none";
            d_audio.Name = "d_audio";
            // Docked controls are laid out in reverse order of adding, so the menu, added last,
            // takes the top edge first, then the log and the audio label the bottom, the tree the
            // left, and the cameo grid, added first, fills what remains.
            Controls.Add(cameos);
            Controls.Add(d_deviceTree);
            Controls.Add(d_audio);
            Controls.Add(d_messages);
            Controls.Add(menu);
            MainMenuStrip = menu;

            m_controllers.Add(new PlaybackController());
            m_controllers.Add(new PlaybackController());

            // A saved state wins over the settings; without one, only Address and ProgID are set
            // from the application settings, and a missing ProgID becomes an empty string.
            if (File.Exists(StateFile))
            {
                m_connectorState = StateDeviceConnector.Deserialize(File.ReadAllText(StateFile));
            }
            else
            {
                m_connectorState = new StateDeviceConnector();
                m_connectorState.Address = ConfigurationManager.AppSettings["VideoSample.DeviceAddress"];
                m_connectorState.ProgID = ConfigurationManager.AppSettings["VideoSample.ProgID"] ?? "";
            }
            // The state's Address is used as the node's display name; a connection failure is
            // reported by AddDevice and leaves the tree empty.
            AddDevice(m_connectorState.URL, m_connectorState.Password, m_connectorState.Address, m_connectorState.TrackIdentifierFilter);
            FormClosed += OnFormClosed;
        }

        /// <summary>
        /// Connects to a device (or opens a media file as one) and adds it to the tree with its
        /// tracks (only those of the track filter, a list of IDs split by ';', when it has any)
        /// and its video output channels.
        /// </summary>
        private void AddDevice(string url, string password, string name, string trackFilter)
        {
            try
            {
                DeviceProxy device = new DeviceProxy(url, password);
                DeviceTreeNode deviceNode = new DeviceTreeNode(name, device, m_connectorState.ProgID);
                ExtendedTreeNode mediaDatabaseNode = new ExtendedTreeNode { Name = "Media Database", Text = "Media Database" };
                // RemoveEmptyEntries drops empty IDs: "3;;7" gives ["3", "7"], and "" gives an
                // empty list, which lets every track through.
                List<string> trackIds = new List<string>(trackFilter.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                foreach (Track track in device.MediaDatabase.Tracks)
                {
                    // IDs are compared as text with TrackID.ToString(), so the filter must use the
                    // same spelling of the ID.
                    if (trackIds.Count == 0 || trackIds.Contains(track.TrackID.ToString()))
                    {
                        mediaDatabaseNode.Nodes.Add(new TrackNode("[" + track.TrackID + "] " + track.Name, track));
                    }
                }
                deviceNode.Nodes.Add(mediaDatabaseNode);
                foreach (VideoOutputChannel channel in device.VideoOutputChannels)
                {
                    // Channels are recorded as they are found, while the device node is added to
                    // the tree only at the end, after every step succeeded.
                    m_outputChannels.Add(new OutputChannel(channel, name + " - " + channel.Name) { NodeParent = deviceNode });
                    // Each foreach pass captures its own channel, so each handler logs the track
                    // its own channel shows.
                    channel.Connected += (s, e) => LogUserMessage("MainForm", "VideoOutput", channel.Name + " shows [" + channel.Stream.Track.TrackID + "] " + channel.Stream.Track.Name, 1);
                }
                d_deviceTree.Nodes.Add(deviceNode);
                // Opens the device, its "Media Database" node and the track nodes at once.
                deviceNode.ExpandAll();
                LogUserMessage("MainForm", "AddDevice", "Connected to " + name, 1);
            }
            catch (Exception exception)
            {
                // Any failure of the connection or the listing ends here, with a logged error and
                // a message box; no node is added to the tree.
                ErrorMessage("MainForm", "AddDevice", "Unable to connect to " + name + ": " + exception.Message, true);
            }
        }

        /// <summary>The device of the selected node, else the first device.</summary>
        private DeviceTreeNode SelectedDevice()
        {
            TreeNode node = d_deviceTree.SelectedNode;
            while (node != null && node.Parent != null)
            {
                node = node.Parent;
            }
            if (node == null && d_deviceTree.Nodes.Count > 0)
            {
                node = d_deviceTree.Nodes[0];
            }
            return node as DeviceTreeNode;
        }

        /// <summary>
        /// Opens the media database form of SelectedDevice's device, or reports that there is none.
        /// </summary>
        private void OpenMediaDatabase()
        {
            DeviceTreeNode deviceNode = SelectedDevice();
            if (deviceNode == null)
            {
                ErrorMessage("MainForm", "OpenMediaDatabase", "No device is connected.", true);
                return;
            }
            LogUserMessage("MainForm", "OpenMediaDatabase", deviceNode.Text, 1);
            // Shown modeless and owned by this form, so several database forms may be open at the
            // same time.
            new MediaDatabaseForm(deviceNode, deviceNode.Device.MediaDatabase, deviceNode.Device.URL, deviceNode.ProgID, "Media Database").Show(this);
        }

        private void OpenMediaFile()
        {
            using (OpenMediaFileDialog dialog = new OpenMediaFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddDevice("file://" + dialog.GetFilename(), dialog.GetPassword(), Path.GetFileName(dialog.GetFilename()), "");
                }
            }
        }

        private void StartRecording()
        {
            using (StartRecordingForm form = new StartRecordingForm(m_mediaFileWriter))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The form returns OK once it recorded; the result goes only to the log, not
                    // to a message box.
                    InfoMessage("MainForm", "StartRecording", "Recorded to " + form.FileName, false);
                    // A writer records once; the streams of the next recording are added anew.
                    m_mediaFileWriter = new MediaFileWriterClass();
                }
            }
        }

        public void AssignNextCameo(TrackNode trackNode, MediaStream videoStream)
        {
            // Round robin over the four cameos: after cameo index 3 the next is (3 + 1) % 4 = 0,
            // so the fifth stream replaces the first one's cameo.
            Label cameo = d_cameos[m_nextCameo];
            m_nextCameo = (m_nextCameo + 1) % d_cameos.Length;
            // The cameo keeps the stream in its Tag.
            cameo.Tag = videoStream;
            // Without a track node, the stream's track name is shown instead.
            cameo.Text = (trackNode != null ? trackNode.Text : videoStream.Track.Name) + Environment.NewLine + "playback";
            // The cameo's two-line text is joined with a space for the one-line log.
            LogUserMessage("MainForm", "AssignNextCameo", cameo.Text.Replace(Environment.NewLine, " "), 1);
        }

        public void AssignAudioStream(AudioStream audioStream)
        {
            d_audio.Text = "Audio: [" + audioStream.Track.TrackID + "] " + audioStream.Track.Name + ", volume " + audioStream.Volume + "%";
        }

        public void DisplayStreamType(MediaStream stream)
        {
            LogUserMessage("MainForm", "DisplayStreamType", "Stream type: " + stream.MediaType, 1);
        }

        public void AddStreamToMediaWriter(MediaTypeEnum mediaType, MediaStream stream, string deviceName)
        {
            // A session without a stream of the wanted type yields null; it is reported and
            // nothing is added to the writer.
            if (stream == null)
            {
                ErrorMessage("MainForm", "AddStreamToMediaWriter", "This media session does not have a stream of this type.", true);
                return;
            }
            m_mediaFileWriter.AddStream(mediaType, stream, deviceName);
            LogUserMessage("MainForm", "AddStreamToMediaWriter", stream.MediaType + " of [" + stream.Track.TrackID + "] " + stream.Track.Name, 1);
        }

        public void LogUserMessage(string className, string method, string text, int level)
        {
            // Each line starts with the time of day, then "class.method: text".
            d_messages.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " " + className + "." + method + ": " + text);
            // Scrolls the list so the newest line stays in view.
            d_messages.TopIndex = d_messages.Items.Count - 1;
        }

        public void InfoMessage(string className, string caption, string text, bool showMessageBox)
        {
            // The caption takes the method's place in the log line.
            LogUserMessage(className, caption, text, 0);
            if (showMessageBox)
            {
                MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void ErrorMessage(string className, string caption, string text, bool showMessageBox)
        {
            LogUserMessage(className, caption, "Error: " + text, 0);
            if (showMessageBox)
            {
                MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // The folder may not exist yet; CreateDirectory does nothing when it does.
            Directory.CreateDirectory(Path.GetDirectoryName(StateFile));
            // The state is written before the nodes are cleaned up.
            File.WriteAllText(StateFile, m_connectorState.Serialize());
            foreach (TreeNode node in d_deviceTree.Nodes)
            {
                ((ExtendedTreeNode)node).Cleanup();
            }
        }
    }
}
