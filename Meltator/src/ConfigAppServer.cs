/*
 * A WinForms control for editing one application server's configuration: its name, its ordered
 * deployment tasks, its file structure and its user instructions. The host must set
 * AppServerConfiguration, and usually CurrentActionMode, before Load runs, because InitializeMe
 * fills the task combo and the list from that object. Each list item keeps its task ID in Tag and
 * its execution order as text in subitem 1, which is the sort column. Moving an item swaps
 * ExecutionOrder with its neighbour and re-sorts, and selecting an item shows its task in the
 * property grid. Toolbar buttons tell the host to navigate by raising OnFormSubmitEvent or
 * OnFormCancelEvent, and ProcessHostMessage returns to the default view when the host reports this
 * server deleted.
 */
namespace Meltator
{
	using System;
	using System.Configuration;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;

	/// <summary>
	/// Summary description for ConfigAppServer.
	/// </summary>
	public class ConfigAppServer : UserControl
	{
		#region PrivateMembers
		/// <summary>
		/// Subscribe to this event to be notified whenever the form is submitted.
		/// </summary>
		public event ActionRequest OnFormSubmitEvent;

		/// <summary>
		/// Subscribe to this event to be notified whenever the form is canceled.
		/// </summary>
		public event ActionRequest OnFormCancelEvent;

		/// <summary>
		/// The server being edited. Every handler reaches it through AppServerConfiguration, so if
		/// it is still null at Load, InitializeMe throws on ServerName and its catch only logs the
		/// error.
		/// </summary>
		private AppServer				loAppServer				= null;

		/// <summary>
		/// Only the property setter hides Next, so this initial value alone leaves the Next button
		/// visible.
		/// </summary>
		private ActionRequestType		lCurrentActionMode		= ActionRequestType.configureAppServer;

		/// <summary>
		/// Used to sort task list items.
		/// </summary>
		private ListViewColumnSorter loColumnSorter = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PropertyGrid PropertyGrid;
		private System.Windows.Forms.Button BCommand_RemoveServerTask;
		private System.Windows.Forms.Button BCommand_MoveTaskDown;
		private System.Windows.Forms.Button BCommand_MoveTaskUp;
		private System.Windows.Forms.ListView TaskList;
		private System.Windows.Forms.ColumnHeader ColHeader_Tasks;
		private System.Windows.Forms.ColumnHeader ColHeader_ExecutionOrder;
		private System.Windows.Forms.Button BCommand_AddServerTask;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboServerTasks;
		private System.Windows.Forms.TextBox txtServerName;
		private System.Windows.Forms.Label lblAppName;
		private System.Windows.Forms.ColumnHeader ColHeader_Task;
		private System.Windows.Forms.ToolStrip toolStripNavigationLinks;
		private System.Windows.Forms.ToolStripButton toolStrip_Back;
		private System.Windows.Forms.ToolStripButton toolStrip_Next;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_PostBack;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_BeforeNext;
		private System.Windows.Forms.ToolStrip toolStrip_ServerOptions;
		private System.Windows.Forms.ToolStripButton toolStripButton_FileStructureConfig;
		private System.Windows.Forms.ToolStripButton toolStripButton_UserInstructions;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButton_GoHome;
		#endregion PrivateMembers

		#region PublicProperties

		/// <summary>
		/// Provides access to an instance of AppServer.
		/// </summary>
		/// <remarks>When the active action is add server, the value is new, so created the
		/// chained instance of AppServer. When the active action is modify, the value is
		/// that of the currently selected server display in a slave grid.</remarks>
		public AppServer AppServerConfiguration
		{
			get { return loAppServer; }
			set { loAppServer = value; }
		}

		/// <summary>
		/// Local copy of form action code inherited from the deployment manager's form.
		/// </summary>
		public ActionRequestType CurrentActionMode
		{
			get { return lCurrentActionMode; }
			set
			{
				lCurrentActionMode	= value;

				// Only hides Next. Setting another mode later does not show it again.
				if (value == ActionRequestType.configureAppServer)
				{
					toolStrip_Next.Visible		= false;
				}
			}
		}


		/// <summary>
		/// Called via main form's navigation buttons.
		/// </summary>
		/// <param name="_action"></param>
		/// <remarks>Must be called after CurrentActionMode has been set.</remarks>
		public void SetActionForBackNavigation(ActionRequestType _action)
		{
			// Stored on the Back button; toolStrip_Back_Click raises its event with
			// CurrentActionMode rather than this Tag.
			this.toolStrip_Back.Tag		= _action;
		}

		#endregion PublicProperties
		
		
		#region ClassConstruction
		
		/// <summary>
		/// Standard class construction method.
		/// </summary>
		public ConfigAppServer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs after the host has had its chance to set AppServerConfiguration and
		/// CurrentActionMode.
		/// </summary>
		private void ConfigAppServer_Load(object sender, EventArgs e)
		{
			InitializeMe();
		}

		private void InitializeMe()
		{
			try
			{
				this.Dock = DockStyle.Fill;

				// The same sorter instance is reused by SortTaskList for every later re-sort.
				loColumnSorter = new ListViewColumnSorter(true);
				TaskList.ListViewItemSorter = loColumnSorter;

				txtServerName.Text		= AppServerConfiguration.ServerName;
				// Drops the placeholder strings added in InitializeComponent before the list below
				// is bound.
				cboServerTasks.Items.Clear();

				ArrayList laTasks	= new ArrayList();

				// Only one choice is offered: its key is the enum name and its display text comes
				// from the resource group.
				laTasks.Add
				(new ZPItemWithKeyValue
				(AppServerTasks.ScriptExecution.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.WebServerTasks, 5)));

				this.cboServerTasks.DataSource		= laTasks;

				// With these members, SelectedValue yields the enum name, which AddItemToTaskList
				// compares against.
				this.cboServerTasks.DisplayMember	= "Value";
				this.cboServerTasks.ValueMember		= "Key";

				RefreshTasksListOnFormLoad();
			}
			catch(Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".InitializeMe", ex);
			}
		}
		#endregion ClassConstruction

		#region TaskMethods

		private void RefreshTasksListOnFormLoad()
		{
			ServerTask_Abstract laTask			= null;
			ListViewItem loLVI					= null;

			// While the sorter is null, the designer's Sorting setting orders items by text; the
			// SortTaskList call at the end reorders them by execution order.
			TaskList.ListViewItemSorter			= null;
			TaskList.Items.Clear();

			// Keys are task IDs, the same IDs later passed to Tasks.Item and Tasks.Remove. The
			// loop order does not matter because the list is sorted afterwards.
			foreach(string lcKey in AppServerConfiguration.Tasks.innerList.Keys)
			{
				laTask		= (ServerTask_Abstract)AppServerConfiguration.Tasks.innerList[lcKey];

				loLVI		= new ListViewItem(laTask.TaskTypePrefixForUIDisplay + ": " + laTask.TaskDescription);
				loLVI.Tag	= laTask.TaskID;

				// Only one column header is added to the list, so this subitem is not displayed;
				// it still serves as the sort key.
				loLVI.SubItems.Add(laTask.ExecutionOrder.ToString());
				TaskList.Items.Add(loLVI);
			}

			SortTaskList(1, SortOrder.Ascending);
		}

		/// <summary>
		/// Adds a new item to the list of tasks to be performed by the server to be managed
		/// including creating a new task.
		/// </summary>
		/// <param name="sender">Always the sender.</param>
		/// <param name="e">Always the event arguments.</param>
		private void BCommand_AddServerTask_Click(object sender, EventArgs e)
		{
			try
			{
				AddItemToTaskList();
			}
			catch(Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".BCommand_AddServerTask_Click", ex);
			}
		}

		private void AddItemToTaskList()
		{
			ServerTask_ScriptExecution laSET			= null;
			ListViewItem								loLVI				= null;
			string										lcNewKey			= "";

			// A value below 1 makes the whole add a no-op.
			int ln_NewTaskExecutionOrder				= AppServerConfiguration.Tasks.NewTaskExecutionOrder;

			if(ln_NewTaskExecutionOrder < 1)
			{
				return;
			}

			// If the combo has no selection, SelectedValue is null, and the resulting exception is
			// logged by the click handler.
			if(cboServerTasks.SelectedValue.ToString() == AppServerTasks.ScriptExecution.ToString())
			{
				laSET						= (ServerTask_ScriptExecution)AppServerConfiguration.Tasks.Add(AppServerTasks.ScriptExecution);
				laSET.ExecutionOrder		= ln_NewTaskExecutionOrder;

				lcNewKey					= laSET.TaskID;

				// Shows the new task at once; selecting its list item later points the grid at the
				// same task again.
				PropertyGrid.SelectedObject	= laSET;

				// Count already includes the task added above, so with two existing tasks a blank
				// ID becomes Script_3.
				if(laSET.ScriptID.Trim().Length == 0)
				{
					laSET.ScriptID			= "Script_" + AppServerConfiguration.Tasks.Count.ToString();
				}

				loLVI						= new ListViewItem(cboServerTasks.Text + ": " + laSET.ScriptID);
			}

			// For any other combo key, no task is created and loLVI stays null, so nothing
			// changes.
			if(loLVI != null)
			{
				loLVI.Tag					= lcNewKey;

				loLVI.SubItems.Add(ln_NewTaskExecutionOrder.ToString());

				TaskList.Items.Add(loLVI);
				SortTaskList(1, SortOrder.Ascending);

				// Selecting raises SelectedIndexChanged, and focus moves to the grid so the new
				// task can be edited straight away.
				loLVI.Selected				= true;
				this.ActiveControl			= PropertyGrid;
			}
		}



		/// <summary>
		/// Move the selected item up in the list of tasks to be performed so
		/// that it is run earlier.
		/// </summary>
		/// <param name="sender">Always the sender.</param>
		/// <param name="e">Always the event arguments.</param>
		private void BCommand_MoveTaskUp_Click(object sender, EventArgs e)
		{
			int											ln_CurrentTaskIndex	= 0;
			string										lc_SelectedTaskID	= "";
			int											ln_Temp				= 0;
			ServerTask_Abstract							laCurSTask			= null;
			ServerTask_Abstract							laPrevSTask			= null;

			try
			{
				// Relies on the list being sorted by execution order, so the item one row above is
				// the task that runs just before.
				if(TaskList.SelectedItems.Count == 0) {return;}

				ln_CurrentTaskIndex						= TaskList.SelectedItems[0].Index;
				if(ln_CurrentTaskIndex == 0) {return;}

				lc_SelectedTaskID						= TaskList.SelectedItems[0].Tag.ToString();
				laCurSTask								= (ServerTask_Abstract)AppServerConfiguration.Tasks.Item(lc_SelectedTaskID);

				lc_SelectedTaskID						= TaskList.Items[ln_CurrentTaskIndex - 1].Tag.ToString();

				laPrevSTask								= (ServerTask_Abstract)AppServerConfiguration.Tasks.Item(lc_SelectedTaskID);

				// If either ID is missing from the collection, neither order changes.
				if(laPrevSTask == null || laCurSTask == null) {return;}

				// Example: selected row 2 has order 3 and row 1 has order 2. After the swap they
				// hold 2 and 3, and the re-sort moves the selection to row 1.
				ln_Temp									= laCurSTask.ExecutionOrder;
				laCurSTask.ExecutionOrder				= laPrevSTask.ExecutionOrder;
				laPrevSTask.ExecutionOrder				= ln_Temp;

				// Subitem text must be updated before sorting, because the sort reads this text,
				// not the task objects.
				TaskList.Items[ln_CurrentTaskIndex].SubItems[1].Text		= laCurSTask.ExecutionOrder.ToString();
				TaskList.Items[ln_CurrentTaskIndex - 1].SubItems[1].Text	= laPrevSTask.ExecutionOrder.ToString();

				SortTaskList(1, SortOrder.Ascending);
			}
			catch(Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskUp_Click", ex);
			}
			finally
			{
				laCurSTask			= null;
				laPrevSTask			= null;
			}
		}

		/// <summary>
		/// Move the selected item down in the list of tasks to be performed so
		/// that it is run later.
		/// </summary>
		/// <param name="sender">Always the sender.</param>
		/// <param name="e">Always the event arguments.</param>
		private void BCommand_MoveTaskDown_Click(object sender, EventArgs e)
		{
			int											ln_CurrentTaskIndex	= 0;
			string										lc_SelectedTaskID	= "";
			int											ln_Temp				= 0;
			ServerTask_Abstract							laCurSTask			= null;
			ServerTask_Abstract							laNextSTask			= null;

			try
			{
				if(TaskList.SelectedItems.Count == 0) {return;}

				ln_CurrentTaskIndex						= TaskList.SelectedItems[0].Index;
				// The last row has no successor to swap with.
				if(ln_CurrentTaskIndex + 1 == TaskList.Items.Count) {return;}

				lc_SelectedTaskID						= TaskList.SelectedItems[0].Tag.ToString();
				laCurSTask								= (ServerTask_Abstract)AppServerConfiguration.Tasks.Item(lc_SelectedTaskID);

				lc_SelectedTaskID						= TaskList.Items[ln_CurrentTaskIndex + 1].Tag.ToString();

				laNextSTask								= (ServerTask_Abstract)AppServerConfiguration.Tasks.Item(lc_SelectedTaskID);

				if(laNextSTask == null || laCurSTask == null) {return;}

				ln_Temp									= laCurSTask.ExecutionOrder;
				laCurSTask.ExecutionOrder				= laNextSTask.ExecutionOrder;
				laNextSTask.ExecutionOrder				= ln_Temp;

				TaskList.Items[ln_CurrentTaskIndex].SubItems[1].Text		= laCurSTask.ExecutionOrder.ToString();
				TaskList.Items[ln_CurrentTaskIndex + 1].SubItems[1].Text	= laNextSTask.ExecutionOrder.ToString();

				SortTaskList(1, SortOrder.Ascending);
			}
			catch(Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".BCommand_MoveTaskDown_Click", ex);
			}
			finally
			{
				laCurSTask			= null;
				laNextSTask			= null;
			}
		}

		/// <summary>
		/// Remove the selected item from the list of tasks to be performed including freeing up any memory.
		/// </summary>
		/// <param name="sender">Always the sender.</param>
		/// <param name="e">Always the event arguments.</param>
		private void BCommand_RemoveServerTask_Click(object sender, EventArgs e)
		{
			int ln_CurrentTaskIndex							= 0;
			string lc_SelectedTaskID						= "";

			try
			{
				if(TaskList.SelectedItems.Count == 0) {return;}

				ln_CurrentTaskIndex							= TaskList.SelectedItems[0].Index;
				// A null Tag becomes an empty ID, and the removal is skipped.
				lc_SelectedTaskID							= ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);

				if(lc_SelectedTaskID.Trim().Length > 0)
				{
					// The other tasks keep their execution orders as they are. Removing the
					// selected row changes the selection, which runs RefreshPropertyGrid.
					AppServerConfiguration.Tasks.Remove(lc_SelectedTaskID);
					TaskList.Items.RemoveAt(ln_CurrentTaskIndex);
				}
			}
			catch(Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".BCommand_RemoveServerTask_Click", ex);
			}
		}
		#endregion TaskMethods

		#region FormStateSetup

		private void txtServerName_Validating(object sender, CancelEventArgs e)
		{
			string lcMsg							= ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 47);
			string lcTitle							= ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);

			// A blank name is replaced by the stored one. e.Cancel is never set, so focus is still
			// allowed to leave.
			if(txtServerName.Text.Trim().Length == 0)
			{
				txtServerName.Text					= AppServerConfiguration.ServerName;
			}
		}
		#endregion FormStateSetup

		#region LocalEventProxies

		private void TaskList_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshPropertyGrid();
		}

		/// <summary>
		/// Display the task belonging to the selected list item in the property grid
		/// at the right, or clear the grid if nothing is selected.
		/// </summary>
		private void RefreshPropertyGrid()
		{
			string								lcTaskID	= "";
			object								loTask		= null;


			// An item whose ID is not in the collection leaves the grid showing whatever it showed
			// before.
			if(TaskList.SelectedItems.Count > 0)
			{
				lcTaskID			= ZHelperRoutines.NullObjToString(TaskList.SelectedItems[0].Tag);
				loTask				= AppServerConfiguration.Tasks.Item(lcTaskID);
				if(loTask != null)
				{
					PropertyGrid.SelectedObject		= loTask;
				}
			}
			else
			{
				PropertyGrid.SelectedObject			= null;
			}
		}

		/// <summary>
		/// Keep the list view of tasks up-to-date with user's changes in the
		/// property grid - esp. if the user sets the script ID.
		/// </summary>
		/// <param name="s"></param>
		/// <param name="e"></param>
		private void PropertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			string						lc_NewItemName	= "";

			// The label is compared case-insensitively. Only the text before the first colon is
			// kept: "Script Execution: Script_1" with a new value X becomes "Script Execution: X".
			if(e.ChangedItem.Label.ToLower() == "scriptid"
				&& TaskList.SelectedItems.Count > 0)
			{
				lc_NewItemName							= TaskList.SelectedItems[0].Text;
				lc_NewItemName							= lc_NewItemName.Split(':')[0] + ": " + e.ChangedItem.Value.ToString();
				TaskList.SelectedItems[0].Text			= lc_NewItemName;
			}
		}
		#endregion LocalEventProxies

		#region ColumnSort

		private void SortTaskList(int _sortColumn, SortOrder _sortOrder)
		{
			try
			{
				// Covers calls made before InitializeMe has created the sorter. Any sort failure
				// is swallowed.
				if (loColumnSorter == null)
					loColumnSorter = new ListViewColumnSorter(true);

				loColumnSorter.SortColumn = _sortColumn;
				loColumnSorter.Order = _sortOrder;
				TaskList.ListViewItemSorter = loColumnSorter;
				TaskList.Sort();
			}
			catch (Exception)
			{
			}
		}
		#endregion ColumnSort

		#region ToolstripControls
		private void toolStrip_Back_VisibleChanged(object sender, System.EventArgs e)
		{
			// Keeps the separator in step with the Back button's visibility.
			this.toolStripSeparator_PostBack.Visible		= this.toolStrip_Back.Visible;
		}

		private void toolStrip_Next_VisibleChanged(object sender, System.EventArgs e)
		{
			this.toolStripSeparator_BeforeNext.Visible	= this.toolStrip_Next.Visible;
		}

		private void toolStripButton_FileStructureConfig_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal to this control and receives the trimmed name shown in the box.
			FileManager laForm						= new FileManager("", this.txtServerName.Text.Trim());

			laForm.FileStructure						= AppServerConfiguration.FileStructure;

			laForm.ShowDialog(this);
		}

		private void toolStripButton_UserInstructions_Click(object sender, System.EventArgs e)
		{
			string						lc_Msg		= ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 46);

			// The current instructions are passed in as the starting value, and the result
			// replaces them.
			this.AppServerConfiguration.UserInstructions		=
				ZHelperRoutines.GetUserInput("Set User Instructions", lc_Msg, this.AppServerConfiguration.UserInstructions, true);
		}

		/// <summary>
		/// Ask the main form to return to the previous task view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStrip_Back_Click(object sender, System.EventArgs e)
		{
			Hashtable						laHT			= null;

			try
			{
				string							lcMsg			= ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 48);
				string							lcTitle			= ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);

				// Confirmation is asked only when taking new server details. Answering No attaches
				// this server's ID under "data"; otherwise the payload stays null.
				if(this.CurrentActionMode == ActionRequestType.takeNewAppServerDetails
					&& System.Windows.Forms.MessageBox.Show(lcMsg, lcTitle, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
				{
					laHT					= new Hashtable(1);
					laHT.Add("data", this.AppServerConfiguration.ServerID);
				}

				// Any exception here, from the message box or from a handler, is swallowed by the
				// empty catch.
				this.OnFormCancelEvent(this.CurrentActionMode, null, laHT);
			}
			catch
			{}
		}

		private void toolStrip_Next_Click(object sender, System.EventArgs e)
		{
			// Submits in the current mode. In configureAppServer mode, Next is hidden once the
			// mode has been set.
			this.OnFormSubmitEvent(this.CurrentActionMode, null, null);
		}
		#endregion ToolstripControls

		private void toolStripButton_GoHome_Click(object sender, EventArgs e)
		{
			// Always asks for the default view, whatever the current mode.
			this.OnFormSubmitEvent(ActionRequestType.navigateToDefaultView, null, null);
		}


		internal void ProcessHostMessage(ActionRequestType _message, Hashtable _data)
		{
			string						lc_ServerID		= "";
			bool						lb_ReturnToMain;


			//main can send return when undo with data blank
			try
			{
				// Null data, or data without a "data" key, leaves the ID empty.
				if(_data != null)
				{
					if(_data.ContainsKey("data"))
						lc_ServerID		= ZHelperRoutines.NullObjToString(_data["data"]);
				}

				// Only a deletion of the server shown here sends the host back to the default
				// view; every other message is ignored.
				lb_ReturnToMain		= (_message == ActionRequestType.deleteAppServer && lc_ServerID == this.AppServerConfiguration.ServerID);

				if(lb_ReturnToMain)
				{
					this.OnFormSubmitEvent(ActionRequestType.navigateToDefaultView, null, null);
				}
			}
			catch
			{}
		}

		private void txtServerName_Leave(object sender, EventArgs e)
		{
			this.UpdateServerName();
		}

		/// <summary>
		/// Ensure that whenever the user returns to the main interface server list,
		/// the current server's name is updated.
		/// </summary>
		private void UpdateServerName()
		{
			try
			{
				// A blank box for a server that already has a name becomes "undefined" instead of
				// blank. If the stored name is already empty, the blank text is saved as is.
				if(this.AppServerConfiguration.ServerName.Length > 0
					&& this.txtServerName.Text.Trim().Length == 0)
				{
					// Setting Text raises TextChanged, which calls this method once more with the
					// non-blank text before the assignment below runs.
					txtServerName.Text				= "undefined";
				}

				this.AppServerConfiguration.ServerName		= txtServerName.Text;
			}
			catch
			{}
		}


		private void txtServerName_TextChanged(object sender, System.EventArgs e)
		{
			// Every non-blank edit is saved immediately. A blank box is handled on Leave and in
			// Validating.
			if(this.txtServerName.Text.Trim().Length > 0)
			{
				UpdateServerName();
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
			System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigAppServer));
			this.panel1 = new System.Windows.Forms.Panel();
			this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.BCommand_RemoveServerTask = new System.Windows.Forms.Button();
			this.BCommand_MoveTaskDown = new System.Windows.Forms.Button();
			this.BCommand_MoveTaskUp = new System.Windows.Forms.Button();
			this.TaskList = new System.Windows.Forms.ListView();
			this.ColHeader_Task = new System.Windows.Forms.ColumnHeader();
			this.ColHeader_Tasks = new System.Windows.Forms.ColumnHeader();
			this.ColHeader_ExecutionOrder = new System.Windows.Forms.ColumnHeader();
			this.BCommand_AddServerTask = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cboServerTasks = new System.Windows.Forms.ComboBox();
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.lblAppName = new System.Windows.Forms.Label();
			this.toolStripNavigationLinks = new System.Windows.Forms.ToolStrip();
			this.toolStrip_Back = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_Next = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator_PostBack = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator_BeforeNext = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip_ServerOptions = new System.Windows.Forms.ToolStrip();
			this.toolStripButton_FileStructureConfig = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_GoHome = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_UserInstructions = new System.Windows.Forms.ToolStripButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.panel1.SuspendLayout();
			this.toolStripNavigationLinks.SuspendLayout();
			this.toolStrip_ServerOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.PropertyGrid);
			this.panel1.Controls.Add(this.BCommand_RemoveServerTask);
			this.panel1.Controls.Add(this.BCommand_MoveTaskDown);
			this.panel1.Controls.Add(this.BCommand_MoveTaskUp);
			this.panel1.Controls.Add(this.TaskList);
			this.panel1.Location = new System.Drawing.Point(7, 109);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(658, 369);
			this.panel1.TabIndex = 60;
			// 
			// PropertyGrid
			// 
			this.PropertyGrid.BackColor = System.Drawing.Color.DarkGray;
			this.PropertyGrid.CategoryForeColor = System.Drawing.Color.Black;
			this.PropertyGrid.CommandsBackColor = System.Drawing.Color.DimGray;
			this.PropertyGrid.CommandsForeColor = System.Drawing.Color.White;
			this.PropertyGrid.Font = new System.Drawing.Font("Calibri", 8.25F);
			this.PropertyGrid.HelpBackColor = System.Drawing.Color.DarkGray;
			this.PropertyGrid.LineColor = System.Drawing.Color.Silver;
			this.PropertyGrid.Location = new System.Drawing.Point(282, 9);
			this.PropertyGrid.Name = "PropertyGrid";
			this.PropertyGrid.Size = new System.Drawing.Size(368, 354);
			this.PropertyGrid.TabIndex = 7;
			this.PropertyGrid.ViewBackColor = System.Drawing.Color.WhiteSmoke;
			this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
			// 
			// BCommand_RemoveServerTask
			// 
			this.BCommand_RemoveServerTask.BackColor = System.Drawing.Color.Silver;
			this.BCommand_RemoveServerTask.BackgroundImage = global::Meltator.Properties.Resources.cancel_48;
			this.BCommand_RemoveServerTask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BCommand_RemoveServerTask.FlatAppearance.BorderSize = 0;
			this.BCommand_RemoveServerTask.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			this.BCommand_RemoveServerTask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BCommand_RemoveServerTask.Location = new System.Drawing.Point(239, 63);
			this.BCommand_RemoveServerTask.Name = "BCommand_RemoveServerTask";
			this.BCommand_RemoveServerTask.Size = new System.Drawing.Size(21, 23);
			this.BCommand_RemoveServerTask.TabIndex = 10;
			this.BCommand_RemoveServerTask.UseVisualStyleBackColor = false;
			this.BCommand_RemoveServerTask.Click += new System.EventHandler(this.BCommand_RemoveServerTask_Click);
			// 
			// BCommand_MoveTaskDown
			// 
			this.BCommand_MoveTaskDown.BackColor = System.Drawing.Color.Silver;
			this.BCommand_MoveTaskDown.BackgroundImage = global::Meltator.Properties.Resources.arrow_down_48;
			this.BCommand_MoveTaskDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BCommand_MoveTaskDown.FlatAppearance.BorderSize = 0;
			this.BCommand_MoveTaskDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			this.BCommand_MoveTaskDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BCommand_MoveTaskDown.Location = new System.Drawing.Point(239, 34);
			this.BCommand_MoveTaskDown.Name = "BCommand_MoveTaskDown";
			this.BCommand_MoveTaskDown.Size = new System.Drawing.Size(21, 23);
			this.BCommand_MoveTaskDown.TabIndex = 9;
			this.BCommand_MoveTaskDown.UseVisualStyleBackColor = false;
			this.BCommand_MoveTaskDown.Click += new System.EventHandler(this.BCommand_MoveTaskDown_Click);
			// 
			// BCommand_MoveTaskUp
			// 
			this.BCommand_MoveTaskUp.BackColor = System.Drawing.Color.Silver;
			this.BCommand_MoveTaskUp.BackgroundImage = global::Meltator.Properties.Resources.arrow_up_48;
			this.BCommand_MoveTaskUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BCommand_MoveTaskUp.FlatAppearance.BorderSize = 0;
			this.BCommand_MoveTaskUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			this.BCommand_MoveTaskUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BCommand_MoveTaskUp.Location = new System.Drawing.Point(239, 9);
			this.BCommand_MoveTaskUp.Name = "BCommand_MoveTaskUp";
			this.BCommand_MoveTaskUp.Size = new System.Drawing.Size(21, 23);
			this.BCommand_MoveTaskUp.TabIndex = 8;
			this.BCommand_MoveTaskUp.UseVisualStyleBackColor = false;
			this.BCommand_MoveTaskUp.Click += new System.EventHandler(this.BCommand_MoveTaskUp_Click);
			// 
			// TaskList
			// 
			this.TaskList.BackColor = System.Drawing.Color.WhiteSmoke;
			this.TaskList.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
			this.TaskList.BackgroundImageTiled = true;
			this.TaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColHeader_Task});
			this.TaskList.Font = new System.Drawing.Font("Calibri", 8.25F);
			this.TaskList.FullRowSelect = true;
			this.TaskList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.TaskList.HideSelection = false;
			this.TaskList.LabelWrap = false;
			this.TaskList.Location = new System.Drawing.Point(4, 9);
			this.TaskList.MultiSelect = false;
			this.TaskList.Name = "TaskList";
			this.TaskList.Size = new System.Drawing.Size(234, 354);
			this.TaskList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.TaskList.TabIndex = 6;
			this.TaskList.UseCompatibleStateImageBehavior = false;
			this.TaskList.View = System.Windows.Forms.View.Details;
			this.TaskList.SelectedIndexChanged += new System.EventHandler(this.TaskList_SelectedIndexChanged);
			// 
			// ColHeader_Task
			// 
			this.ColHeader_Task.Text = "Task";
			this.ColHeader_Task.Width = 400;
			// 
			// ColHeader_Tasks
			// 
			this.ColHeader_Tasks.Text = "Task";
			this.ColHeader_Tasks.Width = 170;
			// 
			// ColHeader_ExecutionOrder
			// 
			this.ColHeader_ExecutionOrder.Text = "Execution Order";
			this.ColHeader_ExecutionOrder.Width = 0;
			// 
			// BCommand_AddServerTask
			// 
			this.BCommand_AddServerTask.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.BCommand_AddServerTask.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.BCommand_AddServerTask.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BCommand_AddServerTask.Location = new System.Drawing.Point(599, 74);
			this.BCommand_AddServerTask.Name = "BCommand_AddServerTask";
			this.BCommand_AddServerTask.Size = new System.Drawing.Size(66, 22);
			this.BCommand_AddServerTask.TabIndex = 5;
			this.BCommand_AddServerTask.Text = "Add";
			this.BCommand_AddServerTask.UseVisualStyleBackColor = false;
			this.BCommand_AddServerTask.Click += new System.EventHandler(this.BCommand_AddServerTask_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(300, 77);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 14);
			this.label1.TabIndex = 54;
			this.label1.Text = "Deployment Task:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboServerTasks
			// 
			this.cboServerTasks.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cboServerTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboServerTasks.Font = new System.Drawing.Font("Calibri", 8.25F);
			this.cboServerTasks.FormattingEnabled = true;
			this.cboServerTasks.Items.AddRange(new object[] {
			"<Set Deployment Instruction>",
			"No Action",
			"File must pre-exist at the target folder"});
			this.cboServerTasks.Location = new System.Drawing.Point(392, 74);
			this.cboServerTasks.Name = "cboServerTasks";
			this.cboServerTasks.Size = new System.Drawing.Size(207, 21);
			this.cboServerTasks.TabIndex = 4;
			// 
			// txtServerName
			// 
			this.txtServerName.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtServerName.Font = new System.Drawing.Font("Calibri", 8.25F);
			this.txtServerName.Location = new System.Drawing.Point(392, 46);
			this.txtServerName.MaxLength = 200;
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(273, 21);
			this.txtServerName.TabIndex = 1;
			this.txtServerName.Tag = "Y__________";
			this.txtServerName.TextChanged += new System.EventHandler(this.txtServerName_TextChanged);
			this.txtServerName.Leave += new System.EventHandler(this.txtServerName_Leave);
			this.txtServerName.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerName_Validating);
			// 
			// lblAppName
			// 
			this.lblAppName.AutoSize = true;
			this.lblAppName.BackColor = System.Drawing.Color.Transparent;
			this.lblAppName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAppName.Location = new System.Drawing.Point(321, 50);
			this.lblAppName.Name = "lblAppName";
			this.lblAppName.Size = new System.Drawing.Size(73, 14);
			this.lblAppName.TabIndex = 49;
			this.lblAppName.Text = "Server Name:";
			this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripNavigationLinks
			// 
			this.toolStripNavigationLinks.BackColor = System.Drawing.Color.LightSlateGray;
			this.toolStripNavigationLinks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripNavigationLinks.BackgroundImage")));
			this.toolStripNavigationLinks.CanOverflow = false;
			this.toolStripNavigationLinks.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStripNavigationLinks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripNavigationLinks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripNavigationLinks.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.toolStripNavigationLinks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStrip_Back,
			this.toolStrip_Next,
			this.toolStripSeparator_PostBack,
			this.toolStripSeparator_BeforeNext});
			this.toolStripNavigationLinks.Location = new System.Drawing.Point(0, 487);
			this.toolStripNavigationLinks.Name = "toolStripNavigationLinks";
			this.toolStripNavigationLinks.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolStripNavigationLinks.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStripNavigationLinks.Size = new System.Drawing.Size(668, 25);
			this.toolStripNavigationLinks.TabIndex = 61;
			// 
			// toolStrip_Back
			// 
			this.toolStrip_Back.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip_Back.Image = global::Meltator.Properties.Resources.arrow_left_48;
			this.toolStrip_Back.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_Back.Name = "toolStrip_Back";
			this.toolStrip_Back.Size = new System.Drawing.Size(51, 22);
			this.toolStrip_Back.Text = "Back";
			this.toolStrip_Back.VisibleChanged += new System.EventHandler(this.toolStrip_Back_VisibleChanged);
			this.toolStrip_Back.Click += new System.EventHandler(this.toolStrip_Back_Click);
			// 
			// toolStrip_Next
			// 
			this.toolStrip_Next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStrip_Next.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip_Next.Image = global::Meltator.Properties.Resources.arrow_right_48;
			this.toolStrip_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_Next.Name = "toolStrip_Next";
			this.toolStrip_Next.Size = new System.Drawing.Size(52, 22);
			this.toolStrip_Next.Text = "Next";
			this.toolStrip_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.toolStrip_Next.VisibleChanged += new System.EventHandler(this.toolStrip_Next_VisibleChanged);
			this.toolStrip_Next.Click += new System.EventHandler(this.toolStrip_Next_Click);
			// 
			// toolStripSeparator_PostBack
			// 
			this.toolStripSeparator_PostBack.Name = "toolStripSeparator_PostBack";
			this.toolStripSeparator_PostBack.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator_BeforeNext
			// 
			this.toolStripSeparator_BeforeNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator_BeforeNext.ForeColor = System.Drawing.Color.Transparent;
			this.toolStripSeparator_BeforeNext.Name = "toolStripSeparator_BeforeNext";
			this.toolStripSeparator_BeforeNext.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStrip_ServerOptions
			// 
			this.toolStrip_ServerOptions.AllowItemReorder = true;
			this.toolStrip_ServerOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip_ServerOptions.BackgroundImage")));
			this.toolStrip_ServerOptions.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip_ServerOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip_ServerOptions.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.toolStrip_ServerOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton_FileStructureConfig,
			toolStripSeparator3,
			this.toolStripButton_GoHome,
			this.toolStripSeparator2,
			this.toolStripButton_UserInstructions,
			toolStripSeparator1});
			this.toolStrip_ServerOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip_ServerOptions.Location = new System.Drawing.Point(0, 0);
			this.toolStrip_ServerOptions.Margin = new System.Windows.Forms.Padding(1000, 0, 0, 0);
			this.toolStrip_ServerOptions.Name = "toolStrip_ServerOptions";
			this.toolStrip_ServerOptions.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
			this.toolStrip_ServerOptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip_ServerOptions.Size = new System.Drawing.Size(668, 25);
			this.toolStrip_ServerOptions.TabIndex = 62;
			// 
			// toolStripButton_FileStructureConfig
			// 
			this.toolStripButton_FileStructureConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_FileStructureConfig.Image = global::Meltator.Properties.Resources.folder_add_48;
			this.toolStripButton_FileStructureConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_FileStructureConfig.Name = "toolStripButton_FileStructureConfig";
			this.toolStripButton_FileStructureConfig.Size = new System.Drawing.Size(93, 22);
			this.toolStripButton_FileStructureConfig.Text = "File Structure";
			this.toolStripButton_FileStructureConfig.ToolTipText = "File Structure Configuration";
			this.toolStripButton_FileStructureConfig.Click += new System.EventHandler(this.toolStripButton_FileStructureConfig_Click);
			// 
			// toolStripButton_GoHome
			// 
			this.toolStripButton_GoHome.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton_GoHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_GoHome.Image = global::Meltator.Properties.Resources.home_48;
			this.toolStripButton_GoHome.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_GoHome.Name = "toolStripButton_GoHome";
			this.toolStripButton_GoHome.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_GoHome.Text = "toolStripButton1";
			this.toolStripButton_GoHome.Click += new System.EventHandler(this.toolStripButton_GoHome_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_UserInstructions
			// 
			this.toolStripButton_UserInstructions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton_UserInstructions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_UserInstructions.Image = global::Meltator.Properties.Resources.lightbulb_48;
			this.toolStripButton_UserInstructions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_UserInstructions.Name = "toolStripButton_UserInstructions";
			this.toolStripButton_UserInstructions.Size = new System.Drawing.Size(105, 22);
			this.toolStripButton_UserInstructions.Text = "Set Instructions";
			this.toolStripButton_UserInstructions.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.toolStripButton_UserInstructions.ToolTipText = "Set User Instructions";
			this.toolStripButton_UserInstructions.Click += new System.EventHandler(this.toolStripButton_UserInstructions_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Image = global::Meltator.Properties.Resources.Line_Black;
			this.pictureBox1.Location = new System.Drawing.Point(7, 107);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(658, 1);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 63;
			this.pictureBox1.TabStop = false;
			// 
			// ConfigAppServer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.cboServerTasks);
			this.Controls.Add(this.txtServerName);
			this.Controls.Add(this.toolStrip_ServerOptions);
			this.Controls.Add(this.toolStripNavigationLinks);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.BCommand_AddServerTask);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblAppName);
			this.Name = "ConfigAppServer";
			this.Size = new System.Drawing.Size(668, 512);
			this.Load += new System.EventHandler(this.ConfigAppServer_Load);
			this.panel1.ResumeLayout(false);
			this.toolStripNavigationLinks.ResumeLayout(false);
			this.toolStripNavigationLinks.PerformLayout();
			this.toolStrip_ServerOptions.ResumeLayout(false);
			this.toolStrip_ServerOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
