/*
 * Hosts the main window. It loads a solution file into an InstallationManager, lists the
 * solution's items in the left panel of SplitContainer_Main and shows one workflow view or
 * property grid at a time in the right panel. On Load a license check (VL) runs first, and its
 * result sets LV, which later decides whether closing asks for confirmation and is passed to the
 * target-binding and dashboard views. LoadSolution builds the manager, wires the
 * IM_SolutionItemsList events back into this form and records the path in the recent-files menu.
 * The hosted views report edits through events that this form relays to SolutionItemsList so the
 * tree text stays current, and RefreshUIState enables commands only while a solution is loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;

using System.Linq;

using Meltator;

using ZCustomFunctions;

namespace Meltator {
	public partial class InstallationManager_Main : Form {
		/// <summary>
		/// Set by LoadSolution and cleared to null whenever a load starts, fails or is discarded;
		/// null means no solution, which both RefreshUIState and ConfigStore check.
		/// </summary>
		private InstallationManager _InstallationManager;
		/// <summary>
		/// The tree control placed in Panel1; it is rebuilt on every successful load, and the edit
		/// relays below call its refresh methods, so they need a solution to have been loaded.
		/// </summary>
		private IM_SolutionItemsList _SolutionItemsList;
		
		
		#region InstallationManager
		public InstallationManager InstallationManager {
			get { 
				return _InstallationManager; 
			}
			set { 
				_InstallationManager = value; 
			}
		}

		public IM_SolutionItemsList SolutionItemsList {
			get { 
				return _SolutionItemsList; 
			}
			set { 
				_SolutionItemsList = value; 
			}
		}
		#endregion

		/// <summary>
		/// Passes through to the current manager; reads give null and writes are dropped while no
		/// manager exists.
		/// </summary>
		public IMConfigStore ConfigStore {
			get { 
				if(InstallationManager != null) {
					return InstallationManager.ConfigStore;	
				}
				return null;
			}
			set { 
				if(InstallationManager != null) {
					InstallationManager.ConfigStore = value; 
				}
			}
		}
		
		//LV
		private bool LV = false;
		/// <summary>
		/// Only the id "LV" is recognised, returning the boxed flag; any other id gives null.
		/// </summary>
		public object GetProp(string propID) {
			try {
				if(propID == "LV") {
					return LV;
				}
			}
			catch{}
			return null;
		}

		
		public InstallationManager_Main() {
			InitializeComponent();			
		}
		
		private void InstallationManager_Main_Load(object sender, EventArgs e) {
			this.Text = "InstallAce - Installation Manager";
			// The wait prompt is shown modeless so the check can run behind it, and it is closed
			// on every path before the form either exits or continues.
			MessagePrompt _mp = new MessagePrompt("Please wait...validating product license.");
			_mp.Show(this);
			// Validate License
			string _msg = "";
			// A false result with a message ends the application; a false result with an empty
			// message only appends the evaluation suffix to the title and leaves LV false.
			if(!VL(out _msg)) {
				_mp.Close();
				if(_msg.Length > 0) {
					MessageBox.Show(_msg, "InstallAce", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Application.Exit();
					return;
				}
				else {
					this.Text = this.Text + " (Evaluation)";					
				}
			}
			else {
				LV = true;
			}
			_mp.Close();
			_mp = null;
			// At this point no manager exists, so RefreshUIState hides the split container and
			// disables the save, deployment, verification and report commands.
			RefreshUIState();
			RefreshRecentFilesList();
		}
		
		/// <summary>
		/// Returns true only when the license file loads and either c.IRV is true or c.IEV equals
		/// 1. _msg stays empty when the user declines or cancels the copy, and the Load handler
		/// treats that differently from a failure that carries a message.
		/// </summary>
		private bool VL(out string _msg) {
			_msg = "";
			NetHelper.CompatibilityHelper c = null;
			try {
				
				// The file is looked for in the process's current directory, which need not be the
				// executable's folder.
				string _licFileLocation = Path.Combine(Environment.CurrentDirectory, "InstallAce.lic");
				if(!File.Exists(_licFileLocation)) {
					string _m = "Failed to load license file from '"
						+ _licFileLocation 
						+ "'. Would you like to copy License file from some other location?";
					if(MessageBox.Show(_m,
						"Please confirm...", 
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
						return false;
					}
					else {
						_licFileLocation = "";
							_licFileLocation 
								= ZHelperRoutines.AskUserForFilePath("License Files(*.lic)|*.lic");
						// A blank or nonexistent pick returns false with an empty message.
						if(_licFileLocation.Trim().Length == 0 || !File.Exists(_licFileLocation)) {
							return false;
						}
						
						// The copy never overwrites, and the load below still reads the picked
						// file rather than the copy.
						File.Copy(_licFileLocation, Path.Combine(Environment.CurrentDirectory, "InstallAce.lic"), false);
					}
				}
				c = new NetHelper.CompatibilityHelper();
				Exception _ex;
				// When loading fails, the helper's exception message becomes _msg.
				if(!c.Load(_licFileLocation, out _ex)) {
					_msg = _ex.Message;
					return false;
				}
				if(c.IRV) {
					#region Valid License
					return true;
					#endregion
				}
				else { // Evaluation
					#region Evaluation
					// Any value other than 1 or 0 is reported as a validation error.
					int _e = c.IEV;
					if(_e == 1) 
						return true;
					else if(_e == 0) {
						_msg = "License is not valid. Evaluation period has expired.";
						return false;
					}
					else {
						_msg = "Error...Failed to validate license details.";
						return false;
					}
					#endregion
				}
			}
			catch(Exception) {
				// Any exception during the check maps to the generic error message, so the Load
				// handler exits the application.
				_msg = "Error...Failed to validate license details.";
						return false;
			}
			finally {
				c = null;
			}
		}

		
		#region Event handlers
		
		/// <summary>
		/// Event: when Properties has been requested for the selected item of SolutionItemsList
		/// </summary>
		/// <param name="tagValue">tag of the item's node, its last field the id of a server, a server
		/// or configuration task, a folder or a file</param>
		public void IM_SolutionItemsList_OnOnPropertiesViewRequest(object tagValue, Hashtable _data) {
			// The tag is split on ';' and only its last field is used; for a tag "S1;T7" the id
			// searched for is "T7".
			string[] _tag = ZHelperRoutines.NullObjToString(tagValue).Split(';');
			string _id = _tag[_tag.Length - 1];
			object _item = null;
			// Web, app and database servers are searched in that order; within each server the id
			// is matched against the server id, then its tasks, its config settings, its folders
			// and finally its files.
			ArrayList _servers = new ArrayList(ConfigStore.WebServers.innerList.Values);
			_servers.AddRange(ConfigStore.AppServers.innerList.Values);
			_servers.AddRange(ConfigStore.DBServers.innerList.Values);
			foreach(Server_Abstract _server in _servers) {
				Hashtable _tasks = (_server is WebServer) ? ((WebServer)_server).Tasks.innerList
					: (_server is AppServer) ? ((AppServer)_server).Tasks.innerList : ((DBServer)_server).Tasks.innerList;
				// The first match is kept; later servers are still walked but cannot replace it.
				if(_item == null) {
					_item = (_server.ServerID == _id) ? _server : _tasks[_id];
				}
				if(_item == null && _server.ConfigSettings != null) {
					_item = _server.ConfigSettings.innerList[_id];
				}
				if(_item == null) {
					_item = (object)_server.FileStructure.Folders.Item(_id) ?? _server.FileStructure.SearchFilebyID(_id);
				}
			}
			// Shown where the workflow views are hosted, and like them not over the dashboard; a task
			// in its Installation Manager view, as IM_ServerTasksVerification shows it.
			if(_item == null || (SplitContainer_Main.Panel2.Controls.Count > 0
				&& SplitContainer_Main.Panel2.Controls[0].Name.ToLower() == "im_installationdashboard")) {
				return;
			}
			if(_item is ServerTask_Abstract) {
				((ServerTask_Abstract)_item).InstallationManagerView = true;
			}
			// A new PropertyGrid replaces whatever Panel2 held and edits the found object
			// directly.
			PropertyGrid _grid = new PropertyGrid();
			_grid.Dock = DockStyle.Fill;
			_grid.SelectedObject = _item;
			SplitContainer_Main.Panel2.Controls.Clear();
			SplitContainer_Main.Panel2.Controls.Add(_grid);
		}
		
		/// <summary>
		/// Event: when a workflow action has been requested from SolutionItemsList
		/// </summary>
		/// <param name="_workflowAction">Workflow action</param>
		/// <param name="_data">hashtable with 'tag' value of ListItem associated with _workflowAction operation</param>
		public void IM_SolutionItemsList_WorkflowActionRequest(
			IM_WorkflowActionRequestTypes _workflowAction, 
			Hashtable _data) {
			// While the dashboard is the hosted view, every workflow request is ignored, so it
			// stays until it asks to unload; otherwise Panel2 is emptied before the new view is
			// added.
			if(SplitContainer_Main.Panel2 != null) {
				if(SplitContainer_Main.Panel2.Controls.Count > 0) {
					if(SplitContainer_Main.Panel2.Controls[0].Name.ToLower() == "im_installationdashboard") {
						return;
					}
				}
				SplitContainer_Main.Panel2.Controls.Clear();
			}
			else {
				return;
			}
			// b carries LV to the views that take it; a conversion failure leaves it false.
			bool b = false;
			try {
				b = Convert.ToBoolean(GetProp("LV")); 
			}
			catch{b=false;}
			// Each case creates a new view bound to the current ConfigStore and subscribes
			// OnControlUnloadRequestToHost, so the view's close request empties Panel2; a request
			// type not listed here leaves Panel2 empty.
			switch(_workflowAction) {
				case IM_WorkflowActionRequestTypes.resolveInstallationPath:
				{
					IM_InstallationPathSettings uc = new IM_InstallationPathSettings(this.ConfigStore);
					uc.ControlUnloadRequestToHost += 
						new ControlUnloadRequestToHostDelegate(OnControlUnloadRequestToHost);
					// Folder path edits are relayed so the matching tree node's text changes as
					// well.
					uc.OnFolderPathUpdate += 
						new IM_InstallationPathSettings.OnFolderPathUpdateDelegate(IM_InstallationPathSettings_OnFolderPathUpdate);
					SplitContainer_Main.Panel2.Controls.Add(uc);
				}
					break;
				case IM_WorkflowActionRequestTypes.verifyConfigFilesSettings:
				{
					IM_ConfigFilesSettings uc = new IM_ConfigFilesSettings(this.ConfigStore);
					uc.ControlUnloadRequestToHost 
						+= new ControlUnloadRequestToHostDelegate(OnControlUnloadRequestToHost);
					uc.OnConfigSettingUpdate 
						+= new IM_ConfigFilesSettings.OnConfigSettingUpdateDelegate(IM_ConfigFilesSettings_OnConfigSettingUpdate);
					uc.OnItemSelectionChangedForInstallation += 
						new IM_OnItemSelectionChangedForInstallationDelegate(OnItemSelectionChangedForInstallation);
					SplitContainer_Main.Panel2.Controls.Add(uc);
				}
					break;		
				case IM_WorkflowActionRequestTypes.verifyServerTasks:
				{
					IM_ServerTasksVerification uc = new IM_ServerTasksVerification(this.ConfigStore);
					uc.ControlUnloadRequestToHost 
						+= new ControlUnloadRequestToHostDelegate(OnControlUnloadRequestToHost);	
					uc.OnServerTaskUpdate 
						+= new IM_ServerTasksVerification.OnServerTaskUpdateDelegate(IM_ServerTasksVerification_OnServerTaskUpdate);
					uc.OnItemSelectionChangedForInstallation += 
						new IM_OnItemSelectionChangedForInstallationDelegate(OnItemSelectionChangedForInstallation);
					SplitContainer_Main.Panel2.Controls.Add(uc);
				}
					break;
				case IM_WorkflowActionRequestTypes.addTargetServer:
				{	
					// Only this view and the dashboard receive b.
					IM_TargetMachineBinding uc = new IM_TargetMachineBinding(this.ConfigStore, b);
					uc.ControlUnloadRequestToHost 
						+= new ControlUnloadRequestToHostDelegate(OnControlUnloadRequestToHost);
					SplitContainer_Main.Panel2.Controls.Add(uc);
				}
					break;
				case IM_WorkflowActionRequestTypes.verifyReleaseCheckslist:
				{
					IM_VerifyReleaseChecklist uc = new IM_VerifyReleaseChecklist(this.ConfigStore);
					uc.ControlUnloadRequestToHost 
						+= new ControlUnloadRequestToHostDelegate(OnControlUnloadRequestToHost);
					SplitContainer_Main.Panel2.Controls.Add(uc);
				}
					break;
				case IM_WorkflowActionRequestTypes.startDeployment:
				{
					IM_InstallationDashboard uc = new IM_InstallationDashboard(this.ConfigStore, b);
					uc.ControlUnloadRequestToHost 
						+= new ControlUnloadRequestToHostDelegate(OnControlUnloadRequestToHost);
					SplitContainer_Main.Panel2.Controls.Add(uc);
				}
					break;
			}
		}
		
		/// <summary>
		/// Event: when user initiates Control 'Close' from within a unload-able usercontrol.
		/// </summary>
		/// <param name="_data"> you may not need to honor this parameter at all, but you still need 
		/// to accomodate this parameter in method signature</param>
		public void OnControlUnloadRequestToHost(Hashtable _data) {
			// Whatever view is hosted, the dashboard included, is removed; _data is not read.
			SplitContainer_Main.Panel2.Controls.Clear();
		}
		
		/// <summary>
		/// Event: when FolterPath value has been updated using IM_InstallationPathSettings
		/// control
		/// </summary>
		/// <param name="_folderId">Folder id</param>
		/// <param name="_newNodeText">Folder path as displayed; for example: 
		///	[Installation directory]\Bin 
		/// </param>
		public void IM_InstallationPathSettings_OnFolderPathUpdate(
			string _folderId, 
			string _newNodeText) {
			// Relies on SolutionItemsList, which exists only after a successful load; the other
			// two relays below depend on it in the same way.
			SolutionItemsList.RefreshContentsOnChange_FolderPath(_folderId, _newNodeText);
		}

		/// <summary>
		/// Event: when ConfigSetting file values have been updated using 
		/// IM_ConfigFilesSettings control
		/// </summary>
		/// <param name="_configSettingId">Config setting id</param>
		/// <param name="_updatedDisplayText">Config setting value as displayed</param>
		public void IM_ConfigFilesSettings_OnConfigSettingUpdate(
			string _configSettingId, 
			string _updatedDisplayText) {
			SolutionItemsList.RefreshContentsOnChange_ConfigSetting(_configSettingId, _updatedDisplayText);
		}

		/// <summary>
		/// Event: when user changes 'Checked' state of an item from within list of items managed by 
		/// IM_ConfigFilesSettings or IM_ServerTasksVerification controls
		/// </summary>
		/// <param name="_serverId">Id of server; would be empty if item belongs to solution items</param>
		/// <param name="_itemId">Id of item; cannot not be empty</param>
		/// <param name="_excludeFromInstallation"> represents whether to enable (true) or 
		/// disable (false) an item</param>
		public void OnItemSelectionChangedForInstallation(
			string _serverId, 
			string _itemId, 
			bool _excludeFromInstallation) {
		}
		
		/// <summary>
		/// Event: when ServerTasks verification setting has been updated.
		/// </summary>
		/// <param name="_TaskId">server task id</param>
		/// <param name="_updatedDisplayText"></param>
		public void IM_ServerTasksVerification_OnServerTaskUpdate(string _TaskId, string _updatedDisplayText) {
			SolutionItemsList.RefreshContentsOnChange_ServerTask(_TaskId, _updatedDisplayText);
		}
		#endregion

		#region Menu events

		
		private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e) {
			// Goes through Close, so the FormClosing confirmation still applies.
			ApplicationExit();
		}

		private void ToolStripMenuItem_LoadSolution_Click(object sender, EventArgs e) {
			// An empty path makes LoadSolution ask the user for a file.
			LoadSolution("");
		}

		private void ToolStripButton_LoadSolution_Click(object sender, EventArgs e) {
			LoadSolution("");
		}
		
		[Description("Close Application")]
		private void ApplicationExit() {
			this.Close();
		}
		
		[Description("Load a Solution file")]
		private void LoadSolution(string _solutionFilePath) {
		
			string _sfp = "";
			try {
				// An empty argument prompts with an XML-or-all-files filter; a non-empty one must
				// exist, or a message is shown and the current solution is left untouched.
				if (_solutionFilePath.Trim().Length == 0) {
					_sfp = ZHelperRoutines.AskUserForFilePath("Solution files (*.xml)|*.xml|All files (*.*)|*.*");
				}
				else {
					if(File.Exists(_solutionFilePath)) {
						_sfp = _solutionFilePath;
					}
					else {
                        MessageBox.Show("Not able to load solution file '" 
							+ _solutionFilePath + "'.", "Load Solution...");
						return;
					}
				}
				// An empty result skips the reset, leaving any loaded solution in place.
				if(_sfp.Length > 0) {
					// The current solution and both panels are dropped before the new file is
					// read, so any failure after this point leaves nothing loaded.
					InstallationManager = null;
					SolutionItemsList = null;
					ConfigStore = null;
					
					SplitContainer_Main.Panel1.Controls.Clear();
					SplitContainer_Main.Panel2.Controls.Clear();
					
					InstallationManager = new InstallationManager(_sfp);
					// A solution that is not compiled (the store has said so) is discarded, the UI
					// state is refreshed and the method returns.
					if(!InstallationManager.ConfigStore.NFData.IsSolutionCompiled) {
						InstallationManager = null;
						RefreshUIState();
						return;
					}
					if(InstallationManager != null) {
						// Both handlers are attached before the list is added to Panel1 and filled
						// from the store.
						SolutionItemsList = new IM_SolutionItemsList();
						SolutionItemsList
							.LaunchSolutionItemPropertiesView 
								+= new IM_SolutionItemsList.LaunchSolutionItemPropertiesViewDelegate(
									IM_SolutionItemsList_OnOnPropertiesViewRequest);
						SolutionItemsList
							.WorkflowActionRequest 
								+= new IM_SolutionItemsList.WorkflowActionRequestDelegate(
									IM_SolutionItemsList_WorkflowActionRequest);
						SplitContainer_Main.Panel1.Controls.Add(SolutionItemsList);
						// RefreshUIState shows the split container and enables commands only once
						// this flag is set.
						InstallationManager.IsSolutionLoaded = true;
						
						SolutionItemsList.LoadSolutionContents(this.ConfigStore);
						// Recording the path and then refreshing the menu puts this file among the
						// recent entries.
						Meltator.UserPrefrencesHelper.AddLastAccessedItem(
							LastAccessItemTypes.SolutionPackageFile,
							_sfp);
						RefreshRecentFilesList();
					}
				}
				RefreshUIState();
			}
			catch(Exception ex) {
				// Any failure is logged and the manager cleared, so the UI falls back to its
				// unloaded state.
				ZHelperRoutines.LogError(this.Name + ".LoadSolution", ex);
				InstallationManager = null;
				RefreshUIState();
			}
		}
		
		/// <summary>
		/// Hides every recent item first, then shows up to five entries from UserPrefrencesHelper
		/// in list order, each only if its file still exists. Menu slot n always shows entry n-1,
		/// so when the second entry's file is missing, slot 2 stays hidden and slot 3 still shows
		/// the third entry. Any exception leaves the remaining items hidden.
		/// </summary>
		public void RefreshRecentFilesList() {
			SortedList sl = null;
			try {
				this.toolStripSeparator_RecentSolutions.Visible = false;
				this.toolStripMenuItem_RecentSolutions.Visible = false;
				this.toolStripMenuItem_RecentSolutions_1.Visible = false;
				this.toolStripMenuItem_RecentSolutions_2.Visible = false;
				this.toolStripMenuItem_RecentSolutions_3.Visible = false;
				this.toolStripMenuItem_RecentSolutions_4.Visible = false;
				this.toolStripMenuItem_RecentSolutions_5.Visible = false;
				sl =  UserPrefrencesHelper.GetLastAccessedItems(
					LastAccessItemTypes.SolutionPackageFile);
				// With no entries, the whole Recent Solutions submenu and its separator stay
				// hidden.
				if(sl == null || sl.Count == 0) {
					return;
				}
				this.toolStripSeparator_RecentSolutions.Visible = true;
				this.toolStripMenuItem_RecentSolutions.Visible = true;
				if(sl.Count > 0)
				{
					if (System.IO.File.Exists(sl.GetByIndex(0).ToString()))
				{
					this.toolStripMenuItem_RecentSolutions_1.Text = sl.GetByIndex(0).ToString();
					this.toolStripMenuItem_RecentSolutions_1.Visible = true;
				}
				}
				if(sl.Count > 1) {
					if (System.IO.File.Exists(sl.GetByIndex(1).ToString()))
				{
					this.toolStripMenuItem_RecentSolutions_2.Text = sl.GetByIndex(1).ToString();
					this.toolStripMenuItem_RecentSolutions_2.Visible = true;
				}
				}
				if(sl.Count > 2) {
					if (System.IO.File.Exists(sl.GetByIndex(2).ToString()))
				{
					this.toolStripMenuItem_RecentSolutions_3.Text = sl.GetByIndex(2).ToString();
					this.toolStripMenuItem_RecentSolutions_3.Visible = true;
				}
				}
				if(sl.Count > 3) {
					if (System.IO.File.Exists(sl.GetByIndex(3).ToString()))
				{
					this.toolStripMenuItem_RecentSolutions_4.Text = sl.GetByIndex(3).ToString();
					this.toolStripMenuItem_RecentSolutions_4.Visible = true;
				}

				}
				if(sl.Count > 4) {
					if (System.IO.File.Exists(sl.GetByIndex(4).ToString()))
				{
					this.toolStripMenuItem_RecentSolutions_5.Text = sl.GetByIndex(4).ToString();
					this.toolStripMenuItem_RecentSolutions_5.Visible = true;
				}				}
				
				
			}
			catch(Exception){
			}
			finally {
				sl = null;
			}
		}
		
		private void StripMenuItem_RecentSolutions_Click(object sender, EventArgs e) {
			try {
				// The clicked item's ToString gives its Text, which RefreshRecentFilesList set to
				// the full path.
				string _f = sender.ToString();
				LoadSolution(_f);
			}
			catch(Exception) {
			}
		}
		
		/// <summary>
		/// Every command here follows one flag, which is true only when a manager exists and
		/// reports IsSolutionLoaded.
		/// </summary>
		[Description("Enable/Disable UI elements based on Solution stage")]
		private void RefreshUIState() {
			bool _solutionLoaded = false;
			if(InstallationManager != null) {
				_solutionLoaded = InstallationManager.IsSolutionLoaded;
			}
			
			SplitContainer_Main.Visible = _solutionLoaded;
			
			ToolStripButton_SaveSettings.Enabled = _solutionLoaded;
			ToolStripMenuItem_SaveSolution.Enabled = _solutionLoaded;
			ToolStripMenuItem_SaveSolutionAs.Enabled = _solutionLoaded;
			
			ToolStripMenuItem_StartDeployment.Enabled = _solutionLoaded;
			ToolStripMenuItem_VerifyTarget.Enabled = _solutionLoaded;
			
			ToolStripMenuItem_ReportExecutionHistory.Enabled = _solutionLoaded;
			ToolStripMenuItem_ReportTargetVersionCheck.Enabled = _solutionLoaded;
		}

		private void SplitContainer_Main_SplitterMoved(object sender, SplitterEventArgs e) {
			try {
				// Runs on every splitter move; exceptions, such as when no list exists yet, are
				// ignored.
				SolutionItemsList.ReSizeUIControls();
				Control _c = null;
				if(SplitContainer_Main.Panel2.Controls.Count > 0) {
					_c = SplitContainer_Main.Panel2.Controls[0];
					// The hosted view is sized 2 pixels narrower than Panel2.
					_c.Width = SplitContainer_Main.Panel2.Width - 2;
				}
			}
			catch(Exception){}
		}

		private void ToolStripMenuItem_SaveSolution_Click(object sender, EventArgs e) {
			// RefreshUIState disables this command unless a solution is loaded, so a manager is
			// present when it runs.
			this.InstallationManager.SaveSolution();
		}

		private void ToolStripButton_SaveSettings_Click(object sender, EventArgs e) {
			this.InstallationManager.SaveSolution();
		}

		private void ToolStripMenuItem_SaveSolutionAs_Click(object sender, EventArgs e) {
			this.InstallationManager.SaveSolutionAs();
		}

		private void ToolStripMenuItem_LaunchDesigner_Click(object sender, EventArgs e) {
			try {
				// The executable is looked for in the startup folder, and any start failure shows
				// the same message.
				string _sd = Application.StartupPath + "\\SDesigner.exe";
				System.Diagnostics.Process.Start(_sd);
			}
			catch(Exception){
                MessageBox.Show("Can not find the Solution Designer program file. Please ensure the Solution Designer executable is existing at '" + Application.StartupPath + "'.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void InstallationManager_Main_FormClosing(object sender, FormClosingEventArgs e) {
			// Without LV the form closes with no prompt; otherwise answering No cancels the close.
			if(!this.LV)
				return;
			if(MessageBox.Show("Are you sure you want to close Installation Manager?", 
					"Please confirm...", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question) == DialogResult.No) {
				e.Cancel = true;
			}
		}

		private void ToolStripMenuItem_StartDeployment_Click(object sender, EventArgs e) {
			// Takes the same path as a tree request, so it is ignored while the dashboard is
			// already shown; null data is passed because no list item is involved.
			IM_SolutionItemsList_WorkflowActionRequest(
				IM_WorkflowActionRequestTypes.startDeployment, 
				null);
		}

		private void toolStripMenuItem_OnlineHelp_Click(object sender, EventArgs e) {
			try {
				// Failures to open the help location are ignored.
				Help.ShowHelp(this, "http://www.setuphelp.example/FAQ.aspx");
			}
			catch(Exception){}
		}
	
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowLicenseInfo();
		}

			
		private void ShowLicenseInfo() {
			// Shown modally over this form; an exception from the dialog is reported in a message
			// box.
			AboutBox frm = new AboutBox("InstallAce", "Installation Manager");
			try {
				frm.ShowDialog(this);
			}
			catch(System.Exception ex) {
				MessageBox.Show(ex.Message, "Error...");
			}
		}

		private void ToolStripButton_Help_Click(object sender, EventArgs e) {
			try {
				// Opens the same help target as the Online Help menu item.
				Help.ShowHelp(this, "http://www.setuphelp.example/FAQ.aspx");
			}
			catch(Exception){}
		}

		
		#endregion menu handlers
	}
}
