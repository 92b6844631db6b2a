using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Bis.Configuration;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using Bis.Configuration.Platform.DataDescription;
using Ixdalin.Ace.Dialog.Framework.Controls;

namespace dbmain
{
    /// <summary>
    /// A page of the ACE configuration: its title in the list, its app item (its name in the
    /// rights tables), how its viewer is made and what the viewer is activated with.
    /// </summary>
    public class AcePage
    {
        public AcePage(string title, string appItem, Func<ACEViewerCreationContext, IConfigurationViewer> createViewer, object context = null)
        {
            Title = title;
            AppItem = appItem;
            CreateViewer = createViewer;
            Context = context;
        }

        public object Context { get; }

        public string Title { get; }

        public string AppItem { get; }

        public Func<ACEViewerCreationContext, IConfigurationViewer> CreateViewer { get; }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// The ACE configuration in the main window, doing the configuration platform's part: it lists
    /// the pages, creates each page's viewer with its ACEViewerCreationContext, initializes it with
    /// this host (whose services name the signed-in operator: the one of the "Operator" setting),
    /// activates it and shows its control; Save and Discard drive the viewer's changes, and leaving
    /// a page with changes asks first.
    /// </summary>
    public class AcePageHost : UserControl, IConfigurationViewerHost, IConfiguration, IConfigurator, IAuthenticationInfoService
    {
        /// <summary>
        /// The configurator that the ACE viewers belong to.
        /// </summary>
        public static readonly ConfiguratorID AceConfiguratorId = new ConfiguratorID();

        /// <summary>
        /// The pages in the list, in their order. A page of another part joins with one line here.
        /// </summary>
        public static readonly List<AcePage> Pages = new List<AcePage>
        {
            new AcePage("Card code data", UserControlCodeData.APPITEM_NAME, c => new ConfigViewerCodeData(c)),
            new AcePage("PIN code", UserControlPinCode.APPITEM_NAME,
                c => new DialogModuleViewer(c, a => new UserControlPinCode(a), m => ((UserControlPinCode)m).Discard())),
            new AcePage("Badge forms", "FormsHandling", c => new ConfigViewerFormHandler(c)),
            new AcePage("Dialog readers", UserControlMultipleDialogReaders.APPITEM_NAME, c => new ConfigViewerDialogReader(c)),
            new AcePage("Custom field placement", "DlgCfgPersExtra", c => new ConfigBrowserCustomFieldPlacement(c)),
            new AcePage(OperatorsViewer.Item.Name, "UsrAcc", c => new OperatorsViewer(c)),
            new AcePage("Devices: device groups", "DevEditDeviceGroups", c => new ConfigViewerDevEdit(c), "0"),
            new AcePage("Devices: workstations", "DevEditWorkstations", c => new ConfigViewerDevEdit(c), "1"),
            new AcePage("Devices: areas", "DevEditAreas", c => new ConfigViewerDevEdit(c), "2"),
            new AcePage("Dialog manager", "DlgMgr", c => new ConfigViewerDlgMgr(c)),
        };

        private readonly ListBox pageList = new ListBox { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        private readonly Panel pageArea = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly Label message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label changesLabel = new Label { Dock = DockStyle.Bottom, Height = 36, AutoEllipsis = true };
        private readonly Button saveButton = new Button { Text = "&Save", Width = 90 };
        private readonly Button discardButton = new Button { Text = "&Discard", Width = 90 };
        private readonly Dictionary<AcePage, IConfigurationViewer> viewers = new Dictionary<AcePage, IConfigurationViewer>();
        private AcePage current;
        private IConfigurationViewer currentViewer;

        public AcePageHost()
            : this(ConfigurationManager.AppSettings["Operator"])
        {
        }

        public AcePageHost(string operatorName)
        {
            Dock = DockStyle.Fill;
            Credentials = new Credentials(operatorName);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(discardButton);
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(new Label { Text = "Operator: " + Credentials.Id, AutoSize = true, Padding = new Padding(0, 8, 20, 0) });
            Controls.Add(pageArea);
            Controls.Add(changesLabel);
            Controls.Add(buttons);
            Controls.Add(pageList);
            pageList.Items.AddRange(Pages.ToArray());
            pageList.SelectedIndexChanged += (s, e) => Open(pageList.SelectedItem as AcePage);
            saveButton.Click += (s, e) => Save();
            discardButton.Click += (s, e) => Discard();
            EnableButtons();
        }

        public Credentials Credentials { get; }

        public IConfiguration Configuration
        {
            get { return this; }
        }

        /// <summary>
        /// The viewer shown now; none when no page is open or it was refused.
        /// </summary>
        public IConfigurationViewer CurrentViewer
        {
            get { return currentViewer; }
        }

        public IConfigurator GetConfigurator(ConfiguratorID id)
        {
            return this;
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        /// <summary>
        /// Shows the page: leaves the open one first (asking when it has changes), then
        /// initializes the page's viewer on its first showing, puts its control in the page area
        /// (so that the control's bindings have their context) and activates it. A viewer that
        /// refuses (no right, no connection) is told to the operator and made again next time.
        /// </summary>
        public bool Open(AcePage page)
        {
            if (page == current)
            {
                return true;
            }
            if (!Leave())
            {
                pageList.SelectedItem = current;
                return false;
            }
            current = page;
            pageList.SelectedItem = page;
            if (page == null)
            {
                return true;
            }
            try
            {
                IConfigurationViewer viewer;
                if (!viewers.TryGetValue(page, out viewer))
                {
                    viewer = page.CreateViewer(new ACEViewerCreationContext(AceConfiguratorId, page.AppItem));
                    viewer.Initialize(this);
                    viewers[page] = viewer;
                }
                pageArea.Controls.Add(viewer.Control);
                currentViewer = viewer;
                viewer.Activate(page.Context);
            }
            catch (Exception ex)
            {
                currentViewer = null;
                pageArea.Controls.Clear();
                ShowMessage((ex as ConfigurationViewerException)?.Reason == ConfigurationViewerException.ReasonOfFailure.UnauthorizedAccess
                    ? string.Format("The operator {0} has no right to the page {1}.", Credentials.Id, page.Title)
                    : string.Format("The page {0} can't be shown: {1}", page.Title, ex.Message));
            }
            EnableButtons();
            return true;
        }

        /// <summary>
        /// Leaves the open page: with changes, the operator saves, discards or stays.
        /// </summary>
        public bool Leave()
        {
            ITransactionProtocol changes = currentViewer as ITransactionProtocol;
            if (changes != null && changes.HasChanges)
            {
                DialogResult answer = MessageBox.Show(
                    string.Format("Save the changes of the page {0}?", current.Title), "ACE configuration",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save()))
                {
                    return false;
                }
                if (answer == DialogResult.No)
                {
                    Discard();
                }
            }
            if (currentViewer != null)
            {
                currentViewer.Deactivate();
            }
            currentViewer = null;
            pageArea.Controls.Clear();
            changesLabel.Text = "";
            return true;
        }

        /// <summary>
        /// Saves the page's changes. A page whose changes other configurators take up
        /// (IPublicDataProvider) is asked for them before it saves; once saved, they are shown.
        /// </summary>
        public bool Save()
        {
            IActiveTransactionProtocol transaction = CanChange ? (IActiveTransactionProtocol)currentViewer : null;
            if (transaction == null)
            {
                return true;
            }
            if (!transaction.ValidateChanges())
            {
                return false;
            }
            IPublicDataProvider provider = currentViewer as IPublicDataProvider;
            DataChangeMessage changes = provider == null ? null : provider.GetChanges();
            if (!transaction.SaveChanges())
            {
                return false;
            }
            Publish(changes);
            return true;
        }

        /// <summary>
        /// The changes the last save handed on: the platform passes them to its other
        /// configurators; here they are shown below the page.
        /// </summary>
        public DataChangeMessage LastChanges { get; private set; }

        private void Publish(DataChangeMessage changes)
        {
            LastChanges = changes;
            DeviceChangesMessage devices = changes as DeviceChangesMessage;
            changesLabel.Text = devices == null ? "" : "Device changes: " + string.Join(", ",
                devices.Devices.Device.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Unchanged).Select(r =>
                    r["OPCItemPathId", r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current] + " (" + r.RowState + ")"));
        }

        public void Discard()
        {
            IActiveTransactionProtocol transaction = currentViewer as IActiveTransactionProtocol;
            if (transaction != null)
            {
                transaction.DiscardChanges();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = FindForm();
            if (form != null)
            {
                form.FormClosing -= OnFormClosing;
                form.FormClosing += OnFormClosing;
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Leave())
            {
                e.Cancel = true;
                return;
            }
            current = null;
            foreach (IConfigurationViewer viewer in viewers.Values)
            {
                viewer.Deinitialize();
            }
            viewers.Clear();
        }

        private void ShowMessage(string text)
        {
            message.Text = text;
            pageArea.Controls.Add(message);
        }

        /// <summary>
        /// Whether the signed-in operator may change the open page: it saves, and the operator has
        /// the update right to its app item.
        /// </summary>
        private bool CanChange
        {
            get { return currentViewer is IActiveTransactionProtocol && new UserAuthorizations(current.AppItem).IsUpdateAuthorized(); }
        }

        private void EnableButtons()
        {
            saveButton.Enabled = discardButton.Enabled = CanChange;
        }
    }

    /// <summary>
    /// A page of the dialog framework (DialogModule) as a viewer, doing what the native module
    /// that hosted it did: checks the operator's right to the page's app item, makes and
    /// initializes the page once, activates and deactivates it, drives its changes and terminates
    /// it at the end. The viewers' base sets the operator and checks the database first.
    /// </summary>
    public class DialogModuleViewer : BaseACEConfigViewer
    {
        private readonly Func<UserAuthorizations, DialogModule> create;
        private readonly Action<DialogModule> discard;
        private DialogModule module;

        public DialogModuleViewer(ACEViewerCreationContext creationContext, Func<UserAuthorizations, DialogModule> create, Action<DialogModule> discard)
            : base(creationContext)
        {
            this.create = create;
            this.discard = discard;
        }

        public override Control Control
        {
            get { return module; }
        }

        public override bool HasChanges
        {
            get { return module.HasChanges(); }
        }

        public override void Initialize(IConfigurationViewerHost host)
        {
            if (!new ACEInterfaces().CanConnectToSpc())
            {
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.ConnectionFailure);
            }
            UserAuthorizations authorizations = new UserAuthorizations(creationContext.AppItemShortName);
            if (!authorizations.IsAuthorized())
            {
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.UnauthorizedAccess);
            }
            module = create(authorizations);
            if (!module.Initialize())
            {
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.OtherFailure);
            }
        }

        public override void Deinitialize()
        {
            module.Terminate();
        }

        public override void Activate(object context)
        {
            base.Activate(context);
            module.Activate();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            module.Deactivate();
        }

        public override bool ValidateChanges()
        {
            return module.ValidateChanges();
        }

        public override bool SaveChanges()
        {
            return module.Save();
        }

        public override void DiscardChanges()
        {
            discard(module);
        }
    }
}
