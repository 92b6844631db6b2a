using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bis.Configuration.ACE.Shared;
using Bis.Configuration.Platform;
using DataDescription;
#pragma warning disable 1591

namespace Bis.Configuration.ACE.Client
{
    public class UserControlACEOperator : BaseACEUserControl, IConfigurationViewer, IActiveTransactionProtocol, ITransactionProtocol, IACESharedDataProvider
    {
        static private readonly log4net.ILog m_iLog = log4net.LogManager.GetLogger(
                               System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ACEInterfaces m_aceItfs = new ACEInterfaces();
        public static UserControlACEOperator s_Singleton;
        private readonly UserAuthorizations m_userAuths = new UserAuthorizations("UsrAcc");

        public static IACESharedDataProvider SharedDataProvider
        {
            get { return s_Singleton; }
        }

        public string curUserId
        {
            get
            {
                if (m_drCurUser == null || m_drCurUser.IsNull("UserId"))
                    return "";
                else
                    return m_drCurUser["userid"].ToString();
            }
        }

        public string curPersId
        {
            get
            {
                if (m_drCurUser == null || m_drCurUser.IsNull("PersID"))
                    return null;
                else
                    return m_drCurUser["persid"].ToString();
            }
        }

        public bool hasPersId
        {
            get
            {
                return !String.IsNullOrEmpty(curPersId);
            }
        }

        public string curExternID
        {
            get
            {
                if (m_drCurUser == null || m_drCurUser.IsNull("ExternID"))
                    return "";
                else
                    return m_drCurUser["externid"].ToString();
            }
        }

        readonly DataTable m_dtCurGiven = new DataTable();
        private bool m_hasAuthorizationChanges;
        private bool m_hasPersonChanges;
        private bool m_modifiedGA;
        private Button m_buttonAddProfile;
        private Label labelAssigned;
        private Label labelAvail;
        private Button m_buttonRemoveProfile;
        private ListView m_listViewAvailable;
        private ListView m_listViewGiven;
        private CheckBox m_cbGlobalAdmin;
        private GroupBox m_groupBoxPersons;
        private TextBox m_textBoxFirstName;
        private Label m_labelFirstName;
        private Label m_labelLastName;
        private DataGridView m_dataGridViewPersons;
        private Label m_labelUserPersonState;
        private Button m_buttonRemovePerson;
        private Button m_buttonAssignPerson;
        private TextBox m_textBoxLastName;
        private Button m_buttonSearch;
        private DataGridViewTextBoxColumn m_lastNameColumn;
        private DataGridViewTextBoxColumn m_firstNameColumn;
        private DataGridViewTextBoxColumn m_dateOfBirthColumn;
        private DataGridViewTextBoxColumn m_rowNumberColumn;
        private GroupBox m_groupBoxProfiles;
        private readonly Container components;

        public UserControlACEOperator()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            if (s_Singleton == null)
                s_Singleton = this;
        }

        ~UserControlACEOperator()
        {
            m_aceItfs = null;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlACEOperator));
            this.m_buttonAddProfile = new System.Windows.Forms.Button();
            this.labelAssigned = new System.Windows.Forms.Label();
            this.labelAvail = new System.Windows.Forms.Label();
            this.m_buttonRemoveProfile = new System.Windows.Forms.Button();
            this.m_listViewGiven = new System.Windows.Forms.ListView();
            this.m_listViewAvailable = new System.Windows.Forms.ListView();
            this.m_cbGlobalAdmin = new System.Windows.Forms.CheckBox();
            this.m_groupBoxPersons = new System.Windows.Forms.GroupBox();
            this.m_textBoxFirstName = new System.Windows.Forms.TextBox();
            this.m_labelFirstName = new System.Windows.Forms.Label();
            this.m_labelLastName = new System.Windows.Forms.Label();
            this.m_dataGridViewPersons = new System.Windows.Forms.DataGridView();
            this.m_lastNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_firstNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dateOfBirthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_rowNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_labelUserPersonState = new System.Windows.Forms.Label();
            this.m_buttonRemovePerson = new System.Windows.Forms.Button();
            this.m_textBoxLastName = new System.Windows.Forms.TextBox();
            this.m_buttonSearch = new System.Windows.Forms.Button();
            this.m_buttonAssignPerson = new System.Windows.Forms.Button();
            this.m_groupBoxProfiles = new System.Windows.Forms.GroupBox();
            this.m_groupBoxPersons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPersons)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonAddProfile
            // 
            resources.ApplyResources(this.m_buttonAddProfile, "m_buttonAddProfile");
            this.m_buttonAddProfile.Name = "m_buttonAddProfile";
            this.m_buttonAddProfile.Click += new System.EventHandler(this.m_buttonAddProfile_Click);
            // 
            // labelAssigned
            // 
            resources.ApplyResources(this.labelAssigned, "labelAssigned");
            this.labelAssigned.Name = "labelAssigned";
            // 
            // labelAvail
            // 
            resources.ApplyResources(this.labelAvail, "labelAvail");
            this.labelAvail.Name = "labelAvail";
            // 
            // m_buttonRemoveProfile
            // 
            resources.ApplyResources(this.m_buttonRemoveProfile, "m_buttonRemoveProfile");
            this.m_buttonRemoveProfile.Name = "m_buttonRemoveProfile";
            this.m_buttonRemoveProfile.Click += new System.EventHandler(this.m_buttonRemoveProfile_Click);
            // 
            // m_listViewGiven
            // 
            this.m_listViewGiven.FullRowSelect = true;
            this.m_listViewGiven.HideSelection = false;
            resources.ApplyResources(this.m_listViewGiven, "m_listViewGiven");
            this.m_listViewGiven.Name = "m_listViewGiven";
            this.m_listViewGiven.UseCompatibleStateImageBehavior = false;
            this.m_listViewGiven.View = System.Windows.Forms.View.Details;
            this.m_listViewGiven.SelectedIndexChanged += new System.EventHandler(this.m_listViewGiven_SelectedIndexChange);
            this.m_listViewGiven.DoubleClick += new System.EventHandler(this.m_listViewGiven_DoubleClick);
            // 
            // m_listViewAvailable
            // 
            this.m_listViewAvailable.FullRowSelect = true;
            this.m_listViewAvailable.HideSelection = false;
            resources.ApplyResources(this.m_listViewAvailable, "m_listViewAvailable");
            this.m_listViewAvailable.Name = "m_listViewAvailable";
            this.m_listViewAvailable.UseCompatibleStateImageBehavior = false;
            this.m_listViewAvailable.View = System.Windows.Forms.View.Details;
            this.m_listViewAvailable.SelectedIndexChanged += new System.EventHandler(this.m_listViewAvailable_SelectedIndexChange);
            this.m_listViewAvailable.DoubleClick += new System.EventHandler(this.m_listViewAvailable_DoubleClick);
            // 
            // m_cbGlobalAdmin
            // 
            resources.ApplyResources(this.m_cbGlobalAdmin, "m_cbGlobalAdmin");
            this.m_cbGlobalAdmin.Name = "m_cbGlobalAdmin";
            this.m_cbGlobalAdmin.UseVisualStyleBackColor = true;
            this.m_cbGlobalAdmin.Click += new System.EventHandler(this.m_cbGlobalAdmin_Click);
            // 
            // m_groupBoxPersons
            // 
            this.m_groupBoxPersons.Controls.Add(this.m_textBoxFirstName);
            this.m_groupBoxPersons.Controls.Add(this.m_labelFirstName);
            this.m_groupBoxPersons.Controls.Add(this.m_labelLastName);
            this.m_groupBoxPersons.Controls.Add(this.m_dataGridViewPersons);
            this.m_groupBoxPersons.Controls.Add(this.m_labelUserPersonState);
            this.m_groupBoxPersons.Controls.Add(this.m_buttonRemovePerson);
            this.m_groupBoxPersons.Controls.Add(this.m_textBoxLastName);
            this.m_groupBoxPersons.Controls.Add(this.m_buttonSearch);
            this.m_groupBoxPersons.Controls.Add(this.m_buttonAssignPerson);
            resources.ApplyResources(this.m_groupBoxPersons, "m_groupBoxPersons");
            this.m_groupBoxPersons.Name = "m_groupBoxPersons";
            this.m_groupBoxPersons.TabStop = false;
            // 
            // m_textBoxFirstName
            // 
            resources.ApplyResources(this.m_textBoxFirstName, "m_textBoxFirstName");
            this.m_textBoxFirstName.Name = "m_textBoxFirstName";
            this.m_textBoxFirstName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBoxFirstName_KeyUp);
            // 
            // m_labelFirstName
            // 
            resources.ApplyResources(this.m_labelFirstName, "m_labelFirstName");
            this.m_labelFirstName.Name = "m_labelFirstName";
            // 
            // m_labelLastName
            // 
            resources.ApplyResources(this.m_labelLastName, "m_labelLastName");
            this.m_labelLastName.Name = "m_labelLastName";
            // 
            // m_dataGridViewPersons
            // 
            this.m_dataGridViewPersons.AllowUserToAddRows = false;
            this.m_dataGridViewPersons.AllowUserToDeleteRows = false;
            this.m_dataGridViewPersons.AllowUserToResizeRows = false;
            this.m_dataGridViewPersons.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewPersons.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewPersons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewPersons.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.m_dataGridViewPersons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewPersons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.m_lastNameColumn,
                this.m_firstNameColumn,
                this.m_dateOfBirthColumn,
                this.m_rowNumberColumn});
            resources.ApplyResources(this.m_dataGridViewPersons, "m_dataGridViewPersons");
            this.m_dataGridViewPersons.MultiSelect = false;
            this.m_dataGridViewPersons.Name = "m_dataGridViewPersons";
            this.m_dataGridViewPersons.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_dataGridViewPersons.RowHeadersVisible = false;
            this.m_dataGridViewPersons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewPersons.ShowEditingIcon = false;
            this.m_dataGridViewPersons.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewPersons_CellMouseDoubleClick);
            this.m_dataGridViewPersons.SelectionChanged += new System.EventHandler(this.m_dataGridViewPersons_SelectionChanged);
            // 
            // m_lastNameColumn
            // 
            resources.ApplyResources(this.m_lastNameColumn, "m_lastNameColumn");
            this.m_lastNameColumn.Name = "m_lastNameColumn";
            this.m_lastNameColumn.ReadOnly = true;
            // 
            // m_firstNameColumn
            // 
            resources.ApplyResources(this.m_firstNameColumn, "m_firstNameColumn");
            this.m_firstNameColumn.Name = "m_firstNameColumn";
            this.m_firstNameColumn.ReadOnly = true;
            // 
            // m_dateOfBirthColumn
            // 
            resources.ApplyResources(this.m_dateOfBirthColumn, "m_dateOfBirthColumn");
            this.m_dateOfBirthColumn.Name = "m_dateOfBirthColumn";
            this.m_dateOfBirthColumn.ReadOnly = true;
            // 
            // m_rowNumberColumn
            // 
            resources.ApplyResources(this.m_rowNumberColumn, "m_rowNumberColumn");
            this.m_rowNumberColumn.Name = "m_rowNumberColumn";
            this.m_rowNumberColumn.ReadOnly = true;
            // 
            // m_labelUserPersonState
            // 
            resources.ApplyResources(this.m_labelUserPersonState, "m_labelUserPersonState");
            this.m_labelUserPersonState.Name = "m_labelUserPersonState";
            // 
            // m_buttonRemovePerson
            // 
            resources.ApplyResources(this.m_buttonRemovePerson, "m_buttonRemovePerson");
            this.m_buttonRemovePerson.Name = "m_buttonRemovePerson";
            this.m_buttonRemovePerson.UseVisualStyleBackColor = true;
            this.m_buttonRemovePerson.Click += new System.EventHandler(this.m_buttonRemovePerson_Click);
            // 
            // m_textBoxLastName
            // 
            resources.ApplyResources(this.m_textBoxLastName, "m_textBoxLastName");
            this.m_textBoxLastName.Name = "m_textBoxLastName";
            this.m_textBoxLastName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBoxLastName_KeyUp);
            // 
            // m_buttonSearch
            // 
            resources.ApplyResources(this.m_buttonSearch, "m_buttonSearch");
            this.m_buttonSearch.Name = "m_buttonSearch";
            this.m_buttonSearch.UseVisualStyleBackColor = true;
            this.m_buttonSearch.Click += new System.EventHandler(this.m_buttonSearch_Click);
            // 
            // m_buttonAssignPerson
            // 
            resources.ApplyResources(this.m_buttonAssignPerson, "m_buttonAssignPerson");
            this.m_buttonAssignPerson.Name = "m_buttonAssignPerson";
            this.m_buttonAssignPerson.UseVisualStyleBackColor = true;
            this.m_buttonAssignPerson.Click += new System.EventHandler(this.m_buttonAssignPerson_Click);
            // 
            // m_groupBoxProfiles
            // 
            resources.ApplyResources(this.m_groupBoxProfiles, "m_groupBoxProfiles");
            this.m_groupBoxProfiles.Name = "m_groupBoxProfiles";
            this.m_groupBoxProfiles.TabStop = false;
            // 
            // UserControlACEOperator
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_cbGlobalAdmin);
            this.Controls.Add(this.m_listViewGiven);
            this.Controls.Add(this.labelAssigned);
            this.Controls.Add(this.m_buttonAddProfile);
            this.Controls.Add(this.labelAvail);
            this.Controls.Add(this.m_buttonRemoveProfile);
            this.Controls.Add(this.m_listViewAvailable);
            this.Controls.Add(this.m_groupBoxPersons);
            this.Controls.Add(this.m_groupBoxProfiles);
            this.Name = "UserControlACEOperator";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBoxLastName_KeyUp);
            this.m_groupBoxPersons.ResumeLayout(false);
            this.m_groupBoxPersons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPersons)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void operatorConfigurationService_OperatorAdded(object sender, OperatorEventArgs e)
        {
            LogEvent("OperatorAdded() | " + e.OperatorAccount.Account);
            CreateNewUser(e.OperatorAccount.Account, e.OperatorAccount.OperatorId);
            m_hasAuthorizationChanges = false;
        }

        private static void operatorConfigurationService_OperatorAdding(object sender, OperatorAddingEventArgs e)
        {
            LogEvent("OperatorAdding() | " + e.OperatorAccount.Account);

            // simulate logic of backend which we have already fixed with dev version 10.0
            string account = e.OperatorAccount.Account.ToUpperInvariant();
            if (account == "ADMINISTRATOR" || account == "SUPERVISOR")
                e.CancelReason = string.Format(Properties.Resources.ERR_ADDING_USER, e.OperatorAccount.Account);
        }

        private void operatorConfigurationService_OperatorChanged(object sender, OperatorEventArgs e)
        {
            LogEvent("OperatorChanged() | " + e.OperatorAccount.Account);
            m_drCurUser["logonname"] = e.OperatorAccount.Account;
            m_hasAuthorizationChanges = true;
        }

        private static void operatorConfigurationService_OperatorChanging(object sender, OperatorChangingEventArgs e)
        {
            LogEvent("OperatorChanging() | " + e.OperatorAccount.Account + " | new name = " + e.NewAccountName);

            // simulate logic of backend which we have already fixed with dev version 10.0
            string account = e.NewAccountName.ToUpperInvariant();
            if (account == "ADMINISTRATOR" || account == "SUPERVISOR")
                e.CancelReason = string.Format(Properties.Resources.ERR_ADDING_USER, e.NewAccountName);
        }

        private void operatorConfigurationService_OperatorRemoved(object sender, OperatorEventArgs e)
        {
            LogEvent("OperatorRemoved() | " + e.OperatorAccount.Account);
            m_drCurUser.Delete();
            SaveChanges();
            SelectUserByLogonName("");
            HandleUserChange();
        }

        private static void operatorConfigurationService_OperatorRemoving(object sender, OperatorRemovingEventArgs e)
        {
            LogEvent("OperatorRemoving() | " + e.OperatorAccount.Account);
        }

        private void operatorConfigurationService_OperatorSelected(object sender, OperatorEventArgs e)
        {
            LogEvent("OperatorSelected() | " + e.OperatorAccount.Account);
            SelectUserByExternId(e.OperatorAccount.OperatorId, e.OperatorAccount.Account);
            HandleUserChange();
        }

        private static void operatorViewerEvents_OperatorSelecting(object sender, OperatorSelectingEventArgs e)
        {
            LogEvent("OperatorSelecting() | " + e.OperatorAccount.Account);
        }

        #region IConfigaurationViewer Members

        void IConfigurationViewer.Initialize(IConfigurationViewerHost host)
        {
            IOperatorViewerEvents events = host.GetService(typeof(IOperatorViewerEvents)) as IOperatorViewerEvents;
            ACEInterfaces.OperatorName = (host.GetService(typeof(IAuthenticationInfoService)) as IAuthenticationInfoService).Credentials.Id;

            try
            {
                new WaitCursor();
                CreateListViews();

                ReadAllProfiles();
                CreateNewUser("(unnamed)", "");
                ReadProfilesForCurUser();
                ReadPersonForCurUser();

                m_bIsAuthorized = m_userAuths.IsAuthorized();
                m_bIsViewOnly = m_userAuths.IsViewOnlyAuthorized();

                events.OperatorAdded += new OperatorEventHandler(operatorConfigurationService_OperatorAdded);
                events.OperatorAdding += new OperatorAddingEventHandler(operatorConfigurationService_OperatorAdding);
                events.OperatorChanged += new OperatorEventHandler(operatorConfigurationService_OperatorChanged);
                events.OperatorChanging += new OperatorChangingEventHandler(operatorConfigurationService_OperatorChanging);
                events.OperatorRemoved += new OperatorEventHandler(operatorConfigurationService_OperatorRemoved);
                events.OperatorRemoving += new OperatorRemovingEventHandler(operatorConfigurationService_OperatorRemoving);
                events.OperatorSelected += new OperatorEventHandler(operatorConfigurationService_OperatorSelected);
                events.OperatorSelecting += new OperatorSelectingEventHandler(operatorViewerEvents_OperatorSelecting);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        void IConfigurationViewer.Deinitialize()
        {
            if (components != null)
                components.Dispose();
        }

        Control IConfigurationViewer.Control
        {
            get { return this; }
        }

        void IConfigurationViewer.Deactivate()
        {
            LogEvent("Deactivate()");
        }

        void IConfigurationViewer.Activate(object context)
        {
            LogEvent("Activate()");

            ReadAllProfiles();
            ReadAdminFlag();
            HandleUserChange();

            if (m_bIsViewOnly || !m_bIsAuthorized) // view only or no auth. at all
            {
                if (m_iLog.IsDebugEnabled)
                {
                    m_iLog.DebugFormat("Activate UsrAcc called for operator with view only authorization!");
                }

                m_buttonAddProfile.Enabled = false;
                m_buttonRemoveProfile.Enabled = false;
                m_listViewAvailable.Enabled = false;
                m_listViewGiven.Enabled = false;
                m_cbGlobalAdmin.Enabled = false;
            }
            else
            {
                if (m_iLog.IsDebugEnabled)
                {
                    m_iLog.DebugFormat("Activate UsrAcc called for operator with authorization!");
                }

                m_buttonAddProfile.Enabled = true;
                m_buttonRemoveProfile.Enabled = true;
                m_listViewAvailable.Enabled = true;
                m_listViewGiven.Enabled = true;
                m_cbGlobalAdmin.Enabled = true;
            }
        }

        #endregion

        #region ITransactionProtocol / IActiveTransactionProtocol Members

        public bool SaveChanges()
        {
            return ((IActiveTransactionProtocol)this).SaveChanges();
        }

        bool ITransactionProtocol.HasChanges
        {
            get
            {
                LogEvent("HasChanges()");
                return UserHasChanges || m_hasAuthorizationChanges || m_hasPersonChanges;
            }
        }

        private bool UserHasChanges
        {
            get
            {
                return m_drCurUser.RowState == DataRowState.Modified
                    || m_drCurUser.RowState == DataRowState.Deleted
                    || m_drCurUser.RowState == DataRowState.Added;
            }
        }

        bool IActiveTransactionProtocol.ValidateChanges()
        {
            LogEvent("ValidateChanges()");
            return true;
        }

        bool IActiveTransactionProtocol.SaveChanges()
        {
            LogEvent("SaveChanges()");
            bool bCurUserIsDeleted = m_drCurUser.RowState == DataRowState.Deleted;

            try
            {
                m_aceItfs.DBConnect.BeginTransaction();

                if (!bCurUserIsDeleted)
                {
                    DataRow[] grantedTo = m_dtAllProfiles.Select("OldGiven='false' AND NewGiven='true'");
                    DataRow[] removedFrom = m_dtAllProfiles.Select("OldGiven='true' AND NewGiven='false'");

                    foreach (DataRow dr in grantedTo)
                    {
                        DataRow newDR = m_dtCurGiven.NewRow();
                        newDR["userid"] = curUserId;
                        newDR["uprofileid"] = dr["uprofileid"];
                        newDR["domain"] = (object)DomainProvider.LocalDomain ?? DBNull.Value;
                        m_dtCurGiven.Rows.Add(newDR);
                    }

                    foreach (DataRow dr in removedFrom)
                    {
                        string strSearch = string.Format("UserId='{0}' AND UProfileID='{1}' ", curUserId, dr["uprofileid"].ToString());
                        DataRow[] arRows = m_dtCurGiven.Select(strSearch);
                        if (arRows.GetLength(0) > 0)
                            arRows[0].Delete();
                    }

                    m_aceItfs.DBConnect.SaveTable(m_dtCurGiven);

                    if (m_modifiedGA)
                    {
                        m_drCurUser["globaladmin"] = m_cbGlobalAdmin.Checked;
                        m_aceItfs.DBConnect.SaveRow(m_drCurUser);
                    }
                    if (m_hasPersonChanges)
                    {
                        m_drCurUser["persid"] = m_newPersId;
                    }
                    if (m_modifiedGA || m_hasPersonChanges || UserHasChanges)
                    {
                        m_aceItfs.DBConnect.SaveRow(m_drCurUser);
                    }
                }
                else
                {
                    foreach (DataRow dr in m_dtCurGiven.Rows)
                        dr.Delete();
                    m_aceItfs.DBConnect.SaveTable(m_dtCurGiven);
                    m_aceItfs.DBConnect.SaveRow(m_drCurUser);
                    m_drCurUser = null;
                }

                m_aceItfs.DBConnect.EndTransaction(true);
                ResetChangeFlags();
                m_dtCurGiven.AcceptChanges();
            }
            catch (Exception ex)
            {
                m_aceItfs.DBConnect.EndTransaction(false);
                throw ex;
            }

            if (!bCurUserIsDeleted)
            {
                // load the user row again to be uptodate
                SelectUserByExternId(m_drCurUser["externid"].ToString(), m_drCurUser["logonname"].ToString());
            }
            else
            {
                CreateNewUser("", "");
            }

            HandleUserChange();
            return true;
        }

        void IActiveTransactionProtocol.DiscardChanges()
        {
            LogEvent("DiscardChanges()");
            ResetChangeFlags();       // we can provide this
            HandleUserChange();  // refresh list views
        }

        #endregion


        private static string DateOfBirthStringFromRow(DataRow row)
        {
            var s = "";
            if (!row.IsNull("DateOfBirth"))
            {
                var dt = (DateTime)row["dateofbirth"];
                if (dt.GetType() == typeof(DateTime))
                    s = dt.ToShortDateString();
            }
            return s;
        }


        public void ResetChangeFlags()
        {
            m_hasAuthorizationChanges = false;
            m_hasPersonChanges = false;
            m_modifiedGA = false;
        }

        private void FormatUserPersonState()
        {
            if (m_drCurPerson == null)
                return;

            if (m_labelUserPersonStateTemplate == null)
                m_labelUserPersonStateTemplate = m_labelUserPersonState.Text;

            var sFormText = m_labelUserPersonStateTemplate;

            var sTmp = "-";
            if (!m_drCurPerson.IsNull("LastName")) sTmp = m_drCurPerson["lastname"].ToString();
            sFormText = sFormText + " " + sTmp;

            if (!m_drCurPerson.IsNull("FirstName")) sFormText = string.Format("{0}, {1}", sFormText, m_drCurPerson["firstname"]);

            var sDateTimeOfBirth = DateOfBirthStringFromRow(m_drCurPerson);
            if (sDateTimeOfBirth != "") sFormText = sFormText + " *" + sDateTimeOfBirth;

            m_labelUserPersonState.Text = sFormText;
        }

        private void StartSearch()
        {
            var lastname = m_textBoxLastName.Text.Trim();
            var firstname = m_textBoxFirstName.Text.Trim();
            ReadPersons(lastname, firstname);
        }

        public void ShiftItems(bool bAdd)
        {
            ListView lv = bAdd ? m_listViewAvailable : m_listViewGiven;
            foreach (var t in lv.SelectedItems)
            {
                var item = (ListViewItem)t;
                var row = (DataRow)item.Tag;
                row["newgiven"] = bAdd;
            }

            DisplayCurProfiles();
            m_hasAuthorizationChanges = true;
        }

        static private void LogEvent(string message)
        {
#if DEBUG
            string s = DateTime.Now.Millisecond + ": " + message;
            Console.WriteLine(s);
#endif
        }

        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void ReadAllProfiles()
        {
            new WaitCursor();
            if (m_dtAllProfiles == null)
                m_dtAllProfiles = new DataTable("AllProfiles");
            m_aceItfs.DBConnect.LoadTable(m_dtAllProfiles, "UserProfiles",
                "Name, Description, UProfileId ", "");
            if (!m_dtAllProfiles.Columns.Contains("oldGiven"))
            {
                m_dtAllProfiles.Columns.Add(new DataColumn("oldGiven", typeof(bool)));
                m_dtAllProfiles.Columns.Add(new DataColumn("newGiven", typeof(bool)));
            }
            foreach (DataRow dr in m_dtAllProfiles.Rows)
            {
                dr["oldgiven"] = false;
                dr["newgiven"] = false;
            }
        }

        private void ReadAdminFlag()
        {
            DataTable dt = new DataTable();
            var sExternId = curExternID;
            if (sExternId == "")
                sExternId = "@_NON_EXISTING_@";
            var sWhere = string.Format("Users.ExternId='{0}'", EscapeSqlLiteral(sExternId));
            m_aceItfs.DBConnect.LoadTable(dt, "users", "*", sWhere);
            if (dt.Rows.Count == 0)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Failed to get user with ExternID '{0}'", sExternId));
                m_cbGlobalAdmin.Checked = false;
                return;
            }
            var row = dt.Rows[0];
            int iGlobalAdmin = Int32.Parse(row["globaladmin"].ToString()) == 1 ? 1 : 0;
            m_cbGlobalAdmin.Checked = iGlobalAdmin != 0;
        }

        #region createlistviews
        private void CreateListViews()
        {
            m_listViewAvailable.Columns.Add(Properties.Resources.STR_NAME, -2, HorizontalAlignment.Left);
            m_listViewAvailable.Columns.Add(Properties.Resources.STR_DESCRIPTION, -2, HorizontalAlignment.Left);
            m_listViewGiven.Columns.Add(Properties.Resources.STR_NAME, -2, HorizontalAlignment.Left);
            m_listViewGiven.Columns.Add(Properties.Resources.STR_DESCRIPTION, -2, HorizontalAlignment.Left);
        }

        #endregion
        #region DataSet7

        #region conv
        private static void AddDSRowToListView(DataRow row, ListView lv, string[] cols)
        {
            ListViewItem li = null;
            bool bNewEntry = true;
            foreach (var col in cols)
            {
                var s = "";
                if (!row.IsNull(col))
                    s = row[col].ToString();
                if (bNewEntry)
                {
                    li = new ListViewItem(s) { Tag = row };
                }
                else
                {
                    li.SubItems.Add(s);
                }
                bNewEntry = false;
            }
            lv.Items.Add(li);
        }
        #endregion
        private void m_buttonAddProfile_Click(object sender, EventArgs e)
        {
            ShiftItems(true);
        }

        private void m_buttonRemoveProfile_Click(object sender, EventArgs e)
        {
            ShiftItems(false);
        }

        private void m_listViewGiven_DoubleClick(object sender, EventArgs e)
        {
            ShiftItems(false);
        }

        private void m_listViewGiven_SelectedIndexChange(object sender, EventArgs e)
        {
            m_buttonRemoveProfile.Enabled = m_listViewGiven.SelectedItems.Count > 0;
        }

        private void m_listViewAvailable_SelectedIndexChange(object sender, EventArgs e)
        {
            m_buttonAddProfile.Enabled = m_listViewAvailable.SelectedItems.Count > 0;
        }

        private void m_listViewAvailable_DoubleClick(object sender, EventArgs e)
        {
            ShiftItems(true);
        }

        #endregion

        private void m_textBoxLastName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                StartSearch();
        }

        private void m_textBoxFirstName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                StartSearch();
        }

        private void m_cbGlobalAdmin_Click(object sender, EventArgs e)
        {
            m_hasAuthorizationChanges = true;
            m_modifiedGA = true;
        }

        private void m_buttonSearch_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        private void m_dataGridViewPersons_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            AssignPerson();
        }

        private void m_dataGridViewPersons_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection rows = m_dataGridViewPersons.SelectedRows;
            m_buttonAssignPerson.Enabled = rows.Count > 0;
        }

        private void m_buttonRemovePerson_Click(object sender, EventArgs e)
        {
            m_hasPersonChanges = (curPersId != null);  // can only remvoe assignment from non-empty field
            m_newPersId = null;
            UpdatePersonControls(true);
        }

        private void m_buttonAssignPerson_Click(object sender, EventArgs e)
        {
            AssignPerson();
        }


        /**
         * \brief: person grid double click or set person to field 
         */
        private void AssignPerson()
        {
            var selectedRows = m_dataGridViewPersons.SelectedRows;
            if (selectedRows.Count == 1)
            {
                var lRow = selectedRows[0];
                if (lRow.Index < m_dtPersons.Rows.Count)
                {
                    var rowIndex = (int)lRow.Cells["m_rowNumberColumn"].Value; // == iRow (!?!)
                    m_drCurPerson = m_dtPersons.Rows[rowIndex];
                    if (m_drCurPerson[3].GetType() == typeof(string))
                    {
                        var row0 = (string)m_drCurPerson[3];
                        m_hasPersonChanges = ((curPersId == null) || (row0 != curPersId));
                        m_newPersId = row0;
                    }
                }
            }
            UpdatePersonControls(false);
        }
        /**
         * \brief: person initialization 
         */
        private void ReadPersonForCurUser()
        {
            m_drCurPerson = null;
            if (!hasPersId) return;

            var dt = new DataTable("Persons");
            var where = string.Format("PersId = '{0}'", EscapeSqlLiteral(curPersId));
            ReadPersons(dt, where, 1);
            if (dt.Rows.Count == 1)
                m_drCurPerson = dt.Rows[0];
        }

        /**
        * \brief: Profile initialization
        */
        private void DisplayCurProfiles()
        {
            new WaitCursor();

            m_listViewAvailable.Items.Clear();
            m_listViewGiven.Items.Clear();

            var cols = new[]
                           {
                               "Name",
                               "Description"
                           };
            foreach (DataRow dr in m_dtAllProfiles.Rows)
            {
                if ((bool)dr["newgiven"])
                    AddDSRowToListView(dr, m_listViewGiven, cols);
                else
                    AddDSRowToListView(dr, m_listViewAvailable, cols);
            }
            m_buttonRemoveProfile.Enabled = m_listViewGiven.SelectedItems.Count > 0;
            m_buttonAddProfile.Enabled = m_listViewAvailable.SelectedItems.Count > 0;
        }

        private void SelectUserByLogonName(string strLogonName)
        {
            var dt = new DataTable();
            var sLogon = string.Format(@"LogonName= N'{0}'", EscapeSqlLiteral(strLogonName));
            m_aceItfs.DBConnect.LoadTable(dt, ("Users"), ("*"), (sLogon));
            if (dt.Rows.Count == 1)
            {
                m_drCurUser = dt.Rows[0];
            }
            else // No user, reset to create
            {
                CreateNewUser(strLogonName, "");
                System.Diagnostics.Trace.WriteLine("Invalid no of rows returned");
                return;
            }
        }

        private void SelectUserByExternId(string strExternId, string strLogonName)
        {
            var dt = new DataTable();
            var sExternId = string.Format(@"ExternId= '{0}'", EscapeSqlLiteral(strExternId));
            m_aceItfs.DBConnect.LoadTable(dt, ("Users"), ("*"), (sExternId));
            if (dt.Rows.Count > 1)
                throw new Exception("Multiple rows returned for ExternId=" + strExternId);

            if (dt.Rows.Count == 1)
            {
                m_drCurUser = dt.Rows[0];
            }
        }

        public DataRow UserRow
        {
            get { return m_drCurUser; }
        }

        private void CreateNewUser(string strUserName, string strExternUserId)
        {
            m_drCurUser = m_aceItfs.DBConnect.CreateNewRow(("Users"));
            m_drCurUser["logonname"] = strUserName;
            m_drCurUser["externid"] = strExternUserId;
        }


        private void ReadProfilesForCurUser()
        {
            new WaitCursor();
            m_dtCurGiven.Rows.Clear();
            foreach (DataRow dr in m_dtAllProfiles.Rows)
            {
                dr["oldgiven"] = false;
                dr["newgiven"] = false;
            }

            var sExtId = curExternID;
            if (sExtId == "")
                sExtId = "@_NON_EXISTING_@";
            var sWhere = string.Format("u.userid=utp.userid AND utp.uprofileid=up.uprofileid AND u.ExternId='{0}'", EscapeSqlLiteral(sExtId));
            m_aceItfs.DBConnect.LoadTable(m_dtCurGiven, ("Users u, UserProfiles up, UsersToProfiles utp"), ("utp.*"), (sWhere));
            foreach (DataRow dr in m_dtCurGiven.Rows)
            {
                // search through all given and set the flags old and new to true
                var uprofileid = dr["uprofileid"].ToString();
                var sFilter = string.Format("uprofileid='{0}'", uprofileid);
                foreach (DataRow drDS in m_dtAllProfiles.Select(sFilter))
                {
                    drDS["oldgiven"] = true;
                    drDS["newgiven"] = true;
                }
            }
        }

        private void HandleUserChange()
        {
            ReadProfilesForCurUser(); // profile row
            ReadPersonForCurUser();   // person row
            DisplayCurProfiles();
            ReadAdminFlag();

            UpdatePersonControls(!hasPersId);
        }


        private void UpdatePersonControls(bool showAssignPerson)
        {
            Control[] visibleItems = {m_buttonAssignPerson, m_buttonSearch, m_dataGridViewPersons, m_textBoxLastName, m_textBoxFirstName, m_labelLastName, m_labelFirstName};
            foreach (var c in visibleItems)
                c.Visible = showAssignPerson;
            Control[] invisibleItems = { m_buttonRemovePerson, m_labelUserPersonState };
            foreach (var c in invisibleItems)
                c.Visible = !showAssignPerson;

            if (showAssignPerson)
            {
                m_dataGridViewPersons.ClearSelection();
            }
            else
            {
                var loc = m_buttonSearch.Location;
                loc.X = m_buttonSearch.Location.X + m_buttonSearch.Width - m_buttonRemovePerson.Width;
                m_buttonRemovePerson.Location = loc;
                m_labelUserPersonState.Location = m_labelLastName.Location;
                FormatUserPersonState();
            }
        }

        //Routine search person
        private bool ReadPersons(DataTable dataTable, string whereClause, int limit)
        {
            new WaitCursor();
            if (dataTable == null) return false;
            dataTable.Clear();

            var sFields = string.Format("TOP {0} LastName, FirstName, DateOfBirth, PersId", limit);
            if (!string.IsNullOrEmpty(whereClause))
                whereClause = whereClause + " AND ";
            whereClause = whereClause + "Datedeleted IS NULL";
            whereClause = whereClause.Replace("*", "%");
            whereClause = whereClause.Replace("?", "_");
            m_aceItfs.DBConnect.LoadTable(dataTable, "Persons", sFields, whereClause, "LastName, FirstName, DateOfBirth", false);
            return true;
        }

        private void ReadPersons(string strLastName, string strFirstName = "")
        {
            if (m_dtPersons == null)
                m_dtPersons = new DataTable("Persons");

            var whereClause = "";
            if (strLastName.Length > 0)
                whereClause = string.Format("LastName LIKE '{0}%'", EscapeSqlLiteral(strLastName));
            if (strFirstName.Length > 0)
            {
                if (whereClause.Length > 0)
                    whereClause = whereClause + " AND ";
                whereClause = whereClause + string.Format("FirstName LIKE '{0}%'", EscapeSqlLiteral(strFirstName));
            }
            if (whereClause.Length > 0)
                whereClause = whereClause + " AND ";
            whereClause = whereClause + "PersId NOT LIKE 'FF%'";
            ReadPersons(m_dtPersons, whereClause, m_maxNumberOfPersons);

            m_dataGridViewPersons.Rows.Clear();
            var iRow = 0;
            foreach (DataRow row in m_dtPersons.Rows)
            {
                var rowValues = new object[] { row["lastname"].ToString(),
                                               row["firstname"].ToString(),
                                               DateOfBirthStringFromRow(row),
                                               iRow++
                                             };
                m_dataGridViewPersons.Rows.Add(rowValues);
            }
            m_dataGridViewPersons.ClearSelection();  // set focus something to display empty person-details
        }

        private const int m_maxNumberOfPersons = 1000;

        private const int m_persIdColumnIndex = 3;
        private string m_newPersId;
        private string m_labelUserPersonStateTemplate;
        private DataRow m_drCurUser;
        private DataRow m_drCurPerson;
        private DataTable m_dtPersons;
        private DataTable m_dtAllProfiles;
        private bool m_bIsAuthorized;
        private bool m_bIsViewOnly;

    }
}
