/*
 * Edits two groups of settings that are read and written through AceInterface.SpcConnect: a packed
 * default code data value stored as hexadecimal text, and four membership-only integer values.
 * Initialize builds a one-row DataTable that holds both a decimal and a hexadecimal text column
 * for each value, loads the stored values into it and binds the text boxes to it. Activate reloads
 * the packed value and splits it into version, country code and facility code. Two radio-button
 * pairs switch each group between decimal and hexadecimal entry and convert the row in place,
 * while key-press filters limit typed characters to the chosen base. Initialize must run before
 * any other member because they all use the table and its CurrencyManager, and Save reads column
 * values that ValidateChanges prepares, so ValidateChanges has to run first.
 */
namespace Bis.Configuration.ACE.Client
{
    using System;
    using System.Data;
    using System.Reflection;
    using System.Windows.Forms;

    using Bis.Configuration.ACE.Client.Properties;
    using Bis.Configuration.ACE.Shared;

    using Ixdalin.Ace.Dialog.Framework.Controls;

    using log4net;

    /// <summary>
    /// Overrides the DialogModule members Initialize, Activate, HasChanges, ValidateChanges and
    /// Save, and adds DiscardChanges.
    /// </summary>
    public class UserControlCodeData : DialogModule
    {
        /// <summary>
        /// Item name used to build the default UserAuthorizations when the constructor receives
        /// none.
        /// </summary>
        public const string APPITEM_NAME = "CodeData";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxCustomerCode;
        private System.Windows.Forms.GroupBox groupBoxDefaultCodeData;
        private System.Windows.Forms.TextBox textBoxFacilityCode;
        private System.Windows.Forms.Label labelFacilityCode;
        private System.Windows.Forms.Label labelCountryCode;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.TextBox textBoxCountryCode;
        private System.Windows.Forms.Label labelCmoVal1;
        private System.Windows.Forms.Label labelCmoVal2;
        private System.Windows.Forms.Label labelCmoVal3;
        private System.Windows.Forms.Label labelCmoVal4;
        private System.Windows.Forms.TextBox textBoxCmoVal1;
        private System.Windows.Forms.TextBox textBoxCmoVal2;
        private System.Windows.Forms.TextBox textBoxCmoVal3;
        private System.Windows.Forms.TextBox textBoxCmoVal4;
        private System.Windows.Forms.RadioButton rbHexadecimal1;
        private System.Windows.Forms.RadioButton rbDecimal1;
        private System.Windows.Forms.RadioButton rbDecimal2;
        private System.Windows.Forms.RadioButton rbHexadecimal2;
        private System.Windows.Forms.TextBox textBoxCmoVal1Hex;
        private System.Windows.Forms.TextBox textBoxCmoVal2Hex;
        private System.Windows.Forms.TextBox textBoxCmoVal3Hex;
        private System.Windows.Forms.TextBox textBoxCmoVal4Hex;
        /// <summary>
        /// Created on first use by the AceInterface property, so no connection object exists until
        /// a value is loaded or saved.
        /// </summary>
        private ACEInterfaces _aceInterface;

        /// <summary>
        /// The logger.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private static readonly ILog _logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The data table.
        /// </summary>
        private DataTable _dataTable;

        /// <summary>
        /// The currency manager.
        /// </summary>
        private CurrencyManager _currencyManager;

        /// <summary>
        /// Fixed at construction from the authorizations; when true, every input box stays disabled
        /// in Initialize, Activate and the hex toggle handler.
        /// </summary>
        private readonly bool _viewOnly;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// If disposing equals true, 
        ///   managed resources should be disposed.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so this usually disposes nothing;
                // the child controls it creates are released by base.Dispose as members of
                // Controls.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
       
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlCodeData));
            this.groupBoxCustomerCode = new System.Windows.Forms.GroupBox();
            this.rbDecimal2 = new System.Windows.Forms.RadioButton();
            this.rbHexadecimal2 = new System.Windows.Forms.RadioButton();
            this.textBoxCmoVal1 = new System.Windows.Forms.TextBox();
            this.textBoxCmoVal2 = new System.Windows.Forms.TextBox();
            this.textBoxCmoVal3 = new System.Windows.Forms.TextBox();
            this.textBoxCmoVal4 = new System.Windows.Forms.TextBox();
            this.labelCmoVal1 = new System.Windows.Forms.Label();
            this.labelCmoVal2 = new System.Windows.Forms.Label();
            this.labelCmoVal3 = new System.Windows.Forms.Label();
            this.labelCmoVal4 = new System.Windows.Forms.Label();
            this.textBoxCmoVal1Hex = new System.Windows.Forms.TextBox();
            this.textBoxCmoVal2Hex = new System.Windows.Forms.TextBox();
            this.textBoxCmoVal3Hex = new System.Windows.Forms.TextBox();
            this.textBoxCmoVal4Hex = new System.Windows.Forms.TextBox();
            this.groupBoxDefaultCodeData = new System.Windows.Forms.GroupBox();
            this.rbDecimal1 = new System.Windows.Forms.RadioButton();
            this.rbHexadecimal1 = new System.Windows.Forms.RadioButton();
            this.textBoxFacilityCode = new System.Windows.Forms.TextBox();
            this.labelFacilityCode = new System.Windows.Forms.Label();
            this.textBoxCountryCode = new System.Windows.Forms.TextBox();
            this.labelCountryCode = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.groupBoxCustomerCode.SuspendLayout();
            this.groupBoxDefaultCodeData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCustomerCode
            // 
            this.groupBoxCustomerCode.Controls.Add(this.rbDecimal2);
            this.groupBoxCustomerCode.Controls.Add(this.rbHexadecimal2);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal1);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal2);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal3);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal4);
            this.groupBoxCustomerCode.Controls.Add(this.labelCmoVal1);
            this.groupBoxCustomerCode.Controls.Add(this.labelCmoVal2);
            this.groupBoxCustomerCode.Controls.Add(this.labelCmoVal3);
            this.groupBoxCustomerCode.Controls.Add(this.labelCmoVal4);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal1Hex);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal2Hex);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal3Hex);
            this.groupBoxCustomerCode.Controls.Add(this.textBoxCmoVal4Hex);
            resources.ApplyResources(this.groupBoxCustomerCode, "groupBoxCustomerCode");
            this.groupBoxCustomerCode.Name = "groupBoxCustomerCode";
            this.groupBoxCustomerCode.TabStop = false;
            // 
            // rbDecimal2
            // 
            resources.ApplyResources(this.rbDecimal2, "rbDecimal2");
            this.rbDecimal2.Name = "rbDecimal2";
            // 
            // rbHexadecimal2
            // 
            resources.ApplyResources(this.rbHexadecimal2, "rbHexadecimal2");
            this.rbHexadecimal2.Name = "rbHexadecimal2";
            this.rbHexadecimal2.CheckedChanged += new System.EventHandler(this.rbHexadecimal2_CheckedChanged);
            // 
            // textBoxCmoVal1
            // 
            resources.ApplyResources(this.textBoxCmoVal1, "textBoxCmoVal1");
            this.textBoxCmoVal1.Name = "textBoxCmoVal1";
            this.textBoxCmoVal1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterDecimal);
            // 
            // textBoxCmoVal2
            // 
            resources.ApplyResources(this.textBoxCmoVal2, "textBoxCmoVal2");
            this.textBoxCmoVal2.Name = "textBoxCmoVal2";
            this.textBoxCmoVal2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterDecimal);
            // 
            // textBoxCmoVal3
            // 
            resources.ApplyResources(this.textBoxCmoVal3, "textBoxCmoVal3");
            this.textBoxCmoVal3.Name = "textBoxCmoVal3";
            this.textBoxCmoVal3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterDecimal);
            // 
            // textBoxCmoVal4
            // 
            resources.ApplyResources(this.textBoxCmoVal4, "textBoxCmoVal4");
            this.textBoxCmoVal4.Name = "textBoxCmoVal4";
            this.textBoxCmoVal4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterDecimal);
            // 
            // labelCmoVal1
            // 
            resources.ApplyResources(this.labelCmoVal1, "labelCmoVal1");
            this.labelCmoVal1.Name = "labelCmoVal1";
            // 
            // labelCmoVal2
            // 
            resources.ApplyResources(this.labelCmoVal2, "labelCmoVal2");
            this.labelCmoVal2.Name = "labelCmoVal2";
            // 
            // labelCmoVal3
            // 
            resources.ApplyResources(this.labelCmoVal3, "labelCmoVal3");
            this.labelCmoVal3.Name = "labelCmoVal3";
            // 
            // labelCmoVal4
            // 
            resources.ApplyResources(this.labelCmoVal4, "labelCmoVal4");
            this.labelCmoVal4.Name = "labelCmoVal4";
            // 
            // textBoxCmoVal1Hex
            // 
            resources.ApplyResources(this.textBoxCmoVal1Hex, "textBoxCmoVal1Hex");
            this.textBoxCmoVal1Hex.Name = "textBoxCmoVal1Hex";
            this.textBoxCmoVal1Hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterHex);
            // 
            // textBoxCmoVal2Hex
            // 
            resources.ApplyResources(this.textBoxCmoVal2Hex, "textBoxCmoVal2Hex");
            this.textBoxCmoVal2Hex.Name = "textBoxCmoVal2Hex";
            this.textBoxCmoVal2Hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterHex);
            // 
            // textBoxCmoVal3Hex
            // 
            resources.ApplyResources(this.textBoxCmoVal3Hex, "textBoxCmoVal3Hex");
            this.textBoxCmoVal3Hex.Name = "textBoxCmoVal3Hex";
            this.textBoxCmoVal3Hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterHex);
            // 
            // textBoxCmoVal4Hex
            // 
            resources.ApplyResources(this.textBoxCmoVal4Hex, "textBoxCmoVal4Hex");
            this.textBoxCmoVal4Hex.Name = "textBoxCmoVal4Hex";
            this.textBoxCmoVal4Hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputFilterHex);
            // 
            // groupBoxDefaultCodeData
            // 
            this.groupBoxDefaultCodeData.Controls.Add(this.rbDecimal1);
            this.groupBoxDefaultCodeData.Controls.Add(this.rbHexadecimal1);
            this.groupBoxDefaultCodeData.Controls.Add(this.textBoxFacilityCode);
            this.groupBoxDefaultCodeData.Controls.Add(this.labelFacilityCode);
            this.groupBoxDefaultCodeData.Controls.Add(this.textBoxCountryCode);
            this.groupBoxDefaultCodeData.Controls.Add(this.labelCountryCode);
            this.groupBoxDefaultCodeData.Controls.Add(this.labelVersion);
            this.groupBoxDefaultCodeData.Controls.Add(this.textBoxVersion);
            resources.ApplyResources(this.groupBoxDefaultCodeData, "groupBoxDefaultCodeData");
            this.groupBoxDefaultCodeData.Name = "groupBoxDefaultCodeData";
            this.groupBoxDefaultCodeData.TabStop = false;
            // 
            // rbDecimal1
            // 
            resources.ApplyResources(this.rbDecimal1, "rbDecimal1");
            this.rbDecimal1.Name = "rbDecimal1";
            // 
            // rbHexadecimal1
            // 
            resources.ApplyResources(this.rbHexadecimal1, "rbHexadecimal1");
            this.rbHexadecimal1.Name = "rbHexadecimal1";
            this.rbHexadecimal1.CheckedChanged += new System.EventHandler(this.rbHexadecimal1_CheckedChanged);
            // 
            // textBoxFacilityCode
            // 
            resources.ApplyResources(this.textBoxFacilityCode, "textBoxFacilityCode");
            this.textBoxFacilityCode.Name = "textBoxFacilityCode";
            this.textBoxFacilityCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressValidation);
            // 
            // labelFacilityCode
            // 
            resources.ApplyResources(this.labelFacilityCode, "labelFacilityCode");
            this.labelFacilityCode.Name = "labelFacilityCode";
            // 
            // textBoxCountryCode
            // 
            resources.ApplyResources(this.textBoxCountryCode, "textBoxCountryCode");
            this.textBoxCountryCode.Name = "textBoxCountryCode";
            this.textBoxCountryCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressValidation);
            // 
            // labelCountryCode
            // 
            resources.ApplyResources(this.labelCountryCode, "labelCountryCode");
            this.labelCountryCode.Name = "labelCountryCode";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // textBoxVersion
            // 
            resources.ApplyResources(this.textBoxVersion, "textBoxVersion");
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressValidation);
            // 
            // UserControlCodeData
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxDefaultCodeData);
            this.Controls.Add(this.groupBoxCustomerCode);
            this.Name = "UserControlCodeData";
            this.groupBoxCustomerCode.ResumeLayout(false);
            this.groupBoxCustomerCode.PerformLayout();
            this.groupBoxDefaultCodeData.ResumeLayout(false);
            this.groupBoxDefaultCodeData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Passes null, so the other constructor looks up the authorizations for APPITEM_NAME
        /// itself.
        /// </summary>
        public UserControlCodeData() : this(null)
        {
           
        }

        public UserControlCodeData(UserAuthorizations authorizations)
        {
            InitializeComponent();

            if (authorizations == null)
            {
                authorizations = new UserAuthorizations(APPITEM_NAME);
            }
            // Read once here; the module does not react to later changes in authorization.
            _viewOnly = authorizations.IsViewOnlyAuthorized();
        }

        /// <summary>
        /// Set only by rbHexadecimal1_CheckedChanged and read by ValidateChanges to decide which
        /// code data column is the source.
        /// </summary>
        private bool IsHexCodeData { get; set; }

        /// <summary>
        /// Set only by rbHexadecimal2_CheckedChanged; when true, ValidateChanges takes the
        /// membership values from the hex columns and parses them.
        /// </summary>
        private bool IsHexMembershipOnlyValues { get; set; }

        /// <summary>
        /// The interface to configuration manager and set server.
        /// </summary>
        protected ACEInterfaces AceInterface
        {
            get
            {
                // Lazily creates the interface on first access and returns the same instance on
                // every later call.
                return _aceInterface ?? (_aceInterface = new ACEInterfaces());
            }
        }

        /// <summary>
        /// Gets a value indicating whether something has changed.
        /// </summary>
        protected virtual bool Changed
        {
            get
            {              
                // Pushes any text still pending in a bound text box into the row, so an edit is
                // counted even before focus leaves the box; this throws if Initialize has not yet
                // created the currency manager.
                _currencyManager.EndCurrentEdit();
                // GetChanges returns null when no row is added, modified or deleted since the last
                // AcceptChanges, so a non-null result means something was edited.
                var dataSetChanges = _dataTable.GetChanges();
                return dataSetChanges != null;
            }
        }

        #region DialogModule Overrides

        public override bool Initialize()
        {
            if (_viewOnly && _logger.IsDebugEnabled)
            {
                _logger.DebugFormat("Initialize CodeData called for operator with view only authorization!");
            }

            // Initialize the table.
            _dataTable = new DataTable("MyDataTable");

            // Declare DataColumn and DataRow variables.
            _dataTable.Columns.Add(new DataColumn("defaultCodeData", Type.GetType("System.String")));
            // Every column is typed as string so a column can hold either decimal or hexadecimal
            // text; the numbers assigned further down are stored as their text form.
            _dataTable.Columns.Add(new DataColumn("version", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("countryCode", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("facilityCode", Type.GetType("System.String")));

            // The four decimal membership columns, bound to the visible boxes; Save reads only
            // these.
            _dataTable.Columns.Add(new DataColumn("cmoVal1", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("cmoVal2", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("cmoVal3", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("cmoVal4", Type.GetType("System.String")));

            // Hexadecimal twin of the packed value; ValidateChanges keeps it in step with the
            // decimal column.
            _dataTable.Columns.Add(new DataColumn("defaultCodeDataHex", Type.GetType("System.String")));

            // Hexadecimal twins of the membership values, bound to the boxes that are shown only
            // in hex mode.
            _dataTable.Columns.Add(new DataColumn("cmoVal1Hex", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("cmoVal2Hex", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("cmoVal3Hex", Type.GetType("System.String")));
            _dataTable.Columns.Add(new DataColumn("cmoVal4Hex", Type.GetType("System.String")));

            // Create new DataRow objects and add to DataTable. 
            DataRow row;         
            // The module works on exactly one row; every access below goes to Rows[0].
            row = _dataTable.NewRow();
            _dataTable.Rows.Add(row);

            var resultValue = AceInterface.SpcConnect.GetStringPar("CardData", "DefaultCodeData");
            // The stored text is parsed as base 16, for example "499602d2" gives 1234567890; an
            // empty or non-hex string throws here. Column names are written in lower case below;
            // the column lookup falls back to a case-insensitive match, so they still resolve.
            _dataTable.Rows[0]["defaultcodedata"] = Convert.ToInt64(resultValue, 16);
            // Regenerated from the parsed number in lower case without leading zeros, so
            // "00000a1b" becomes "a1b".
            _dataTable.Rows[0]["defaultcodedatahex"] = Convert.ToInt64(_dataTable.Rows[0]["defaultcodedata"]).ToString("x");

            if (_logger.IsDebugEnabled)
            {
                var logMessage = string.Format("Current default code data {0} (hex {1}).",
                    _dataTable.Rows[0]["defaultcodedata"], resultValue);
                _logger.Debug(logMessage);
            }

            // The four values are read as Int32 and stored as decimal text.
            _dataTable.Rows[0]["cmoval1"] = AceInterface.SpcConnect.GetInt32Par("AccessControl", "PUBLISHER1");
            _dataTable.Rows[0]["cmoval2"] = AceInterface.SpcConnect.GetInt32Par("AccessControl", "PUBLISHER2");
            _dataTable.Rows[0]["cmoval3"] = AceInterface.SpcConnect.GetInt32Par("AccessControl", "PUBLISHER3");
            _dataTable.Rows[0]["cmoval4"] = AceInterface.SpcConnect.GetInt32Par("AccessControl", "PUBLISHER4");

            // Derived hex text, for example 255 becomes "ff"; a stored -1 becomes "ffffffff"
            // because an Int32 is formatted in two's complement.
            _dataTable.Rows[0]["cmoval1hex"] = Convert.ToInt32(_dataTable.Rows[0]["cmoval1"]).ToString("x");
            _dataTable.Rows[0]["cmoval2hex"] = Convert.ToInt32(_dataTable.Rows[0]["cmoval2"]).ToString("x");
            _dataTable.Rows[0]["cmoval3hex"] = Convert.ToInt32(_dataTable.Rows[0]["cmoval3"]).ToString("x");
            _dataTable.Rows[0]["cmoval4hex"] = Convert.ToInt32(_dataTable.Rows[0]["cmoval4"]).ToString("x");


            if (_logger.IsDebugEnabled)
            {
                var logMessage = string.Format("Check membership only values 1.: {0}; 2.: {1}, 3.: {2},4.: {3}.",
                    _dataTable.Rows[0]["cmoval1"], _dataTable.Rows[0]["cmoval2"], _dataTable.Rows[0]["cmoval3"],
                    _dataTable.Rows[0]["cmoval4"]);
                _logger.Debug(logMessage);
            }

            // Only the editable state follows the authorization; the boxes are always shown.
            if (_viewOnly)
            {
                textBoxFacilityCode.Enabled = false;
                textBoxCountryCode.Enabled = false;
                textBoxVersion.Enabled = false;
            }
            else
            {
                textBoxFacilityCode.Enabled = true;              
                textBoxCountryCode.Enabled = true;
                textBoxVersion.Enabled = true;
            }
            textBoxFacilityCode.Visible = true;
            textBoxCountryCode.Visible = true;
            textBoxVersion.Visible = true;

            

            // Text of each box is two-way bound to its column through the table's CurrencyManager.
            textBoxCmoVal1.DataBindings.Add("Text", _dataTable, "cmoVal1");
            textBoxCmoVal2.DataBindings.Add("Text", _dataTable, "cmoVal2");
            textBoxCmoVal3.DataBindings.Add("Text", _dataTable, "cmoVal3");
            textBoxCmoVal4.DataBindings.Add("Text", _dataTable, "cmoVal4");

            textBoxCmoVal1Hex.DataBindings.Add("Text", _dataTable, "cmoVal1Hex");
            textBoxCmoVal2Hex.DataBindings.Add("Text", _dataTable, "cmoVal2Hex");
            textBoxCmoVal3Hex.DataBindings.Add("Text", _dataTable, "cmoVal3Hex");
            textBoxCmoVal4Hex.DataBindings.Add("Text", _dataTable, "cmoVal4Hex");

            if (_viewOnly)
            {
                textBoxCmoVal1.Enabled = false;
                textBoxCmoVal2.Enabled = false;
                textBoxCmoVal3.Enabled = false;
                textBoxCmoVal4.Enabled = false;
            }else
            {
                textBoxCmoVal1.Enabled = true;
                textBoxCmoVal2.Enabled = true;
                textBoxCmoVal3.Enabled = true;
                textBoxCmoVal4.Enabled = true;
            }

            // Hex boxes start hidden and disabled; rbHexadecimal2_CheckedChanged swaps them with
            // the decimal boxes.
            textBoxCmoVal1Hex.Enabled = false;
            textBoxCmoVal2Hex.Enabled = false;
            textBoxCmoVal3Hex.Enabled = false;
            textBoxCmoVal4Hex.Enabled = false;

            textBoxCmoVal1.Visible = true;
            textBoxCmoVal2.Visible = true;
            textBoxCmoVal3.Visible = true;
            textBoxCmoVal4.Visible = true;

            textBoxCmoVal1Hex.Visible = false;
            textBoxCmoVal2Hex.Visible = false;
            textBoxCmoVal3Hex.Visible = false;
            textBoxCmoVal4Hex.Visible = false;

            // Ten characters is enough for Int32.MaxValue, 2147483647.
            textBoxCmoVal1.MaxLength = 10;
            textBoxCmoVal2.MaxLength = 10;
            textBoxCmoVal3.MaxLength = 10;
            textBoxCmoVal4.MaxLength = 10;

            // Eight characters is enough for the largest Int32 in hex, 7fffffff; larger hex values
            // can still be typed and are rejected by ValidateChanges.
            textBoxCmoVal1Hex.MaxLength = 8;
            textBoxCmoVal2Hex.MaxLength = 8;
            textBoxCmoVal3Hex.MaxLength = 8;
            textBoxCmoVal4Hex.MaxLength = 8;

            // Marks the loaded values as the baseline, so Changed reports false until the user
            // edits something.
            _dataTable.AcceptChanges();

            // This is the same manager the bindings above use, which is why EndCurrentEdit in
            // Changed commits their pending edits.
            _currencyManager = (CurrencyManager)BindingContext[_dataTable];
            _currencyManager.Position = 0;
            return true;
        }

        public override void Activate()
        {
            if (_viewOnly && _logger.IsDebugEnabled)
            {
                _logger.DebugFormat("Activate CodeData called for operator with view only authorization!");
            }

            labelVersion.Enabled = true;
            // Country code and version follow the authorization again on every activation, in case
            // their state was changed since Initialize.
            textBoxVersion.Enabled = !_viewOnly;
            labelCountryCode.Enabled = true;
            textBoxCountryCode.Enabled = !_viewOnly;

            // Checking rbDecimal1 unchecks rbHexadecimal1 if it was checked, which raises
            // rbHexadecimal1_CheckedChanged and turns the fields back to decimal before they are
            // overwritten below.
            rbDecimal1.Checked = true;
            rbHexadecimal1.Checked = false;
            rbDecimal1.Enabled = true;
            rbHexadecimal1.Enabled = true;

            // Version and country code are two decimal digits each in the packed value, and the
            // facility box allows up to ten.
            textBoxVersion.MaxLength = 2;
            textBoxCountryCode.MaxLength = 2;
            textBoxFacilityCode.MaxLength = 10; 
          
            // Reloaded on each activation, so a value saved by another page or process since
            // Initialize is picked up.
            var resultValue = AceInterface.SpcConnect.GetStringPar("CardData", "DefaultCodeData");
            _dataTable.Rows[0]["defaultcodedata"] = Convert.ToInt64(resultValue, 16);
            _dataTable.Rows[0]["defaultcodedatahex"] = Convert.ToInt64(_dataTable.Rows[0]["defaultcodedata"]).ToString("x");
            
           
            // Zero-padded to ten digits and split at fixed positions: 1234567890 gives version 12,
            // country 34, facility 567890, and 105000042 becomes "0105000042", giving 1, 5 and 42.
            var currentSumnbers = Convert.ToInt64(_dataTable.Rows[0]["defaultcodedata"]).ToString("d10");
            _dataTable.Rows[0]["version"] = Convert.ToInt32(currentSumnbers.Substring(0, 2));
            _dataTable.Rows[0]["countrycode"] = Convert.ToInt32(currentSumnbers.Substring(2, 2));
            _dataTable.Rows[0]["facilitycode"] = Convert.ToInt64(currentSumnbers.Substring(4));
          
            // The version and country code bindings are added only on the first activation, so
            // repeated activations do not stack bindings.
            if (textBoxVersion.DataBindings.Count == 0)
            {
                textBoxVersion.DataBindings.Add("Text", _dataTable, "version");
            }
            if (textBoxCountryCode.DataBindings.Count == 0)
            {
                textBoxCountryCode.DataBindings.Add("Text", _dataTable, "countryCode");
            }
            // The facility binding is removed and added again each time, which makes the box pick
            // up the freshly split value.
            if (textBoxFacilityCode.DataBindings.Count > 0)
            {
                textBoxFacilityCode.DataBindings.Clear();
            }
            textBoxFacilityCode.DataBindings.Add("Text", _dataTable, "facilityCode");

            // The membership group is also reset to decimal; if hex was active, this unchecks
            // rbHexadecimal2 and its handler restores the decimal boxes.
            rbDecimal2.Checked = true;
            rbHexadecimal2.Checked = false;

            rbDecimal2.Enabled = true;
            rbHexadecimal2.Enabled = true;

            // The reloaded values become the new baseline and Refresh makes the bound boxes show
            // them.
            _dataTable.AcceptChanges();
            _currencyManager.Refresh();
        }

        public override bool HasChanges()
        {
            // Delegates to Changed, which also commits pending text box edits.
            return Changed;
        }

        /// <summary>
        /// This will validate all the TextFields in the dialog.
        /// </summary>
        /// <returns>
        /// If all the fields validates Ok, true else false.
        /// </returns>
        public override bool ValidateChanges()
        {
            // Stays true unless one of the two range checks below fails; both checks run, so both
            // messages can appear.
            var returnValue = true;


            // clean data in fields
            CleanDataDatable();

            // Empty fields were replaced with "0" just above, so these conversions do not fail on
            // blank input.
            if (IsHexCodeData)
            {
                _dataTable.Rows[0]["defaultcodedata"] =
                    Convert.ToInt64(_dataTable.Rows[0]["defaultcodedatahex"].ToString(), 16);
            }
            else
            {
                _dataTable.Rows[0]["defaultcodedatahex"] =
                   Convert.ToInt64(_dataTable.Rows[0]["defaultcodedata"]).ToString("x");
            }

            // default code data---------------------------
            // version
            // check version only dec or hex
            string tmpVersion;
            string tmpCountryCode;
            string tmpFacilityCode ;
            // In hex mode each field is parsed as base 16 and written back as zero-padded decimal:
            // "c", "22" and "8aa52" give "12", "34" and "567890".
            if (rbHexadecimal1.Checked)
            {
                tmpVersion = Convert.ToInt32(_dataTable.Rows[0]["version"].ToString(), 16).ToString("d2");
                tmpCountryCode =Convert.ToInt32(_dataTable.Rows[0]["countrycode"].ToString(), 16).ToString("d2");
                tmpFacilityCode = Convert.ToInt64(_dataTable.Rows[0]["facilitycode"].ToString(), 16).ToString("d6");

    
            }
            else
            {
                   // In decimal mode the fields are only padded: version 1, country 5, facility 42
                   // give "01", "05" and "000042".
                   tmpVersion = Convert.ToInt32(_dataTable.Rows[0]["version"]).ToString("d2");
                   tmpCountryCode = Convert.ToInt32(_dataTable.Rows[0]["countrycode"]).ToString("d2");
                   tmpFacilityCode = Convert.ToInt64(_dataTable.Rows[0]["facilitycode"]).ToString("d6");
            

            }

            // The packed value is two digits of version, two of country code and at least six of
            // facility code. Example: 12, 34, 567890 gives 1234567890. A field longer than its
            // digit count would shift the fixed split on reload, so the range check below rejects it.
            var concatNumbers = tmpVersion + tmpCountryCode + tmpFacilityCode;
            // Leading zeros are lost in the number, so "0105000042" becomes 105000042; Activate
            // restores them with d10 when it splits the value.
            _dataTable.Rows[0]["defaultcodedata"] = Convert.ToInt64(concatNumbers);
            var resultValueCodeData = Convert.ToInt64(_dataTable.Rows[0]["defaultcodedata"]);
            // Rejects a packed value above UInt32.MaxValue, 4294967295, which a version of 43 or
            // more always gives, and any field whose padded text is longer than its slot, such as
            // a version of 123 or a facility code of 1234567.
            if (resultValueCodeData > UInt32.MaxValue || resultValueCodeData < 0 ||
                tmpVersion.Length != 2 || tmpCountryCode.Length != 2 || tmpFacilityCode.Length != 6)
            {
                // The message is filled with the limit in hex and in decimal.
                MessageBox.Show(
                    string.Format(
                        Bis.Configuration.ACE.Client.Properties.Resources.ERR_MAX_CODEDATA_EXCEEDED,
                        UInt32.MaxValue.ToString("x"),uint.MaxValue),
                    Bis.Configuration.ACE.Client.Properties.Resources.ERR_MSGBOX_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                returnValue = false;
            }
           
            // membership only int32  values
            if (IsHexMembershipOnlyValues)
            {
                // In hex mode the hex columns are the source: "7fffffff" parses to 2147483647, and
                // "80000000" parses to 2147483648, which the check below rejects.
                _dataTable.Rows[0]["cmoval1"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval1hex"].ToString(), 16);
                _dataTable.Rows[0]["cmoval2"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval2hex"].ToString(), 16);
                _dataTable.Rows[0]["cmoval3"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval3hex"].ToString(), 16);
                _dataTable.Rows[0]["cmoval4"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval4hex"].ToString(), 16);
            }
            else
            {
                // In decimal mode the hex columns are regenerated, so both columns hold the same
                // value when Save runs.
                _dataTable.Rows[0]["cmoval1hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval1"]).ToString("x");
                _dataTable.Rows[0]["cmoval2hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval2"]).ToString("x");
                _dataTable.Rows[0]["cmoval3hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval3"]).ToString("x");
                _dataTable.Rows[0]["cmoval4hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval4"]).ToString("x");
            }

            var resultValue1 = Convert.ToInt64(_dataTable.Rows[0]["cmoval1"]);
            var resultValue2 = Convert.ToInt64(_dataTable.Rows[0]["cmoval2"]);
            var resultValue3 = Convert.ToInt64(_dataTable.Rows[0]["cmoval3"]);
            var resultValue4 = Convert.ToInt64(_dataTable.Rows[0]["cmoval4"]);
           
           
            // Each value must fit a non-negative Int32, the range Save's Convert.ToInt32 and the
            // stored parameter use; a ten-digit decimal entry such as 9999999999 fails here.
            if (resultValue1 > Int32.MaxValue || resultValue1 < 0 || 
                resultValue2 > Int32.MaxValue || resultValue2 < 0 ||
                resultValue3 > Int32.MaxValue || resultValue3 < 0 ||
                resultValue4 > Int32.MaxValue || resultValue4 < 0)
            {
                MessageBox.Show(
                    string.Format(
                        Bis.Configuration.ACE.Client.Properties.Resources.ERR_MAX_CMO_VALUE_EXCEEDED,
                        Int32.MaxValue.ToString("x"), Int32.MaxValue),
                    Bis.Configuration.ACE.Client.Properties.Resources.ERR_MSGBOX_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                returnValue = false;
            }
         // The row keeps the converted values even when validation fails, so HasChanges still
         // reports the edit.
         return returnValue;
        }

        /// <summary>
        /// Assumes ValidateChanges has run: it replaces blank fields with "0" and, in hex mode,
        /// copies the hex membership values into the decimal columns this method reads.
        /// </summary>
        public override bool Save()
        {
            try
            {
                // default code data---------------------------
                // version
                // check version only dec or hex
                string tmpVersion;
                string tmpCountryCode;
                string tmpFacilityCode;
                // Repeats the packing from ValidateChanges with the same radio-button test, so the
                // value saved matches the value that was range-checked.
                if (rbHexadecimal1.Checked)
                {
                    tmpVersion = Convert.ToInt32(_dataTable.Rows[0]["version"].ToString(), 16).ToString("d2");
                    tmpCountryCode = Convert.ToInt32(_dataTable.Rows[0]["countrycode"].ToString(), 16).ToString("d2");
                    tmpFacilityCode = Convert.ToInt64(_dataTable.Rows[0]["facilitycode"].ToString(), 16).ToString("d6");
                     

                }
                else
                {
                    tmpVersion = Convert.ToInt32(_dataTable.Rows[0]["version"]).ToString("d2");
                    tmpCountryCode = Convert.ToInt32(_dataTable.Rows[0]["countrycode"]).ToString("d2");
                    tmpFacilityCode = Convert.ToInt64(_dataTable.Rows[0]["facilitycode"]).ToString("d6");
                  

                }

                // ReSharper disable once UseStringInterpolation
                var concatNumbers = tmpVersion + tmpCountryCode + tmpFacilityCode;
                _dataTable.Rows[0]["defaultcodedata"] = Convert.ToInt64(concatNumbers);

                // Stored as eight lower-case hex digits, for example 1234567890 becomes "499602d2"
                // and 42 becomes "0000002a".
                AceInterface.SpcConnect.SetPar("CardData", "DefaultCodeData",
                    Convert.ToInt64(_dataTable.Rows[0]["defaultcodedata"]).ToString("x8"));

                if (_logger.IsInfoEnabled)
                {
                    var logMessage = string.Format("Card default code data saved : {0}.",
                        Convert.ToInt64(_dataTable.Rows[0]["defaultcodedata"]).ToString("x8"));
                    _logger.Info(logMessage);
                }

                // membership only int32  values
                AceInterface.SpcConnect.SetPar("AccessControl", "PUBLISHER1",
                    Convert.ToInt32(_dataTable.Rows[0]["cmoval1"]));
                // The parameters are written one at a time, so if a later call throws, the earlier
                // writes have already been sent.
                AceInterface.SpcConnect.SetPar("AccessControl", "PUBLISHER2",
                    Convert.ToInt32(_dataTable.Rows[0]["cmoval2"]));
                AceInterface.SpcConnect.SetPar("AccessControl", "PUBLISHER3",
                    Convert.ToInt32(_dataTable.Rows[0]["cmoval3"]));
                AceInterface.SpcConnect.SetPar("AccessControl", "PUBLISHER4",
                    Convert.ToInt32(_dataTable.Rows[0]["cmoval4"]));

                if (_logger.IsInfoEnabled)
                {
                    var logMessage = string.Format("Check membership only values saved : 1. {0}; 2. {1}; 3. {2}; 4. {3}.",
                        Convert.ToInt32(_dataTable.Rows[0]["cmoval1"]),
                        Convert.ToInt32(_dataTable.Rows[0]["cmoval2"]),
                        Convert.ToInt32(_dataTable.Rows[0]["cmoval3"]),
                        Convert.ToInt32(_dataTable.Rows[0]["cmoval4"]));
                    _logger.Info(logMessage);
                }

                // Reached only after every write succeeded; it makes the saved values the new
                // baseline for HasChanges and DiscardChanges.
                _dataTable.AcceptChanges();                
            }
            catch (Exception ex)
            {
                // On any failure the table keeps its changes, so the page still reports unsaved
                // edits.
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("An error occurred on save!", ex);
                }
                MessageBox.Show(ex.ToString(), "Save");
                // The full exception text, including the stack trace, is shown to the user.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does not touch the radio buttons or the hex flags; the rejected values come back in
        /// whatever base they were in at the last AcceptChanges, which a format switch without
        /// edits can also trigger.
        /// </summary>
        public void DiscardChanges()
        {
            // This restores all fields to the values at the last AcceptChanges (load, activation
            // or save), and shows them again, as Activate does.
            _dataTable.RejectChanges();
            _currencyManager.Refresh();
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Filter the key that is pressed. (allways te last key pressed)     
        /// </summary>
        private void TextBoxKeyPressValidation(object sender, KeyPressEventArgs e)
        {
            // Used for version, country code and facility code, whose base is chosen by
            // rbHexadecimal1; the membership boxes use the fixed filters directly.
            if (rbHexadecimal1.Checked)
            {
                InputFilterHex(sender, e);
            }
            else
            {
                InputFilterDecimal(sender, e);
            }
            
        }

        /// <summary>
        /// Filter the key that is pressed. (allways te last key pressed)     
        /// </summary>
        private void InputFilterDecimal(Object sender, KeyPressEventArgs keyArgs)
        {
            // Only typed characters pass through this filter; text placed in the box by data
            // binding is not checked here.
            var key = keyArgs.KeyChar;

            switch (key)
            {
                // ReSharper disable CommentTypo
                case (char)8: // Backspace
                case (char)48: // 0
                case (char)49: // 1
                case (char)50: // 2
                case (char)51: // 3
                case (char)52: // 4
                case (char)53: // 5
                case (char)54: // 6
                case (char)55: // 7
                case (char)56: // 8
                case (char)57: // 9
                    break; // Default the key typed

                default: // Do not allow the key
                    // Setting Handled stops the text box from inserting the character; only
                    // backspace and the digits 0 to 9 get through, so a minus sign cannot be
                    // typed.
                    keyArgs.Handled = true;
                    break;
                // ReSharper restore CommentTypo
            }
        }

        private void InputFilterHex(Object sender, KeyPressEventArgs keyArgs)
        {
            // Same scheme as InputFilterDecimal, widened with the hex letters in both cases.
            var key = keyArgs.KeyChar;

            switch (key)
            {
                // ReSharper disable CommentTypo
                case (char)8: // Backspace
                case (char)48: // 0
                case (char)49: // 1
                case (char)50: // 2
                case (char)51: // 3
                case (char)52: // 4
                case (char)53: // 5
                case (char)54: // 6
                case (char)55: // 7
                case (char)56: // 8
                case (char)57: // 9

                // Upper-case letters are allowed because Convert.ToInt64 with base 16 accepts
                // either case.
                case (char)65: // A
                case (char)66: // B
                case (char)67: // C
                case (char)68: // D
                case (char)69: // E
                case (char)70: // F

                case (char)97: // a
                case (char)98: // b
                case (char)99: // c
                case (char)100: // d
                case (char)101: // e
                case (char)102: // f
                    break; // Default the key typed

                default: // Do not allow the key
                    // Any other key, including a space or a minus sign, is swallowed.
                    keyArgs.Handled = true;
                    break;
                // ReSharper restore CommentTypo
            }
        }

        /// <summary>
        /// Raised both when the hex button is checked and when it is unchecked, so each branch
        /// below converts in one direction.
        /// </summary>
        private void rbHexadecimal1_CheckedChanged(object sender, EventArgs e)
        {
            // Captured before converting, because the conversion itself modifies the row and would
            // otherwise make Changed true.
            var changedStatus = Changed;
            // Blank fields become "0" so the conversions below do not throw.
            CleanDataDatable();

            if (rbHexadecimal1.Checked)
            {
                // Decimal to hex text: version 12 becomes "c" and facility 567890 becomes "8aa52".
                _dataTable.Rows[0]["version"] = Convert.ToInt64(_dataTable.Rows[0]["version"]).ToString("x");
                _dataTable.Rows[0]["countrycode"] = Convert.ToInt64(_dataTable.Rows[0]["countrycode"]).ToString("x");
                _dataTable.Rows[0]["facilitycode"] = Convert.ToInt64(_dataTable.Rows[0]["facilitycode"]).ToString("x");
                IsHexCodeData = true;
            }
            else
            {
                // Hex text back to decimal: "c" becomes 12 and "8aa52" becomes 567890.
                _dataTable.Rows[0]["version"] = Convert.ToInt64(_dataTable.Rows[0]["version"].ToString(), 16);
                _dataTable.Rows[0]["countrycode"] = Convert.ToInt64(_dataTable.Rows[0]["countrycode"].ToString(), 16);
                _dataTable.Rows[0]["facilitycode"] = Convert.ToInt64(_dataTable.Rows[0]["facilitycode"].ToString(), 16);
                IsHexCodeData = false;
            }

            // don't accept changes if there were no changed before changing the radio button
            if (changedStatus == false)
            {
                // When the switch was the only change, the converted row is accepted so a change
                // of display base alone is not reported as an edit.
                _dataTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Unlike rbHexadecimal1_CheckedChanged, the two bases live in separate columns here, so
        /// switching swaps which boxes are shown instead of rewriting one column.
        /// </summary>
        private void rbHexadecimal2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbHexadecimal2.Checked)
            {
                // Converts only when something was edited; otherwise the hex columns still hold
                // the values set by Initialize or the last validation.
                if (Changed)
                {
                    CleanDataDatable();
                    // Copies the decimal entries into the hex columns so the boxes about to be
                    // shown match them, for example 255 becomes "ff".
                    _dataTable.Rows[0]["cmoval1hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval1"]).ToString("x");
                    _dataTable.Rows[0]["cmoval2hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval2"]).ToString("x");
                    _dataTable.Rows[0]["cmoval3hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval3"]).ToString("x");
                    _dataTable.Rows[0]["cmoval4hex"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval4"]).ToString("x");
                }
                // In view-only mode the hex boxes are shown but stay disabled.
                if (_viewOnly)
                {
                    textBoxCmoVal1.Visible = false;
                    textBoxCmoVal1.Enabled = false;
                    textBoxCmoVal2.Visible = false;
                    textBoxCmoVal2.Enabled = false;
                    textBoxCmoVal3.Visible = false;
                    textBoxCmoVal3.Enabled = false;
                    textBoxCmoVal4.Visible = false;
                    textBoxCmoVal4.Enabled = false;

                    textBoxCmoVal1Hex.Visible = true;
                    textBoxCmoVal1Hex.Enabled = false;
                    textBoxCmoVal2Hex.Visible = true;
                    textBoxCmoVal2Hex.Enabled = false;
                    textBoxCmoVal3Hex.Visible = true;
                    textBoxCmoVal3Hex.Enabled = false;
                    textBoxCmoVal4Hex.Visible = true;
                    textBoxCmoVal4Hex.Enabled = false;
                }
                else
                {
                    textBoxCmoVal1.Visible = false;
                    textBoxCmoVal1.Enabled = false;
                    textBoxCmoVal2.Visible = false;
                    textBoxCmoVal2.Enabled = false;
                    textBoxCmoVal3.Visible = false;
                    textBoxCmoVal3.Enabled = false;
                    textBoxCmoVal4.Visible = false;
                    textBoxCmoVal4.Enabled = false;

                    textBoxCmoVal1Hex.Visible = true;
                    textBoxCmoVal1Hex.Enabled = true;
                    textBoxCmoVal2Hex.Visible = true;
                    textBoxCmoVal2Hex.Enabled = true;
                    textBoxCmoVal3Hex.Visible = true;
                    textBoxCmoVal3Hex.Enabled = true;
                    textBoxCmoVal4Hex.Visible = true;
                    textBoxCmoVal4Hex.Enabled = true;
                }
                
                // Makes ValidateChanges treat the hex columns as the source.
                IsHexMembershipOnlyValues = true;
            }
            else
            {
                // Same rule as the hex branch: hex columns are parsed back only if something was
                // edited.
                if (Changed)
                {
                    CleanDataDatable();
                    // Hex entries are parsed into the decimal columns, for example "ff" becomes
                    // 255; an entry above 7fffffff is kept here and rejected by ValidateChanges.
                    _dataTable.Rows[0]["cmoval1"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval1hex"].ToString(), 16);
                    _dataTable.Rows[0]["cmoval2"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval2hex"].ToString(), 16);
                    _dataTable.Rows[0]["cmoval3"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval3hex"].ToString(), 16);
                    _dataTable.Rows[0]["cmoval4"] = Convert.ToInt64(_dataTable.Rows[0]["cmoval4hex"].ToString(), 16);
                }

                // Decimal boxes come back into view; in view-only mode they remain disabled.
                if (_viewOnly)
                {
                    textBoxCmoVal1.Visible = true;
                    textBoxCmoVal1.Enabled = false;
                    textBoxCmoVal2.Visible = true;
                    textBoxCmoVal2.Enabled = false;
                    textBoxCmoVal3.Visible = true;
                    textBoxCmoVal3.Enabled = false;
                    textBoxCmoVal4.Visible = true;
                    textBoxCmoVal4.Enabled = false;

                    textBoxCmoVal1Hex.Visible = false;
                    textBoxCmoVal1Hex.Enabled = false;
                    textBoxCmoVal2Hex.Visible = false;
                    textBoxCmoVal2Hex.Enabled = false;
                    textBoxCmoVal3Hex.Visible = false;
                    textBoxCmoVal3Hex.Enabled = false;
                    textBoxCmoVal4Hex.Visible = false;
                    textBoxCmoVal4Hex.Enabled = false;
                }
                else
                {
                    textBoxCmoVal1.Visible = true;
                    textBoxCmoVal1.Enabled = true;
                    textBoxCmoVal2.Visible = true;
                    textBoxCmoVal2.Enabled = true;
                    textBoxCmoVal3.Visible = true;
                    textBoxCmoVal3.Enabled = true;
                    textBoxCmoVal4.Visible = true;
                    textBoxCmoVal4.Enabled = true;

                    textBoxCmoVal1Hex.Visible = false;
                    textBoxCmoVal1Hex.Enabled = false;
                    textBoxCmoVal2Hex.Visible = false;
                    textBoxCmoVal2Hex.Enabled = false;
                    textBoxCmoVal3Hex.Visible = false;
                    textBoxCmoVal3Hex.Enabled = false;
                    textBoxCmoVal4Hex.Visible = false;
                    textBoxCmoVal4Hex.Enabled = false;
                }

                // Makes ValidateChanges take the decimal columns as the source again.
                IsHexMembershipOnlyValues = false;
            }

        }
        #endregion

        /// <summary>
        /// Replaces any blank or unset field with "0" so the later Convert calls in ValidateChanges
        /// and the radio handlers get a parsable number; each replacement also marks the row as
        /// changed.
        /// </summary>
        private void CleanDataDatable()
        {
            // An unset field reads as empty text here as well, so it is treated the same as a
            // cleared box.
            if ("" == _dataTable.Rows[0]["defaultcodedata"].ToString())
            {
                _dataTable.Rows[0]["defaultcodedata"] = "0";
            }
            if ("" == _dataTable.Rows[0]["defaultcodedatahex"].ToString())
            {
                _dataTable.Rows[0]["defaultcodedatahex"] = "0";
            }
            if ("" == _dataTable.Rows[0]["version"].ToString())
            {
                _dataTable.Rows[0]["version"] = "0";
            }
            if ("" == _dataTable.Rows[0]["countrycode"].ToString())
            {
                _dataTable.Rows[0]["countrycode"] = "0";
            }
            if ("" == _dataTable.Rows[0]["facilitycode"].ToString())
            {
                _dataTable.Rows[0]["facilitycode"] = "0";
            }

            if ("" == _dataTable.Rows[0]["cmoval1"].ToString())
            {
                _dataTable.Rows[0]["cmoval1"] = "0";
            }
            if ("" == _dataTable.Rows[0]["cmoval2"].ToString())
            {
                _dataTable.Rows[0]["cmoval2"] = "0";
            }
            if ("" == _dataTable.Rows[0]["cmoval3"].ToString())
            {
                _dataTable.Rows[0]["cmoval3"] = "0";
            }
            if ("" == _dataTable.Rows[0]["cmoval4"].ToString())
            {
                _dataTable.Rows[0]["cmoval4"] = "0";
            }

            if ("" == _dataTable.Rows[0]["cmoval1hex"].ToString())
            {
                _dataTable.Rows[0]["cmoval1hex"] = "0";
            }
            if ("" == _dataTable.Rows[0]["cmoval2hex"].ToString())
            {
                _dataTable.Rows[0]["cmoval2hex"] = "0";
            }
            if ("" == _dataTable.Rows[0]["cmoval3hex"].ToString())
            {
                _dataTable.Rows[0]["cmoval3hex"] = "0";
            }
            if ("" == _dataTable.Rows[0]["cmoval4hex"].ToString())
            {
                _dataTable.Rows[0]["cmoval4hex"] = "0";
            }

        }
    }
}
