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
			prefDir.SetValue(null, Dir + @"\prefs\");
			logDir = ZHelperRoutines.LogFilesDir;
			ZHelperRoutines.LogFilesDir = Dir + @"\";
			dialogs = new Dialogs(f => Answer(f));
		}

		public void Dispose()
		{
			Answer = f => DialogResult.No;
			if (Main != null && !Main.IsDisposed) {
				Main.Close();
				Main.Dispose();
			}
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				f.Dispose();
			dialogs.Dispose();
			prefDir.SetValue(null, oldPrefDir);
			ZHelperRoutines.LogFilesDir = logDir;
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}

		protected System.Collections.Generic.List<string> Seen { get { return dialogs.Seen; } }

		// ---- driving the window ----

		/// <summary>Starts the Designer; the licence prompt is answered No (evaluation).</summary>
		protected SDesignerMain Start()
		{
			if (Main != null && !Main.IsDisposed) Main.Close();
			Main = new SDesignerMain();
			Main.Show();
			Application.DoEvents();
			Seen.Clear();
			return Main;
		}

		protected static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		/// <summary>A tool strip or menu item by name, anywhere under root (drop-downs included).</summary>
		protected static ToolStripItem Item(Control root, string name)
		{
			foreach (ToolStrip strip in All<ToolStrip>(root)) {
				ToolStripItem found = Item(strip.Items, name);
				if (found != null) return found;
			}
			throw new InvalidOperationException("no item " + name);
		}

		static ToolStripItem Item(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem i in items) {
				if (i.Name == name) return i;
				ToolStripDropDownItem d = i as ToolStripDropDownItem;
				ToolStripItem found = d == null ? null : Item(d.DropDownItems, name);
				if (found != null) return found;
			}
			return null;
		}

		protected static System.Collections.Generic.IEnumerable<T> All<T>(Control root) where T : Control
		{
			foreach (Control c in root.Controls) {
				if (c is T) yield return (T)c;
				foreach (T t in All<T>(c)) yield return t;
			}
		}

		protected void Click(Control root, string name)
		{
			Item(root, name).PerformClick();
			Application.DoEvents();
		}

		protected void Menu(string name) { Click(Main, name); }

		protected InstructionsPanel Wizard { get { return (InstructionsPanel)Main.HostControlSmaller.Controls[0]; } }

		protected T Editor<T>() where T : Control
		{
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
			if (!(f is InputBox)) return null;
			Find<TextBox>(f, "txtInput").Text = text;
			Find<Button>(f, "btnOK").PerformClick();
			return null;
		}

		/// <summary>Picks a file in Mono's open-file dialog: its name box, then its Open button.</summary>
		protected static DialogResult? Pick(Form f, string path)
		{
			if (!f.GetType().FullName.Contains("CommonDialog")) return null;
			ComboBox name = All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
			name.Text = path;
			All<Button>(f).First(b => b.Text.Replace("&", "") == "Open").PerformClick();
			return null;
		}

		protected static SDesigner_ConfigStore Read(string file)
		{
			SDesigner_ConfigStore store = new SDesigner_ConfigStore();
			Hashtable data = new Hashtable();
			data.Add("1", file);
			Assert.True(store.LoadSolution(data));
			return store;
		}

		/// <summary>Picks a task kind in the editor's combo and clicks Add.</summary>
		protected void AddTask(Control editor, string combo, object kind)
		{
			Find<ComboBox>(editor, combo).SelectedValue = kind.ToString();
			Find<Button>(editor, "BCommand_AddServerTask").PerformClick();
			Application.DoEvents();
		}

		/// <summary>Selects the task list row at index (rows run in execution order).</summary>
		protected static void Select(Control editor, int index)
		{
			ListView list = Find<ListView>(editor, "TaskList");
			foreach (ListViewItem i in list.Items) i.Selected = false;
			list.Items[index].Selected = true;
			Application.DoEvents();
		}

		/// <summary>Sets a property of the object the editor's property grid shows.</summary>
		protected static void Edit(Control editor, string property, object value)
		{
			object task = Find<PropertyGrid>(editor, "PropertyGrid").SelectedObject;
			System.ComponentModel.TypeDescriptor.GetProperties(task)[property].SetValue(task, value);
		}

		/// <summary>The task classes of a server's tasks in execution order.</summary>
		protected static string[] Kinds(IDictionary tasks)
		{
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

			Assert.True(Main.IsDisposed || !Main.Visible);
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
		public void HelpAbout_ShowsTheAboutBox()
		{
			Start();
			Answer = f => f is ZCustomFunctions.AboutBox ? DialogResult.OK : (DialogResult?)null;

			Menu("aboutToolStripMenuItem1");

			Assert.Single(Seen);
			Assert.StartsWith("About ", Seen[0]);
		}
	}
}
