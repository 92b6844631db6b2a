namespace Bis.Configuration.ACE.Client
{
	partial class UserControlDlgMgr
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    public AxDLGMGRAXLib.DlgMgrAXHost GetAXControl()
    {
      return dlgMgrAX1;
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlDlgMgr));
      this.dlgMgrAX1 = new AxDLGMGRAXLib.DlgMgrAXHost();
      ((System.ComponentModel.ISupportInitialize)(this.dlgMgrAX1)).BeginInit();
      this.SuspendLayout();
      // 
      // dlgMgrAX1
      // 
      this.dlgMgrAX1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dlgMgrAX1.Enabled = true;
      this.dlgMgrAX1.Location = new System.Drawing.Point(0, 0);
      this.dlgMgrAX1.Name = "dlgMgrAX1";
      this.dlgMgrAX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dlgMgrAX1.OcxState")));
      this.dlgMgrAX1.Size = new System.Drawing.Size(840, 600);
      this.dlgMgrAX1.TabIndex = 1;
      this.dlgMgrAX1.Text = "DlgMgrAXHost";
      // 
      // UserControlDlgMgr
      // 
      this.Controls.Add(this.dlgMgrAX1);
      this.Name = "UserControlDlgMgr";
      this.Size = new System.Drawing.Size(840, 600);
      this.Load += new System.EventHandler(this.UserControlDlgMgr_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControlDlgMgr_Paint);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControlDlgMgr_MouseDown);
      this.VisibleChanged += new System.EventHandler(this.UserControlDlgMgr_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.dlgMgrAX1)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion		


	private void UserControlDlgMgr_Load(object sender, System.EventArgs e)
		{

		}


    private void UserControlDlgMgr_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {

    }


    private void UserControlDlgMgr_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {

    }


    private void UserControlDlgMgr_VisibleChanged(object sender, System.EventArgs e)
    {

    }

    private AxDLGMGRAXLib.DlgMgrAXHost dlgMgrAX1;
	}
}
