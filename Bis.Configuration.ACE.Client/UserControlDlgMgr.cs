namespace Bis.Configuration.ACE.Client
{
  /// <summary>
  /// Hosts the dialog manager ActiveX control.
  /// </summary>
  public partial class UserControlDlgMgr : BaseACEUserControl
  {
    public UserControlDlgMgr()
    {
      // InitializeComponent never assigns this control's own Text, so the value set here stays.
      this.Text = "UserControlDlgMgr";
      InitializeComponent();
    }
  }
}
