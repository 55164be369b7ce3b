using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Meltator.Tests
{
	/// <summary>
	/// The Solution Designer's jobs, driven through its own window as a user drives it: SDesignerMain
	/// is shown behind the licence check (answered No: evaluation), and each step clicks the menu item,
	/// wizard link, toolbar button or pane button the user would click. Modal dialogs are answered by
	/// the function in <see cref="Answer"/>; every dialog closed is in <see cref="Seen"/>.
	/// </summary>
	public class DesignerTests : IDisposable
	{
		protected readonly string Dir;
		protected SDesignerMain Main;
		protected Func<Form, DialogResult?> Answer = f => DialogResult.No;
		readonly Dialogs dialogs;
		Func<Form, bool> modal;
		Form driven;
		readonly string logDir;
		static readonly FieldInfo prefDir = typeof(UserPrefrencesHelper).GetField("PrefrenceFileDir", BindingFlags.NonPublic | BindingFlags.Static);
		readonly object oldPrefDir;

		public DesignerTests()
		{
			Dir = Path.Combine(Path.GetTempPath(), "mt_d_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			// the recent-solution history and the error log go to the temp folder, joined the
			// program's own way (backslashes, resolved by MONO_IOMAP=all)
			oldPrefDir = prefDir.GetValue(null);
			// The trailing backslash is kept because a file name is added to this folder path
			// directly.
			prefDir.SetValue(null, Dir + @"\prefs\");
			logDir = ZHelperRoutines.LogFilesDir;
			ZHelperRoutines.LogFilesDir = Dir + @"\";
			// The form InModal is driving, and the form its hook claims, get null instead of
			// Answer's result, so they stay open for the test body. Every other dialog gets
			// whatever Answer returns.
			dialogs = new Dialogs(f => f == driven || modal != null && modal(f) ? null : Answer(f));
		}

		public void Dispose()
		{
			// Reset first: closing the window may prompt to save, and a test's Answer (Yes, Pick,
			// Type) must not act on that prompt.
			Answer = f => DialogResult.No;
			if (Main != null && !Main.IsDisposed) {
				Main.Close();
				Main.Dispose();
			}
			// Application.OpenForms is process-wide, so forms left open here would be answered in
			// the next test. It is copied to an array first because disposing a form changes the
			// collection.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				f.Dispose();
			dialogs.Dispose();
			// The preference folder and log folder are static, so the originals are put back for
			// the tests that follow.
			prefDir.SetValue(null, oldPrefDir);
			ZHelperRoutines.LogFilesDir = logDir;
			// A file still held open must not turn cleanup into a test failure.
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}

		protected System.Collections.Generic.List<string> Seen { get { return dialogs.Seen; } }

		// ---- driving the window ----

		/// <summary>Starts the Designer; the licence prompt is answered No (evaluation).</summary>
		protected SDesignerMain Start()
		{
			// Start is called twice in some tests to act as a restart; the earlier window is
			// closed first.
			if (Main != null && !Main.IsDisposed) Main.Close();
			Main = new SDesignerMain();
			Main.Show();
			Application.DoEvents();
			// Cleared after the licence prompt is answered, so the tests that assert Single(Seen)
			// count only their own dialogs.
			Seen.Clear();
			return Main;
		}

		protected static T Find<T>(Control root, string name) where T : Control
		{
			// Single fails the test when no control, or more than one, has the name.
			return (T)root.Controls.Find(name, true).Single();
		}

		/// <summary>A tool strip or menu item by name, anywhere under root (drop-downs included).</summary>
		protected static ToolStripItem Item(Control root, string name)
		{
			foreach (ToolStrip strip in All<ToolStrip>(root)) {
				ToolStripItem found = Item(strip.Items, name);
				if (found != null) return found;
			}
			// Throws so a renamed item fails at the lookup, not later on a null.
			throw new InvalidOperationException("no item " + name);
		}

		static ToolStripItem Item(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem i in items) {
				if (i.Name == name) return i;
				ToolStripDropDownItem d = i as ToolStripDropDownItem;
				// Drop-downs are searched depth first and the first match wins, so names are
				// expected to be unique across the window.
				ToolStripItem found = d == null ? null : Item(d.DropDownItems, name);
				if (found != null) return found;
			}
			return null;
		}

		protected static System.Collections.Generic.IEnumerable<T> All<T>(Control root) where T : Control
		{
			foreach (Control c in root.Controls) {
				if (c is T) yield return (T)c;
				// Parents come before their children; nested controls are included.
				foreach (T t in All<T>(c)) yield return t;
			}
		}

		protected void Click(Control root, string name)
		{
			Item(root, name).PerformClick();
			// Pumps messages so work the click posts is done before the next step.
			Application.DoEvents();
		}

		protected void Menu(string name) { Click(Main, name); }

		/// <summary>
		/// Throws when the pane is empty, as it is after the wizard finishes.
		/// </summary>
		protected InstructionsPanel Wizard { get { return (InstructionsPanel)Main.HostControlSmaller.Controls[0]; } }

		protected T Editor<T>() where T : Control
		{
			// The cast doubles as a check: any other editor in the pane throws
			// InvalidCastException.
			return (T)Main.HostControlBigger.Controls[0];
		}

		protected void Link(ToolStripButton link)
		{
			link.PerformClick();
			Application.DoEvents();
		}

		protected SDesigner_ConfigStore Store { get { return Main.Controller.ConfigStore; } }

		protected string SolutionFile(string name) { return Path.Combine(Dir, name + ".xml"); }

		/// <summary>The welcome step's "Start New Solution", then name, version, folder and Next.</summary>
		protected void NewSolution(string name, string version = "1.0.0")
		{
			Link(Wizard.RightLink);
			NewSolutionInputs inputs = Editor<NewSolutionInputs>();
			Find<TextBox>(inputs, "txtAppName").Text = name;
			Find<TextBox>(inputs, "txtAppVersion").Text = version;
			Find<TextBox>(inputs, "txtDirectory").Text = Dir;
			Click(inputs, "toolStrip_Next");
		}

		/// <summary>Answers an input box (instructions, find) with the text given.</summary>
		protected static DialogResult? Type(Form f, string text)
		{
			// Any other form gets null and is left to the rest of Answer.
			if (!(f is InputBox)) return null;
			Find<TextBox>(f, "txtInput").Text = text;
			Find<Button>(f, "btnOK").PerformClick();
			return null;
		}

		/// <summary>Picks a file in Mono's open-file dialog: its name box, then its Open button.</summary>
		protected static DialogResult? Pick(Form f, string path)
		{
			// The dialog is recognised by its type name. The name box is its only editable
			// (DropDown) combo.
			if (!f.GetType().FullName.Contains("CommonDialog")) return null;
			ComboBox name = All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
			name.Text = path;
			// "&" is stripped so a mnemonic such as "&Open" still matches.
			All<Button>(f).First(b => b.Text.Replace("&", "") == "Open").PerformClick();
			return null;
		}

		protected static SDesigner_ConfigStore Read(string file)
		{
			SDesigner_ConfigStore store = new SDesigner_ConfigStore();
			Hashtable data = new Hashtable();
			// Loads into a new store, not the window's, so assertions see what is on disk.
			data.Add("1", file);
			Assert.True(store.LoadSolution(data));
			return store;
		}

		/// <summary>Picks a task kind in the editor's combo and clicks Add.</summary>
		protected void AddTask(Control editor, string combo, object kind, string add = "BCommand_AddServerTask")
		{
			// Values are matched by the enum member's name, so the combo must be bound to those
			// names.
			Find<ComboBox>(editor, combo).SelectedValue = kind.ToString();
			Find<Button>(editor, add).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Selects the task list row at index (rows run in execution order).</summary>
		protected static void Select(Control editor, int index)
		{
			ListView list = Find<ListView>(editor, "TaskList");
			// All rows are deselected first so only the row at index is selected when the editor
			// reads the selection.
			foreach (ListViewItem i in list.Items) i.Selected = false;
			list.Items[index].Selected = true;
			Application.DoEvents();
		}

		/// <summary>Sets a property of the object the editor's property grid shows.</summary>
		protected static void Edit(Control editor, string property, object value)
		{
			object task = Find<PropertyGrid>(editor, "PropertyGrid").SelectedObject;
			// The indexer returns null for a name the grid's object lacks, so a misspelt property
			// ends in a NullReferenceException, not a silent no-op.
			System.ComponentModel.TypeDescriptor.GetProperties(task)[property].SetValue(task, value);
		}

		/// <summary>The task classes of a server's tasks in execution order.</summary>
		protected static string[] Kinds(IDictionary tasks)
		{
			// Dictionary order is not execution order, so tasks are sorted by ExecutionOrder.
			return tasks.Values.Cast<ServerTask_Abstract>().OrderBy(t => t.ExecutionOrder).Select(t => t.GetType().Name).ToArray();
		}

		protected static T Only<T>(IDictionary servers)
		{
			return servers.Values.Cast<T>().Single();
		}

		protected string Script(string name, string text = "WScript.Echo \"ok\"")
		{
			string file = Path.Combine(Dir, name);
			File.WriteAllText(file, text);
			return file;
		}

		/// <summary>
		/// Clicks the button that opens the modal form T, runs body on it from its own message loop
		/// (so that the dialogs body opens are answered too), then closes it.
		/// </summary>
		protected void InModal<T>(Control owner, string button, Action<T> body) where T : Form
		{
			Exception failure = null;
			// The hook fires for the first form of type T only and then unhooks itself, so dialogs
			// that body opens go to Answer. Returning true keeps Answer from closing T before body
			// runs.
			modal = f => {
				if (!(f is T)) return false;
				modal = null;
				driven = f;
				// BeginInvoke queues body onto the message loop ShowDialog starts, so body runs
				// while T is modal. Close ends that loop so Click can return. An exception is
				// caught here because it would otherwise be thrown inside the dialog's loop, not
				// on the test's call stack.
				f.BeginInvoke(new Action(() => {
					try { body((T)f); } catch (Exception e) { failure = e; }
					f.Close();
				}));
				return true;
			};
			Click(owner, button);
			// Both are cleared even when T never opened, so later dialogs are not taken for the
			// driven form.
			modal = null;
			driven = null;
			// Rethrowing through ExceptionDispatchInfo keeps the stack trace from inside body, so
			// a failed assertion points at its own line.
			if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
		}

		/// <summary>Drops files or folders from outside onto a control, as Explorer does.</summary>
		protected static void Drop(Control target, params string[] paths)
		{
			// No drag happens. OnDragDrop is called directly with a FileDrop of the paths, so any
			// DragEnter checks are skipped.
			DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			Raise(target, "OnDragDrop", e);
		}

		protected static void Raise(Control target, string method, EventArgs e)
		{
			// The protected On... method is found by its name and the exact type of e.
			target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
			Application.DoEvents();
		}

		protected static TreeNode Node(TreeView tree, string text)
		{
			// Depth first; First throws when no node has the text.
			return All(tree.Nodes).First(n => n.Text == text);
		}

		static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes) {
				yield return n;
				foreach (TreeNode c in All(n.Nodes)) yield return c;
			}
		}

		protected static ZPFolder Folder(ZPFileStructure fs, string name)
		{
			// Single, so two folders with the same name fail the lookup.
			return fs.Folders.innerList.Values.Cast<ZPFolder>().Single(f => f.Name == name);
		}

		protected static ZPFile File_(ZPFolder folder, string name)
		{
			return folder.Files.innerList.Values.Cast<ZPFile>().Single(f => f.Name == name);
		}

		/// <summary>Writes files (relative paths) into the temp folder.</summary>
		protected void Tree(params string[] files)
		{
			foreach (string f in files) {
				string path = Path.Combine(Dir, f);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				// Each file's content is its own relative path, so no two files have the same
				// content.
				File.WriteAllText(path, f);
			}
		}

		/// <summary>New solution with one web server, its editor open.</summary>
		protected ConfigWebServer WebServerEditor(string name = "Front")
		{
			Start();
			NewSolution("Shop");
			Link(Wizard.RightLink);
			ConfigWebServer web = Editor<ConfigWebServer>();
			Find<TextBox>(web, "txtServerName").Text = name;
			return web;
		}

		protected ZPFileStructure SavedFiles()
		{
			Menu("saveToolStripMenuItem1");
			// Read back from the saved file, so only what was written counts.
			return Only<WebServer>(Read(SolutionFile("Shop")).WebServers.innerList).FileStructure;
		}

		/// <summary>
		/// Adds the CustomActionTemplatePath setting (the Designer's App.config names it) to the test
		/// host's settings, pointing at the project's template file (Mono keeps the loaded settings in
		/// ConfigurationManager.configSystem).
		/// </summary>
		protected static void UseTemplates()
		{
			// Reads a private static field, so this works only where the runtime keeps that field
			// under this name.
			object system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			System.Configuration.Configuration config = (System.Configuration.Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
			// Four levels up from the test assembly's folder is taken as the repository root.
			// CodeBase is a URI, so LocalPath turns it into a file path.
			string repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(DesignerTests).Assembly.CodeBase).LocalPath), "..", "..", "..", ".."));
			// Removed first so a second call in the same process does not leave an earlier entry
			// in place.
			config.AppSettings.Settings.Remove("CustomActionTemplatePath");
			config.AppSettings.Settings.Add("CustomActionTemplatePath", Path.Combine(repo, "Meltator", "src", "CustomActionTemplates.xml"));
		}

		/// <summary>Puts a folder with files (written to the temp folder) into a server's structure.</summary>
		protected ZPFolder AddFiles(Server_Abstract server, string folderName, params string[] files)
		{
			// The "$" plus GUID ID is unique per call.
			ZPFolder folder = new ZPFolder("$" + Guid.NewGuid(), folderName, "", false);
			server.FileStructure.Folders.Add(folder);
			foreach (string f in files) {
				string path = Path.Combine(Dir, folderName, f);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				// Every file is written as a minimal configuration document, whatever its name.
				File.WriteAllText(path, "<configuration><appSettings /></configuration>");
				folder.Files.Add(new ZPFile(Guid.NewGuid().ToString(), f, path, FileDeploymentAction.Action_ReplaceIfExist, "0", "", folder.ID));
			}
			return folder;
		}

		// ---- the jobs ----

		[Fact]
		public void NewSolution_FromTheWelcomeLink_WritesTheXmlAndMovesToTheWebServerStep()
		{
			Start();
			Assert.True(Main.HostControlSmaller.Visible, "the welcome step is hidden");
			Assert.Equal(ActionRequestType.takeNewSolutionDetails, Wizard.RightLink.Tag);

			NewSolution("Shop", "2.1");

			Assert.True(File.Exists(SolutionFile("Shop")));
			SDesigner_ConfigStore saved = Read(SolutionFile("Shop"));
			Assert.Equal("Shop", saved.SolutionName);
			Assert.Equal("2.1", saved.SolutionVersion);
			Assert.Equal(ActionRequestType.takeNewWebServerDetails, Wizard.RightLink.Tag);
			Assert.Equal(ActionRequestType.addAppServer, Wizard.MiddleLink.Tag);
			Assert.True(Item(Main, "saveToolStripMenuItem1").Enabled);

			// The name with a trailing space is the same file: overwriting it is asked first (Cancel keeps it).
			Start();
			Answer = f => DialogResult.Cancel;
			NewSolution("Shop ");
			Assert.Contains(Seen, s => s.StartsWith("Please Confirm..."));
			Assert.Equal("2.1", Read(SolutionFile("Shop")).SolutionVersion);
		}

		[Fact]
		public void OpenSolution_FromFileOpen_LoadsItIntoTheExplorerAndTheDefaultView()
		{
			Start();
			NewSolution("Shop");
			Store.WebServers.Add().ServerName = "Front";
			Menu("saveToolStripMenuItem1");

			Start();
			Answer = f => Pick(f, SolutionFile("Shop"));
			Menu("openToolStripMenuItem1");

			Assert.Equal("Shop", Store.SolutionName);
			Assert.Equal("Front", Store.WebServers.Item(Store.WebServers.innerList.Keys.Cast<string>().Single()).ServerName);
			Assert.IsType<DefaultViewInstructions>(Editor<Control>());
			Assert.Contains(All<TreeView>(Main).Single().Nodes[0].Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "Front");
		}

		[Fact]
		public void RecentSolutions_ListsTheNewSolutionAfterARestartAndOpensIt()
		{
			Start();
			NewSolution("Shop");
			Main.Close();

			Start();
			ToolStripItem recent = Item(Main, "toolStripMenuItem_RecentSolutions_1");
			Assert.True(recent.Available);
			Assert.Equal(SolutionFile("Shop"), recent.Text);
			Assert.True(File.Exists(Path.Combine(Dir, "prefs", "UserSettings.xml")));

			recent.PerformClick();
			Application.DoEvents();
			Assert.Equal("Shop", Store.SolutionName);
			Assert.IsType<DefaultViewInstructions>(Editor<Control>());
		}

		[Fact]
		public void Save_WritesTheServersAddedSinceTheLastSave()
		{
			Start();
			NewSolution("Shop");
			Store.AppServers.Add().ServerName = "Worker";
			// Adding the server to the store alone writes nothing; the file still has none before
			// Save.
			Assert.Equal(0, Read(SolutionFile("Shop")).AppServers.Count);

			Menu("saveToolStripMenuItem1");

			Assert.Equal(1, Read(SolutionFile("Shop")).AppServers.Count);
		}

		[Fact]
		public void Exit_AsksToSave_YesSavesAndClosesTheWindow()
		{
			Start();
			NewSolution("Shop");
			Store.DBServers.Add().ServerName = "Data";
			Answer = f => DialogResult.Yes;

			Menu("exitToolStripMenuItem");

			// After Exit the window may be either disposed or only hidden.
			Assert.True(Main.IsDisposed || !Main.Visible);
			// The save prompt is the only dialog expected.
			Assert.Single(Seen);
			Assert.Equal(1, Read(SolutionFile("Shop")).DBServers.Count);
		}

		[Fact]
		public void Wizard_LinksLeadThroughEveryStepToTheDefaultView()
		{
			Start();
			NewSolution("Shop");
			Assert.Equal(ActionRequestType.addAppServer, Wizard.MiddleLink.Tag);
			Link(Wizard.MiddleLink);	// skip web server
			Assert.Equal(ActionRequestType.takeNewAppServerDetails, Wizard.RightLink.Tag);
			Link(Wizard.LeftLink);		// skip app server
			Assert.Equal(ActionRequestType.takeNewDBServerDetails, Wizard.RightLink.Tag);
			Link(Wizard.LeftLink);		// skip database server
			Assert.Equal(ActionRequestType.takeConfigFilesNewData, Wizard.RightLink.Tag);
			Assert.False(Wizard.RightLink.Enabled);	// no web or app server to configure files of
			Link(Wizard.LeftLink);		// skip configuration files
			Assert.Equal(ActionRequestType.configureReleaseCheckList, Wizard.RightLink.Tag);
			Link(Wizard.MiddleLink);	// finish

			Assert.IsType<DefaultViewInstructions>(Editor<Control>());
			Assert.Empty(Main.HostControlSmaller.Controls);
		}

		[Fact]
		public void WebServer_TasksAddedEditedReorderedRemovedAndInstructions_AreSavedAndReadBack()
		{
			Start();
			NewSolution("Shop");
			Link(Wizard.RightLink);		// Add Web Server
			ConfigWebServer web = Editor<ConfigWebServer>();
			Find<TextBox>(web, "txtServerName").Text = "Front";
			AddTask(web, "cboWebServerTasks", WebServerTasks.CreateWebSite);
			Edit(web, "Description", "Shop site");
			AddTask(web, "cboWebServerTasks", WebServerTasks.CreateVirtualDir);
			AddTask(web, "cboWebServerTasks", WebServerTasks.CreateAppPool);
			Edit(web, "ApplicationPoolID", "ShopPool");
			AddTask(web, "cboWebServerTasks", WebServerTasks.ScriptExecution);
			Edit(web, "ScriptFilePath", Script("warm.vbs"));
			Select(web, 2);				// the app pool, up above the virtual directory
			Find<Button>(web, "BCommand_MoveTaskUp").PerformClick();
			Select(web, 2);				// the virtual directory, removed
			Find<Button>(web, "BCommand_RemoveServerTask").PerformClick();
			Answer = f => Type(f, "Stop the site first");
			Click(web, "toolStripButton_UserInstructions");
			Click(web, "toolStrip_Next");
			Assert.Equal(ActionRequestType.takeNewAppServerDetails, Wizard.RightLink.Tag);
			Menu("saveToolStripMenuItem1");

			WebServer back = Only<WebServer>(Read(SolutionFile("Shop")).WebServers.innerList);
			Assert.Equal("Front", back.ServerName);
			Assert.Equal("Stop the site first", back.UserInstructions);
			// Rows before the move were site 0, virtual directory 1, app pool 2, script 3. Moving
			// row 2 up gives site, app pool, virtual directory, script, and removing the new row 2
			// drops the virtual directory.
			Assert.Equal(new[] { "WebServerTask_CreateWebSite", "WebServerTask_CreateAppPool", "ServerTask_ScriptExecution" }, Kinds(back.Tasks.innerList));
			ServerTask_Abstract[] tasks = back.Tasks.innerList.Values.Cast<ServerTask_Abstract>().OrderBy(t => t.ExecutionOrder).ToArray();
			Assert.Equal("Shop site", ((WebServerTask_CreateWebSite)tasks[0]).Description);
			Assert.Equal("ShopPool", ((WebServerTask_CreateAppPool)tasks[1]).ApplicationPoolID);
			Assert.Equal(Path.Combine(Dir, "warm.vbs"), ((ServerTask_ScriptExecution)tasks[2]).ScriptFilePath);
		}

		[Fact]
		public void AppServer_ScriptTask_IsSavedAndReadBack()
		{
			Start();
			NewSolution("Shop");
			Link(Wizard.MiddleLink);	// skip web server
			Link(Wizard.RightLink);		// Add Application Server
			ConfigAppServer app = Editor<ConfigAppServer>();
			Find<TextBox>(app, "txtServerName").Text = "Worker";
			AddTask(app, "cboServerTasks", AppServerTasks.ScriptExecution);
			Edit(app, "ScriptFilePath", Script("jobs.vbs"));
			Edit(app, "ScriptArguments", "/all");
			Click(app, "toolStrip_Next");
			Assert.Equal(ActionRequestType.takeNewDBServerDetails, Wizard.RightLink.Tag);
			Menu("saveToolStripMenuItem1");

			AppServer back = Only<AppServer>(Read(SolutionFile("Shop")).AppServers.innerList);
			Assert.Equal("Worker", back.ServerName);
			ServerTask_ScriptExecution task = Only<ServerTask_ScriptExecution>(back.Tasks.innerList);
			Assert.Equal(Path.Combine(Dir, "jobs.vbs"), task.ScriptFilePath);
			Assert.Equal("/all", task.ScriptArguments);
		}

		[Fact]
		public void DatabaseServer_ConnectionStringAndTasks_AreSavedAndReadBack()
		{
			Start();
			NewSolution("Shop");
			Link(Wizard.MiddleLink);	// skip web server
			Link(Wizard.LeftLink);		// skip app server
			Link(Wizard.RightLink);		// Add Database Server
			ConfigDBServer db = Editor<ConfigDBServer>();
			Find<TextBox>(db, "txtServerName").Text = "Data";
			Find<TextBox>(db, "txtConnectionString").Text = "Data Source=127.0.0.1,5433;Initial Catalog=meltator";
			AddTask(db, "cboServerTasks", DBServerTasks.SQLScriptExecution);
			Edit(db, "ScriptFilePath", Script("schema.sql", "create table t (i int);"));
			AddTask(db, "cboServerTasks", DBServerTasks.SQLCommandExecution);
			Edit(db, "SQLCommandText", "select 1");
			AddTask(db, "cboServerTasks", DBServerTasks.WindowsScriptExecution);
			Edit(db, "ScriptFilePath", Script("after.vbs"));
			// Rows are SQL script 0, SQL command 1, Windows script 2. Moving row 2 up puts the
			// Windows script before the SQL command, which is the order checked on reading back.
			Select(db, 2);
			Find<Button>(db, "BCommand_MoveTaskUp").PerformClick();
			Click(db, "toolStrip_Next");
			Assert.Equal(ActionRequestType.takeConfigFilesNewData, Wizard.RightLink.Tag);
			Menu("saveToolStripMenuItem1");

			DBServer back = Only<DBServer>(Read(SolutionFile("Shop")).DBServers.innerList);
			Assert.Equal("Data", back.ServerName);
			Assert.Equal("Data Source=127.0.0.1,5433;Initial Catalog=meltator", back.SQLConnectionString);
			Assert.Equal(new[] { "ServerTask_SQLScriptExecution", "ServerTask_ScriptExecution", "ServerTask_SQLCommandExecution" }, Kinds(back.Tasks.innerList));
			Assert.Equal("select 1", back.Tasks.innerList.Values.OfType<ServerTask_SQLCommandExecution>().Single().SQLCommandText);
		}

		[Fact]
		public void FileManager_FoldersFixedPathFolderGacAndDroppedFolder_AreSavedAndReadBack()
		{
			ConfigWebServer web = WebServerEditor();
			Tree(@"site/index.html", @"site/css/a.css");
			InModal<FileManager>(web, "toolStripButton_FileStructureConfig", fm => {
				TreeView folders = Find<TreeView>(fm, "FolderList");
				Assert.Equal("$GAC$", folders.Nodes[0].Nodes[0].Tag);
				Click(fm, "toolStripButton_AddFolder");
				// EndEdit(true) cancels the label edit the add starts, so the folder keeps its
				// default name "$New Folder$" that later steps look up.
				folders.SelectedNode.EndEdit(true);
				Click(fm, "toolStripButton_AddFixedFolder");
				folders.SelectedNode.EndEdit(true);
				int asked = 0;	// a refused path is asked for again: answer once, then cancel
				Answer = f => f is InputBox ? (asked++ == 0 ? Type(f, "/srv/shop") : DialogResult.Cancel) : DialogResult.OK;
				Click(fm, "toolStripButton_SetInstallationPath");
				folders.SelectedNode = folders.Nodes[0];
				Answer = f => DialogResult.Yes;
				Drop(folders, Path.Combine(Dir, "site"));
				folders.SelectedNode = Node(folders, "$New Folder$");
				folders.ContextMenuStrip.Items["MenuItem_RemoveFolder"].PerformClick();
				Assert.DoesNotContain("$New Folder$", folders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
			});

			ZPFileStructure back = SavedFiles();
			Assert.True(Folder(back, "Assembly Cache (GAC)").IsSystemFolder);
			Assert.Equal("/srv/shop", Folder(back, "$New Fixed Folder$").Path);
			Assert.True(Folder(back, "$New Fixed Folder$").IsFixedNameFolder);
			ZPFolder site = Folder(back, "site");
			Assert.Equal(Path.Combine(Dir, "site", "index.html"), File_(site, "index.html").FullPath);
			Assert.Equal(site.ID, Folder(back, "css").ParentId);
			Assert.Single(Folder(back, "css").Files.innerList);
			Assert.DoesNotContain(back.Folders.innerList.Values.Cast<ZPFolder>(), f => f.Name == "$New Folder$");
		}

		[Fact]
		public void FileManager_FilesAddedRemovedInstructionsAndAssemblyVersions_AreSavedAndReadBack()
		{
			ConfigWebServer web = WebServerEditor();
			Tree("web.config", "old.txt", "notes.txt");
			string dll = Path.Combine(Dir, "xunit.core.dll");
			// A real assembly is copied in so it has a version to read; the expected value comes
			// from the copy itself.
			File.Copy(typeof(FactAttribute).Assembly.Location, dll);
			InModal<FileManager>(web, "toolStripButton_FileStructureConfig", fm => {
				TreeView folders = Find<TreeView>(fm, "FolderList");
				ListView files = Find<ListView>(fm, "FileList");
				Click(fm, "toolStripButton_AddFolder");
				folders.SelectedNode.EndEdit(true);
				Answer = f => Pick(f, Path.Combine(Dir, "web.config"));
				Click(fm, "toolStripButton_AddFile");
				Drop(files, Path.Combine(Dir, "old.txt"), Path.Combine(Dir, "notes.txt"));
				Assert.Equal(3, files.Items.Count);
				foreach (ListViewItem i in files.Items) i.Checked = i.Text == "old.txt";
				Find<ComboBox>(fm, "cboDeploymentInstruction").SelectedValue = FileDeploymentAction.Action_RemoveIfExists.ToString();
				Find<Button>(fm, "BCommand_SetDINstructions").PerformClick();
				foreach (ListViewItem i in files.Items) i.Checked = i.Text == "notes.txt";
				Click(fm, "toolStripButton_RemoveFile");
				folders.SelectedNode = Node(folders, "Assembly Cache (GAC)");
				Drop(files, Path.Combine(Dir, "notes.txt"), dll);
				// Of the two files dropped, only the assembly is kept in the GAC folder.
				Assert.Single(files.Items);	// only assemblies go into the GAC folder
				files.Items[0].Checked = true;
				Click(fm, "toolStripButton_GetAssemblyVersion");
			});

			ZPFileStructure back = SavedFiles();
			ZPFolder folder = Folder(back, "$New Folder$");
			// Names are sorted because the stored order is a dictionary's.
			Assert.Equal(new[] { "old.txt", "web.config" }, folder.Files.innerList.Values.Cast<ZPFile>().Select(f => f.Name).OrderBy(n => n).ToArray());
			Assert.Equal(FileDeploymentAction.Action_RemoveIfExists, File_(folder, "old.txt").DeploymentInstruction);
			Assert.Equal(FileDeploymentAction.Action_ReplaceIfExist, File_(folder, "web.config").DeploymentInstruction);
			Assert.Equal(System.Reflection.AssemblyName.GetAssemblyName(dll).Version.ToString(), File_(Folder(back, "Assembly Cache (GAC)"), "xunit.core.dll").Version);
		}

		[Fact]
		public void CustomFileAction_FromTheTemplates_IsLinkedToTheCheckedFilesAndSaved()
		{
			ConfigWebServer web = WebServerEditor();
			Tree("run.sh", "readme.txt");
			UseTemplates();
			InModal<FileManager>(web, "toolStripButton_FileStructureConfig", fm => {
				TreeView folders = Find<TreeView>(fm, "FolderList");
				ListView files = Find<ListView>(fm, "FileList");
				Click(fm, "toolStripButton_AddFolder");
				folders.SelectedNode.EndEdit(true);
				Answer = f => DialogResult.OK;
				Drop(files, Path.Combine(Dir, "run.sh"), Path.Combine(Dir, "readme.txt"));
				foreach (ListViewItem i in files.Items) i.Checked = i.Text == "run.sh";
				Click(fm, "toolStripButton_ConfigCustomAction");
				ComboBox templates = Find<ComboBox>(fm, "cboActionTemplate");
				// The count depends on the entries in the template file UseTemplates points at.
				Assert.Equal(3, templates.Items.Count);
				templates.SelectedValue = "MakeExecutable";
				// The link is raised directly with a null Link argument.
				Raise(Find<LinkLabel>(fm, "Command_SaveConfiguration"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
			});

			ZPFileStructure back = SavedFiles();
			ZPCustomActionInstance action = back.CustomActionInstances.Cast<ZPCustomActionInstance>().Single();
			Assert.Equal("MakeExecutable", action.ActionTemplateID);
			Assert.Equal("/bin/chmod", action.CommandLineUtilFullPath);
			Assert.Equal("After Build Files Deployed", action.WhenToTrigger);
			Assert.Equal(File_(Folder(back, "$New Folder$"), "run.sh").ID, action.LinkedFilesID.Cast<string>().Single());
		}

		[Fact]
		public void ConfigurationFilesSettings_ElementAndAttributeTasksOfAServersConfigFile_AreSavedAndReadBack()
		{
			ConfigWebServer web = WebServerEditor();
			ZPFolder bin = AddFiles(web.WebServerConfiguration, "bin", "web.config", "readme.txt");
			Click(web, "toolStrip_Next");
			Link(Wizard.LeftLink);		// skip app server
			Link(Wizard.LeftLink);		// skip database server
			Link(Wizard.RightLink);		// Configuration Files Settings
			SetConfigFilesSettings config = Editor<SetConfigFilesSettings>();
			ComboBox files = Find<ComboBox>(config, "cboConfigFiles");
			// Of web.config and readme.txt, only web.config is offered.
			Assert.Equal(1, files.Items.Count);		// only .config/.xml files are offered
			AddTask(config, "cboConfigTasks", ConfigFileTasks.ConfigureAttribute, "BCommand_AddConfigTask");
			Edit(config, "TargetNodeXPath", "/configuration/appSettings/add[@key='a']");
			Edit(config, "AttributeName", "value");
			Edit(config, "AttributeValue", "2");
			AddTask(config, "cboConfigTasks", ConfigFileTasks.ConfigureElement, "BCommand_AddConfigTask");
			Edit(config, "TargetNodeXPath", "/configuration/appSettings");
			Edit(config, "ExecutionBehavior", "Append Child Nodes");
			Edit(config, "ChildNodeXML", "<add key='b' value='1' />");
			// The element task, added last, is the selected one, so it moves above the attribute
			// task and becomes tasks[0] on reading back.
			Find<Button>(config, "BCommand_MoveTaskUp").PerformClick();
			Click(config, "toolStrip_Next");
			Assert.Equal(ActionRequestType.configureReleaseCheckList, Wizard.RightLink.Tag);
			Menu("saveToolStripMenuItem1");

			WebServer back = Only<WebServer>(Read(SolutionFile("Shop")).WebServers.innerList);
			ConfigFileTask_Abstract[] tasks = back.ConfigSettings.innerList.Values.Cast<ConfigFileTask_Abstract>().OrderBy(t => t.ExecutionOrder).ToArray();
			Assert.Equal(2, tasks.Length);
			ConfigFileTask_ConfigureElement element = (ConfigFileTask_ConfigureElement)tasks[0];
			Assert.Equal("Append Child Nodes", element.ExecutionBehavior);
			Assert.Equal("<add key='b' value='1' />", element.ChildNodeXML);
			ConfigFileTask_ConfigureAttribute attribute = (ConfigFileTask_ConfigureAttribute)tasks[1];
			Assert.Equal("value", attribute.AttributeName);
			Assert.Equal("2", attribute.AttributeValue);
			Assert.Equal(File_(bin, "web.config").ID, attribute.FileID);
		}

		[Fact]
		public void ReleaseChecklist_ItemsAddedEditedAndRemoved_AreSavedAndNotCarriedIntoTheNextSolutionOpened()
		{
			Start();
			NewSolution("Shop");
			Click(All<SolutionDesignerForm_LeftPane>(Main).Single(), "toolStripButton_InstallationChcklist");
			ConfigReleaseChecklist checklist = Editor<ConfigReleaseChecklist>();
			TextBox text = Find<TextBox>(checklist, "txtItemDescription");
			Button add = Find<Button>(checklist, "BCommand_AddItem");
			ListView items = Find<ListView>(checklist, "ItemList");
			text.Text = "Back up the database";
			Find<CheckBox>(checklist, "chkVerifyItemBeforeDeployment").Checked = true;
			add.PerformClick();
			text.Text = "Tell the users";
			Find<CheckBox>(checklist, "chkVerifyItemBeforeDeployment").Checked = false;
			add.PerformClick();
			text.Text = "Typo";
			add.PerformClick();
			// Removing row 2 drops "Typo". Double-clicking row 1 loads it into the box, and Add
			// then replaces that row, so two items are saved, not three.
			items.Items[2].Selected = true;
			Find<Button>(checklist, "BCommand_RemoveCheckListItem").PerformClick();
			items.Items[1].Selected = true;
			Raise(items, "OnDoubleClick", EventArgs.Empty);		// back into the box to edit
			text.Text = "Tell the users by mail";
			add.PerformClick();
			Click(checklist, "toolStrip_Next");
			Assert.IsType<DefaultViewInstructions>(Editor<Control>());
			Menu("saveToolStripMenuItem1");

			ReleaseChecklistItems back = Read(SolutionFile("Shop")).ReleaseChecklistItems;
			ReleaseChecklistItem[] saved = back.ItemKeys.Cast<string>().Select(k => back.Item(k)).OrderBy(i => i.DisplayOrder).ToArray();
			Assert.Equal(new[] { "Back up the database", "Tell the users by mail" }, saved.Select(i => i.ItemDescription).ToArray());
			Assert.Equal(new[] { true, false }, saved.Select(i => i.VerifyBeforeDeployment).ToArray());

			Answer = f => DialogResult.Yes;		// leave this solution for a new one
			Menu("newToolStripMenuItem1");		// a second solution, without items, then open each
			NewSolutionInputs inputs = Editor<NewSolutionInputs>();
			Find<TextBox>(inputs, "txtAppName").Text = "Blog";
			Find<TextBox>(inputs, "txtDirectory").Text = Dir;
			Click(inputs, "toolStrip_Next");
			Answer = f => Pick(f, SolutionFile("Shop"));
			Menu("openToolStripMenuItem1");
			// Shop's two items load from its file; opening Blog next must show none, proving items
			// are not kept from the solution open before.
			Assert.Equal(2, Store.ReleaseChecklistItems.ItemKeys.Count);
			Answer = f => Pick(f, SolutionFile("Blog"));
			Menu("openToolStripMenuItem1");
			Assert.Equal("Blog", Store.SolutionName);
			Assert.Equal(0, Store.ReleaseChecklistItems.ItemKeys.Count);
		}

		[Fact]
		public void SolutionExplorer_TreeFindPropertiesRemoveRefreshAndAddServer()
		{
			ConfigWebServer web = WebServerEditor("Front");
			AddTask(web, "cboWebServerTasks", WebServerTasks.CreateAppPool);
			AddFiles(web.WebServerConfiguration, "bin", "web.config");
			Click(web, "toolStrip_Next");
			Link(Wizard.RightLink);		// Add Application Server
			Find<TextBox>(Editor<ConfigAppServer>(), "txtServerName").Text = "Worker";
			Click(Editor<ConfigAppServer>(), "toolStrip_Next");
			SolutionDesignerForm_LeftPane pane = All<SolutionDesignerForm_LeftPane>(Main).Single();
			TreeView tree = Find<TreeView>(pane, "tvSolutionItems");
			// Under the root, node 0 groups web servers, 1 app servers and 2 database servers;
			// each holds its servers.
			Assert.Equal(new[] { "Front", "Worker" }, new[] { tree.Nodes[0].Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Nodes[0].Text });
			Assert.Equal(new[] { "File Structure", "Server Tasks", "Configurations Tasks" }, tree.Nodes[0].Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

			Answer = f => Type(f, "Work");
			Click(pane, "toolStripButton_FindItem");
			Assert.Equal("Worker", tree.SelectedNode.Text);
			Click(pane, "toolStripButton_Properties");
			Assert.Equal("Worker", Editor<ConfigAppServer>().AppServerConfiguration.ServerName);

			Answer = f => DialogResult.Yes;		// confirm the removal
			Click(pane, "toolStripButton_RemoveItem");
			Assert.Equal(0, Store.AppServers.Count);
			Assert.IsType<DefaultViewInstructions>(Editor<Control>());	// its open editor closed
			Assert.Empty(tree.Nodes[0].Nodes[1].Nodes);

			Store.DBServers.Add().ServerName = "Data";
			tree.ContextMenuStrip.Items["toolStripMenuItem_RefreshSolutionExplorer"].PerformClick();
			Assert.Equal("Data", tree.Nodes[0].Nodes[2].Nodes[0].Text);
			Assert.Equal("1 Errors", Find<LinkLabel>(pane, "Command_DisplayErrors").Text);	// "Data" has no task

			Click(pane, "toolStripButton_AddDBServer");
			Assert.Equal(ActionRequestType.takeNewDBServerDetails, Editor<ConfigDBServer>().CurrentActionMode);
			// The toolbar button adds a second database server to the one added by hand.
			Assert.Equal(2, Store.DBServers.Count);
		}

		[Fact]
		public void CompileSolution_ListsItsErrorsAndWarningsInTheExplorer()
		{
			ConfigWebServer web = WebServerEditor();
			AddTask(web, "cboWebServerTasks", WebServerTasks.ScriptExecution);
			Edit(web, "ScriptFilePath", Script("gone.vbs"));
			File.Delete(Path.Combine(Dir, "gone.vbs"));
			AddFiles(web.WebServerConfiguration, "a", "app.config");
			// Both folders hold a file named app.config. The second is overwritten with different
			// content so the two differ, which the compile reports as one warning. The deleted
			// script is the one error.
			File.WriteAllText(AddFiles(web.WebServerConfiguration, "b", "app.config").Files.innerList.Values.Cast<ZPFile>().Single().FullPath, "other size");

			Menu("ToolStripMenuItem_CompileSolution");

			SolutionDesignerForm_LeftPane pane = All<SolutionDesignerForm_LeftPane>(Main).Single();
			LinkLabel errors = Find<LinkLabel>(pane, "Command_DisplayErrors");
			LinkLabel warnings = Find<LinkLabel>(pane, "Command_DisplayWarnings");
			Assert.Equal("1 Errors", errors.Text);
			Assert.Contains("Script file not found", (string)errors.Tag);
			Assert.Equal("1 Warnings", warnings.Text);
			Assert.Contains("same name (app.config)", (string)warnings.Tag);
		}

		[Fact]
		public void BuildSolution_WritesThePackageFolder()
		{
			ConfigWebServer web = WebServerEditor();
			ZPFolder bin = AddFiles(web.WebServerConfiguration, "bin", "web.config");
			AddTask(web, "cboWebServerTasks", WebServerTasks.ScriptExecution);
			Edit(web, "ScriptFilePath", Script("warm.vbs"));
			Click(web, "toolStrip_Next");

			Menu("ToolStripMenuItem_BuildSolution");

			WebServer server = web.WebServerConfiguration;
			// The package folder is named after the solution and its version, here the default
			// 1.0.0.
			string package = Path.Combine(Dir, "Shop v1.0.0");
			Assert.True(File.Exists(Path.Combine(package, "Shop.xml")));
			// Files are packed as package/server ID/folder ID/file ID.
			Assert.True(File.Exists(Path.Combine(package, server.ServerID, bin.ID, File_(bin, "web.config").ID)));
			string task = server.Tasks.innerList.Values.Cast<ServerTask_ScriptExecution>().Single().TaskID;
			// A script task's file is packed under the task ID with its content unchanged.
			Assert.Equal("WScript.Echo \"ok\"", File.ReadAllText(Path.Combine(package, server.ServerID, task)));
			Assert.Single(Seen);	// "Solution contents copied to location ..."
			Assert.StartsWith("Build Solution", Seen[0]);
			Assert.True(((SolutionData.NFDataRow)Read(Path.Combine(package, "Shop.xml")).Data.NFData.Rows[0]).IsCompiled);
		}

		[Fact]
		public void HelpAbout_ShowsTheAboutBox()
		{
			Start();
			// Only the about box is answered; any other form gets null.
			Answer = f => f is ZCustomFunctions.AboutBox ? DialogResult.OK : (DialogResult?)null;

			Menu("aboutToolStripMenuItem1");

			Assert.Single(Seen);
			Assert.StartsWith("About ", Seen[0]);
		}
	}
}
