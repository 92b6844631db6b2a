using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AdvancedCSharpSample
{
    public partial class StartRecordingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Button m_btnStart;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.GroupBox m_gbTime;
        private System.Windows.Forms.DateTimePicker m_dtStartDate;
        private System.Windows.Forms.DateTimePicker m_dtStartTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker m_dtEndTime;
        private System.Windows.Forms.DateTimePicker m_dtEndDate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton m_rbASF;
        private System.Windows.Forms.RadioButton m_rbMPEG;
        private System.Windows.Forms.RadioButton m_rbISOMP4;
        private System.Windows.Forms.GroupBox m_gbFormat;
        private System.Windows.Forms.TextBox m_tbPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_tbComment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown m_nudMaxFileNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_tbFileName;
        private System.Windows.Forms.Button m_btnSelectFiles;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown m_nudMaxFileSize;
        private System.Windows.Forms.SaveFileDialog m_sfdSetFileName;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton m_rbPlayback;
        private System.Windows.Forms.RadioButton m_rbLive;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnStart = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_gbTime = new System.Windows.Forms.GroupBox();
            this.m_dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.m_dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rbASF = new System.Windows.Forms.RadioButton();
            this.m_rbMPEG = new System.Windows.Forms.RadioButton();
            this.m_rbISOMP4 = new System.Windows.Forms.RadioButton();
            this.m_gbFormat = new System.Windows.Forms.GroupBox();
            this.m_nudMaxFileNumber = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.m_tbComment = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_tbPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_tbFileName = new System.Windows.Forms.TextBox();
            this.m_btnSelectFiles = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.m_nudMaxFileSize = new System.Windows.Forms.NumericUpDown();
            this.m_sfdSetFileName = new System.Windows.Forms.SaveFileDialog();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_rbPlayback = new System.Windows.Forms.RadioButton();
            this.m_rbLive = new System.Windows.Forms.RadioButton();
            this.m_gbTime.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_gbFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudMaxFileNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudMaxFileSize)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnStart
            // 
            this.m_btnStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnStart.Location = new System.Drawing.Point(401, 185);
            this.m_btnStart.Name = "m_btnStart";
            this.m_btnStart.Size = new System.Drawing.Size(106, 24);
            this.m_btnStart.TabIndex = 7;
            this.m_btnStart.Text = "Start";
            this.m_btnStart.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(401, 214);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(106, 24);
            this.m_btnCancel.TabIndex = 8;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_gbTime
            // 
            this.m_gbTime.Controls.Add(this.m_dtEndTime);
            this.m_gbTime.Controls.Add(this.m_dtEndDate);
            this.m_gbTime.Controls.Add(this.label2);
            this.m_gbTime.Controls.Add(this.label1);
            this.m_gbTime.Controls.Add(this.m_dtStartTime);
            this.m_gbTime.Controls.Add(this.m_dtStartDate);
            this.m_gbTime.Enabled = false;
            this.m_gbTime.Location = new System.Drawing.Point(102, 164);
            this.m_gbTime.Name = "m_gbTime";
            this.m_gbTime.Size = new System.Drawing.Size(248, 74);
            this.m_gbTime.TabIndex = 6;
            this.m_gbTime.TabStop = false;
            this.m_gbTime.Text = "Recording Time";
            // 
            // m_dtEndTime
            // 
            this.m_dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtEndTime.Location = new System.Drawing.Point(150, 45);
            this.m_dtEndTime.Name = "m_dtEndTime";
            this.m_dtEndTime.ShowUpDown = true;
            this.m_dtEndTime.Size = new System.Drawing.Size(86, 20);
            this.m_dtEndTime.TabIndex = 3;
            // 
            // m_dtEndDate
            // 
            this.m_dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtEndDate.Location = new System.Drawing.Point(65, 45);
            this.m_dtEndDate.Name = "m_dtEndDate";
            this.m_dtEndDate.Size = new System.Drawing.Size(86, 20);
            this.m_dtEndDate.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "End Time:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Time:";
            // 
            // m_dtStartTime
            // 
            this.m_dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtStartTime.Location = new System.Drawing.Point(150, 19);
            this.m_dtStartTime.Name = "m_dtStartTime";
            this.m_dtStartTime.ShowUpDown = true;
            this.m_dtStartTime.Size = new System.Drawing.Size(86, 20);
            this.m_dtStartTime.TabIndex = 1;
            // 
            // m_dtStartDate
            // 
            this.m_dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtStartDate.Location = new System.Drawing.Point(65, 19);
            this.m_dtStartDate.Name = "m_dtStartDate";
            this.m_dtStartDate.Size = new System.Drawing.Size(86, 20);
            this.m_dtStartDate.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rbASF);
            this.groupBox2.Controls.Add(this.m_rbMPEG);
            this.groupBox2.Controls.Add(this.m_rbISOMP4);
            this.groupBox2.Location = new System.Drawing.Point(7, 33);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(256, 44);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Media File Format";
            // 
            // m_rbASF
            // 
            this.m_rbASF.AutoSize = true;
            this.m_rbASF.Location = new System.Drawing.Point(203, 19);
            this.m_rbASF.Name = "m_rbASF";
            this.m_rbASF.Size = new System.Drawing.Size(45, 17);
            this.m_rbASF.TabIndex = 2;
            this.m_rbASF.Text = "ASF";
            this.m_rbASF.UseVisualStyleBackColor = true;
            this.m_rbASF.CheckedChanged += new System.EventHandler(this.m_rbASF_CheckedChanged);
            // 
            // m_rbMPEG
            // 
            this.m_rbMPEG.AutoSize = true;
            this.m_rbMPEG.Location = new System.Drawing.Point(95, 19);
            this.m_rbMPEG.Name = "m_rbMPEG";
            this.m_rbMPEG.Size = new System.Drawing.Size(96, 17);
            this.m_rbMPEG.TabIndex = 1;
            this.m_rbMPEG.Text = "MPEG ActiveX";
            this.m_rbMPEG.UseVisualStyleBackColor = true;
            this.m_rbMPEG.CheckedChanged += new System.EventHandler(this.m_rbMPEG_CheckedChanged);
            // 
            // m_rbISOMP4
            // 
            this.m_rbISOMP4.AutoSize = true;
            this.m_rbISOMP4.Checked = true;
            this.m_rbISOMP4.Location = new System.Drawing.Point(13, 19);
            this.m_rbISOMP4.Name = "m_rbISOMP4";
            this.m_rbISOMP4.Size = new System.Drawing.Size(70, 17);
            this.m_rbISOMP4.TabIndex = 0;
            this.m_rbISOMP4.TabStop = true;
            this.m_rbISOMP4.Text = "MP4/ISO";
            this.m_rbISOMP4.UseVisualStyleBackColor = true;
            this.m_rbISOMP4.CheckedChanged += new System.EventHandler(this.m_rbVideoSDK_CheckedChanged);
            // 
            // m_gbFormat
            // 
            this.m_gbFormat.Controls.Add(this.m_nudMaxFileNumber);
            this.m_gbFormat.Controls.Add(this.label5);
            this.m_gbFormat.Controls.Add(this.m_tbComment);
            this.m_gbFormat.Controls.Add(this.label4);
            this.m_gbFormat.Controls.Add(this.m_tbPassword);
            this.m_gbFormat.Controls.Add(this.label3);
            this.m_gbFormat.Location = new System.Drawing.Point(7, 83);
            this.m_gbFormat.Name = "m_gbFormat";
            this.m_gbFormat.Size = new System.Drawing.Size(500, 75);
            this.m_gbFormat.TabIndex = 4;
            this.m_gbFormat.TabStop = false;
            this.m_gbFormat.Text = "VideoSDK Format Properties";
            // 
            // m_nudMaxFileNumber
            // 
            this.m_nudMaxFileNumber.Location = new System.Drawing.Point(433, 46);
            this.m_nudMaxFileNumber.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.m_nudMaxFileNumber.Name = "m_nudMaxFileNumber";
            this.m_nudMaxFileNumber.Size = new System.Drawing.Size(60, 20);
            this.m_nudMaxFileNumber.TabIndex = 2;
            this.m_nudMaxFileNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(297, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Maximum Number of Files:";
            // 
            // m_tbComment
            // 
            this.m_tbComment.Location = new System.Drawing.Point(84, 20);
            this.m_tbComment.Name = "m_tbComment";
            this.m_tbComment.Size = new System.Drawing.Size(409, 20);
            this.m_tbComment.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "File Comment:";
            // 
            // m_tbPassword
            // 
            this.m_tbPassword.Location = new System.Drawing.Point(84, 47);
            this.m_tbPassword.Name = "m_tbPassword";
            this.m_tbPassword.PasswordChar = '*';
            this.m_tbPassword.Size = new System.Drawing.Size(134, 20);
            this.m_tbPassword.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Password:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "File Name:";
            // 
            // m_tbFileName
            // 
            this.m_tbFileName.Location = new System.Drawing.Point(63, 7);
            this.m_tbFileName.Name = "m_tbFileName";
            this.m_tbFileName.Size = new System.Drawing.Size(414, 20);
            this.m_tbFileName.TabIndex = 0;
            // 
            // m_btnSelectFiles
            // 
            this.m_btnSelectFiles.Location = new System.Drawing.Point(477, 7);
            this.m_btnSelectFiles.Name = "m_btnSelectFiles";
            this.m_btnSelectFiles.Size = new System.Drawing.Size(30, 20);
            this.m_btnSelectFiles.TabIndex = 1;
            this.m_btnSelectFiles.Text = "...";
            this.m_btnSelectFiles.UseVisualStyleBackColor = true;
            this.m_btnSelectFiles.Click += new System.EventHandler(this.m_btnSelectFiles_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(291, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Maximum File Size (KB):";
            // 
            // m_nudMaxFileSize
            // 
            this.m_nudMaxFileSize.Increment = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.m_nudMaxFileSize.Location = new System.Drawing.Point(411, 57);
            this.m_nudMaxFileSize.Maximum = new decimal(new int[] {
            1073742848,
            0,
            0,
            0});
            this.m_nudMaxFileSize.Name = "m_nudMaxFileSize";
            this.m_nudMaxFileSize.Size = new System.Drawing.Size(96, 20);
            this.m_nudMaxFileSize.TabIndex = 3;
            this.m_nudMaxFileSize.Value = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_rbPlayback);
            this.groupBox4.Controls.Add(this.m_rbLive);
            this.groupBox4.Location = new System.Drawing.Point(7, 164);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(87, 74);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mode";
            // 
            // m_rbPlayback
            // 
            this.m_rbPlayback.AutoSize = true;
            this.m_rbPlayback.Location = new System.Drawing.Point(6, 47);
            this.m_rbPlayback.Name = "m_rbPlayback";
            this.m_rbPlayback.Size = new System.Drawing.Size(69, 17);
            this.m_rbPlayback.TabIndex = 1;
            this.m_rbPlayback.Text = "Playback";
            this.m_rbPlayback.UseVisualStyleBackColor = true;
            this.m_rbPlayback.CheckedChanged += new System.EventHandler(this.m_rbPlayback_CheckedChanged);
            // 
            // m_rbLive
            // 
            this.m_rbLive.AutoSize = true;
            this.m_rbLive.Checked = true;
            this.m_rbLive.Location = new System.Drawing.Point(6, 21);
            this.m_rbLive.Name = "m_rbLive";
            this.m_rbLive.Size = new System.Drawing.Size(45, 17);
            this.m_rbLive.TabIndex = 0;
            this.m_rbLive.TabStop = true;
            this.m_rbLive.Text = "Live";
            this.m_rbLive.UseVisualStyleBackColor = true;
            this.m_rbLive.CheckedChanged += new System.EventHandler(this.m_rbLive_CheckedChanged);
            // 
            // StartRecordingForm
            // 
            this.AcceptButton = this.m_btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 244);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.m_nudMaxFileSize);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.m_gbTime);
            this.Controls.Add(this.m_btnSelectFiles);
            this.Controls.Add(this.m_tbFileName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_gbFormat);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartRecordingForm";
            this.Text = "Start Recording";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.StartRecordingForm_Closing);
            this.m_gbTime.ResumeLayout(false);
            this.m_gbTime.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_gbFormat.ResumeLayout(false);
            this.m_gbFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudMaxFileNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudMaxFileSize)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
