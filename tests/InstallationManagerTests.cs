/*
 * Drives the Installation Manager's main window through its menus, toolbar buttons and hosted
 * views on packages built by SamplePackage. It then checks what loading, saving and the
 * dashboard's pre-deployment validation accept or refuse. Reflection helpers reach private
 * controls by field name (Get, Click), walk control, tree-node and grid-item hierarchies (All,
 * Items, Menu), and set grid values through the grid item so change events fire. Manager opens the
 * window from the temp folder with a private preferences folder and keeps a fallback Dialogs that
 * cancels any dialog left for two seconds; its Dispose fails the test if that happened. Package
 * extends the sample and repackages it through the Designer's store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Meltator.Tests
{
	/// <summary>
	/// The Installation Manager's jobs on a package built through the Designer's store, run as the
	/// program joins them: InstallationManager_Main in evaluation mode (no licence file, No to the
	/// offer to copy one), its menus, the solution items list and the workflow views it hosts in its
	/// right-hand panel. Then the rules they rest on: what loading and the dashboard's
	/// pre-deployment validation refuse.
	/// </summary>
	public class InstallationManagerTests
	{
		#region helpers
		static object Get(object o, string name)
		{
			// Walks up the base types because GetField never returns private fields declared on a
			// base class; the most derived match wins.
			for (Type t = o.GetType(); t != null; t = t.BaseType) {
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null) return f.GetValue(o);
			}
			// Throws rather than returning null, so a wrong field name fails right at the lookup
			// instead of in a later cast.
			throw new MissingFieldException(o.GetType().Name, name);
		}

		static T Get<T>(object o, string name) { return (T)Get(o, name); }

		/// <summary>Clicks a toolbar/menu item or a button the way the user does.</summary>
		static void Click(object o, string name)
		{
			object item = Get(o, name);
			// Anything that is neither a ToolStripItem nor a Button ends in an
			// InvalidCastException.
			if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
			else ((Button)item).PerformClick();
			// Processes pending messages so the work the click starts, such as hosting a view or
			// refreshing lists, is done before the caller asserts.
			Application.DoEvents();
		}

		/// <summary>
		/// Depth-first, each control before its children; the starting control itself is not
		/// yielded.
		/// </summary>
		static IEnumerable<Control> All(Control c)
		{
			foreach (Control k in c.Controls) {
				yield return k;
				foreach (Control d in All(k)) yield return d;
			}
		}

		/// <summary>
		/// Same depth-first order over tree nodes, parent before children.
		/// </summary>
		static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes) {
				yield return n;
				foreach (TreeNode d in All(n.Nodes)) yield return d;
			}
		}

		/// <summary>
		/// Answers the dialog that asks for a file name or a text (Mono's file dialogs, InputBox) with
		/// the given text, as the user types it and presses Open/Save/OK.
		/// </summary>
		static DialogResult? Type(Form f, string text)
		{
			// Prefers an editable drop-down combo box, where the file dialogs take the name, and
			// falls back to the first text box, as in an InputBox.
			Control box = All(f).FirstOrDefault(c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) ?? All(f).FirstOrDefault(c => c is TextBox);
			Button ok = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK");
			// A dialog without both an input field and an Open/Save/OK button, and any About box,
			// is simply answered Yes, so a message box met along the way does not block.
			if (box == null || ok == null || f.Text.StartsWith("About")) return DialogResult.Yes;
			box.Text = text;
			ok.PerformClick();
			// Null keeps Dialogs from setting a second result over the one the clicked button
			// gave, and keeps this form out of Seen.
			return null;
		}

		/// <summary>Answers every dialog with the result, keeping its caption and message.</summary>
		static Func<Form, DialogResult?> Answer(List<string> seen, DialogResult result)
		{
			return f => {
				// msgbox_text is looked up on the form's own type; forms that lack it are recorded
				// with an empty message.
				FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				seen.Add(f.Text + ": " + (message == null ? "" : message.GetValue(f)));
				return result;
			};
		}

		static ToolStripMenuItem Menu(Form form, string text)
		{
			// Searches level by level: every item on the menu bars first, then every item one
			// drop-down deeper, until a match is found or a level comes out empty, which gives
			// null.
			IEnumerable<ToolStripItem> items = All(form).OfType<MenuStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>());
			while (items.Any()) {
				ToolStripMenuItem found = items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == text);
				if (found != null) return found;
				// Materialised so each pass works on a fixed list for that level rather than on a
				// lazy query.
				items = items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.Cast<ToolStripItem>()).ToArray();
			}
			return null;
		}

		/// <summary>
		/// Edits a property in a property grid as the user does, so the grid raises
		/// PropertyValueChanged.
		/// </summary>
		static void Edit(PropertyGrid grid, string label, object value)
		{
			// Climbs from the selected item to the root so the label can be found anywhere in the
			// grid; the grid must already have a selected item.
			GridItem root = grid.SelectedGridItem;
			while (root.Parent != null) root = root.Parent;
			// The first item with that label is taken; First throws when no item has it.
			GridItem item = Items(root).First(i => i.Label == label);
			// GridItem exposes no public setter, so SetValue is looked up on the concrete item
			// type, public or not.
			item.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.Invoke(item, new object[] { value, null });
			Application.DoEvents();
		}

		static IEnumerable<GridItem> Items(GridItem item)
		{
			foreach (GridItem i in item.GridItems) {
				yield return i;
				foreach (GridItem d in Items(i)) yield return d;
			}
		}

		static void Select(ComboBox servers, string serverId)
		{
			// Selection is by the server ID; DoEvents lets the view's selection handlers load that
			// server before the test reads the view.
			servers.SelectedValue = serverId;
			Application.DoEvents();
		}

		/// <summary>
		/// The sample package, with what the Designer's editors add beyond SamplePackage: tasks and
		/// configuration items numbered in the order they were added, a second attribute edit of
		/// app.config, a custom file action on readme.txt, and a web server with a root folder and a
		/// virtual directory task. Rebuilt through the Designer's store.
		/// </summary>
		static SamplePackage Package()
		{
			SamplePackage p = SamplePackage.Build();
			// SQL script tasks get order 1 and the rest order 2, so the DB tasks view lists
			// "create" before "insert", as the ServerTasks test expects.
			foreach (ServerTask_Abstract task in p.Db.Tasks.innerList.Values) {
				task.ExecutionOrder = task is ServerTask_SQLScriptExecution ? 1 : 2;
			}
			// "#bin" is the sample package's root folder ID; Item looks folders up by ID.
			ZPFolder bin = p.App.FileStructure.Folders.Item("#bin");
			ZPFile config = bin.Files.innerList.Values.Cast<ZPFile>().First(f => f.Name == "app.config");
			// A second attribute edit of app.config, at order 2, so the config settings view lists
			// two items for the app server.
			ConfigFileTask_ConfigureAttribute edit = (ConfigFileTask_ConfigureAttribute)p.App.ConfigSettings.Add(ConfigFileTasks.ConfigureAttribute);
			edit.FileID = config.ID;
			edit.ServerID = p.App.ServerID;
			edit.ExecutionOrder = 2;
			edit.TargetNodeXPath = "/configuration/appSettings";
			edit.AttributeName = "version";
			edit.AttributeValue = "2";
			ZPCustomActionInstance action = new ZPCustomActionInstance();
			action.ActionName = "Touch readme";
			action.CommandLineUtilFullPath = "/bin/true";
			action.ApplyActionOn = "ApplyOnFile";
			// Linked to readme.txt with an after-deployment trigger, so it is listed in the app
			// server's custom action view.
			action.WhenToTrigger = "After Build Files Deployed";
			action.LinkedFilesID.Add(bin.Files.innerList.Values.Cast<ZPFile>().First(f => f.Name == "readme.txt").ID);
			p.App.FileStructure.CustomActionInstances.Add(action);

			WebServer web = p.Store.WebServers.Add();
			web.ServerName = "Web Server 1";
			// A root folder "#site" with no path, which pre-deployment validation later reports
			// until a path is set.
			web.FileStructure.Folders.Add(new ZPFolder("#site", "site", "", false));
			WebServerTask_CreateVirtualDir dir = (WebServerTask_CreateVirtualDir)web.Tasks.Add(WebServerTasks.CreateVirtualDir);
			dir.Alias = "app";
			dir.ParentSiteName = "Default Web Site";
			// The virtual directory "app" under "Default Web Site"; one test blanks the site name
			// to fail its installation check.
			dir.ExecutionOrder = 1;

			// Removes the package folder that Build created, so the packaging below writes the
			// extended solution into a fresh folder.
			Directory.Delete(Path.GetDirectoryName(p.PackageFile), true);
			// Record, save and package in the Designer's order; && stops at the first step that
			// fails.
			Assert.True(p.Store.UpdateSolutionDataTables((SolutionData.SolutionInfoDataTable)null) && p.Store.SaveSolution() && p.Store.PackageSolutionContents());
			return p;
		}

		/// <summary>
		/// The Installation Manager's main window, started from a folder that holds no licence file
		/// (No to the offer to copy one), with its recent-files list in a temp folder.
		/// </summary>
		sealed class Manager : IDisposable
		{
			public InstallationManager_Main Main;
			/// <summary>Dialogs that no test answered: closed after two seconds instead of hanging.</summary>
			public readonly List<string> Unanswered = new List<string>();
			readonly Dialogs fallback;
			/// <summary>
			/// Static private field holding the preferences folder, where the recent-files list is
			/// kept; each Manager swaps it, and Dispose restores it.
			/// </summary>
			readonly FieldInfo prefs = typeof(UserPrefrencesHelper).GetField("PrefrenceFileDir", BindingFlags.Static | BindingFlags.NonPublic);
			/// <summary>
			/// The process-wide value from before this Manager, put back in Dispose.
			/// </summary>
			readonly object userPrefs;

			/// <summary>
			/// A new random folder for each Manager; the recent-solutions test passes one folder to
			/// two Managers instead.
			/// </summary>
			public Manager() : this(Path.Combine(Path.GetTempPath(), "im_" + Guid.NewGuid().ToString("N"))) { }

			public Manager(string prefsDir)
			{
				userPrefs = prefs.GetValue(null);
				// A separator is appended here; PrefsDir trims it off again so the folder can be
				// passed back to this constructor.
				prefs.SetValue(null, prefsDir + Path.DirectorySeparatorChar);
				string previous = Environment.CurrentDirectory;
				// The current directory is process-wide, so it is changed only while the window is
				// created and is restored in finally, even if creation throws.
				Environment.CurrentDirectory = Path.GetTempPath();
				try {
					// Only the licence offer is answered, with No; this Dialogs is disposed once
					// the window has shown, before the fallback starts.
					using (new Dialogs(f => f.Text == "Please confirm..." ? DialogResult.No : (DialogResult?)null)) {
						Main = new InstallationManager_Main();
						Main.Show();
						Application.DoEvents();
					}
				} finally {
					Environment.CurrentDirectory = previous;
				}
				// Remembers when each form was first seen, so the two seconds run from then.
				Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
				fallback = new Dialogs(f => {
					if (!opened.ContainsKey(f)) opened[f] = DateTime.Now;
					// Within two seconds a dialog is left alone so a test's own Dialogs can answer
					// it first.
					if (DateTime.Now - opened[f] < TimeSpan.FromSeconds(2)) return null;
					Unanswered.Add(f.Text);
					// Cancel closes the dialog, and the recorded caption makes Dispose fail the
					// test.
					return DialogResult.Cancel;
				});
			}

			/// <summary>
			/// Gives the folder without the separator the constructor appended.
			/// </summary>
			public string PrefsDir { get { return ((string)prefs.GetValue(null)).TrimEnd(Path.DirectorySeparatorChar); } }

			/// <summary>File > Load Solution, picking the file in the open dialog.</summary>
			public void Load(string file)
			{
				// The open dialog is modal, so the click blocks until the Dialogs timer types the
				// path and presses Open.
				using (new Dialogs(f => Type(f, file))) {
					Click(Main, "ToolStripMenuItem_LoadSolution");
				}
			}

			public IMConfigStore Store { get { return Main.ConfigStore; } }
			/// <summary>
			/// The private tree inside the solution items list.
			/// </summary>
			public TreeView Tree { get { return Get<TreeView>(Main.SolutionItemsList, "tvSolutionItems"); } }
			/// <summary>
			/// The right-hand panel that hosts the workflow views.
			/// </summary>
			public SplitterPanel View { get { return Get<SplitContainer>(Main, "SplitContainer_Main").Panel2; } }

			/// <summary>Clicks a workflow button of the solution items list; returns the view it hosts.</summary>
			public T Open<T>(string button) where T : Control
			{
				Click(Main.SolutionItemsList, button);
				// The panel's first control is taken as the hosted view; the cast fails if the
				// button hosts a different type.
				return (T)View.Controls[0];
			}

			public TreeNode Node(string text)
			{
				// The first node with that text in depth-first order; throws if there is none.
				return All(Tree.Nodes).First(n => n.Text == text);
			}

			public void Dispose()
			{
				// The fallback stops first, then the window goes and the preferences folder is
				// restored; the unanswered check runs last, so a failure still leaves the state
				// restored.
				fallback.Dispose();
				Main.Dispose();
				prefs.SetValue(null, userPrefs);
				Assert.Empty(Unanswered);
			}
		}

		/// <summary>Binds every server to this machine in the binding view (evaluation mode).</summary>
		static void BindAll(Manager m)
		{
			IM_TargetMachineBinding binding = m.Open<IM_TargetMachineBinding>("toolStripButton_addTargetServer");
			ComboBox servers = Get<ComboBox>(binding, "cboServerList");
			foreach (ZPItemWithKeyValue server in m.Store.ServersList) {
				// Each server's key is its ID; selecting it and clicking Set Binding binds it to
				// this machine, since evaluation mode fixes the computer.
				Select(servers, server.Key);
				Click(binding, "BCommand_SetBinding");
			}
		}
		#endregion

		#region jobs
		[Fact]
		public void LoadSolution_ShowsThePackagesServersFilesAndTasks()
		{
			SamplePackage p = SamplePackage.Build();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);

				// The store remembers the package path it was loaded from.
				Assert.Equal(p.PackageFile, m.Store.SolutionSourceFilePath);
				string[] nodes = All(m.Tree.Nodes).Select(n => n.Text).ToArray();
				Assert.Contains("App Server 1", nodes);
				Assert.Contains("readme.txt", nodes);
				Assert.Contains("Windows Script Execution (setup)", nodes);
				Assert.Contains("SQL Command Execution (insert)", nodes);
				// Saving and starting a deployment are both enabled once a solution is loaded.
				Assert.True(Get<ToolStripItem>(m.Main, "ToolStripMenuItem_SaveSolution").Enabled);
				Assert.True(Get<ToolStripItem>(m.Main.SolutionItemsList, "toolStripButton_startDeployment").Enabled);
			}
		}

		[Fact]
		public void RecentSolutions_ReopensALoadedPackage()
		{
			SamplePackage p = SamplePackage.Build();
			string prefs;
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				prefs = m.PrefsDir;
			}
			using (Manager m = new Manager(prefs)) {
				// The "_1" entry is the first recent-solutions item, read from the folder where
				// the first Manager's load was recorded.
				ToolStripMenuItem recent = Get<ToolStripMenuItem>(m.Main, "toolStripMenuItem_RecentSolutions_1");
				Assert.Equal(p.PackageFile, recent.Text);
				recent.PerformClick();
				Assert.Equal(p.PackageFile, m.Store.SolutionSourceFilePath);
			}
		}

		[Fact]
		public void FindItem_SelectsTheFirstMatchingItemOrSaysNoneMatched()
		{
			SamplePackage p = SamplePackage.Build();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				// The find prompt is an input box; the first matching item is selected in the
				// tree.
				using (new Dialogs(f => Type(f, "app.config"))) {
					Click(m.Main.SolutionItemsList, "toolStripButton_FindItem");
				}
				Assert.Equal("app.config", m.Tree.SelectedNode.Text);

				List<string> seen = new List<string>();
				// The input box gets text that matches nothing, and the message box that follows
				// is answered OK and recorded.
				using (new Dialogs(f => f is InputBox ? Type(f, "no such item") : Answer(seen, DialogResult.OK)(f))) {
					Click(m.Main.SolutionItemsList, "toolStripButton_FindItem");
				}
				Assert.Equal(new[] { "Search results...: No matching item found in the solution." }, seen);
			}
		}

		[Fact]
		public void Properties_ShowsTheSelectedItemInAPropertyGrid()
		{
			SamplePackage p = SamplePackage.Build();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				Assert.True(Get<ToolStripItem>(m.Main.SolutionItemsList, "toolStripButton_Properties").Available);
				m.Tree.SelectedNode = m.Node("Windows Script Execution (setup)");
				// Opened through the context menu's Properties item; the task shown is marked as
				// viewed from the Installation Manager.
				Click(m.Main.SolutionItemsList, "toolStripMenuItem_properties");
				ServerTask_ScriptExecution task = (ServerTask_ScriptExecution)((PropertyGrid)m.View.Controls[0]).SelectedObject;
				Assert.Equal("setup", task.ScriptID);
				Assert.True(task.InstallationManagerView);

				m.Tree.SelectedNode = m.Node("readme.txt");
				// The toolbar Properties button shows a file the same way.
				Click(m.Main.SolutionItemsList, "toolStripButton_Properties");
				Assert.Equal("readme.txt", ((ZPFile)((PropertyGrid)m.View.Controls[0]).SelectedObject).Name);
			}
		}

		[Fact]
		public void TargetMachineBinding_BindsThisMachinePingsItAndRemovesTheBinding()
		{
			SamplePackage p = SamplePackage.Build();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_TargetMachineBinding binding = m.Open<IM_TargetMachineBinding>("toolStripButton_addTargetServer");
				TextBox computer = Get<TextBox>(binding, "txtTargetComputerName");
				// Evaluation mode: the computer is this machine and cannot be changed.
				Assert.False(computer.Enabled);
				Assert.Equal(Environment.MachineName, computer.Text);

				// Binds the server the combo selects first, which is the sample's app server.
				Click(binding, "BCommand_SetBinding");
				TMachineBindingItem bound = m.Store.TMachineBindingItems.innerList.Values.Cast<TMachineBindingItem>().Single();
				Assert.Equal(p.App.ServerID, bound.ServerId);
				Assert.Equal(Environment.MachineName, bound.ComputerName);

				List<string> seen = new List<string>();
				using (new Dialogs(Answer(seen, DialogResult.OK))) {
					Click(binding, "BCommand_PingComputer");
				}
				// Exactly one message box appears, ending with the ping's success status.
				Assert.EndsWith("Ping Status: Success", seen.Single());

				// Under Mono a transparent label draws over what it overlaps: the list's caption must not.
				ListView list = Get<ListView>(binding, "lvwExistingBinding");
				Assert.False(Get<Label>(binding, "label5").Bounds.IntersectsWith(list.Bounds));
				// The checked row is the one to remove; the confirmation that follows is answered
				// Yes.
				list.Items[0].Checked = true;
				using (new Dialogs(DialogResult.Yes)) {
					Click(binding, "BCommand_RemoveBinding");
				}
				Assert.Equal(0, list.Items.Count);
				Assert.Equal(0, m.Store.TMachineBindingItems.Count);
			}
		}

		[Fact]
		public void TargetMachineBinding_ExportsBindingsAndImportsThemForTheSelectedServer()
		{
			SamplePackage p = SamplePackage.Build();
			string export = Path.Combine(p.Folder, "bindings.xml");
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_TargetMachineBinding binding = m.Open<IM_TargetMachineBinding>("toolStripButton_addTargetServer");
				Click(binding, "BCommand_SetBinding");
				// The save dialog gets the export path.
				using (new Dialogs(f => Type(f, export))) {
					Click(binding, "toolStrip_ExportList");
				}
				Schema_ExportServerBinding exported = new Schema_ExportServerBinding();
				exported.ReadXml(export);
				Schema_ExportServerBinding.ServerComputerMappingRow row = (Schema_ExportServerBinding.ServerComputerMappingRow)exported.ServerComputerMapping.Rows[0];
				Assert.Equal("App Server 1", row.ServerName);
				Assert.Equal(Environment.MachineName, row.ComputerName);

				// The file's row for App Server 1 is checked while App Server 1 is selected.
				m.Store.TMachineBindingItems.Clear();
				// Both the store and the list are emptied, so the import below is the only source
				// of the binding checked afterwards.
				Get<ListView>(binding, "lvwExistingBinding").Items.Clear();
				using (new Dialogs(f => Type(f, export))) {
					// Import List opens the file dialog, which gets the export path;
					// Command_ImportServerList then applies the row checked for the selected
					// server.
					Click(binding, "toolStrip_ImportList");
					Click(binding, "Command_ImportServerList");
				}
				TMachineBindingItem bound = m.Store.TMachineBindingItems.innerList.Values.Cast<TMachineBindingItem>().Single();
				Assert.Equal(p.App.ServerID, bound.ServerId);
				Assert.Equal(Environment.MachineName, bound.ComputerName);
			}
		}

		[Fact]
		public void TargetMachineBinding_BrowseNetworkListsTheDirectorysComputersAndBindsTheCheckedOne()
		{
			// The directory is the stand-in of stubs/ldap: domain localhost with computers localhost, PC01, PC02.
			SamplePackage p = SamplePackage.Build();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_TargetMachineBinding binding = m.Open<IM_TargetMachineBinding>("toolStripButton_addTargetServer");
				Select(Get<ComboBox>(binding, "cboServerList"), p.App.ServerID);
				using (new Dialogs(f => f.Text == "Please confirm..." ? DialogResult.Yes : (DialogResult?)null)) {
					Click(binding, "BCommand_BrowseNetwork");
				}
				Control panel = Get<Control>(binding, "panel_NetworkTreeHost");
				// Index 0 in the parent's z-order is the front-most, so the network tree panel is
				// drawn over the bindings list.
				Assert.Equal(0, panel.Parent.Controls.GetChildIndex(panel));	// above the bindings list and Set Binding
				TreeView network = Get<TreeView>(binding, "tvwNetworkTree");
				TreeNode domain = network.Nodes.Cast<TreeNode>().Single();
				Assert.Equal("localhost", domain.Text);
				// Sorted because the order of computers in the tree is not part of the rule.
				Assert.Equal(new[] { "localhost", "PC01", "PC02" }, domain.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));

				domain.Nodes.Cast<TreeNode>().Single(n => n.Text == "PC01").Checked = true;
				// Binds the checked computer to the server selected in the combo.
				Click(binding, "BCommand_AddComputersFromTree");

				TMachineBindingItem bound = m.Store.TMachineBindingItems.innerList.Values.Cast<TMachineBindingItem>().Single();
				Assert.Equal(p.App.ServerID, bound.ServerId);
				Assert.Equal("PC01", bound.ComputerName);
				Assert.Equal("localhost", bound.DomainName);
				// The full path joins the domain and the computer with the tree's PathSeparator.
				Assert.Equal("localhost" + network.PathSeparator + "PC01", bound.ComputerFullPath);
			}
		}

		[Fact]
		public void TargetMachineBinding_ShowsAndEditsTheDatabaseServersConnectionString()
		{
			SamplePackage p = SamplePackage.Build();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_TargetMachineBinding binding = m.Open<IM_TargetMachineBinding>("toolStripButton_addTargetServer");
				TextBox connection = Get<TextBox>(binding, "txtConnectionString");
				// The box is disabled while the app server, which has no connection string, is
				// selected.
				Assert.False(connection.Enabled);
				Select(Get<ComboBox>(binding, "cboServerList"), p.Db.ServerID);
				Assert.Equal(SamplePackage.ConnectionString, connection.Text);

				connection.Text = "Data Source=" + Environment.MachineName + ";Initial Catalog=other";
				// The Leave handler is called directly through reflection; it writes the text back
				// to the DB server's connection string.
				binding.GetType().GetMethod("txtConnectionString_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(binding, new object[] { connection, EventArgs.Empty });
				Assert.Equal(connection.Text, m.Store.DBServers.Item(p.Db.ServerID).SQLConnectionString);
			}
		}

		[Fact]
		public void InstallationPath_SetsARootFoldersPathAndRefusesARelativeOne()
		{
			SamplePackage p = SamplePackage.Build();
			string target = Path.Combine(p.Folder, "target", "bin");
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_InstallationPathSettings paths = m.Open<IM_InstallationPathSettings>("toolStripButton_resolveInstalationPath");
				TreeView folders = Get<TreeView>(paths, "tvFolders");
				TextBox path = Get<TextBox>(paths, "txtPath");
				// Selects the app server's root folder "bin" before setting its path.
				folders.SelectedNode = All(folders.Nodes).First(n => n.Text == "bin");
				Application.DoEvents();

				// A relative path is refused with a single message, and the folder's path stays
				// empty.
				path.Text = "bin";
				using (Dialogs dialogs = new Dialogs(DialogResult.OK)) {
					Click(paths, "BCommand_SetFolderPath");
					Assert.Single(dialogs.Seen);
				}
				Assert.Equal("", m.Store.AppServers.Item(p.App.ServerID).FileStructure.Folders.Item("#bin").Path);

				path.Text = target;
				// An absolute path is stored and shown in the solution tree as "bin [path]".
				Click(paths, "BCommand_SetFolderPath");
				Assert.Equal(target, m.Store.AppServers.Item(p.App.ServerID).FileStructure.Folders.Item("#bin").Path);
				Assert.Contains(All(m.Tree.Nodes), n => n.Text == "bin [" + target + "]");
			}
		}

		[Fact]
		public void InstallationPath_CustomActionViewListsAndExcludesTheServersFileActions()
		{
			SamplePackage p = Package();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_InstallationPathSettings paths = m.Open<IM_InstallationPathSettings>("toolStripButton_resolveInstalationPath");
				ComboBox servers = Get<ComboBox>(paths, "cboServerList");
				servers.SelectedValue = p.App.ServerID;
				// Setting SelectedValue in code does not raise SelectionChangeCommitted, which
				// fires only on a user selection, so the handler is called through reflection.
				paths.GetType().GetMethod("cboServerList_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(paths, new object[] { servers, EventArgs.Empty });
				Click(paths, "toolStrip_ConfigureCustomAction");
				ConfigCustomAction view = Get<ConfigCustomAction>(paths, "configCustomAction");
				Assert.True(view.Visible);
				ListView actions = Get<ListView>(view, "lvwActiveConfigItems");
				// The app server has only the custom action Package added.
				Assert.Equal("Touch readme", actions.Items.Cast<ListViewItem>().Single().Text);

				using (new Dialogs(DialogResult.Yes)) {
					// Unchecking asks for confirmation; Yes marks the action excluded from
					// execution.
					actions.Items[0].Checked = false;
					Application.DoEvents();
				}
				Assert.True(m.Store.AppServers.Item(p.App.ServerID).FileStructure.CustomActionInstances.Item(0).ExcludeExecution);
			}
		}

		[Fact]
		public void ConfigFilesSettings_ExcludesReordersAndEditsConfigurationItems()
		{
			SamplePackage p = Package();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_ConfigFilesSettings settings = m.Open<IM_ConfigFilesSettings>("toolStripButton_configSettings");
				Select(Get<ComboBox>(settings, "cboServerList"), p.App.ServerID);
				ListView items = Get<ListView>(settings, "lvwConfigItems");
				// Two items: the sample's own attribute edit plus the one Package adds.
				Assert.Equal(2, items.Items.Count);
				ConfigFileTasksList tasks = m.Store.AppServers.Item(p.App.ServerID).ConfigSettings;
				// Each list item's Tag holds the config item's ID in the store's list.
				ConfigFileTask_Abstract first = (ConfigFileTask_Abstract)tasks.Item((string)items.Items[0].Tag);
				ConfigFileTask_Abstract second = (ConfigFileTask_Abstract)tasks.Item((string)items.Items[1].Tag);

				using (new Dialogs(DialogResult.Yes)) {
					// Unchecking the first item, confirmed with Yes, excludes it from execution.
					items.Items[0].Checked = false;
				}
				Assert.True(first.ExcludeItemExecution);

				items.Items[1].Selected = true;
				// Moving the second item up swaps execution orders 1 and 2, and the list is
				// redrawn in the new order.
				Click(settings, "BCommand_MoveItemUp");
				Assert.Equal(1, second.ExecutionOrder);
				Assert.Equal(2, first.ExecutionOrder);
				Assert.Same(second, tasks.Item((string)items.Items[0].Tag));

				items.Items[0].Selected = true;
				Application.DoEvents();
				// Selecting the item puts it in the grid; the edit updates the task and the tree
				// node, whose text shows the XPath's last segment, "runtime", in brackets.
				Edit(Get<PropertyGrid>(settings, "configItemProperties"), "TargetNodeXPath", "/configuration/runtime");
				Assert.Equal("/configuration/runtime", ((ConfigFileTask_ConfigureAttribute)second).TargetNodeXPath);
				Assert.Contains(All(m.Tree.Nodes), n => n.Text == "Configure Attribute (runtime)");
			}
		}

		[Fact]
		public void ServerTasks_ExcludesReordersAndEditsTasks()
		{
			SamplePackage p = Package();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_ServerTasksVerification verification = m.Open<IM_ServerTasksVerification>("toolStripButton_verifyServerTasks");
				Select(Get<ComboBox>(verification, "cboServerList"), p.Db.ServerID);
				ListView tasks = Get<ListView>(verification, "lvwServerTasks");
				DBServerTasksList dbTasks = m.Store.DBServers.Item(p.Db.ServerID).Tasks;
				// The order comes from the execution orders Package set, 1 for the script and 2
				// for the command.
				Assert.Equal(new[] { "SQL Script Execution (create)", "SQL Command Execution (insert)" }, tasks.Items.Cast<ListViewItem>().Select(i => i.Text));
				ServerTask_Abstract create = (ServerTask_Abstract)dbTasks.Item((string)tasks.Items[0].Tag);
				ServerTask_Abstract insert = (ServerTask_Abstract)dbTasks.Item((string)tasks.Items[1].Tag);

				using (new Dialogs(DialogResult.Yes)) {
					// Unchecking, confirmed with Yes, excludes the insert command.
					tasks.Items[1].Checked = false;
				}
				Assert.True(insert.ExcludeItemExecution);

				tasks.Items[1].Selected = true;
				// Moving "insert" up gives it order 1 and "create" order 2, and the list follows.
				Click(verification, "BCommand_MoveItemUp");
				Assert.Equal(1, insert.ExecutionOrder);
				Assert.Equal(2, create.ExecutionOrder);
				Assert.Same(insert, dbTasks.Item((string)tasks.Items[0].Tag));

				tasks.Items[0].Selected = true;
				Application.DoEvents();
				PropertyGrid grid = Get<PropertyGrid>(verification, "serverTaskProperties");
				Assert.Same(insert, grid.SelectedObject);
				// The list item and the tree node both take the text "task type (CommandID)".
				Edit(grid, "CommandID", "insert two");
				Assert.Equal("SQL Command Execution (insert two)", tasks.Items[0].Text);
				Assert.Contains(All(m.Tree.Nodes), n => n.Text == "SQL Command Execution (insert two)");
			}
		}

		[Fact]
		public void ServerTasks_IISRestartFlagsAreKeptOnTheWebServerAndSaved()
		{
			SamplePackage p = Package();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_ServerTasksVerification verification = m.Open<IM_ServerTasksVerification>("toolStripButton_verifyServerTasks");
				// Package added exactly one web server, so its key is the only one.
				string web = m.Store.WebServers.innerList.Keys.Cast<string>().Single();
				Select(Get<ComboBox>(verification, "cboServerList"), web);
				// Ticking Before sets only the before-deployment flag on the web server.
				Get<CheckBox>(verification, "chkRestartIISBefore").Checked = true;
				Assert.True(m.Store.WebServers.Item(web).RestartIISBeforeDeployment);
				Assert.False(m.Store.WebServers.Item(web).RestartIISAfterDeployment);

				// An application server has no IIS: its boxes stay unchecked.
				Select(Get<ComboBox>(verification, "cboServerList"), p.App.ServerID);
				CheckBox after = Get<CheckBox>(verification, "chkRestartIISAfter");
				after.Checked = true;
				// For the app server the box does not stay checked.
				Assert.False(after.Checked);

				// A web server with both flags set keeps both when it is shown.
				m.Store.WebServers.Item(web).RestartIISAfterDeployment = true;
				Select(Get<ComboBox>(verification, "cboServerList"), web);
				Assert.True(Get<CheckBox>(verification, "chkRestartIISBefore").Checked);
				Assert.True(m.Store.WebServers.Item(web).RestartIISBeforeDeployment);

				// Saved to the package file, which a fresh IMConfigStore reads below.
				Click(m.Main, "ToolStripMenuItem_SaveSolution");
			}
			IMConfigStore saved = new IMConfigStore(p.PackageFile);
			Assert.True(saved.WebServers.innerList.Values.Cast<WebServer>().Single().RestartIISBeforeDeployment);
		}

		[Fact]
		public void ReleaseChecklist_TickingAnItemMarksItVerified()
		{
			SamplePackage p = SamplePackage.Build();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				IM_VerifyReleaseChecklist checklist = m.Open<IM_VerifyReleaseChecklist>("toolStripButton_verifyReleaseChecklist");
				ListView items = Get<ListView>(checklist, "lvwChecklistItems");
				// Any leading asterisks on the item's text are trimmed before the compare.
				Assert.Equal("Backup taken", items.Items.Cast<ListViewItem>().Single().SubItems[1].Text.TrimStart('*'));
				items.Items[0].Checked = true;
				// Ticking the row marks the store's checklist item completed.
				Assert.True(m.Store.ReleaseChecklistItems.innerList.Values.Cast<ReleaseChecklistItem>().Single().TaskCompleted);
			}
		}

		[Fact]
		public void Save_WritesBindingsPathsCompatibilityIdAndPrincipal_AndLoadingReadsThemBack()
		{
			SamplePackage p = SamplePackage.Build();
			string target = Path.Combine(p.Folder, "target");
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				BindAll(m);
				// The path is set straight on the store, and the save below writes it together
				// with the bindings.
				m.Store.AppServers.Item(p.App.ServerID).FileStructure.Folders.Item("#bin").Path = target;
				Click(m.Main, "ToolStripMenuItem_SaveSolution");
			}
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				// Both servers are bound after the reload; compared sorted because the list order
				// is not part of the rule.
				Assert.Equal(new[] { p.App.ServerID, p.Db.ServerID }.OrderBy(s => s), m.Store.TMachineBindingItems.innerList.Values.Cast<TMachineBindingItem>().Select(b => b.ServerId).OrderBy(s => s));
				Assert.Contains(All(m.Tree.Nodes), n => n.Text == "bin [" + target + "]");
				NetHelper.CompatibilityHelper helper = new NetHelper.CompatibilityHelper();
				Exception error;
				// The compatibility ID is the private MD5 routine applied to the helper's product
				// ID.
				Assert.Equal(typeof(ZHelperRoutines).GetMethod("GetHashMd5", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { helper.ProductID }), m.Store.NFData.CompatibilityID);
				// The saved principal user and domain, passed through helper.Dec, give back the
				// current account's user and domain.
				Assert.Equal(Environment.UserName, helper.Dec(m.Store.NFData.CurrentPrincipleUser, out error));
				Assert.Equal(Environment.UserDomainName, helper.Dec(m.Store.NFData.CurrentPrincipleDomain, out error));
			}
		}

		[Fact]
		public void AboutAndExit_ShowTheAboutBoxAndCloseTheWindow()
		{
			using (Manager m = new Manager()) {
				using (Dialogs dialogs = new Dialogs(DialogResult.OK)) {
					Menu(m.Main, "&About...").PerformClick();
					// The About box is answered OK and recorded; it is matched by its caption
					// prefix and a line of its text.
					Assert.Contains(dialogs.Seen, s => s.StartsWith("About InstallAce") && s.Contains("InstallAce - Installation Manager"));
				}
				Menu(m.Main, "E&xit").PerformClick();
				Application.DoEvents();
				// Exit closes the main window, so it is no longer visible.
				Assert.False(m.Main.Visible);
			}
		}
		#endregion

		#region rules
		[Fact]
		public void LoadSolution_RefusesASolutionThatDidNotCompile()
		{
			SamplePackage p = SamplePackage.Build();
			// The Designer saves a solution whose source file is gone as not compiled.
			File.Delete(Path.Combine(p.Folder, "src", "readme.txt"));
			// With its source file gone, the solution is recorded and saved as not compiled.
			Assert.True(p.Store.UpdateSolutionDataTables((SolutionData.SolutionInfoDataTable)null) && p.Store.SaveSolution());
			using (Manager m = new Manager()) {
				// loaded after a package: the window no longer offers to save that one
				m.Load(p.PackageFile);
				// The compile error message is answered OK, and the open dialog gets the
				// Designer's solution file rather than the package copy.
				using (Dialogs dialogs = new Dialogs(f => f.Text == "Compilation error..." ? DialogResult.OK : Type(f, p.SolutionFile))) {
					Click(m.Main, "ToolStripMenuItem_LoadSolution");
					Assert.Contains(dialogs.Seen, s => s.StartsWith("Compilation error..."));
				}
				// After the refusal no solution is held: the manager is null, the main panel is
				// hidden and Save is disabled.
				Assert.Null(m.Main.InstallationManager);
				Assert.False(Get<SplitContainer>(m.Main, "SplitContainer_Main").Visible);
				Assert.False(Get<ToolStripItem>(m.Main, "ToolStripMenuItem_SaveSolution").Enabled);
			}
		}

		/// <summary>Opens the dashboard and returns its pre-deployment errors and warnings.</summary>
		static List<CompilationException> Validate(Manager m, out bool startEnabled)
		{
			// Opening the dashboard runs the validation; its findings are read from a private
			// field, and the view is then unloaded from the host.
			IM_InstallationDashboard dashboard = m.Open<IM_InstallationDashboard>("toolStripButton_startDeployment");
			startEnabled = Get<ToolStripItem>(dashboard, "toolStrip_StartInstallation").Enabled;
			List<CompilationException> found = Get<List<CompilationException>>(dashboard, "_compilationErrors");
			m.Main.OnControlUnloadRequestToHost(null);
			return found;
		}

		[Fact]
		public void PreDeployment_RefusesUntilTheChecklistIsTickedEveryServerIsBoundAndRootFoldersHavePaths()
		{
			SamplePackage p = Package();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				bool start;
				// At first everything fails: an unticked checklist item, no binding at all, and no
				// path for either root folder.
				List<CompilationException> found = Validate(m, out start);
				Assert.False(start);
				Assert.Contains(found, e => !e.IsWarning && e.Description.Contains("Release checklist task 'Backup taken' not marked as verified"));
				Assert.Contains(found, e => !e.IsWarning && e.Description.Contains("No server mapped/bind with any machine"));
				Assert.Contains(found, e => !e.IsWarning && e.Description.Contains("No path defined for 'bin' root level folder under 'App Server 1'"));
				Assert.Contains(found, e => !e.IsWarning && e.Description.Contains("No path defined for 'site' root level folder under 'Web Server 1'"));

				// A root folder path needs three characters or more.
				foreach (WebServer web in m.Store.WebServers.innerList.Values) web.FileStructure.Folders.Item("#site").Path = "/s";
				m.Store.AppServers.Item(p.App.ServerID).FileStructure.Folders.Item("#bin").Path = Path.Combine(p.Folder, "target");
				m.Store.ReleaseChecklistItems.innerList.Values.Cast<ReleaseChecklistItem>().Single().TaskCompleted = true;
				IM_TargetMachineBinding binding = m.Open<IM_TargetMachineBinding>("toolStripButton_addTargetServer");
				Select(Get<ComboBox>(binding, "cboServerList"), p.App.ServerID);
				// Only the app server is bound, leaving the DB server unbound.
				Click(binding, "BCommand_SetBinding");
				found = Validate(m, out start);
				Assert.False(start);
				// The site path is the single remaining error.
				Assert.Contains("No path defined for 'site' root level folder under 'Web Server 1'", found.Single(e => !e.IsWarning).Description);
				// A server left unbound while others are bound is only a warning.
				Assert.Contains(found, e => e.IsWarning && e.Description.Contains("Server 'DB Server 1' not mapped/bind"));

				foreach (WebServer web in m.Store.WebServers.innerList.Values) web.FileStructure.Folders.Item("#site").Path = Path.Combine(p.Folder, "site");
				BindAll(m);
				// an item that need not be verified before deployment, left unticked, is only a warning
				m.Store.ReleaseChecklistItems.Add("Notes read", false);
				found = Validate(m, out start);
				Assert.True(start);
				// With every rule met, only warnings remain and Start Installation is enabled.
				Assert.DoesNotContain(found, e => !e.IsWarning);
				Assert.Contains(found, e => e.IsWarning && e.Description.Contains("Release checklist task 'Notes read' not marked as verified"));
			}
		}

		[Fact]
		public void PreDeployment_RefusesAWebServerTaskThatFailsItsInstallationCheck()
		{
			SamplePackage p = Package();
			using (Manager m = new Manager()) {
				m.Load(p.PackageFile);
				foreach (WebServer web in m.Store.WebServers.innerList.Values) web.FileStructure.Folders.Item("#site").Path = Path.Combine(p.Folder, "site");
				m.Store.AppServers.Item(p.App.ServerID).FileStructure.Folders.Item("#bin").Path = Path.Combine(p.Folder, "target");
				m.Store.ReleaseChecklistItems.innerList.Values.Cast<ReleaseChecklistItem>().Single().TaskCompleted = true;
				// Every other rule is met first, so the virtual directory is the only cause of
				// refusal.
				BindAll(m);
				WebServerTask_CreateVirtualDir dir = m.Store.WebServers.innerList.Values.Cast<WebServer>().Single().Tasks.innerList.Values.Cast<WebServerTask_CreateVirtualDir>().Single();
				Assert.Equal("Default Web Site", dir.ParentSiteName);
				// An empty parent site name makes the virtual directory fail its installation
				// check.
				dir.ParentSiteName = "";

				bool start;
				List<CompilationException> found = Validate(m, out start);
				Assert.False(start);
				Assert.Contains(found, e => !e.IsWarning && e.Description.Contains("Parent Web Site Name/ServerComment name not defined for Virtual Directory 'app'"));
			}
		}
		#endregion
	}
}
