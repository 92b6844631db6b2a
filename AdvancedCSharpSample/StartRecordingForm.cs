/*
 * Collects the settings for a recording: file name, format, size limit, file count, password,
 * comment, and a start/end window for playback. When the dialog closes with OK, it checks them,
 * applies them to the MediaFileWriterClass passed in, and starts recording. The closing handler
 * runs in stages: validate, set the time window and size limit, set format/count/password, call
 * StartRecording, then read values back. Each stage runs only if no earlier one set e.Cancel, so a
 * failure keeps the dialog open with focus on a related field. The format radio handlers keep the
 * file name's extension in step with the chosen format.
 */
using System;
using System.Windows.Forms;
using Ixdalin.VideoSDK.MediaDatabase;
using Ixdalin.VideoSDK.GCALib;
using System.IO;

namespace AdvancedCSharpSample
{
    public partial class StartRecordingForm : Form
    {
        /// <summary>
        /// Writer owned by the caller; it is only configured and started from the closing handler.
        /// </summary>
        private MediaFileWriterClass m_mfWriter;
        /// <summary>
        /// Folder used to complete bare or unreachable file names; starts as the local application
        /// data folder and follows the folder of each file picked in the save dialog.
        /// </summary>
        private string m_strCurdir;
        /// <summary>
        /// Last extension seen while MPEG was selected; empty until then, and reused when MPEG is
        /// selected again.
        /// </summary>
        private string m_strLastMPGExt;

        // C'tor
        public StartRecordingForm(MediaFileWriterClass mfWriter)
        {
            m_mfWriter = mfWriter;
            InitializeComponent();
            // The FileName setter and the "..." button both depend on this folder, so it must be
            // set before callers assign FileName.
            m_strCurdir = Environment.
                          GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            m_strLastMPGExt = "";
        }

        private void m_rbVideoSDK_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck, so only the checked case acts.
            if (m_rbISOMP4.Checked)      // VideoSDK media file format
            {
                m_gbFormat.Enabled = true;
                // The extension is replaced only when a name part exists, e.g. "C:\rec\cam.wmv"
                // becomes "C:\rec\cam.mp4", while "C:\rec\" is left alone.
                if (Path.GetFileNameWithoutExtension(m_tbFileName.Text).Trim().Length != 0)
                {
                    m_tbFileName.Text = Path.ChangeExtension(m_tbFileName.Text, ".mp4");
                }
            }
        }

        private void m_rbMPEG_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rbMPEG.Checked)      // MPEG file format
            {
                // For example, after a ".mpg" file was used, reselecting MPEG restores ".mpg";
                // otherwise ".mp4" is used.
                string newExt = (m_strLastMPGExt.Length != 0) ? m_strLastMPGExt : ".mp4";
                // The format properties group is enabled only for MP4/ISO.
                m_gbFormat.Enabled = false;
                if (Path.GetFileNameWithoutExtension(m_tbFileName.Text).Trim().Length != 0)
                {
                    m_tbFileName.Text = Path.ChangeExtension(m_tbFileName.Text, newExt);
                }
            }
            else
            {
                // Runs when MPEG is being unchecked and captures its current extension; the
                // comparison is case-sensitive, so ".MPG" is not remembered.
                string tmpExt = Path.GetExtension(m_tbFileName.Text);
                if (tmpExt == ".mpg" || tmpExt == ".mp2" || tmpExt == ".mp4")
                {
                    m_strLastMPGExt = tmpExt;
                }
            }
        }

        private void m_rbASF_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rbASF.Checked)      // ASF file format
            {
                m_gbFormat.Enabled = false;
                if (Path.GetFileNameWithoutExtension(m_tbFileName.Text).Trim().Length != 0)
                {
                    // ASF always gets ".wmv".
                    m_tbFileName.Text = Path.ChangeExtension(m_tbFileName.Text, ".wmv");
                }
            }
        }

        private void m_rbLive_CheckedChanged(object sender, EventArgs e)
        {
            // The time window only applies to playback, matching the designer's default of Live
            // with the time group disabled.
            m_gbTime.Enabled = false;
        }

        private void m_rbPlayback_CheckedChanged(object sender, EventArgs e)
        {
            m_gbTime.Enabled = true;
        }

        private void m_btnSelectFiles_Click(object sender, EventArgs e)
        {
            // With a blank name, the save dialog opens with its own default name.
            if (m_tbFileName.Text.Trim().Length != 0)
            {
                // A bare name gives an empty directory, which does not exist, so "cam.mp4" becomes
                // the same name inside m_strCurdir.
                if (!Directory.Exists(Path.GetDirectoryName(m_tbFileName.Text)))
                {
                    m_tbFileName.Text = Path.Combine(m_strCurdir, Path.GetFileName(m_tbFileName.Text));
                }
                m_sfdSetFileName.FileName = m_tbFileName.Text.Trim();
            }
            // MP4/ISO and MPEG both default to "mp4", and ASF defaults to "wmv".
            m_sfdSetFileName.DefaultExt = m_rbISOMP4.Checked ? "mp4"
                                        : ( m_rbMPEG.Checked ? "mp4" : "wmv" );
            // The MPEG filter "*.mp*" admits .mpg, .mp2 and .mp4 alike.
            String filter = m_rbISOMP4.Checked ? "MP4/ISO Media Files|*.mp4" : (m_rbMPEG.Checked ? "MPEG ActiveX Files|*.mp*" : "Advanced System Format|*.wm*");
            m_sfdSetFileName.Filter = filter;
            m_sfdSetFileName.Title = "Set Media File Name";
            if (m_sfdSetFileName.ShowDialog().Equals(DialogResult.OK))
            {
                m_tbFileName.Text = m_sfdSetFileName.FileName;
                // Later bare names resolve into the folder chosen here.
                m_strCurdir = Path.GetDirectoryName(m_sfdSetFileName.FileName);
                if (m_rbMPEG.Checked)
                {
                    // In MPEG mode, any extension picked in the dialog is remembered, not just the
                    // three checked on uncheck.
                    m_strLastMPGExt = Path.GetExtension(m_sfdSetFileName.FileName);
                }
            }
        }

        private void StartRecordingForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setup happens only when closing through Start (OK); Cancel or closing the window
            // applies nothing to the writer.
            if (DialogResult == DialogResult.OK)
            {
                // check of properties
                String strFileName = m_tbFileName.Text.Trim();
                if (strFileName.Length == 0)
                {
                    MessageBox.Show("Media File Name should be defined",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_tbFileName.Focus();
                    // Cancelling keeps the dialog open, and every later stage tests e.Cancel, so
                    // the writer is not touched.
                    e.Cancel = true;
                }
                else if (Path.GetFileName(strFileName).IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    // Only the name part is checked against invalid file-name characters; the
                    // directory part goes to the writer as typed.
                    MessageBox.Show("Media File Name has incorrect symbols",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_tbFileName.Focus();
                    e.Cancel = true;
                }
                // Set the properties of MediaFileWriter
                if (e.Cancel == false )
                {
                    // Only playback sets a start and end window; for live recording the writer's
                    // times are left as they are.
                    if (Video == VideoMode.vmPlayback)
                    {
                        // The window comes from StartTime and EndTime, each built from its own
                        // date and time pickers.
                        Time64 tsStart = new Time64Class();
                        tsStart.UTC = StartTime;
                        Time64 tsEnd = new Time64Class();
                        tsEnd.UTC = EndTime;
                        m_mfWriter.RecordingStartTime = tsStart;
                        m_mfWriter.RecordingEndTime = tsEnd;
                    }
                    // Set file size limit
                    try
                    {
                        // The size is in KB; if the writer rejects it, focus moves to the size
                        // box.
                        m_mfWriter.FileSizeLimitKB = FileSize;
                    }
                    catch (Exception ex)
                    {
                        // The error is handed to Common.CheckException with a context message, and
                        // the dialog stays open.
                        Common.CheckException(ex, "File size is incorrect");
                        m_nudMaxFileSize.Focus();
                        e.Cancel = true;
                    }
                }
                if (e.Cancel == false)
                {
                    // Set file format
                    try
                    {
                        // Format, file count and password share one try block, so a failure in any
                        // of them focuses the file name box.
                        m_mfWriter.FileFormat = Format;
                        m_mfWriter.MaximumNumberOfFiles = MaximumNumberOfFiles;
                        // An empty password means SetPassword is never called.
                        if (Password.Length > 0)
                        {
                            m_mfWriter.SetPassword(Password);
                        }
                    }
                    catch (Exception ex)
                    {
                        Common.CheckException(ex, "Error configuring media file writer");
                        m_tbFileName.Focus();
                        e.Cancel = true;
                    }                
                }
                if (e.Cancel == false)
                {
                    // Start Recording
                    try
                    {
                        // Takes the file name and comment from the text boxes at this moment.
                        m_mfWriter.StartRecording(FileName, FileComment);
                    }
                    catch (Exception ex)
                    {
                        Common.CheckException(ex, "Error calling StartRecording");
                        m_tbFileName.Focus();
                        e.Cancel = true;
                    }
                }
                // Once recording started the dialog closes, even if a property set by the
                // MediaFileWriter can't be shown, so StartRecording is never called twice.
                if (e.Cancel == false)
                {
                    // The writer may settle on different values, so they are copied back for
                    // callers reading FileSize and MaximumNumberOfFiles; a value outside the
                    // controls' ranges throws and is only reported here.
                    try
                    {
                        // Get properties set by MediaFileWriter 
                        FileSize = m_mfWriter.FileSizeLimitKB;
                        MaximumNumberOfFiles = m_mfWriter.MaximumNumberOfFiles;
                    }
                    catch (Exception ex)
                    {
                        Common.CheckException(ex, "Error reading media file writer properties");
                    }
                }
            }
        }

        #region public Properties

        // Properties
        public string FileName
        {
            // Returns the raw text box contents, untrimmed.
            get { return m_tbFileName.Text; }
            set 
            {
                // A bare name is placed in m_strCurdir: "cam" becomes "<folder>\cam", and then
                // ".mp4" is added for ISO.
                if (Path.GetDirectoryName(value).Length == 0) // just file name set
                {
                    m_tbFileName.Text = Path.Combine(m_strCurdir, value);
                }
                else
                {
                    m_tbFileName.Text = value;
                }
                // apply proper to file format extension
                string ext = "";
                // The extension follows the current radio choice; MPEG gets ".mp4" here even when
                // a different MPEG extension was remembered.
                if ( Format == MediaFileFormatEnum.vfEvo )
                {
                    ext = ".vmf";
                }
                else if (Format == MediaFileFormatEnum.vfISO )
                {
                    ext = ".mp4";
                }
                else if ( Format == MediaFileFormatEnum.vfMpeg )
                {
                    ext = ".mp4";
                }
                else if (Format == MediaFileFormatEnum.vfWindows )
                {
                    ext = ".wmv";
                }
                m_tbFileName.Text = Path.ChangeExtension(m_tbFileName.Text, ext);
            }
        }

        /// <summary>
        /// Size limit in KB; the designer allows 0 to 1073742848 in steps of 1024, with a default
        /// of 8192, and setting a value outside that range throws.
        /// </summary>
        public int FileSize
        {
            get { return (int)m_nudMaxFileSize.Value; }
            set { m_nudMaxFileSize.Value = (decimal)value; }
        }

        public string FileComment
        {
            get { return m_tbComment.Text; }
            set { m_tbComment.Text = value; }
        }

        /// <summary>
        /// Allowed range is 0 to int.MaxValue, with a default of 1.
        /// </summary>
        public int MaximumNumberOfFiles
        {
            get { return (int)m_nudMaxFileNumber.Value; }
            set { m_nudMaxFileNumber.Value = (decimal)value; }
        }

        /// <summary>
        /// Sent to the writer only when it is not empty.
        /// </summary>
        public string Password
        {
            get { return m_tbPassword.Text; }
            set { m_tbPassword.Text = value; }
        }
        

        public MediaFileFormatEnum Format
        {
            get
            {
                // Falls back to ISO when neither MPEG nor ASF is checked.
                MediaFileFormatEnum fmt = MediaFileFormatEnum.vfISO;
                if (m_rbMPEG.Checked)
                {
                    fmt = MediaFileFormatEnum.vfMpeg;
                }
                else if (m_rbASF.Checked)
                {
                    fmt = MediaFileFormatEnum.vfWindows;
                }
                return fmt;
            }
            set
            {
                // Checking a radio fires its handler, which rewrites the extension of the current
                // file name; values other than these three leave the selection unchanged.
                if (value == MediaFileFormatEnum.vfISO)
                {
                    m_rbISOMP4.Checked = true;
                }
                else if (value == MediaFileFormatEnum.vfMpeg)
                {
                    m_rbMPEG.Checked = true;
                }
                else if (value == MediaFileFormatEnum.vfWindows)
                {
                    m_rbASF.Checked = true;
                }
            }
        }

        public DateTime StartTime
        {
            get
            {
                // Year, month and day come from the date picker and hour, minute and second from
                // the time picker; milliseconds and the time picker's own date are dropped.
                return new DateTime(m_dtStartDate.Value.Year,
                                    m_dtStartDate.Value.Month,
                                    m_dtStartDate.Value.Day,
                                    m_dtStartTime.Value.Hour,
                                    m_dtStartTime.Value.Minute,
                                    m_dtStartTime.Value.Second);
            }
            set
            {
                // Both pickers get the full value, and each shows only its part.
                m_dtStartDate.Value = value;
                m_dtStartTime.Value = value;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return new DateTime(m_dtEndDate.Value.Year,
                                    m_dtEndDate.Value.Month,
                                    m_dtEndDate.Value.Day,
                                    m_dtEndTime.Value.Hour,
                                    m_dtEndTime.Value.Minute,
                                    m_dtEndTime.Value.Second);
            }
            set
            {
                m_dtEndDate.Value = value;
                m_dtEndTime.Value = value;
            }
        }

        public VideoMode Video
        {
            get
            {
                // Anything other than Live being checked counts as playback.
                return (m_rbLive.Checked) ? VideoMode.vmLive : VideoMode.vmPlayback;
            }
            set
            {
                m_rbLive.Checked = (value == VideoMode.vmLive);
            }
        }
        #endregion
    }
}
