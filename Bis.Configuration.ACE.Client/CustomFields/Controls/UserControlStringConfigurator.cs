namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
    using System.Windows.Forms;

    /// <summary>
    /// The input of a configurable text field (a text whose content a special function of
    /// SpecialConfig.csv provides): a read-only text with the button that opens the function.
    /// The field preview shows it for fields of that type.
    /// </summary>
    public class UserControlStringConfigurator : UserControl
    {
        private readonly TextBox m_txtValue = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly Button m_btnConfigure = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };

        public UserControlStringConfigurator()
        {
            Height = 21;
            Controls.Add(m_txtValue);
            Controls.Add(m_btnConfigure);
        }

        public override string Text
        {
            get { return m_txtValue.Text; }
            set { m_txtValue.Text = value; }
        }
    }
}
