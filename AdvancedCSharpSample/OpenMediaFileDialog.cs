/*
 * Modal Windows Forms dialog that collects a media file path and a password. The Select File
 * button fills the path from a standard file browser. Open closes the form with OK and Cancel
 * closes it with Cancel. The Closing handler refuses an OK close while the path is empty. After
 * ShowDialog returns, callers read the entered values through GetFilename and GetPassword.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedCSharpSample
{
    public class OpenMediaFileDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox m_ctlFilename;
        private System.Windows.Forms.TextBox m_ctlPassword;
        private System.Windows.Forms.Button m_btnSelectFile;
        private System.Windows.Forms.Button m_btnOpen;
        private System.Windows.Forms.Button m_btnCancel;

        public OpenMediaFileDialog()
        {
            InitializeComponent();
        }

        private void OpenMediaFileDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only an OK close is validated; Cancel, the Escape key through CancelButton and the
            // close box all pass unchecked.
            if (DialogResult == DialogResult.OK)
            {
                // Only the length is tested, so a path made of spaces passes, and the password is
                // never checked and may be empty.
                if (m_ctlFilename.Text.Length == 0)
                {
                    MessageBox.Show("The Filename field should not be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Cancelling the event keeps the dialog open so the user can correct the path.
                    e.Cancel = true;
                }
            }
        }

        private void SelectFile_Click(object sender, System.EventArgs e)
        {
            // Create the dialog to select the media file
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Video SDK Media Files|*.vmf|DivarXF Media Files|*.dxa|MPEG ActiveX Media Files|*.mp4|All files|*.*";
            dlg.Title = "Advanced Video SDK C# Sample - Open Media File";
            dlg.CheckFileExists = true;

            // The text box is replaced only when the user confirms a file, so cancelling the
            // browser leaves any typed path as it was.
            if (dlg.ShowDialog().Equals(DialogResult.OK))
            {
                m_ctlFilename.Text = dlg.FileName;
            }
        }

        public string GetFilename()
        {
            return m_ctlFilename.Text;
        }

        public string GetPassword()
        {
            return m_ctlPassword.Text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            this.m_ctlFilename = new System.Windows.Forms.TextBox();
            this.m_btnSelectFile = new System.Windows.Forms.Button();
            this.m_ctlPassword = new System.Windows.Forms.TextBox();
            this.m_btnOpen = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            System.Windows.Forms.Label Filename = new System.Windows.Forms.Label();
            System.Windows.Forms.Label Password = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Filename
            // 
            Filename.AutoSize = true;
            Filename.Location = new System.Drawing.Point(13, 13);
            Filename.Name = "Filename";
            Filename.Size = new System.Drawing.Size(52, 13);
            Filename.TabIndex = 0;
            Filename.Text = "Filename:";
            // 
            // Password
            // 
            Password.AutoSize = true;
            Password.Location = new System.Drawing.Point(13, 46);
            Password.Name = "Password";
            Password.Size = new System.Drawing.Size(56, 13);
            Password.TabIndex = 1;
            Password.Text = "Password:";
            // 
            // m_ctlFilename
            // 
            this.m_ctlFilename.Location = new System.Drawing.Point(71, 10);
            this.m_ctlFilename.Name = "m_ctlFilename";
            this.m_ctlFilename.Size = new System.Drawing.Size(320, 20);
            this.m_ctlFilename.TabIndex = 2;
            // 
            // m_btnSelectFile
            // 
            this.m_btnSelectFile.Location = new System.Drawing.Point(397, 8);
            this.m_btnSelectFile.Name = "m_btnSelectFile";
            this.m_btnSelectFile.Size = new System.Drawing.Size(75, 23);
            this.m_btnSelectFile.TabIndex = 3;
            this.m_btnSelectFile.Text = "Select File...";
            this.m_btnSelectFile.UseVisualStyleBackColor = true;
            this.m_btnSelectFile.Click += new EventHandler(SelectFile_Click);
            // 
            // m_ctlPassword
            // 
            this.m_ctlPassword.Location = new System.Drawing.Point(71, 43);
            this.m_ctlPassword.Name = "m_ctlPassword";
            this.m_ctlPassword.Size = new System.Drawing.Size(180, 20);
            this.m_ctlPassword.TabIndex = 4;
            this.m_ctlPassword.UseSystemPasswordChar = true;
            // 
            // m_btnOpen
            // 
            this.m_btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOpen.Location = new System.Drawing.Point(316, 40);
            this.m_btnOpen.Name = "m_btnOpen";
            this.m_btnOpen.Size = new System.Drawing.Size(75, 23);
            this.m_btnOpen.TabIndex = 5;
            this.m_btnOpen.Text = "Open";
            this.m_btnOpen.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(398, 40);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 6;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // OpenMediaFileDialog
            // 
            this.AcceptButton = this.m_btnOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(492, 76);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOpen);
            this.Controls.Add(this.m_ctlPassword);
            this.Controls.Add(this.m_btnSelectFile);
            this.Controls.Add(this.m_ctlFilename);
            this.Controls.Add(Password);
            this.Controls.Add(Filename);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 110);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 110);
            this.Name = "OpenMediaFileDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Media File";
            this.Closing += new CancelEventHandler(OpenMediaFileDialog_Closing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
