/*
 * Lets a user search a video SDK media database over a date and time range and shows the results
 * as fixed-width or tab-separated text in d_resultText. A click on the search button reads the
 * pickers, picks one search kind from the checked radio button and starts it. Results then arrive
 * in handlers such as OnTrackAvailable, OnResultAvailable and OnProgress, which append lines,
 * drive the progress bar and, for event searches, gather results into a TDFileGenerator that is
 * saved at 100%. Track results fill m_tracks and d_TrackList in the same order, and later searches
 * turn the checked entries into identifier filters. Authentication and the track operations
 * started from SelectTrackForm run as transactions whose IDs are kept in two fields, so
 * OnMDBProgress can route their progress and report their errors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using Ixdalin.VideoSDK.MediaDatabase;

namespace AdvancedCSharpSample
{
	public partial class MediaDatabaseForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer component container; Dispose releases it when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label d_label1;
		private System.Windows.Forms.Label d_label2;
		private System.Windows.Forms.DateTimePicker d_startDate;
		private System.Windows.Forms.DateTimePicker d_endDate;
		private System.Windows.Forms.DateTimePicker d_startTime;
		private System.Windows.Forms.DateTimePicker d_endTime;
		/// <summary>
		/// Each search kind has its own session field. The stop branch of m_btnSearch_Click calls
		/// Stop on every one of them that is not null.
		/// </summary>
		private Ixdalin.VideoSDK.MediaDatabase.SearchSession d_trackSearchSession = null;
		private Ixdalin.VideoSDK.MediaDatabase.SearchSession d_eventSearchSession = null;
		private Ixdalin.VideoSDK.MediaDatabase.SearchSession d_dataSizeSearchSession = null;
		private Ixdalin.VideoSDK.MediaDatabase.SearchSession d_alarmTextSearchSession = null;
		private Ixdalin.VideoSDK.MediaDatabase.SearchSession d_timelineSearchSession = null;
		private Ixdalin.VideoSDK.MediaDatabase.SearchSession d_certificateSearchSession = null;
		private System.Windows.Forms.GroupBox d_groupBox1;
		private System.Windows.Forms.CheckBox d_chkContact;
		private System.Windows.Forms.CheckBox d_chkMotion;
		private System.Windows.Forms.GroupBox d_groupBox2;
		private System.Windows.Forms.RadioButton d_radioTrack;
		private System.Windows.Forms.Label d_label20;
		private System.Windows.Forms.TextBox d_resultText;
		private System.Windows.Forms.RadioButton d_radioEvent;
		private System.Windows.Forms.RadioButton d_radioTimeline;
		private System.Windows.Forms.Label d_label21;
		private System.Windows.Forms.TextBox d_textTimeout;
		private System.Windows.Forms.TextBox d_textTimelineGran;
		private System.Windows.Forms.CheckBox d_chkFirstAndLast;
		private System.Windows.Forms.Button d_btnSearch;
		private System.Windows.Forms.CheckBox d_chkVideoRecorded;
		private System.Windows.Forms.CheckBox d_chkVideoLoss;
		private System.Windows.Forms.Button d_btnAll;
		private System.Windows.Forms.Button d_btnNone;
		private System.Windows.Forms.Button d_btnTrackOperations;
		private System.Windows.Forms.RadioButton d_radioContinuousTimeline;
		private System.Windows.Forms.Label d_label25;
		private System.Windows.Forms.TextBox d_FilterString;
		private System.Windows.Forms.CheckedListBox d_TrackList;
		private System.Windows.Forms.GroupBox d_groupBoxTrack;
		private System.Windows.Forms.Button d_btnAuthentication;
		private System.Windows.Forms.ProgressBar d_progressBarOperation;
		private System.Windows.Forms.CheckBox d_chkProtected;
		private System.Windows.Forms.CheckBox d_chkAudioRecorded;
		private System.Windows.Forms.RadioButton d_radioDataSize;
		/// <summary>
		/// Grows only in OnTrackAvailable, together with d_TrackList. Index i here and item i in
		/// the list always describe the same track.
		/// </summary>
		public System.Collections.Generic.List<Ixdalin.VideoSDK.MediaDatabase.Track> m_tracks;
		/// <summary>
		/// Target of authentication, protect, unprotect, erase, restrict and unrestrict calls.
		/// Every such call is wrapped in a try, so a failure is reported through
		/// Common.CheckException.
		/// </summary>
		public Ixdalin.VideoSDK.MediaDatabase.MediaDatabase m_mediaDatabase = null;
		private System.Windows.Forms.CheckBox d_chkRelay;
		private System.Windows.Forms.CheckBox d_chkBookmark;
		private System.Windows.Forms.CheckBox d_chkRemoteAlarm;
		private System.Windows.Forms.CheckBox d_chkOffline;
		private System.Windows.Forms.CheckBox d_chkSystem;
		private System.Windows.Forms.CheckBox d_chkVideoSignal;
		private System.Windows.Forms.CheckBox d_chkRemoteAlarmRecording;
		private System.Windows.Forms.CheckBox d_chkVideoLossRecording;
		private System.Windows.Forms.CheckBox d_chkMotionRecording;
		private System.Windows.Forms.CheckBox d_chkAlarmRecording;
		private System.Windows.Forms.CheckBox d_chkPreAlarmRecording;
        private ComboBox d_cbEventOrdering;
        private NumericUpDown d_nudNumEventsLimit;
        private Label d_lblNumEventsLimit;
        private RadioButton d_radioAlarmText;
        private CheckBox d_chkRestricted;
        private RadioButton d_radioCertificate;
        /// <summary>
        /// Holds the ID of the pending authentication; OnMDBProgress routes its progress to this
        /// form's bar.
        /// </summary>
        private int m_nPATransactionId = 0;
        /// <summary>
        /// Holds the ID of the latest track operation only; each protect, unprotect, erase,
        /// restrict or unrestrict overwrites it.
        /// </summary>
        private int m_nPTTransactionId = 0;

		public String m_dbName;
		/// <summary>
		/// True only while a continuous timeline search is the current search. UpdateProgressBar
		/// reads it to keep the "Stop Search" caption at 100%.
		/// </summary>
		bool m_bContinuous = false;
		/// <summary>
		/// Public so it can be reached from outside the form. OnMDBProgress forwards track
		/// operation progress to whichever instance is held here.
		/// </summary>
		public SelectTrackForm m_SelectTrackForm = null;
		private ExtendedTreeNode m_videoSource;
		/// <summary>
		/// m_url and m_progID are only passed to the TDFileGenerator constructor in
		/// OnResultAvailable.
		/// </summary>
		private string m_url;
		private string m_progID;
		/// <summary>
		/// Null between searches. It is created on the first event result and set back to null
		/// after it is saved in OnProgress.
		/// </summary>
		private TDFileGenerator m_tdFileGenerator;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; base.Dispose is still called whether
			// or not disposing is true.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.d_startDate = new System.Windows.Forms.DateTimePicker();
            this.d_endDate = new System.Windows.Forms.DateTimePicker();
            this.d_startTime = new System.Windows.Forms.DateTimePicker();
            this.d_endTime = new System.Windows.Forms.DateTimePicker();
            this.d_btnSearch = new System.Windows.Forms.Button();
            this.d_label1 = new System.Windows.Forms.Label();
            this.d_label2 = new System.Windows.Forms.Label();
            this.d_radioTrack = new System.Windows.Forms.RadioButton();
            this.d_radioEvent = new System.Windows.Forms.RadioButton();
            this.d_groupBox1 = new System.Windows.Forms.GroupBox();
            this.d_radioCertificate = new System.Windows.Forms.RadioButton();
            this.d_radioAlarmText = new System.Windows.Forms.RadioButton();
            this.d_radioDataSize = new System.Windows.Forms.RadioButton();
            this.d_radioContinuousTimeline = new System.Windows.Forms.RadioButton();
            this.d_radioTimeline = new System.Windows.Forms.RadioButton();
            this.d_chkContact = new System.Windows.Forms.CheckBox();
            this.d_chkMotion = new System.Windows.Forms.CheckBox();
            this.d_groupBox2 = new System.Windows.Forms.GroupBox();
            this.d_chkRestricted = new System.Windows.Forms.CheckBox();
            this.d_lblNumEventsLimit = new System.Windows.Forms.Label();
            this.d_nudNumEventsLimit = new System.Windows.Forms.NumericUpDown();
            this.d_cbEventOrdering = new System.Windows.Forms.ComboBox();
            this.d_chkRemoteAlarmRecording = new System.Windows.Forms.CheckBox();
            this.d_chkVideoLossRecording = new System.Windows.Forms.CheckBox();
            this.d_chkMotionRecording = new System.Windows.Forms.CheckBox();
            this.d_chkAlarmRecording = new System.Windows.Forms.CheckBox();
            this.d_chkPreAlarmRecording = new System.Windows.Forms.CheckBox();
            this.d_chkBookmark = new System.Windows.Forms.CheckBox();
            this.d_chkRemoteAlarm = new System.Windows.Forms.CheckBox();
            this.d_chkOffline = new System.Windows.Forms.CheckBox();
            this.d_chkSystem = new System.Windows.Forms.CheckBox();
            this.d_chkVideoSignal = new System.Windows.Forms.CheckBox();
            this.d_chkRelay = new System.Windows.Forms.CheckBox();
            this.d_chkAudioRecorded = new System.Windows.Forms.CheckBox();
            this.d_chkProtected = new System.Windows.Forms.CheckBox();
            this.d_chkVideoRecorded = new System.Windows.Forms.CheckBox();
            this.d_chkVideoLoss = new System.Windows.Forms.CheckBox();
            this.d_textTimeout = new System.Windows.Forms.TextBox();
            this.d_label20 = new System.Windows.Forms.Label();
            this.d_chkFirstAndLast = new System.Windows.Forms.CheckBox();
            this.d_resultText = new System.Windows.Forms.TextBox();
            this.d_textTimelineGran = new System.Windows.Forms.TextBox();
            this.d_label21 = new System.Windows.Forms.Label();
            this.d_groupBoxTrack = new System.Windows.Forms.GroupBox();
            this.d_TrackList = new System.Windows.Forms.CheckedListBox();
            this.d_btnAll = new System.Windows.Forms.Button();
            this.d_btnNone = new System.Windows.Forms.Button();
            this.d_btnTrackOperations = new System.Windows.Forms.Button();
            this.d_FilterString = new System.Windows.Forms.TextBox();
            this.d_label25 = new System.Windows.Forms.Label();
            this.d_btnAuthentication = new System.Windows.Forms.Button();
            this.d_progressBarOperation = new System.Windows.Forms.ProgressBar();
            this.d_groupBox1.SuspendLayout();
            this.d_groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.d_nudNumEventsLimit)).BeginInit();
            this.d_groupBoxTrack.SuspendLayout();
            this.SuspendLayout();
            // 
            // d_startDate
            // 
            this.d_startDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.d_startDate.Location = new System.Drawing.Point(72, 8);
            this.d_startDate.Name = "d_startDate";
            this.d_startDate.Size = new System.Drawing.Size(88, 20);
            this.d_startDate.TabIndex = 1;
            // 
            // d_endDate
            // 
            this.d_endDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.d_endDate.Location = new System.Drawing.Point(72, 32);
            this.d_endDate.Name = "d_endDate";
            this.d_endDate.Size = new System.Drawing.Size(88, 20);
            this.d_endDate.TabIndex = 2;
            // 
            // d_startTime
            // 
            this.d_startTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.d_startTime.Location = new System.Drawing.Point(160, 8);
            this.d_startTime.Name = "d_startTime";
            this.d_startTime.Size = new System.Drawing.Size(88, 20);
            this.d_startTime.TabIndex = 3;
            // 
            // d_endTime
            // 
            this.d_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.d_endTime.Location = new System.Drawing.Point(160, 32);
            this.d_endTime.Name = "d_endTime";
            this.d_endTime.Size = new System.Drawing.Size(88, 20);
            this.d_endTime.TabIndex = 4;
            // 
            // d_btnSearch
            // 
            this.d_btnSearch.Location = new System.Drawing.Point(8, 199);
            this.d_btnSearch.Name = "d_btnSearch";
            this.d_btnSearch.Size = new System.Drawing.Size(120, 23);
            this.d_btnSearch.TabIndex = 55;
            this.d_btnSearch.Text = "Start Search";
            this.d_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // d_label1
            // 
            this.d_label1.Location = new System.Drawing.Point(8, 8);
            this.d_label1.Name = "d_label1";
            this.d_label1.Size = new System.Drawing.Size(56, 23);
            this.d_label1.TabIndex = 6;
            this.d_label1.Text = "Start Time";
            // 
            // d_label2
            // 
            this.d_label2.Location = new System.Drawing.Point(8, 32);
            this.d_label2.Name = "d_label2";
            this.d_label2.Size = new System.Drawing.Size(56, 23);
            this.d_label2.TabIndex = 7;
            this.d_label2.Text = "End Time";
            // 
            // d_radioTrack
            // 
            this.d_radioTrack.Checked = true;
            this.d_radioTrack.Location = new System.Drawing.Point(8, 12);
            this.d_radioTrack.Name = "d_radioTrack";
            this.d_radioTrack.Size = new System.Drawing.Size(128, 27);
            this.d_radioTrack.TabIndex = 41;
            this.d_radioTrack.TabStop = true;
            this.d_radioTrack.Text = "Track";
            // 
            // d_radioEvent
            // 
            this.d_radioEvent.Location = new System.Drawing.Point(8, 35);
            this.d_radioEvent.Name = "d_radioEvent";
            this.d_radioEvent.Size = new System.Drawing.Size(128, 27);
            this.d_radioEvent.TabIndex = 42;
            this.d_radioEvent.Text = "Event";
            // 
            // d_groupBox1
            // 
            this.d_groupBox1.Controls.Add(this.d_radioCertificate);
            this.d_groupBox1.Controls.Add(this.d_radioAlarmText);
            this.d_groupBox1.Controls.Add(this.d_radioDataSize);
            this.d_groupBox1.Controls.Add(this.d_radioContinuousTimeline);
            this.d_groupBox1.Controls.Add(this.d_radioTrack);
            this.d_groupBox1.Controls.Add(this.d_radioEvent);
            this.d_groupBox1.Controls.Add(this.d_radioTimeline);
            this.d_groupBox1.Location = new System.Drawing.Point(272, 0);
            this.d_groupBox1.Name = "d_groupBox1";
            this.d_groupBox1.Size = new System.Drawing.Size(144, 182);
            this.d_groupBox1.TabIndex = 43;
            this.d_groupBox1.TabStop = false;
            this.d_groupBox1.Text = "Search Type";
            // 
            // d_radioCertificate
            // 
            this.d_radioCertificate.Location = new System.Drawing.Point(8, 150);
            this.d_radioCertificate.Name = "d_radioCertificate";
            this.d_radioCertificate.Size = new System.Drawing.Size(128, 27);
            this.d_radioCertificate.TabIndex = 48;
            this.d_radioCertificate.Text = "Certificate";
            // 
            // d_radioAlarmText
            // 
            this.d_radioAlarmText.Location = new System.Drawing.Point(8, 126);
            this.d_radioAlarmText.Name = "d_radioAlarmText";
            this.d_radioAlarmText.Size = new System.Drawing.Size(128, 27);
            this.d_radioAlarmText.TabIndex = 46;
            this.d_radioAlarmText.Text = "Alarm Text";
            // 
            // d_radioDataSize
            // 
            this.d_radioDataSize.Location = new System.Drawing.Point(8, 103);
            this.d_radioDataSize.Name = "d_radioDataSize";
            this.d_radioDataSize.Size = new System.Drawing.Size(128, 27);
            this.d_radioDataSize.TabIndex = 45;
            this.d_radioDataSize.Text = "Data Size";
            // 
            // d_radioContinuousTimeline
            // 
            this.d_radioContinuousTimeline.Location = new System.Drawing.Point(8, 80);
            this.d_radioContinuousTimeline.Name = "d_radioContinuousTimeline";
            this.d_radioContinuousTimeline.Size = new System.Drawing.Size(128, 27);
            this.d_radioContinuousTimeline.TabIndex = 44;
            this.d_radioContinuousTimeline.Text = "ContinuousTimeline";
            // 
            // d_radioTimeline
            // 
            this.d_radioTimeline.Location = new System.Drawing.Point(8, 58);
            this.d_radioTimeline.Name = "d_radioTimeline";
            this.d_radioTimeline.Size = new System.Drawing.Size(128, 27);
            this.d_radioTimeline.TabIndex = 43;
            this.d_radioTimeline.Text = "Timeline";
            // 
            // d_chkContact
            // 
            this.d_chkContact.AutoSize = true;
            this.d_chkContact.Location = new System.Drawing.Point(8, 19);
            this.d_chkContact.Name = "d_chkContact";
            this.d_chkContact.Size = new System.Drawing.Size(98, 17);
            this.d_chkContact.TabIndex = 44;
            this.d_chkContact.Text = "Contact (Alarm)";
            // 
            // d_chkMotion
            // 
            this.d_chkMotion.AutoSize = true;
            this.d_chkMotion.Location = new System.Drawing.Point(8, 70);
            this.d_chkMotion.Name = "d_chkMotion";
            this.d_chkMotion.Size = new System.Drawing.Size(58, 17);
            this.d_chkMotion.TabIndex = 47;
            this.d_chkMotion.Text = "Motion";
            // 
            // d_groupBox2
            // 
            this.d_groupBox2.Controls.Add(this.d_chkRestricted);
            this.d_groupBox2.Controls.Add(this.d_lblNumEventsLimit);
            this.d_groupBox2.Controls.Add(this.d_nudNumEventsLimit);
            this.d_groupBox2.Controls.Add(this.d_cbEventOrdering);
            this.d_groupBox2.Controls.Add(this.d_chkRemoteAlarmRecording);
            this.d_groupBox2.Controls.Add(this.d_chkVideoLossRecording);
            this.d_groupBox2.Controls.Add(this.d_chkMotionRecording);
            this.d_groupBox2.Controls.Add(this.d_chkAlarmRecording);
            this.d_groupBox2.Controls.Add(this.d_chkPreAlarmRecording);
            this.d_groupBox2.Controls.Add(this.d_chkBookmark);
            this.d_groupBox2.Controls.Add(this.d_chkRemoteAlarm);
            this.d_groupBox2.Controls.Add(this.d_chkOffline);
            this.d_groupBox2.Controls.Add(this.d_chkSystem);
            this.d_groupBox2.Controls.Add(this.d_chkVideoSignal);
            this.d_groupBox2.Controls.Add(this.d_chkRelay);
            this.d_groupBox2.Controls.Add(this.d_chkAudioRecorded);
            this.d_groupBox2.Controls.Add(this.d_chkProtected);
            this.d_groupBox2.Controls.Add(this.d_chkVideoRecorded);
            this.d_groupBox2.Controls.Add(this.d_chkContact);
            this.d_groupBox2.Controls.Add(this.d_chkMotion);
            this.d_groupBox2.Controls.Add(this.d_chkVideoLoss);
            this.d_groupBox2.Location = new System.Drawing.Point(428, 0);
            this.d_groupBox2.Name = "d_groupBox2";
            this.d_groupBox2.Size = new System.Drawing.Size(313, 232);
            this.d_groupBox2.TabIndex = 46;
            this.d_groupBox2.TabStop = false;
            this.d_groupBox2.Text = "Filter Event Types";
            // 
            // d_chkRestricted
            // 
            this.d_chkRestricted.AutoSize = true;
            this.d_chkRestricted.Location = new System.Drawing.Point(8, 155);
            this.d_chkRestricted.Name = "d_chkRestricted";
            this.d_chkRestricted.Size = new System.Drawing.Size(74, 17);
            this.d_chkRestricted.TabIndex = 64;
            this.d_chkRestricted.Text = "Restricted";
            // 
            // d_lblNumEventsLimit
            // 
            this.d_lblNumEventsLimit.AutoSize = true;
            this.d_lblNumEventsLimit.Location = new System.Drawing.Point(5, 203);
            this.d_lblNumEventsLimit.Name = "d_lblNumEventsLimit";
            this.d_lblNumEventsLimit.Size = new System.Drawing.Size(119, 13);
            this.d_lblNumEventsLimit.TabIndex = 63;
            this.d_lblNumEventsLimit.Text = "Number of Events Limit:";
            // 
            // d_nudNumEventsLimit
            // 
            this.d_nudNumEventsLimit.Location = new System.Drawing.Point(130, 201);
            this.d_nudNumEventsLimit.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.d_nudNumEventsLimit.Name = "d_nudNumEventsLimit";
            this.d_nudNumEventsLimit.Size = new System.Drawing.Size(95, 20);
            this.d_nudNumEventsLimit.TabIndex = 62;
            this.d_nudNumEventsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // d_cbEventOrdering
            // 
            this.d_cbEventOrdering.Location = new System.Drawing.Point(8, 175);
            this.d_cbEventOrdering.Name = "d_cbEventOrdering";
            this.d_cbEventOrdering.Size = new System.Drawing.Size(217, 21);
            this.d_cbEventOrdering.TabIndex = 61;
            // 
            // d_chkRemoteAlarmRecording
            // 
            this.d_chkRemoteAlarmRecording.AutoSize = true;
            this.d_chkRemoteAlarmRecording.Location = new System.Drawing.Point(156, 138);
            this.d_chkRemoteAlarmRecording.Name = "d_chkRemoteAlarmRecording";
            this.d_chkRemoteAlarmRecording.Size = new System.Drawing.Size(144, 17);
            this.d_chkRemoteAlarmRecording.TabIndex = 60;
            this.d_chkRemoteAlarmRecording.Text = "Remote Alarm Recording";
            this.d_chkRemoteAlarmRecording.UseVisualStyleBackColor = true;
            // 
            // d_chkVideoLossRecording
            // 
            this.d_chkVideoLossRecording.AutoSize = true;
            this.d_chkVideoLossRecording.Location = new System.Drawing.Point(156, 121);
            this.d_chkVideoLossRecording.Name = "d_chkVideoLossRecording";
            this.d_chkVideoLossRecording.Size = new System.Drawing.Size(130, 17);
            this.d_chkVideoLossRecording.TabIndex = 59;
            this.d_chkVideoLossRecording.Text = "Video Loss Recording";
            this.d_chkVideoLossRecording.UseVisualStyleBackColor = true;
            // 
            // d_chkMotionRecording
            // 
            this.d_chkMotionRecording.AutoSize = true;
            this.d_chkMotionRecording.Location = new System.Drawing.Point(156, 104);
            this.d_chkMotionRecording.Name = "d_chkMotionRecording";
            this.d_chkMotionRecording.Size = new System.Drawing.Size(110, 17);
            this.d_chkMotionRecording.TabIndex = 58;
            this.d_chkMotionRecording.Text = "Motion Recording";
            this.d_chkMotionRecording.UseVisualStyleBackColor = true;
            // 
            // d_chkAlarmRecording
            // 
            this.d_chkAlarmRecording.AutoSize = true;
            this.d_chkAlarmRecording.Location = new System.Drawing.Point(156, 87);
            this.d_chkAlarmRecording.Name = "d_chkAlarmRecording";
            this.d_chkAlarmRecording.Size = new System.Drawing.Size(104, 17);
            this.d_chkAlarmRecording.TabIndex = 57;
            this.d_chkAlarmRecording.Text = "Alarm Recording";
            this.d_chkAlarmRecording.UseVisualStyleBackColor = true;
            // 
            // d_chkPreAlarmRecording
            // 
            this.d_chkPreAlarmRecording.AutoSize = true;
            this.d_chkPreAlarmRecording.Location = new System.Drawing.Point(156, 70);
            this.d_chkPreAlarmRecording.Name = "d_chkPreAlarmRecording";
            this.d_chkPreAlarmRecording.Size = new System.Drawing.Size(123, 17);
            this.d_chkPreAlarmRecording.TabIndex = 56;
            this.d_chkPreAlarmRecording.Text = "Pre-Alarm Recording";
            this.d_chkPreAlarmRecording.UseVisualStyleBackColor = true;
            // 
            // d_chkBookmark
            // 
            this.d_chkBookmark.AutoSize = true;
            this.d_chkBookmark.Location = new System.Drawing.Point(156, 36);
            this.d_chkBookmark.Name = "d_chkBookmark";
            this.d_chkBookmark.Size = new System.Drawing.Size(74, 17);
            this.d_chkBookmark.TabIndex = 54;
            this.d_chkBookmark.Text = "Bookmark";
            this.d_chkBookmark.UseVisualStyleBackColor = true;
            // 
            // d_chkRemoteAlarm
            // 
            this.d_chkRemoteAlarm.AutoSize = true;
            this.d_chkRemoteAlarm.Location = new System.Drawing.Point(156, 53);
            this.d_chkRemoteAlarm.Name = "d_chkRemoteAlarm";
            this.d_chkRemoteAlarm.Size = new System.Drawing.Size(92, 17);
            this.d_chkRemoteAlarm.TabIndex = 55;
            this.d_chkRemoteAlarm.Text = "Remote Alarm";
            this.d_chkRemoteAlarm.UseVisualStyleBackColor = true;
            // 
            // d_chkOffline
            // 
            this.d_chkOffline.AutoSize = true;
            this.d_chkOffline.Location = new System.Drawing.Point(156, 19);
            this.d_chkOffline.Name = "d_chkOffline";
            this.d_chkOffline.Size = new System.Drawing.Size(56, 17);
            this.d_chkOffline.TabIndex = 53;
            this.d_chkOffline.Text = "Offline";
            this.d_chkOffline.UseVisualStyleBackColor = true;
            // 
            // d_chkSystem
            // 
            this.d_chkSystem.AutoSize = true;
            this.d_chkSystem.Location = new System.Drawing.Point(8, 87);
            this.d_chkSystem.Name = "d_chkSystem";
            this.d_chkSystem.Size = new System.Drawing.Size(60, 17);
            this.d_chkSystem.TabIndex = 48;
            this.d_chkSystem.Text = "System";
            this.d_chkSystem.UseVisualStyleBackColor = true;
            // 
            // d_chkVideoSignal
            // 
            this.d_chkVideoSignal.AutoSize = true;
            this.d_chkVideoSignal.Location = new System.Drawing.Point(8, 53);
            this.d_chkVideoSignal.Name = "d_chkVideoSignal";
            this.d_chkVideoSignal.Size = new System.Drawing.Size(85, 17);
            this.d_chkVideoSignal.TabIndex = 46;
            this.d_chkVideoSignal.Text = "Video Signal";
            this.d_chkVideoSignal.UseVisualStyleBackColor = true;
            // 
            // d_chkRelay
            // 
            this.d_chkRelay.AutoSize = true;
            this.d_chkRelay.Location = new System.Drawing.Point(8, 36);
            this.d_chkRelay.Name = "d_chkRelay";
            this.d_chkRelay.Size = new System.Drawing.Size(53, 17);
            this.d_chkRelay.TabIndex = 45;
            this.d_chkRelay.Text = "Relay";
            this.d_chkRelay.UseVisualStyleBackColor = true;
            // 
            // d_chkAudioRecorded
            // 
            this.d_chkAudioRecorded.AutoSize = true;
            this.d_chkAudioRecorded.Location = new System.Drawing.Point(8, 121);
            this.d_chkAudioRecorded.Name = "d_chkAudioRecorded";
            this.d_chkAudioRecorded.Size = new System.Drawing.Size(103, 17);
            this.d_chkAudioRecorded.TabIndex = 50;
            this.d_chkAudioRecorded.Text = "Audio Recorded";
            // 
            // d_chkProtected
            // 
            this.d_chkProtected.AutoSize = true;
            this.d_chkProtected.Location = new System.Drawing.Point(156, 155);
            this.d_chkProtected.Name = "d_chkProtected";
            this.d_chkProtected.Size = new System.Drawing.Size(72, 17);
            this.d_chkProtected.TabIndex = 52;
            this.d_chkProtected.Text = "Protected";
            // 
            // d_chkVideoRecorded
            // 
            this.d_chkVideoRecorded.AutoSize = true;
            this.d_chkVideoRecorded.Checked = true;
            this.d_chkVideoRecorded.CheckState = System.Windows.Forms.CheckState.Checked;
            this.d_chkVideoRecorded.Location = new System.Drawing.Point(8, 104);
            this.d_chkVideoRecorded.Name = "d_chkVideoRecorded";
            this.d_chkVideoRecorded.Size = new System.Drawing.Size(103, 17);
            this.d_chkVideoRecorded.TabIndex = 49;
            this.d_chkVideoRecorded.Text = "Video Recorded";
            // 
            // d_chkVideoLoss
            // 
            this.d_chkVideoLoss.AutoSize = true;
            this.d_chkVideoLoss.Location = new System.Drawing.Point(8, 138);
            this.d_chkVideoLoss.Name = "d_chkVideoLoss";
            this.d_chkVideoLoss.Size = new System.Drawing.Size(78, 17);
            this.d_chkVideoLoss.TabIndex = 51;
            this.d_chkVideoLoss.Text = "Video Loss";
            // 
            // d_textTimeout
            // 
            this.d_textTimeout.Location = new System.Drawing.Point(112, 64);
            this.d_textTimeout.Name = "d_textTimeout";
            this.d_textTimeout.Size = new System.Drawing.Size(72, 20);
            this.d_textTimeout.TabIndex = 47;
            this.d_textTimeout.Text = "10000";
            // 
            // d_label20
            // 
            this.d_label20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.d_label20.Location = new System.Drawing.Point(8, 64);
            this.d_label20.Name = "d_label20";
            this.d_label20.Size = new System.Drawing.Size(56, 16);
            this.d_label20.TabIndex = 48;
            this.d_label20.Text = "Timeout:";
            this.d_label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // d_chkFirstAndLast
            // 
            this.d_chkFirstAndLast.Location = new System.Drawing.Point(192, 64);
            this.d_chkFirstAndLast.Name = "d_chkFirstAndLast";
            this.d_chkFirstAndLast.Size = new System.Drawing.Size(72, 40);
            this.d_chkFirstAndLast.TabIndex = 54;
            this.d_chkFirstAndLast.Text = "First and Last Only";
            // 
            // d_resultText
            // 
            this.d_resultText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.d_resultText.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.d_resultText.Location = new System.Drawing.Point(0, 240);
            this.d_resultText.Multiline = true;
            this.d_resultText.Name = "d_resultText";
            this.d_resultText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.d_resultText.Size = new System.Drawing.Size(897, 268);
            this.d_resultText.TabIndex = 51;
            this.d_resultText.WordWrap = false;
            // 
            // d_textTimelineGran
            // 
            this.d_textTimelineGran.Location = new System.Drawing.Point(112, 88);
            this.d_textTimelineGran.Name = "d_textTimelineGran";
            this.d_textTimelineGran.Size = new System.Drawing.Size(72, 20);
            this.d_textTimelineGran.TabIndex = 52;
            this.d_textTimelineGran.Text = "60";
            // 
            // d_label21
            // 
            this.d_label21.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.d_label21.Location = new System.Drawing.Point(8, 88);
            this.d_label21.Name = "d_label21";
            this.d_label21.Size = new System.Drawing.Size(112, 16);
            this.d_label21.TabIndex = 53;
            this.d_label21.Text = "Timeline Granularity:";
            this.d_label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // d_groupBoxTrack
            // 
            this.d_groupBoxTrack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.d_groupBoxTrack.Controls.Add(this.d_TrackList);
            this.d_groupBoxTrack.Controls.Add(this.d_btnAll);
            this.d_groupBoxTrack.Controls.Add(this.d_btnNone);
            this.d_groupBoxTrack.Location = new System.Drawing.Point(747, 0);
            this.d_groupBoxTrack.Name = "d_groupBoxTrack";
            this.d_groupBoxTrack.Size = new System.Drawing.Size(142, 172);
            this.d_groupBoxTrack.TabIndex = 47;
            this.d_groupBoxTrack.TabStop = false;
            this.d_groupBoxTrack.Text = "Filter Tracks";
            // 
            // d_TrackList
            // 
            this.d_TrackList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.d_TrackList.HorizontalScrollbar = true;
            this.d_TrackList.Location = new System.Drawing.Point(8, 16);
            this.d_TrackList.Name = "d_TrackList";
            this.d_TrackList.Size = new System.Drawing.Size(126, 124);
            this.d_TrackList.TabIndex = 0;
            // 
            // d_btnAll
            // 
            this.d_btnAll.Location = new System.Drawing.Point(6, 142);
            this.d_btnAll.Name = "d_btnAll";
            this.d_btnAll.Size = new System.Drawing.Size(56, 24);
            this.d_btnAll.TabIndex = 0;
            this.d_btnAll.Text = "All";
            this.d_btnAll.Click += new System.EventHandler(this.m_btnAll_Click);
            // 
            // d_btnNone
            // 
            this.d_btnNone.Location = new System.Drawing.Point(80, 142);
            this.d_btnNone.Name = "d_btnNone";
            this.d_btnNone.Size = new System.Drawing.Size(56, 24);
            this.d_btnNone.TabIndex = 1;
            this.d_btnNone.Text = "None";
            this.d_btnNone.Click += new System.EventHandler(this.m_btnNone_Click);
            // 
            // d_btnTrackOperations
            // 
            this.d_btnTrackOperations.Enabled = false;
            this.d_btnTrackOperations.Location = new System.Drawing.Point(755, 181);
            this.d_btnTrackOperations.Name = "d_btnTrackOperations";
            this.d_btnTrackOperations.Size = new System.Drawing.Size(136, 23);
            this.d_btnTrackOperations.TabIndex = 64;
            this.d_btnTrackOperations.Text = "Track Operations...";
            this.d_btnTrackOperations.Click += new System.EventHandler(this.m_btnTrackOperations_Click);
            // 
            // d_FilterString
            // 
            this.d_FilterString.Location = new System.Drawing.Point(112, 112);
            this.d_FilterString.Name = "d_FilterString";
            this.d_FilterString.Size = new System.Drawing.Size(120, 20);
            this.d_FilterString.TabIndex = 65;
            // 
            // d_label25
            // 
            this.d_label25.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.d_label25.Location = new System.Drawing.Point(8, 112);
            this.d_label25.Name = "d_label25";
            this.d_label25.Size = new System.Drawing.Size(80, 16);
            this.d_label25.TabIndex = 66;
            this.d_label25.Text = "StringFilter:";
            this.d_label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // d_btnAuthentication
            // 
            this.d_btnAuthentication.Location = new System.Drawing.Point(288, 199);
            this.d_btnAuthentication.Name = "d_btnAuthentication";
            this.d_btnAuthentication.Size = new System.Drawing.Size(120, 24);
            this.d_btnAuthentication.TabIndex = 69;
            this.d_btnAuthentication.Text = "Start Authentication";
            this.d_btnAuthentication.Click += new System.EventHandler(this.m_btnAuthentication_Click);
            // 
            // d_progressBarOperation
            // 
            this.d_progressBarOperation.Location = new System.Drawing.Point(144, 199);
            this.d_progressBarOperation.Name = "d_progressBarOperation";
            this.d_progressBarOperation.Size = new System.Drawing.Size(128, 23);
            this.d_progressBarOperation.Step = 1;
            this.d_progressBarOperation.TabIndex = 71;
            // 
            // MediaDatabaseForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(896, 507);
            this.Controls.Add(this.d_progressBarOperation);
            this.Controls.Add(this.d_FilterString);
            this.Controls.Add(this.d_textTimelineGran);
            this.Controls.Add(this.d_textTimeout);
            this.Controls.Add(this.d_btnAuthentication);
            this.Controls.Add(this.d_label25);
            this.Controls.Add(this.d_btnTrackOperations);
            this.Controls.Add(this.d_label21);
            this.Controls.Add(this.d_chkFirstAndLast);
            this.Controls.Add(this.d_label20);
            this.Controls.Add(this.d_label2);
            this.Controls.Add(this.d_label1);
            this.Controls.Add(this.d_btnSearch);
            this.Controls.Add(this.d_endTime);
            this.Controls.Add(this.d_startTime);
            this.Controls.Add(this.d_endDate);
            this.Controls.Add(this.d_startDate);
            this.Controls.Add(this.d_groupBox1);
            this.Controls.Add(this.d_groupBox2);
            this.Controls.Add(this.d_groupBoxTrack);
            this.Controls.Add(this.d_resultText);
            this.Name = "MediaDatabaseForm";
            this.Text = "Media Database";
            this.Load += new System.EventHandler(this.MediaDatabaseForm_Load);
            this.d_groupBox1.ResumeLayout(false);
            this.d_groupBox2.ResumeLayout(false);
            this.d_groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.d_nudNumEventsLimit)).EndInit();
            this.d_groupBoxTrack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Gives the text of a d_TrackList entry. A track with ID 7 named "Door" is listed as "[7]
        /// Door".
        /// </summary>
        public string TrackToString(Track track)
		{
			// A null track yields an empty string. Otherwise the format is "[TrackID] Name".
			if (track == null)
			{
				return "";
			}
			return "[" + track.TrackID + "] " + track.Name;
		}

		public ExtendedTreeNode DeviceNode
		{
			get
			{
				// Returns the stored node as is, with no copy or null check.
				return m_videoSource;
			}
		}

		/// <summary>
		/// The bar keeps the default 0–100 range, so a value outside it makes the ProgressBar Value
		/// setter throw. This method is shared by searches and authentication.
		/// </summary>
		private void UpdateProgressBar(int nValue)
		{
			d_progressBarOperation.Value = nValue;
			// A continuous timeline search keeps "Stop Search" at 100%, so it is ended only by the
			// user. Every other search flips the button back here.
			if( 100 == nValue && !m_bContinuous )
			{
				d_btnSearch.Text = "Start Search";
			}			
		}

		private Time64 FillTime(ref DateTimePicker date, ref DateTimePicker time)
		{
			// A Time64Class is created and used through its Time64 interface.
			Time64 time64 = (Time64)new Time64Class();
			// Takes the date from one picker and the clock time from the other, to whole seconds;
			// milliseconds are dropped. No time zone conversion is done before the value is
			// assigned to UTC.
			System.DateTime inputTime = new DateTime(date.Value.Year, date.Value.Month, date.Value.Day, time.Value.Hour, time.Value.Minute, time.Value.Second);
			// Example: a day from the date picker and 14:05:09.750 from the time picker give that
			// day at 14:05:09, stored as UTC unchanged.
			time64.UTC = inputTime;
			return time64;
		}

		private void FillIdentifierFilter(SearchSession searchSession)
		{
			// Identifiers from the previous search are cleared first. With no track checked, no
			// identifier filter is added.
			searchSession.ClearIdentifierFilter();
			// CheckedIndices are positions in d_TrackList, and they are used to index m_tracks.
			// This works only because OnTrackAvailable appends to both lists together, in the same
			// order.
			foreach (int i in d_TrackList.CheckedIndices)
			{
				// Example: with entries 0 and 2 checked, the TrackIDs of m_tracks[0] and
				// m_tracks[2] are added, in checked order.
				searchSession.AddIdentifierFilter(m_tracks[i].TrackID);
			}
		}

		private void FillEventFilter(SearchSession searchSession)
		{
			// Event types are cleared first so earlier checkbox states don't carry over. Each type
			// is added in its own try, so a type the session rejects is reported and the remaining
			// types are still added.
			searchSession.ClearEventFilter();
			// The blocks run in a fixed order, and that order is the order the types are added in.
			// With no box checked, the filter stays empty after the clear.
			try
			{
				if( d_chkContact.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_Contact);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkRelay.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_Relay);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}			
			try
			{
				if( d_chkVideoSignal.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_VideoSignal);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}			
			try
			{
				if( d_chkMotion.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_Motion);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}			
			try
			{
				if( d_chkSystem.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_System);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}			
			try
			{
				// Video Recorded is the only box checked by the designer, so an untouched form
				// filters on this one type.
				if( d_chkVideoRecorded.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_VideoRecorded);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}			
			try
			{
				if( d_chkAudioRecorded.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_AudioRecorded);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkVideoLoss.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_VideoLoss);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkProtected.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_Protected);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkOffline.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_Offline);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkBookmark.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_Bookmark);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkRemoteAlarm.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_RemoteAlarm);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkPreAlarmRecording.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_PreAlarmRecording);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkAlarmRecording.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_AlarmRecording);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkMotionRecording.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_MotionRecording);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkVideoLossRecording.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_VideoLossRecording);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}				
			try
			{
				if( d_chkRemoteAlarmRecording.Checked )
				{
					searchSession.AddEventFilter(EventTypeEnum.ET_RemoteAlarmRecording);
				}
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error calling AddEventFilter");
			}
            try {
                if (d_chkRestricted.Checked) {
                    // Restricted is the last type added. A failure here is reported like the
                    // others and ends the method.
                    searchSession.AddEventFilter(EventTypeEnum.ET_Restricted);
                }
            } catch (Exception exception) {
                Common.CheckException(exception, "Error calling AddEventFilter");
            }
		}

		private void OnTrackAvailable(SearchTypeEnum se, Track track, SearchSession searchSession)
		{
			Time64 st;
			String str;
			// A "Lobby" name becomes "Lobby" plus 30 blanks, 35 characters in all. PadRight never
			// cuts, so a 40-character name keeps all 40.
			String s = track.Name;
			// Fixed column widths (name 35, source 5, track 5, URL 30, start 30, end 30) line up
			// in the Courier New result box. Longer values push the later columns right.
			s = s.PadRight(35, ' ');
			str = s;
			s = track.SourceID.ToString();
			s = s.PadRight(5, ' ');
			str += s;
			s = track.TrackID.ToString();
			s = s.PadRight(5, ' ');
			str += s;
			// The URL gets the same padding rule, a 30-character column unless it is longer.
			s = track.SourceURL;
			s = s.PadRight(30, ' ');
			str += s;
			try
			{
				st = track.StartTime;
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error reading StartTime");
				// A start time that can't be read gets the same 30-blank padding as a missing one,
				// so the columns stay aligned.
				st = null;
			}
			if( st != null )
			{
				try
				{
					// The "fff" specifier adds milliseconds, which FillTime drops when building
					// search ranges.
					s = st.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff");
					s = s.PadRight(30, ' ');
					str += s;
				}
				catch( Exception )
				{
					s = "invalid start time";
					s = s.PadRight(30, ' ');
					str += s;
				}
			}
			else
			{
				// Thirty blanks stand in for a missing start time to keep the column width.
				str += "                              ";
			}
			try
			{
				st = track.EndTime;
			}
			catch( Exception exception )
			{
				Common.CheckException(exception, "Error reading EndTime");
				st = null;
			}
			if( st != null )
			{
				try
				{
					s = st.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff");
					s = s.PadRight(30, ' ');
					str += s;
				}
				catch( Exception )
				{
					s = "invalid end time";
					s = s.PadRight(30, ' ');
					str += s;
				}
			}
			else
			{
				// Thirty blanks stand in for a missing end time to keep the column width.
				str += "                              ";
			}
			// Media type slot 0 is always shown. Slot 1 is appended only when it is not MT_None,
			// giving e.g. "[MT_Video + MT_Audio]".
			s = "[" + track.get_MediaType(0).ToString();
			// get_MediaType is the indexed property accessor. Only slots 0 and 1 are read.
			if(track.get_MediaType(1) != MediaTypeEnum.MT_None)
			{
				s += " + " + track.get_MediaType(1).ToString();
			}
			s += "]";
			str += s;
			str += Environment.NewLine;
			// Each track reassigns the whole Text, adding one line per track.
			d_resultText.Text += str;
			// m_tracks and d_TrackList must grow in step. FillIdentifierFilter maps a checked list
			// position straight to the track at that index.
			m_tracks.Add(track);
			d_TrackList.Items.Add(TrackToString(track));
			// Track operations are enabled once at least one track is listed.
			d_btnTrackOperations.Enabled = true;
		}

		private void OnResultAvailable(SearchTypeEnum se, SearchResult result, SearchSession searchSession)
		{
			String s = result.TrackID + "\t";
			s += result.Text + "\t";
            s += result.EventType.ToString() + "\t";
            // "tt" appends the AM/PM designator after a 24-hour HH, so 14:05 shows as
            // "14:05:09.750 PM".
            s += result.StartTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\t";
			// With no end time the column is left out, not blanked, so later fields on that line
			// shift one tab left.
			if (result.EndTime != null)
			{
                s += result.EndTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\t";
			}
            try {
                // Reading AlgorithmID can throw. The line then ends in "Unknown" instead of losing
                // the whole result.
                s += result.AlgorithmID;
            } catch (Exception exception) {
                Common.CheckException(exception, "Error reading AlgorithmID");
                s += "Unknown";
            }
			s += Environment.NewLine;
			d_resultText.Text += s;

			// Only event searches feed the generator, even though other result handlers see
			// SearchResult objects too.
			if (SearchTypeEnum.ST_Event == se)
			{
				// The generator is created on the first event result of a search. It collects
				// every event result until OnProgress saves it at 100%.
				if (m_tdFileGenerator == null)
				{
					// The generator lives across callbacks through the field. OnProgress relies on
					// it being non-null to know there is something to save.
					m_tdFileGenerator = new TDFileGenerator(m_url, m_progID);
				}
				m_tdFileGenerator.AddSearchResult(result);
			}
		}

        void OnTimelineAvailable(SearchTypeEnum Type, Ixdalin.VideoSDK.GCALib.ITimeline pResult, SearchSession pSearchSession)
        {
            // The interface result is cast to Timeline so the overload below can read its rows and
            // cells.
            OnTimelineAvailable(Type, (Timeline)pResult, pSearchSession);
        }

		private void OnTimelineAvailable(SearchTypeEnum eType, Timeline piResult, SearchSession searchSession)
		{
			TimelineRowInfo timelineRowInfoPtr;

			String s = "TIMELINE SEARCH RESULTS";
			s += Environment.NewLine;
			s += Environment.NewLine;
			// The header uses the timeline's own start and end, which can differ from the picker
			// range.
			s += "START: " + piResult.StartTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff") + Environment.NewLine;
			s += "END:   " + piResult.EndTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff") + Environment.NewLine;
			s += "ROWS:  " + piResult.RowCount + " ";
			s += "COLUMNS: " + piResult.ColCount + " ";
            s += "GRANULARITY: " + piResult.Granularity + " sec" + Environment.NewLine;
			s += Environment.NewLine;
			// Rows and columns are 1-based. Each cell prints "X" when set and "-" otherwise, one
			// character per granularity step.
			for( int i = 1; i <= piResult.RowCount; i++ )
			{
				// Example row: row 1 for track 4 starts "1:    4   ", then the event type padded
				// to 18, then one X or - per column, such as "XX--X".
				timelineRowInfoPtr = (TimelineRowInfo)piResult.get_TimelineInfo(i);
				String str = i + ":";
				str = str.PadRight(5, ' ');
				s += str;
				str = " " + timelineRowInfoPtr.TrackID;
				str = str.PadRight(5, ' ');
				s += str;
				str = timelineRowInfoPtr.EventType.ToString();
				str = str.PadRight(18, ' ');
				s += str;				
				for( int j = 1; j <= piResult.ColCount; j++ )
				{
					// GetCell takes the same 1-based row and column indices as the loops.
					if(piResult.GetCell(i, j) )
					{
						s += "X";
					}
					else
					{
						s += "-";
					}
				}
				s += Environment.NewLine;
			}
			// The timeline replaces the whole result text; other search types append to it.
			d_resultText.Text = s;
		}

		private void OnDataSizeResultAvailable(SearchTypeEnum Type, DataSizeResult Result, SearchSession SearchSession)
		{
			// The line is tab-separated: track, start, optional end, size, result code. Leaving
			// out a missing end time shifts the size one column left, as in OnResultAvailable.
			String s = Result.TrackID + "\t";
            s += Result.StartTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t";
			if( Result.EndTime != null )
			{
                s += Result.EndTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t";
			}
			s += Result.DataSize + "\t";
			// ResultCode is printed as given, with no mapping to text.
			s += Result.ResultCode;
			s += Environment.NewLine;
			d_resultText.Text += s;
		}

        void OnAlarmTextResultAvailable(SearchTypeEnum Type, SearchResult Result, SearchSession SearchSession) {
			// Same tab layout as the data size line. The result text comes after the times.
			String s = Result.TrackID + "\t";
            s += Result.StartTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t";
			if(Result.EndTime != null )
			{
                s += Result.EndTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t";
			}
			s += Result.Text;
			// Results without ISearchResult2 get no extension column.
			Ixdalin.VideoSDK.GCALib.ISearchResult2 iResult2 = Result as Ixdalin.VideoSDK.GCALib.ISearchResult2;
			if (null != iResult2)
			{
				if (iResult2.DataSize > 0)
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					// Each byte becomes the char with the same code, with no text decoding. Bytes
					// above 127 map to Latin-1 characters.
					foreach (byte b in iResult2.Data)
					{
						sb.AppendFormat("{0}", (char)b);
					}
					// A tab separates the extension from the result text, so it forms one more
					// column.
					s += "\t" + sb.ToString();
				}
				else
				{
					s += "\t(no extension)";
				}
			}
			s += Environment.NewLine;
			d_resultText.Text += s;
		}

        void OnCertificateAvailable( SearchTypeEnum se, SearchResult result, SearchSession searchSession )
        {
            // Certificates arrive as alarm-text results. Any other event type is ignored here.
            if( result.EventType == EventTypeEnum.ET_AlarmText )
            {
                // Without ISearchResult2, or with an empty payload, nothing is printed for this
                // result.
                Ixdalin.VideoSDK.GCALib.ISearchResult2 iResult2 = result as Ixdalin.VideoSDK.GCALib.ISearchResult2;
                if( null != iResult2 )
                {
                    if( iResult2.DataSize > 0 )
                    {
                        // The data is copied into a managed byte array for the X509Certificate2
                        // constructor.
                        byte[] certData = new byte[iResult2.DataSize];
                        // Bytes are read one by one through the Data property, DataSize times.
                        for( int i = 0; i < iResult2.DataSize; i++)
                        {
                            certData[i] = iResult2.Data[i];
                        }
                        try
                        {
                            // The X509Certificate2 constructor throws when the bytes are not a
                            // certificate it can read. The catch below reports that.
                            X509Certificate2 cert = new X509Certificate2(certData);
                            // The header line carries the result's UTC timestamp, while NotBefore
                            // and NotAfter further down are printed in local time as
                            // X509Certificate2 returns them.
                            d_resultText.Text += "Found certificate on track " + result.TrackID + " with timestamp: " + result.StartTime.UTC.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            d_resultText.Text += Environment.NewLine;
                            d_resultText.Text += "\t Issuer: " + cert.Issuer.ToString();
                            d_resultText.Text += Environment.NewLine;
                            d_resultText.Text += "\t Subject: " + cert.Subject.ToString();
                            d_resultText.Text += Environment.NewLine;
                            // GetKeyAlgorithm returns the key algorithm as an OID string, and
                            // GetPublicKeyString returns the key as hex text.
                            d_resultText.Text += "\t Key Algorithm: " + cert.GetKeyAlgorithm();
                            d_resultText.Text += Environment.NewLine;
                            d_resultText.Text += "\t Signature Algorithm: " + cert.SignatureAlgorithm.FriendlyName + "; Value = " + cert.SignatureAlgorithm.Value;
                            d_resultText.Text += Environment.NewLine;
                            d_resultText.Text += "\t Public Key: " + cert.GetPublicKeyString();
                            d_resultText.Text += Environment.NewLine;
                            d_resultText.Text += "\t Valid from " + cert.NotBefore.ToString() + " to " + cert.NotAfter.ToString();
                            d_resultText.Text += Environment.NewLine;
                        }
                        catch(Exception exception)
                        {
                            // A payload that fails to parse is reported for that result only.
                            // Later results are still handled.
                            Common.CheckException(exception, "Error reading certificate information");
                        }
                    }
                }
            }
        }

		private void OnProgress(int progress, SearchSession searchSession)
		{
			// The bar is updated before the 100% check, so UpdateProgressBar has already reset the
			// caption for non-continuous searches by the time the messages below are added.
			UpdateProgressBar(progress);
			// At 100% the session is checked to see whether it delivered everything or stopped
			// early.
			if (100 == progress)
			{
				if( searchSession.IsComplete )
				{
					// No line break follows either message, so text added later continues on the
					// same line.
					d_resultText.Text += "Search Session results complete";
				}
				else
				{
					d_resultText.Text += "Search Session results are not complete";
				}
				// At 100% the collected event results are written to the .td folder of the
				// settings, which is created when missing. The generator is dropped, so the next
				// search starts empty.
				if (m_tdFileGenerator != null)
				{
					System.IO.Directory.CreateDirectory(m_tdSaveDirectory);
					m_tdFileGenerator.Save(m_tdSaveDirectory);
					m_tdFileGenerator = null;
				}
			}
		}

		private void m_btnAll_Click(object sender, System.EventArgs e)
		{
			// Checks every entry, so the next search's identifier filter includes every listed
			// track.
			for(int i = 0; i < d_TrackList.Items.Count; i++)
			{
				d_TrackList.SetItemChecked(i, true);
			}
		}

		private void m_btnNone_Click(object sender, System.EventArgs e)
		{
			// Unchecks every entry; m_tracks and the list items themselves are kept.
			for(int i = 0; i < d_TrackList.Items.Count; i++)
			{
				d_TrackList.SetItemChecked(i, false);
			}
		}

		private void m_btnSearch_Click(object sender, System.EventArgs e)
		{
			bool bStart = false;
			// The caption is logged before it changes, recording whether this click starts or
			// stops a search.
			MainForm.s_mainForm.LogUserMessage("MediaDatabaseForm", "m_btnSearch_Click", d_btnSearch.Text, 1);
			// The bar is reset on both start and stop clicks.
			UpdateProgressBar(0);
			// The button caption doubles as the search state. Changing the "Start Search" text
			// anywhere breaks this comparison.
			if( "Start Search" == d_btnSearch.Text )
			{
				m_bContinuous = false;
				// Both ends are built the way FillTime builds them, date from one picker and clock
				// time from the other, to whole seconds.
				DateTime endT = new DateTime(d_endDate.Value.Year, d_endDate.Value.Month, d_endDate.Value.Day, d_endTime.Value.Hour, d_endTime.Value.Minute, d_endTime.Value.Second);
				DateTime startT = new DateTime(d_startDate.Value.Year, d_startDate.Value.Month, d_startDate.Value.Day, d_startTime.Value.Hour, d_startTime.Value.Minute, d_startTime.Value.Second);
				TimeSpan span = endT.Subtract(startT);
				// One 128th of the searched span, in seconds. For a span of one day, 86400 / 128 =
				// 675, so a granularity of 60 would be raised to 675. For one hour, 3600 / 128 =
				// 28.125, so 60 stays unchanged.
				double granularity = span.TotalSeconds / 128;
				if( d_radioContinuousTimeline.Checked )
				{				
					// Only the continuous timeline raises the entered granularity. This keeps the
					// span at no more than about 128 granularity steps. The "##" format rounds to
					// whole seconds, so 28.125 would show as "28".
					int nGranularity;
					// Text that does not parse is also replaced. With a one-day span, "abc"
					// becomes "675". With a one-hour span, the default "60" is kept.
					if( !Int32.TryParse(d_textTimelineGran.Text, out nGranularity) || nGranularity < granularity )
					{
						d_textTimelineGran.Text = granularity.ToString("##");
					}
				}
				// The caption is switched before the search starts. It is restored below when no
				// search could be started.
				d_btnSearch.Text = "Stop Search";
				// Radio buttons in one group box exclude each other, and Track starts checked. If
				// none were checked, bStart would stay false and the caption would revert below.
				if( d_radioTrack.Checked )
				{
					bStart = StartTrackSearch();
				}
				else if( d_radioEvent.Checked )
				{
					bStart = StartEventSearch();
				}
				else if( d_radioTimeline.Checked )
				{					
					bStart = StartTimelineSearch();
				}
				else if( d_radioContinuousTimeline.Checked )
				{
					// The flag is set before the search starts, so a 100% report from it already
					// sees continuous mode.
					m_bContinuous = true;
					bStart = StartTimelineSearch();
				}
				else if( d_radioDataSize.Checked )
				{
					bStart = StartDataSizeSearch();
				}
				else if( d_radioAlarmText.Checked )
				{
					bStart = StartAlarmTextSearch();
				}
				else if( d_radioCertificate.Checked )
				{
					bStart = StartCertificateSearch();
				}
				// A failed start leaves the caption as "Start Search", so the next click tries to
				// start again rather than stop.
				if( !bStart )
				{
					d_btnSearch.Text = "Start Search";
				}
			}
			else
			{
                // Every session still held is stopped, whichever kind was started. The fields keep
                // their sessions after Stop.
                if (null != d_trackSearchSession)
                {
                    d_trackSearchSession.Stop();
                }
                if (null != d_eventSearchSession)
                {
                    d_eventSearchSession.Stop();
                }
                if (null != d_timelineSearchSession)
                {
                    d_timelineSearchSession.Stop();
                }
                if (null != d_dataSizeSearchSession)
                {
                    d_dataSizeSearchSession.Stop();
                }
                if (null != d_alarmTextSearchSession)
                {
                    d_alarmTextSearchSession.Stop();
                }
                if (null != d_certificateSearchSession)
                {
                    d_certificateSearchSession.Stop();
                }
				// The caption resets right away on stop, without waiting for a final progress
				// report.
				d_btnSearch.Text = "Start Search";
			}
		}

		private void m_btnTrackOperations_Click(object sender, System.EventArgs e)
		{
			// The button caption is logged as the user action text.
			MainForm.s_mainForm.LogUserMessage("MediaDatabaseForm", "m_btnTrackOperations_Click", d_btnTrackOperations.Text, 1);
			// The dialog is made anew each time, so it lists the tracks of the latest track search.
			// OnMDBProgress routes track operation progress to this instance.
			if (m_SelectTrackForm != null)
			{
				m_SelectTrackForm.Dispose();
			}
			m_SelectTrackForm = new SelectTrackForm(this);
			// ShowDialog blocks until the dialog closes. The instance stays in m_SelectTrackForm
			// afterwards, so OnMDBProgress can still reach it.
			m_SelectTrackForm.ShowDialog();
		}

		private void OnMDBProgress(int nTransactionId, int ProgressPercent, Ixdalin.VideoSDK.VideoSdkHresultEnum enStatus)
		{
			// Only two operations are tracked: the authentication and the most recent track
			// operation. Protect, unprotect, erase, restrict and unrestrict all overwrite the same
			// ID. Progress from an earlier track operation is therefore ignored once a newer one
			// starts.
			if ((nTransactionId != m_nPATransactionId) && (nTransactionId != m_nPTTransactionId))
			{
				// Both IDs start at 0 before any operation has been issued.
				return; // This progress notification is not for us - we have never issued an operation yet with this transactionID
			}

			if( Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_Success == enStatus )
			{
				// The track ID is tested first, so if both fields held the same ID, progress would
				// go to the track dialog.
				if (m_nPTTransactionId == nTransactionId)
				{
					// Track operation progress goes to the track dialog, not to this form's
					// progress bar.
					m_SelectTrackForm.Progress(ProgressPercent);
				}
				else if (m_nPATransactionId == nTransactionId)
				{
					// Because UpdateProgressBar is shared, authentication reaching 100 also sets
					// the search caption back to "Start Search", unless a continuous timeline is
					// flagged.
					UpdateProgressBar(ProgressPercent);
					if( 100 == ProgressPercent )
					{
						d_btnAuthentication.Text = "Start Authentication";
						String strErrorText; 
						strErrorText = "Authentication completed successfully."; 
						MainForm.s_mainForm.InfoMessage("MediaDatabaseForm", "Info", strErrorText, true);
					}
				}
			}
			else
			{
				// Any status not listed below keeps this generic text. A failure from either
				// tracked operation is reported the same way.
				String strErrorText = "Undefined error."; 
				// A failure leaves the authentication caption unchanged; only a 100% success or a
				// click resets it.
				switch(enStatus)
				{
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_DeviceNotReachableError:
						strErrorText = "Unable to contact the device."; 
						break; 
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_PendingConnectionAttemptError: 
						strErrorText = "A connection attempt is already pending for this device."; 
						break; 
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_DeviceVersionUnsupportedError:
						strErrorText = "Device is not compatible with Video SDK."; 
						break;  
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_TimeoutError:
						strErrorText = "Communication to the device timed out."; 
						break; 			
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_AccessDeniedError:
						strErrorText = "No access rights for this operation."; 
						break; 			
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_DeviceCommunicationFailedError:
						strErrorText = "An error occurred while communicating to device."; 
						break; 
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_NoTrackFoundError:
						strErrorText = "No track was found for given time range."; 
						break;
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_NotSupportedError:
						strErrorText = "The media database does not support authentication."; 
						break;
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_AuthenticationFailedError:
						strErrorText = "The authenticity could not be verified."; 
						break;
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_DataCorruptionError:
						strErrorText = "Corrupted data was encountered during an operation."; 
						break;
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_FileOpenError:
						strErrorText = "A failure occurred while opening a file."; 
						break; 
					case Ixdalin.VideoSDK.VideoSdkHresultEnum.XS_HR_FileEOFError:
						strErrorText = "Unexpected end of file was reached."; 
						break; 
				}   
				// The message names this form as the source, whichever of the two operations
				// failed.
				MainForm.s_mainForm.ErrorMessage("MediaDatabaseForm", "Error", strErrorText, true);
			}
		}

		private void m_btnAuthentication_Click(object sender, System.EventArgs e)
		{
			// The caption is the authentication state, as with the search button.
			if( "Start Authentication" == d_btnAuthentication.Text )
			{
				try
				{
					// The bar is zeroed before the call, so a thrown call still leaves it at 0.
					UpdateProgressBar(0);
					// Authentication covers the range from the form's start and end pickers.
					// Progress and the final result arrive in OnMDBProgress under the returned
					// transaction ID.
					m_nPATransactionId = m_mediaDatabase.PerformAuthentication(FillTime(ref d_startDate, ref d_startTime), FillTime(ref d_endDate, ref d_endTime));
					// This runs only after PerformAuthentication returned an ID. A thrown call
					// leaves the caption at "Start Authentication".
					d_btnAuthentication.Text = "Stop Authentication";
				}
				catch( Exception exception )
				{
					Common.CheckException(exception, "Error calling PerformAuthentication");
				}
			}
			else
			{
				try
				{
					// Cancels by the last stored authentication ID. The field is not cleared, so
					// late progress under that ID is still routed to the bar.
					m_mediaDatabase.CancelOperation(m_nPATransactionId);
					UpdateProgressBar(0);
				}
				catch( Exception exception )
				{
					Common.CheckException(exception, "Error calling CancelOperation");
				}
				// The caption is reset even when CancelOperation throws.
				d_btnAuthentication.Text = "Start Authentication";
			}
		}

        /// <summary>
        /// Starts protection of the track over the form's start and end range. The result is true
        /// only when the call returned a transaction ID. The operation itself then runs on, with
        /// progress reported through OnMDBProgress.
        /// </summary>
        public bool ProtectTrack(int nTrackID, int nOccurence)
        {
            // nOccurence is passed through to the database call unchanged.
            bool bStartProtectTrackOp = false;
            try {
                // Both times are built from this form's pickers when the call is made, not when
                // the dialog opened. Storing the ID here replaces any earlier track operation ID.
                m_nPTTransactionId = m_mediaDatabase.ProtectTrack(nTrackID, FillTime(ref d_startDate, ref d_startTime), FillTime(ref d_endDate, ref d_endTime), nOccurence);
                bStartProtectTrackOp = true;
            } catch (Exception exception) {
                Common.CheckException(exception, "Error calling ProtectTrack");
            }
            return bStartProtectTrackOp;
        }

        /// <summary>
        /// Same contract as ProtectTrack, removing protection over the form's range.
        /// </summary>
        public bool UnprotectTrack(int nTrackID,  int nOccurence)
        {
            bool bStartProtectTrackOp = false;
            try {
                // Uses the same range and the same ID field as ProtectTrack.
                m_nPTTransactionId = m_mediaDatabase.UnprotectTrack(nTrackID, FillTime(ref d_startDate, ref d_startTime), FillTime(ref d_endDate, ref d_endTime), nOccurence);
                bStartProtectTrackOp = true;
            } catch (Exception exception) {
                Common.CheckException(exception, "Error calling UnprotectTrack");
            }
            return bStartProtectTrackOp;
        }

        /// <summary>
        /// Same contract as ProtectTrack, erasing over the form's range.
        /// </summary>
        public bool EraseTrack(int nTrackID, int nOccurence)
        {
            bool bStartProtectTrackOp = false;
            try {
                // Erasing shares the ID field with protection, so only the newest of these reports
                // progress.
                m_nPTTransactionId = m_mediaDatabase.EraseTrack(nTrackID, FillTime(ref d_startDate, ref d_startTime), FillTime(ref d_endDate, ref d_endTime), nOccurence);
                bStartProtectTrackOp = true;
            } catch (Exception exception) {
                Common.CheckException(exception, "Error calling EraseTrack");
            }
            return bStartProtectTrackOp;
        }

        /// <summary>
        /// The range comes from the caller's pickers, not this form's. A database without
        /// IMediaDatabase2 makes the cast throw, which is caught and returns false.
        /// </summary>
        public bool RestrictPartOfTrack(int nTrackID, int nOccurence, ref DateTimePicker startDate, ref DateTimePicker startTime, ref DateTimePicker endDate, ref DateTimePicker endTime)
        {
            bool bRestrictTrackStarted = false;
            try
            {
                // The two time pairs are passed by ref only to satisfy FillTime's signature.
                // FillTime reads them and does not replace them.
                m_nPTTransactionId = ((Ixdalin.VideoSDK.GCALib.IMediaDatabase2)(m_mediaDatabase)).RestrictTrack(nTrackID, FillTime(ref startDate, ref startTime), FillTime(ref endDate, ref endTime), nOccurence);
                bRestrictTrackStarted = true;
            }
            catch(Exception exception)
            {
                Common.CheckException(exception, "Error calling RestrictPartOfTrack");
            }
            return bRestrictTrackStarted;
        }

        /// <summary>
        /// Same contract as RestrictPartOfTrack, lifting the restriction.
        /// </summary>
        public bool UnrestrictPartOfTrack(int nTrackID, int nOccurence, ref DateTimePicker startDate, ref DateTimePicker startTime, ref DateTimePicker endDate, ref DateTimePicker endTime)
        {
            bool bUnrestrictTrackStarted = false;
            try
            {
                // Shares m_nPTTransactionId with every other track operation.
                m_nPTTransactionId = ((Ixdalin.VideoSDK.GCALib.IMediaDatabase2)(m_mediaDatabase)).UnrestrictTrack(nTrackID, FillTime(ref startDate, ref startTime), FillTime(ref endDate, ref endTime), nOccurence);
                bUnrestrictTrackStarted = true ;
            }
            catch(Exception exception)
            {
                Common.CheckException(exception, "Error calling UnrestrictPartOfTrack");
            }
            return bUnrestrictTrackStarted;
        }

        private void MediaDatabaseForm_Load(object sender, EventArgs e)
        {
            // Clear the SelectTrackForm instance (for maximum GC performance).
            m_SelectTrackForm = null;

            // Clearing first keeps the entries from doubling if Load runs again.
            d_cbEventOrdering.Items.Clear();
            // Example: a member named "XY_Value" shows as "Value". A name of exactly three
            // characters would show as an empty entry.
            foreach (EventOrderingEnum item in Enum.GetValues(typeof(EventOrderingEnum))) {
                // The first three characters of each enum name are dropped for display. Items
                // follow Enum.GetValues order, which is sorted by value, so index 0 is the lowest
                // value.
                d_cbEventOrdering.Items.Add(item.ToString().Substring(3));
            }

            // Preselects the first entry, the lowest enum value, so the box never starts with no
            // selection.
            d_cbEventOrdering.SelectedIndex = 0;
        }
	}
}
