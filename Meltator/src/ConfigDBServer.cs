/*
 * Edits one DBServer object held in DBServerConfiguration: its server name, connection string,
 * user instructions and an ordered list of deployment tasks. The host assigns
 * DBServerConfiguration and CurrentActionMode before the control loads, and Load fills the text
 * boxes, the task-type combo and TaskList from that object. The add, move and remove buttons
 * change DBServerConfiguration.Tasks first and then mirror the change in TaskList. Each row's Tag
 * holds the task ID used to look the task up again, and subitem 1 holds its execution order, which
 * is the sort key. The PropertyGrid edits the selected task object directly, and navigation is
 * reported to the host through the two events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Meltator
{
    public partial class ConfigDBServer : UserControl
    {
        /// <summary>
        /// Raised by Next, by the Home button, and from ProcessHostMessage when the host reports
        /// that this server was deleted.
        /// </summary>
        public event ActionRequest OnFormSubmitEvent;
        /// <summary>
        /// Raised only by the Back button, carrying the current action mode.
        /// </summary>
        public event ActionRequest OnFormCancelEvent;

        /// <summary>
        /// The object every handler writes into directly, keystroke by keystroke, so the host sees
        /// edits without any explicit save step.
        /// </summary>
        private DBServer loDBServer;
        /// <summary>
        /// Decides whether Back asks for confirmation and whether Next is shown.
        /// </summary>
        private ActionRequestType lCurrentActionMode;
        /// <summary>
        /// Comparer installed on TaskList; it is created on load and recreated by SortTaskList if
        /// it is missing.
        /// </summary>
        private ListViewColumnSorter loColumnSorter;

        #region "PROPERTIES"
        public DBServer DBServerConfiguration
        {
            get { return loDBServer; }
            set { loDBServer = value; }
        }
        public  ActionRequestType CurrentActionMode
        {
            get { return lCurrentActionMode; }
            set
            {
                lCurrentActionMode = value;
                // Only hides Next; assigning any other mode afterwards does not make it visible
                // again.
                if (value == ActionRequestType.configureDBServer) { toolStrip_Next.Visible = false; }
            }
        }
        public void SetActionForBackNavigation(ActionRequestType _action)
        {
            // The value is kept on the Back button's Tag.
            toolStrip_Back.Tag = _action;
        }
        #endregion

        #region "CONSTRUCTORS"
        public ConfigDBServer()
        {
            InitializeComponent();
        }
        private void ConfigDBServer_Load(object sender, EventArgs e)
        {
            // Runs at Load rather than in the constructor, so the host has time to assign
            // DBServerConfiguration and CurrentActionMode.
            InitializeMe();
        }
        private void InitializeMe()
        {
            try
            {
                // Fills whatever container the host places this control in.
                this.Dock = DockStyle.Fill;

                loColumnSorter = new ListViewColumnSorter(true);
                TaskList.ListViewItemSorter = loColumnSorter;

                //refresh control with data
                txtServerName.Text = DBServerConfiguration.ServerName;
                // If DBServerConfiguration is still null at this point, these reads throw; the
                // catch below logs the error and the remaining controls stay unfilled.
                txtConnectionString.Text = DBServerConfiguration.SQLConnectionString;
                // The designer's fixed combo entries are discarded and replaced by the three bound
                // entries below.
                cboServerTasks.Items.Clear();
                ArrayList lItems = new ArrayList(); 
                // Each entry pairs an enum name as Key with display text from entries 7, 8 and 9
                // of the DBServerTasks resource group. The first entry added becomes the default
                // selection.
                lItems.Add(new ZPItemWithKeyValue(DBServerTasks.SQLScriptExecution.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.DBServerTasks, 7)));
                lItems.Add(new ZPItemWithKeyValue(DBServerTasks.SQLCommandExecution.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.DBServerTasks, 8)));
                lItems.Add(new ZPItemWithKeyValue(DBServerTasks.WindowsScriptExecution.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.DBServerTasks, 9)));
                cboServerTasks.DataSource = lItems;
                // AddItemToTaskList compares SelectedValue, which is the Key, against the
                // DBServerTasks enum names, so Key must remain the enum name.
                cboServerTasks.DisplayMember = "Value";
                cboServerTasks.ValueMember = "Key";
                RefreshTasksListOnFormLoad();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".InitializeMe", ex);
            }
        }
        /// <summary>
        /// Rebuilds TaskList from the tasks stored in DBServerConfiguration.Tasks.innerList.
        /// </summary>
        private void RefreshTasksListOnFormLoad()
        {
            ServerTask_Abstract loItemToList = null;
            ListViewItem loNewListViewItem = null;
            // The sorter is detached while rows are added so that each Add does not trigger a
            // resort; a single sort is done at the end.
            TaskList.ListViewItemSorter = null;
            TaskList.Items.Clear();
            //LETS POPULATE TASK LIST VIEW CONTROL
            foreach (string loKeyCode in DBServerConfiguration.Tasks.innerList.Keys)
            {
               loItemToList = (ServerTask_Abstract) DBServerConfiguration.Tasks.innerList[loKeyCode];
               // The row text is the prefix, a colon and the description;
               // PropertyGrid_PropertyValueChanged keeps only the text before the first colon when
               // it renames a row.
               loNewListViewItem = new ListViewItem(loItemToList.TaskTypePrefixForUIDisplay + ": " + loItemToList.TaskDescription);
               // The task ID is the key used by move, remove and RefreshPropertyGrid to find the
               // task in the collection.
               loNewListViewItem.Tag = loItemToList.TaskID;
               loNewListViewItem.SubItems.Add(loItemToList.ExecutionOrder.ToString());
               TaskList.Items.Add(loNewListViewItem);
            }
            SortTaskList(1, System.Windows.Forms.SortOrder.Ascending);
        }
        /// <summary>
        /// Sorts TaskList by the given column. Every caller passes column 1, the execution order,
        /// in ascending order.
        /// </summary>
        private void SortTaskList(Int32 _sortColumn, System.Windows.Forms.SortOrder _sortOrder)
        {
            try
            {
                if (loColumnSorter ==  null)
                {
                    loColumnSorter = new ListViewColumnSorter(true);
                }
                loColumnSorter.SortColumn = _sortColumn;
                loColumnSorter.Order = _sortOrder;
                TaskList.ListViewItemSorter = loColumnSorter;
                TaskList.Sort();
            }
            catch (Exception){ }
        }
        #endregion

        private void BCommand_AddServerTask_Click(object sender, EventArgs e)
        {
            try
            {
                AddItemToTaskList();

            }
            catch (Exception ex)
            {
                // This also catches a null SelectedValue or a failed cast inside
                // AddItemToTaskList, which are logged instead of shown to the user.
                ZHelperRoutines.LogError(this.Name + ".BCommand_AddServerTask_Click", ex);
            }
        }
        /// <summary>
        /// Creates a task of the type selected in the combo, gives it the next execution order,
        /// selects it in the grid and adds a matching row to TaskList.
        /// </summary>
        private void AddItemToTaskList()
        {
            Int32 liNextExecutionOrder = 0;
            ServerTask_ScriptExecution loScriptTask = null;
            ServerTask_SQLScriptExecution loSQLScriptTask = null;
            ServerTask_SQLCommandExecution loSQLCommandTask = null;
            ListViewItem loNewTaskListViewItem = null;
            String lsListViewKeyID = "";
            //assign next highest execution order to task
            liNextExecutionOrder = DBServerConfiguration.Tasks.NewTaskExecutionOrder;
            // A next order below 1 aborts the method before anything is added to the collection or
            // the list.
            if (liNextExecutionOrder < 1) {return; }
            //NOW ADD NEW TASK
            if (cboServerTasks.SelectedValue.ToString() == DBServerTasks.WindowsScriptExecution.ToString())
            {
                loScriptTask = (ServerTask_ScriptExecution)DBServerConfiguration.Tasks.Add(DBServerTasks.WindowsScriptExecution);
                //assign next highest execution order to task
                loScriptTask.ExecutionOrder = liNextExecutionOrder;
                lsListViewKeyID = loScriptTask.TaskID;
                PropertyGrid.SelectedObject = loScriptTask;
                // A blank ScriptID gets a default name built from Tasks.Count read after the Add
                // call; for example, a count of 3 gives "Script_3".
                if (loScriptTask.ScriptID.Trim().Length == 0)
                {
                    loScriptTask.ScriptID = "Script_" + DBServerConfiguration.Tasks.Count.ToString();
                }
                // The row prefix comes from the combo's display text, whereas a reload builds it
                // from TaskTypePrefixForUIDisplay.
                loNewTaskListViewItem = new ListViewItem(cboServerTasks.Text + ": " + loScriptTask.ScriptID);
            }
            else if (cboServerTasks.SelectedValue.ToString() == DBServerTasks.SQLScriptExecution.ToString())
            {
                loSQLScriptTask = (ServerTask_SQLScriptExecution)DBServerConfiguration.Tasks.Add(DBServerTasks.SQLScriptExecution);
                //assign next highest execution order to task
                loSQLScriptTask.ExecutionOrder = liNextExecutionOrder;
                lsListViewKeyID = loSQLScriptTask.TaskID;
                PropertyGrid.SelectedObject = loSQLScriptTask;
                if (loSQLScriptTask.ScriptID.Trim().Length == 0)
                {
                    loSQLScriptTask.ScriptID = "SQLScript_" + DBServerConfiguration.Tasks.Count.ToString();
                }
                loNewTaskListViewItem = new ListViewItem(cboServerTasks.Text + ": " + loSQLScriptTask.ScriptID);
            }
            else if (cboServerTasks.SelectedValue.ToString() == DBServerTasks.SQLCommandExecution.ToString())
            {
                loSQLCommandTask = (ServerTask_SQLCommandExecution)DBServerConfiguration.Tasks.Add(DBServerTasks.SQLCommandExecution);
                //assign next highest execution order to task
                loSQLCommandTask.ExecutionOrder = liNextExecutionOrder;
                lsListViewKeyID = loSQLCommandTask.TaskID;
                PropertyGrid.SelectedObject = loSQLCommandTask;
                if (loSQLCommandTask.CommandID.Trim().Length == 0)
                {
                    loSQLCommandTask.CommandID = "SQLCommand_" + DBServerConfiguration.Tasks.Count.ToString();
                }
                loNewTaskListViewItem = new ListViewItem(cboServerTasks.Text + ": " + loSQLCommandTask.CommandID);
            }

            //LETS ADD ITEM TO LIST
            if (loNewTaskListViewItem != null)
            {
                // Same Tag and subitem layout as RefreshTasksListOnFormLoad, so later lookups and
                // sorting treat new rows and loaded rows alike.
                loNewTaskListViewItem.Tag = lsListViewKeyID;
                loNewTaskListViewItem.SubItems.Add(liNextExecutionOrder.ToString());
                TaskList.Items.Add(loNewTaskListViewItem);
                SortTaskList(1, System.Windows.Forms.SortOrder.Ascending);
                // Selecting the row raises SelectedIndexChanged, which points the grid at the same
                // task. Focus then moves to the grid so the user can edit the task at once.
                loNewTaskListViewItem.Selected = true;
                this.ActiveControl = PropertyGrid;
            }
        }

        /// <summary>
        /// Swaps execution orders with the row directly above in sorted order, then resorts. For
        /// example, a selected row at index 2 with order 5 and the row above with order 3 become 3
        /// and 5, and after the sort the selected row sits at index 1.
        /// </summary>
        private void BCommand_MoveTaskUp_Click(object sender, EventArgs e)
        {
            Int32 liSelectedIndex = 0;
            String lsKeyID = "";
            Int32 liExecutionOrder = 0;
            ServerTask_Abstract loItem_1 = null;
            ServerTask_Abstract loItem_2 = null;
            //MOVE SELECTED ITEM UP
            try
            {
                if (TaskList.SelectedItems.Count == 0) { return; }
                liSelectedIndex = TaskList.SelectedItems[0].Index;
                // The top row has nothing above it, so clicking is a no-op.
                if (liSelectedIndex == 0) { return; }
                //get item for key
                lsKeyID = TaskList.SelectedItems[0].Tag.ToString();
                loItem_1 = (ServerTask_Abstract)DBServerConfiguration.Tasks.Item(lsKeyID);
                //get item above it
                lsKeyID = TaskList.Items[liSelectedIndex - 1].Tag.ToString();
                loItem_2 = (ServerTask_Abstract)DBServerConfiguration.Tasks.Item(lsKeyID);
                // Returns without changing anything if either ID is not found in the collection.
                if (loItem_2 == null || loItem_1 == null) { return; }
                //swap execution orders
                liExecutionOrder = loItem_1.ExecutionOrder;
                loItem_1.ExecutionOrder = loItem_2.ExecutionOrder;
                loItem_2.ExecutionOrder = liExecutionOrder;
                //update list to show changed exection order
                TaskList.Items[liSelectedIndex].SubItems[1].Text = loItem_1.ExecutionOrder.ToString();
                TaskList.Items[liSelectedIndex - 1].SubItems[1].Text = loItem_2.ExecutionOrder.ToString();
                //RESORT LIST ON EXECUTION ORDER
                SortTaskList(1, System.Windows.Forms.SortOrder.Ascending);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskUp_Click", ex);
            }
            finally
            {
                loItem_1 = null;
                loItem_2 = null;
            }
        }
        /// <summary>
        /// Mirror of BCommand_MoveTaskUp_Click: swaps execution orders with the row directly below,
        /// then resorts.
        /// </summary>
        private void BCommand_MoveTaskDown_Click(object sender, EventArgs e)
        {
            Int32 liSelectedIndex = 0;
            String lsKeyID = "";
            Int32 liExecutionOrder = 0;
            ServerTask_Abstract loItem_1 = null;
            ServerTask_Abstract loItem_2 = null;
            try
            {
                if (TaskList.SelectedItems.Count == 0) { return; }
                liSelectedIndex = TaskList.SelectedItems[0].Index;
                // The last row has nothing below it, so clicking is a no-op.
                if (liSelectedIndex + 1 == TaskList.Items.Count) { return; }
                //get item for key
                lsKeyID = TaskList.SelectedItems[0].Tag.ToString();
                loItem_1 = (ServerTask_Abstract)DBServerConfiguration.Tasks.Item(lsKeyID);
                //get item below it
                lsKeyID = TaskList.Items[liSelectedIndex + 1].Tag.ToString();
                loItem_2 = (ServerTask_Abstract)DBServerConfiguration.Tasks.Item(lsKeyID);
                if (loItem_2 == null && loItem_1 == null) { return; }
                //switch execution orders
                liExecutionOrder = loItem_1.ExecutionOrder;
                loItem_1.ExecutionOrder = loItem_2.ExecutionOrder;
                loItem_2.ExecutionOrder = liExecutionOrder;
                TaskList.Items[liSelectedIndex].SubItems[1].Text = loItem_1.ExecutionOrder.ToString();
                TaskList.Items[liSelectedIndex + 1].SubItems[1].Text = loItem_2.ExecutionOrder.ToString();
                //RESORT LIST ON EXECUTION ORDER
                SortTaskList(1, System.Windows.Forms.SortOrder.Ascending);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskDown_Click", ex);
            }
            finally
            {
                loItem_1 = null;
                loItem_2 = null;
            }
        }

        /// <summary>
        /// Removes the selected task from the collection and then its row. A blank Tag skips both
        /// steps, and the remaining tasks keep their execution orders unchanged.
        /// </summary>
        private void BCommand_RemoveServerTask_Click(object sender, EventArgs e)
        {
            Int32 liSelectedIndex = 0;
            String lsKeyID = "";
            try
            {
                if(TaskList.SelectedItems.Count == 0) {return;}
                liSelectedIndex = TaskList.SelectedItems[0].Index;
                lsKeyID = ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
                if (lsKeyID.Trim().Length > 0)
                {
                    //lets remove item from task collection
                    DBServerConfiguration.Tasks.Remove(lsKeyID);
                    //let's visualize changes on task list
                    TaskList.Items.RemoveAt(liSelectedIndex);
                }

            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_RemoveServerTask_Click", ex);
            }
        }

        private void TaskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPropertyGrid();
        }
        /// <summary>
        /// Points the grid at the task of the selected row. If the ID is not found, the grid keeps
        /// its previous object; if nothing is selected, the grid is cleared.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            String lsKeyID = "";
            object loSelectedObject = null;
            if (TaskList.SelectedItems.Count > 0)
            {
                lsKeyID = ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
                loSelectedObject = DBServerConfiguration.Tasks.Item(lsKeyID);

                if (loSelectedObject != null)
                {
                    PropertyGrid.SelectedObject = loSelectedObject;
                }
            }
            else { PropertyGrid.SelectedObject = null; }

        }
        /// <summary>
        /// Keeps the row text in step when ScriptID or CommandID is edited in the grid. For
        /// example, "SQL Script: SQLScript_2" renamed to Init becomes "SQL Script: Init".
        /// </summary>
        private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            String lsSelItemText = "";
            char[] lsSplitArray = { ':' }; 
            // Matches the property label case-insensitively; edits to any other property leave the
            // row text untouched.
            if (e.ChangedItem.Label.ToLower() == "scriptid" || e.ChangedItem.Label.ToLower() == "commandid")
            {
                if (TaskList.SelectedItems.Count > 0)
                {
                    lsSelItemText = TaskList.SelectedItems[0].Text;
                    // Only the text before the first colon survives, so a prefix that itself
                    // contained a colon would be shortened.
                    lsSelItemText = lsSelItemText.Split(lsSplitArray)[0];
                    lsSelItemText = lsSelItemText + ": " + e.ChangedItem.Value.ToString();
                    TaskList.SelectedItems[0].Text = lsSelItemText;
                }
            }
        }

        #region "LINK NAVIGATION AND VISIBILITY CONTROL"
        /// <summary>
        /// Each separator follows the visibility of its neighbouring navigation button so that no
        /// separator is left standing alone.
        /// </summary>
        private void toolStrip_Back_VisibleChanged(object sender, EventArgs e)
        {
            toolStripSeparator_PostBack.Visible = toolStrip_Back.Visible;
        }
        private void toolStrip_Next_VisibleChanged(object sender, EventArgs e)
        {
            toolStripSeparator_BeforeNext.Visible = toolStrip_Next.Visible;
        }
        /// <summary>
        /// Asks for confirmation only in takeNewDBServerDetails mode. Answering No puts the
        /// ServerID under the key "data"; answering Yes, or being in any other mode, sends null
        /// data. The cancel event is raised in every case.
        /// </summary>
        private void toolStrip_Back_Click(object sender, EventArgs e)
        {
            Hashtable loMsgData = null;
            try
            {
                //LOAD POPUP QUESTION
                string lsMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 48);
                string lsCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);
                
                //ONLY PROMPT WHEN TAKING NEW SERVER DETAILS
                if (CurrentActionMode == ActionRequestType.takeNewDBServerDetails)
                {
                    if (MessageBox.Show(lsMessage, lsCaption, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        loMsgData = new Hashtable(1);
                        loMsgData.Add("data", DBServerConfiguration.ServerID);
                    }
                }
                //specific event caught by listening host
                OnFormCancelEvent(this.CurrentActionMode, null, loMsgData);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reports the current mode to the host with no data attached.
        /// </summary>
        private void toolStrip_Next_Click(object sender, EventArgs e)
        {
            OnFormSubmitEvent(this.CurrentActionMode, null, null);
        }

        /// <summary>
        /// Opens an input prompt using resource text 46 as its content and the current instructions
        /// as the starting value; the value returned replaces UserInstructions.
        /// </summary>
        private void toolStripButton_UserInstructions_Click(object sender, EventArgs e)
        {
            String lsContent = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 46);
            DBServerConfiguration.UserInstructions =  ZHelperRoutines.GetUserInput("Set User Instructions", lsContent, DBServerConfiguration.UserInstructions, true);
        }
        private void toolStripButton_GoHome_Click(object sender, EventArgs e)
        {
            //tell host to navigate to the default view
            OnFormSubmitEvent(ActionRequestType.navigateToDefaultView, null,  null);
        }
        /// <summary>
        /// Handles messages from the host. Only deleteDBServer is acted on: when the ID under
        /// "data" equals this server's ID, the control asks the host to go to the default view.
        /// Errors are swallowed.
        /// </summary>
        internal void ProcessHostMessage(ActionRequestType _message, Hashtable _data)
        {
            String lsIDServer = "";
            try
            {
                if (_data != null)
                {
                    if (_data.ContainsKey("data")) { lsIDServer = ZHelperRoutines.NullObjToString(_data["data"]); }
                }

                if (_message == ActionRequestType.deleteDBServer)
                {
                    if (lsIDServer == DBServerConfiguration.ServerID)
                    {
                        //tell host we want to get out of this form at once
                        OnFormSubmitEvent(ActionRequestType.navigateToDefaultView, null, null);
                    }

                }
            }
            catch (Exception) { }
        }

        #endregion

        private void txtConnectionString_TextChanged(object sender, EventArgs e)
        {
            // Writes the trimmed text into the model on every keystroke, so an untrimmed value
            // never reaches it.
            DBServerConfiguration.SQLConnectionString = txtConnectionString.Text.Trim();
        }

        private void txtServerName_Leave(object sender, EventArgs e)
        {
            UpdateServerName();
        }
        /// <summary>
        /// If the model already has a name and the box is blank, the box is set to "undefined"
        /// before copying, so a name once set is never cleared back to empty. Setting Text raises
        /// TextChanged, which calls this method again with a non-blank value.
        /// </summary>
        private void UpdateServerName()
        {
            try
            {
                if (DBServerConfiguration.ServerName.Length > 0 && txtServerName.Text.Trim().Length == 0) { txtServerName.Text = "undefined"; }
                DBServerConfiguration.ServerName = txtServerName.Text;
            }
            catch (Exception){ }
        }
        /// <summary>
        /// Blank text is not pushed while typing; the Leave and Validating handlers deal with a
        /// blank box when focus moves.
        /// </summary>
        private void txtServerName_TextChanged(object sender, EventArgs e)
        {
            if (txtServerName.Text.Trim().Length > 0) { UpdateServerName(); }
        }

        /// <summary>
        /// Runs after Leave. A box that is still blank is refilled from the model's name, and
        /// e.Cancel is never set, so focus is always allowed to move.
        /// </summary>
        private void txtServerName_Validating(object sender, CancelEventArgs e)
        {
            string lsMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 47);
            string lsCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);
            if (txtServerName.Text.Trim().Length == 0)
            {
                txtServerName.Text = DBServerConfiguration.ServerName;
            }
        }
    }
}
