namespace Bis.Configuration.ACE.Client
{
	partial class UserControlDevEdit
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    public AxDevEditAXLib.DevEditAXHost GetAXControl()
    {
      return devEditAX;
    }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlDevEdit));
      this.devEditAX = new AxDevEditAXLib.DevEditAXHost();
      ((System.ComponentModel.ISupportInitialize)(this.devEditAX)).BeginInit();
      this.SuspendLayout();
      // 
      // devEditAX
      // 
      this.devEditAX.AccessibleDescription = resources.GetString("devEditAX.AccessibleDescription");
      this.devEditAX.AccessibleName = resources.GetString("devEditAX.AccessibleName");
      this.devEditAX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("devEditAX.Anchor")));
      this.devEditAX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("devEditAX.BackgroundImage")));
      this.devEditAX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("devEditAX.Dock")));
      this.devEditAX.Enabled = ((bool)(resources.GetObject("devEditAX.Enabled")));
      this.devEditAX.Font = ((System.Drawing.Font)(resources.GetObject("devEditAX.Font")));
      this.devEditAX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("devEditAX.ImeMode")));
      this.devEditAX.Location = ((System.Drawing.Point)(resources.GetObject("devEditAX.Location")));
      this.devEditAX.Name = "devEditAX";
      this.devEditAX.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("devEditAX.OcxState")));
      this.devEditAX.RightToLeft = ((bool)(resources.GetObject("devEditAX.RightToLeft")));
      this.devEditAX.Size = ((System.Drawing.Size)(resources.GetObject("devEditAX.Size")));
      this.devEditAX.TabIndex = ((int)(resources.GetObject("devEditAX.TabIndex")));
      this.devEditAX.Text = resources.GetString("devEditAX.Text");
      this.devEditAX.Visible = ((bool)(resources.GetObject("devEditAX.Visible")));
      // 
      // UserControlDevEdit
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.devEditAX);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "UserControlDevEdit";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.Load += new System.EventHandler(this.UserControlDevEdit_Load);
      this.VisibleChanged += new System.EventHandler(this.UserControlDevEdit_VisibleChanged);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControlDevEdit_Paint);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControlDevEdit_MouseDown);
      ((System.ComponentModel.ISupportInitialize)(this.devEditAX)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion		

	    private void UserControlDevEdit_Load(object sender, System.EventArgs e)
	    {

	    }

    private void UserControlDevEdit_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {

    }


    private void UserControlDevEdit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {

    }

    private void UserControlDevEdit_VisibleChanged(object sender, System.EventArgs e)
    {

    }

    private AxDevEditAXLib.DevEditAXHost devEditAX;

  }
}
