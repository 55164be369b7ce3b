/*
 * Lets the user pick a web or app server, then one of that server's .config or .xml files, and
 * build an ordered list of configuration tasks for that file, editing each task in the property
 * grid. Server combo values carry a prefix marking web or app server; SelectedWebServer and
 * SelectedAppServer strip it and look the server up, and every task operation works on that
 * server's ConfigSettings collection. Changing the server rebuilds the file list, which rebuilds
 * the task list filtered by file. Each task row keeps its TaskID in Tag and its execution order in
 * the zero-width second column, which sorting uses. The toolbar buttons report back to the host
 * through the two events, and ProcessHostMessage rebuilds the screen when a server is deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Meltator
{
    public partial class SetConfigFilesSettings : UserControl
    {
        /// <summary>
        /// Put before a web server's key in the server combo value, so the value can be traced back
        /// to WebServers; key "A" becomes "$WS$A".
        /// </summary>
        private const string lc_WebServer_Identifier = "$WS$";
        /// <summary>
        /// Same scheme for app servers, so one combo can list both kinds and each value still shows
        /// which collection it came from.
        /// </summary>
        private const string lc_AppServer_Identifier = "$AS$";
        /// <summary>
        /// Raised by Next and Home, and OnFormCancelEvent by Back; the click handlers invoke them
        /// directly, so the host subscribes before showing the control.
        /// </summary>
        public event ActionRequest OnFormSubmitEvent;
        public event ActionRequest OnFormCancelEvent;
        /// <summary>
        /// Created in InitializeMe or lazily by SortTaskList, and reassigned to TaskList on every
        /// sort.
        /// </summary>
        private ListViewColumnSorter loColumnSorter;
        /// <summary>
        /// Handed back to the host unchanged by Back and Next, so the host can tell which workflow
        /// the screen was opened for.
        /// </summary>
        private ActionRequestType lCurrentActionMode;    

        /// <summary>
        /// Both collections come from the constructor; the control adds, removes and reorders tasks
        /// inside them but never replaces them.
        /// </summary>
        private AppServers loAppServers;
        private AppServers AppServers { get { return loAppServers; } }
        private WebServers loWebServers;
        private WebServers WebServers { get { return loWebServers; } }

        /// <summary>
        /// Gives the web server behind the current combo value, or null when the value has no web
        /// prefix.
        /// </summary>
        private WebServer SelectedWebServer
        {
            get
            {
                string _selectedKey = "";
                WebServer loServer = null;
                // Reads SelectedValue with no null check, so callers rely on a server being
                // selected.
                _selectedKey = cboServers.SelectedValue.ToString();
                if (_selectedKey.Contains(lc_WebServer_Identifier))
                {
                    // Drops the prefix by its length: "$WS$A" becomes "A", the key used in
                    // WebServers.
                    _selectedKey = _selectedKey.Substring(lc_WebServer_Identifier.Length);
                    loServer = WebServers.Item(_selectedKey);
                }
                return loServer;
            }
        }
        /// <summary>
        /// Same lookup as SelectedWebServer for the app server prefix; returns null for web server
        /// entries.
        /// </summary>
        private AppServer SelectedAppServer
        {
            get
            {
                string _selectedKey = "";
                AppServer loServer = null;
                _selectedKey = cboServers.SelectedValue.ToString(); 
                if (_selectedKey.Contains(lc_AppServer_Identifier))
                {
                    _selectedKey = _selectedKey.Substring(lc_AppServer_Identifier.Length);
                    loServer = AppServers.Item(_selectedKey);
                }
                return loServer;
            }
        }

        /// <summary>
        /// Setting updateConfigFilesData hides Next, and its VisibleChanged handler then hides the
        /// separator next to it; other values leave Next as it is and do not show it again.
        /// </summary>
        public ActionRequestType CurrentActionMode
        {
            get { return lCurrentActionMode; }
            set 
            {
                 lCurrentActionMode = value;
                if (value == ActionRequestType.updateConfigFilesData)
                {
                    toolStrip_Next.Visible = false;
                }
            }
        }
            
 
        #region Constructor
        /// <summary>
        /// Only stores the server collections; the combos and lists are filled later, in the Load
        /// handler.
        /// </summary>
        public SetConfigFilesSettings(AppServers _appServers,
                                      WebServers _webServers)
        {
            loAppServers = _appServers;
            loWebServers = _webServers;
            InitializeComponent();
        }
        #endregion

        #region UIEvents
        private void SetConfigFilesSettings_Load(object sender, EventArgs e)
        {
            // Filling happens at Load rather than in the constructor, once the control has a
            // parent and its handle.
            InitializeMe();
        }
        private void BCommand_AddConfigSetting_Click(object sender, EventArgs e)
        {
  
        } 
        #endregion
 
        #region Screen Initialization
            /// <summary>
        /// Executes startup logic for this form
        /// </summary>
        private void InitializeMe()
        {
            // Full reset and rebuild, also run from ProcessHostMessage, so every list is cleared
            // before refilling; an exception is logged and the remaining steps are skipped.
            try
            {
                #region Form Level Settings
                this.Dock = System.Windows.Forms.DockStyle.Fill;
                #endregion

                #region Clear Form Level Objects
                // Each combo is unbound before Items.Clear, because WinForms does not allow
                // changing Items while DataSource is set.
                this.PropertyGrid.SelectedObject = null;
                this.TaskList.Items.Clear();
                this.cboConfigTasks.DataSource = null;
                this.cboConfigTasks.Items.Clear();
                this.cboConfigFiles.DataSource = null;
                this.cboConfigFiles.Items.Clear();
                this.cboServers.DataSource = null;
                this.cboServers.Items.Clear(); 
                #endregion

                #region List Column Settings
                loColumnSorter = new Meltator.ListViewColumnSorter(true);
                TaskList.ListViewItemSorter = loColumnSorter; 
                #endregion

                #region Populate Server List
                // Web servers are listed first, then app servers, each with its prefixed key as
                // Value member and its ServerName as the text shown.
                ArrayList loServers = new ArrayList();
                foreach (string _key in WebServers.innerList.Keys)
                {
                    loServers.Add(new ZPItemWithKeyValue(lc_WebServer_Identifier + _key, WebServers.Item(_key).ServerName));
                }
                foreach (string _key in AppServers.innerList.Keys)
                {
                    loServers.Add(new ZPItemWithKeyValue(lc_AppServer_Identifier + _key, AppServers.Item(_key).ServerName));
                }
                this.cboServers.DataSource = loServers;
                this.cboServers.DisplayMember = "Value";
                this.cboServers.ValueMember = "Key";
                // On an empty server list this throws and the catch logs it, so the file and task
                // lists stay empty.
                this.cboServers.SelectedIndex = 0; 
                #endregion

                #region Populate Config File List
                // Called explicitly so the file list matches the first server even if no selection
                // change event fired.
                RefreshConfigFilesList(); 
                #endregion

                #region Populate Config Tasks List
                // Two task types are offered; the key is the enum name that AddItemToTaskList
                // compares against, and the shown text comes from resource items 10 and 11.
                ArrayList loItemDetail = new ArrayList();
                loItemDetail.Add(new ZPItemWithKeyValue(ConfigFileTasks.ConfigureElement.ToString(),
                                                        Meltator.ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ConfigFilesTasks, 10)));
                loItemDetail.Add(new ZPItemWithKeyValue(ConfigFileTasks.ConfigureAttribute.ToString(),
                                                       Meltator.ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ConfigFilesTasks, 11)));
                this.cboConfigTasks.DataSource = loItemDetail;
                this.cboConfigTasks.DisplayMember = "Value";
                this.cboConfigTasks.ValueMember = "Key"; 
                #endregion
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".InitializeMe", ex);
            }
        }
        #endregion

        /// <summary>
        /// Changing the server rebuilds the file list, which in turn rebuilds the task list.
        /// </summary>
        private void cboServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshConfigFilesList();
        }

        /// <summary>
        /// Asks the selected server's FileStructure for files with the given extensions, binds them
        /// to the file combo, selects the first and enables Add only when there is at least one
        /// file; errors are logged.
        /// </summary>
        private void RefreshConfigFilesList()
        {
            string _selectedKey = "";
            ArrayList loItemList = new ArrayList();
            WebServer loWebServer = null;
            AppServer loAppServer = null;
            this.cboConfigFiles.DataSource = null;
            this.cboConfigFiles.Items.Clear(); 
            try
            {
                #region Fetch list of Config Files for Selected Server
                    // With no server selected it returns before touching the Add button or the
                    // task list.
                    if (cboServers.SelectedValue == null) {return;}
                    _selectedKey = cboServers.SelectedValue.ToString();
                    if (_selectedKey.Contains(lc_WebServer_Identifier))
                    {
                        _selectedKey = _selectedKey.Substring(lc_WebServer_Identifier.Length);
                        loWebServer = WebServers.Item(_selectedKey);
                        if (loWebServer != null)
                        {
                            loItemList = loWebServer.FileStructure.SearchFilesbyType(new string[] { ".config", ".xml" },
                                                                                     true, "\\");
                        }
                    }
                    else if (_selectedKey.Contains(lc_AppServer_Identifier))
                    {
                        _selectedKey = _selectedKey.Substring(lc_AppServer_Identifier.Length);
                        loAppServer = AppServers.Item(_selectedKey);
                        if (loAppServer != null)
                        {
                            loItemList = loAppServer.FileStructure.SearchFilesbyType(new string[] { ".config", ".xml" },
                                                                                     true, "\\");
                        }
                    }
                    // No matching file leaves the combo empty and disables Add, since a new task
                    // has to be tied to a file.
                    if (loItemList.Count > 0)
                    {
                        this.cboConfigFiles.DataSource = loItemList;
                        this.cboConfigFiles.DisplayMember = "Value";
                        this.cboConfigFiles.ValueMember = "Key";
                        this.cboConfigFiles.SelectedIndex = 0;
                        this.BCommand_AddConfigTask.Enabled = true;
                    }
                    else
                    {
                        this.BCommand_AddConfigTask.Enabled = false;
                    }
                #endregion

                #region Refresh Setting Items List
                // Runs for empty results too, so tasks from the previous file are cleared.
                RefreshConfigTasksList();
                #endregion
            }
            catch(Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".RefreshConfigFilesList", ex);
            }
        }
 
        private void BCommand_AddConfigTask_Click(object sender, EventArgs e)
        {
            try
            {
                AddItemToTaskList();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_AddConfigTask_Click", ex);
            }
        }

        /// <summary>
        /// Takes the next execution order from the server's ConfigSettings, creates the chosen task
        /// type through ConfigSettings.Add, ties it to the selected file and adds a row whose text
        /// is the task type text, a colon and the task's XPath or attribute name.
        /// </summary>
        private void AddItemToTaskList()
        {
            ConfigFileTask_ConfigureElement loInstance_ConfigureElement = null;
            ConfigFileTask_ConfigureAttribute loInstance_ConfigureAttribute = null;
            WebServer loWebServer = null;
            AppServer loAppServer = null;
            ListViewItem loItem = null;
            string _itemID = "";
            loWebServer = SelectedWebServer;
            loAppServer = SelectedAppServer;
            int ln_newOrder = 0;
            if (loWebServer != null)
            {
                ln_newOrder = loWebServer.ConfigSettings.NewTaskExecutionOrder;
            }
            else if (loAppServer != null)
            {
                ln_newOrder = loAppServer.ConfigSettings.NewTaskExecutionOrder;
            }
            // An order below 1 means no order is available, and nothing is created.
            if (ln_newOrder < 1)
            {
                return;
            }
            if (cboConfigTasks.SelectedValue.ToString() == ConfigFileTasks.ConfigureElement.ToString())
            { 
                if (loWebServer != null)
                {
                    loInstance_ConfigureElement = (ConfigFileTask_ConfigureElement)loWebServer.ConfigSettings.Add(ConfigFileTasks.ConfigureElement);
                }
                else if (loAppServer != null)
                {
                    loInstance_ConfigureElement = (ConfigFileTask_ConfigureElement)loAppServer.ConfigSettings.Add(ConfigFileTasks.ConfigureElement);
                }
                loInstance_ConfigureElement.ExecutionOrder = ln_newOrder;
                // FileID is the selected file key; RefreshConfigTasksList shows only tasks whose
                // FileID equals the selected file.
                loInstance_ConfigureElement.FileID = ZHelperRoutines.NullObjToString(cboConfigFiles.SelectedValue);
                _itemID = loInstance_ConfigureElement.TaskID;
                PropertyGrid.SelectedObject = loInstance_ConfigureElement;
                loItem = new ListViewItem(cboConfigTasks.Text  +  ": " + loInstance_ConfigureElement.TargetNodeXPath);
            }
            else if (cboConfigTasks.SelectedValue.ToString() == ConfigFileTasks.ConfigureAttribute.ToString())
            {
                if (loWebServer != null)
                {
                    loInstance_ConfigureAttribute = (ConfigFileTask_ConfigureAttribute)loWebServer.ConfigSettings.Add(ConfigFileTasks.ConfigureAttribute);
                }
                else if (loAppServer != null)
                {
                    loInstance_ConfigureAttribute = (ConfigFileTask_ConfigureAttribute)loAppServer.ConfigSettings.Add(ConfigFileTasks.ConfigureAttribute);
                }
                loInstance_ConfigureAttribute.ExecutionOrder = ln_newOrder;
                loInstance_ConfigureAttribute.FileID = ZHelperRoutines.NullObjToString(cboConfigFiles.SelectedValue);
                _itemID = loInstance_ConfigureAttribute.TaskID;
                PropertyGrid.SelectedObject = loInstance_ConfigureAttribute;
                loItem = new ListViewItem(cboConfigTasks.Text + ": " + loInstance_ConfigureAttribute.AttributeName);
            }
            if (loItem != null)
            {
                // Tag holds the TaskID; every later lookup, move or removal finds the task through
                // it.
                loItem.Tag = _itemID;
                // The order goes into subitem 1, the hidden column that SortTaskList sorts on.
                loItem.SubItems.Add(ln_newOrder.ToString());
                TaskList.Items.Add(loItem);
                SortTaskList(1, SortOrder.Ascending);
                // Selecting the row raises SelectedIndexChanged, whose handler reloads the grid
                // with this same task by its Tag.
                loItem.Selected = true;
                ActiveControl = PropertyGrid;
            }
        }

        /// <summary>
        /// Moves the selected task one step earlier by swapping its ExecutionOrder with the row
        /// above, updating both cells and sorting again; does nothing with no selection or on the
        /// first row.
        /// </summary>
        private void BCommand_MoveTaskUp_Click(object sender, EventArgs e)
        {
            int ln_listIndex = 0;
            string _itemID = "";
            int difference = 0;
            ConfigFileTask_Abstract loInstance = null;
            ConfigFileTask_Abstract loNextInstance = null;
            try
            {
                if (TaskList.SelectedItems.Count == 0)
                {
                    return;
                }
                // The index is in the sorted view, so the row at index minus one holds the task
                // just before it in execution order.
                ln_listIndex = TaskList.SelectedItems[0].Index;
                if (ln_listIndex == 0) { return; }
                _itemID = TaskList.Items[ln_listIndex].Tag.ToString();
                loInstance = ConfiguredTaskInstance(_itemID);
                _itemID = TaskList.Items[ln_listIndex - 1].Tag.ToString();
                loNextInstance = ConfiguredTaskInstance(_itemID);
                if (loInstance == null || loNextInstance == null) { return; }

                // Plain swap through a temporary: orders 2 (above) and 3 (selected) become 3 and
                // 2, and the sort then moves the selected row up.
                difference = loInstance.ExecutionOrder;
                loInstance.ExecutionOrder = loNextInstance.ExecutionOrder;
                loNextInstance.ExecutionOrder = difference;

                TaskList.Items[ln_listIndex].SubItems[1].Text = loInstance.ExecutionOrder.ToString();
                TaskList.Items[ln_listIndex - 1].SubItems[1].Text = loNextInstance.ExecutionOrder.ToString();
                SortTaskList(1, SortOrder.Ascending);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskUp_Click", ex);
            }
            finally
            {
                loInstance = null;
                loNextInstance = null;
            }
        }

        /// <summary>
        /// Mirror of the move up handler: swaps with the row below, and does nothing on the last
        /// row or with no selection.
        /// </summary>
        private void BCommand_MoveTaskDown_Click(object sender, EventArgs e)
        {
            int ln_listIndex = 0;
            string _itemID = "";
            int difference = 0;
            ConfigFileTask_Abstract loInstance = null;
            ConfigFileTask_Abstract loNextInstance = null;
            try
            {
                if (TaskList.SelectedItems.Count == 0)
                {
                    return;
                }
                ln_listIndex = TaskList.SelectedItems[0].Index;
                // Index plus one equal to the count means the selected row is the last, so there
                // is nothing to swap with.
                if (ln_listIndex + 1 == TaskList.Items.Count) { return; }
                _itemID = TaskList.Items[ln_listIndex].Tag.ToString();
                loInstance = ConfiguredTaskInstance(_itemID);
                _itemID = TaskList.Items[ln_listIndex + 1].Tag.ToString();
                loNextInstance = ConfiguredTaskInstance(_itemID);
                if (loInstance == null || loNextInstance == null) { return; }

                difference = loInstance.ExecutionOrder;
                loInstance.ExecutionOrder = loNextInstance.ExecutionOrder;
                loNextInstance.ExecutionOrder = difference;

                TaskList.Items[ln_listIndex].SubItems[1].Text = loInstance.ExecutionOrder.ToString();
                TaskList.Items[ln_listIndex + 1].SubItems[1].Text = loNextInstance.ExecutionOrder.ToString();
                SortTaskList(1, SortOrder.Ascending);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskDown_Click", ex);
            }
            finally
            {
                loInstance = null;
                loNextInstance = null;
            }
        }

        /// <summary>
        /// Removes the selected task from the server's ConfigSettings by its TaskID and then its
        /// row; a row with an empty Tag is left alone, and other tasks keep their orders.
        /// </summary>
        private void BCommand_RemoveConfigTask_Click(object sender, EventArgs e)
        {
            int ln_listIndex = 0;
            string _itemID = "";
            try
            {
                if (TaskList.SelectedItems.Count == 0)
                {
                    return;
                }
                ln_listIndex = TaskList.SelectedItems[0].Index;
                _itemID = ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
                if (_itemID.Trim().Length > 0)
                {
                    if (SelectedWebServer != null)
                    {
                        SelectedWebServer.ConfigSettings.Remove(_itemID);
                        TaskList.Items.RemoveAt(ln_listIndex);
                    }
                    else if (SelectedAppServer != null)
                    {
                        SelectedAppServer.ConfigSettings.Remove(_itemID);
                        TaskList.Items.RemoveAt(ln_listIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_RemoveConfigTask_Click", ex);
            }
        }

        private void TaskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPropertyGrid();
        }

        /// <summary>
        /// Clears the grid first, so it stays empty when no row is selected or the TaskID is not
        /// found in the server's ConfigSettings.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            string _itemID = "";
            object loInstance = null;
            PropertyGrid.SelectedObject = null;
            if (TaskList.SelectedItems.Count > 0)
            {
                _itemID = ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
                if (SelectedWebServer != null)
                {
                    loInstance = SelectedWebServer.ConfigSettings.Item(_itemID);
                }
                else if (SelectedAppServer != null)
                {
                    loInstance = SelectedAppServer.ConfigSettings.Item(_itemID);
                }
                if (loInstance != null)
                {
                    PropertyGrid.SelectedObject = loInstance;
                }
            }
        }

        /// <summary>
        /// When TargetNodeXPath is edited, the selected row's text becomes the part before its
        /// first colon plus the last XPath segment; other properties leave the text alone and
        /// errors are ignored.
        /// </summary>
        private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string _listItemText = "";
            string _objectValue = "";
            char[] colonSeperator = new char[] { ':' };
            try
            {
                string __textConfigElement = Meltator.ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ConfigFilesTasks, 10);
                string __textConfigAttribute = Meltator.ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ConfigFilesTasks, 11);
                _listItemText = TaskList.SelectedItems[0].Text;
                if (e.ChangedItem.Label.ToLower() == "targetnodexpath"
                    && TaskList.SelectedItems.Count > 0)
                {
                    _listItemText = TaskList.SelectedItems[0].Text;
                    // Keeps only the text before the first colon, the task type text written when
                    // the row was made.
                    _listItemText = _listItemText.Split(colonSeperator)[0];
                    _objectValue = e.ChangedItem.Value.ToString();
                    if (_objectValue.Contains("/"))
                    {
                        // "/configuration/appSettings" gives "appSettings", so the row shows the
                        // target node name.
                        _objectValue = _objectValue.Substring(_objectValue.LastIndexOf("/") + 1);
                    }
                    // A value ending in "/" leaves an empty segment, so the full value is shown.
                    if (_objectValue.Length == 0)
                    {
                        _objectValue = e.ChangedItem.Value.ToString();
                    }
                    _listItemText = _listItemText + ": " + _objectValue;
                    TaskList.SelectedItems[0].Text = _listItemText;
                }
            }
            catch {}
        }

        /// <summary>
        /// Changing the file reloads the task list with that file's tasks.
        /// </summary>
        private void cboConfigFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshConfigTasksList();
        }

        /// <summary>
        /// Rebuilds TaskList from the selected server's ConfigSettings, keeping only tasks whose
        /// FileID equals the selected file key, and sorts by execution order; any exception leaves
        /// whatever was built.
        /// </summary>
        private void RefreshConfigTasksList()
        {
            string _filterKey = "";
            try
            {
                #region Reset Form Level Objects            
                ConfigFileTasksList loList = null;
                ConfigFileTask_Abstract loInstance = null;
                ListViewItem loItem = null;
                TaskList.Items.Clear();
                PropertyGrid.SelectedObject = null;
                // The sorter is detached for the rebuild and reattached by SortTaskList when at
                // least two rows are added.
                TaskList.ListViewItemSorter = null;
                // No files means no file key to filter on, so the list stays empty.
                if (cboConfigFiles.Items.Count == 0) {return;}
                #endregion

                #region Populate Task List
                if (SelectedWebServer != null)
                {
                    loList = SelectedWebServer.ConfigSettings;
                }
                else if (SelectedAppServer != null)
                {
                    loList = SelectedAppServer.ConfigSettings;
                }
                if (loList.Count == 0) { return; }
                if (cboConfigFiles.SelectedValue != null)
                {
                    _filterKey = cboConfigFiles.SelectedValue.ToString();
                }

                foreach (string item in loList.innerList.Keys)
                {
                    loInstance = (ConfigFileTask_Abstract)loList.innerList[item];
                    if (loInstance.FileID == _filterKey)
                    {
                        // Row text is the task's type description and identifier, in the same
                        // "type: identifier" form AddItemToTaskList writes.
                        loItem = new ListViewItem(loInstance.TaskTypeDesc + ": " + loInstance.TaskIdentifier);
                        loItem.SubItems.Add(loInstance.ExecutionOrder.ToString());
                        loItem.Tag = loInstance.TaskID;
                        TaskList.Items.Add(loItem);
                    }
                }
                // A single row is already in order, so sorting is skipped.
                if (TaskList.Items.Count > 1)
                {
                    SortTaskList(1, SortOrder.Ascending);
                }
                #endregion
            }
            catch (Exception)
            { }
        }
 
        /// <summary>
        /// Looks up a task in the selected server's ConfigSettings; a blank ID falls back to the
        /// selected row's Tag, and null is returned whenever no row is selected, whatever ID was
        /// passed.
        /// </summary>
        private ConfigFileTask_Abstract ConfiguredTaskInstance(string _taskID)
        {
            string _item = _taskID;
            ConfigFileTask_Abstract loInstance = null;
            if (TaskList.SelectedItems.Count > 0)
            {
                if (_taskID.Trim().Length == 0)
                {
                    _item = ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
                }
                if (SelectedWebServer != null)
                {
                    loInstance = (ConfigFileTask_Abstract)SelectedWebServer.ConfigSettings.Item(_item);
                }
                else if (SelectedAppServer != null)
                {
                    loInstance = (ConfigFileTask_Abstract)SelectedAppServer.ConfigSettings.Item(_item);
                }
            }
            return loInstance;
        }

        /// <summary>
        /// This method allows the calling client to explicitly specify an order to which
        /// the Files List View Items are sorted in
        /// </summary>
        /// <param name="_sortColumn">Integer value indicating the column to sort on</param>
        /// <param name="_sortOrder">SortOrder value indicating the sort order to be used</param>
        private void SortTaskList(int _sortColumn, SortOrder _sortOrder)
        {
            // The sorter is made here if InitializeMe has not run, and reassigned before Sort
            // because RefreshConfigTasksList sets ListViewItemSorter to null; errors are ignored.
            try
            {
                if (loColumnSorter == null)
                {
                    loColumnSorter = new ListViewColumnSorter(true);
                }
                loColumnSorter.SortColumn = _sortColumn;
                loColumnSorter.Order = _sortOrder;
                this.TaskList.ListViewItemSorter = loColumnSorter;
                this.TaskList.Sort();
            }
            catch (Exception)
            { }
        }

  
        private void toolStrip_Back_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the separator after Back visible exactly when Back is.
            toolStripSeparator_PostBack.Visible = toolStrip_Back.Visible;
        }

        private void toolStrip_Next_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the separator before Next visible exactly when Next is.
            toolStripSeparator_BeforeNext.Visible = toolStrip_Next.Visible;
        }

        private void toolStrip_Back_Click(object sender, EventArgs e)
        {
            // Back passes the stored mode so the host knows which step was cancelled.
            this.OnFormCancelEvent.Invoke(CurrentActionMode, null, null);
        }

        private void toolStrip_Next_Click(object sender, EventArgs e)
        {
            this.OnFormSubmitEvent.Invoke(CurrentActionMode, null, null);
        }

        private void toolStripButton_Home_Click(object sender, EventArgs e)
        {
            // Home always asks for navigateToDefaultView, whatever the current mode.
            this.OnFormSubmitEvent.Invoke(ActionRequestType.navigateToDefaultView, null, null);
        }

        /// <summary>
        /// Handles messages from the host; only the two server delete messages act, and they
        /// rebuild the whole screen so the combos no longer list the removed server.
        /// </summary>
        internal void ProcessHostMessage(ActionRequestType _message, Hashtable _data)
        {
            string _data_value = "";
            try
            {
                // The optional "data" entry is read as text, with an empty string when it is
                // absent.
                if (_data != null && (_data.ContainsKey("data")))
                {
                    _data_value = ZHelperRoutines.NullObjToString(_data["data"]);
                }
                switch (_message)
                {
                    case ActionRequestType.deleteAppServer:
                    case ActionRequestType.deleteWebServer:
                        {
                            InitializeMe();
                        } break;
                    default: break;
                }
            }
            catch (Exception) { }
        }  
    }
}
