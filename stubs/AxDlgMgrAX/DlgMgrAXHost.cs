// Stand-in for the DlgMgr ActiveX control (the aximp wrapper AxDLGMGRAXLib.DlgMgrAXHost, which can't
// be had here; its native configuration dialogs can't either): a plain UserControl with the members
// 003's dialog manager page calls. It shows the selected dialog node and the operator it works for,
// and in place of the node's native dialog a text of that node's settings, which the user edits; the
// edits are saved or discarded as the page asks. The texts are kept in memory while the program runs.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxDLGMGRAXLib
{
    public class DlgMgrAXHost : UserControl, ISupportInitialize
    {
        private readonly Dictionary<string, string> savedSettings = new Dictionary<string, string>();
        private readonly Dictionary<string, string> editedSettings = new Dictionary<string, string>();
        private readonly Label labelNode = new Label();
        private readonly TextBox textSettings = new TextBox();
        private string userName = "";
        private string node = "";
        private bool showing;

        public DlgMgrAXHost()
        {
            labelNode.Name = "labelNode";
            labelNode.Dock = DockStyle.Top;
            labelNode.Height = 24;
            textSettings.Name = "textSettings";
            textSettings.Multiline = true;
            textSettings.Dock = DockStyle.Fill;
            // Mono gives a text box one line's height when its handle is made: lay it out again.
            textSettings.HandleCreated += (sender, e) => PerformLayout();
            textSettings.TextChanged += (sender, e) =>
            {
                if (!showing)
                {
                    editedSettings[node] = textSettings.Text;
                }
            };
            Controls.Add(textSettings);
            Controls.Add(labelNode);
        }

        /// <summary>
        /// The control's saved state from the designer's resources; the stand-in has none to read.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SetUserData(string strUserName, string strPassword)
        {
            userName = strUserName;
            ShowNode();
        }

        public void SelectDlgNode(string bstrName)
        {
            node = bstrName;
            ShowNode();
        }

        public bool IsDataChanged()
        {
            foreach (KeyValuePair<string, string> edit in editedSettings)
            {
                string saved;
                savedSettings.TryGetValue(edit.Key, out saved);
                if ((saved ?? "") != edit.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The settings texts have no rules to break.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        public bool SaveModifiedData()
        {
            foreach (KeyValuePair<string, string> edit in editedSettings)
            {
                savedSettings[edit.Key] = edit.Value;
            }
            editedSettings.Clear();
            return true;
        }

        public bool DiscardChanges()
        {
            editedSettings.Clear();
            ShowNode();
            return true;
        }

        private void ShowNode()
        {
            string text;
            if (!editedSettings.TryGetValue(node, out text) && !savedSettings.TryGetValue(node, out text))
            {
                text = "";
            }
            showing = true;
            labelNode.Text = "Dialog node: " + node + "    Operator: " + userName;
            textSettings.Text = text;
            showing = false;
        }
    }
}
