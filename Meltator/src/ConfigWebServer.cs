using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;


namespace Meltator
{
    public partial class ConfigWebServer : UserControl
    {
        #region MAIN FORM FUNCTIONALITY

        #region CLASS LEVEL DECLARATIONS AND PROPERTIES

        private ActionRequestType lCurrentActionMode = ActionRequestType.ActionTaken;
        private ListViewColumnSorter loColumnSorter;
        private WebServer loWebServer;


        [Category("Zapp Framework"), Description("Used to raise an event when the user initiates an action on this form.")]
        public event ActionRequest OnFormSubmitEvent;
        public event ActionRequest OnFormCancelEvent;

        //Add anything here that will be common to all xxUserControl classes in this project
        /// <summary>
        /// Declaration that can be used to hold the configuration object loaded for this control.
        /// </summary> 
        public WebServer WebServerConfiguration
        {
            // Must be set before the control loads; InitializeMe reads it on Load.
            get { return loWebServer; }
            set { loWebServer = value; }
        }

        #endregion

        #region COMMON CLASS PROPERTIES AND METHODS

        /// <summary>
        /// Decides what Next submits and whether Back shows the unsaved-data prompt.
        /// </summary>
        public ActionRequestType CurrentActionMode
        {
            get { return lCurrentActionMode; }
            set
            {
                lCurrentActionMode = value;
                // Hides Next for configureWebServer; this setter never shows it again.
                if (value == ActionRequestType.configureWebServer)
                {
                    toolStrip_Next.Visible = false;
                }
            }
        }

        public void SetActionForBackNavigation(ActionRequestType _action)
        {
            toolStrip_Back.Tag = _action;
        }

        #endregion


        public ConfigWebServer()
        {
            InitializeComponent();
        }

        private void ConfigWebServer_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }


        private void InitializeMe()
        {
            try
            {
                //Fill the whole panel
                this.Dock = DockStyle.Fill;

                //Create column sorter and attach it to this control's listview 
                loColumnSorter = new ListViewColumnSorter(true);
                TaskList.ListViewItemSorter = loColumnSorter;

                // WebServerConfiguration must be assigned before the control loads. If it is null,
                // this line throws and the catch below only logs it, leaving the form unpopulated.
                txtServerName.Text = WebServerConfiguration.ServerName;

                cboWebServerTasks.Items.Clear();

                ArrayList lTaskTypes = new ArrayList();
                lTaskTypes.Add( new ZPItemWithKeyValue(WebServerTasks.CreateWebSite.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.WebServerTasks,1)));
                lTaskTypes.Add(new ZPItemWithKeyValue(WebServerTasks.CreateVirtualDir.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.WebServerTasks, 2)));
                lTaskTypes.Add(new ZPItemWithKeyValue(WebServerTasks.CreateAppPool.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.WebServerTasks, 3)));
                lTaskTypes.Add(new ZPItemWithKeyValue(WebServerTasks.ScriptExecution.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.WebServerTasks, 5)));

                // Each entry's Key is the WebServerTasks enum name, and AddItemToTaskList compares
                // SelectedValue against those names as strings. Binding the DataSource replaces
                // the designer's placeholder items.
                cboWebServerTasks.DataSource = lTaskTypes;
                cboWebServerTasks.DisplayMember = "Value";
                cboWebServerTasks.ValueMember = "Key";

                RefreshTasksListOnFormLoad();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".InitializeMe", ex);
            }
        }

        #endregion



        #region CUSTOM UI/FORM FUNCTIONALITY


        private void RefreshTasksListOnFormLoad()
        {
            ServerTask_Abstract ltask = null;
            ListViewItem litem = null;

            //Turn off sorting to make rapid item height adjstment
            TaskList.ListViewItemSorter = null;

            // Rebuilt from scratch. The dictionary's key order does not matter because the list is
            // sorted afterwards.
            TaskList.Items.Clear();
            foreach (string _key in WebServerConfiguration.Tasks.innerList.Keys)
            {
                ltask = (ServerTask_Abstract)WebServerConfiguration.Tasks.innerList[_key];

                // The text must stay in the form "prefix: name". PropertyGrid_PropertyValueChanged
                // keeps only the part before the first ':' and appends the new name, so a prefix
                // that contains ':' would be cut short there.
                litem = new ListViewItem(ltask.TaskTypePrefixForUIDisplay + ": " + ltask.TaskDescription);
                // The Tag holds the TaskID, which is the key used for every later lookup, swap and
                // removal in WebServerConfiguration.Tasks.
                litem.Tag = ltask.TaskID;
                // Sub-item 1 carries the execution order; SortTaskList(1, ...) sorts on this
                // column.
                litem.SubItems.Add(ltask.ExecutionOrder.ToString());
                TaskList.Items.Add(litem);
            } 

            //Now sort by execution order ascending
            SortTaskList(1, SortOrder.Ascending);
        }

        #endregion



        #region SERVER REFRESH AND MANAGEMENT CODE

        private void BCommand_AddServerTask_Click(object sender, EventArgs e)
        {
            try
            {
                AddItemToTaskList();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_AddServerTask_Click", ex);
            }
        }

        private void AddItemToTaskList()
        {
            WebServerTask_CreateWebSite lWebSiteTask = null;
            WebServerTask_CreateVirtualDir lVDirTask = null;
            WebServerTask_CreateAppPool lAppPoolTask = null;
            WebServerTask_URLAccessTest lURLTestTask = null;
            ServerTask_ScriptExecution lScriptTask = null;
            ListViewItem llvitem = null;
            string lnewtaskid = "";
            // The order is read before the task is added. A value below 1 aborts the add, and
            // nothing is created.
            int lnewtaskorder = WebServerConfiguration.Tasks.NewTaskExecutionOrder;

            //No tasks available for this file-element combination
            if (lnewtaskorder < 1) { return; }

            if (cboWebServerTasks.SelectedValue.ToString() == WebServerTasks.CreateWebSite.ToString())
            {
                lWebSiteTask = (WebServerTask_CreateWebSite)WebServerConfiguration.Tasks.Add(WebServerTasks.CreateWebSite);
                lWebSiteTask.ExecutionOrder = lnewtaskorder;
                lnewtaskid = lWebSiteTask.TaskID;

                //Set the property grid to this item
                PropertyGrid.SelectedObject = lWebSiteTask;

                //Use the task count as a default value for grid cell values that may be configured by the user for identification purposes
                if (lWebSiteTask.Description.Trim().Length == 0)
                { lWebSiteTask.Description = WebServerConfiguration.Tasks.Count.ToString(); }


                // The display prefix comes from the combo text here, while on reload it comes from
                // TaskTypePrefixForUIDisplay.
                llvitem = new ListViewItem(cboWebServerTasks.Text + ": " + lWebSiteTask.Description);                
            }
            else if (cboWebServerTasks.SelectedValue.ToString() == WebServerTasks.CreateVirtualDir.ToString())
            {
                lVDirTask = (WebServerTask_CreateVirtualDir)WebServerConfiguration.Tasks.Add(WebServerTasks.CreateVirtualDir);
                lVDirTask.ExecutionOrder = lnewtaskorder;
                lnewtaskid = lVDirTask.TaskID;

                //Set the property grid to this item
                PropertyGrid.SelectedObject = lVDirTask;

                //Use the task count as a default value for grid cell values that may be configured by the user for identification purposes
                if (lVDirTask.Alias.Trim().Length == 0)
                { lVDirTask.Alias= WebServerConfiguration.Tasks.Count.ToString(); }

                llvitem = new ListViewItem(cboWebServerTasks.Text + ": " + lVDirTask.Alias);
            }
            else if (cboWebServerTasks.SelectedValue.ToString() == WebServerTasks.CreateAppPool.ToString())
            {
                lAppPoolTask = (WebServerTask_CreateAppPool)WebServerConfiguration.Tasks.Add(WebServerTasks.CreateAppPool);
                lAppPoolTask.ExecutionOrder = lnewtaskorder;
                lnewtaskid = lAppPoolTask.TaskID;

                //Set the property grid to this item
                PropertyGrid.SelectedObject = lAppPoolTask;

                //Use the task count as a default value for grid cell values that may be configured by the user for identification purposes
                if (lAppPoolTask.ApplicationPoolID.Trim().Length == 0)
                { lAppPoolTask.ApplicationPoolID = WebServerConfiguration.Tasks.Count.ToString(); }

                llvitem = new ListViewItem(cboWebServerTasks.Text + ": " + lAppPoolTask.ApplicationPoolID);
            }
            else if (cboWebServerTasks.SelectedValue.ToString() == WebServerTasks.URLAccessTest.ToString())
            {
                lURLTestTask = (WebServerTask_URLAccessTest)WebServerConfiguration.Tasks.Add(WebServerTasks.URLAccessTest);
                lURLTestTask.ExecutionOrder = lnewtaskorder;
                lnewtaskid = lURLTestTask.TaskID;

                //Set the property grid to this item
                PropertyGrid.SelectedObject = lURLTestTask;

                //Use the task count as a default value for grid cell values that may be configured by the user for identification purposes
                if (lURLTestTask.TestID.Trim().Length == 0)
                { lURLTestTask.TestID = WebServerConfiguration.Tasks.Count.ToString(); }

                llvitem = new ListViewItem(cboWebServerTasks.Text + ": " + lURLTestTask.TestID);
            }
            else if (cboWebServerTasks.SelectedValue.ToString() == WebServerTasks.ScriptExecution.ToString())
            {
                //Create a new task
                lScriptTask = (ServerTask_ScriptExecution)WebServerConfiguration.Tasks.Add(WebServerTasks.ScriptExecution);
                lScriptTask.ExecutionOrder = lnewtaskorder;
                lnewtaskid = lScriptTask.TaskID;

                //Set the property grid to this item
                PropertyGrid.SelectedObject = lScriptTask;

                //Use the task count as a default value for grid cell values that may be configured by the user for identification purposes
                if (lScriptTask.ScriptID.Trim().Length == 0)
                { lScriptTask.ScriptID = "Script_" + WebServerConfiguration.Tasks.Count.ToString(); }

                llvitem = new ListViewItem(cboWebServerTasks.Text + ": " + lScriptTask.ScriptID);
            }

            // Stays null when the selected key matched no branch; in that case no task was added
            // and the list is left unchanged.
            if (llvitem != null)
            {
                llvitem.Tag = lnewtaskid;
                llvitem.SubItems.Add(lnewtaskorder.ToString());
                // The row is added before sorting, and it is selected afterwards, so the selection
                // lands on its sorted position.
                TaskList.Items.Add(llvitem);

                //Now sort by execution order ascending
                SortTaskList(1, SortOrder.Ascending);

                //Highlight the last row added (which due to the sorting, will not be "last")
                llvitem.Selected = true;

                //Now make the property grid active for editing
                this.ActiveControl = PropertyGrid;
            }
        }

        #endregion

        #region TASKLIST UI SORT MOVE ADD REMOVE

        private void BCommand_MoveTaskUp_Click(object sender, EventArgs e)
        {
            int lselectedindex = 0;
            string lselectedtask = "";
            int ltaskorder = 0;
            ServerTask_Abstract ltask = null;
            ServerTask_Abstract lAdjacentTask = null;


            try
            {
                if (TaskList.SelectedItems.Count == 0) { return; }
                lselectedindex = TaskList.SelectedItems[0].Index;
                // The first row has no predecessor to swap with.
                if (lselectedindex == 0) { return; }    //Selected item cannot be first in the list

                lselectedtask = TaskList.SelectedItems[0].Tag.ToString();
                // Rows map to tasks only through their Tag. Because the list is kept sorted by
                // execution order, the row above is the task with the next lower order.
                ltask = (ServerTask_Abstract)WebServerConfiguration.Tasks.Item(lselectedtask);

                lselectedtask = TaskList.Items[lselectedindex - 1].Tag.ToString();
                lAdjacentTask = (ServerTask_Abstract)WebServerConfiguration.Tasks.Item(lselectedtask);

                if (lAdjacentTask == null || ltask == null) { return; }

                //Swap the execution order between these two tasks
                ltaskorder = ltask.ExecutionOrder;
                // For example, orders 2 and 3 become 3 and 2.
                ltask.ExecutionOrder = lAdjacentTask.ExecutionOrder;
                lAdjacentTask.ExecutionOrder = ltaskorder;

                // The sub-item text must be updated before sorting, since the sorter reads column
                // 1 from the list, not from the task objects. Without this the rows would not
                // move.
                TaskList.Items[lselectedindex].SubItems[1].Text = ltask.ExecutionOrder.ToString();
                TaskList.Items[lselectedindex - 1].SubItems[1].Text = lAdjacentTask.ExecutionOrder.ToString();

                //Set sorting on
                SortTaskList(1, SortOrder.Ascending);
            }
            catch (Exception ex)
            { ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskUp_Click", ex); }
            finally
            {
                ltask = null;
                lAdjacentTask = null;
            }
        }

        private void BCommand_MoveTaskDown_Click(object sender, EventArgs e)
        {
            int lselectedindex = 0;
            string lselectedtask = "";
            int ltaskorder = 0;
            ServerTask_Abstract ltask = null;
            ServerTask_Abstract lAdjacentTask = null;

            try
            {
                if (TaskList.SelectedItems.Count == 0) { return; }
                lselectedindex = TaskList.SelectedItems[0].Index;
                //Selected item cannot be last in the list
                if (lselectedindex + 1 == TaskList.Items.Count) { return; }    

                lselectedtask = TaskList.SelectedItems[0].Tag.ToString();
                ltask = (ServerTask_Abstract)WebServerConfiguration.Tasks.Item(lselectedtask);

                lselectedtask = TaskList.Items[lselectedindex + 1].Tag.ToString();
                lAdjacentTask = (ServerTask_Abstract)WebServerConfiguration.Tasks.Item(lselectedtask);

                if (lAdjacentTask == null && ltask == null) { return; }

                //Swap the execution order between these two tasks
                ltaskorder = ltask.ExecutionOrder;
                ltask.ExecutionOrder = lAdjacentTask.ExecutionOrder;
                lAdjacentTask.ExecutionOrder = ltaskorder;

                TaskList.Items[lselectedindex].SubItems[1].Text = ltask.ExecutionOrder.ToString();
                TaskList.Items[lselectedindex + 1].SubItems[1].Text = lAdjacentTask.ExecutionOrder.ToString();

                //Set sorting on
                SortTaskList(1, SortOrder.Ascending);
            }
            catch (Exception ex)
            { ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskDown_Click", ex); }
            finally
            {
                ltask = null;
                lAdjacentTask = null;
            }
        }

        private void BCommand_RemoveServerTask_Click(object sender, EventArgs e)
        {
            int lselectedindex = 0;
            string lselectedtask = "";

            try
            {
                if (TaskList.SelectedItems.Count == 0) { return; }

                lselectedindex = TaskList.SelectedItems[0].Index;

                // An empty Tag means the row has no task ID, and nothing is removed.
                lselectedtask = ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
                if (lselectedtask.Trim().Length > 0)
                {
                    // Removed from the configuration first, then from the list. Remaining tasks
                    // keep their execution orders here, so removing order 2 from 1, 2, 3 leaves 1
                    // and 3.
                    WebServerConfiguration.Tasks.Remove(lselectedtask);
                    TaskList.Items.RemoveAt(lselectedindex);
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_RemoveServerTask_Click", ex);
            }
        }

        #endregion
        #region MESSAGE BROADCAST FROM HOST TO THIS USERCONTROL

        //VALID MESSAGE TYPES FOR THIS CONTROL
        //deleteWebServer - return to the default view when the current server is deleted

        internal void ProcessHostMessage(ActionRequestType _message, System.Collections.Hashtable _data)
        {
            try
            {
                string lmessagedata = "";
                if (_data != null && _data.ContainsKey("data"))
                {
                    lmessagedata = ZHelperRoutines.NullObjToString(_data["data"]);
                }

                // Only a deleteWebServer message whose "data" entry equals this control's ServerID
                // navigates away. Other messages, or deletions of other servers, are ignored.
                if (_message == ActionRequestType.deleteWebServer && lmessagedata == WebServerConfiguration.ServerID)
                {
                   //Return to the default view
                    OnFormSubmitEvent(ActionRequestType.navigateToDefaultView, null, null);
                }
            }
            catch (Exception)
            { }
        }

        #endregion

        
        #region EVENT HANDLERS & SUBROUTINES

     
        private void txtServerName_Validating(object sender, CancelEventArgs e)
        {
            string lnoserverdesignation = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 47);
            string lsetserver = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);

            //Do nothing with the test and drop name when it is blank.  This allows the user to 
            //go back to the tvw and select the right item without changing the screen first. 
            //Replacing the name at this point causes confusion, so the name is changed elsewhere.
            if (txtServerName.Text.Trim().Length == 0)
            {
                txtServerName.Text = WebServerConfiguration.ServerName;
            }
        }

        private void TaskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPropertyGrid();
        }


        private void RefreshPropertyGrid()
        {
            string ltaskid = "";
            object lservertask = null;

            // When a selected row's ID matches no task, the grid keeps showing whatever object it
            // held before.
            if (TaskList.SelectedItems.Count > 0)
            {
                ltaskid = ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
                lservertask = WebServerConfiguration.Tasks.Item(ltaskid);

                if (lservertask != null)
                {
                    PropertyGrid.SelectedObject = lservertask;
                    return;
                }
            }
            else
            {
                //No task is selected, so clear the property grid UI
                PropertyGrid.SelectedObject = null;
            }
        }

        private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            //If executed on selected item execution order changes, the
            //new setting is ignored. Instead, use the buttons to move
            //the tasks up and down tasks in the list.

            string litemstring = "";
            // Only the properties used as row names in AddItemToTaskList trigger a text update;
            // labels are compared lower-cased. For example, "Prefix: 3" with Description changed
            // to "Main" becomes "Prefix: Main".
            char[] separatorchar = new char[]{':'};

            //Change the description displayed in the UI to match that in the property grid
            if (e.ChangedItem.Label.ToLower() == "description" 
                || e.ChangedItem.Label.ToLower() == "alias" 
                || e.ChangedItem.Label.ToLower() == "testid"
                || e.ChangedItem.Label.ToLower() == "scriptid"
                || e.ChangedItem.Label.ToLower() == "applicationpoolid")
            {
                if (TaskList.SelectedItems.Count > 0)
                {
                    //Get the task type display name from the ui
                    litemstring = TaskList.SelectedItems[0].Text;

                    //Replace the displayed name for server and file
                    litemstring = litemstring.Split(separatorchar)[0];
                    litemstring += ": " + e.ChangedItem.Value.ToString();

                    //Set the displayed text
                    TaskList.SelectedItems[0].Text = litemstring;
                }
            }
        }


        private void SortTaskList(int _sortColumn, System.Windows.Forms.SortOrder _sortOrder)
        {
            try
            {
                // Recreates the sorter if it was never built, so sorting still works if this runs
                // before InitializeMe.
                if (loColumnSorter == null)
                {
                    loColumnSorter = new ListViewColumnSorter(true);
                }
                loColumnSorter.SortColumn = _sortColumn;
                loColumnSorter.Order = _sortOrder;
                // Reattaches the sorter, which RefreshTasksListOnFormLoad removes from the
                // ListView while filling it.
                TaskList.ListViewItemSorter = loColumnSorter;
                TaskList.Sort();

            }
            catch (Exception)
            {
            }
        }


        #endregion


        #region TOOLSTRIP NAVIGATION ICON CLICK EVENTS


        private void toolStrip_Next_Click(object sender, EventArgs e)
        {
            // Next submits whatever mode the host set in CurrentActionMode.
            OnFormSubmitEvent(CurrentActionMode, null, null);
        }

        private void toolStrip_Back_Click(object sender, EventArgs e)
        {
            Hashtable ldata = null;

            try
            {
                string lunsavedwarning = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 48);
                string ltitlebar = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);

                //Only check when coming from the new server details page
                if (CurrentActionMode == ActionRequestType.takeNewWebServerDetails)
                {
                    //This dialog must not be declared Modal or an error occurs upon conrol navigation
                    if (MessageBox.Show(lunsavedwarning, ltitlebar, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        // Answering No sends this server's ID under the "data" key, the same key
                        // ProcessHostMessage reads. Any other answer, or any other mode, sends
                        // null data.
                        ldata = new System.Collections.Hashtable(1);
                        ldata.Add("data", WebServerConfiguration.ServerID);
                    }
                }


                // Cancel is raised in every case; the prompt only decides whether data goes with
                // it.
                OnFormCancelEvent(CurrentActionMode, null, ldata);
            }
            catch (Exception)
            {
            }
        }

        private void toolStripButton_FileStructureConfig_Click(object sender, EventArgs e)
        {
            LaunchFileManager();
        }

        #endregion


        #region ICONS

        private void LaunchFileManager()
        {
            try
            {
                // The file manager receives the trimmed name currently in the box, which may not
                // yet be stored in the configuration, and the configuration's FileStructure
                // object. It is shown modally, owned by this control.
                FileManager lFileManagerForm = new FileManager("", txtServerName.Text.Trim());
                lFileManagerForm.FileStructure = WebServerConfiguration.FileStructure;
                lFileManagerForm.ShowDialog(this);
            }
            catch (Exception)
            { }
        }

        private void SetUserInstructions()
        {
            string linstructionprompt = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 46);

            //This control is not modal to allow the user to view & copy data
            WebServerConfiguration.UserInstructions = ZHelperRoutines.GetUserInput("Set User Instructions", linstructionprompt, WebServerConfiguration.UserInstructions, true);
        }

        private void toolStripButton_UserInstructions_Click(object sender, EventArgs e)
        {
            SetUserInstructions();
        }

        private void toolStrip_Back_VisibleChanged(object sender, EventArgs e)
        {
            // The separator follows the button's visibility, so hiding Back also hides its
            // separator.
            toolStripSeparator_PostBack.Visible = toolStrip_Back.Visible;
        }

        private void toolStrip_Next_VisibleChanged(object sender, EventArgs e)
        {
            // The separator follows the button's visibility, so hiding Next in CurrentActionMode
            // also hides its separator.
            toolStripSeparator_BeforeNext.Visible = toolStrip_Next.Visible;
        }

        private void toolStripButton_Home_Click(object sender, EventArgs e)
        {
            OnFormSubmitEvent(ActionRequestType.navigateToDefaultView, null, null);
        }

        #endregion

        private void txtServerName_Leave(object sender, EventArgs e)
        {
            UpdateServerName();
        }

        private void UpdateServerName()
        {
            try
            {
                //Use current entry if changed
                if (WebServerConfiguration.ServerName.Length > 0
                    && txtServerName.Text.Trim().Length == 0)
                {
                    txtServerName.Text = "undefined";
                }

                //Use current entry if new or if edited
                WebServerConfiguration.ServerName = txtServerName.Text;
            }
            catch (Exception)
            { }
        }


        private void txtServerName_TextChanged(object sender, EventArgs e)
        {
            // Blank text is ignored while typing, so clearing the box does not wipe the stored
            // name. txtServerName_Leave and txtServerName_Validating handle the blank case.
            if (txtServerName.Text.Trim().Length > 0)
            {
                UpdateServerName();
            }
        }
    }



}
