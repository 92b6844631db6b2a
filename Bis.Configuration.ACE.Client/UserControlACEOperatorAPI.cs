/*
 * Shows and edits the API access mode of the operator selected elsewhere, as three radio buttons
 * tied to the "Parameters" value of a shared operator row. Initialize takes the data provider
 * shared with UserControlACEOperator and subscribes ReloadUserSettings to the operator events, so
 * selecting, adding, removing or changing an operator reloads the buttons from the row.
 * ReloadUserSettings parses the stored value and hands it to SetUserRights without forcing a
 * write, while a click on a button forces one. Saving, discarding and the change flag are passed
 * on to the shared provider, and m_IgnoreEventHandler stops programmatic button updates from
 * writing back to the row.
 */
namespace Bis.Configuration.ACE.Client
{
    using Bis.Configuration.ACE.Shared;
    using Bis.Configuration.Platform;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>Summary description for API user level settings.
    /// </summary>
    public class UserControlACEOperatorAPI : BaseACEUserControl, IConfigurationViewer, IActiveTransactionProtocol, ITransactionProtocol
    {
        #region Variables

        /// <summary>
        ///    Shared data provider for the ACE operator data
        /// </summary>
        private IACESharedDataProvider m_SharedDataProvider;

        /// <summary>
        /// Column holding the mode as its integer text, such as "1" or "2"; NoRights is stored as
        /// DBNull rather than "0".
        /// </summary>
        private const string    c_colParameters                       = "Parameters";
        /// <summary>
        /// True while UpdateRadioButtons sets the buttons, so the CheckedChanged handlers raised by
        /// those assignments return at once instead of calling SetUserRights again.
        /// </summary>
        private bool            m_IgnoreEventHandler                  = false;
        #endregion Variables

        #region Components

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer    components = null;
        /// <summary>
        /// The three buttons mirror EnumAPIAccessMode; for each defined mode UpdateRadioButtons
        /// checks exactly one of them.
        /// </summary>
        private System.Windows.Forms.RadioButton m_rbNoRights;
        private System.Windows.Forms.RadioButton m_rbReadOnlyRights;
        private System.Windows.Forms.RadioButton m_rbAllRights;
        /// <summary>
        /// Read-only, borderless text box outside the tab order, whose text comes from the
        /// resources.
        /// </summary>
        private System.Windows.Forms.TextBox tbInfoText;

        #endregion Components

        #region Enums
        /// <summary>
        /// Mode of API access
        /// </summary>
        public enum EnumAPIAccessMode: int
        {
            /// <summary>
            /// API access is disallowed.
            /// </summary>
            NoRights = 0,
            /// <summary>
            /// Only read access is allowed within API.
            /// </summary>
            ReadOnly = 1,
            /// <summary>
            /// No restrictions within API.
            /// </summary>
            AllRights = 2
        }
        #endregion 

        #region Constructor

        /// <summary>
        /// Builds only the controls; the data provider stays null until
        /// IConfigurationViewer.Initialize runs, so UserRow cannot be read before that.
        /// </summary>
        public UserControlACEOperatorAPI()
        {
           
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            

        }

        #endregion public

        #region IConfigurationViewer

        /// <copydoc cref="IConfigurationViewer.Activate(Object)" />
        void IConfigurationViewer.Activate(Object context)
        {
            // Reloads the buttons from the current row on each activation; the handler uses
            // neither sender nor event data, so null is passed.
            ReloadUserSettings(this, null);
        }

        /// <copydoc cref="IConfigurationViewer.Deactivate()" />
        void IConfigurationViewer.Deactivate()
        {
        }

        /// <copydoc cref="IConfigurationViewer.Control" />
        Control IConfigurationViewer.Control
        {
            get
            {
                // The host displays the control itself.
                return this;
            }
        }

        /// <copydoc cref="IConfigurationViewer.Deinitialize()" />
        void IConfigurationViewer.Deinitialize ()
        {
        }

        /// <copydoc cref="IConfigurationViewer.Initialize(IConfigurationViewerHost)" />
        void IConfigurationViewer.Initialize(IConfigurationViewerHost host)
        {

            IOperatorViewerEvents operatorEvents = host.GetService(typeof(IOperatorViewerEvents)) as IOperatorViewerEvents;
            // Runs outside the try block, so an exception here goes to the caller instead of
            // reaching the message box below.
            ACEInterfaces.OperatorName = (host.GetService(typeof(IAuthenticationInfoService)) as IAuthenticationInfoService).Credentials.Id;
            try
            {
                new WaitCursor();
                // The row and its pending changes belong to the provider shared with
                // UserControlACEOperator, so both controls edit the same UserRow, and this
                // control's save, discard and change flag act on that provider.
                m_SharedDataProvider = UserControlACEOperator.SharedDataProvider;
                
                //Register events 
      
                operatorEvents.OperatorSelected += new OperatorEventHandler(ReloadUserSettings);
                // Every operator event reuses ReloadUserSettings, so the buttons follow whichever
                // row the provider currently exposes.
                operatorEvents.OperatorAdded += new OperatorEventHandler(ReloadUserSettings);
                operatorEvents.OperatorRemoved += new OperatorEventHandler(ReloadUserSettings);
                operatorEvents.OperatorChanged += new OperatorEventHandler(ReloadUserSettings);     
            }
            catch (Exception ex)
            {
                // A failure while getting the provider or subscribing is only shown to the user;
                // any subscriptions after the failing step are skipped.
                MessageBox.Show(ex.Message);
            }
        }
      
        /// <copydoc cref="IActiveTransactionProtocol.DiscardChanges()" />
        void IActiveTransactionProtocol.DiscardChanges()
        {
            (m_SharedDataProvider as IActiveTransactionProtocol).DiscardChanges();
            
       }


        /// <copydoc cref="IActiveTransactionProtocol.SaveChanges" />
        bool IActiveTransactionProtocol.SaveChanges()
        {     
            // Returns the provider's result; this control keeps no state of its own to save.
            return (m_SharedDataProvider as IActiveTransactionProtocol).SaveChanges();

        }

        /// <copydoc cref="IActiveTransactionProtocol.ValidateChanges" />
        bool IActiveTransactionProtocol.ValidateChanges()
        {       
            // Returns true without inspecting the row.
            return true;
        }

        /// <copydoc cref="ITransactionProtocol.HasChanges" />
        bool ITransactionProtocol.HasChanges
        {
            get
            {
                // Pending changes are tracked by the provider, not by this control.
                return (m_SharedDataProvider as ITransactionProtocol).HasChanges;
            }
        }
        #endregion IConfigurationViewer

        #region Properties

        /// <summary>
        /// Shortcut to selected user row
        /// </summary>
        private DataRow UserRow
        {
            get
            {
                // The provider's current operator row; every read and write of the mode goes
                // through it.
                return m_SharedDataProvider.UserRow;
            }
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Update the state of the radio buttons according to API mode.
        /// </summary>
        /// <param name="mode">New APi access mode.</param>
        private void UpdateRadioButtons(EnumAPIAccessMode mode)
        {			
            // skip the eventhandlers so that not the set operator rights methods is called
            if (m_IgnoreEventHandler)
            {
                // Already updating, so a nested call leaves the buttons as they are.
                return;
            }
            m_IgnoreEventHandler = true;
            // For example, ReadOnly (1) checks only the middle button; a value outside 0 to 2
            // matches no case and leaves all three unchanged.
            switch (mode)
            {
                case EnumAPIAccessMode.NoRights:
                    m_rbNoRights.Checked = true;
                    m_rbReadOnlyRights.Checked = false;
                    m_rbAllRights.Checked = false;
                    break;
                case EnumAPIAccessMode.ReadOnly:
                    m_rbNoRights.Checked = false;
                    m_rbReadOnlyRights.Checked = true;
                    m_rbAllRights.Checked = false;
                    break;
                case EnumAPIAccessMode.AllRights:
                    m_rbNoRights.Checked = false;
                    m_rbReadOnlyRights.Checked = false;
                    m_rbAllRights.Checked = true;
                    break;
            }
            // Cleared only after all three assignments, so later user clicks reach SetUserRights
            // again.
            m_IgnoreEventHandler = false;
        }
        #endregion

        #region Event Handlers


        private void NoRightsRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {

            if (m_IgnoreEventHandler)
            {
                return;
            }            
            // CheckedChanged fires for the button losing the check as well as the one gaining it;
            // only the newly checked button sets the mode.
            if (m_rbNoRights.Checked)
            {

                SetUserRights(EnumAPIAccessMode.NoRights);
            }
        }

        private void ReadOnlyRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {

           if (m_IgnoreEventHandler)
            {              
                return;
            }
            // Same rule as for NoRights: act only when this button became checked.
            if (m_rbReadOnlyRights.Checked)
            {
                SetUserRights(EnumAPIAccessMode.ReadOnly);
            }
        }

        private void AllRightsRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {

           if (m_IgnoreEventHandler)
            {
               return;
            }
            // Same rule as for NoRights: act only when this button became checked.
            if (m_rbAllRights.Checked)
            {
                SetUserRights(EnumAPIAccessMode.AllRights);
            }
        }

        private void ReloadUserSettings(object sender, OperatorEventArgs e)
        {
            // A DBNull value, the stored form of NoRights, becomes an empty string here and is
            // then read as 0.
            string parameters = UserRow[c_colParameters].ToString();
            if (string.IsNullOrEmpty(parameters))
            {
                parameters = "0";
            }
            try
            {
                // With force false, a row whose value already matches, or is empty, is not
                // written, so selecting an operator does not change its row. Example: stored "2"
                // gives AllRights, "2" equals "2", nothing is written and the AllRights button is
                // checked.
                SetUserRights((EnumAPIAccessMode)int.Parse(parameters), false);

            }
            catch (Exception)
            {
                // Text that is not a number, such as "x", falls back to NoRights with force left
                // at its default of true, so the row is rewritten to DBNull.
                SetUserRights(EnumAPIAccessMode.NoRights);
            }

        }



        /// <summary>
        /// Writes the mode to the row when force is set or a value is already stored, and only if
        /// the mode's number differs from the stored text; then shows the mode on the buttons.
        /// </summary>
        private void SetUserRights(EnumAPIAccessMode mode, bool force = true)
        {

            try
            {
                string modeString = ((int)mode).ToString();
                string parameters = UserRow["parameters"].ToString();
                // Without force an empty row stays untouched: an empty value reloads as NoRights,
                // which is already what empty means.
                if (force || !string.IsNullOrEmpty(parameters))
                {
                    if (modeString != parameters)
                    {
                        if (mode == EnumAPIAccessMode.NoRights)
                        {
                            // NoRights is stored as DBNull, not "0"; ReloadUserSettings reads both
                            // as NoRights.
                            UserRow["parameters"] = System.DBNull.Value;
                        }
                        else
                        {
                            // Example: clicking ReadOnly over a stored "2" writes "1".
                            UserRow["parameters"] = modeString;
                        }

                    }
                }
                // Runs whether or not the row was written, so the buttons show the mode just set.
                UpdateRadioButtons(mode);
            }
            catch
            {
                // Any failure while reading or writing the row shows NoRights on the buttons,
                // without writing the row again.
                UpdateRadioButtons(EnumAPIAccessMode.NoRights);
            }
       }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer's components are released only when disposing is true, before the base
            // control cleans up.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlACEOperatorAPI));
            this.tbInfoText = new System.Windows.Forms.TextBox();
            this.m_rbNoRights = new System.Windows.Forms.RadioButton();
            this.m_rbAllRights = new System.Windows.Forms.RadioButton();
            this.m_rbReadOnlyRights = new System.Windows.Forms.RadioButton();
            System.Windows.Forms.GroupBox m_gpAPI = new System.Windows.Forms.GroupBox();
            m_gpAPI.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gpAPI
            // 
            m_gpAPI.Controls.Add(this.tbInfoText);
            m_gpAPI.Controls.Add(this.m_rbNoRights);
            m_gpAPI.Controls.Add(this.m_rbAllRights);
            m_gpAPI.Controls.Add(this.m_rbReadOnlyRights);
            resources.ApplyResources(m_gpAPI, "m_gpAPI");
            m_gpAPI.Name = "m_gpAPI";
            m_gpAPI.TabStop = false;
            // 
            // tbInfoText
            // 
            this.tbInfoText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbInfoText.HideSelection = false;
            resources.ApplyResources(this.tbInfoText, "tbInfoText");
            this.tbInfoText.Name = "tbInfoText";
            this.tbInfoText.ReadOnly = true;
            this.tbInfoText.ShortcutsEnabled = false;
            this.tbInfoText.TabStop = false;
            // 
            // m_rbNoRights
            // 
            resources.ApplyResources(this.m_rbNoRights, "m_rbNoRights");
            this.m_rbNoRights.Name = "m_rbNoRights";
            this.m_rbNoRights.TabStop = true;
            this.m_rbNoRights.UseVisualStyleBackColor = true;
            this.m_rbNoRights.CheckedChanged += new System.EventHandler(this.NoRightsRadioButton_CheckedChanged);
            // 
            // m_rbAllRights
            // 
            resources.ApplyResources(this.m_rbAllRights, "m_rbAllRights");
            this.m_rbAllRights.Name = "m_rbAllRights";
            this.m_rbAllRights.TabStop = true;
            this.m_rbAllRights.UseVisualStyleBackColor = true;
            this.m_rbAllRights.CheckedChanged += new System.EventHandler(this.AllRightsRadioButton_CheckedChanged);
            // 
            // m_rbReadOnlyRights
            // 
            resources.ApplyResources(this.m_rbReadOnlyRights, "m_rbReadOnlyRights");
            this.m_rbReadOnlyRights.Name = "m_rbReadOnlyRights";
            this.m_rbReadOnlyRights.TabStop = true;
            this.m_rbReadOnlyRights.UseVisualStyleBackColor = true;
            this.m_rbReadOnlyRights.CheckedChanged += new System.EventHandler(this.ReadOnlyRadioButton_CheckedChanged);
            // 
            // UserControlACEOperatorAPI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(m_gpAPI);
            this.Name = "UserControlACEOperatorAPI";
            m_gpAPI.ResumeLayout(false);
            m_gpAPI.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
