namespace Bis.Configuration.ACE.Client.CustomFields.Controls {
	partial class UserControlFieldVisualize {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label m_labDescription;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.m_labDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_labDescription
			// 
			this.m_labDescription.AutoEllipsis = true;
			this.m_labDescription.BackColor = System.Drawing.Color.Transparent;
			this.m_labDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labDescription.Location = new System.Drawing.Point(3, 5);
			this.m_labDescription.Name = "m_labDescription";
			this.m_labDescription.Size = new System.Drawing.Size(140, 18);
			this.m_labDescription.TabIndex = 0;
			this.m_labDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserControlFieldVisualize
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_labDescription);
			this.MinimumSize = new System.Drawing.Size(280, 30);
			this.Name = "UserControlFieldVisualize";
			this.Size = new System.Drawing.Size(280, 30);
			this.ResumeLayout(false);

		}
		
		#endregion
	}
}
