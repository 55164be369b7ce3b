/*
 * Shows the deployment tasks of one server at a time and lets the user change them in place. On
 * Load, InitializeMe binds the server combo to ConfigStore.ServersList and selects the first
 * entry. That selection's SelectedIndexChanged makes RefreshTasksList fill the list view from that
 * server's task collection, one row per task, with the task id in Tag and ExecutionOrder in a
 * hidden column used as the sort key. Selecting a row puts the task, or a value copy of it, into
 * the property grid, while ticking rows, the move buttons and the restart boxes write
 * ExcludeItemExecution, ExecutionOrder and the web server's restart flags straight onto the stored
 * objects. Every lookup starts from the combo's SelectedValue through GetSelectedServerInstance,
 * so each action works on whichever server is selected at that moment, and ConfigStore must be set
 * before Load or the combo and list stay empty.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Xml.Schema;
using System.Reflection;
using Microsoft.Win32;

#endregion Imports

namespace Meltator
{
    #region Main Class...

    /// <summary>
    /// Panel for one server at a time: lists its deployment tasks, lets the user include or exclude
    /// each one, swap execution order, edit task properties and set the web server's restart flags.
    /// Changes are written straight into the task and server objects held by ConfigStore.
    /// </summary>
    public class IM_ServerTasksVerification : UserControl
    {
        private const string cTagItemsDelimiter = ";*;";

        #region Member Variables

        /// <summary>
        /// Created on the first SortTaskList call and reused after that. It stays null until the
        /// list has held more than one task, and RefreshTasksList detaches it from the list view
        /// before each reload.
        /// </summary>
        ListViewColumnSorter loColumnSorter;
        /// <summary>
        /// Built in InitializeMe, so each call of InitializeMe replaces it with a new ToolTip.
        /// </summary>
        private ToolTip loToolTip;

        /// <summary>
        /// Raised by UnloadMe with a null argument when Close is clicked; the control does not
        /// remove itself.
        /// </summary>
        public event ControlUnloadRequestToHostDelegate ControlUnloadRequestToHost;
        /// <summary>
        /// Raised by serverTaskProperties_PropertyValueChanged after a naming property changes,
        /// with the task id and the rebuilt list text.
        /// </summary>
        public event OnServerTaskUpdateDelegate OnServerTaskUpdate;
        /// <summary>
        /// Raised by lvwServerTasks_ItemCheck only after the user confirms a change and the task is
        /// found, carrying the server id, the task id and the new exclusion flag.
        /// </summary>
        public event IM_OnItemSelectionChangedForInstallationDelegate OnItemSelectionChangedForInstallation;

        #endregion Member Variables

        #region Public Properties
        IMConfigStore _ConfigStore;
        /// <summary>
        /// Every lookup in this control goes through this store, and the objects it returns are
        /// written to directly; there is no separate save step here.
        /// </summary>
        public IMConfigStore ConfigStore
        {
            get { return _ConfigStore; }
            set { _ConfigStore = value; }
        }
        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist. The store is only kept
        /// here, and nothing is read from it until Load.
        /// </summary>
        public IM_ServerTasksVerification(IMConfigStore _ConfigStore)
        {
            InitializeComponent();
            ConfigStore = _ConfigStore;
        }

        #endregion Constructor

        #region Event Methods...

        /// <summary>
        /// Load is the first point at which the control fills itself, because InitializeMe needs
        /// Parent to size the control.
        /// </summary>
        private void IM_ServerTasksVerification_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }

        #endregion Event Methods...

        #region Methods

        /// <summary>
        /// Needs a parent, since the width is taken from Parent.Width minus 2, so a 731-pixel
        /// parent gives 729. It is public, so a host can call it again, which rebinds the server
        /// list and selects the first server again.
        /// </summary>
        public void InitializeMe()
        {
            //Set the border style to None/FixedSingle as required.
            this.BorderStyle = BorderStyle.None;

            //Set it to Full width as required.
            this.Width = this.Parent.Width - 2;

            //Initialize ToolTips
            loToolTip = new ToolTip();
            loToolTip.SetToolTip(BCommand_UserInstructions, "Deployment Instructions");

            //Server List...
            Initialize_FillServerList();
            
            //Set Focus...
            this.ActiveControl = cboServerList;
        }

        private void Initialize_FillServerList()
        {
            // The binding is removed before Items.Clear because a ComboBox does not allow its
            // Items to be changed while DataSource is set.
            cboServerList.DataSource = null;
            cboServerList.Items.Clear();

            // Without a store the combo stays empty and unbound.
            if (ConfigStore == null) { return; }

            ArrayList loServersList = ConfigStore.ServersList;

            // ServersList entries must expose Key and Value. Key becomes SelectedValue and is the
            // server id that GetSelectedServerInstance looks up.
            cboServerList.DataSource = loServersList;
            cboServerList.ValueMember = "Key";
            cboServerList.DisplayMember = "Value";
            // Selecting the first server raises SelectedIndexChanged, which fills the task list
            // through RefreshTasksList.
            if (cboServerList.Items.Count > 0) { cboServerList.SelectedIndex = 0; }
        }

        /// <summary>
        /// Looks the id up in web, then app, then DB servers, and the first match wins. Returns
        /// null when nothing is selected or no collection holds the id.
        /// </summary>
        private Server_Abstract GetSelectedServerInstance()
        {
            string lcServerId = "";
            Server_Abstract loServer = null;

            // With no selection, for example when the server list is empty, the method returns
            // null before any lookup.
            if (cboServerList.SelectedValue == null) { return null; }

            lcServerId = cboServerList.SelectedValue.ToString();
            if (ConfigStore.WebServers.Item(lcServerId) != null)
            {
                loServer = ConfigStore.WebServers.Item(lcServerId);
            }
            else if (ConfigStore.AppServers.Item(lcServerId) != null)
            {
                loServer = ConfigStore.AppServers.Item(lcServerId);
            }
            else if (ConfigStore.DBServers.Item(lcServerId) != null)
            {
                loServer = ConfigStore.DBServers.Item(lcServerId);
            }
            return loServer;
        }

        #endregion

        #region Events....

        /// <summary>
        /// Close only asks the host to unload; nothing is saved or cleared here.
        /// </summary>
        private void toolStrip_Close_Click(object sender, EventArgs e)
        {
            UnloadMe();
        }

        /// <summary>
        /// Passes null as the argument. What happens to the control after that is up to the host's
        /// handler.
        /// </summary>
        private void UnloadMe()
        {
            ControlUnloadRequestToHost(null);
        }

        #endregion Events....

        /// <summary>
        /// Places the list, the move buttons, the grid and the caption from the new
        /// SplitterDistance. Only this handler does it, so until the first move the designer
        /// positions apply.
        /// </summary>
        private void splitContainer_SettingView_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Keeps the move buttons 12 pixels left of the splitter and the list 7 pixels left of
            // the buttons. With the designer splitter at 273 and buttons 21 wide, the buttons sit
            // at 240 and the list is 233 wide.
            BCommand_MoveItemDown.Left = splitContainer_SettingView.SplitterDistance - 12 - BCommand_MoveItemDown.Width;
            BCommand_MoveItemUp.Left = BCommand_MoveItemDown.Left;
            lvwServerTasks.Width = BCommand_MoveItemDown.Left - 7;
            // The grid fills Panel2 less 15 pixels, and the caption is right-aligned to the grid's
            // edge. With Panel2 408 wide, the grid is 393 wide and the 66-wide caption starts at
            // 327.
            serverTaskProperties.Width = splitContainer_SettingView.Panel2.Width - 15;
            lblConfigItemProperties.Left = serverTaskProperties.Width - lblConfigItemProperties.Width;
            // The Properties caption is hidden unless the grid is wider than the caption plus 70.
            // With the designer caption width of 66, that means more than 136 pixels.
            lblConfigItemProperties.Visible = (serverTaskProperties.Width > (lblConfigItemProperties.Width + 70));
            this.Refresh();
        }

        /// <summary>
        /// Rebuilds the list and the restart boxes for the server selected now. Any exception is
        /// swallowed, so a failure part way through leaves the rows added so far and shows no
        /// message. The web, app and DB branches differ only in the collection they read, and the
        /// web branch also loads the restart flags.
        /// </summary>
        private void RefreshTasksList()
        {
            try
            {
                ServerTask_Abstract loTask;
                Server_Abstract loServer;
                WebServer loWebServer;
                AppServer loAppServer;
                DBServer loDBServer;
                ListViewItem loItem;

                lvwServerTasks.ListViewItemSorter = null; //Sorting sometimes blocks the UI, so disable sorting for loading...
                lvwServerTasks.Items.Clear();

                // Cleared so the grid never shows a task from the previously selected server.
                serverTaskProperties.SelectedObject = null;

                // The Tag is cleared before Checked is reset. With a null Tag the CheckedChanged
                // handlers only force the box off and do not write the false values into the newly
                // selected server.
                this.chkRestartIISAfter.Tag = null;
                this.chkRestartIISBefore.Tag = null;
                this.chkRestartIISAfter.Checked = false;
                this.chkRestartIISBefore.Checked = false;
                // Gainsboro text and no tab stop mark the boxes as inactive. Only the web server
                // branch below sets them back to black and tabbable.
                this.chkRestartIISAfter.ForeColor = Color.Gainsboro;
                this.chkRestartIISBefore.ForeColor = Color.Gainsboro;
                this.chkRestartIISAfter.TabStop = false;
                this.chkRestartIISBefore.TabStop = false;

                // With no servers, the list stays empty and both restart boxes stay greyed out and
                // unchecked.
                if (cboServerList.Items.Count == 0) { return; }
                loServer = GetSelectedServerInstance();

                // The server is fetched again from its typed collection to reach Tasks and, for
                // web servers, the restart flags.
                if (loServer.ServerType == ServerType.WebServer)
                {
                    loWebServer = ConfigStore.WebServers.Item(loServer.ServerID);
                    // The Tag is set before Checked so the CheckedChanged handlers treat the boxes
                    // as belonging to this web server.
                    this.chkRestartIISAfter.Tag = loWebServer.ServerID;
                    this.chkRestartIISBefore.Tag = loWebServer.ServerID;
                    // Read before either box is set. Setting chkRestartIISAfter raises its
                    // CheckedChanged, whose save writes both flags from both boxes. At that moment
                    // chkRestartIISBefore is still false, so RestartIISBeforeDeployment is
                    // overwritten with false. With both stored flags true, the saved local value
                    // then sets Before back to true, and that box's own event saves the pair
                    // again.
                    bool lbRestartBefore = loWebServer.RestartIISBeforeDeployment;
                    this.chkRestartIISAfter.Checked = loWebServer.RestartIISAfterDeployment;
                    this.chkRestartIISBefore.Checked = lbRestartBefore;
                    this.chkRestartIISAfter.ForeColor = Color.Black;
                    this.chkRestartIISBefore.ForeColor = Color.Black;
                    this.chkRestartIISAfter.TabStop = true;
                    this.chkRestartIISBefore.TabStop = true;

                    // Rows are added in the key order of the task collection. The sort on the
                    // order column at the end puts them in ExecutionOrder.
                    foreach (string lcTaskId in loWebServer.Tasks.innerList.Keys)
                    {
                        loTask = (ServerTask_Abstract)loWebServer.Tasks.innerList[lcTaskId];

                        // The display text is "prefix (description)".
                        // serverTaskProperties_PropertyValueChanged rebuilds it by cutting at the
                        // first " (", so the prefix must come first.
                        loItem = new ListViewItem(loTask.TaskTypePrefixForUIDisplay + " (" + loTask.TaskDescription + ")");
                        // The second, zero-width column holds ExecutionOrder as text. It is the
                        // key that SortTaskList and the move buttons rely on.
                        loItem.SubItems.Add(loTask.ExecutionOrder.ToString());

                        lvwServerTasks.Items.Add(loItem);
                        // Checked is set after the item is added and before Tag. Setting it on a
                        // listed item raises ItemCheck, and lvwServerTasks_ItemCheck looks the
                        // task up from Tag, so this order decides whether loading triggers the
                        // include/exclude prompt. Excluded tasks stay unchecked and red.
                        if (!loTask.ExcludeItemExecution) { loItem.Checked = true; }
                        else { loItem.ForeColor = Color.Red; }
                        loItem.Tag = loTask.TaskID;
                    }
                }

                // App and DB servers carry no restart flags, so these branches leave the boxes
                // greyed and unchecked as reset above.
                if (loServer.ServerType == ServerType.AppServer)
                {
                    loAppServer = ConfigStore.AppServers.Item(loServer.ServerID);

                    foreach (string lcTaskId in loAppServer.Tasks.innerList.Keys)
                    {
                        loTask = (ServerTask_Abstract)loAppServer.Tasks.innerList[lcTaskId];

                        loItem = new ListViewItem(loTask.TaskTypePrefixForUIDisplay + " (" + loTask.TaskDescription + ")");
                        loItem.SubItems.Add(loTask.ExecutionOrder.ToString());
 
                        lvwServerTasks.Items.Add(loItem);
                        if (!loTask.ExcludeItemExecution) { loItem.Checked = true; }
                        else { loItem.ForeColor = Color.Red; }
                        loItem.Tag = loTask.TaskID;
                    }
                }

                if (loServer.ServerType == ServerType.DBServer)
                {
                    loDBServer = ConfigStore.DBServers.Item(loServer.ServerID);

                    foreach (string lcTaskId in loDBServer.Tasks.innerList.Keys)
                    {
                        loTask = (ServerTask_Abstract)loDBServer.Tasks.innerList[lcTaskId];

                        loItem = new ListViewItem(loTask.TaskTypePrefixForUIDisplay + " (" + loTask.TaskDescription + ")");
                        loItem.SubItems.Add(loTask.ExecutionOrder.ToString());
 
                        lvwServerTasks.Items.Add(loItem);
                        if (!loTask.ExcludeItemExecution) { loItem.Checked = true; }
                        else { loItem.ForeColor = Color.Red; }
                        loItem.Tag = loTask.TaskID;
                    }
                }

                // Column 1 is the zero-width execution-order column. Sorting on it also restores
                // the sorter that was removed before loading.
                if (lvwServerTasks.Items.Count > 1) { SortTaskList(1, SortOrder.Ascending); }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also raised when Initialize_FillServerList selects the first server, which is what first
        /// fills the list.
        /// </summary>
        private void cboServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTasksList();
        }

        /// <summary>
        /// Shows the selected task in the grid. Tasks that support this view are edited directly.
        /// All others are shown through a DummayScriptTaskForPropertiesView built from values read
        /// by reflection, so a property the task type lacks keeps its default here (empty text, 0,
        /// false).
        /// </summary>
        private void RefreshServerTaskProperties()
        {
            ServerTask_Abstract loTask = null;
            Server_Abstract loServer;
            WebServer loWebServer;
            AppServer loAppServer;
            DBServer loDBServer;
            DummayScriptTaskForPropertiesView loDummyTask = null;

            System.Reflection.PropertyInfo loPropertyInfo;

            string lcTaskId = "";
            string lcTaskFile = "";
            string lcTaskScript = "";
            string lcTaskArgs = "";
            bool lbNoWait = false;
            long lnTimeout = 0;

            // Cleared first, so a missing selection, a failed lookup or an exception leaves the
            // grid empty rather than on the last task.
            serverTaskProperties.SelectedObject = null;

            try
            {
                if (lvwServerTasks.SelectedItems.Count > 0)
                {
                    // The row's Tag holds the task id set by RefreshTasksList.
                    lcTaskId = ZHelperRoutines.NullObjToString(lvwServerTasks.SelectedItems[0].Tag);
                    loServer = GetSelectedServerInstance();

                    if (loServer.ServerType == ServerType.WebServer)
                    {
                        loWebServer = ConfigStore.WebServers.Item(loServer.ServerID);
                        loTask = (ServerTask_Abstract)loWebServer.Tasks.Item(lcTaskId);
                    }
                    else if (loServer.ServerType == ServerType.AppServer)
                    {
                        loAppServer = ConfigStore.AppServers.Item(loServer.ServerID);
                        loTask = (ServerTask_Abstract)loAppServer.Tasks.Item(lcTaskId);
                    }
                    else if (loServer.ServerType == ServerType.DBServer)
                    {
                        loDBServer = ConfigStore.DBServers.Item(loServer.ServerID);
                        loTask = (ServerTask_Abstract)loDBServer.Tasks.Item(lcTaskId);
                    }

                    if (loTask != null)
                    {
                        if (loTask.PropertiesViewCompatibleWithIM)
                        {
                            // The flag is set on the stored task itself before it is shown, and it
                            // is not reset anywhere in this control.
                            loTask.InstallationManagerView = true;
                            serverTaskProperties.SelectedObject = loTask;
                        }
                        else if (loTask != null)
                        {
                            // Each property is looked up by name on the task's own type. If a
                            // found property holds null, ToString throws and the outer catch
                            // leaves the grid empty.
                            loPropertyInfo = loTask.GetType().GetProperty("ScriptFilePath");
                            if (loPropertyInfo != null)
                            {
                                // Only the file name is shown, so "C:\deploy\run.cmd" appears as
                                // "run.cmd".
                                lcTaskFile = System.IO.Path.GetFileName(loPropertyInfo.GetValue(loTask, null).ToString());
                            }

                            // DB server tasks get only the description and file name; script text,
                            // arguments, timeout and no-wait are read only for web and app
                            // servers.
                            if (loServer.ServerType == ServerType.WebServer || loServer.ServerType == ServerType.AppServer)
                            {
                                loPropertyInfo = loTask.GetType().GetProperty("ScriptText");
                                if (loPropertyInfo != null)
                                {
                                    lcTaskScript = loPropertyInfo.GetValue(loTask, null).ToString();
                                }

                                loPropertyInfo = loTask.GetType().GetProperty("ScriptArguments");
                                if (loPropertyInfo != null)
                                {
                                    lcTaskArgs = loPropertyInfo.GetValue(loTask, null).ToString();
                                }

                                loPropertyInfo = loTask.GetType().GetProperty("Timeout");
                                if (loPropertyInfo != null)
                                {
                                    // Convert turns a null value into 0 here, and into false for
                                    // NoWait below, so those two reads do not throw on null.
                                    lnTimeout = Convert.ToInt64(loPropertyInfo.GetValue(loTask, null));
                                }

                                loPropertyInfo = loTask.GetType().GetProperty("NoWait");
                                if (loPropertyInfo != null)
                                {
                                    lbNoWait = Convert.ToBoolean(loPropertyInfo.GetValue(loTask, null));
                                }

                                // The dummy is built from the values read above, not from the
                                // task. Edits made in the grid to these entries therefore do not
                                // reach the stored task.
                                loDummyTask = new DummayScriptTaskForPropertiesView(loTask.TaskDescription, lcTaskFile, lcTaskScript, lcTaskArgs, lbNoWait, lnTimeout);
                            }
                            else
                            {
                                loDummyTask = new DummayScriptTaskForPropertiesView(loTask.TaskDescription, lcTaskFile);
                            }

                            serverTaskProperties.SelectedObject = loDummyTask;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void lvwServerTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshServerTaskProperties();
        }

        /// <summary>
        /// Shows the selected server's UserInstructions, or a fixed notice naming the server when
        /// they are empty or only whitespace. Nothing happens when no server is selected.
        /// </summary>
        private void BCommand_UserInstructions_Click(object sender, EventArgs e)
        {
            Server_Abstract loServer = null;

            loServer = GetSelectedServerInstance();
            if (loServer == null) { return; }

            try
            {
                if (loServer.UserInstructions.Trim().Length == 0)
                {
                    MessageBox.Show("No deployment instructions available for '" + loServer.ServerName + "'", "Deployment Instructions");
                }
                else
                {
                    MessageBox.Show(loServer.UserInstructions, "Instructions from Solution Designer...");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps the list text and the host in step with grid edits. Labels are compared in lower
        /// case.
        /// </summary>
        private void serverTaskProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string lcOldText;
            string lcTaskTypePrefix;
            string lcNewText;
            string lcDelim = " (";

            try
            {
                // Each of these properties fills the bracketed part of the list text. Changing
                // "Script (Old)" to "New" gives "Script (New)", and the host receives the task id
                // and that text.
                if (e.ChangedItem.Label.ToLower() =="description"
                    || e.ChangedItem.Label.ToLower() =="alias"
                    || e.ChangedItem.Label.ToLower() =="applicationpoolid"
                    || e.ChangedItem.Label.ToLower() =="testid"
                    || e.ChangedItem.Label.ToLower() =="scriptid"
                    || e.ChangedItem.Label.ToLower() =="commandid")
                {
                    if (lvwServerTasks.SelectedItems.Count > 0)
                    {
                        lcOldText = lvwServerTasks.SelectedItems[0].Text;
                        // Keeps everything before the first " (", so "Script (Old)" gives
                        // "Script". A text without " (" makes IndexOf return -1, Substring throws,
                        // and the catch leaves both the text and the host untouched.
                        lcTaskTypePrefix = lcOldText.Substring(0, lcOldText.IndexOf(lcDelim));
                        lcNewText = lcTaskTypePrefix + lcDelim + e.ChangedItem.Value.ToString() + ")";
                        lvwServerTasks.SelectedItems[0].Text = lcNewText;
                        OnServerTaskUpdate(ZHelperRoutines.NullObjToString(lvwServerTasks.SelectedItems[0].Tag), lcNewText);
                    }
                }
                else if (e.ChangedItem.Label.ToLower() == "scriptfilepath")
                {
                    // A ScriptFilePath edit is undone, with a notice, only when the shown object
                    // has a ContinueOnError property. Objects without that property keep the new
                    // path.
                    object propertiesRef = serverTaskProperties.SelectedObject;
                    if (propertiesRef.GetType().GetProperty("ContinueOnError") != null)
                    {
                        // Puts the old value back on the shown object by reflection. This happens
                        // whether that object is the task itself or the dummy copy.
                        propertiesRef.GetType().GetProperty("ScriptFilePath").SetValue(propertiesRef, e.OldValue, null);
                        MessageBox.Show("Attribute is read only.");
                    }
                    propertiesRef = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves a task up by swapping its ExecutionOrder with the row above and re-sorting. Orders
        /// 5 and 3 become 3 and 5. Both orders are written to the tasks, not just the list.
        /// </summary>
        private void BCommand_MoveItemUp_Click(object sender, EventArgs e)
        {
            int lnSelectedIndex;
            string lcTaskId = "";
            int lnTempExecutionOrder = 0;

            ServerTask_Abstract loSelectedTask = null;
            ServerTask_Abstract loPreviousTask = null;

            try
            {
                if (lvwServerTasks.SelectedItems.Count == 0) { return; }
                // MultiSelect is off in the designer, so the first selected item is the only one.
                lnSelectedIndex = lvwServerTasks.SelectedItems[0].Index;
                // The first row has nothing above it.
                if (lnSelectedIndex == 0) { return; }

                // A row without a Tag throws here, and the catch below logs it.
                lcTaskId = lvwServerTasks.Items[lnSelectedIndex].Tag.ToString();
                loSelectedTask = GetTaskInstanceById(lcTaskId);

                lcTaskId = lvwServerTasks.Items[lnSelectedIndex - 1].Tag.ToString();
                loPreviousTask = GetTaskInstanceById(lcTaskId);

                if (loPreviousTask == null || loSelectedTask == null) { return; }

                // Equal orders swap to the same values, so the rows do not move: orders 4 and 4
                // stay 4 and 4.
                lnTempExecutionOrder = loSelectedTask.ExecutionOrder;
                loSelectedTask.ExecutionOrder = loPreviousTask.ExecutionOrder;
                loPreviousTask.ExecutionOrder = lnTempExecutionOrder;

                // The hidden order column is the sort key, so it must be updated before
                // SortTaskList or the rows would not move.
                lvwServerTasks.Items[lnSelectedIndex].SubItems[1].Text = loSelectedTask.ExecutionOrder.ToString();
                lvwServerTasks.Items[lnSelectedIndex - 1].SubItems[1].Text = loPreviousTask.ExecutionOrder.ToString();

                SortTaskList(1, SortOrder.Ascending); // 1- Execution Order
            }
            catch (Exception Ex)
            {
                // Unlike the silent catches elsewhere, move failures are logged under the control
                // and handler name.
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveItemUp_Click", Ex);
            }
            finally
            {
                loSelectedTask = null;
                loPreviousTask = null;
            }

        }

        /// <summary>
        /// Mirror of BCommand_MoveItemUp_Click, swapping with the row below.
        /// </summary>
        private void BCommand_MoveItemDown_Click(object sender, EventArgs e)
        {
            int lnSelectedIndex;
            string lcTaskId = "";
            int lnTempExecutionOrder = 0;

            ServerTask_Abstract loSelectedTask = null;
            ServerTask_Abstract loNextTask = null;

            try
            {
                if (lvwServerTasks.SelectedItems.Count == 0) { return; }
                lnSelectedIndex = lvwServerTasks.SelectedItems[0].Index;
                // The last row has nothing below it.
                if ((lnSelectedIndex + 1) == lvwServerTasks.Items.Count) { return; }

                lcTaskId = lvwServerTasks.Items[lnSelectedIndex].Tag.ToString();
                loSelectedTask = GetTaskInstanceById(lcTaskId);

                lcTaskId = lvwServerTasks.Items[lnSelectedIndex + 1].Tag.ToString();
                loNextTask = GetTaskInstanceById(lcTaskId);

                if (loNextTask == null || loSelectedTask == null) { return; }

                // For example, orders 2 and 7 on the selected and next rows become 7 and 2, and
                // the ascending sort then moves the selected row down.
                lnTempExecutionOrder = loSelectedTask.ExecutionOrder;
                loSelectedTask.ExecutionOrder = loNextTask.ExecutionOrder;
                loNextTask.ExecutionOrder = lnTempExecutionOrder;

                lvwServerTasks.Items[lnSelectedIndex].SubItems[1].Text = loSelectedTask.ExecutionOrder.ToString();
                lvwServerTasks.Items[(lnSelectedIndex + 1)].SubItems[1].Text = loNextTask.ExecutionOrder.ToString();

                SortTaskList(1, SortOrder.Ascending); // 1- Execution Order
            }
            catch (Exception Ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveItemDown_Click", Ex);
            }
            finally
            {
                loSelectedTask = null;
                loNextTask = null;
            }
        }
        /// <summary>
        /// Finds a task only on the server currently selected in cboServerList. Returns null when
        /// no server is selected, the id is unknown there, or the lookup throws.
        /// </summary>
        private ServerTask_Abstract GetTaskInstanceById(string _taskId)
        {
            ServerTask_Abstract loTask = null;
            Server_Abstract loServer;
            WebServer loWebServer;
            AppServer loAppServer;
            DBServer loDBServer;

            try
            {
                loServer = GetSelectedServerInstance();
                if (loServer == null) { return null; }

                if (loServer.ServerType == ServerType.WebServer)
                {
                    loWebServer = ConfigStore.WebServers.Item(loServer.ServerID);
                    loTask = (ServerTask_Abstract)loWebServer.Tasks.Item(_taskId);
                }
                else if (loServer.ServerType == ServerType.AppServer)
                {
                    loAppServer = ConfigStore.AppServers.Item(loServer.ServerID);
                    loTask = (ServerTask_Abstract)loAppServer.Tasks.Item(_taskId);
                }
                else if (loServer.ServerType == ServerType.DBServer)
                {
                    loDBServer = ConfigStore.DBServers.Item(loServer.ServerID);
                    loTask = (ServerTask_Abstract)loDBServer.Tasks.Item(_taskId);
                }

                loWebServer = null;
                loAppServer = null;
                loDBServer = null;
                loServer = null;

                return loTask;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Asks before changing a task's inclusion. CurrentValue is the state before the click, so
        /// copying it into NewValue cancels the toggle. An unchecked item means the task is
        /// excluded from deployment.
        /// </summary>
        private void lvwServerTasks_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListViewItem loItem = null;
            ServerTask_Abstract loTask = null;
            Server_Abstract loServer;

            string lcConfirmation = "";
            string lcTaskId = "";

            try
            {
                // e.Index refers to the row's place in the current list order, which after sorting
                // can differ from the order the rows were loaded in.
                loItem = lvwServerTasks.Items[e.Index];
                
                // During RefreshTasksList, Checked is assigned while Tag is still unset, so
                // loading reaches the return below and no prompt is shown.
                lcTaskId = ZHelperRoutines.NullObjToString(loItem.Tag);
                // An item whose Tag yields no id is let through without a prompt.
                if (lcTaskId.Trim().Length == 0) { return; }
                
                loServer = GetSelectedServerInstance();
                if (loServer == null) { return; }

                // Wording follows the state being left: a checked item is about to be excluded.
                if (e.CurrentValue == CheckState.Checked) { lcConfirmation = "Exclude task '" + loItem.Text + "' during solution deployment?"; }
                else { lcConfirmation = "Include task '" + loItem.Text + "' during solution deployment?"; }

                // Yes is the default button, so pressing Enter confirms.
                if (MessageBox.Show(lcConfirmation, "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    e.NewValue = e.CurrentValue;
                }
                else
                {
                    loTask = GetTaskInstanceById(lcTaskId);
                    if (loTask == null)
                    {
                        // If the task cannot be found, the click is undone so the box never
                        // disagrees with the task.
                        e.NewValue = e.CurrentValue;
                        return;
                    }
                    // Unchecked means excluded, so a click that unticks a row sets
                    // ExcludeItemExecution to true.
                    loTask.ExcludeItemExecution = (e.NewValue == CheckState.Unchecked);
                    // The host is told of every confirmed change, with the server id, task id and
                    // new exclusion flag.
                    OnItemSelectionChangedForInstallation(loServer.ServerID, loTask.TaskID, loTask.ExcludeItemExecution);
                }

                // Colour follows the final state, matching RefreshTasksList: black for included,
                // red for excluded.
                if (e.NewValue == CheckState.Checked) { loItem.ForeColor = Color.Black; }
                else { loItem.ForeColor = Color.Red; }
            }
            catch (Exception Ex)
            {
                // Failures are logged, and the toggle goes ahead with whatever NewValue holds at
                // that point.
                ZHelperRoutines.LogException(Ex);
            }
        }

        /// <summary>
        /// A null Tag means the selected server is not a web server, so the box is held unchecked.
        /// Unchecking re-raises this event, but the next pass changes nothing and stops.
        /// </summary>
        private void chkRestartIISBefore_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRestartIISBefore.Tag == null) { this.chkRestartIISBefore.Checked = false; return; }
            // A false result forces the box off. That raises the event again, the save fails again
            // with the box already false, and setting false once more changes nothing, so the
            // cycle ends.
            if (!SaveIISRestartOptionState_OnStateChange()) { this.chkRestartIISBefore.Checked = false; }
        }

        /// <summary>
        /// Same rules as chkRestartIISBefore_CheckedChanged, applied to the after-deployment box
        /// and its own Tag.
        /// </summary>
        private void chkRestartIISAfter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRestartIISAfter.Tag == null) { this.chkRestartIISAfter.Checked = false; return; }
            if (!SaveIISRestartOptionState_OnStateChange()) { this.chkRestartIISAfter.Checked = false; }
        }

        /// <summary>
        /// Writes both restart flags from both boxes at once, so either box's event saves the pair.
        /// Returns true without writing for app and DB servers, and false only when the server or
        /// web server cannot be found.
        /// </summary>
        private bool SaveIISRestartOptionState_OnStateChange()
        {
            Server_Abstract loServer = null;
            WebServer loWebServer = null;

            loServer = GetSelectedServerInstance();
            if (loServer == null ) { return false; }

            if (loServer.ServerType == ServerType.WebServer)
            {
                loWebServer = ConfigStore.WebServers.Item(loServer.ServerID);
                if (loWebServer == null) { return false; }
                // Both boxes are read every time, so toggling one box also rewrites the other flag
                // from its box.
                loWebServer.RestartIISAfterDeployment = this.chkRestartIISAfter.Checked;
                loWebServer.RestartIISBeforeDeployment = this.chkRestartIISBefore.Checked;
            }
            return true;
        }

        /// <summary>
        /// Reuses a single sorter. Assigning it to ListViewItemSorter re-enables the sorting that
        /// RefreshTasksList switches off before loading.
        /// </summary>
        private void SortTaskList(int _sortColumn, SortOrder _sortOrder)
        {
            try
            {
                // The sorter is built once with the true argument and kept in loColumnSorter for
                // later calls.
                if (loColumnSorter == null)
                {
                    loColumnSorter = new ListViewColumnSorter(true);
                }

                loColumnSorter.SortColumn = _sortColumn;
                loColumnSorter.Order = _sortOrder;
                // Assigning the sorter before Sort is what makes Sort order rows by the order
                // column rather than by item text, which the designer's Ascending setting would
                // otherwise use.
                lvwServerTasks.ListViewItemSorter = loColumnSorter;
                lvwServerTasks.Sort();
            }
            catch (Exception)
            {

            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when managed resources are being released, then lets
        /// UserControl dispose its child controls.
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
        /// Creates and wires the controls. The list view gets check boxes and two columns: a
        /// 400-wide task column and a zero-width order column. The handlers for load, server
        /// selection, row selection and checking, grid edits, splitter moves and the restart boxes
        /// are all attached here, and the restart boxes start with Visible set to false.
        /// </summary>
        private void InitializeComponent()
        {
            this.File = new System.Windows.Forms.ColumnHeader();
            this.serverTaskProperties = new System.Windows.Forms.PropertyGrid();
            this.BCommand_MoveItemDown = new System.Windows.Forms.Button();
            this.BCommand_MoveItemUp = new System.Windows.Forms.Button();
            this.BCommand_UserInstructions = new System.Windows.Forms.Button();
            this.Version = new System.Windows.Forms.ColumnHeader();
            this.DeploymentInstruction = new System.Windows.Forms.ColumnHeader();
            this.ModifiedOn = new System.Windows.Forms.ColumnHeader();
            this.lblConfigItems = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ColExecutionOrder = new System.Windows.Forms.ColumnHeader();
            this.ColHeaderTask = new System.Windows.Forms.ColumnHeader();
            this.ColHeader_ExecutionOrder = new System.Windows.Forms.ColumnHeader();
            this.ColHeader_Task = new System.Windows.Forms.ColumnHeader();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_RestoreSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Close = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblConfigItemProperties = new System.Windows.Forms.Label();
            this.lvwServerTasks = new System.Windows.Forms.ListView();
            this.splitContainer_SettingView = new System.Windows.Forms.SplitContainer();
            this.groupBox_MainContainer = new System.Windows.Forms.GroupBox();
            this.cboServerList = new System.Windows.Forms.ComboBox();
            this.chkRestartIISBefore = new System.Windows.Forms.CheckBox();
            this.chkRestartIISAfter = new System.Windows.Forms.CheckBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.splitContainer_SettingView.Panel1.SuspendLayout();
            this.splitContainer_SettingView.Panel2.SuspendLayout();
            this.splitContainer_SettingView.SuspendLayout();
            this.groupBox_MainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(306, 99);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(46, 14);
            label1.TabIndex = 77;
            label1.Text = "Server :";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // File
            // 
            this.File.Text = "File";
            this.File.Width = 250;
            // 
            // serverTaskProperties
            // 
            this.serverTaskProperties.BackColor = System.Drawing.Color.WhiteSmoke;
            this.serverTaskProperties.CategoryForeColor = System.Drawing.Color.Black;
            this.serverTaskProperties.CommandsBackColor = System.Drawing.Color.DimGray;
            this.serverTaskProperties.CommandsForeColor = System.Drawing.Color.White;
            this.serverTaskProperties.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverTaskProperties.HelpBackColor = System.Drawing.Color.LightGray;
            this.serverTaskProperties.HelpForeColor = System.Drawing.Color.Black;
            this.serverTaskProperties.LineColor = System.Drawing.Color.Silver;
            this.serverTaskProperties.Location = new System.Drawing.Point(6, 6);
            this.serverTaskProperties.Name = "serverTaskProperties";
            this.serverTaskProperties.Size = new System.Drawing.Size(395, 445);
            this.serverTaskProperties.TabIndex = 5;
            this.serverTaskProperties.ViewBackColor = System.Drawing.Color.WhiteSmoke;
            this.serverTaskProperties.ViewForeColor = System.Drawing.Color.Black;
            this.serverTaskProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.serverTaskProperties_PropertyValueChanged);
            // 
            // BCommand_MoveItemDown
            // 
            this.BCommand_MoveItemDown.BackColor = System.Drawing.Color.Gainsboro;
            this.BCommand_MoveItemDown.BackgroundImage = global::Meltator.Properties.Resources.arrow_down_48;
            this.BCommand_MoveItemDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_MoveItemDown.FlatAppearance.BorderSize = 0;
            this.BCommand_MoveItemDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.BCommand_MoveItemDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_MoveItemDown.Location = new System.Drawing.Point(236, 49);
            this.BCommand_MoveItemDown.Name = "BCommand_MoveItemDown";
            this.BCommand_MoveItemDown.Size = new System.Drawing.Size(21, 23);
            this.BCommand_MoveItemDown.TabIndex = 7;
            this.BCommand_MoveItemDown.UseVisualStyleBackColor = false;
            this.BCommand_MoveItemDown.Click += new System.EventHandler(this.BCommand_MoveItemDown_Click);
            // 
            // BCommand_MoveItemUp
            // 
            this.BCommand_MoveItemUp.BackColor = System.Drawing.Color.Gainsboro;
            this.BCommand_MoveItemUp.BackgroundImage = global::Meltator.Properties.Resources.arrow_up_48;
            this.BCommand_MoveItemUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_MoveItemUp.FlatAppearance.BorderSize = 0;
            this.BCommand_MoveItemUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.BCommand_MoveItemUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_MoveItemUp.Location = new System.Drawing.Point(236, 25);
            this.BCommand_MoveItemUp.Name = "BCommand_MoveItemUp";
            this.BCommand_MoveItemUp.Size = new System.Drawing.Size(21, 23);
            this.BCommand_MoveItemUp.TabIndex = 6;
            this.BCommand_MoveItemUp.UseVisualStyleBackColor = false;
            this.BCommand_MoveItemUp.Click += new System.EventHandler(this.BCommand_MoveItemUp_Click);
            // 
            // BCommand_UserInstructions
            // 
            this.BCommand_UserInstructions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_UserInstructions.BackgroundImage = global::Meltator.Properties.Resources.lightbulb_48;
            this.BCommand_UserInstructions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BCommand_UserInstructions.FlatAppearance.BorderSize = 0;
            this.BCommand_UserInstructions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_UserInstructions.Location = new System.Drawing.Point(59, 8);
            this.BCommand_UserInstructions.Name = "BCommand_UserInstructions";
            this.BCommand_UserInstructions.Size = new System.Drawing.Size(21, 22);
            this.BCommand_UserInstructions.TabIndex = 9;
            this.BCommand_UserInstructions.TabStop = false;
            this.BCommand_UserInstructions.UseVisualStyleBackColor = false;
            this.BCommand_UserInstructions.Click += new System.EventHandler(this.BCommand_UserInstructions_Click);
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
            // lblConfigItems
            // 
            this.lblConfigItems.AutoSize = true;
            this.lblConfigItems.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigItems.Location = new System.Drawing.Point(6, 9);
            this.lblConfigItems.Name = "lblConfigItems";
            this.lblConfigItems.Size = new System.Drawing.Size(110, 14);
            this.lblConfigItems.TabIndex = 71;
            this.lblConfigItems.Text = "Deployment Tasks";
            this.lblConfigItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(0, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(729, 20);
            this.label4.TabIndex = 78;
            this.label4.Text = "Select Server and verify task details in the below section";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ColExecutionOrder
            // 
            this.ColExecutionOrder.Width = 0;
            // 
            // ColHeaderTask
            // 
            this.ColHeaderTask.Width = 400;
            // 
            // ColHeader_ExecutionOrder
            // 
            this.ColHeader_ExecutionOrder.Width = 0;
            // 
            // ColHeader_Task
            // 
            this.ColHeader_Task.Width = 400;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStrip_RestoreSettings
            // 
            this.toolStrip_RestoreSettings.Image = global::Meltator.Properties.Resources.refresh_48;
            this.toolStrip_RestoreSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_RestoreSettings.Name = "toolStrip_RestoreSettings";
            this.toolStrip_RestoreSettings.Size = new System.Drawing.Size(109, 22);
            this.toolStrip_RestoreSettings.Text = "Restore Settings";
            this.toolStrip_RestoreSettings.Visible = false;
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_RestoreSettings,
            this.toolStripSeparator1,
            this.toolStrip_Save,
            this.toolStrip_Close,
            this.toolStripSeparator2});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip.Size = new System.Drawing.Size(729, 25);
            this.toolStrip.TabIndex = 76;
            // 
            // toolStrip_Save
            // 
            this.toolStrip_Save.Image = global::Meltator.Properties.Resources.floppy_disk_48;
            this.toolStrip_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Save.Name = "toolStrip_Save";
            this.toolStrip_Save.Size = new System.Drawing.Size(53, 22);
            this.toolStrip_Save.Text = "Save";
            this.toolStrip_Save.Visible = false;
            // 
            // toolStrip_Close
            // 
            this.toolStrip_Close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStrip_Close.Image = global::Meltator.Properties.Resources.cross_octagon;
            this.toolStrip_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Close.Name = "toolStrip_Close";
            this.toolStrip_Close.Size = new System.Drawing.Size(55, 22);
            this.toolStrip_Close.Text = "Close";
            this.toolStrip_Close.Click += new System.EventHandler(this.toolStrip_Close_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // lblConfigItemProperties
            // 
            this.lblConfigItemProperties.AutoSize = true;
            this.lblConfigItemProperties.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigItemProperties.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigItemProperties.ForeColor = System.Drawing.Color.Black;
            this.lblConfigItemProperties.Location = new System.Drawing.Point(334, 10);
            this.lblConfigItemProperties.Name = "lblConfigItemProperties";
            this.lblConfigItemProperties.Size = new System.Drawing.Size(66, 14);
            this.lblConfigItemProperties.TabIndex = 72;
            this.lblConfigItemProperties.Text = "Properties";
            this.lblConfigItemProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvwServerTasks
            // 
            this.lvwServerTasks.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.lvwServerTasks.BackgroundImageTiled = true;
            this.lvwServerTasks.CheckBoxes = true;
            this.lvwServerTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColHeader_Task,
            this.ColHeader_ExecutionOrder});
            this.lvwServerTasks.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwServerTasks.ForeColor = System.Drawing.Color.Black;
            this.lvwServerTasks.FullRowSelect = true;
            this.lvwServerTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwServerTasks.HideSelection = false;
            this.lvwServerTasks.LabelWrap = false;
            this.lvwServerTasks.Location = new System.Drawing.Point(5, 25);
            this.lvwServerTasks.MultiSelect = false;
            this.lvwServerTasks.Name = "lvwServerTasks";
            this.lvwServerTasks.Size = new System.Drawing.Size(229, 426);
            this.lvwServerTasks.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwServerTasks.TabIndex = 4;
            this.lvwServerTasks.UseCompatibleStateImageBehavior = false;
            this.lvwServerTasks.View = System.Windows.Forms.View.Details;
            this.lvwServerTasks.SelectedIndexChanged += new System.EventHandler(this.lvwServerTasks_SelectedIndexChanged);
            this.lvwServerTasks.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwServerTasks_ItemCheck);
            // 
            // splitContainer_SettingView
            // 
            this.splitContainer_SettingView.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer_SettingView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_SettingView.Location = new System.Drawing.Point(6, 32);
            this.splitContainer_SettingView.Name = "splitContainer_SettingView";
            // 
            // splitContainer_SettingView.Panel1
            // 
            this.splitContainer_SettingView.Panel1.AutoScroll = true;
            this.splitContainer_SettingView.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer_SettingView.Panel1.Controls.Add(this.lblConfigItems);
            this.splitContainer_SettingView.Panel1.Controls.Add(this.BCommand_MoveItemDown);
            this.splitContainer_SettingView.Panel1.Controls.Add(this.BCommand_MoveItemUp);
            this.splitContainer_SettingView.Panel1.Controls.Add(this.lvwServerTasks);
            this.splitContainer_SettingView.Panel1MinSize = 130;
            // 
            // splitContainer_SettingView.Panel2
            // 
            this.splitContainer_SettingView.Panel2.AutoScroll = true;
            this.splitContainer_SettingView.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer_SettingView.Panel2.Controls.Add(this.lblConfigItemProperties);
            this.splitContainer_SettingView.Panel2.Controls.Add(this.BCommand_UserInstructions);
            this.splitContainer_SettingView.Panel2.Controls.Add(this.serverTaskProperties);
            this.splitContainer_SettingView.Panel2MinSize = 140;
            this.splitContainer_SettingView.Size = new System.Drawing.Size(684, 470);
            this.splitContainer_SettingView.SplitterDistance = 273;
            this.splitContainer_SettingView.SplitterWidth = 3;
            this.splitContainer_SettingView.TabIndex = 72;
            this.splitContainer_SettingView.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SettingView_SplitterMoved);
            // 
            // groupBox_MainContainer
            // 
            this.groupBox_MainContainer.Controls.Add(this.splitContainer_SettingView);
            this.groupBox_MainContainer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_MainContainer.ForeColor = System.Drawing.Color.Black;
            this.groupBox_MainContainer.Location = new System.Drawing.Point(18, 120);
            this.groupBox_MainContainer.Name = "groupBox_MainContainer";
            this.groupBox_MainContainer.Size = new System.Drawing.Size(696, 508);
            this.groupBox_MainContainer.TabIndex = 76;
            this.groupBox_MainContainer.TabStop = false;
            this.groupBox_MainContainer.Text = "Server Tasks";
            // 
            // cboServerList
            // 
            this.cboServerList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServerList.ForeColor = System.Drawing.Color.Black;
            this.cboServerList.FormattingEnabled = true;
            this.cboServerList.Location = new System.Drawing.Point(351, 96);
            this.cboServerList.Name = "cboServerList";
            this.cboServerList.Size = new System.Drawing.Size(363, 21);
            this.cboServerList.TabIndex = 73;
            this.cboServerList.SelectedIndexChanged += new System.EventHandler(this.cboServerList_SelectedIndexChanged);
            // 
            // chkRestartIISBefore
            // 
            this.chkRestartIISBefore.AutoSize = true;
            this.chkRestartIISBefore.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRestartIISBefore.ForeColor = System.Drawing.Color.Black;
            this.chkRestartIISBefore.Location = new System.Drawing.Point(24, 57);
            this.chkRestartIISBefore.Name = "chkRestartIISBefore";
            this.chkRestartIISBefore.Size = new System.Drawing.Size(204, 17);
            this.chkRestartIISBefore.TabIndex = 74;
            this.chkRestartIISBefore.Text = "Restart IIS before deployment started ";
            this.chkRestartIISBefore.UseVisualStyleBackColor = true;
            this.chkRestartIISBefore.Visible = false;
            this.chkRestartIISBefore.CheckedChanged += new System.EventHandler(this.chkRestartIISBefore_CheckedChanged);
            // 
            // chkRestartIISAfter
            // 
            this.chkRestartIISAfter.AutoSize = true;
            this.chkRestartIISAfter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRestartIISAfter.Location = new System.Drawing.Point(32, 73);
            this.chkRestartIISAfter.Name = "chkRestartIISAfter";
            this.chkRestartIISAfter.Size = new System.Drawing.Size(196, 17);
            this.chkRestartIISAfter.TabIndex = 75;
            this.chkRestartIISAfter.Text = "Restart IIS after all tasks completed ";
            this.chkRestartIISAfter.UseVisualStyleBackColor = true;
            this.chkRestartIISAfter.Visible = false;
            this.chkRestartIISAfter.CheckedChanged += new System.EventHandler(this.chkRestartIISAfter_CheckedChanged);
            // 
            // IM_ServerTasksVerification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkRestartIISBefore);
            this.Controls.Add(this.chkRestartIISAfter);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.groupBox_MainContainer);
            this.Controls.Add(this.cboServerList);
            this.Controls.Add(label1);
            this.DoubleBuffered = true;
            this.Name = "IM_ServerTasksVerification";
            this.Size = new System.Drawing.Size(729, 645);
            this.Load += new System.EventHandler(this.IM_ServerTasksVerification_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer_SettingView.Panel1.ResumeLayout(false);
            this.splitContainer_SettingView.Panel1.PerformLayout();
            this.splitContainer_SettingView.Panel2.ResumeLayout(false);
            this.splitContainer_SettingView.Panel2.PerformLayout();
            this.splitContainer_SettingView.ResumeLayout(false);
            this.groupBox_MainContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ColumnHeader File;
        /// <summary>
        /// Shows either the stored task itself or a DummayScriptTaskForPropertiesView copy, as
        /// decided in RefreshServerTaskProperties.
        /// </summary>
        private System.Windows.Forms.PropertyGrid serverTaskProperties;
        private System.Windows.Forms.Button BCommand_MoveItemDown;
        private System.Windows.Forms.Button BCommand_MoveItemUp;
        private System.Windows.Forms.Button BCommand_UserInstructions;
        private System.Windows.Forms.ColumnHeader Version;
        private System.Windows.Forms.ColumnHeader DeploymentInstruction;
        private System.Windows.Forms.ColumnHeader ModifiedOn;
        private System.Windows.Forms.Label lblConfigItems;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader ColExecutionOrder;
        private System.Windows.Forms.ColumnHeader ColHeaderTask;
        /// <summary>
        /// Column index 1 of lvwServerTasks. Its width is 0 so it never shows, but it carries
        /// ExecutionOrder for sorting.
        /// </summary>
        private System.Windows.Forms.ColumnHeader ColHeader_ExecutionOrder;
        private System.Windows.Forms.ColumnHeader ColHeader_Task;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStrip_RestoreSettings;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStrip_Save;
        private System.Windows.Forms.ToolStripButton toolStrip_Close;
        private System.Windows.Forms.Label lblConfigItemProperties;
        /// <summary>
        /// Each row's Tag is a task id on the selected server, and its check box is the inclusion
        /// state; red text marks excluded rows.
        /// </summary>
        private System.Windows.Forms.ListView lvwServerTasks;
        private System.Windows.Forms.SplitContainer splitContainer_SettingView;
        private System.Windows.Forms.GroupBox groupBox_MainContainer;
        /// <summary>
        /// SelectedValue is the Key of a ServersList entry and the id that every lookup in this
        /// control starts from.
        /// </summary>
        private System.Windows.Forms.ComboBox cboServerList;
        /// <summary>
        /// Tag holds the selected web server's id, or null when the selected server is not a web
        /// server. The CheckedChanged handlers save only when it is set.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRestartIISBefore;
        /// <summary>
        /// Same Tag rule as chkRestartIISBefore.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRestartIISAfter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        #endregion Component Designer generated code

        #region Delegates

        /// <summary>
        /// Raised after a grid edit renames a task, with the task id and the rebuilt list text.
        /// </summary>
        public delegate void OnServerTaskUpdateDelegate(string _taskId, string _updatedDisplayText);

        #endregion Delegates
    }

    #endregion Main Class...
}
