/*
 * Lets the user pick a server from the config store, then one of that server's .config or .xml
 * files, then review the configuration tasks that target that file. Selecting a server refills the
 * file combo, selecting a file refills the task list, and selecting a task loads it into the
 * PropertyGrid, where it is edited in place. Each step looks the server up again from the server
 * combo's SelectedValue, so the combo's Key values must match the ids used by the store's web and
 * app server collections. Edits to the target node, to the include/exclude flags and to execution
 * order change the task objects the store hands back. Target node and include/exclude changes are
 * also reported to the host through events, and the Close button asks the host to unload the
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.ComponentModel;
using NetHelper;

namespace Meltator
{
	public partial class IM_ConfigFilesSettings : UserControl
	{
        private const string cTagItemsDelimiter = ";*;";

        #region "Member Delegates"
        public event ControlUnloadRequestToHostDelegate ControlUnloadRequestToHost;
        public event OnConfigSettingUpdateDelegate OnConfigSettingUpdate;
        public event IM_OnItemSelectionChangedForInstallationDelegate OnItemSelectionChangedForInstallation;
        /// <summary>
        /// Raised by configItemProperties_PropertyValueChanged with the edited task's id and the
        /// list text just written for it, so the host can mirror the new label.
        /// </summary>
        public delegate void OnConfigSettingUpdateDelegate(string _ConfigSettingId, string _updatedDisplayText);
        #endregion

        #region "Private Variables"
        /// <summary>
        /// Source of the server list and of every server and task lookup; when it is null,
        /// Initialize_FillServerList leaves the server combo empty.
        /// </summary>
        private IMConfigStore _ConfigStore;
        #endregion

        #region "Public Properties"
        public IMConfigStore ConfigStore
        {
            get { return this._ConfigStore; }
            set { this._ConfigStore = value; }
        }
        #endregion

        #region "Constructors"
		/// <summary>
		/// The store is assigned after InitializeComponent, and nothing reads it until the Load
		/// handler runs InitializeMe.
		/// </summary>
		public IM_ConfigFilesSettings(IMConfigStore _ConfigStore)
		{
			InitializeComponent();
            this.ConfigStore = _ConfigStore;
		}

        private void IM_ConfigFilesSettings_Load(object sender, EventArgs e)
		{
			InitializeMe();
        }
		#endregion

		#region "User Functions"
		/// <summary>
		/// Runs on Load: fits the control into its host, attaches the tooltip and fills the server
		/// list, which starts the chain that fills the file combo and the task list.
		/// </summary>
		public void InitializeMe()
        {
            // disable border since this is in shell tabbed container and given dock style to fill.
            this.BorderStyle = BorderStyle.None;
            this.Dock = DockStyle.Fill;
            
            loToolTip = new ToolTip();
            loToolTip.SetToolTip(BCommand_UserInstructions, "Deployment Instructions");

            Initialize_FillServerList();
            this.ActiveControl = cboServerList;
        }

        /// <summary>
        /// The DataSource is cleared before Items.Clear because WinForms does not allow Items to be
        /// changed while the combo is data-bound.
        /// </summary>
        private void Initialize_FillServerList()
        {
            this.cboServerList.DataSource = null;
            this.cboServerList.Items.Clear();
            if (this.ConfigStore == null) { return; }
            
            // set combo box data source from configstore settings
            ArrayList alDataSource = this.ConfigStore.ServersList;
            // Each ServersList entry must expose Key and Value properties; Key is the server id
            // that GetSelectedServerInstance resolves, and Value is the text shown.
            this.cboServerList.DataSource = alDataSource;
            this.cboServerList.ValueMember = "Key";
            this.cboServerList.DisplayMember = "Value";
            if (this.cboServerList.Items.Count > 0) { this.cboServerList.SelectedIndex = 0; }

            RefreshSettingsView();
        }

        private void cboServerList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            RefreshSettingsView();
        }

        private void RefreshSettingsView()
        {
        }

        /// <summary>
        /// Resolves the server combo's selected key, first among web servers and then among app
        /// servers, so an id present in both resolves to the web server. Returns null when nothing
        /// is selected or the id is in neither collection.
        /// </summary>
        private Server_Abstract GetSelectedServerInstance()
        {
            string lszServerId = "";
            Server_Abstract oServer = null;


            if (this.cboServerList.SelectedValue == null) { return null; }
            lszServerId = this.cboServerList.SelectedValue.ToString();


            if (this.ConfigStore.WebServers.Item(lszServerId) != null)
            {
                oServer = this.ConfigStore.WebServers.Item(lszServerId);
            }
            else if (this.ConfigStore.AppServers.Item(lszServerId) != null)
            {
                oServer = this.ConfigStore.AppServers.Item(lszServerId);
            }

            return oServer;
        }
		#endregion

		#region "Control Events"
		private void toolStrip_Close_Click(object sender, EventArgs e)
		{
			UnloadMe();
		}

		/// <summary>
		/// Passes null to the host, which is expected to remove this control.
		/// </summary>
		private void UnloadMe()
		{
			ControlUnloadRequestToHost(null);
		}
		#endregion

        /// <summary>
        /// Keeps the left panel laid out against the splitter. With SplitterDistance 273 and button
        /// width 21, the arrow buttons move to Left 240 and the list width becomes 233.
        /// </summary>
        private void splitContainer_SettingView_SplitterMoved(object sender, SplitterEventArgs e)
        {
            BCommand_MoveItemDown.Left = splitContainer_SettingView.SplitterDistance - 12 - BCommand_MoveItemDown.Width;
            BCommand_MoveItemUp.Left = BCommand_MoveItemDown.Left;
            lvwConfigItems.Width = BCommand_MoveItemDown.Left - 7;

            configItemProperties.Width = splitContainer_SettingView.Panel2.Width - 15;
            // The properties caption is right-aligned to the grid and hidden once the grid is no
            // wider than the caption plus 70 px; with a 66 px caption the grid must exceed 136 px.
            lblConfigItemProperties.Left = configItemProperties.Width - lblConfigItemProperties.Width;
            lblConfigItemProperties.Visible = (configItemProperties.Width > (lblConfigItemProperties.Width + 70));
            this.Refresh();
        }

        private void cboServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshConfigFilesList();
        }

        /// <summary>
        /// Rebuilds the file combo for the selected server from its file structure, keeping only
        /// .config and .xml files. The combo's Key is the file id that RefreshConfigTasksList
        /// compares with each task's FileID.
        /// </summary>
        private void RefreshConfigFilesList()
        {
            Server_Abstract oServer=null;
            ArrayList oDataSource = new ArrayList();

            cboConfigFiles.DataSource = null;
            cboConfigFiles.Items.Clear();
            try
            {
                oServer = GetSelectedServerInstance();
                if (oServer == null) { return; }

                ZPFileStructure oServerFileStructure = oServer.FileStructure;
                oDataSource = oServerFileStructure.SearchFilesbyType(new string[] { ".config", ".xml" }, true, @"\");

                if (oDataSource.Count > 0)
                {
                    cboConfigFiles.DataSource =oDataSource;
                    cboConfigFiles.DisplayMember = "Value";
                    cboConfigFiles.ValueMember = "Key";
                    cboConfigFiles.SelectedIndex = 0;
                }

                // Called even when no files were found, so that the task list and property grid
                // are cleared for the new server.
                RefreshConfigTasksList();
            }
            catch (Exception ex)
            {
                // Failures are logged and leave the file combo empty.
                ZHelperRoutines.LogError(this.Name + ".RefreshConfigFilesList", ex);
            }
        }

        /// <summary>
        /// Rebuilds the task list for the selected file from every task in the server's
        /// ConfigSettings. The removed sorter is set again by SortTaskList once all rows are in.
        /// </summary>
        private void RefreshConfigTasksList()
        {
            string szSelectedFileid="";

            try
	        {
                ConfigFileTasksList oConfigTasksList;
                ConfigFileTask_Abstract oConfigTask = null;
                Server_Abstract oServer = null;

                lvwConfigItems.ListViewItemSorter = null;
                lvwConfigItems.Items.Clear();
                configItemProperties.SelectedObject = null;

                if (cboConfigFiles.Items.Count == 0) { return; }
                oServer = GetSelectedServerInstance();
                if (oServer == null) { return; }

                oConfigTasksList = oServer.ConfigSettings;
                if (oConfigTasksList.Count == 0) { return; }

                // With no selected file the id stays empty, so only tasks whose FileID equals the
                // empty string would match.
                if (cboConfigFiles.SelectedValue != null){szSelectedFileid = cboConfigFiles.SelectedValue.ToString();}

				foreach (string szConfigTaskID in oConfigTasksList.innerList.Keys)
				{
					oConfigTask = (ConfigFileTask_Abstract) oConfigTasksList.innerList[szConfigTaskID];
					if (oConfigTask.FileID != szSelectedFileid) { continue; }

                    // The text must keep the "Type (identifier)" form, because
                    // configItemProperties_PropertyValueChanged splits it at the first " (" to
                    // rebuild the label.
                    ListViewItem oLI = new ListViewItem(oConfigTask.TaskTypeDesc +" (" + oConfigTask.TaskIdentifier + ")");
                    // Sub-item 1 holds the execution order; its column has width 0 in the
                    // designer, so it is hidden but still drives the sort.
                    oLI.SubItems.Add(oConfigTask.ExecutionOrder.ToString());
                    lvwConfigItems.Items.Add (oLI);
                    // The check box means included: excluded tasks stay unchecked and are drawn
                    // red.
                    if (!(oConfigTask.ExcludeItemExecution)) { oLI.Checked = true; }
                    else { oLI.ForeColor = Color.Red; }
                    // The Tag holds the task id that every later lookup uses to find the task
                    // object again.
                    oLI.Tag = oConfigTask.TaskID;
				}

                if (lvwConfigItems.Items.Count > 1) { SortTaskList(1, SortOrder.Ascending); }
	        }
	        catch (Exception)
	        {
	        }
        }

        private void cboConfigFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshConfigTasksList();
        }

        private void lvwConfigItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshConfigItemProperties();
        }

        /// <summary>
        /// Loads the selected row's task into the grid by resolving its Tag against the current
        /// server. The grid is cleared first, so it stays empty when the row or task cannot be
        /// resolved.
        /// </summary>
        private void RefreshConfigItemProperties()
        {
            string lszTaskID = "";
            ConfigFileTask_Abstract oConfingItem = null;
            Server_Abstract oServer = null;

            configItemProperties.SelectedObject = null;
            if (lvwConfigItems.SelectedItems.Count > 0)
            {
                lszTaskID = ZHelperRoutines.NullObjToString(lvwConfigItems.SelectedItems[0].Tag);
                oServer = GetSelectedServerInstance();
                if (oServer != null)
                {
                    oConfingItem = (ConfigFileTask_Abstract)oServer.ConfigSettings.Item(lszTaskID);
                }

                if (oConfingItem != null)
                {
                    // Set false on every task before it is shown in the grid.
                    oConfingItem.EnableUserInstructionsUpdate = false;
                    configItemProperties.SelectedObject = oConfingItem;
                }
            }
        }

        /// <summary>
        /// Shows the selected task's UserInstructions, or a fixed notice when they are empty or
        /// only whitespace. Does nothing when the grid holds no object, and any exception is
        /// swallowed.
        /// </summary>
        private void BCommand_UserInstructions_Click(object sender, EventArgs e)
        {
            ConfigFileTask_Abstract oConfigObject = null;

            configItemProperties.Select();
            if (configItemProperties.SelectedObject == null) { return; }

            try
            {
                oConfigObject = (ConfigFileTask_Abstract)configItemProperties.SelectedObject;
                if (oConfigObject.UserInstructions.Trim().Length == 0)
                {
                    MessageBox.Show("No deployment instructions available for this setting", "Deployment Instructions");
                }
                else
                {
                    MessageBox.Show(oConfigObject.UserInstructions, "Instructions from Solution Designer...");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only a change to the property labelled targetnodexpath (compared case-insensitively) is
        /// handled, and only while a row is selected. Example: value "/a/b/node" gives "node", and
        /// "Type (old)" becomes "Type (node)". A value of "/" strips to empty and falls back to the
        /// full "/".
        /// </summary>
        private void configItemProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string szTaskText = "";
            string szNewDisplayText = "";
            string szTaskTypePrefix = "";
            string szStartParenthesis = " (";
            string szNewTargetNodeName = "";

            if (e.ChangedItem.Label.ToLower() == "targetnodexpath" && lvwConfigItems.SelectedItems.Count > 0)
            {
                // update target node and reflect change in list view.... target node is the xpath modified by user                
                szNewTargetNodeName = e.ChangedItem.Value.ToString();

                // if target node is a xpath, retrieve only target node name not complete path in the below steps
                if (szNewTargetNodeName.Contains("/")) { szNewTargetNodeName = szNewTargetNodeName.Substring(szNewTargetNodeName.LastIndexOf("/") + 1); }

                // if this lastwards removal results in case where is zero length, revert to full name (case: xpath is '/' just to have explict instruction in config to update childnode attribute values)... 
                if (szNewTargetNodeName.Length == 0) { szNewTargetNodeName = e.ChangedItem.Value.ToString(); }

                szTaskText = lvwConfigItems.SelectedItems[0].Text;
                // The prefix is everything before the first " (", so a row text without that
                // separator would make Substring fail.
                szTaskTypePrefix = szTaskText.Substring(0, szTaskText.IndexOf(szStartParenthesis));
                szNewDisplayText = szTaskTypePrefix + szStartParenthesis + szNewTargetNodeName + ")";
                lvwConfigItems.SelectedItems[0].Text = szNewDisplayText;

                OnConfigSettingUpdate(ZHelperRoutines.NullObjToString(lvwConfigItems.SelectedItems[0].Tag), szNewDisplayText);
            }
        }

        /// <summary>
        /// Moves the selected task up by swapping its ExecutionOrder with the row above, then
        /// re-sorting by the hidden order column. Example: with the selection at index 2 holding
        /// order 5 and index 1 holding order 3, the selection gets 3, its neighbour gets 5, and
        /// after sorting the selection is at index 1.
        /// </summary>
        private void BCommand_MoveItemUp_Click(object sender, EventArgs e)
        {
            int liSelIndex = 0;
            string lszSelID = "";
            int liExecOrder = 0;

            ConfigFileTask_Abstract preCFTask = null;
            ConfigFileTask_Abstract currCFTask = null;

            try
            {
                if (lvwConfigItems.SelectedItems.Count == 0) { return; }

                liSelIndex = lvwConfigItems.SelectedItems[0].Index;
                // The top row has nothing above it to swap with.
                if (liSelIndex == 0) { return; }

                lszSelID = lvwConfigItems.Items[liSelIndex].Tag.ToString();
                currCFTask = ConfiguredTaskInstance(lszSelID);

                lszSelID = lvwConfigItems.Items[liSelIndex - 1].Tag.ToString();
                preCFTask = ConfiguredTaskInstance(lszSelID);

                if (currCFTask == null || preCFTask == null) { return; }
                liExecOrder = currCFTask.ExecutionOrder;
                currCFTask.ExecutionOrder = preCFTask.ExecutionOrder;
                preCFTask.ExecutionOrder = liExecOrder;

                lvwConfigItems.Items[liSelIndex].SubItems[1].Text = currCFTask.ExecutionOrder.ToString();
                lvwConfigItems.Items[liSelIndex - 1].SubItems[1].Text = preCFTask.ExecutionOrder.ToString();

                SortTaskList(1, SortOrder.Ascending);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveItemUp_Click", ex);
            }
            finally { currCFTask = null; preCFTask = null;}
        }

        /// <summary>
        /// Mirror of BCommand_MoveItemUp_Click: swaps ExecutionOrder with the row below and
        /// re-sorts. It does nothing when the selection is already the last row.
        /// </summary>
        private void BCommand_MoveItemDown_Click(object sender, EventArgs e)
        {
            int liSelIndex = 0;
            string lszSelID = "";
            int liExecOrder = 0;

            ConfigFileTask_Abstract oswapTask = null;
            ConfigFileTask_Abstract oselTask = null;

            try
            {
                if (lvwConfigItems.SelectedItems.Count == 0) { return; }

                liSelIndex = lvwConfigItems.SelectedItems[0].Index;
                if ((liSelIndex + 1) == lvwConfigItems.Items.Count) { return; }

                lszSelID = lvwConfigItems.Items[liSelIndex].Tag.ToString();
                oselTask = ConfiguredTaskInstance(lszSelID);

                lszSelID = lvwConfigItems.Items[liSelIndex + 1].Tag.ToString();
                oswapTask = ConfiguredTaskInstance(lszSelID);

                if (oselTask == null || oswapTask == null) { return; }
                liExecOrder = oselTask.ExecutionOrder;
                oselTask.ExecutionOrder = oswapTask.ExecutionOrder;
                oswapTask.ExecutionOrder = liExecOrder;

                lvwConfigItems.Items[liSelIndex].SubItems[1].Text = oselTask.ExecutionOrder.ToString();
                lvwConfigItems.Items[liSelIndex + 1].SubItems[1].Text = oswapTask.ExecutionOrder.ToString();

                SortTaskList(1, SortOrder.Ascending);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveItemDown_Click", ex);
            }
            finally { oselTask = null; oswapTask = null; }
        }

        /// <summary>
        /// Finds a task by id on the current server. An empty or null id falls back to the selected
        /// row's Tag. Returns null when there is neither, when no server resolves, or when the
        /// lookup throws.
        /// </summary>
        private ConfigFileTask_Abstract ConfiguredTaskInstance(string _taskID)
        {
            ConfigFileTask_Abstract oTask = null;
            Server_Abstract oServer = null;

            string szTaskID = ZHelperRoutines.NullObjToString(_taskID).Trim();
            try
            {
                if (lvwConfigItems.SelectedItems.Count == 0 && szTaskID.Length == 0) { return null; }

                if (szTaskID.Length == 0) { szTaskID = ZHelperRoutines.NullObjToString(lvwConfigItems.SelectedItems[0].Tag); }
                oServer = GetSelectedServerInstance();
                if (oServer != null) { oTask = (ConfigFileTask_Abstract)oServer.ConfigSettings.Item(szTaskID); }

                return oTask;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes: CurrentValue is the old state and
        /// NewValue the proposed one. Writing CurrentValue back into NewValue cancels the change.
        /// </summary>
        private void lvwConfigItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListViewItem oLI = null;
            ConfigFileTask_Abstract oConfigTask = null;
            string lszPrompt = "";
            string lszSelID = "";
            Server_Abstract oServer = null;

            try
            {
                oLI = lvwConfigItems.Items[e.Index];                
                lszSelID = ZHelperRoutines.NullObjToString(oLI.Tag);
                if (lszSelID.Trim().Length == 0) { return; }

                oServer = GetSelectedServerInstance();
                if (oServer == null) { return; }

                // The prompt is worded from the current state: a checked row is about to be
                // excluded, an unchecked one included.
                if (e.CurrentValue == CheckState.Checked) { lszPrompt = "Exclude configuration item '" + oLI.Text + "' during solution deployment?"; }
                else { lszPrompt = "Include configuration item '" + oLI.Text + "' during solution deployment?"; }

                if (MessageBox.Show(lszPrompt, "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) 
                { e.NewValue = e.CurrentValue; }
                else
                {
                    oConfigTask = ConfiguredTaskInstance(lszSelID);
                    // A task that cannot be resolved cancels the toggle, so the check box never
                    // disagrees with the task.
                    if (oConfigTask == null) { e.NewValue = e.CurrentValue; return; }

                    // Unchecked means excluded; the host is told the server id, task id and new
                    // flag so it can act on the change.
                    oConfigTask.ExcludeItemExecution = (e.NewValue == CheckState.Unchecked);
                    OnItemSelectionChangedForInstallation(oServer.ServerID,oConfigTask.TaskID, oConfigTask.ExcludeItemExecution);
                }

                // The colour follows the final state, including a cancelled toggle: black for
                // included, red for excluded.
                if (e.NewValue == CheckState.Checked) { oLI.ForeColor = Color.Black; }
                else { oLI.ForeColor = Color.Red; }
            }
            catch (Exception)
            {
            }
        }

        private void configItemProperties_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sorts the task list with one ListViewColumnSorter that is created on first use and
        /// reused; callers pass column 1, the hidden execution-order column. Exceptions are ignored
        /// and the list is left unsorted.
        /// </summary>
        private void SortTaskList(int _sortColumn, SortOrder _sortOrder)
        {
            try
            {
                if (loColumnSorter == null) { loColumnSorter = new ListViewColumnSorter(true); }
                loColumnSorter.SortColumn = _sortColumn;
                loColumnSorter.Order = _sortOrder;

                lvwConfigItems.ListViewItemSorter = loColumnSorter;
                lvwConfigItems.Sort();
            }
            catch (Exception)
            {
            }            
        }
    }
}
