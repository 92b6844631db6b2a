/*
 * Shows a dialog that pairs one track from the parent media-database form with one playback
 * controller from the main form, and acts on that pair. Track buttons send the track ID and an
 * occurrence count to the parent form, which protects, unprotects, erases, restricts or
 * unrestricts it. Stream buttons take the media session's video or audio and hand it to a cameo, a
 * video output channel, the audio receiver or the media file writer. The constructor fills the
 * lists and then selects the first controller and the first track; their handlers set the three
 * m_current fields that every action reads. Progress is public so percentages can be pushed into
 * the bar, and Dispose clears the parent's m_SelectTrackForm reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixdalin.VideoSDK;
using Ixdalin.VideoSDK.Device;
using Ixdalin.VideoSDK.Live;
using Ixdalin.VideoSDK.MediaDatabase;
using Ixdalin.VideoSDK.Recording;
using Ixdalin.VideoSDK.AudioCodecNamespace;
using Ixdalin.VideoSDK.Services.PTZ;
using Ixdalin.VideoSDK.AlarmManagement;

namespace AdvancedCSharpSample
{
    /// <summary>
    /// Dialog for track operations on one device's media database. It keeps the selected track,
    /// playback controller and the media session built from both. List positions map one-to-one
    /// onto the parent's track list and the main form's controller list.
    /// </summary>
    public class SelectTrackForm : Form
    {
        /// <summary>
        /// Set in OnTrackSelectedIndexChanged. Every track, protection and restriction handler
        /// reads its TrackID with no null check, so a track must be selected before those buttons
        /// run.
        /// </summary>
        private Ixdalin.VideoSDK.MediaDatabase.Track m_currentTrack = null;
        /// <summary>
        /// Built from m_currentTrack and m_currentPlaybackController on each track change. Of the
        /// stream handlers, only OnPlayVideoInCameoClick checks it for null before use.
        /// </summary>
        private Ixdalin.VideoSDK.MediaSession m_currentMediaSession = null;
        /// <summary>
        /// Holds the last controller picked in d_lbPlaybackControllers. It stays null when the main
        /// form lists no controllers, and that null is what GetMediaSession then receives.
        /// </summary>
        private Ixdalin.VideoSDK.MediaDatabase.PlaybackController m_currentPlaybackController = null;
        /// <summary>
        /// Supplies the tracks, the device node and the track operations, and gets its
        /// m_SelectTrackForm cleared in Dispose.
        /// </summary>
        private MediaDatabaseForm m_parentForm = null;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ListBox d_lbTracks;
        private System.Windows.Forms.ListBox d_lbPlaybackControllers;
        private System.Windows.Forms.GroupBox d_groupBoxTrack;
        private System.Windows.Forms.Button d_btnProtectTrack;
        private System.Windows.Forms.Button d_btnUnprotectTrack;
        private System.Windows.Forms.Button d_btnEraseTrack;
        private System.Windows.Forms.GroupBox d_groupBoxAudio;
        private System.Windows.Forms.Button d_btnAddAudio;
        private System.Windows.Forms.Button d_btnPlayAudio;
        private System.Windows.Forms.TrackBar d_volumeTrackBar;
        private System.Windows.Forms.GroupBox d_groupBoxVideo;
        private System.Windows.Forms.ComboBox d_comboBoxVOList;
        private System.Windows.Forms.Button d_btnAddVideoOutput;
        private System.Windows.Forms.Button d_btnAddVideo;
        private System.Windows.Forms.Button d_btnPlayVideoInCameo;
        private System.Windows.Forms.Label d_labelSelectedTrack;
        private System.Windows.Forms.Label d_labelSelectedPC;
        private System.Windows.Forms.GroupBox d_groupBoxRestrict;
        private System.Windows.Forms.Label d_label1;
        private System.Windows.Forms.DateTimePicker d_startTime;
        private System.Windows.Forms.DateTimePicker d_startDate;
        private System.Windows.Forms.Label d_label2;
        private System.Windows.Forms.DateTimePicker d_endTime;
        private System.Windows.Forms.DateTimePicker d_endDate;
        private System.Windows.Forms.Button d_btnUnrestrict;
        private System.Windows.Forms.Button d_btnRestrict;
        private System.Windows.Forms.GroupBox d_groupBoxStatus;
        /// <summary>
        /// All five track operations share this bar. Each click resets it to 0 and Progress
        /// overwrites it.
        /// </summary>
        private System.Windows.Forms.ProgressBar d_progressBarProtectTrack;
        private System.Windows.Forms.NumericUpDown d_numUpDownProtectTrack;
        /// <summary>
        /// Decides whether the spinner value or 0 is sent as the occurrence count. The spinner
        /// starts disabled and follows this box through OnProtectTrackCheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox d_checkProtectTrack;

        /// <summary>
        /// Reads the parent's tracks and the main form's controllers and output channels once.
        /// Items added to those lists later do not appear in this dialog.
        /// </summary>
        public SelectTrackForm(MediaDatabaseForm parentForm)
        {
            InitializeComponent();

            m_parentForm = parentForm;
            
            // Uses the device node's text in the title, so the dialog shows which device its
            // operations target.
            this.Text = "Track Operations - " + m_parentForm.DeviceNode.Text;

            // Track, video and audio actions read m_currentTrack or m_currentMediaSession, which
            // are set only once a track is selected. With no tracks these groups stay disabled.
            d_groupBoxVideo.Enabled = m_parentForm.m_tracks.Count > 0;
            d_groupBoxTrack.Enabled = m_parentForm.m_tracks.Count > 0;
            d_groupBoxAudio.Enabled = m_parentForm.m_tracks.Count > 0;
            d_groupBoxRestrict.Enabled = m_parentForm.m_tracks.Count > 0;

            // List all available tracks
            foreach (Ixdalin.VideoSDK.MediaDatabase.Track aTrack in m_parentForm.m_tracks)
            {
                // Entries are added in list order, so the list box index equals the index into
                // m_parentForm.m_tracks used in OnTrackSelectedIndexChanged.
                d_lbTracks.Items.Add(m_parentForm.TrackToString(aTrack));
            }

            // List all available playback controllers
            foreach (Ixdalin.VideoSDK.MediaDatabase.PlaybackController aController in MainForm.s_mainForm.m_controllers)
            {
                // Labels are positional ("controller1", "controller2", ...). Index i in the list
                // box is m_controllers[i], which OnPCSelectedIndexChanged relies on.
                d_lbPlaybackControllers.Items.Add("controller" + (d_lbPlaybackControllers.Items.Count + 1));
            }

            // List the video output channels of the main form; the first one is selected.
            foreach (OutputChannel aChannel in MainForm.s_mainForm.m_outputChannels)
            {
                // Stores the OutputChannel objects themselves, so OnAddVideoOutputClick can cast
                // SelectedItem back. The text shown comes from their ToString.
                d_comboBoxVOList.Items.Add(aChannel);
            }
            // Guarded because setting SelectedIndex to 0 on an empty combo box throws
            // ArgumentOutOfRangeException.
            if (d_comboBoxVOList.Items.Count > 0)
                d_comboBoxVOList.SelectedIndex = 0;

            // The controller is selected before the track on purpose. Selecting a track builds the
            // media session from m_currentPlaybackController, so that must already be set when the
            // track handler runs.
            if (d_lbPlaybackControllers.Items.Count > 0)
                d_lbPlaybackControllers.SelectedIndex = 0;
            // Setting SelectedIndex raises SelectedIndexChanged. That runs
            // OnTrackSelectedIndexChanged, so the first session exists before the dialog is shown.
            if (d_lbTracks.Items.Count > 0)
                d_lbTracks.SelectedIndex = 0;
        }

        /// <summary>
        /// Protect the selected track
        /// </summary>
        private void OnProtectTrackClick(object sender, EventArgs e)
        {
            // Logs before the call, so the attempt is recorded even if ProtectTrack throws.
            MainForm.s_mainForm.LogUserMessage("SelectTrackForm", "OnProtectTrackClick", "Start track protection process", 1);
            // 0 is sent when the Occurance box is unchecked. The spinner's minimum is 1, so a
            // checked box always gives 1 or more.
            int nOccurance = (d_checkProtectTrack.Checked) ? (int)d_numUpDownProtectTrack.Value : 0;
            // The bar is reset before each operation because Progress only moves it forward as
            // reports arrive.
            d_progressBarProtectTrack.Value = 0;
            // The parent receives the track ID, not the Track object, plus the count worked out
            // above. For example, a checked box with the spinner at 3 sends 3, and an unchecked
            // box sends 0.
            m_parentForm.ProtectTrack(m_currentTrack.TrackID, nOccurance);
        }

        /// <summary>
        /// ProtectTrack checkbox is checked/unchecked.
        /// </summary>
        private void OnProtectTrackCheckedChanged(object sender, EventArgs e)
        {
            // The occurrence value is only read when the box is checked, so the spinner is
            // editable only then.
            d_numUpDownProtectTrack.Enabled = d_checkProtectTrack.Checked;
        }

        /// <summary>
        /// Notification for file operation progress.
        /// </summary>
        /// <param name="nProgressPercent">Progress percent.</param>
        public void Progress(int nProgressPercent)
        {
            // ProgressBar.Value accepts only values inside Minimum..Maximum, 0..100 by default
            // here, so a percentage outside that range throws from this setter.
            d_progressBarProtectTrack.Value = nProgressPercent;

            // Only an exact 100 shows the completion message. If reports stop at 99 nothing is
            // shown, and two reports of 100 show it twice.
            if (nProgressPercent == 100)
            {
                MainForm.s_mainForm.InfoMessage("SelectTrackForm", "Progress", "Track operation completed successfully.", true);
            }
        }

        /// <summary>
        /// Unprotect the selected track
        /// </summary>
        private void OnUnprotectTrackClick(object sender, EventArgs e)
        {
            // Mirrors the protect handler: same occurrence rule and same bar reset. Only the
            // parent method called differs.
            MainForm.s_mainForm.LogUserMessage("SelectTrackForm", "OnUnprotectTrackClick", "Start track unprotection process", 1);
            int nOccurance = (d_checkProtectTrack.Checked) ? (int)d_numUpDownProtectTrack.Value : 0;
            d_progressBarProtectTrack.Value = 0;
            m_parentForm.UnprotectTrack(m_currentTrack.TrackID, nOccurance);
        }

        /// <summary>
        /// Erase the selected track
        /// </summary>
        private void OnEraseTrackClick(object sender, EventArgs e)
        {
            // Follows the same steps as protect. This handler leaves m_currentTrack and the track
            // list box as they were.
            MainForm.s_mainForm.LogUserMessage("SelectTrackForm", "OnEraseTrackClick", "Start track erase process", 1);
            int nOccurance = (d_checkProtectTrack.Checked) ? (int)d_numUpDownProtectTrack.Value : 0;
            d_progressBarProtectTrack.Value = 0;
            m_parentForm.EraseTrack(m_currentTrack.TrackID, nOccurance);
        }

        /// <summary>
        /// Restrict the selected track
        /// </summary>
        private void OnRestrict_Click(object sender, EventArgs e)
        {
            // The logged method name "OnRestrictClick" differs from the handler name, so log
            // searches must use the logged form.
            MainForm.s_mainForm.LogUserMessage("SelectTrackForm", "OnRestrictClick", "Start restricting part of a track", 1);
            int occurance = (d_checkProtectTrack.Checked) ? (int)d_numUpDownProtectTrack.Value : 0;
            d_progressBarProtectTrack.Value = 0;
            // Date and time come from separate pickers (one in Short format, one in Time format).
            // All four are passed so the parent form can combine them into the start and end of
            // the range.
            m_parentForm.RestrictPartOfTrack(m_currentTrack.TrackID, occurance, ref d_startDate, ref d_startTime, ref d_endDate, ref d_endTime);
        }

        /// <summary>
        /// Unrestrict the selected track
        /// </summary>
        private void OnUnrestrict_Click(object sender, EventArgs e)
        {
            // Logs under "OnUnrestrictClick", again without the underscore used in the handler
            // name.
            MainForm.s_mainForm.LogUserMessage("SelectTrackForm", "OnUnrestrictClick", "Start unrestricting part of a track", 1);
            int occurance = (d_checkProtectTrack.Checked) ? (int)d_numUpDownProtectTrack.Value : 0;
            d_progressBarProtectTrack.Value = 0;
            // Uses the same occurrence rule and the same four pickers as Restrict.
            m_parentForm.UnrestrictPartOfTrack(m_currentTrack.TrackID, occurance, ref d_startDate, ref d_startTime, ref d_endDate, ref d_endTime);
        }

        /// <summary>
        /// The user selects another track. Create a media session.
        /// </summary>
        private void OnTrackSelectedIndexChanged(object sender, EventArgs e)
        {
            // A new media session is built on every track change. Changing the playback controller
            // alone does not rebuild it, so the controller in use is the one selected when the
            // track was last picked.
            m_currentTrack = m_parentForm.m_tracks[d_lbTracks.SelectedIndex];
            // Example: select controller2, then pick the third track. The session now pairs
            // m_tracks[2] with m_controllers[1], and it stays that way until the next track
            // change.
            m_currentMediaSession = m_currentTrack.GetMediaSession(m_currentPlaybackController);
        }

        /// <summary>
        /// The user selects another playback controller. 
        /// </summary>
        private void OnPCSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only records the choice. It takes effect the next time a track is selected.
            m_currentPlaybackController = MainForm.s_mainForm.m_controllers[d_lbPlaybackControllers.SelectedIndex];
        }

        /// <summary>
        /// Get video stream and play it in the next Cameo
        /// </summary>
        private void OnPlayVideoInCameoClick(object sender, EventArgs e)
        {
            // The stream handlers log with the source name "MediaSessionForm", not this class's
            // name, so log filters must use that name.
            MainForm.s_mainForm.LogUserMessage("MediaSessionForm", "OnPlayVideoInCameoClick", d_btnPlayVideoInCameo.Text, 1);

            // There is no session until a track has been selected.
            if (m_currentMediaSession == null)
                return;

            // Looks for the tree node whose text contains the track ID in brackets. If none
            // matches, dn stays null.
            TrackNode dn = null;
            // Looks up the child by the key "Media Database". If DeviceNode has no child with that
            // key, the indexer returns null and reading Nodes from it throws.
            foreach (System.Windows.Forms.TreeNode productNode in m_parentForm.DeviceNode.Nodes["Media Database"].Nodes)
            {
                // Matches by substring, and the brackets keep IDs with shared digits apart: ID 1
                // matches "[1]" but not "[12]".
                if (productNode.Text.Contains("[" + m_currentTrack.TrackID + "]"))
                {
                    // Casts the first matching child to TrackNode, so every match under that node
                    // must be a TrackNode.
                    dn = (TrackNode)productNode;
                    break;
                }
            }

            try
            {
                // A session without video is reported to the user instead of passing a null stream
                // to a cameo.
                if (m_currentMediaSession.GetVideoStream() != null)
                {
                    // dn is passed even when no tree node matched, so AssignNextCameo can receive
                    // null for the node.
                    MainForm.s_mainForm.AssignNextCameo(dn, m_currentMediaSession.GetVideoStream());
                }
                else
                {
                    MainForm.s_mainForm.ErrorMessage("MediaSessionForm", "OnPlayVideoInCameoClick", "This media session does not have a video stream.", true);
                }
            }
            catch (System.Exception exc)
            {
                // Any exception from the stream calls or the cameo assignment goes to
                // Common.CheckException with this context text.
                Common.CheckException(exc, "Error calling media session GetVideoStream");
            }
        }

        /// <summary>
        /// Get Audio stream and play it using Audio Receiver
        /// </summary>
        private void OnPlayAudioClick(object sender, EventArgs e)
        {
            MainForm.s_mainForm.LogUserMessage("MediaSessionForm", "OnPlayAudioClick", d_btnPlayAudio.Text, 1);

            try
            {
                // Unlike the video handler, there is no null check on m_currentMediaSession here.
                // A NullReferenceException raised inside this try reaches the catch below.
                if (m_currentMediaSession.GetAudioStream() != null)
                {
                    // Maps the slider onto 0..100 with integer division. With a maximum of 10, a
                    // slider value of 7 gives 70, and 3 gives 30.
                    m_currentMediaSession.GetAudioStream().Volume = (d_volumeTrackBar.Value * 100) / d_volumeTrackBar.Maximum;
                    // Sets the volume before handing the stream over, so the slider level is
                    // already on the stream when AssignAudioStream receives it.
                    MainForm.s_mainForm.AssignAudioStream(m_currentMediaSession.GetAudioStream());
                    // Called with the same stream just assigned to the receiver.
                    MainForm.s_mainForm.DisplayStreamType(m_currentMediaSession.GetAudioStream());
                }
                else
                {
                    MainForm.s_mainForm.ErrorMessage("MediaSessionForm", "OnPlayAudioClick", "This media session does not have an audio stream.", true);
                }
            }
            catch (System.Exception exc)
            {
                // Gets exceptions from the volume assignment and from both main-form calls as well
                // as from GetAudioStream.
                Common.CheckException(exc, "Error calling media session GetAudioStream");
            }
        }

        /// <summary>
        /// Get the video data stream and send it to the MediaFileWriter
        /// </summary>
        private void OnAddVideoClick(object sender, EventArgs e)
        {
            MainForm.s_mainForm.LogUserMessage("MediaSessionForm", "OnAddVideoClick", d_btnAddVideo.Text, 1);

            // Passes the device node text alongside the stream. The stream is passed exactly as
            // returned, so it is null when the session has no video.
            MainForm.s_mainForm.AddStreamToMediaWriter(MediaTypeEnum.MEDIATYPEENUM_VIDEO, m_currentMediaSession.GetVideoStream(), m_parentForm.DeviceNode.Text);
        }

        /// <summary>
        /// Get the audio stream and send it to the MediaFileWriter
        /// </summary>
        private void OnAddAudioClick(object sender, EventArgs e)
        {
            MainForm.s_mainForm.LogUserMessage("MediaSessionForm", "OnAddAudioClick", d_btnAddAudio.Text, 1);

            // Same as the video case: the device text goes with the stream, which is null when the
            // session carries no audio.
            MainForm.s_mainForm.AddStreamToMediaWriter(MediaTypeEnum.MEDIATYPEENUM_AUDIO, m_currentMediaSession.GetAudioStream(), m_parentForm.DeviceNode.Text);
        }

        /// <summary>
        /// Connect the video stream to the selected VideoOutput channel
        /// </summary>
        private void OnAddVideoOutputClick(object sender, EventArgs e)
        {
            MainForm.s_mainForm.LogUserMessage("MediaSessionForm", "OnAddVideoOutputClick", d_btnAddVideoOutput.Text, 1);

            OutputChannel oc = (OutputChannel)d_comboBoxVOList.SelectedItem;
            // Reads oc.Channel only through the IVideoOutputChannel interface; a channel object
            // that does not implement it throws InvalidCastException here.
            Ixdalin.VideoSDK.GCALib.IVideoOutputChannel voch = (Ixdalin.VideoSDK.GCALib.IVideoOutputChannel)oc.Channel;
            // The combo box must have a selected OutputChannel. With no selection, oc is null and
            // the cast line throws.
            voch.ConnectTo(m_currentMediaSession.GetVideoStream(), 0);
        }


        /// <summary>
        /// Volume slider is dragged
        /// </summary>
        private void OnVolumeTrackBarScroll(object sender, EventArgs e)
        {
            // Logs on every Scroll event, which can fire several times during one drag of the
            // slider.
            MainForm.s_mainForm.LogUserMessage("MediaSessionForm", "OnVolumeTrackBarScroll", "User scrolled volume track bar", 1);

            // Checks only the audio stream for null. m_currentMediaSession itself must already be
            // set, meaning a track has been selected.
            if (m_currentMediaSession.GetAudioStream() != null)
            {
                // Uses the same 0..100 scaling as OnPlayAudioClick, so a scroll before or after
                // playback sets the same level.
                m_currentMediaSession.GetAudioStream().Volume = (d_volumeTrackBar.Value * 100) / d_volumeTrackBar.Maximum;
            }
        }


        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clears the parent's reference first so the parent form no longer routes progress or
            // calls to this disposed dialog.
            m_parentForm.m_SelectTrackForm = null;
            // Releases components only on explicit disposal, not when called from a finalizer with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Calls the base class last, after this form's own cleanup and the clearing of the
            // parent's reference.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.d_lbTracks = new System.Windows.Forms.ListBox();
            this.d_lbPlaybackControllers = new System.Windows.Forms.ListBox();
            this.d_groupBoxTrack = new System.Windows.Forms.GroupBox();
            this.d_btnEraseTrack = new System.Windows.Forms.Button();
            this.d_btnUnprotectTrack = new System.Windows.Forms.Button();
            this.d_btnProtectTrack = new System.Windows.Forms.Button();
            this.d_groupBoxAudio = new System.Windows.Forms.GroupBox();
            this.d_btnAddAudio = new System.Windows.Forms.Button();
            this.d_btnPlayAudio = new System.Windows.Forms.Button();
            this.d_volumeTrackBar = new System.Windows.Forms.TrackBar();
            this.d_groupBoxVideo = new System.Windows.Forms.GroupBox();
            this.d_comboBoxVOList = new System.Windows.Forms.ComboBox();
            this.d_btnAddVideoOutput = new System.Windows.Forms.Button();
            this.d_btnAddVideo = new System.Windows.Forms.Button();
            this.d_btnPlayVideoInCameo = new System.Windows.Forms.Button();
            this.d_labelSelectedTrack = new System.Windows.Forms.Label();
            this.d_labelSelectedPC = new System.Windows.Forms.Label();
            this.d_groupBoxRestrict = new System.Windows.Forms.GroupBox();
            this.d_btnUnrestrict = new System.Windows.Forms.Button();
            this.d_btnRestrict = new System.Windows.Forms.Button();
            this.d_label2 = new System.Windows.Forms.Label();
            this.d_endTime = new System.Windows.Forms.DateTimePicker();
            this.d_endDate = new System.Windows.Forms.DateTimePicker();
            this.d_label1 = new System.Windows.Forms.Label();
            this.d_startTime = new System.Windows.Forms.DateTimePicker();
            this.d_startDate = new System.Windows.Forms.DateTimePicker();
            this.d_groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.d_numUpDownProtectTrack = new System.Windows.Forms.NumericUpDown();
            this.d_checkProtectTrack = new System.Windows.Forms.CheckBox();
            this.d_progressBarProtectTrack = new System.Windows.Forms.ProgressBar();
            this.d_groupBoxTrack.SuspendLayout();
            this.d_groupBoxAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.d_volumeTrackBar)).BeginInit();
            this.d_groupBoxVideo.SuspendLayout();
            this.d_groupBoxRestrict.SuspendLayout();
            this.d_groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.d_numUpDownProtectTrack)).BeginInit();
            this.SuspendLayout();
            // 
            // d_lbTracks
            // 
            this.d_lbTracks.Location = new System.Drawing.Point(10, 26);
            this.d_lbTracks.Name = "d_lbTracks";
            this.d_lbTracks.Size = new System.Drawing.Size(250, 108);
            this.d_lbTracks.TabIndex = 0;
            this.d_lbTracks.SelectedIndexChanged += new System.EventHandler(this.OnTrackSelectedIndexChanged);
            // 
            // d_lbPlaybackControllers
            // 
            this.d_lbPlaybackControllers.Location = new System.Drawing.Point(279, 25);
            this.d_lbPlaybackControllers.Name = "d_lbPlaybackControllers";
            this.d_lbPlaybackControllers.Size = new System.Drawing.Size(250, 108);
            this.d_lbPlaybackControllers.TabIndex = 1;
            this.d_lbPlaybackControllers.SelectedIndexChanged += new System.EventHandler(this.OnPCSelectedIndexChanged);
            // 
            // d_groupBoxTrack
            // 
            this.d_groupBoxTrack.Controls.Add(this.d_btnEraseTrack);
            this.d_groupBoxTrack.Controls.Add(this.d_btnUnprotectTrack);
            this.d_groupBoxTrack.Controls.Add(this.d_btnProtectTrack);
            this.d_groupBoxTrack.Location = new System.Drawing.Point(10, 150);
            this.d_groupBoxTrack.Name = "d_groupBoxTrack";
            this.d_groupBoxTrack.Size = new System.Drawing.Size(144, 108);
            this.d_groupBoxTrack.TabIndex = 6;
            this.d_groupBoxTrack.TabStop = false;
            this.d_groupBoxTrack.Text = "Track Protection";
            // 
            // d_btnEraseTrack
            // 
            this.d_btnEraseTrack.Location = new System.Drawing.Point(10, 77);
            this.d_btnEraseTrack.Name = "d_btnEraseTrack";
            this.d_btnEraseTrack.Size = new System.Drawing.Size(128, 23);
            this.d_btnEraseTrack.TabIndex = 5;
            this.d_btnEraseTrack.Text = "Erase Track";
            this.d_btnEraseTrack.Click += new System.EventHandler(this.OnEraseTrackClick);
            // 
            // d_btnUnprotectTrack
            // 
            this.d_btnUnprotectTrack.Location = new System.Drawing.Point(10, 45);
            this.d_btnUnprotectTrack.Name = "d_btnUnprotectTrack";
            this.d_btnUnprotectTrack.Size = new System.Drawing.Size(128, 23);
            this.d_btnUnprotectTrack.TabIndex = 4;
            this.d_btnUnprotectTrack.Text = "Unprotect Track";
            this.d_btnUnprotectTrack.Click += new System.EventHandler(this.OnUnprotectTrackClick);
            // 
            // d_btnProtectTrack
            // 
            this.d_btnProtectTrack.Location = new System.Drawing.Point(10, 16);
            this.d_btnProtectTrack.Name = "d_btnProtectTrack";
            this.d_btnProtectTrack.Size = new System.Drawing.Size(128, 23);
            this.d_btnProtectTrack.TabIndex = 0;
            this.d_btnProtectTrack.Text = "Protect Track";
            this.d_btnProtectTrack.Click += new System.EventHandler(this.OnProtectTrackClick);
            // 
            // d_groupBoxAudio
            // 
            this.d_groupBoxAudio.Controls.Add(this.d_btnAddAudio);
            this.d_groupBoxAudio.Controls.Add(this.d_btnPlayAudio);
            this.d_groupBoxAudio.Controls.Add(this.d_volumeTrackBar);
            this.d_groupBoxAudio.Location = new System.Drawing.Point(329, 150);
            this.d_groupBoxAudio.Name = "d_groupBoxAudio";
            this.d_groupBoxAudio.Size = new System.Drawing.Size(200, 88);
            this.d_groupBoxAudio.TabIndex = 12;
            this.d_groupBoxAudio.TabStop = false;
            this.d_groupBoxAudio.Text = "Audio Stream";
            // 
            // d_btnAddAudio
            // 
            this.d_btnAddAudio.Location = new System.Drawing.Point(8, 45);
            this.d_btnAddAudio.Name = "d_btnAddAudio";
            this.d_btnAddAudio.Size = new System.Drawing.Size(136, 23);
            this.d_btnAddAudio.TabIndex = 2;
            this.d_btnAddAudio.Text = "Add to Media File Writer";
            this.d_btnAddAudio.Click += new System.EventHandler(this.OnAddAudioClick);
            // 
            // d_btnPlayAudio
            // 
            this.d_btnPlayAudio.Location = new System.Drawing.Point(8, 16);
            this.d_btnPlayAudio.Name = "d_btnPlayAudio";
            this.d_btnPlayAudio.Size = new System.Drawing.Size(136, 23);
            this.d_btnPlayAudio.TabIndex = 1;
            this.d_btnPlayAudio.Text = "Play in AudioReceiver";
            this.d_btnPlayAudio.Click += new System.EventHandler(this.OnPlayAudioClick);
            // 
            // d_volumeTrackBar
            // 
            this.d_volumeTrackBar.Location = new System.Drawing.Point(152, 16);
            this.d_volumeTrackBar.Name = "d_volumeTrackBar";
            this.d_volumeTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.d_volumeTrackBar.Size = new System.Drawing.Size(45, 64);
            this.d_volumeTrackBar.TabIndex = 11;
            this.d_volumeTrackBar.Scroll += new System.EventHandler(this.OnVolumeTrackBarScroll);
            // 
            // d_groupBoxVideo
            // 
            this.d_groupBoxVideo.Controls.Add(this.d_comboBoxVOList);
            this.d_groupBoxVideo.Controls.Add(this.d_btnAddVideoOutput);
            this.d_groupBoxVideo.Controls.Add(this.d_btnAddVideo);
            this.d_groupBoxVideo.Controls.Add(this.d_btnPlayVideoInCameo);
            this.d_groupBoxVideo.Location = new System.Drawing.Point(166, 150);
            this.d_groupBoxVideo.Name = "d_groupBoxVideo";
            this.d_groupBoxVideo.Size = new System.Drawing.Size(152, 139);
            this.d_groupBoxVideo.TabIndex = 11;
            this.d_groupBoxVideo.TabStop = false;
            this.d_groupBoxVideo.Text = "Video Stream";
            // 
            // d_comboBoxVOList
            // 
            this.d_comboBoxVOList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.d_comboBoxVOList.DropDownWidth = 270;
            this.d_comboBoxVOList.FormattingEnabled = true;
            this.d_comboBoxVOList.Location = new System.Drawing.Point(10, 109);
            this.d_comboBoxVOList.Name = "d_comboBoxVOList";
            this.d_comboBoxVOList.Size = new System.Drawing.Size(133, 21);
            this.d_comboBoxVOList.TabIndex = 11;
            // 
            // d_btnAddVideoOutput
            // 
            this.d_btnAddVideoOutput.Location = new System.Drawing.Point(8, 77);
            this.d_btnAddVideoOutput.Name = "d_btnAddVideoOutput";
            this.d_btnAddVideoOutput.Size = new System.Drawing.Size(136, 23);
            this.d_btnAddVideoOutput.TabIndex = 9;
            this.d_btnAddVideoOutput.Text = "Add to Video Output";
            this.d_btnAddVideoOutput.Click += new System.EventHandler(this.OnAddVideoOutputClick);
            // 
            // d_btnAddVideo
            // 
            this.d_btnAddVideo.Location = new System.Drawing.Point(8, 45);
            this.d_btnAddVideo.Name = "d_btnAddVideo";
            this.d_btnAddVideo.Size = new System.Drawing.Size(136, 23);
            this.d_btnAddVideo.TabIndex = 8;
            this.d_btnAddVideo.Text = "Add to Media File Writer";
            this.d_btnAddVideo.Click += new System.EventHandler(this.OnAddVideoClick);
            // 
            // d_btnPlayVideoInCameo
            // 
            this.d_btnPlayVideoInCameo.Location = new System.Drawing.Point(8, 16);
            this.d_btnPlayVideoInCameo.Name = "d_btnPlayVideoInCameo";
            this.d_btnPlayVideoInCameo.Size = new System.Drawing.Size(136, 23);
            this.d_btnPlayVideoInCameo.TabIndex = 0;
            this.d_btnPlayVideoInCameo.Text = "Play in Cameo";
            this.d_btnPlayVideoInCameo.Click += new System.EventHandler(this.OnPlayVideoInCameoClick);
            // 
            // d_labelSelectedTrack
            // 
            this.d_labelSelectedTrack.AutoSize = true;
            this.d_labelSelectedTrack.Location = new System.Drawing.Point(9, 9);
            this.d_labelSelectedTrack.Name = "d_labelSelectedTrack";
            this.d_labelSelectedTrack.Size = new System.Drawing.Size(80, 13);
            this.d_labelSelectedTrack.TabIndex = 13;
            this.d_labelSelectedTrack.Text = "Selected Track";
            // 
            // d_labelSelectedPC
            // 
            this.d_labelSelectedPC.AutoSize = true;
            this.d_labelSelectedPC.Location = new System.Drawing.Point(276, 9);
            this.d_labelSelectedPC.Name = "d_labelSelectedPC";
            this.d_labelSelectedPC.Size = new System.Drawing.Size(140, 13);
            this.d_labelSelectedPC.TabIndex = 14;
            this.d_labelSelectedPC.Text = "Selected PlaybackController";
            // 
            // d_groupBoxRestrict
            // 
            this.d_groupBoxRestrict.Controls.Add(this.d_btnUnrestrict);
            this.d_groupBoxRestrict.Controls.Add(this.d_btnRestrict);
            this.d_groupBoxRestrict.Controls.Add(this.d_label2);
            this.d_groupBoxRestrict.Controls.Add(this.d_endTime);
            this.d_groupBoxRestrict.Controls.Add(this.d_endDate);
            this.d_groupBoxRestrict.Controls.Add(this.d_label1);
            this.d_groupBoxRestrict.Controls.Add(this.d_startTime);
            this.d_groupBoxRestrict.Controls.Add(this.d_startDate);
            this.d_groupBoxRestrict.Location = new System.Drawing.Point(166, 295);
            this.d_groupBoxRestrict.Name = "d_groupBoxRestrict";
            this.d_groupBoxRestrict.Size = new System.Drawing.Size(261, 103);
            this.d_groupBoxRestrict.TabIndex = 15;
            this.d_groupBoxRestrict.TabStop = false;
            this.d_groupBoxRestrict.Text = "Restriction";
            // 
            // d_btnUnrestrict
            // 
            this.d_btnUnrestrict.Location = new System.Drawing.Point(140, 71);
            this.d_btnUnrestrict.Name = "d_btnUnrestrict";
            this.d_btnUnrestrict.Size = new System.Drawing.Size(84, 23);
            this.d_btnUnrestrict.TabIndex = 14;
            this.d_btnUnrestrict.Text = "Unrestrict";
            this.d_btnUnrestrict.Click += new System.EventHandler(this.OnUnrestrict_Click);
            // 
            // d_btnRestrict
            // 
            this.d_btnRestrict.Location = new System.Drawing.Point(33, 71);
            this.d_btnRestrict.Name = "d_btnRestrict";
            this.d_btnRestrict.Size = new System.Drawing.Size(84, 23);
            this.d_btnRestrict.TabIndex = 13;
            this.d_btnRestrict.Text = "Restrict";
            this.d_btnRestrict.Click += new System.EventHandler(this.OnRestrict_Click);
            // 
            // d_label2
            // 
            this.d_label2.Location = new System.Drawing.Point(10, 45);
            this.d_label2.Name = "d_label2";
            this.d_label2.Size = new System.Drawing.Size(56, 17);
            this.d_label2.TabIndex = 12;
            this.d_label2.Text = "End Time";
            // 
            // d_endTime
            // 
            this.d_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.d_endTime.Location = new System.Drawing.Point(160, 45);
            this.d_endTime.Name = "d_endTime";
            this.d_endTime.Size = new System.Drawing.Size(88, 20);
            this.d_endTime.TabIndex = 11;
            this.d_endTime.Value = new System.DateTime(2015, 8, 11, 7, 59, 0, 0);
            // 
            // d_endDate
            // 
            this.d_endDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.d_endDate.Location = new System.Drawing.Point(72, 45);
            this.d_endDate.Name = "d_endDate";
            this.d_endDate.Size = new System.Drawing.Size(88, 20);
            this.d_endDate.TabIndex = 10;
            this.d_endDate.Value = new System.DateTime(2015, 8, 11, 7, 59, 0, 0);
            // 
            // d_label1
            // 
            this.d_label1.Location = new System.Drawing.Point(10, 19);
            this.d_label1.Name = "d_label1";
            this.d_label1.Size = new System.Drawing.Size(56, 20);
            this.d_label1.TabIndex = 9;
            this.d_label1.Text = "Start Time";
            // 
            // d_startTime
            // 
            this.d_startTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.d_startTime.Location = new System.Drawing.Point(160, 19);
            this.d_startTime.Name = "d_startTime";
            this.d_startTime.Size = new System.Drawing.Size(88, 20);
            this.d_startTime.TabIndex = 8;
            this.d_startTime.Value = new System.DateTime(2015, 8, 11, 7, 58, 0, 0);
            // 
            // d_startDate
            // 
            this.d_startDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.d_startDate.Location = new System.Drawing.Point(72, 19);
            this.d_startDate.Name = "d_startDate";
            this.d_startDate.Size = new System.Drawing.Size(88, 20);
            this.d_startDate.TabIndex = 7;
            this.d_startDate.Value = new System.DateTime(2015, 8, 11, 7, 58, 0, 0);
            // 
            // d_groupBoxStatus
            // 
            this.d_groupBoxStatus.Controls.Add(this.d_progressBarProtectTrack);
            this.d_groupBoxStatus.Controls.Add(this.d_numUpDownProtectTrack);
            this.d_groupBoxStatus.Controls.Add(this.d_checkProtectTrack);
            this.d_groupBoxStatus.Location = new System.Drawing.Point(10, 295);
            this.d_groupBoxStatus.Name = "d_groupBoxStatus";
            this.d_groupBoxStatus.Size = new System.Drawing.Size(144, 103);
            this.d_groupBoxStatus.TabIndex = 16;
            this.d_groupBoxStatus.TabStop = false;
            this.d_groupBoxStatus.Text = "Status";
            // 
            // d_numUpDownProtectTrack
            // 
            this.d_numUpDownProtectTrack.Enabled = false;
            this.d_numUpDownProtectTrack.Location = new System.Drawing.Point(94, 22);
            this.d_numUpDownProtectTrack.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.d_numUpDownProtectTrack.Name = "d_numUpDownProtectTrack";
            this.d_numUpDownProtectTrack.Size = new System.Drawing.Size(40, 20);
            this.d_numUpDownProtectTrack.TabIndex = 4;
            this.d_numUpDownProtectTrack.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // d_checkProtectTrack
            // 
            this.d_checkProtectTrack.Location = new System.Drawing.Point(8, 23);
            this.d_checkProtectTrack.Name = "d_checkProtectTrack";
            this.d_checkProtectTrack.Size = new System.Drawing.Size(80, 16);
            this.d_checkProtectTrack.TabIndex = 3;
            this.d_checkProtectTrack.Text = "Occurance";
            this.d_checkProtectTrack.CheckedChanged += new System.EventHandler(this.OnProtectTrackCheckedChanged);
            // 
            // d_progressBarProtectTrack
            // 
            this.d_progressBarProtectTrack.Location = new System.Drawing.Point(6, 48);
            this.d_progressBarProtectTrack.Name = "d_progressBarProtectTrack";
            this.d_progressBarProtectTrack.Size = new System.Drawing.Size(128, 24);
            this.d_progressBarProtectTrack.TabIndex = 5;
            // 
            // SelectTrackForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(538, 405);
            this.Controls.Add(this.d_groupBoxStatus);
            this.Controls.Add(this.d_groupBoxRestrict);
            this.Controls.Add(this.d_labelSelectedPC);
            this.Controls.Add(this.d_labelSelectedTrack);
            this.Controls.Add(this.d_groupBoxAudio);
            this.Controls.Add(this.d_groupBoxVideo);
            this.Controls.Add(this.d_groupBoxTrack);
            this.Controls.Add(this.d_lbPlaybackControllers);
            this.Controls.Add(this.d_lbTracks);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectTrackForm";
            this.Text = "Select Track";
            this.d_groupBoxTrack.ResumeLayout(false);
            this.d_groupBoxAudio.ResumeLayout(false);
            this.d_groupBoxAudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.d_volumeTrackBar)).EndInit();
            this.d_groupBoxVideo.ResumeLayout(false);
            this.d_groupBoxRestrict.ResumeLayout(false);
            this.d_groupBoxStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.d_numUpDownProtectTrack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
