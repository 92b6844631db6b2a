namespace Bis.Configuration.ACE.Client
{
  /// <summary>
  /// Hosts the device editor ActiveX control.
  /// </summary>
  public partial class UserControlDevEdit : BaseACEUserControl
  {
    public UserControlDevEdit()
    {
      // InitializeComponent never assigns this control's own Text, so the value set here stays.
      this.Text = "UserControlDevEdit";
      InitializeComponent();
    }
  }
}
