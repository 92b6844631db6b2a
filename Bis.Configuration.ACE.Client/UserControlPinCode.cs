/*
 * Edits the PIN settings of the AccessControl section (trial count, PIN length, the IDSPIN flag
 * and identification PIN length) as a dialog module that reads and writes them as SpcConnect
 * parameters. Activate loads each value into a private baseline field and into its control;
 * HasChanges compares the controls with those baselines, ValidateChanges checks the trial count,
 * Save writes only the values that differ and then moves the baselines, and Discard puts the
 * baselines back into the controls. The identification PIN length is clamped to 4..8, and if it
 * cannot be read it is created in the local machine registry. OnLoad fills the identification
 * combo, and later selections of that combo depend on its items.
 */
using System;
using System.Windows.Forms;
using log4net;

using Bis.Configuration.ACE.Client.Properties;
using Bis.Configuration.ACE.Shared;
using Ixdalin.Ace.Dialog.Framework.Controls;
using Microsoft.Win32;

namespace Bis.Configuration.ACE.Client {
    /// <summary>
    /// Implements the dialog module for the pin codes of the SP's
    /// </summary>
    public partial class UserControlPinCode : DialogModule
    {
        /// <summary>
        /// Max number of possible pin retries
        /// </summary>
        private const int MAX_PIN_RETRIES = 10;

        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILog _logger =
                LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public const string APPITEM_NAME = "PinCode";

        /// <summary>
        /// Bounds of the identification PIN length: they fill the combo's items and are the clamp
        /// range for stored values.
        /// </summary>
        private const int MIN_IDENTIFICATION_PIN_LENGTH = 4;
        private const int MAX_IDENTIFICATION_PIN_LENGTH = 8;
        #region Private Members
        /// <summary>
        /// Created on first use by AceInterface, then reused.
        /// </summary>
        private ACEInterfaces _aceInterface = null;
        /// <summary>
        /// Baselines: the PINCOUNT, PINLEN, IDSPIN and IDENTPINLEN values last loaded or saved,
        /// which Changed, Save and Discard compare against or restore.
        /// </summary>
        private int _pinCount = 0;
        private int _pinLength;

        private bool _idsPinEnabled = false;

        private int _idPinCodeLength;

        /// <summary>
        /// Fixed at construction; Activate uses it to lock the inputs.
        /// </summary>
        private readonly bool _viewOnly;
        #endregion Private Members


        #region Public Methods
        public UserControlPinCode()
          : this(null)
        {
        }

        /// <summary>
        /// A null authorizations argument falls back to the authorizations for APPITEM_NAME, so the
        /// parameterless constructor still decides view-only mode.
        /// </summary>
        public UserControlPinCode(UserAuthorizations authorizations)
        {
            InitializeComponent();

            if ( authorizations == null ) {
                authorizations = new UserAuthorizations(APPITEM_NAME);
            }
            _viewOnly = authorizations.IsViewOnlyAuthorized();
        }

        /// <summary>
        /// The identification PIN length now selected in the combo, as opposed to the
        /// _idPinCodeLength baseline.
        /// </summary>
        private int IdPinCodeLength { get; set; }

        /// <summary>
        /// Gets the aceInterface.
        /// </summary>
        /// <value>The aceInterface.</value>
        protected ACEInterfaces AceInterface
        {
            get
            {
                // Builds the interface on the first access and returns the cached instance after
                // that.
                return ( _aceInterface ?? ( _aceInterface = new ACEInterfaces() ) );
            }
        }


        /// <summary>
        /// get/set number of pin code trials
        /// </summary>
        protected int NumPinCodeTrials
        {
            get
            {
                // An empty box counts as 0, which ValidateChanges then rejects.
                if ( this.textBoxPinCodeTrials.Text.Length == 0 ) {
                    return 0;
                }
                return Convert.ToInt32(this.textBoxPinCodeTrials.Text);
            }
            set
            {
                this.textBoxPinCodeTrials.Text = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set pincode length
        /// </summary>
        protected int PinCodeLength
        {
            get
            {
                return Convert.ToInt32(this.comboBoxPinCodeLength.Text);
            }

            set
            {
                this.comboBoxPinCodeLength.Text = value.ToString();
            }
        }

        protected virtual bool Changed
        {
            get
            {
                // True as soon as any one of the four displayed values differs from its baseline.
                return ( this.NumPinCodeTrials != _pinCount ) ||
                    ( this.PinCodeLength != _pinLength ) ||
                    ( this.m_cbIDSPin.Checked != _idsPinEnabled ) ||
                    ( this.IdPinCodeLength != _idPinCodeLength );
            }
        }
        #endregion Public Methods

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load"/> event.
        /// </summary>
        /// <see cref="System.Windows.Forms.UserControl.OnLoad"/>
        protected override void OnLoad(EventArgs e) {
            // Subscribed here so that typing in the trial box is limited to digits and backspace.
            this.textBoxPinCodeTrials.KeyPress += this.InputFilterDecimal;
            // Must run before DisplayRegistryIdPinLength selects a value, because SelectedItem
            // only picks an item that is already in the list.
            CreateIdentificationPinLenCombo();
        }


        public override void Activate() {
            // Disable controls in view only mode
            if(_viewOnly && _logger.IsDebugEnabled) {
                _logger.DebugFormat("Activate PinCode called for operator with view only authorization!");
            }

            // In view-only mode the trial count, PIN length and IDSPIN checkbox are disabled;
            // otherwise they are enabled again, since Activate may run more than once.
            if(_viewOnly) {
                this.textBoxPinCodeTrials.Enabled = false;
                this.comboBoxPinCodeLength.Enabled = false;
                this.m_cbIDSPin.Enabled = false;
            } else {
                this.textBoxPinCodeTrials.Enabled = true;
                this.comboBoxPinCodeLength.Enabled = true;
                this.m_cbIDSPin.Enabled = true;
            }

            // Get parameter values of SpcDb and display values in used dialog.
            _pinCount = this.AceInterface.SpcConnect.GetInt32Par("AccessControl", "PINCOUNT");
            // Each value is stored as a baseline first and then shown, so a freshly activated page
            // reports no changes.
            this.NumPinCodeTrials = _pinCount;

            _pinLength = this.AceInterface.SpcConnect.GetInt32Par("AccessControl", "PINLEN");
            this.PinCodeLength = _pinLength;

            _idsPinEnabled = this.AceInterface.SpcConnect.GetBooleanPar("AccessControl", "IDSPIN");
            this.m_cbIDSPin.Checked = _idsPinEnabled;
            // Loads, clamps and shows the identification PIN length and sets its baseline.
            DisplayRegistryIdPinLength();
        }

        public override bool HasChanges() {
            return Changed;
        }

        public override bool ValidateChanges() {
            // Zero covers both an empty box and a typed "0"; focus goes back to the box so the
            // user can correct it.
            if ( this.NumPinCodeTrials == 0 ) {
                System.Windows.Forms.MessageBox.Show(
                    Bis.Configuration.ACE.Client.Properties.Resources.ERR_PINCODE_TRIALS_ZERO,
                    Bis.Configuration.ACE.Client.Properties.Resources.ERR_MSGBOX_TITLE,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                this.textBoxPinCodeTrials.Focus();
                return false;                
            }
            // For example, 12 trials fails against the limit of 10, and the message shows that
            // limit.
            if ( this.NumPinCodeTrials > MAX_PIN_RETRIES ) {
                System.Windows.Forms.MessageBox.Show(
                    string.Format(Bis.Configuration.ACE.Client.Properties.Resources.ERR_PINCODE_TRIALS_TOO_LARGE,
                    MAX_PIN_RETRIES),
                    Bis.Configuration.ACE.Client.Properties.Resources.ERR_MSGBOX_TITLE,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        public override bool Save() {
            try {

                // Each parameter is written only if it differs, and its baseline is moved right
                // after the write. So if a later write throws, the values already written count as
                // saved.
                if(this.NumPinCodeTrials != _pinCount) {
                    this.AceInterface.SpcConnect.SetPar("AccessControl", "PINCOUNT", this.NumPinCodeTrials);
                    _pinCount = this.NumPinCodeTrials;
                }

                if(this.PinCodeLength != _pinLength) {
                    this.AceInterface.SpcConnect.SetPar("AccessControl", "PINLEN", this.PinCodeLength);
                    _pinLength = this.PinCodeLength;
                }

                if(this.m_cbIDSPin.Checked != _idsPinEnabled) {
                    this.AceInterface.SpcConnect.SetPar("AccessControl", "IDSPIN", this.m_cbIDSPin.Checked);
                    _idsPinEnabled = this.m_cbIDSPin.Checked;
                }

                if(this.IdPinCodeLength != _idPinCodeLength) {
                    this.AceInterface.SpcConnect.SetPar("AccessControl", "IDENTPINLEN", this.IdPinCodeLength);
                     _idPinCodeLength = IdPinCodeLength;
                }
                
                return true;
                
            } catch(Exception e) {
                // Every failure is logged and reported as false rather than thrown to the caller.
                if(_logger.IsErrorEnabled) {
                    _logger.Error("An error occurred on saving pin code settings", e);
                }
            }
            return false;
        }

        public void Discard() {
            this.NumPinCodeTrials = _pinCount;
            this.PinCodeLength = _pinLength;
            this.m_cbIDSPin.Checked = _idsPinEnabled;
            // The identification length is read again from SpcConnect, not taken from the baseline
            // field.
            DisplayRegistryIdPinLength();
        }



        /// <summary>
        /// permit only digit keys, BackSpace key in mumber text field
        /// used "KeyPress" event for current page dialog.
        /// </summary>
        protected void InputFilterDecimal(object sender, KeyPressEventArgs keyArgs) {
            // Setting Handled suppresses the character; backspace (code 8) and the digits 0-9 pass
            // through.
            switch ( keyArgs.KeyChar ) {
                case (char)8: //VK_BACK
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    //valid key
                    break;
                default:
                    keyArgs.Handled = true;
                    break;
            }
        }

        private void m_cboIdentPin_SelectedIndexChanged(object sender, EventArgs e) {
            // Skips a cleared selection. Items are boxed ints, so the cast matches what
            // CreateIdentificationPinLenCombo added.
            if (m_cboIdentPin.SelectedItem != null) {
               IdPinCodeLength = (int)m_cboIdentPin.SelectedItem;
            }
        }

        private void DisplayRegistryIdPinLength() {

            try {
                // If the read throws, the parameter is created with the maximum length; if
                // creating it also fails, the current baseline value goes on to the clamp below.
                _idPinCodeLength = AceInterface.SpcConnect.GetInt32Par("AccessControl", "IDENTPINLEN");
            }
            catch(Exception ex) {
              _logger.Error(ex);

              if(CreateSpcParameter("AccessControl", "IDENTPINLEN", MAX_IDENTIFICATION_PIN_LENGTH,
                  'I', "Identification pin length", true )) {
                _idPinCodeLength = MAX_IDENTIFICATION_PIN_LENGTH;
                _logger.Debug( "Added Systemparameter IDENTPINLEN");
              } else {
                _logger.Warn("Couldn't add Systemparameter IDENTPINLEN");
              }
            }

            // Stored values outside 4..8 are logged and clamped: 3 becomes 4, 12 becomes 8.
            if(_idPinCodeLength < MIN_IDENTIFICATION_PIN_LENGTH) {
              _logger.ErrorFormat("User selection for the identification pin code length ({0}) too low", _idPinCodeLength);
              _idPinCodeLength = MIN_IDENTIFICATION_PIN_LENGTH;
            } else if(_idPinCodeLength > MAX_IDENTIFICATION_PIN_LENGTH) {
              _logger.ErrorFormat("User selection for the identification pin code length ({0}) too high", _idPinCodeLength);
              _idPinCodeLength = MAX_IDENTIFICATION_PIN_LENGTH;
            }

            // Both the property and the combo get the clamped value, so Changed starts out false
            // for this field.
            IdPinCodeLength = _idPinCodeLength;
            m_cboIdentPin.SelectedItem = _idPinCodeLength;
        }

        private void CreateIdentificationPinLenCombo() {
            m_cboIdentPin.Items.Clear();
            // Adds the ints 4 through 8, five items in all.
            for ( int i = MIN_IDENTIFICATION_PIN_LENGTH; i <= MAX_IDENTIFICATION_PIN_LENGTH; i++ ) {
                m_cboIdentPin.Items.Add(i);
            }

            // Before any value is loaded, the property is 0, so the selection falls back to 8, the
            // top of the range.
            m_cboIdentPin.SelectedItem = IdPinCodeLength <= 0 ? 8 : IdPinCodeLength;
        }


        /// <summary>
        /// Writes a parameter straight into the local machine registry, in the 32-bit view, under a
        /// path built from the process space, key and topic. It returns false and logs the error if
        /// any step throws, for example when the process may not write to that hive.
        /// </summary>
        private static bool CreateSpcParameter(string key, string topic, object value, char regType, string description, bool readOnly = false) {
          // from the client side we don't know the process space - detect and use registry process space for ACE
          try {
              // Without a PROCESS_SPACE environment variable, the "DEFAULT" process space is used.
              string ace_ps = Environment.GetEnvironmentVariable("PROCESS_SPACE");
              if(string.IsNullOrEmpty(ace_ps)) {
                  ace_ps = "DEFAULT";
              }

              RegistryKey LMachine = RegistryKey.OpenBaseKey(
                                                            RegistryHive.LocalMachine,
                                                            RegistryView.Registry32);
              // add dictionary entry
              string rootsubkey = String.Format("SOFTWARE\\Obnevio\\SPS\\{0}\\{1}\\{2}", ace_ps, key, topic);
 
              RegistryKey RK = LMachine.CreateSubKey(rootsubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
              RK.SetValue("@description", description, RegistryValueKind.String);
              
              // Set readonly flag when need
              if(readOnly) {
                byte[] readOnlyValue = new byte[1];
                readOnlyValue[0] = 0;
                RK.SetValue("@readonly", readOnlyValue, RegistryValueKind.Binary);
              }

              // The type marker is stored as two bytes, the type character followed by a zero
              // byte.
              byte[] tmp2 = new byte[] { (byte)regType, 0x00 };
              RK.SetValue("@type", tmp2, RegistryValueKind.Binary);

              // SetValue picks the registry kind from the runtime type, so an int value is stored
              // as a DWORD.
              RK.SetValue("@value", value);

            } catch ( System.Exception ex ) {
              _logger.Error(ex);
              return false;
            }

            return true;
        }

        private void textBoxPinCodeTrials_TextChanged(object sender, EventArgs e) {
            // Clears the previous error first, so a valid entry leaves no error shown.
            m_errorProvider.SetError(this.textBoxPinCodeTrials, null);

            var trials = this.textBoxPinCodeTrials.Text;
            int value = 0;
            // A failed parse leaves value at 0, so empty, non-numeric and overflowing text all
            // show the zero-trials error.
            int.TryParse(trials, out value);
            if ( value == 0 ) {
                m_errorProvider.SetError(this.textBoxPinCodeTrials, Bis.Configuration.ACE.Client.Properties.Resources.ERR_PINCODE_TRIALS_ZERO);
                return;            
            }
            // For example, "11" parses to 11, which is above 10 and shows the too-large error.
            if ( value > MAX_PIN_RETRIES ) {
                m_errorProvider.SetError(this.textBoxPinCodeTrials,
                    string.Format(Bis.Configuration.ACE.Client.Properties.Resources.ERR_PINCODE_TRIALS_TOO_LARGE,
                    MAX_PIN_RETRIES));
                return;
            }
        }


    }
}
