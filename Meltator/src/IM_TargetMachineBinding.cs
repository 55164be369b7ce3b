/*
 * Edits the bindings between configured servers and target computer names held in an
 * IMConfigStore. The server combo picks the server for new bindings. Names come from the typed
 * box, from a checkable tree built by directory searches, or from an XML file loaded into a
 * checkable import list, and each route ends in TMachineBindingItems.Add plus a bindings-list row
 * whose Tag is the returned ItemId. Removal uses that Tag to delete the store entry and the row
 * together, while the duplicate check and export read the rows, so the two must change in step.
 * The combo selection also drives DB connection-string editing and the auto-checking of import
 * rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management.Automation.Runspaces;
using System.Security.Principal;
using System.Text;
using System.Timers;

namespace Meltator
{
    /// <summary>
    /// Takes its store and evaluation flag through the constructor and asks its host to unload it
    /// through ControlUnloadRequestToHost. It reads the store again only when InitializeMe runs.
    /// </summary>
    public class IM_TargetMachineBinding : UserControl
    {
        #region constants...
        /// <summary>
        /// Column order of lvwExistingBinding.
        /// </summary>
        private const int BindingListViewColIndex_ServerName = 0;
        /// <summary>
        /// Rows are built with the server name as the item Text and the computer name as the first
        /// added subitem, which is why the computer sits at index 1. The duplicate check, ping, the
        /// removal prompt and export all read it through this constant.
        /// </summary>
        private const int BindingListViewColIndex_ComputerName = 1;
        /// <summary>
        /// Shared by the warning icon's tooltip and its click handler, so both always show the same
        /// text.
        /// </summary>
        private const string Msg_EvalCondition = "Network machine binding is now allowed in the Evaluation mode and you may only bind with local machine.";
        private const string cTagItemsDelimiter = ";*;";
        #endregion

        #region controls
        /// <summary>
        /// The context menu is created with this container, so disposing the container in Dispose
        /// also releases the menu.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton toolStrip_ExportList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStrip_Save;
        private ToolStripButton toolStrip_Close;
        private Label label4;
        private GroupBox groupBox_FileStructure;
        private ListView lvwExistingBinding;
        private Button BCommand_SetBinding;
        private ColumnHeader File;
        private ColumnHeader Version;
        private ColumnHeader DeploymentInstruction;
        private ColumnHeader ModifiedOn;
        private ComboBox cboServerList;
        private Label label5;
        private Button BCommand_RemoveBinding;
        private ColumnHeader ServerName;
        private ColumnHeader ComputerName;
        private Panel panel_NetworkTreeHost;
        private Button BCommand_AddComputersFromTree;
        private TreeView tvwNetworkTree;
        private Button BCommand_HideNetworkTree;
        private Label lblSearchMsg;
        private TextBox txtTargetComputerName;
        private Button BCommand_BrowseNetwork;
        private Button BCommand_PingComputer;
        private ContextMenuStrip contextMenuStrip_BindingListView;
        private ToolStripMenuItem toolStripMenuItem_Ping;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem_RemoveBinding;
        private ToolStripButton toolStrip_ImportList;
        private Panel panel_ImportServerList;
        private Button Command_CancelImport;
        private Button Command_ImportServerList;
        private ListView lvwImportItemsList;
        private ColumnHeader ColComputerName;
        private Label lblLoadingServerList;
        private CheckBox chkToggleImportItemsSelection;
        private CheckBox chkImportServerList_DisableAutoSelection;
        private CheckBox chkToggleCurrentBindingItemsSelection;
        private TextBox txtConnectionString;
        private ToolStripSeparator toolStripSeparator3;
        private Button BCommand_EvaluationWarningIcon;
        #endregion

        #region properties
        /// <summary>
        /// False means evaluation mode. It is read only in InitializeMe, where it sets whether the
        /// name box is enabled and whether the warning icon is visible, so changing it later has no
        /// effect on the UI.
        /// </summary>
        private bool LValidated;
        /// <summary>
        /// Created lazily by SortCurrentBindingList and then reused. The column-click handler reads
        /// its SortColumn and Order, so it relies on InitializeMe having sorted once before the
        /// user can click a header.
        /// </summary>
        private ListViewColumnSorter loColumnSorter;
        /// <summary>
        /// Built in InitializeMe, so each further call to InitializeMe creates a new ToolTip and
        /// sets the same three tips again.
        /// </summary>
        private ToolTip loToolTip;
        /// <summary>
        /// Set only while the parent is unchecked from code, to stop the check cascade from running
        /// for that change.
        /// </summary>
        private bool lbSuspendAutoNodeSelection;
        /// <summary>
        /// Raised by UnloadMe with a null argument when the toolbar Close button is pressed.
        /// </summary>
        public event ControlUnloadRequestToHostDelegate ControlUnloadRequestToHost;
        private IMConfigStore _ConfigStore;
        /// <summary>
        /// Setting the store does not refresh the combo or the bindings list. Only
        /// Initialize_FillServerList checks it for null; the other methods use it directly.
        /// </summary>
        public IMConfigStore ConfigStore
        {
            set { _ConfigStore = value; }
            get { return _ConfigStore; }
        }
        #endregion

        #region constructor...
        /// <summary>
        /// InitializeComponent must run first so that the designer fields exist before InitializeMe
        /// touches them on Load.
        /// </summary>
        public IM_TargetMachineBinding(IMConfigStore _ConfigStore, bool _LValidated)
        {
            InitializeComponent();
            ConfigStore = _ConfigStore;
            LValidated = _LValidated;
        }

        /// <summary>
        /// By the time Load fires the control has been added to its parent, which InitializeMe
        /// needs for sizing.
        /// </summary>
        private void IM_TargetMachineBinding_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }

        /// <summary>
        /// Public so a host can rebuild the view. The order matters: the combo is filled first,
        /// which loads the first server's connection string, then the bindings rows are rebuilt
        /// from the store, then they are sorted.
        /// </summary>
        public void InitializeMe()
        {
            // Replaces the FixedSingle border the designer sets at the end of InitializeComponent.
            this.BorderStyle = BorderStyle.None;
            // Needs a parent at load time. The width follows the parent, minus 2.
            this.Width = this.Parent.Width - 2;
            // Only a validated build lets the user type a computer name; in evaluation mode the
            // box is locked.
            this.txtTargetComputerName.Enabled = LValidated;
            this.BCommand_EvaluationWarningIcon.Visible = !LValidated;
            // In evaluation mode the name box is disabled and preset to this machine's name, so
            // Set Binding can only bind the local machine.
            if (!LValidated)
            {
                this.txtTargetComputerName.Text = Environment.MachineName.NullObjToString();
            }

            // One ToolTip instance serves all three controls; SetToolTip attaches a tip to each.
            loToolTip = new ToolTip();
            loToolTip.SetToolTip(BCommand_EvaluationWarningIcon, Msg_EvalCondition);
            loToolTip.SetToolTip(BCommand_BrowseNetwork, "Browse network tree to select computer");
            loToolTip.SetToolTip(BCommand_RemoveBinding, "Remove binding for selected items");

            // Overrides the position set by the designer.
            this.panel_ImportServerList.Left = 256;
            // Setting SelectedIndex inside this call raises SelectedIndexChanged while the import
            // panel is still hidden, so only the connection string refresh does any work at this
            // point.
            Initialize_FillServerList();
            RefreshCurrentBindingsList();
            // Rows come from the store in its own key order, so they are sorted by server name
            // here. This first sort also creates loColumnSorter with column 0 ascending.
            SortCurrentBindingList(BindingListViewColIndex_ServerName, SortOrder.Ascending);
            this.ActiveControl = cboServerList;
        }
        #endregion

        #region general server binding methods
        /// <summary>
        /// DataSource is cleared before Items.Clear because WinForms does not allow Items to be
        /// changed while the combo is data-bound.
        /// </summary>
        private void Initialize_FillServerList()
        {
            cboServerList.DataSource = null;
            cboServerList.Items.Clear();
            if (ConfigStore == null) { return; }
            // Each element of this list must expose Key and Value properties, because the combo is
            // bound to those member names below.
            ArrayList loSortedServerList = ConfigStore.ServersList;
            // With no servers the combo stays empty and SelectedValue stays null.
            if (loSortedServerList.Count == 0) { return; }

            // The combo is bound through Key and Value, so SelectedValue is the server id that the
            // lookups use. Setting SelectedIndex raises SelectedIndexChanged, which fills the
            // connection string box for the first server.
            this.cboServerList.DataSource = loSortedServerList;
            cboServerList.ValueMember = "Key";
            cboServerList.DisplayMember = "Value";

            this.cboServerList.SelectedIndex = 0;
        }

        /// <summary>
        /// Looks up the selected id in the web, app and DB collections in that order, and the first
        /// match wins. Returns null when nothing is selected or the id is in none of them.
        /// </summary>
        private Server_Abstract GetSelectedServerInstance()
        {
            string lsServerId = "";
            Server_Abstract loServer = null;

            // With no server in the combo there is no selection, so callers get null.
            if (this.cboServerList.SelectedValue == null) { return null; }
            lsServerId = this.cboServerList.SelectedValue.ToString();
            if (ConfigStore.WebServers.Item(lsServerId) != null)
            {
                loServer = ConfigStore.WebServers.Item(lsServerId);
            }
            else if (ConfigStore.AppServers.Item(lsServerId) != null)
            {
                loServer = ConfigStore.AppServers.Item(lsServerId);
            }
            else if (ConfigStore.DBServers.Item(lsServerId) != null)
            {
                loServer = ConfigStore.DBServers.Item(lsServerId);
            }
            return loServer;
        }

        /// <summary>
        /// Same web, app, DB lookup order as GetSelectedServerInstance but for a given id; used
        /// when rebuilding rows from stored bindings, where an unknown id yields null.
        /// </summary>
        private Server_Abstract FindServerInstance(string _serverId)
        {
            Server_Abstract loServer = null;
            if (ConfigStore.WebServers.Item(_serverId) != null)
            {
                loServer = ConfigStore.WebServers.Item(_serverId);
            }
            else if (ConfigStore.AppServers.Item(_serverId) != null)
            {
                loServer = ConfigStore.AppServers.Item(_serverId);
            }
            else if (ConfigStore.DBServers.Item(_serverId) != null)
            {
                loServer = ConfigStore.DBServers.Item(_serverId);
            }
            return loServer;
        }

        private void toolStrip_Close_Click(object sender, EventArgs e)
        {
            // The toolbar Close asks the host to unload the control; the network tree panel has
            // its own Close handler.
            UnloadMe();
        }

        /// <summary>
        /// Expects the host to have subscribed to the event before the user can press Close.
        /// </summary>
        private void UnloadMe()
        {
            ControlUnloadRequestToHost(null);
        }

        private void BCommand_BrowseNetwork_Click(object sender, EventArgs e)
        {
            BrowseComputerListFromNetwork();
        }

        /// <summary>
        /// Shows the network tree panel, building the tree first when it is empty. While a scan
        /// runs the tree's Tag holds "1"; the panel's Close button may set it to "0" to cancel, and
        /// afterwards the Tag is put back to what it held before the scan.
        /// </summary>
        private void BrowseComputerListFromNetwork()
        {
            try
            {
                DialogResult liRes;
                // Holds the Tag value from before the scan, which is restored after the scan
                // whether it succeeded or was cancelled.
                object liCurrentBuildState = null;

                // A tree that is already built is only shown again, with no rescan or
                // confirmation. A cancelled or failed scan clears the tree, so the next browse
                // asks and scans from scratch.
                if (this.tvwNetworkTree.Nodes.Count > 0)
                {
                    this.panel_NetworkTreeHost.Visible = true;
                    // shown above the bindings list: under Mono a control made visible stays below later-added siblings
                    this.panel_NetworkTreeHost.BringToFront();
                }
                else
                {

                    //Get confirmation from user
                    liRes = MessageBox.Show("It may take long time to scan all computers on the network. Are you sure you want to continue?", "Please confirm...", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    // Declining leaves the panel hidden and the tree empty, so the next browse
                    // asks again.
                    if (liRes == DialogResult.No) { return; }
                    //enable control panel
                    this.panel_NetworkTreeHost.Visible = true;
                    this.panel_NetworkTreeHost.BringToFront();

                    //save current status
                    liCurrentBuildState = this.tvwNetworkTree.Tag;
                    //mark this process as busy
                    this.tvwNetworkTree.Tag = "1";
                    // Lets the panel appear before the directory queries, which block the UI
                    // thread until the next DoEvents.
                    Application.DoEvents();

                    //show searching status
                    this.lblSearchMsg.Visible = true;

                    // Root call with no domain and no node, so every domain is listed.
                    if (!LoadComputerListFromNetwork("", null))
                    {
                        // A cancelled scan clears its partial results and hides the panel, so the
                        // next browse starts a fresh scan.
                        this.tvwNetworkTree.Nodes.Clear();
                        this.panel_NetworkTreeHost.Visible = false;
                        this.txtTargetComputerName.Select();
                    }
                    else
                    {
                        //sort tree nodes on the root node
                        this.tvwNetworkTree.Sort();
                    }

                    //restore previous status
                    this.tvwNetworkTree.Tag = liCurrentBuildState;

                    //stop showing searching status
                    this.lblSearchMsg.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged under this control's name and method, and the tree is reset
                // in the lines below.
                ZHelperRoutines.LogError(this.Name + ".BrowseComputerListFromNetwork", ex, "Can not find any computer on the current network. Please ensure that you are connected on the network.");
                // Any failure during browsing resets the tree and hides the panel, the same way as
                // a cancelled scan.
                this.tvwNetworkTree.Nodes.Clear();
                this.panel_NetworkTreeHost.Visible = false;
                this.txtTargetComputerName.Select();
            }
        }

        private bool LoadComputerListFromNetwork(string _domainName, TreeNode _rootNode)
        {
            DirectoryEntry loDirectoryEntryWinNt;
            DirectorySearcher loDirectorySearcher;
            TreeNode loSelectedDomainNode;
            TreeNode loDomainMember = null;
            string lsDomainName;
            string lsComputerName = "";

            // Two modes share this method. With a domain name and a root node it lists the
            // computers of that domain under the node. With an empty name or a null node it lists
            // every domain, adds one top-level node per domain, and calls itself to fill each one.
            // Returns false only when the scan was cancelled through the tree's Tag.
            if (_domainName.Length > 0 && _rootNode != null)
            {
                //check the computers nodes under specified root node
                loDirectoryEntryWinNt = new DirectoryEntry("LDAP://" + _domainName);
                // DirectorySearcher searches the whole subtree by default, so computers in nested
                // containers are found too, and all of them are added flat under the domain node.
                loDirectorySearcher = new DirectorySearcher(loDirectoryEntryWinNt);
                loDirectorySearcher.Filter = "(objectClass=computer)";

                foreach (SearchResult loCurrentResult in loDirectorySearcher.FindAll())
                {
                    // The name is taken from the directory entry of each search result.
                    lsComputerName = loCurrentResult.GetDirectoryEntry().Name.ToString();
                    // DirectoryEntry.Name is the relative name with its three-character prefix,
                    // for example "CN=PC01", so this leaves "PC01".
                    lsComputerName = lsComputerName.Remove(0, 3);
                    // Each computer becomes a leaf node with no children;
                    // SetBindingForSelectedComputers treats only leaf nodes as computers to bind.
                    loDomainMember = new TreeNode(lsComputerName);
                    // The domain is kept on the node so that adding from the tree can pass it to
                    // the store, for example Tag "corp" on node "PC01".
                    loDomainMember.Tag = _domainName;
                    _rootNode.Nodes.Add(loDomainMember);

                    // Pumping messages after each computer lets the new node paint while the scan
                    // continues.
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();

                    // The tree's Tag is the cancel flag: "1" means a scan is running and "0" means
                    // cancel was requested. The Close handler runs inside the DoEvents calls
                    // above, so a cancel is seen here on the very next item.
                    if (this.tvwNetworkTree.Tag.NullObjToString() == "0")
                    {
                        break;
                    }
                }
            }
            else
            {
                //check all node and add new nodes to the root node
                loDirectoryEntryWinNt = new DirectoryEntry();
                loDirectorySearcher = new DirectorySearcher(loDirectoryEntryWinNt);
                loDirectorySearcher.Filter = "(objectClass=domain)";

                foreach (SearchResult loCurrentResult in loDirectorySearcher.FindAll())
                {
                    lsDomainName = loCurrentResult.GetDirectoryEntry().Name.ToString();
                    lsDomainName = lsDomainName.Remove(0, 3);

                    // The tree is sorted only after the whole scan, so the node just added is
                    // still the last one and can be read back by index.
                    this.tvwNetworkTree.Nodes.Add(lsDomainName);
                    loSelectedDomainNode = this.tvwNetworkTree.Nodes[this.tvwNetworkTree.Nodes.Count - 1];

                    //now list all computers under  specified domain (or root node)
                    LoadComputerListFromNetwork(lsDomainName, loSelectedDomainNode);

                    // Pumping messages between domains keeps the panel responsive and gives the
                    // Close handler a chance to run.
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();

                    if (this.tvwNetworkTree.Tag.NullObjToString() == "0")
                    {
                        break;
                    }
                }
            }

            // This check must run before the caller restores the saved Tag. Otherwise a cancelled
            // scan would report success, and the partial tree would be kept and sorted.
            if (this.tvwNetworkTree.Tag.NullObjToString() == "0") { return false; }
            // Only the first domain is expanded, so its computers are visible once the scan
            // finishes.
            if (this.tvwNetworkTree.Nodes.Count > 0)
            {
                this.tvwNetworkTree.Nodes[0].Expand();
            }
            return true;
        }

        /// <summary>
        /// When no scan is running (Tag not "1") the panel is hidden straight away and the built
        /// tree is kept, so the next browse shows it again without rescanning.
        /// </summary>
        private void BCommand_HideNetworkTree_Click(object sender, EventArgs e)
        {
            // This handler runs re-entrantly from the scan loop's DoEvents calls. Setting "0"
            // makes the scan stop as soon as this returns. Answering No leaves the scan running
            // and the panel open.
            if (this.tvwNetworkTree.Tag.NullObjToString() == "1")
            {
                DialogResult loRes = MessageBox.Show("Are you sure you want to stop Computer browsing on the network?", "Please confirm...", MessageBoxButtons.YesNo);
                if (loRes == DialogResult.Yes)
                {
                    // The DoEvents calls after setting "0" let pending messages run before this
                    // handler returns to the scan loop, which then stops and reports the cancel to
                    // BrowseComputerListFromNetwork.
                    this.tvwNetworkTree.Tag = "0";
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();
                }
                else if (loRes == DialogResult.No)
                {
                    return;
                }
            }

            // Hiding does not clear the tree. After a cancel, the tree is cleared by
            // BrowseComputerListFromNetwork once the scan returns false.
            this.panel_NetworkTreeHost.Visible = false;
            this.txtTargetComputerName.Select();
        }

        private void BCommand_SetBinding_Click(object sender, EventArgs e)
        {
            // The name is trimmed before binding. In evaluation mode the box holds this machine's
            // name and cannot be edited.
            SetBinding(this.txtTargetComputerName.Text.Trim());
        }

        /// <summary>
        /// Binds one computer name to the server selected in the combo. It is shared by manual
        /// entry and by import, so every imported name also passes the empty-name and duplicate
        /// checks. Any exception is logged and no row is added.
        /// </summary>
        private void SetBinding(string _computerName)
        {
            string lsItemId = "";
            string lsComputerName;
            string lsServerName;
            string lsServerId = "";
            string lsDomainName = "";
            string lsComputerFullPath = "";
            Server_Abstract loServer = null;
            TMachineBindingItem loBoundMachine = null;
            ListViewItem loNewListViewItem;


            try
            {

                lsComputerName = _computerName;

                if (lsComputerName.Length == 0)
                {
                    MessageBox.Show("Please enter Computer Name to set binding with the Server.", "Invalid input...", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    this.txtTargetComputerName.Select();
                    return;
                }

                // With no server selected this returns null, and reading ServerID on the next line
                // throws; the catch below logs it and nothing is added.
                loServer = GetSelectedServerInstance();
                lsServerId = loServer.ServerID.NullObjToString();

                //check for duplicate entry
                if (SetBinding_IsDuplicate(loServer.ServerName, lsComputerName))
                {
                    loServer = null;
                    return;
                }
                // A typed computer name comes with no known domain or full path.
                loBoundMachine = ConfigStore.TMachineBindingItems.Add(lsServerId, lsComputerName, lsDomainName, lsComputerFullPath);

                lsItemId = loBoundMachine.ItemId;
                // A row is added only when the store returns a non-empty ItemId, because that id
                // is the only link used later for removal.
                if (lsItemId.NullObjToString().Length > 0)
                {
                    loNewListViewItem = new ListViewItem(loServer.ServerName);
                    loNewListViewItem.SubItems.Add(lsComputerName);
                    loNewListViewItem.Tag = lsItemId;
                    this.lvwExistingBinding.Items.Add(loNewListViewItem);
                    // Focus goes back to the name box so the next computer can be typed at once.
                    this.txtTargetComputerName.Select();
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".SetBinding", ex);
            }
        }

        /// <summary>
        /// The flag sets the direction. False copies the DB server's string into the box when the
        /// selection changes. True writes the trimmed box text back to the server when the box
        /// loses focus. Any non-DB server disables and clears the box.
        /// </summary>
        private void RefreshConnectionString(bool _valueChangedByUser)
        {
            Server_Abstract loServer = null;
            DBServer loDBServer = null;

            try
            {
                loServer = GetSelectedServerInstance();
                // With no server selected the box is left as it is.
                if (loServer == null) { return; }
                // Only DB servers carry a connection string, so the box is editable only for them.
                if (loServer.ServerType != ServerType.DBServer)
                {
                    this.txtConnectionString.Enabled = false;
                    this.txtConnectionString.Text = "";
                    return;
                }

                loDBServer = (DBServer)loServer;
                this.txtConnectionString.Enabled = true;
                if (_valueChangedByUser)
                {
                    loDBServer.SQLConnectionString = this.txtConnectionString.Text.Trim();
                }
                else
                {
                    this.txtConnectionString.Text = loDBServer.SQLConnectionString;
                }


            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".SetBinding", ex);
            }
            finally
            {
                loDBServer = null;
                loServer = null;
            }
        }

        /// <summary>
        /// The tree variant of SetBinding: the caller resolves the server once and passes it in,
        /// and the domain and full path from the tree node are stored too. It performs no
        /// empty-name check and does not move focus.
        /// </summary>
        private void SetBindingFromNetworkTree(string _computerName, string _domainName, string _computerFullPath, ref Server_Abstract _server)
        {
            string lsItemId = "";
            string lsComputerName;
            Server_Abstract loServer;
            TMachineBindingItem loBoundMachine = null;
            ListViewItem loNewListViewItem;


            try
            {

                lsComputerName = _computerName;
                //check for duplicate entry
                if (SetBinding_IsDuplicate(_server.ServerName, lsComputerName))
                {
                    return;
                }
                // The tree node values go to the store, for example id of the selected server,
                // "PC01", "corp" and full path "corp\PC01".
                loBoundMachine = ConfigStore.TMachineBindingItems.Add(_server.ServerID, lsComputerName, _domainName, _computerFullPath);

                lsItemId = loBoundMachine.ItemId;
                // As in SetBinding, the row is added only when the store returned an id for it.
                if (lsItemId.NullObjToString().Length > 0)
                {
                    loNewListViewItem = new ListViewItem(_server.ServerName);
                    loNewListViewItem.SubItems.Add(lsComputerName);
                    loNewListViewItem.Tag = lsItemId;
                    this.lvwExistingBinding.Items.Add(loNewListViewItem);
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".SetBindingFromNetworkTree", ex);
            }
        }

        /// <summary>
        /// The duplicate check uses the rows already shown, not the store. It compares server name
        /// and computer name after trimming and lowercasing, and it matches by server name, not
        /// server id.
        /// </summary>
        private bool SetBinding_IsDuplicate(string _serverName, string _computerName)
        {
            foreach (ListViewItem loListViewItem in this.lvwExistingBinding.Items)
            {
                // Example: a row showing "Web1" and "PC01" matches a request for " web1 " and
                // "pc01 ", so that request is treated as a duplicate.
                if (loListViewItem.Text.Trim().ToLower() == _serverName.Trim().ToLower() &&
                    loListViewItem.SubItems[BindingListViewColIndex_ComputerName].Text.Trim().ToLower() == _computerName.Trim().ToLower()
                    )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The button acts on checked rows only, unlike the context menu, which prefers the
        /// selected row.
        /// </summary>
        private void BCommand_RemoveBinding_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list returns before the confirmation prompt; any exception in this
                // handler is swallowed.
                if (this.lvwExistingBinding.Items.Count == 0) { return; }
                if (MessageBox.Show("Are you sure you want to remove all selected (checked) items?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.RemoveBinding(null);
                }
            }
            catch { }
        }

        /// <summary>
        /// With a row given, only that row is removed. With null, every checked row is removed one
        /// at a time by recursion.
        /// </summary>
        private void RemoveBinding(ListViewItem _selectedListViewItem)
        {
            string lsItemId = "";
            ListViewItem loItem = null;

            try
            {

                // Null means "all checked items". Only the first checked row is removed, and then
                // the method calls itself. Removing rows inside the foreach would break the
                // enumeration. The recursion ends when no checked row is left, so its depth equals
                // the number of checked rows.
                if (_selectedListViewItem == null)
                {
                    foreach (ListViewItem loListViewItem in this.lvwExistingBinding.Items)
                    {
                        if (loListViewItem.Checked)
                        {
                            loItem = loListViewItem;
                            break;
                        }
                    }
                }
                else
                {
                    loItem = _selectedListViewItem;
                }

                if (loItem != null)
                {
                    // The row's Tag holds the ItemId returned by the store when the binding was
                    // added, so store and list are removed together.
                    lsItemId = loItem.Tag.NullObjToString();
                    // The store entry is removed by the ItemId kept in the row's Tag, and then the
                    // row itself is removed.
                    ConfigStore.TMachineBindingItems.Remove(lsItemId);
                    this.lvwExistingBinding.Items.Remove(loItem);
                    if (_selectedListViewItem == null)
                    {
                        this.RemoveBinding(null);
                    }
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".SetBinding", ex);
            }
        }

        /// <summary>
        /// Rebuilds all rows from the store. Each row's Tag is the binding's ItemId, the same link
        /// SetBinding sets, so later removal works for rows loaded here as well.
        /// </summary>
        private void RefreshCurrentBindingsList()
        {
            TMachineBindingItem loBoundMachineItem = null;
            Server_Abstract loServer = null;
            ListViewItem loNewlistViewItem = null;

            try
            {
                // Clearing first means a repeat call replaces the rows instead of appending
                // duplicates.
                this.lvwExistingBinding.Items.Clear();
                // Bindings whose server id matches no configured server are skipped here but
                // remain in the store.
                foreach (string llKeyValue in ConfigStore.TMachineBindingItems.innerList.Keys)
                {
                    // Keys are enumerated as strings; an entry that comes back null is skipped.
                    loBoundMachineItem = (TMachineBindingItem)ConfigStore.TMachineBindingItems.innerList[llKeyValue];
                    if (loBoundMachineItem != null)
                    {
                        loServer = null;
                        loServer = this.FindServerInstance(loBoundMachineItem.ServerId);
                        if (loServer != null)
                        {
                            loNewlistViewItem = new ListViewItem(loServer.ServerName);
                            loNewlistViewItem.Tag = loBoundMachineItem.ItemId;
                            loNewlistViewItem.SubItems.Add(loBoundMachineItem.ComputerName);
                            this.lvwExistingBinding.Items.Add(loNewlistViewItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".RefreshCurrentBindingsList", ex);
            }
        }

        /// <summary>
        /// Example: after InitializeMe the sorter holds column 0 ascending, so clicking Server Name
        /// sorts descending, clicking it again sorts ascending, and clicking Computer Name always
        /// starts ascending.
        /// </summary>
        private void lvwExistingBinding_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // loColumnSorter is created by the first SortCurrentBindingList call in
                // InitializeMe. Clicking the active ascending column flips it to descending, and
                // any other click sorts ascending.
                if (e.Column == loColumnSorter.SortColumn && loColumnSorter.Order == SortOrder.Ascending)
                {
                    this.SortCurrentBindingList(e.Column, SortOrder.Descending);
                }
                else
                {
                    this.SortCurrentBindingList(e.Column, SortOrder.Ascending);
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".lvwExistingBinding_ColumnClick", ex);
            }
        }

        private void BCommand_AddComputersFromTree_Click(object sender, EventArgs e)
        {
            // Only the children of each top-level domain node are bound, so a domain node itself
            // is never treated as a computer.
            foreach (TreeNode loDomainNode in this.tvwNetworkTree.Nodes)
            {
                SetBindingForSelectedComputers(loDomainNode);
            }
        }

        /// <summary>
        /// Resolves the selected server once per call. Nodes that have children are descended into,
        /// and only checked leaf nodes are bound. Each binding goes through the same duplicate
        /// check as manual entry.
        /// </summary>
        private void SetBindingForSelectedComputers(TreeNode _rootNode)
        {
            string lsComputerName;
            Server_Abstract loServer = null;

            // The server is resolved once per call and reused for every checked computer under
            // this node; each recursive call resolves it again.
            loServer = GetSelectedServerInstance();

            foreach (TreeNode loComputerNode in _rootNode.Nodes)
            {
                // Nodes with children are searched further; in the network tree only the domain
                // level has children, so the recursion goes one level deep.
                if (loComputerNode.Nodes.Count > 0)
                {
                    SetBindingForSelectedComputers(loComputerNode);
                }
                else if (loComputerNode.Checked && loComputerNode.FullPath != null)
                {
                    lsComputerName = loComputerNode.Text;
                    // A computer node's Tag holds its domain; its FullPath is "<domain>\<computer>".
                    SetBindingFromNetworkTree(lsComputerName, loComputerNode.Tag.NullObjToString(), loComputerNode.FullPath, ref loServer);
                    // Pumping messages after each binding keeps the form responsive while many
                    // computers are added.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            loServer = null;
        }

        /// <summary>
        /// Any exception from the cascade is swallowed, so a failed check change leaves the tree as
        /// it is.
        /// </summary>
        private void tvwNetworkTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.UpdateCheckStateForChildNodes(e);
            }
            catch { }
        }
        /// <summary>
        /// Example: checking domain "corp" checks each computer under it, and those nodes have no
        /// children, so the cascade ends there. Unchecking "PC01" then unchecks "corp" with the
        /// flag set, so "PC02" stays checked.
        /// </summary>
        private void UpdateCheckStateForChildNodes(TreeViewEventArgs e)
        {
            // Setting Checked on a child raises AfterCheck again, so a check change cascades down
            // the whole subtree.
            if (!this.lbSuspendAutoNodeSelection)
            {
                foreach (TreeNode loCurrentNode in e.Node.Nodes)
                {
                    loCurrentNode.Checked = e.Node.Checked;
                }

                // When a node is unchecked, its parent is unchecked too. The flag stops the
                // parent's own AfterCheck from cascading down and unchecking all of this node's
                // siblings.
                if (!e.Node.Checked && e.Node.Parent != null)
                {
                    this.lbSuspendAutoNodeSelection = true;
                    e.Node.Parent.Checked = false;
                    this.lbSuspendAutoNodeSelection = false;
                }
            }
        }

        /// <summary>
        /// Sorts the bindings rows once by the given column and direction, then detaches the
        /// sorter.
        /// </summary>
        private void SortCurrentBindingList(int _sortColumnIndex, SortOrder _sortOrder)
        {
            if (loColumnSorter == null)
            {
                // Created only on the first call, so SortColumn and Order carry over between
                // calls.
                loColumnSorter = new ListViewColumnSorter();
            }
            // Set the ListViewItemSorter property to the column sorter.
            this.lvwExistingBinding.ListViewItemSorter = loColumnSorter;

            //set column sort order
            loColumnSorter.SortColumn = _sortColumnIndex;
            // The sorter reads SortColumn and Order when Sort runs, so both are set before
            // sorting.
            loColumnSorter.Order = _sortOrder;

            //now sort the listview  
            this.lvwExistingBinding.Sort();
            // The sorter is detached after sorting so that later Items.Add calls append rows
            // unsorted. loColumnSorter keeps SortColumn and Order, which ColumnClick uses to
            // toggle the direction.
            this.lvwExistingBinding.ListViewItemSorter = null;
        }

        #endregion

        #region upper panel events
        private void BCommand_PingComputer_Click(object sender, EventArgs e)
        {
            PingNetworkComputer(this.txtTargetComputerName.Text.Trim());
        }

        /// <summary>
        /// Pings a host name or address and shows the reply address and status. An empty name
        /// returns without any message.
        /// </summary>
        private void PingNetworkComputer(string _computerName)
        {
            string ipOrHost = _computerName;
            // Timeout in milliseconds. Any exception, such as a name that cannot be resolved, ends
            // in the failure message below.
            int TimeoutMilisec = 30;

            try
            {
                if (_computerName.Length == 0)
                {
                    return;
                }

                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                // A reply is returned for outcomes such as a timeout, and its Status is shown
                // below; only thrown exceptions reach the failure message.
                System.Net.NetworkInformation.PingReply pingResult = pingSender.Send(ipOrHost,TimeoutMilisec);

                System.Text.StringBuilder lsPingOutput = new System.Text.StringBuilder();

                lsPingOutput.Append("IP Address: " + pingResult.Address.ToString());
                lsPingOutput.Append("\nPing Status: " + pingResult.Status.ToString());

                // The "\n" in the text puts the address and status on two lines of the message
                // box.
                MessageBox.Show(lsPingOutput.ToString(),"Ping Result: " + ipOrHost);
            }
            catch
            {
                MessageBox.Show("Ping failed for '" + ipOrHost + "'.", "Ping Result: " + ipOrHost, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }

        private void toolStripMenuItem_RemoveBinding_Click(object sender, EventArgs e)
        {

            try
            {
                // With no rows there is nothing to remove, so the handler returns without a
                // prompt.
                if (this.lvwExistingBinding.Items.Count == 0) { return; }
                // With a selected row only that row is removed. Otherwise all checked rows are
                // removed.
                if (this.lvwExistingBinding.SelectedItems.Count > 0)
                {
                    // The list allows only one selected row, so SelectedItems[0] is the only
                    // selection, and the prompt names its computer.
                    if (MessageBox.Show("Are you sure you want to remove '" + this.lvwExistingBinding.SelectedItems[0].SubItems[BindingListViewColIndex_ComputerName].Text + "' ?", "Please confirm...", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.RemoveBinding(this.lvwExistingBinding.SelectedItems[0]);
                    }
                }
                else
                {
                    if (MessageBox.Show("Are you sure you want to remove all selected (checked) items?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.RemoveBinding(null);
                    }
                }
            }
            catch { }
        }

        private void toolStripMenuItem_Ping_Click(object sender, EventArgs e)
        {
            ListViewItem loCurrentListViewItem = null;

            try
            {
                // The Ping item starts disabled and is enabled only while a row is selected, and
                // this check guards against an empty selection as well.
                if (this.lvwExistingBinding.SelectedItems.Count == 0) { return; }
                loCurrentListViewItem = this.lvwExistingBinding.SelectedItems[0];
                PingNetworkComputer(loCurrentListViewItem.SubItems[BindingListViewColIndex_ComputerName].Text);
            }
            catch { }
        }

        private void lvwExistingBinding_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Ping in the context menu needs a selected row to get a computer name from.
                this.toolStripMenuItem_Ping.Enabled = this.lvwExistingBinding.SelectedItems.Count > 0;
            }
            catch { }
        }
        #endregion

        #region import / export methods
        private void toolStrip_ExportList_Click(object sender, EventArgs e)
        {
            ExportServerList();
        }

        /// <summary>
        /// Exports the pairs shown in the bindings list, by server name and computer name, not the
        /// store's ids. Bindings whose server is unknown are not shown, so they are not exported
        /// either.
        /// </summary>
        private void ExportServerList()
        {
            Schema_ExportServerBinding loExportSchema = null;
            Schema_ExportServerBinding.ServerComputerMappingRow loMapping = null;
            string lsMessage = "";

            try
            {
                string lsFilePath = "";
                // An empty or blank path from the save dialog ends the export without a message.
                lsFilePath = ZHelperRoutines.ShowDialog_SaveAs("xml files (*.xml)|*.xml|All files (*.*)|*.*", "Save server list as:", "");
                if (lsFilePath.Trim().Length == 0) { return; }

                loExportSchema = new Schema_ExportServerBinding();
                foreach (ListViewItem loListViewItem in this.lvwExistingBinding.Items)
                {
                    loMapping = loExportSchema.ServerComputerMapping.NewServerComputerMappingRow();
                    loMapping.ServerName = loListViewItem.SubItems[BindingListViewColIndex_ServerName].Text;
                    loMapping.ComputerName = loListViewItem.SubItems[BindingListViewColIndex_ComputerName].Text;
                    loExportSchema.ServerComputerMapping.Rows.Add(loMapping);
                    // Accepting changes marks each row Unchanged; WriteXml writes the current row
                    // values either way.
                    loMapping.AcceptChanges();
                }
                loExportSchema.AcceptChanges();

                // Nothing is written when the list is empty, so no empty file is created.
                if (loExportSchema.ServerComputerMapping.Rows.Count == 0)
                {
                    lsMessage = "No item found to export!";

                }
                else
                {
                    // Writes the rows without an inline schema. Import reads with IgnoreSchema
                    // into the same typed DataSet, so only elements that match its tables are
                    // loaded.
                    loExportSchema.WriteXml(lsFilePath, XmlWriteMode.IgnoreSchema);
                    lsMessage = "Sever list saved as '" + lsFilePath + "'";
                }
                MessageBox.Show(lsMessage, "Export Server List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
                // Errors are logged and also shown to the user, unlike the binding methods, which
                // only log.
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                loExportSchema = null;
            }
        }

        private void toolStrip_ImportList_Click(object sender, EventArgs e)
        {
            LoadServerListToImport();
        }

        /// <summary>
        /// Loads an exported XML file into the import panel. Each row shows a computer name and
        /// keeps the lowered server name from the file in its Tag, which drives the auto-check.
        /// </summary>
        private void LoadServerListToImport()
        {
            Schema_ExportServerBinding loExportSchema = null;
            ListViewItem loListViewItem = null;

            try
            {
                string lsFilePath = "";
                lsFilePath = ZHelperRoutines.AskUserForFilePath("xml files (*.xml)|*.xml");
                // An empty or blank path from the file prompt ends the import without showing the
                // panel.
                if (lsFilePath.Trim().Length == 0) { return; }

                loExportSchema = new Schema_ExportServerBinding();
                // IgnoreSchema drops any data in the file that does not fit the
                // ServerComputerMapping structure.
                loExportSchema.ReadXml(lsFilePath, XmlReadMode.IgnoreSchema);

                // The panel is shown before the rows load. The server name below comes from the
                // selected combo item's ToString; with no item selected that call throws, and the
                // catch reports the error.
                this.panel_ImportServerList.Visible = true;
                //compare lower string as the server names are not case sensitive
                string lsCurrentServerNameLower = this.cboServerList.SelectedItem.ToString().Trim().ToLower();

                // Rows from an earlier import are cleared, so each load replaces the list.
                this.lvwImportItemsList.Items.Clear();
                foreach (Schema_ExportServerBinding.ServerComputerMappingRow loMapping in loExportSchema.ServerComputerMapping.Rows)
                {
                    // Rows that lack a server name or a computer name are skipped.
                    if (loMapping.ServerName != null && loMapping.ComputerName != null)
                    {
                        loListViewItem = new ListViewItem(loMapping.ComputerName);
                        // The lowered server name is kept on the row so the auto-check can be
                        // reapplied when another server is selected.
                        loListViewItem.Tag = loMapping.ServerName.Trim().ToLower();
                        // With auto-selection disabled, rows are added unchecked, since a new
                        // ListViewItem starts unchecked.
                        if (!this.chkImportServerList_DisableAutoSelection.Checked)
                        {
                            // Auto-selection checks only the rows whose server name matches the
                            // selected server, ignoring case and surrounding spaces.
                            loListViewItem.Checked = loMapping.ServerName.Trim().ToLower() == lsCurrentServerNameLower;
                        }
                        // The import list sorts ascending, so rows appear ordered by computer
                        // name, not in file order.
                        this.lvwImportItemsList.Items.Add(loListViewItem);
                    }
                }

                this.lblLoadingServerList.Visible = false;
                // The DataSet is disposed once its rows have been copied into list items.
                loExportSchema.Dispose();

                // With no usable rows the panel stays open and only the message is shown.
                if (this.lvwImportItemsList.Items.Count == 0)
                {
                    MessageBox.Show("No item found to import!", "Import Server List", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //import items might get checked, put focus on the list so that user can notice this
                this.lvwImportItemsList.Focus();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                loExportSchema = null;
                loListViewItem = null;
            }
        }

        /// <summary>
        /// Binds every checked import row to the combo's selected server after one confirmation,
        /// through SetBinding, so each name goes through the same checks as a typed name.
        /// </summary>
        private void ImportServerList()
        {
            try
            {
                // Used only for the confirmation text; the binding itself takes its server from
                // the combo selection inside SetBinding.
                string lsServerName = this.cboServerList.SelectedItem.ToString();
                DialogResult loRes = System.Windows.Forms.DialogResult.No;

                loRes = MessageBox.Show("Bind selected item(s) with '" + lsServerName + "'?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (loRes != System.Windows.Forms.DialogResult.Yes) { return; }

                foreach (ListViewItem loListViewItem in this.lvwImportItemsList.Items)
                {
                    if (loListViewItem.Checked)
                    {
                        // Every checked row is bound to the server selected in the combo, whatever
                        // server the file named. Rows already bound are skipped silently by the
                        // duplicate check.
                        this.SetBinding(loListViewItem.Text);
                    }
                }
                //import items might get checked, put focus on the list so that user can notice this
                this.lvwImportItemsList.Focus();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs whenever the combo selection changes, so manual checks in the import list are
        /// overwritten each time another server is chosen unless auto-selection is disabled.
        /// </summary>
        private void ImportServerList_ChangeDefaultSelection()
        {
            try
            {
                //do not proceed if auto selection is disabled by user
                if (!this.panel_ImportServerList.Visible || this.chkImportServerList_DisableAutoSelection.Checked) { return; }

                //compare lower string as the server names are not case sensitive
                string lsCurrentServerNameLower = this.cboServerList.SelectedItem.ToString().Trim().ToLower();
                // Example: a row with Tag "web1" and a selected item whose ToString is " Web1 "
                // compares "web1" to "web1", so the row is checked; every other row is unchecked.
                foreach (ListViewItem loListViewItem in this.lvwImportItemsList.Items)
                {
                    loListViewItem.Checked = loListViewItem.Tag.NullObjToString().Trim().ToLower() == lsCurrentServerNameLower;
                }
            }
            catch { }
        }

        private void Command_CancelImport_Click(object sender, EventArgs e)
        {
            // Hiding keeps the loaded rows; they are cleared only when the next import loads a
            // file.
            this.panel_ImportServerList.Visible = false;
            this.txtTargetComputerName.Focus();
        }

        private void Command_ImportServerList_Click(object sender, EventArgs e)
        {
            ImportServerList();
        }
        #endregion

        #region general functions
        /// <summary>
        /// Reapplies the import auto-check first, then loads the connection string of the newly
        /// selected server.
        /// </summary>
        private void cboServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ImportServerList_ChangeDefaultSelection();
            // Passing false copies the newly selected server's connection string into the box
            // rather than writing the box back.
            this.RefreshConnectionString(false);
        }

        /// <summary>
        /// Handled on Click, not CheckedChanged, so the toggle runs only when the user clicks the
        /// header box.
        /// </summary>
        private void chkToggleImportItemsSelection_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem loListViewItem in this.lvwImportItemsList.Items)
                {
                    // Applies the header checkbox to every import row. This also overrides the
                    // auto-selection.
                    loListViewItem.Checked = this.chkToggleImportItemsSelection.Checked;
                }
            }
            catch { }
        }

        private void lvwImportItemsList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                // Unchecked import rows are greyed out so the rows that will be bound stand out.
                e.Item.ForeColor = e.Item.Checked ? Color.Black : Color.DarkGray;
            }
            catch { }

        }

        /// <summary>
        /// Handled on CheckedChanged, so any change to this box, from the user or from code, checks
        /// or unchecks every row.
        /// </summary>
        private void chkToggleCurrentBindingItemsSelection_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem loListViewItem in this.lvwExistingBinding.Items)
                {
                    // Checks or unchecks every binding row, which sets what Remove Binding
                    // deletes.
                    loListViewItem.Checked = this.chkToggleCurrentBindingItemsSelection.Checked;
                }
            }
            catch { }
        }

        private void txtConnectionString_Leave(object sender, EventArgs e)
        {
            // Passing true writes the trimmed box text to the selected DB server each time the box
            // loses focus.
            RefreshConnectionString(true);
        }

        private void BCommand_EvaluationWarningIcon_Click(object sender, EventArgs e)
        {
            // The warning icon is visible only in evaluation mode, so this message appears only
            // there.
            MessageBox.Show(IM_TargetMachineBinding.Msg_EvalCondition);
        }
        #endregion

        #region designer
        /// <summary>
        /// Disposing the components container also disposes the context menu it owns before the
        /// base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires the event handlers this class uses; a handler runs only
        /// if it is subscribed here. The labels without fields exist only as locals added to the
        /// group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new ToolStrip();
            this.toolStrip_ExportList = new ToolStripButton();
            this.toolStrip_ImportList = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStrip_Save = new ToolStripButton();
            this.toolStrip_Close = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.label4 = new Label();
            this.groupBox_FileStructure = new GroupBox();
            this.panel_ImportServerList = new Panel();
            this.lvwImportItemsList = new ListView();
            this.ColComputerName = new ColumnHeader();
            this.chkImportServerList_DisableAutoSelection = new CheckBox();
            this.chkToggleImportItemsSelection = new CheckBox();
            this.lblLoadingServerList = new Label();
            this.Command_CancelImport = new Button();
            this.Command_ImportServerList = new Button();
            this.panel_NetworkTreeHost = new Panel();
            this.lblSearchMsg = new Label();
            this.BCommand_HideNetworkTree = new Button();
            this.BCommand_AddComputersFromTree = new Button();
            this.tvwNetworkTree = new TreeView();
            this.txtConnectionString = new TextBox();
            this.chkToggleCurrentBindingItemsSelection = new CheckBox();
            this.BCommand_RemoveBinding = new Button();
            this.cboServerList = new ComboBox();
            this.BCommand_SetBinding = new Button();
            this.BCommand_PingComputer = new Button();
            this.txtTargetComputerName = new TextBox();
            this.BCommand_BrowseNetwork = new Button();
            this.lvwExistingBinding = new ListView();
            this.ServerName = new ColumnHeader();
            this.ComputerName = new ColumnHeader();
            this.contextMenuStrip_BindingListView = new ContextMenuStrip(this.components);
            this.toolStripMenuItem_Ping = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItem_RemoveBinding = new ToolStripMenuItem();
            this.label5 = new Label();
            this.File = new ColumnHeader();
            this.Version = new ColumnHeader();
            this.DeploymentInstruction = new ColumnHeader();
            this.ModifiedOn = new ColumnHeader();
            this.BCommand_EvaluationWarningIcon = new Button();
            Label label1 = new Label();
            Label label3 = new Label();
            Label label2 = new Label();
            Label label6 = new Label();
            Label label7 = new Label();
            this.toolStrip.SuspendLayout();
            this.groupBox_FileStructure.SuspendLayout();
            this.panel_ImportServerList.SuspendLayout();
            this.panel_NetworkTreeHost.SuspendLayout();
            this.contextMenuStrip_BindingListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.Black;
            label1.Location = new Point(198, 140);
            label1.Name = "label1";
            label1.Size = new Size(56, 14);
            label1.TabIndex = 75;
            label1.Text = "Computer:";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(181, 37);
            label3.Name = "label3";
            label3.Size = new Size(73, 14);
            label3.TabIndex = 76;
            label3.Text = "Server Name:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.ForeColor = Color.Black;
            label2.Location = new Point(254, 18);
            label2.Name = "label2";
            label2.Size = new Size(279, 14);
            label2.TabIndex = 82;
            label2.Text = "Select a server to bind target computers for deployment ";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.ForeColor = Color.Black;
            label6.Location = new Point(254, 123);
            label6.Name = "label6";
            label6.Size = new Size(332, 14);
            label6.TabIndex = 83;
            label6.Text = "Install server components to the following computer on the network";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.BackColor = Color.Transparent;
            label7.ForeColor = Color.Black;
            label7.Location = new Point(253, 69);
            label7.Name = "label7";
            label7.Size = new Size(363, 27);
            label7.TabIndex = 89;
            label7.Text = "Enter Connection String name as specified in the application configuration file or the actual formatted Connection String text";
            label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImage = Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(18, 18);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStrip_ExportList,
                this.toolStrip_ImportList,
                this.toolStripSeparator1,
                this.toolStrip_Save,
                this.toolStrip_Close,
                this.toolStripSeparator3});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new Padding(5, 0, 5, 0);
            this.toolStrip.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip.Size = new Size(714, 25);
            this.toolStrip.TabIndex = 9;
            // 
            // toolStrip_ExportList
            // 
            this.toolStrip_ExportList.Image = Meltator.Properties.Resources.box_upload_48;
            this.toolStrip_ExportList.ImageTransparentColor = Color.Magenta;
            this.toolStrip_ExportList.Name = "toolStrip_ExportList";
            this.toolStrip_ExportList.Size = new Size(61, 22);
            this.toolStrip_ExportList.Text = "Export";
            this.toolStrip_ExportList.ToolTipText = "Export Server List";
            this.toolStrip_ExportList.Click += new EventHandler(this.toolStrip_ExportList_Click);
            // 
            // toolStrip_ImportList
            // 
            this.toolStrip_ImportList.Image = Meltator.Properties.Resources.box_download_48;
            this.toolStrip_ImportList.ImageTransparentColor = Color.Magenta;
            this.toolStrip_ImportList.Name = "toolStrip_ImportList";
            this.toolStrip_ImportList.Size = new Size(61, 22);
            this.toolStrip_ImportList.Text = "Import";
            this.toolStrip_ImportList.ToolTipText = "Import Server List";
            this.toolStrip_ImportList.Click += new EventHandler(this.toolStrip_ImportList_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStrip_Save
            // 
            this.toolStrip_Save.Image = Meltator.Properties.Resources.floppy_disk_48;
            this.toolStrip_Save.ImageTransparentColor = Color.Magenta;
            this.toolStrip_Save.Name = "toolStrip_Save";
            this.toolStrip_Save.Size = new Size(53, 22);
            this.toolStrip_Save.Text = "Save";
            this.toolStrip_Save.Visible = false;
            // 
            // toolStrip_Close
            // 
            this.toolStrip_Close.Alignment = ToolStripItemAlignment.Right;
            this.toolStrip_Close.Image = Meltator.Properties.Resources.cross_octagon;
            this.toolStrip_Close.ImageTransparentColor = Color.Magenta;
            this.toolStrip_Close.Name = "toolStrip_Close";
            this.toolStrip_Close.Size = new Size(55, 22);
            this.toolStrip_Close.Text = "Close";
            this.toolStrip_Close.Click += new EventHandler(this.toolStrip_Close_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Dock = DockStyle.Top;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(0, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(714, 20);
            this.label4.TabIndex = 73;
            this.label4.Text = "Select server and enter network computer name to bind with the server";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox_FileStructure
            // 
            this.groupBox_FileStructure.Controls.Add(this.panel_ImportServerList);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_EvaluationWarningIcon);
            this.groupBox_FileStructure.Controls.Add(this.panel_NetworkTreeHost);
            this.groupBox_FileStructure.Controls.Add(this.txtConnectionString);
            this.groupBox_FileStructure.Controls.Add(label7);
            this.groupBox_FileStructure.Controls.Add(this.chkToggleCurrentBindingItemsSelection);
            this.groupBox_FileStructure.Controls.Add(label6);
            this.groupBox_FileStructure.Controls.Add(label2);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_RemoveBinding);
            this.groupBox_FileStructure.Controls.Add(this.cboServerList);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_SetBinding);
            this.groupBox_FileStructure.Controls.Add(label3);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_PingComputer);
            this.groupBox_FileStructure.Controls.Add(this.txtTargetComputerName);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_BrowseNetwork);
            this.groupBox_FileStructure.Controls.Add(label1);
            this.groupBox_FileStructure.Controls.Add(this.lvwExistingBinding);
            this.groupBox_FileStructure.Controls.Add(this.label5);
            this.groupBox_FileStructure.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_FileStructure.ForeColor = Color.Black;
            this.groupBox_FileStructure.Location = new Point(43, 58);
            this.groupBox_FileStructure.Name = "groupBox_FileStructure";
            this.groupBox_FileStructure.Size = new Size(644, 556);
            this.groupBox_FileStructure.TabIndex = 0;
            this.groupBox_FileStructure.TabStop = false;
            this.groupBox_FileStructure.Text = "Set Target Environment ";
            // 
            // panel_ImportServerList
            // 
            this.panel_ImportServerList.BackColor = Color.Transparent;
            this.panel_ImportServerList.BorderStyle = BorderStyle.Fixed3D;
            this.panel_ImportServerList.Controls.Add(this.lvwImportItemsList);
            this.panel_ImportServerList.Controls.Add(this.chkImportServerList_DisableAutoSelection);
            this.panel_ImportServerList.Controls.Add(this.chkToggleImportItemsSelection);
            this.panel_ImportServerList.Controls.Add(this.lblLoadingServerList);
            this.panel_ImportServerList.Controls.Add(this.Command_CancelImport);
            this.panel_ImportServerList.Controls.Add(this.Command_ImportServerList);
            this.panel_ImportServerList.Location = new Point(131, 59);
            this.panel_ImportServerList.Name = "panel_ImportServerList";
            this.panel_ImportServerList.Size = new Size(381, 492);
            this.panel_ImportServerList.TabIndex = 7;
            this.panel_ImportServerList.TabStop = true;
            this.panel_ImportServerList.Visible = false;
            // 
            // lvwImportItemsList
            // 
            this.lvwImportItemsList.BackColor = Color.WhiteSmoke;
            this.lvwImportItemsList.CheckBoxes = true;
            this.lvwImportItemsList.Columns.AddRange(new ColumnHeader[] {
                this.ColComputerName});
            this.lvwImportItemsList.ForeColor = Color.Black;
            this.lvwImportItemsList.FullRowSelect = true;
            this.lvwImportItemsList.GridLines = true;
            this.lvwImportItemsList.Location = new Point(3, 7);
            this.lvwImportItemsList.MultiSelect = false;
            this.lvwImportItemsList.Name = "lvwImportItemsList";
            this.lvwImportItemsList.ShowItemToolTips = true;
            this.lvwImportItemsList.Size = new Size(365, 445);
            this.lvwImportItemsList.Sorting = SortOrder.Ascending;
            this.lvwImportItemsList.TabIndex = 0;
            this.lvwImportItemsList.UseCompatibleStateImageBehavior = false;
            this.lvwImportItemsList.View = View.Details;
            this.lvwImportItemsList.ItemChecked += new ItemCheckedEventHandler(this.lvwImportItemsList_ItemChecked);
            // 
            // ColComputerName
            // 
            this.ColComputerName.Text = "     Computer Name";
            this.ColComputerName.Width = 315;
            // 
            // chkImportServerList_DisableAutoSelection
            // 
            this.chkImportServerList_DisableAutoSelection.AutoSize = true;
            this.chkImportServerList_DisableAutoSelection.BackColor = Color.Transparent;
            this.chkImportServerList_DisableAutoSelection.Location = new Point(222, 4);
            this.chkImportServerList_DisableAutoSelection.Name = "chkImportServerList_DisableAutoSelection";
            this.chkImportServerList_DisableAutoSelection.RightToLeft = RightToLeft.Yes;
            this.chkImportServerList_DisableAutoSelection.Size = new Size(134, 18);
            this.chkImportServerList_DisableAutoSelection.TabIndex = 92;
            this.chkImportServerList_DisableAutoSelection.Text = "Disable Auto Selection";
            this.chkImportServerList_DisableAutoSelection.UseVisualStyleBackColor = false;
            // 
            // chkToggleImportItemsSelection
            // 
            this.chkToggleImportItemsSelection.Location = new Point(11, 12);
            this.chkToggleImportItemsSelection.Name = "chkToggleImportItemsSelection";
            this.chkToggleImportItemsSelection.Size = new Size(13, 14);
            this.chkToggleImportItemsSelection.TabIndex = 91;
            this.chkToggleImportItemsSelection.UseVisualStyleBackColor = true;
            this.chkToggleImportItemsSelection.Click += new EventHandler(this.chkToggleImportItemsSelection_Click);
            // 
            // lblLoadingServerList
            // 
            this.lblLoadingServerList.AutoSize = true;
            this.lblLoadingServerList.Location = new Point(9, 33);
            this.lblLoadingServerList.Name = "lblLoadingServerList";
            this.lblLoadingServerList.Size = new Size(108, 14);
            this.lblLoadingServerList.TabIndex = 90;
            this.lblLoadingServerList.Text = "Loading server list... ";
            // 
            // Command_CancelImport
            // 
            this.Command_CancelImport.BackColor = SystemColors.ButtonFace;
            this.Command_CancelImport.FlatStyle = FlatStyle.System;
            this.Command_CancelImport.ForeColor = SystemColors.ControlText;
            this.Command_CancelImport.Location = new Point(292, 459);
            this.Command_CancelImport.Name = "Command_CancelImport";
            this.Command_CancelImport.Size = new Size(84, 22);
            this.Command_CancelImport.TabIndex = 88;
            this.Command_CancelImport.Text = "Close";
            this.Command_CancelImport.UseVisualStyleBackColor = false;
            this.Command_CancelImport.Click += new EventHandler(this.Command_CancelImport_Click);
            // 
            // Command_ImportServerList
            // 
            this.Command_ImportServerList.BackColor = SystemColors.ButtonFace;
            this.Command_ImportServerList.FlatStyle = FlatStyle.System;
            this.Command_ImportServerList.ForeColor = SystemColors.ControlText;
            this.Command_ImportServerList.Location = new Point(204, 459);
            this.Command_ImportServerList.Name = "Command_ImportServerList";
            this.Command_ImportServerList.Size = new Size(84, 22);
            this.Command_ImportServerList.TabIndex = 87;
            this.Command_ImportServerList.Text = "Import";
            this.Command_ImportServerList.UseVisualStyleBackColor = false;
            this.Command_ImportServerList.Click += new EventHandler(this.Command_ImportServerList_Click);
            // 
            // panel_NetworkTreeHost
            // 
            this.panel_NetworkTreeHost.BorderStyle = BorderStyle.Fixed3D;
            this.panel_NetworkTreeHost.Controls.Add(this.lblSearchMsg);
            this.panel_NetworkTreeHost.Controls.Add(this.BCommand_HideNetworkTree);
            this.panel_NetworkTreeHost.Controls.Add(this.BCommand_AddComputersFromTree);
            this.panel_NetworkTreeHost.Controls.Add(this.tvwNetworkTree);
            this.panel_NetworkTreeHost.Location = new Point(256, 162);
            this.panel_NetworkTreeHost.Name = "panel_NetworkTreeHost";
            this.panel_NetworkTreeHost.Size = new Size(332, 351);
            this.panel_NetworkTreeHost.TabIndex = 6;
            this.panel_NetworkTreeHost.Visible = false;
            // 
            // lblSearchMsg
            // 
            this.lblSearchMsg.BackColor = Color.WhiteSmoke;
            this.lblSearchMsg.ForeColor = Color.Black;
            this.lblSearchMsg.Location = new Point(4, 8);
            this.lblSearchMsg.Name = "lblSearchMsg";
            this.lblSearchMsg.Size = new Size(275, 16);
            this.lblSearchMsg.TabIndex = 80;
            this.lblSearchMsg.Text = "Please wait while building network tree... ";
            // 
            // BCommand_HideNetworkTree
            // 
            this.BCommand_HideNetworkTree.BackColor = SystemColors.ButtonFace;
            this.BCommand_HideNetworkTree.FlatStyle = FlatStyle.System;
            this.BCommand_HideNetworkTree.ForeColor = SystemColors.ControlText;
            this.BCommand_HideNetworkTree.Location = new Point(242, 324);
            this.BCommand_HideNetworkTree.Name = "BCommand_HideNetworkTree";
            this.BCommand_HideNetworkTree.Size = new Size(84, 22);
            this.BCommand_HideNetworkTree.TabIndex = 2;
            this.BCommand_HideNetworkTree.Text = "Close";
            this.BCommand_HideNetworkTree.UseVisualStyleBackColor = false;
            this.BCommand_HideNetworkTree.Click += new EventHandler(this.BCommand_HideNetworkTree_Click);
            // 
            // BCommand_AddComputersFromTree
            // 
            this.BCommand_AddComputersFromTree.BackColor = SystemColors.ButtonFace;
            this.BCommand_AddComputersFromTree.FlatStyle = FlatStyle.System;
            this.BCommand_AddComputersFromTree.ForeColor = SystemColors.ControlText;
            this.BCommand_AddComputersFromTree.Location = new Point(104, 324);
            this.BCommand_AddComputersFromTree.Name = "BCommand_AddComputersFromTree";
            this.BCommand_AddComputersFromTree.Size = new Size(133, 22);
            this.BCommand_AddComputersFromTree.TabIndex = 1;
            this.BCommand_AddComputersFromTree.Text = "Add Selected Computers";
            this.BCommand_AddComputersFromTree.UseVisualStyleBackColor = false;
            this.BCommand_AddComputersFromTree.Click += new EventHandler(this.BCommand_AddComputersFromTree_Click);
            // 
            // tvwNetworkTree
            // 
            this.tvwNetworkTree.BackColor = Color.WhiteSmoke;
            this.tvwNetworkTree.CheckBoxes = true;
            this.tvwNetworkTree.ForeColor = Color.Black;
            this.tvwNetworkTree.Location = new Point(3, 5);
            this.tvwNetworkTree.Name = "tvwNetworkTree";
            this.tvwNetworkTree.Size = new Size(322, 316);
            this.tvwNetworkTree.TabIndex = 0;
            this.tvwNetworkTree.TabStop = false;
            this.tvwNetworkTree.AfterCheck += new TreeViewEventHandler(this.tvwNetworkTree_AfterCheck);
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.BackColor = Color.WhiteSmoke;
            this.txtConnectionString.ForeColor = Color.Black;
            this.txtConnectionString.Location = new Point(257, 92);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new Size(363, 20);
            this.txtConnectionString.TabIndex = 1;
            this.txtConnectionString.Leave += new EventHandler(this.txtConnectionString_Leave);
            // 
            // chkToggleCurrentBindingItemsSelection
            // 
            this.chkToggleCurrentBindingItemsSelection.ForeColor = Color.Transparent;
            this.chkToggleCurrentBindingItemsSelection.Location = new Point(10, 228);
            this.chkToggleCurrentBindingItemsSelection.Name = "chkToggleCurrentBindingItemsSelection";
            this.chkToggleCurrentBindingItemsSelection.Size = new Size(13, 14);
            this.chkToggleCurrentBindingItemsSelection.TabIndex = 87;
            this.chkToggleCurrentBindingItemsSelection.TabStop = false;
            this.chkToggleCurrentBindingItemsSelection.UseVisualStyleBackColor = true;
            this.chkToggleCurrentBindingItemsSelection.CheckedChanged += new EventHandler(this.chkToggleCurrentBindingItemsSelection_CheckedChanged);
            // 
            // BCommand_RemoveBinding
            // 
            this.BCommand_RemoveBinding.ForeColor = Color.Black;
            this.BCommand_RemoveBinding.Location = new Point(528, 528);
            this.BCommand_RemoveBinding.Name = "BCommand_RemoveBinding";
            this.BCommand_RemoveBinding.Size = new Size(108, 22);
            this.BCommand_RemoveBinding.TabIndex = 8;
            this.BCommand_RemoveBinding.Text = "Remove Binding";
            this.BCommand_RemoveBinding.UseVisualStyleBackColor = true;
            this.BCommand_RemoveBinding.Click += new EventHandler(this.BCommand_RemoveBinding_Click);
            // 
            // cboServerList
            // 
            this.cboServerList.BackColor = Color.WhiteSmoke;
            this.cboServerList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboServerList.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboServerList.ForeColor = Color.Black;
            this.cboServerList.FormattingEnabled = true;
            this.cboServerList.Location = new Point(256, 34);
            this.cboServerList.Name = "cboServerList";
            this.cboServerList.Size = new Size(363, 22);
            this.cboServerList.TabIndex = 0;
            this.cboServerList.SelectedIndexChanged += new EventHandler(this.cboServerList_SelectedIndexChanged);
            // 
            // BCommand_SetBinding
            // 
            this.BCommand_SetBinding.BackColor = SystemColors.ButtonFace;
            this.BCommand_SetBinding.FlatStyle = FlatStyle.System;
            this.BCommand_SetBinding.ForeColor = SystemColors.ControlText;
            this.BCommand_SetBinding.Location = new Point(511, 165);
            this.BCommand_SetBinding.Name = "BCommand_SetBinding";
            this.BCommand_SetBinding.Size = new Size(108, 22);
            this.BCommand_SetBinding.TabIndex = 5;
            this.BCommand_SetBinding.Text = "Set Binding";
            this.BCommand_SetBinding.UseVisualStyleBackColor = false;
            this.BCommand_SetBinding.Click += new EventHandler(this.BCommand_SetBinding_Click);
            // 
            // BCommand_PingComputer
            // 
            this.BCommand_PingComputer.BackColor = SystemColors.ButtonFace;
            this.BCommand_PingComputer.BackgroundImageLayout = ImageLayout.Zoom;
            this.BCommand_PingComputer.FlatStyle = FlatStyle.System;
            this.BCommand_PingComputer.ForeColor = SystemColors.ControlText;
            this.BCommand_PingComputer.Location = new Point(526, 136);
            this.BCommand_PingComputer.Name = "BCommand_PingComputer";
            this.BCommand_PingComputer.Size = new Size(62, 22);
            this.BCommand_PingComputer.TabIndex = 3;
            this.BCommand_PingComputer.Text = "Ping";
            this.BCommand_PingComputer.UseVisualStyleBackColor = false;
            this.BCommand_PingComputer.Click += new EventHandler(this.BCommand_PingComputer_Click);
            // 
            // txtTargetComputerName
            // 
            this.txtTargetComputerName.BackColor = Color.WhiteSmoke;
            this.txtTargetComputerName.ForeColor = Color.Black;
            this.txtTargetComputerName.Location = new Point(256, 139);
            this.txtTargetComputerName.Name = "txtTargetComputerName";
            this.txtTargetComputerName.Size = new Size(269, 20);
            this.txtTargetComputerName.TabIndex = 2;
            // 
            // BCommand_BrowseNetwork
            // 
            this.BCommand_BrowseNetwork.BackColor = SystemColors.ButtonFace;
            this.BCommand_BrowseNetwork.BackgroundImage = Meltator.Properties.Resources.search_48;
            this.BCommand_BrowseNetwork.BackgroundImageLayout = ImageLayout.Stretch;
            this.BCommand_BrowseNetwork.FlatAppearance.BorderSize = 0;
            this.BCommand_BrowseNetwork.FlatAppearance.MouseOverBackColor = SystemColors.ButtonShadow;
            this.BCommand_BrowseNetwork.FlatStyle = FlatStyle.Flat;
            this.BCommand_BrowseNetwork.ForeColor = SystemColors.ControlText;
            this.BCommand_BrowseNetwork.Location = new Point(590, 136);
            this.BCommand_BrowseNetwork.Name = "BCommand_BrowseNetwork";
            this.BCommand_BrowseNetwork.Size = new Size(29, 22);
            this.BCommand_BrowseNetwork.TabIndex = 4;
            this.BCommand_BrowseNetwork.UseVisualStyleBackColor = false;
            this.BCommand_BrowseNetwork.Click += new EventHandler(this.BCommand_BrowseNetwork_Click);
            // 
            // lvwExistingBinding
            // 
            this.lvwExistingBinding.BackColor = Color.WhiteSmoke;
            this.lvwExistingBinding.BackgroundImage = Meltator.Properties.Resources.WorkspaceBG;
            this.lvwExistingBinding.BackgroundImageTiled = true;
            this.lvwExistingBinding.CheckBoxes = true;
            this.lvwExistingBinding.Columns.AddRange(new ColumnHeader[] {
                this.ServerName,
                this.ComputerName});
            this.lvwExistingBinding.ContextMenuStrip = this.contextMenuStrip_BindingListView;
            this.lvwExistingBinding.ForeColor = Color.Black;
            this.lvwExistingBinding.FullRowSelect = true;
            this.lvwExistingBinding.HideSelection = false;
            this.lvwExistingBinding.Location = new Point(2, 224);
            this.lvwExistingBinding.MultiSelect = false;
            this.lvwExistingBinding.Name = "lvwExistingBinding";
            this.lvwExistingBinding.Size = new Size(640, 297);
            this.lvwExistingBinding.TabIndex = 8;
            this.lvwExistingBinding.UseCompatibleStateImageBehavior = false;
            this.lvwExistingBinding.View = View.Details;
            this.lvwExistingBinding.ColumnClick += new ColumnClickEventHandler(this.lvwExistingBinding_ColumnClick);
            this.lvwExistingBinding.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvwExistingBinding_ItemSelectionChanged);
            // 
            // ServerName
            // 
            this.ServerName.Text = "      Server Name";
            this.ServerName.Width = 300;
            // 
            // ComputerName
            // 
            this.ComputerName.Text = "Computer Name";
            this.ComputerName.Width = 300;
            // 
            // contextMenuStrip_BindingListView
            // 
            this.contextMenuStrip_BindingListView.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItem_Ping,
                this.toolStripSeparator2,
                this.toolStripMenuItem_RemoveBinding});
            this.contextMenuStrip_BindingListView.Name = "contextMenuStrip_BindingListView";
            this.contextMenuStrip_BindingListView.Size = new Size(162, 54);
            // 
            // toolStripMenuItem_Ping
            // 
            this.toolStripMenuItem_Ping.Enabled = false;
            this.toolStripMenuItem_Ping.Name = "toolStripMenuItem_Ping";
            this.toolStripMenuItem_Ping.Size = new Size(161, 22);
            this.toolStripMenuItem_Ping.Text = "Ping";
            this.toolStripMenuItem_Ping.Click += new EventHandler(this.toolStripMenuItem_Ping_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(158, 6);
            // 
            // toolStripMenuItem_RemoveBinding
            // 
            this.toolStripMenuItem_RemoveBinding.Name = "toolStripMenuItem_RemoveBinding";
            this.toolStripMenuItem_RemoveBinding.Size = new Size(161, 22);
            this.toolStripMenuItem_RemoveBinding.Text = "Remove Binding";
            this.toolStripMenuItem_RemoveBinding.Click += new EventHandler(this.toolStripMenuItem_RemoveBinding_Click);
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.None;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Arial", 8.25F);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(2, 205);
            this.label5.Name = "label5";
            this.label5.Size = new Size(640, 19);
            this.label5.TabIndex = 81;
            this.label5.Text = "List of servers and binding defined with network computers ";
            this.label5.TextAlign = ContentAlignment.TopCenter;
            // 
            // File
            // 
            this.File.Text = "File";
            this.File.Width = 250;
            // 
            // Version
            // 
            this.Version.Text = "Version";
            // 
            // DeploymentInstruction
            // 
            this.DeploymentInstruction.Text = "Deployment Instruction";
            this.DeploymentInstruction.Width = 200;
            // 
            // ModifiedOn
            // 
            this.ModifiedOn.Text = "Modified On";
            this.ModifiedOn.Width = 120;
            // 
            // BCommand_EvaluationWarningIcon
            // 
            this.BCommand_EvaluationWarningIcon.BackgroundImage = Meltator.Properties.Resources.warning_48;
            this.BCommand_EvaluationWarningIcon.BackgroundImageLayout = ImageLayout.Zoom;
            this.BCommand_EvaluationWarningIcon.FlatAppearance.BorderSize = 0;
            this.BCommand_EvaluationWarningIcon.FlatStyle = FlatStyle.Flat;
            this.BCommand_EvaluationWarningIcon.Location = new Point(619, 136);
            this.BCommand_EvaluationWarningIcon.Name = "BCommand_EvaluationWarningIcon";
            this.BCommand_EvaluationWarningIcon.Size = new Size(23, 19);
            this.BCommand_EvaluationWarningIcon.TabIndex = 90;
            this.BCommand_EvaluationWarningIcon.TabStop = false;
            this.BCommand_EvaluationWarningIcon.UseVisualStyleBackColor = true;
            this.BCommand_EvaluationWarningIcon.Visible = false;
            this.BCommand_EvaluationWarningIcon.Click += new EventHandler(this.BCommand_EvaluationWarningIcon_Click);
            // 
            // IM_TargetMachineBinding
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBox_FileStructure);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.toolStrip);
            this.Name = "IM_TargetMachineBinding";
            this.Size = new Size(714, 624);
            this.Load += new EventHandler(this.IM_TargetMachineBinding_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox_FileStructure.ResumeLayout(false);
            this.groupBox_FileStructure.PerformLayout();
            this.panel_ImportServerList.ResumeLayout(false);
            this.panel_ImportServerList.PerformLayout();
            this.panel_NetworkTreeHost.ResumeLayout(false);
            this.contextMenuStrip_BindingListView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
