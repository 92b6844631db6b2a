using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bis.Configuration;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using Bis.Configuration.Platform;
using Bis.Configuration.Platform.Shared.Interface;
using Bis.Core.Navigation;

namespace dbmain
{
    /// <summary>
    /// The operators entry of the ACE configuration. Its navigation item comes from 003's
    /// OperatorCompositeItemFactory; its viewer (Declares.OPERATOR_COMPOSITE_VIEWER) is in a plug-in
    /// that is not in the project, so this does its part and the platform's: a plain list of the
    /// operators in the database, whose add, rename, remove and select raise the IOperatorViewerEvents
    /// that it hands to its pages, and beside it the operator page and then its API access page
    /// (made after the operator page, whose row it shares). Save and discard go to the operator
    /// page, which holds the changes of both. The signed-in operator adds, renames and removes
    /// operators with the insert, update and delete rights on the page's app item.
    /// </summary>
    public class OperatorsViewer : IActiveTransactionConfigurationViewer, IOperatorViewerEvents, IConfigurationViewerHost
    {
        /// <summary>
        /// The factories of the navigation items that the main window shows.
        /// </summary>
        public static readonly NviCompositeItemFactoryCollection Factories =
            new NviCompositeItemFactoryCollection(new INviCompositeItemFactory[] { new OperatorCompositeItemFactory() });

        private const string ExistsText = "There is an operator {0} already.";

        private readonly Panel control = new Panel { Size = new Size(770, 576) };
        private readonly ListBox list = new ListBox { Location = new Point(8, 8), Size = new Size(150, 440), IntegralHeight = false, DisplayMember = "Account" };
        private readonly TextBox nameBox = new TextBox { Location = new Point(8, 456), Width = 150 };
        private readonly TabControl tabs = new TabControl { Location = new Point(166, 8), Size = new Size(600, 564) };
        private IConfigurationViewerHost host;
        private IConfigurationViewer operatorPage;
        private IConfigurationViewer apiPage;
        private readonly ACEViewerCreationContext context;
        private readonly Button addButton;
        private readonly Button renameButton;
        private readonly Button removeButton;
        private OperatorAccount selected;

        public OperatorsViewer(ACEViewerCreationContext context)
        {
            this.context = context;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Location = new Point(4, 482), Size = new Size(160, 64) };
            buttons.Controls.Add(addButton = MakeButton("&Add", () => AddOperator(nameBox.Text.Trim())));
            buttons.Controls.Add(renameButton = MakeButton("Re&name", () => RenameOperator(nameBox.Text.Trim())));
            buttons.Controls.Add(removeButton = MakeButton("Remo&ve", () => RemoveOperator() ? null : ""));
            control.Controls.AddRange(new Control[] { list, nameBox, buttons, tabs });
            list.SelectedIndexChanged += (s, e) => OnListSelection();
        }

        /// <summary>
        /// The operators entry: the item that the factories make for the operators' id.
        /// </summary>
        public static NviCompositeItem Item
        {
            get
            {
                return Factories.Cast<INviCompositeItemFactory>()
                    .Select(f => f.Create(null, PublicDeclares.GUID_OperatorCompositeItem)).OfType<NviCompositeItem>().First();
            }
        }

        public event OperatorAddingEventHandler OperatorAdding;
        public event OperatorEventHandler OperatorAdded;
        public event OperatorChangingEventHandler OperatorChanging;
        public event OperatorEventHandler OperatorChanged;
        public event OperatorRemovingEventHandler OperatorRemoving;
        public event OperatorEventHandler OperatorRemoved;
        public event OperatorSelectingEventHandler OperatorSelecting;
        public event OperatorEventHandler OperatorSelected;

        public Control Control
        {
            get { return control; }
        }

        /// <summary>
        /// The operators of the list, as the database holds them (logon name and extern id).
        /// </summary>
        public IEnumerable<OperatorAccount> Operators
        {
            get { return list.Items.Cast<OperatorAccount>(); }
        }

        public OperatorAccount SelectedOperator
        {
            get { return selected; }
        }

        public IConfiguration Configuration
        {
            get { return host.Configuration; }
        }

        public bool HasChanges
        {
            get { return ((ITransactionProtocol)operatorPage).HasChanges; }
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType == typeof(IOperatorViewerEvents) ? this : host.GetService(serviceType);
        }

        public void Initialize(IConfigurationViewerHost host)
        {
            ACEInterfaces.OperatorName = ((IAuthenticationInfoService)host.GetService(typeof(IAuthenticationInfoService))).Credentials.Id;
            UserAuthorizations rights = new UserAuthorizations(context.AppItemShortName);
            if (!rights.IsAuthorized())
            {
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.UnauthorizedAccess);
            }
            this.host = host;
            operatorPage = new UserControlACEOperator();
            apiPage = new UserControlACEOperatorAPI();
            foreach (IConfigurationViewer page in new[] { operatorPage, apiPage })
            {
                page.Initialize(this);
                TabPage tab = new TabPage(page == operatorPage ? "Operator" : "API access") { AutoScroll = true };
                tab.Controls.Add(page.Control);
                tabs.TabPages.Add(tab);
            }
            LoadOperators();
            SelectOperator(Operators.FirstOrDefault());
            addButton.Enabled = rights.IsInsertAuthorized();
            renameButton.Enabled = rights.IsUpdateAuthorized();
            removeButton.Enabled = rights.IsDeleteAuthorized();
        }

        public void Deinitialize()
        {
            apiPage.Deinitialize();
            operatorPage.Deinitialize();
        }

        public void Activate(object context)
        {
            operatorPage.Activate(context);
            apiPage.Activate(context);
        }

        public void Deactivate()
        {
            apiPage.Deactivate();
            operatorPage.Deactivate();
        }

        public bool ValidateChanges()
        {
            return ((IActiveTransactionProtocol)operatorPage).ValidateChanges();
        }

        public bool SaveChanges()
        {
            return ((IActiveTransactionProtocol)operatorPage).SaveChanges();
        }

        /// <summary>
        /// Discards the changes and reads the list again; an operator added and not saved is gone.
        /// </summary>
        public void DiscardChanges()
        {
            ((IActiveTransactionProtocol)operatorPage).DiscardChanges();
            OperatorAccount current = selected;
            LoadOperators();
            OperatorAccount kept = Operators.FirstOrDefault(o => current != null && o.OperatorId == current.OperatorId);
            selected = null;
            SelectOperator(kept ?? Operators.FirstOrDefault());
        }

        /// <summary>
        /// Adds the operator and selects it (the new one is saved with the page); gives the reason when it is refused.
        /// </summary>
        public string AddOperator(string name)
        {
            if (name == "" || !AskToSave())
            {
                return null;
            }
            if (Exists(name))
            {
                return string.Format(ExistsText, name);
            }
            OperatorAccount account = new OperatorAccount(name, Guid.NewGuid().ToString("N").ToUpperInvariant());
            OperatorAddingEventArgs adding = new OperatorAddingEventArgs(account);
            OperatorAdding?.Invoke(this, adding);
            if (adding.CancelReason != null)
            {
                return adding.CancelReason;
            }
            selected = account;
            ShowSelection(list.Items.Add(account));
            OperatorAdded?.Invoke(this, new OperatorEventArgs(account));
            OperatorSelecting?.Invoke(this, new OperatorSelectingEventArgs(account));
            OperatorSelected?.Invoke(this, new OperatorEventArgs(account));
            return null;
        }

        /// <summary>
        /// Renames the selected operator; gives the reason when it is refused.
        /// </summary>
        public string RenameOperator(string name)
        {
            if (selected == null || name == "")
            {
                return null;
            }
            if (Exists(name))
            {
                return string.Format(ExistsText, name);
            }
            OperatorChangingEventArgs changing = new OperatorChangingEventArgs(selected, name);
            OperatorChanging?.Invoke(this, changing);
            if (changing.CancelReason != null)
            {
                return changing.CancelReason;
            }
            int index = list.Items.IndexOf(selected);
            selected = new OperatorAccount(name, selected.OperatorId);
            list.Items[index] = selected;
            ShowSelection(index);
            OperatorChanged?.Invoke(this, new OperatorEventArgs(selected));
            return null;
        }

        /// <summary>
        /// Removes the selected operator (the operator page deletes it from the database) and
        /// selects the first one left.
        /// </summary>
        public bool RemoveOperator()
        {
            OperatorAccount account = selected;
            if (account == null || !AskToSave() || selected == null || selected.OperatorId != account.OperatorId)
            {
                return false;
            }
            account = selected;
            OperatorRemoving?.Invoke(this, new OperatorRemovingEventArgs(account));
            OperatorRemoved?.Invoke(this, new OperatorEventArgs(account));
            selected = null;
            showing = true;
            list.Items.Remove(account);
            showing = false;
            SelectOperator(Operators.FirstOrDefault());
            return true;
        }

        /// <summary>
        /// Selects the operator, asking first to save the changes of the one selected now.
        /// </summary>
        public bool SelectOperator(OperatorAccount account)
        {
            if (account == selected)
            {
                return true;
            }
            if (selected != null && !AskToSave())
            {
                ShowSelection(list.Items.IndexOf(selected));
                return false;
            }
            // Discarding reads the list again: the operator is looked up there.
            account = Operators.FirstOrDefault(o => account != null && o.OperatorId == account.OperatorId);
            if (account == selected)
            {
                return true;
            }
            selected = account;
            ShowSelection(account == null ? -1 : list.Items.IndexOf(account));
            if (account != null)
            {
                OperatorSelecting?.Invoke(this, new OperatorSelectingEventArgs(account));
                OperatorSelected?.Invoke(this, new OperatorEventArgs(account));
            }
            return true;
        }

        /// <summary>
        /// The platform's operator names are unique, as the database's logon names are.
        /// </summary>
        private bool Exists(string name)
        {
            return Operators.Any(o => string.Equals(o.Account, name, StringComparison.OrdinalIgnoreCase));
        }

        private void LoadOperators()
        {
            DataTable users = new DataTable("Users");
            new ACEInterfaces().DBConnect.LoadTable(users, "Users", "LogonName, ExternId", "", "LogonName", false);
            list.Items.Clear();
            foreach (DataRow row in users.Rows)
            {
                list.Items.Add(new OperatorAccount(row["LogonName"].ToString(), row["ExternId"].ToString()));
            }
        }

        private bool AskToSave()
        {
            if (!HasChanges)
            {
                return true;
            }
            DialogResult answer = MessageBox.Show(string.Format("Save the changes of the operator {0}?", selected == null ? "" : selected.Account),
                "ACE configuration", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.No)
            {
                DiscardChanges();
            }
            // As the host's Save: without the update right to the page nothing is written.
            return answer == DialogResult.No || (answer == DialogResult.Yes
                && (!new UserAuthorizations(context.AppItemShortName).IsUpdateAuthorized() || ValidateChanges() && SaveChanges()));
        }

        private bool showing;

        private void ShowSelection(int index)
        {
            showing = true;
            list.SelectedIndex = index;
            showing = false;
        }

        private void OnListSelection()
        {
            if (!showing)
            {
                SelectOperator(list.SelectedItem as OperatorAccount);
            }
        }

        private static Button MakeButton(string text, Func<string> action)
        {
            Button button = new Button { Text = text, Width = 72 };
            button.Click += (s, e) =>
            {
                string refusal = action();
                if (!string.IsNullOrEmpty(refusal))
                {
                    MessageBox.Show(refusal, "ACE configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };
            return button;
        }
    }
}
