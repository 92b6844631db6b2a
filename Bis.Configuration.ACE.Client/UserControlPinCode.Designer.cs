namespace Bis.Configuration.ACE.Client {
    partial class UserControlPinCode {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && ( components != null )) {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlPinCode));
            this.labelPinCodeLength = new System.Windows.Forms.Label();
            this.textBoxPinCodeTrials = new System.Windows.Forms.TextBox();
            this.labelPinCodeTrials = new System.Windows.Forms.Label();
            this.groupBoxPinCodeSP = new System.Windows.Forms.GroupBox();
            this.labelIDSPincode = new System.Windows.Forms.Label();
            this.m_cbIDSPin = new System.Windows.Forms.CheckBox();
            this.comboBoxPinCodeLength = new System.Windows.Forms.ComboBox();
            this.m_grbIdentificationPin = new System.Windows.Forms.GroupBox();
            this.m_cboIdentPin = new System.Windows.Forms.ComboBox();
            this.m_labIdentPin = new System.Windows.Forms.Label();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxPinCodeSP.SuspendLayout();
            this.m_grbIdentificationPin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPinCodeLength
            // 
            resources.ApplyResources(this.labelPinCodeLength, "labelPinCodeLength");
            this.labelPinCodeLength.Name = "labelPinCodeLength";
            // 
            // textBoxPinCodeTrials
            // 
            resources.ApplyResources(this.textBoxPinCodeTrials, "textBoxPinCodeTrials");
            this.textBoxPinCodeTrials.Name = "textBoxPinCodeTrials";
            this.textBoxPinCodeTrials.TextChanged += new System.EventHandler(this.textBoxPinCodeTrials_TextChanged);
            // 
            // labelPinCodeTrials
            // 
            resources.ApplyResources(this.labelPinCodeTrials, "labelPinCodeTrials");
            this.labelPinCodeTrials.Name = "labelPinCodeTrials";
            // 
            // groupBoxPinCodeSP
            // 
            this.groupBoxPinCodeSP.Controls.Add(this.labelIDSPincode);
            this.groupBoxPinCodeSP.Controls.Add(this.m_cbIDSPin);
            this.groupBoxPinCodeSP.Controls.Add(this.comboBoxPinCodeLength);
            this.groupBoxPinCodeSP.Controls.Add(this.labelPinCodeTrials);
            this.groupBoxPinCodeSP.Controls.Add(this.labelPinCodeLength);
            this.groupBoxPinCodeSP.Controls.Add(this.textBoxPinCodeTrials);
            resources.ApplyResources(this.groupBoxPinCodeSP, "groupBoxPinCodeSP");
            this.groupBoxPinCodeSP.Name = "groupBoxPinCodeSP";
            this.groupBoxPinCodeSP.TabStop = false;
            // 
            // labelIDSPincode
            // 
            resources.ApplyResources(this.labelIDSPincode, "labelIDSPincode");
            this.labelIDSPincode.Name = "labelIDSPincode";
            // 
            // m_cbIDSPin
            // 
            resources.ApplyResources(this.m_cbIDSPin, "m_cbIDSPin");
            this.m_cbIDSPin.Name = "m_cbIDSPin";
            this.m_cbIDSPin.UseVisualStyleBackColor = true;
            // 
            // comboBoxPinCodeLength
            // 
            this.comboBoxPinCodeLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPinCodeLength, "comboBoxPinCodeLength");
            this.comboBoxPinCodeLength.Items.AddRange(new object[] {
            resources.GetString("comboBoxPinCodeLength.Items"),
            resources.GetString("comboBoxPinCodeLength.Items1"),
            resources.GetString("comboBoxPinCodeLength.Items2"),
            resources.GetString("comboBoxPinCodeLength.Items3"),
            resources.GetString("comboBoxPinCodeLength.Items4"),
            resources.GetString("comboBoxPinCodeLength.Items5")});
            this.comboBoxPinCodeLength.Name = "comboBoxPinCodeLength";
            // 
            // m_grbIdentificationPin
            // 
            this.m_grbIdentificationPin.Controls.Add(this.m_cboIdentPin);
            this.m_grbIdentificationPin.Controls.Add(this.m_labIdentPin);
            resources.ApplyResources(this.m_grbIdentificationPin, "m_grbIdentificationPin");
            this.m_grbIdentificationPin.Name = "m_grbIdentificationPin";
            this.m_grbIdentificationPin.TabStop = false;
            // 
            // m_cboIdentPin
            // 
            this.m_cboIdentPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cboIdentPin, "m_cboIdentPin");
            this.m_cboIdentPin.Items.AddRange(new object[] {
            resources.GetString("m_cboIdentPin.Items"),
            resources.GetString("m_cboIdentPin.Items1"),
            resources.GetString("m_cboIdentPin.Items2"),
            resources.GetString("m_cboIdentPin.Items3"),
            resources.GetString("m_cboIdentPin.Items4"),
            resources.GetString("m_cboIdentPin.Items5")});
            this.m_cboIdentPin.Name = "m_cboIdentPin";
            this.m_cboIdentPin.SelectedIndexChanged += new System.EventHandler(this.m_cboIdentPin_SelectedIndexChanged);
            // 
            // m_labIdentPin
            // 
            resources.ApplyResources(this.m_labIdentPin, "m_labIdentPin");
            this.m_labIdentPin.Name = "m_labIdentPin";
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // UserControlPinCode
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_grbIdentificationPin);
            this.Controls.Add(this.groupBoxPinCodeSP);
            this.Name = "UserControlPinCode";
            this.groupBoxPinCodeSP.ResumeLayout(false);
            this.groupBoxPinCodeSP.PerformLayout();
            this.m_grbIdentificationPin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label labelPinCodeLength;
        private System.Windows.Forms.TextBox textBoxPinCodeTrials;
        private System.Windows.Forms.Label labelPinCodeTrials;
        private System.Windows.Forms.GroupBox groupBoxPinCodeSP;
        private System.Windows.Forms.Label labelIDSPincode;
        private System.Windows.Forms.CheckBox m_cbIDSPin;
        private System.Windows.Forms.ComboBox comboBoxPinCodeLength;
        private System.Windows.Forms.GroupBox m_grbIdentificationPin;
        private System.Windows.Forms.ComboBox m_cboIdentPin;
        private System.Windows.Forms.Label m_labIdentPin;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
    }
}
