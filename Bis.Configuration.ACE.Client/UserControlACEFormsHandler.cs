/*
 * Shows the badge forms table as a grid, where each form is HTML stored as bytes and is tied to a
 * client picked from a combo column, and lets the user import, export, delete and preview those
 * forms. Initialize opens the database link and reads the user name, and it must run before
 * anything else. Activate then builds the grid from the user's clients and the forms table. Save,
 * import and delete write rows through DBConnect, setting its per-table client id to the row's
 * client around each write and then restoring it. A 50 ms timer, driven by the ClearSelection
 * flag, settles which buttons are enabled after selection events. Preview hides the grid and
 * writes the stored HTML into the embedded browser once a blank page has loaded.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Windows.Forms;
using log4net;
using System.ComponentModel;
using System.Drawing;
using Ixdalin.Ace.Dialog.Framework.Controls;
using Bis.Configuration.ACE.Client.Controls;

namespace Bis.Configuration.ACE.Client
{
  // ReSharper disable once InconsistentNaming
  public class UserControlACEFormsHandler : DialogModule
  {
    #region definitions

    private static readonly ILog _Logger = LogManager.GetLogger(typeof(UserControlACEFormsHandler));

    /// <summary>
    /// Created by Initialize; every database and workstation-parameter call goes through its
    /// DBConnect and SpcConnect members.
    /// </summary>
    private Bis.Configuration.ACE.Shared.ACEInterfaces m_aceItf = null;

    /// <summary>
    /// Reused across reloads and bound to the grid through bindingSource, so the grid rows and the
    /// table rows stay the same objects.
    /// </summary>
    private DataTable m_dtBadgeForms = null;
    /// <summary>
    /// Holds the clients linked to the logged-on user. It serves both as the combo column's item
    /// list and as the lookup table in Activate and CellEndEdit.
    /// </summary>
    private DataTable m_dtClients = null;

    private Label lblForms;
    private Button btnPreview;
    private WebBrowser webBrowser1;

    private DataGridView dataGridViewBadgeForms;
    private DataGridViewComboBoxColumn comboboxColumn;
    private BindingSource featureDetailsBindingSource;

    private System.ComponentModel.IContainer components;
    private Button btnImport;
    private Button btnExport;
    private Button btnDel;
    private Button btnClose;
    /// <summary>
    /// Set by cell dirty events and client edits. Save does nothing while it is false, and
    /// HasChanges reports only this flag.
    /// </summary>
    private bool m_bAnythingModified;
    /// <summary>
    /// Client id written into rows that have no client, both on save and on import.
    /// </summary>
    private const string strCommonId = "FF0000D300000002";
    /// <summary>
    /// Restarted on each selection event, so a burst of events leads to a single tick 50 ms after
    /// the last one.
    /// </summary>
    private Timer m_timEnableButtons;
    /// <summary>
    /// Read in Initialize and placed inside SQL and DataTable filter strings with single quotes
    /// doubled.
    /// </summary>
    private string m_strUserName;

    #endregion

    #region construction

    public UserControlACEFormsHandler()
    {
      InitializeComponent();
    }

    // ReSharper disable once InconsistentNaming
    ~UserControlACEFormsHandler()
    {
      m_aceItf = null;
    }

    #endregion

    #region IBisModule

    /// <summary>
    /// Hides the helper columns again if the id column has become visible, then reports only the
    /// modified flag. It does not inspect the DataTable.
    /// </summary>
    public override bool HasChanges()
    {
      if (this.dataGridViewBadgeForms.Columns["id"].Visible)
      {
        this.MakeColumnsInvisible();
      }
      return this.m_bAnythingModified;
    }
    #endregion

    /// <summary>
    /// While true, each timer tick clears the grid selection again and keeps the action buttons
    /// disabled. A user's cell click sets it back to false.
    /// </summary>
    private bool ClearSelection { get; set; }
    #region ControlEvents

    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlACEFormsHandler));
            this.lblForms = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.dataGridViewBadgeForms = new System.Windows.Forms.DataGridView();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.m_timEnableButtons = new System.Windows.Forms.Timer(this.components);
            this.featureDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBadgeForms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.featureDetailsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblForms
            // 
            this.lblForms.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.lblForms, "lblForms");
            this.lblForms.Name = "lblForms";
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseCompatibleTextRendering = true;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // dataGridViewBadgeForms
            // 
            this.dataGridViewBadgeForms.AllowUserToAddRows = false;
            this.dataGridViewBadgeForms.AllowUserToDeleteRows = false;
            this.dataGridViewBadgeForms.AllowUserToResizeRows = false;
            this.dataGridViewBadgeForms.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewBadgeForms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBadgeForms.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            resources.ApplyResources(this.dataGridViewBadgeForms, "dataGridViewBadgeForms");
            this.dataGridViewBadgeForms.MultiSelect = false;
            this.dataGridViewBadgeForms.Name = "dataGridViewBadgeForms";
            this.dataGridViewBadgeForms.RowHeadersVisible = false;
            this.dataGridViewBadgeForms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewBadgeForms.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBadgeForms_CellClick);
            this.dataGridViewBadgeForms.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBadgeForms_CellEndEdit);
            this.dataGridViewBadgeForms.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewBadgeForms_CellFormatting);
            this.dataGridViewBadgeForms.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBadgeForms_CurrentCellDirtyStateChanged);
            this.dataGridViewBadgeForms.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewBadgeForms_DataError);
            this.dataGridViewBadgeForms.SelectionChanged += new System.EventHandler(this.dataGridViewBadgeForms_SelectionChanged);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // m_timEnableButtons
            // 
            this.m_timEnableButtons.Interval = 50;
            this.m_timEnableButtons.Tick += new System.EventHandler(this.m_timEnableButtons_Tick);
            // 
            // featureDetailsBindingSource
            // 
            this.featureDetailsBindingSource.DataSource = typeof(Bis.Configuration.ACE.Client.Controls.FeatureDetails);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.dataGridViewBadgeForms);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.lblForms);
            this.Controls.Add(this.webBrowser1);
            this.Name = "UserControlACEFormsHandler";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBadgeForms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.featureDetailsBindingSource)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// The grid is bound to this source, which wraps m_dtBadgeForms. featureDetailsBindingSource is
    /// not used for the grid.
    /// </summary>
    private BindingSource bindingSource = new BindingSource();
    /// <summary>
    /// Carries the HTML text from btnPreview_Click to DocumentCompleted. It is nulled once written,
    /// so later loads of the blank page write nothing.
    /// </summary>
    private string m_sPreviewForm;

    #region IBisPlugin

    /// <summary>
    /// Connects before reading Username, since the user name comes from that connection.
    /// </summary>
    public override bool Initialize()
    {
      this.m_aceItf = new Shared.ACEInterfaces();
      this.m_aceItf.DBConnect.Connect();
      this.m_strUserName = this.m_aceItf.DBConnect.Username;
      this.btnClose.BackColor = Color.Red;
      this.btnClose.ForeColor = Color.White;
      return true;
    }

    /// <summary>
    /// Errors are logged and not rethrown, and the modified flag is cleared in the finally block
    /// even when loading fails.
    /// </summary>
    public override void Activate()
    {
      this.SuspendLayout();
      try
      {
        this.CreateDataGridView();
        // A substring match that takes the first hit. With user "ann", a LOGONNAME of "JOANNE"
        // also matches, and a null user name gives '%%', which matches every row.
        DataRow[] clients = this.m_dtClients.Select("LOGONNAME LIKE '%" + (this.m_strUserName ?? "").Replace("'", "''") + "%'");
        if (clients.GetLength(0) > 0)
        {
          this.m_aceItf.DBConnect.EnableUserIdFilter(clients[0]["USERID"].ToString());
        }
        else
        {
          _Logger.Error($@"Failed to enable user id filter");
        }

        this.ClearFormSelection();
      }
      catch (Exception ex)
      {
        _Logger.Error(ex);
      }
      finally
      {
        this.ResumeLayout();
        this.m_bAnythingModified = false;
      }
    }

    /// <summary>
    /// If a preview is open, it is closed so the grid shows again when the module is next
    /// activated.
    /// </summary>
    public override void Deactivate()
    {
      base.Deactivate();
      if (this.btnClose.Visible)
      {
        this.btnClose_Click(this.btnClose, new EventArgs());
      }
    }
    #region Private Methods (9) 

     /// <summary>
     /// Clients are loaded before forms because the combo column, created once, keeps m_dtClients
     /// as its item list; later reloads refill that same table.
     /// </summary>
     private void CreateDataGridView()
     {
        if (!this.LoadClients())
        {
          _Logger.Error($@"Failed to load forms");
        }
        if (!this.LoadBadgeForms())
        {
          _Logger.Error($@"Failed to load forms");
        }
        this.bindingSource.DataSource = m_dtBadgeForms;
        this.dataGridViewBadgeForms.DataSource = bindingSource;
        // The client combo column goes in at position 1, once. It is bound to Clientid and shows
        // the client NAME in place of the raw id column, which is hidden below.
        if (this.comboboxColumn == null)
        {
          this.CreateComboBoxColumn();
          this.dataGridViewBadgeForms.Columns.Insert(1, this.comboboxColumn);
        }
        this.dataGridViewBadgeForms.Columns["Client"].HeaderText = Properties.Resources.STR_COL_HEADER_CLIENT;
        this.dataGridViewBadgeForms.Columns["Filename"].HeaderText = Properties.Resources.STR_COL_HEADER_FILENAME;
        // Shortening the file names writes into bound cells and so edits the DataTable.
        // AcceptChanges then marks those edits as unchanged so they are not later taken for user
        // changes.
        this.ExtractPathsFromFileNames();
        this.MakeColumnsInvisible();
        this.m_dtBadgeForms.AcceptChanges();
     }

     /// <summary>
     /// The combo cell stores a CLIENTID value in the row's Clientid field and shows the client
     /// NAME. A null client shows as "Common".
     /// </summary>
     private void CreateComboBoxColumn()
     {
        this.comboboxColumn = new DataGridViewComboBoxColumn();
        this.comboboxColumn.CellTemplate = new UserControlMultipleDialogReaders.ValueComboBoxCell();
        this.comboboxColumn.DataPropertyName = "Clientid";
        this.comboboxColumn.Name = "Client";
        this.comboboxColumn.DropDownWidth = 160;
        this.comboboxColumn.Width = 140;
        this.comboboxColumn.MaxDropDownItems = 10;
        this.comboboxColumn.FlatStyle = FlatStyle.Flat;
        this.comboboxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
        this.comboboxColumn.DataSource = this.m_dtClients;
        this.comboboxColumn.ValueMember = "CLIENTID";
        this.comboboxColumn.DisplayMember = "NAME";
        this.comboboxColumn.DefaultCellStyle.NullValue = "Common";
     }

     /// <summary>
     /// Column 0 and the raw Clientid column are hidden, the latter because the combo column
     /// inserted at position 1 displays it. Filename then takes the remaining width.
     /// </summary>
     private void MakeColumnsInvisible()
     {
        this.dataGridViewBadgeForms.Columns[0].Visible = false;
        this.dataGridViewBadgeForms.Columns["id"].Visible = false;
        this.dataGridViewBadgeForms.Columns["datecreated"].Visible = false;
        this.dataGridViewBadgeForms.Columns["dateupdated"].Visible = false;
        this.dataGridViewBadgeForms.Columns["dar"].Visible = false;
        this.dataGridViewBadgeForms.Columns["reviser"].Visible = false;
        this.dataGridViewBadgeForms.Columns["Clientid"].Visible = false;
        this.dataGridViewBadgeForms.Columns["Filename"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.dataGridViewBadgeForms.Update();
     }

    public void Discard()
    {
      this.Activate();
      this.m_bAnythingModified = false;
    }

    public override bool ValidateChanges()
    {
      return true;
    }

    /// <summary>
    /// SaveRow is called for every row in the table, whatever its state. On success the flag is
    /// cleared and the grid is reloaded from the database. On an exception the error is logged, the
    /// flag stays set and false is returned.
    /// </summary>
    public override bool Save()
    {
      if (!this.m_bAnythingModified)
      {
        return true;
      }
      new Shared.WaitCursor();
      try
      {
        foreach (DataRow row in this.m_dtBadgeForms.Rows)
        {
          if (row.IsNull("Clientid"))
          {
            row["Clientid"] = strCommonId;
          }
          // Decouple save from base class
          string sSaveId = this.m_aceItf.DBConnect.GetMultipleClientId(row.Table.TableName);
          // "ClientId" and "Clientid" name the same column, because DataTable column lookup falls
          // back to a case-insensitive match.
          this.m_aceItf.DBConnect.SetMultipleClientId(row.Table.TableName, row["ClientId"].ToString());
          this.m_aceItf.DBConnect.SaveRow(row);
          this.m_aceItf.DBConnect.SetMultipleClientId(row.Table.TableName, sSaveId);
        }
        this.m_bAnythingModified = false;
        this.CreateDataGridView();
        return true;
      }
      catch (Exception ex)
      {
        if (_Logger.IsErrorEnabled)
        {
          _Logger.Error(@"An error occurred on saving!", ex);
        }
        return false;
      }
    }

     /// <summary>
     /// Passing true forces Delete, Export and Preview off. Every button except Close is then
     /// recoloured: light when enabled, InactiveBorder when disabled, and Import is included.
     /// </summary>
     private void EnableButtons(bool disable = false)
     {
        bool allowAction = this.dataGridViewBadgeForms.SelectedCells.Count > 0;
        if (disable)
        {
          allowAction = false;
        }
        this.btnDel.Enabled = allowAction;
        this.btnExport.Enabled = allowAction;
        this.btnPreview.Enabled = allowAction;


        var buttons = this.Controls.OfType<Button>().Where(x => x != this.btnClose);

        foreach (var btn in buttons)
        {
          if (btn.Enabled)
          {
            btn.BackColor = SystemColors.ControlLightLight;
          }
          else
          {
            btn.BackColor = SystemColors.InactiveBorder;
          }
        }
     }
#endregion Private Methods 

     /// <summary>
     /// Loads all columns of BadgeForms with no condition. AcceptChanges makes the freshly loaded
     /// rows count as unchanged.
     /// </summary>
     private bool LoadBadgeForms()
     {
       new Shared.WaitCursor();
       if (this.m_dtBadgeForms == null)
       {
         this.m_dtBadgeForms = new DataTable(@"BadgeForms");
       }
       this.m_aceItf.DBConnect.LoadTable(this.m_dtBadgeForms, @"BadgeForms", @"*", @"");
       this.m_dtBadgeForms.AcceptChanges();
       return true;
     }

    /// <summary>
    /// Joins clients to the user through DivisionPerUser and compares logon names
    /// case-insensitively. DPU.* supplies the CLIENTID and USERID columns read by the combo column
    /// and by Activate.
    /// </summary>
    private bool LoadClients()
    {
        if (this.m_dtClients == null)
        {
            this.m_dtClients = new DataTable(@"Clients");
        }
        // For user O'Neil, the condition ends with UPPER(N'O''Neil'), so the quote cannot end the
        // literal.
        string strCondition = "C.ClientID=DPU.ClientId AND  DPU.UserId=U.UserId AND UPPER(U.LOGONNAME) = UPPER(N'";
        strCondition = strCondition + (this.m_strUserName ?? "").Replace("'", "''") + "')";

        this.m_aceItf.DBConnect.LoadTable(this.m_dtClients, "Clients C, DivisionPerUser DPU, Users U", "C.NAME, C.EXTERNID, DPU.*, U.LogonName", strCondition);

        return true;
    }

    /// <summary>
    /// Used while the preview is shown. ShowNoneBrowserControls enables all four buttons regardless
    /// of selection, until EnableButtons runs again.
    /// </summary>
    private void HideNoneBrowserControls()
    {
        this.dataGridViewBadgeForms.Hide();
        this.lblForms.Hide();
        this.btnPreview.Enabled = false;
        this.btnImport.Enabled = false;
        this.btnExport.Enabled = false;
        this.btnDel.Enabled = false;
    }
    private void ShowNoneBrowserControls()
    {
        this.btnPreview.Enabled = true;
        this.btnImport.Enabled = true;
        this.btnExport.Enabled = true;
        this.btnDel.Enabled = true;
        this.dataGridViewBadgeForms.Show();
        this.lblForms.Show();
    }

    /// <summary>
    /// The workstation is set to this computer's name, so the forms path is read per machine. An
    /// empty value falls back to a fixed folder, and an exception yields "".
    /// </summary>
    string GetDefaultFormsPath()
    {
      try
      {
        this.m_aceItf.SpcConnect.Workstation = SystemInformation.ComputerName;
        string sFormsPath = this.m_aceItf.SpcConnect.GetStringPar(@"FormManager", @"DefaultFormsPath");
        if ("" == sFormsPath)
        {
          sFormsPath = @"C:\MgtS\AccessEngine\AC\Forms";
        }
        return sFormsPath;
      }
      catch (Exception exc)
      {
        if (_Logger.IsErrorEnabled)
        {
          _Logger.Error(exc.Message);
        }
        return "";
      }
    }
    /// <summary>
    /// Stores the folder of the last file chosen, so the next dialog opens there. Errors are only
    /// logged.
    /// </summary>
    void SetDefaultFormsPath(string strPath)
    {
      try
      {
        this.m_aceItf.SpcConnect.Workstation = SystemInformation.ComputerName;
        this.m_aceItf.SpcConnect.SetPar(@"FormManager", @"DefaultFormsPath", strPath);
      }
      catch (Exception exc)
      {
        if (_Logger.IsErrorEnabled)
        {
          _Logger.Error(exc.Message);
        }
      }
    }

    /// <summary>
    /// For each grid row, the extension is removed and then the folder. For example,
    /// "C:\Forms\guest.htm" becomes "C:\Forms\guest" and then "guest".
    /// </summary>
    private void ExtractPathsFromFileNames()
    {
      string oneFile;
      for (int i = 0; i < this.dataGridViewBadgeForms.Rows.Count; i++)
      {
        oneFile = this.dataGridViewBadgeForms.Rows[i].Cells["Filename"].Value.ToString();
        oneFile = Path.ChangeExtension(oneFile, null);
        this.dataGridViewBadgeForms.Rows[i].Cells["Filename"].Value = Path.GetFileName(oneFile);
      }

    }

    /// <summary>
    /// Returns an open stream that the caller must dispose, together with its path. On cancel or a
    /// read error it returns null and sets the name to null, and on success it saves the file's
    /// folder as the new default.
    /// </summary>
    Stream StreamFromFile(out string strFileName)
    {
      using (OpenFileDialog openFileDialog = new OpenFileDialog())
      {
        openFileDialog.Filter = @"html files (*.html;*.htm)|*.html;*.htm";
        openFileDialog.InitialDirectory = this.GetDefaultFormsPath();
        openFileDialog.FilterIndex = 2;
        openFileDialog.RestoreDirectory = true;
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
          new Shared.WaitCursor();
          try
          {
            Stream stream;
            if ((stream = openFileDialog.OpenFile()) != null)
            {
              strFileName = openFileDialog.FileName.ToString();
              this.SetDefaultFormsPath(Path.GetDirectoryName(strFileName));
              this.UseWaitCursor = false;
              return stream;
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(@"Error: Could not read file from disk. Original error: " + ex.Message);
          }
        }
      }
      this.UseWaitCursor = false;
      strFileName = null;
      return null;
    }

    /// <summary>
    /// Sets the flag before calling StartEnableButtons(true), so that call skips its clearing
    /// branch and does not call back into this method.
    /// </summary>
    private void ClearFormSelection()
    {
      this.dataGridViewBadgeForms.ClearSelection();
      this.dataGridViewBadgeForms.CurrentCell = null;
      ClearSelection = true;
      StartEnableButtons(true);
    }

    /// <summary>
    /// With disable set and no clear already pending, pending edits are committed and the selection
    /// is cleared before the timer restarts.
    /// </summary>
    private void StartEnableButtons(bool disable = false)
    {
        this.m_timEnableButtons.Stop();
        if (disable && !ClearSelection)
        {
          this.dataGridViewBadgeForms.EndEdit();
          this.ClearFormSelection();
        }
        this.m_timEnableButtons.Start();
    }

    /// <summary>
    /// Only the row of the first selected cell is previewed. If nothing is selected, the grid stays
    /// hidden and Close restores it.
    /// </summary>
    private void btnPreview_Click(object sender, EventArgs e)
    {
      this.dataGridViewBadgeForms.EndEdit();
      // The blank page is allowed to load; navigation is turned off again once it has loaded.
      this.webBrowser1.AllowNavigation = true;
      this.webBrowser1.AllowWebBrowserDrop = false;
      this.HideNoneBrowserControls();
      this.btnClose.Show();
      this.btnClose.Visible = true;
      try
      {
        if (this.dataGridViewBadgeForms.SelectedCells.Count > 0)
        {
          DataRowView outputValue = this.dataGridViewBadgeForms.SelectedCells[0].OwningRow.DataBoundItem as DataRowView;

          DataRow row = null;
          if (outputValue != null)
          {
            row = outputValue.Row;
          }
          if (row != null)
          {
            // Navigating to about:blank gives the browser a document, and the form is written to it
            // when that has loaded, as navigation is asynchronous. The bytes are decoded by
            // StreamReader, which defaults to UTF-8 unless a byte-order mark says otherwise.
            var bytes = (byte[])row["Form"];
            using (var stream = new MemoryStream(bytes.Length))
            {
              stream.Write(bytes, 0, bytes.Length);
              stream.Position = 0;
              using (StreamReader reader = new StreamReader(stream))
              {
                this.m_sPreviewForm = reader.ReadToEnd();
                this.webBrowser1.Navigate("about:blank");
                this.webBrowser1.Show();
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(@"Error: Could not read from stream. Original error: " + ex.Message);
      }
    }
    /// <summary>
    /// Turning navigation off after the blank page loads keeps the written form from moving the
    /// browser elsewhere. The text is written only once per preview.
    /// </summary>
    private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      this.webBrowser1.AllowNavigation = false;
      if (this.m_sPreviewForm != null)
      {
        this.webBrowser1.Document.Write(this.m_sPreviewForm);
        this.m_sPreviewForm = null;
      }
    }

    /// <summary>
    /// If the browser was never shown, for example with no selection, only the grid and buttons are
    /// restored. Otherwise the document is cleared and the blank page is loaded again.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
      if (!this.webBrowser1.Visible)
      {
        this.btnClose.Hide();
        this.ShowNoneBrowserControls();
        return;
      }
      this.webBrowser1.Hide();
      // The previewed page is cleared before hiding so the next preview starts from an empty
      // document; there is none yet while the blank page is still loading.
      this.webBrowser1.Document?.OpenNew(true);
      this.webBrowser1.Navigate("about:blank");
      this.btnClose.Hide();
      this.ShowNoneBrowserControls();
    }

    /// <summary>
    /// Pending grid edits are committed, and modified rows are saved before the new row is written.
    /// The new row is created before the file dialog opens and is left unused if the user cancels.
    /// </summary>
    private void btnImport_Click(object sender, EventArgs e)
    {
      this.dataGridViewBadgeForms.EndEdit();
      if (this.m_dtBadgeForms.GetChanges(DataRowState.Modified) != null)
      {
        this.Save();
      }
      try
      {
        Stream inputStream;
        DataRow row = this.m_aceItf.DBConnect.CreateNewRow("badgeforms");
        string sFilename;
        if ((inputStream = this.StreamFromFile(out sFilename)) != null)
        {
          new Shared.WaitCursor();
          using (inputStream)
          {
            var info = new FileInfo(sFilename);
            // The buffer is sized from the file's length on disk, so the whole file is stored as
            // bytes without decoding.
            var data = new byte[info.Length];
            // ReSharper disable once UnusedVariable
            using (var reader = new BinaryReader(inputStream))
            {
              var len = reader.Read(data, 0, (int)info.Length);
            }

            string sFilenameWithoutExt = Path.GetFileNameWithoutExtension(sFilename);
            row["Filename"] = sFilenameWithoutExt;
            row["Form"] = data;
            // A DBNull client gives "" from ToString, so a row without a client gets the common
            // id.
            if ("" == row["ClientId"].ToString())
            {
              row["ClientId"] = strCommonId;
            }
            // Decouple save from base class
            this.m_aceItf.DBConnect.UseTransactor = true;
            string sSaveId = this.m_aceItf.DBConnect.GetMultipleClientId(row.Table.TableName);
            this.m_aceItf.DBConnect.SetMultipleClientId(row.Table.TableName, row["ClientId"].ToString());
            this.m_aceItf.DBConnect.SaveRow(row);
            this.m_aceItf.DBConnect.SetMultipleClientId(row.Table.TableName, sSaveId);
            this.CreateDataGridView();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(@"Error: Could not read file from disk. Original error: " + ex.Message);
      }
      // Clears the selection after the reload, so the buttons stay disabled until the user clicks
      // a row.
      this.StartEnableButtons(true);
    }

    /// <summary>
    /// Needs a current row and a non-empty table. The stored bytes are written to the chosen file
    /// unchanged.
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
      this.dataGridViewBadgeForms.EndEdit();
      if (this.dataGridViewBadgeForms.CurrentRow == null)
      {
        return;
      }
      if (this.m_dtBadgeForms.Rows.Count == 0)
      {
        return;
      }
      using (SaveFileDialog saveFileDialog = new SaveFileDialog())
      {
        saveFileDialog.InitialDirectory = this.GetDefaultFormsPath();
        saveFileDialog.Filter = @"html files (*.html;*.htm)|*.html;*.htm";
        saveFileDialog.FilterIndex = 2;
        saveFileDialog.RestoreDirectory = true;
        if (DialogResult.OK != saveFileDialog.ShowDialog())
        {
          return;
        }
        this.SetDefaultFormsPath(Path.GetDirectoryName(saveFileDialog.FileName.ToString()));
        DataGridViewRow row = this.dataGridViewBadgeForms.CurrentRow;

          // The form is read from the row bound to the grid row, which stays right when the grid is
          // sorted.
          byte[] output = (byte[])((DataRowView)row.DataBoundItem).Row["Form"];

          Stream headerStream = null;
        if ((headerStream = saveFileDialog.OpenFile()) != null)
        {
          using (headerStream)
          {
            new Shared.WaitCursor();
            headerStream.Write(output, 0, output.GetLength(0));
            headerStream.Close();
          }
        }
      }
      // Re-evaluates the buttons without clearing the selection, so the exported row stays
      // selected.
      this.StartEnableButtons(false);
    }

    /// <summary>
    /// Only No cancels. The button is enabled only while a cell is selected, which SelectedCells[0]
    /// relies on.
    /// </summary>
    private void btnDel_Click(object sender, EventArgs e)
    {
      DialogResult answer = MessageBox.Show(Properties.Resources.STR_CONFIRM, Properties.Resources.STR_CAPTION_MSG_BOX, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (DialogResult.No == answer)
      {
        return;
      }

      DataRow row = (this.dataGridViewBadgeForms.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;

      // Decouple delete from form
      string sDelId = this.m_aceItf.DBConnect.GetMultipleClientId(row.Table.TableName);
      this.m_aceItf.DBConnect.SetMultipleClientId(row.Table.TableName, row["Clientid"].ToString());
      // Delete marks the row as deleted so that SaveRow removes it. AcceptChanges then drops it
      // from the table and the grid.
      row.Delete();
      this.m_aceItf.DBConnect.SaveRow(row);
      this.m_aceItf.DBConnect.SetMultipleClientId(row.Table.TableName, sDelId);
      row.AcceptChanges();
      this.ClearFormSelection();
    }

    /// <summary>
    /// For the Client column, an empty choice becomes the common id, and the id is copied into the
    /// row only if it exists in the user's clients. Exceptions are logged and swallowed.
    /// </summary>
    private void dataGridViewBadgeForms_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        DataRow outputValue = (this.dataGridViewBadgeForms.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;

        if (e.ColumnIndex == this.dataGridViewBadgeForms.Columns[@"Client"].Index)
        {
          string clientId = this.dataGridViewBadgeForms.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        if ("" == clientId)
        {
          clientId = strCommonId;
        }
        string query = string.Format(@"CLIENTID = '{0}'", clientId);
          DataRow[] foundRow = this.m_dtClients.Select(query);
          if (foundRow.Length != 0)
          {
            outputValue[@"clientId"] = foundRow[0][@"clientId"].ToString();
            // Mono raises no CurrentCellDirtyStateChanged: a client other than the stored one is a change.
            this.m_bAnythingModified |= !Equals(outputValue[@"clientId", DataRowVersion.Original], outputValue[@"clientId"]);
          }
        }
        else if (outputValue != null)
        {
          var sFileName = (string)outputValue[@"FileName"];
          outputValue[@"FileName"] = @"C:\MgtS\AccessEngine\AC\Forms\" + sFileName + ".htm";
          outputValue[@"FileName"] = sFileName;
        }
      }
      catch (Exception exc)
      {
        if (_Logger.IsErrorEnabled)
        {
          _Logger.Error(@"An error occurred on editing cell!", exc);
        }
      }
    }

    private void dataGridViewBadgeForms_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      // Mono's combo box cell shows the client id; the client's name is shown instead.
      UserControlMultipleDialogReaders.ShowComboBoxNames(sender, e);
      return;
    }

    /// <summary>
    /// Without the disable flag, this only schedules a button refresh and never clears the
    /// selection.
    /// </summary>
    private void dataGridViewBadgeForms_SelectionChanged(object sender, EventArgs e)
    {
      this.StartEnableButtons();
    }

    /// <summary>
    /// A real click ends clear mode. The next tick then enables the buttons by selection and stops
    /// the timer.
    /// </summary>
    private void dataGridViewBadgeForms_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      ClearSelection = false;
    }

    /// <summary>
    /// Handling the event without setting anything keeps the grid from showing its default error
    /// dialog.
    /// </summary>
    private void dataGridViewBadgeForms_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      return;
    }

    /// <summary>
    /// Any cell becoming dirty, including a combo pick, counts as a change.
    /// </summary>
    private void dataGridViewBadgeForms_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      this.m_bAnythingModified = true;
    }
    #endregion

    /// <summary>
    /// In clear mode, ClearFormSelection sets the flag and nulls the current cell, so the flag
    /// usually ends false. Trace: the first tick disables the buttons and clears, and the second
    /// tick enables them by selection and stops the timer. The flag stays true only if a current
    /// cell reappears.
    /// </summary>
    private void m_timEnableButtons_Tick(object sender, EventArgs e)
    {
      this.EnableButtons(ClearSelection);
      if (ClearSelection)
      {
        this.ClearFormSelection();
        ClearSelection = this.dataGridViewBadgeForms.CurrentCell != null;        
        this.dataGridViewBadgeForms.CurrentCell = null;
      }
      else
      {
        m_timEnableButtons.Stop();
      }
    }
  }
}
