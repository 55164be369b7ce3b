/*
 * Runs the deployment end to end against a real agent process: each test starts MeltatorAgent.exe
 * under mono-service with its own copy of the config, its own free port and its own folders. It
 * then drives either the Installation Manager's dashboard, reaching private controls by
 * reflection, or the agent directly with SocketHelper messages. Until pumps the WinForms message
 * queue while it polls, so work posted to the UI thread keeps running during waits. Deploy is the
 * shared message sequence: send the saved solution and its build files, verify, then optionally
 * copy. The tests then check the target folders, the agent's backup, file modes, the agent's log
 * and the PostgreSQL table.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using NetHelper;
using Npgsql;
using Xunit;

namespace Meltator.Tests
{
	/// <summary>
	/// Deploys to the agent started as the README starts it (bin/MeltatorAgent.exe under mono-service, a
	/// child process with its own copy of the agent's App.config: a free port, its own folders). The first
	/// tests drive the Installation Manager's dashboard as InstallationManager_Main hosts it (evaluation
	/// mode: this machine only); the agent's rules are driven with the dashboard's own messages
	/// (SendFile, verify 17, copy 18, status 20), which skips the dashboard's 5 s polling.
	/// </summary>
	public class DeployTests
	{
		/// <summary>
		/// Nearest ancestor folder of the test assembly that holds Meltator.sln; the agent's
		/// binaries come from its bin folder, and its stubs folder is put on the agent's PATH.
		/// </summary>
		static readonly string Root = FindRoot();
		/// <summary>
		/// Servers are bound to this name and the sockets connect to it, so the agent is both
		/// reached and bound as this machine.
		/// </summary>
		static readonly string Host = Environment.MachineName;

		static string FindRoot()
		{
			// CodeBase is a URI, so LocalPath turns it into a file path first; the walk goes up
			// one folder at a time, so the tests must run from inside the repository tree.
			string dir = Path.GetDirectoryName(new Uri(typeof(DeployTests).Assembly.CodeBase).LocalPath);
			while (!File.Exists(Path.Combine(dir, "Meltator.sln"))) dir = Path.GetDirectoryName(dir);
			return dir;
		}

		static string NewFolder(string prefix)
		{
			// Eight hex characters of a fresh GUID keep the folders of repeated runs, and of the
			// two agents one test starts, apart.
			string dir = Path.Combine(Path.GetTempPath(), prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>The agent service as a child process: mono-service --no-daemon -l:lock MeltatorAgent.exe.</summary>
		internal sealed class Agent : IDisposable
		{
			/// <summary>
			/// Chosen free in Start; the agent's config, the dashboard's Set Port answer and every
			/// socket connection use it.
			/// </summary>
			public int Port;
			/// <summary>
			/// Both end in "/" as written into the config; Trace reads Log, and the tests combine
			/// file names under Build.
			/// </summary>
			public string Build, Log;
			/// <summary>
			/// The mono-service child itself, because of --no-daemon; Dispose kills it.
			/// </summary>
			Process process;

			/// <summary>
			/// configure edits the copied config before it is saved, for example a denied folder or
			/// restricted week days.
			/// </summary>
			public static Agent Start(Action<XmlDocument> configure = null)
			{
				Agent a = new Agent();
				string dir = NewFolder("agent");
				string bin = Path.Combine(Root, "bin");
				a.Build = Path.Combine(dir, "build") + "/";
				a.Log = Path.Combine(dir, "log") + "/";
				// Port 0 lets the OS pick a free port; the listener is stopped again at once so
				// that the agent can bind that port.
				TcpListener l = new TcpListener(IPAddress.Any, 0);
				l.Start();
				a.Port = ((IPEndPoint)l.LocalEndpoint).Port;
				l.Stop();

				// Only the exe is copied; its assemblies load from bin through MONO_PATH, while
				// the .config saved next to the copy gives this agent its own settings.
				File.Copy(Path.Combine(bin, "MeltatorAgent.exe"), Path.Combine(dir, "MeltatorAgent.exe"));
				XmlDocument config = new XmlDocument();
				config.Load(Path.Combine(bin, "MeltatorAgent.exe.config"));
				// Each key must already exist in the copied config (see Set); these give the agent
				// the port and folders under this test's folder.
				Set(config, "ListenOnPortNo", a.Port.ToString());
				Set(config, "TempBuildFilesPath", a.Build);
				Set(config, "LogFilesPath", a.Log);
				if (configure != null) configure(config);
				config.Save(Path.Combine(dir, "MeltatorAgent.exe.config"));

				// --no-daemon keeps the service in the foreground so Process tracks it; the lock
				// file sits in the agent's own folder, so a later agent is not blocked by an
				// earlier one's lock.
				ProcessStartInfo start = new ProcessStartInfo("mono-service", "--no-daemon -l:" + Path.Combine(dir, "agent.lock") + " MeltatorAgent.exe");
				start.WorkingDirectory = dir;
				start.UseShellExecute = false;
				start.EnvironmentVariables["MONO_PATH"] = bin;
				// MONO_IOMAP=all makes Mono tolerate Windows-style paths and file-name case, which
				// the tests' backslash paths rely on.
				start.EnvironmentVariables["MONO_IOMAP"] = "all";
				// The stubs folder goes first on PATH, so programs the agent starts by name are
				// looked up there first.
				start.EnvironmentVariables["PATH"] = Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH");
				a.process = Process.Start(start);
				// Startup counts as done once the log files hold the service's start line, within
				// 20 s.
				Assert.True(Until(() => a.Trace.Contains("Installer Service started"), 20), "the agent did not start");
				return a;
			}

			/// <summary>
			/// A key absent from appSettings makes SelectSingleNode return null, and SetAttribute
			/// then throws, so only existing keys can be set.
			/// </summary>
			public static void Set(XmlDocument config, string key, string value)
			{
				((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
			}

			public string Trace
			{
				// Read afresh on every access, so polling sees new lines; the text is every .log
				// file concatenated, or "" before the folder exists.
				get { return Directory.Exists(Log) ? string.Concat(Directory.GetFiles(Log, "*.log").Select(File.ReadAllText)) : ""; }
			}

			public void Dispose()
			{
				// Kill throws InvalidOperationException when the process has already exited; that
				// case is ignored, and the exit is awaited for up to 5 s.
				try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
			}
		}

		/// <summary>
		/// Polls every 50 ms and returns true as soon as done holds, or false once the deadline
		/// passes; DoEvents lets dashboard timers and cross-thread updates run meanwhile. For
		/// example, 20 s allows about 400 polls.
		/// </summary>
		static bool Until(Func<bool> done, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done()) {
				if (DateTime.Now > end) return false;
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return true;
		}

		static T Get<T>(object o, string name)
		{
			// A wrong field name gives a null FieldInfo and throws; a wrong T throws
			// InvalidCastException.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Opens a new connection for each call and returns the first column of each row, each
		/// followed by ";": ids 1 and 2 give "1;2;", and a statement with no rows gives "".
		/// </summary>
		static string Query(string sql)
		{
			using (NpgsqlConnection c = new NpgsqlConnection("Host=127.0.0.1;Port=5433;Database=meltator;Username=meltator;Password=meltator")) {
				c.Open();
				using (NpgsqlCommand command = new NpgsqlCommand(sql, c)) {
					NpgsqlDataReader r = command.ExecuteReader();
					string rows = "";
					while (r.Read()) rows += r.GetValue(0) + ";";
					return rows;
				}
			}
		}

		/// <summary>
		/// The Installation Manager with the package loaded (licence prompt answered No), its servers bound
		/// to this machine, the app server's root folder set and the checklist ticked, and the dashboard
		/// opened from the workflow with the agent's port entered through its Set Port button.
		/// </summary>
		static IM_InstallationDashboard OpenDashboard(InstallationManager_Main main, SamplePackage p, string appRoot, Agent agent, bool bindApp)
		{
			main.Show();
			// The title shows Evaluation once the licence prompt has been answered No through
			// Answer.
			Assert.True(Until(() => main.Text.Contains("Evaluation"), 20));
			// LoadSolution is private, so it is invoked by reflection with the package path, as
			// opening the package would.
			typeof(InstallationManager_Main).GetMethod("LoadSolution", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { p.PackageFile });
			IMConfigStore store = main.ConfigStore;
			// With bindApp false, only the database server is bound, so only it is deployed.
			if (bindApp) store.TMachineBindingItems.Add(p.App.ServerID, Host, "", "");
			store.TMachineBindingItems.Add(p.Db.ServerID, Host, "", "");
			((ZPFolder)store.AppServers.Item(p.App.ServerID).FileStructure.Folders.innerList["#bin"]).Path = appRoot;
			// Every release checklist item is marked done before the deployment is started.
			foreach (ReleaseChecklistItem item in store.ReleaseChecklistItems.innerList.Values) item.TaskCompleted = true;

			// The dashboard is placed in the main split container's right panel; the test takes it
			// as that panel's first control.
			main.IM_SolutionItemsList_WorkflowActionRequest(IM_WorkflowActionRequestTypes.startDeployment, null);
			Control panel = Get<SplitContainer>(main, "SplitContainer_Main").Panel2;
			IM_InstallationDashboard dashboard = (IM_InstallationDashboard)panel.Controls[0];
			// Set Port shows the input box, which Answer fills with the agent's port; the next
			// line checks that the dashboard took it.
			Get<ToolStripButton>(dashboard, "toolStripButton_UpdatePortForRemoteConnection").PerformClick();
			Assert.Equal(agent.Port, dashboard.AgentPortOnRemoteMachine);
			// If the start button stays disabled, the failure message shows the dashboard's error
			// list.
			Assert.True(Get<ToolStripButton>(dashboard, "toolStrip_StartInstallation").Enabled, Errors(dashboard));
			return dashboard;
		}

		/// <summary>Answers the input box (the agent's port) with the text, other dialogs with the answer.</summary>
		static Dialogs Answer(Func<DialogResult> answer, string text)
		{
			// Input boxes are filled and confirmed here, and the callback returns null; any other
			// form gets answer(), which is evaluated at each dialog, so a test can change its
			// captured variable later.
			return new Dialogs(f => {
				if (!(f is InputBox)) return answer();
				f.Controls.Find("txtInput", true)[0].Text = text;
				((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
				return null;
			});
		}

		static string[] Rows(IM_InstallationDashboard dashboard)
		{
			// One string per list row: the first column's text and the third column (the status),
			// for example "name: Installation complete".
			return Get<ListView>(dashboard, "lvwInstallationItems").Items.Cast<ListViewItem>().Select(i => i.Text + ": " + i.SubItems[2].Text).ToArray();
		}

		/// <summary>The dashboard's error list, as the tooltip of its error count shows it.</summary>
		static string Errors(IM_InstallationDashboard dashboard)
		{
			// The error list is read back as the text of the tooltip on the error count control.
			return Get<ToolTip>(dashboard, "m_oToolTip").GetToolTip(Get<Control>(dashboard, "Command_DisplayErrors"));
		}

		/// <summary>Start: availability, files sent (unchanged skipped, replaced forced), verify, copy, tasks, rows complete.</summary>
		[Fact]
		public void Dashboard_DeploysSamplePackageThroughTheAgent()
		{
			SamplePackage p = SamplePackage.Build();
			string target = NewFolder("target");
			// A fresh log folder per test keeps one run's Installation Manager logs apart from
			// another's.
			ZHelperRoutines.LogFilesDir = NewFolder("imlog");
			using (Agent agent = Agent.Start())
			using (InstallationManager_Main main = new InstallationManager_Main())
			using (Answer(() => DialogResult.No, agent.Port.ToString())) {
				// The agent already holds both build files: the unchanged one is skipped, the one
				// replaced on the target is sent again.
				string package = Path.GetDirectoryName(p.PackageFile);
				// The agent's build folder is seeded with each #bin file, backdated, so that a
				// file the run sends again shows a newer write time afterwards.
				Directory.CreateDirectory(agent.Build);
				foreach (ZPFile f in p.App.FileStructure.Folders.Item("#bin").Files.innerList.Values) {
					string held = Path.Combine(agent.Build, f.ID);
					File.Copy(Path.Combine(package, p.App.ServerID, "#bin", f.ID), held);
					File.SetLastWriteTimeUtc(held, new DateTime(2000, 1, 1));
				}
				IM_InstallationDashboard dashboard = OpenDashboard(main, p, target, agent, true);
				// The window's thread id is recorded; the handler flags any agent response text
				// written from another thread.
				int window = Thread.CurrentThread.ManagedThreadId;
				bool elsewhere = false;
				Get<TextBox>(dashboard, "txtAgentResponse").TextChanged += delegate { elsewhere |= Thread.CurrentThread.ManagedThreadId != window; };

				Get<ToolStripButton>(dashboard, "toolStrip_StartInstallation").PerformClick();
				// the run is on the UI thread: each target's availability is known when the click returns
				Assert.All(Get<ListView>(dashboard, "lvwInstallationItems").Items.Cast<ListViewItem>(), i => Assert.Equal("Yes", i.SubItems[3].Text));
				Assert.True(Until(() => Rows(dashboard).All(r => r.EndsWith("Installation complete")), 120),
					string.Join(", ", Rows(dashboard)) + " / " + Errors(dashboard) + " / " + agent.Trace);

				Assert.Equal("0 Errors", Errors(dashboard));
				Assert.False(elsewhere, "the agent's progress was written from another thread than the window's");
				Assert.Equal("sample", File.ReadAllText(Path.Combine(target, "readme.txt")));
				Assert.Contains("key=\"mode\" value=\"new\"", File.ReadAllText(Path.Combine(target, "app.config")));
				Assert.Contains("setup ran", agent.Trace);
				// Both rows of the sample's SQL script reached the table.
				Assert.Equal("1;2;", Query("SELECT id FROM " + p.Table + " ORDER BY id"));
				foreach (ZPFile f in p.App.FileStructure.Folders.Item("#bin").Files.innerList.Values) {
					// A write time later than the backdated one means the dashboard sent the file
					// again.
					bool resent = File.GetLastWriteTimeUtc(Path.Combine(agent.Build, f.ID)).Year > 2000;
					// Only files marked ReplaceIfExist must have been sent again; the unchanged
					// ones must have been skipped.
					Assert.Equal(f.DeploymentInstruction == FileDeploymentAction.Action_ReplaceIfExist, resent);
				}
			}
		}

		/// <summary>Schedule starts the run; the agent's SQL parse error reaches the error list; Close leaves the host.</summary>
		[Fact]
		public void Dashboard_ScheduledRunListsTheAgentsErrorThenCloses()
		{
			SamplePackage p = SamplePackage.Build();
			// The table now already exists, so the package's CREATE TABLE fails on the agent.
			Query("CREATE TABLE " + p.Table + " (id int)");   // the SQL script task's CREATE TABLE fails
			DialogResult answer = DialogResult.No;   // the licence prompt: evaluation mode
			ZHelperRoutines.LogFilesDir = NewFolder("imlog");
			using (Agent agent = Agent.Start())
			using (InstallationManager_Main main = new InstallationManager_Main())
			using (Answer(() => answer, agent.Port.ToString())) {
				// The target is given with backslashes, as a Windows path; false leaves the app
				// server unbound.
				IM_InstallationDashboard dashboard = OpenDashboard(main, p, NewFolder("target").Replace('/', '\\'), agent, false);

				Get<ToolStripButton>(dashboard, "toolStrip_ScheduleInstallation").PerformClick();
				TimerHelper scheduler = Get<TimerHelper>(dashboard, "Scheduler");
				Assert.True(scheduler.Visible);
				// With the start time left at now, enabling the scheduler starts the run.
				scheduler.SchedulerEnabled = true;   // the start time is now
				Assert.True(Until(() => Rows(dashboard)[0].EndsWith("Error reported..."), 90), string.Join(", ", Rows(dashboard)) + " / " + agent.Trace);
				Assert.Contains("already exists", Errors(dashboard));

				// Close asks for confirmation; since the lambda reads answer at each dialog, this
				// Yes applies there.
				answer = DialogResult.Yes;
				Get<ToolStripButton>(dashboard, "toolStrip_Close").PerformClick();
				// Closing removes the dashboard from the main window's panel.
				Assert.Empty(Get<SplitContainer>(main, "SplitContainer_Main").Panel2.Controls);
			}
		}

		/// <summary>
		/// The dashboard's messages for one bound server: the saved solution and its build files, then
		/// verify (17) and, when asked, copy (18), each followed by status polls (20) until the agent
		/// reports that step done or an error. Returns the last status: "code: text".
		/// </summary>
		static string Deploy(Agent agent, IMConfigStore store, Server_Abstract server, bool copy)
		{
			// First throws if the server has no binding; its ItemId names the target in every
			// message.
			string binding = store.TMachineBindingItems.innerList.Values.Cast<TMachineBindingItem>().First(b => b.ServerId == server.ServerID).ItemId;
			// The store is saved first, so the file at SolutionSourceFilePath is the current one
			// that is sent.
			Assert.True(store.SaveSolutionToDisk(""));
			string solution = Path.GetFileName(store.SolutionSourceFilePath);
			Send(agent, store.SolutionSourceFilePath);
			// The build files sit in a folder named after the server id next to the solution file;
			// every file in it, subfolders included, is sent, and a server without files has no
			// such folder.
			string folder = Path.Combine(Path.GetDirectoryName(store.SolutionSourceFilePath), server.ServerID);
			if (Directory.Exists(folder)) {
				foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories)) Send(agent, file);
			}
			string status = Step(agent, SocketHelper.SocketTalkRequestType.MsgStartLocalFileCopyForVerification, solution, binding, SocketHelper.SocketTalkRequestType.MsgVerificationCopyProcessCompletedAtAgent);
			// Copy runs only when asked and only if verify returned exactly the Verified text;
			// otherwise verify's status is returned.
			if (!copy || status != Verified) return status;
			return Step(agent, SocketHelper.SocketTalkRequestType.MsgStartLocalFileCopy, solution, binding, SocketHelper.SocketTalkRequestType.MsgUpdateTaskExecutionCompletelAtAgent);
		}

		static void Send(Agent agent, string file)
		{
			bool disconnected;
			// SendFile must report success; the disconnected flag is not checked.
			Assert.True(new SocketHelper().SendFile(Host, agent.Port, false, new FileInfo(file), out disconnected));
		}

		static string Step(Agent agent, SocketHelper.SocketTalkRequestType start, string solution, string binding, SocketHelper.SocketTalkRequestType done)
		{
			// One connection carries the start command with the solution's file name and the
			// binding id, and it is closed after 500 ms.
			SocketHelper sh = new SocketHelper();
			Assert.True(sh.Connect(Host, agent.Port, Host, false));
			Assert.True(sh.SendMessage(sh.BuildCommandMsg(start, solution, binding)));
			Thread.Sleep(500);
			sh.ListnerSocket.Close();
			DateTime end = DateTime.Now.AddSeconds(60);
			// Each poll opens a new connection, asks for the binding's progress and waits up to 10
			// s for an answer. Only a three-field answer for this binding whose code is done or
			// the error code ends the loop; other answers, such as earlier progress, make it poll
			// again after 200 ms, for up to 60 s.
			while (DateTime.Now < end) {
				SocketHelper poll = new SocketHelper();
				Assert.True(poll.Connect(Host, agent.Port, Host, false));
				poll.SendMessage(poll.BuildCommandMsg(SocketHelper.SocketTalkRequestType.MsgGetProgress, binding));
				SocketHelper.SocketTalkRequestType code;
				string data;
				string[] fields;
				poll.ReceiveMessage(10000, out code, out data, out fields);
				poll.ListnerSocket.Close();
				if (fields != null && fields.Length == 3 && fields[1] == binding
					&& (code == done || code == SocketHelper.SocketTalkRequestType.MsgErrorReportedByAgent)) {
					// The status is returned as "code: text", using the answer's third field, and
					// is compared with Verified, Completed or Error(...).
					return (int)code + ": " + fields[2];
				}
				Thread.Sleep(200);
			}
			return "no answer";
		}

		static string Error(string text)
		{
			// The expected status for an agent error, in the same "code: text" form that Step
			// returns.
			return (int)SocketHelper.SocketTalkRequestType.MsgErrorReportedByAgent + ": " + text;
		}

		/// <summary>
		/// The exact statuses for a passed verify and a finished copy, built from the message
		/// codes.
		/// </summary>
		static readonly string Verified = (int)SocketHelper.SocketTalkRequestType.MsgVerificationCopyProcessCompletedAtAgent + ": Access check & folder creation completed";
		static readonly string Completed = (int)SocketHelper.SocketTalkRequestType.MsgUpdateTaskExecutionCompletelAtAgent + ": All Server Tasks completed";

		/// <summary>A package loaded by the Installation Manager's store, with each server bound to this machine.</summary>
		static IMConfigStore Loaded(string packageFile)
		{
			// The store is loaded straight from the package file; every web, app and database
			// server is bound to this machine, with the other binding fields left empty.
			IMConfigStore store = new IMConfigStore(packageFile);
			foreach (Hashtable servers in new Hashtable[] { store.WebServers.innerList, store.AppServers.innerList, store.DBServers.innerList }) {
				foreach (string id in servers.Keys) store.TMachineBindingItems.Add(id, Host, "", "");
			}
			return store;
		}

		/// <summary>Verify (17) refused: another compatibility id, a root folder under a denied folder, a restricted week day.</summary>
		[Fact]
		public void Agent_RefusesVerification_ForCompatibilityIdDeniedFolderAndWeekday()
		{
			SamplePackage p = SamplePackage.Build();
			IMConfigStore store = Loaded(p.PackageFile);
			AppServer app = store.AppServers.Item(p.App.ServerID);
			ZPFolder bin = (ZPFolder)app.FileStructure.Folders.innerList["#bin"];
			// The copied config's denied folders list is replaced by a single entry, C:\denied.
			using (Agent agent = Agent.Start(c => c.SelectSingleNode("/configuration/DeniedFoldersList").InnerXml = "<add key=\"d\" value=\"C:\\denied\" />")) {
				bin.Path = NewFolder("target").Replace('/', '\\');
				// A root folder outside the denied one passes verify, showing that this agent
				// accepts the package before the refusals.
				Assert.Equal(Verified, Deploy(agent, store, app, false));

				// a package saved by an Installation Manager of another build
				Assert.True(store.SaveSolutionToDisk(""));
				string xml = File.ReadAllText(store.SolutionSourceFilePath);
				// The content of the CompatibilityID element is replaced with a different id in
				// the saved file.
				File.WriteAllText(store.SolutionSourceFilePath, System.Text.RegularExpressions.Regex.Replace(xml, "<CompatibilityID>\\w+<", "<CompatibilityID>0123456789abcdef0123456789abcdef<"));
				Send(agent, store.SolutionSourceFilePath);
				// Step is called directly, because Deploy would save the store again and overwrite
				// the edited file.
				string binding = store.TMachineBindingItems.innerList.Values.Cast<TMachineBindingItem>().First(b => b.ServerId == app.ServerID).ItemId;
				Assert.Equal(Error("Error: Installer Service is not compatible with the Installation Manager."),
					Step(agent, SocketHelper.SocketTalkRequestType.MsgStartLocalFileCopyForVerification, Path.GetFileName(store.SolutionSourceFilePath), binding, SocketHelper.SocketTalkRequestType.MsgVerificationCopyProcessCompletedAtAgent));

				bin.Path = @"C:\denied\app";
				// A root folder under the denied one is refused by verify.
				Assert.Equal(Error("Security policy violation: Installation not allowed under root folder 'C:\\denied\\app'."), Deploy(agent, store, app, false));
			}
			// The root folder is reset to an allowed one, so that the week-day rule alone can
			// fail.
			bin.Path = NewFolder("target").Replace('/', '\\');
			// Today's and tomorrow's day names, for example "Monday,Tuesday", so the restriction
			// still covers the run if midnight passes during it.
			string days = DateTime.Now.DayOfWeek + "," + DateTime.Now.AddDays(1).DayOfWeek;
			using (Agent agent = Agent.Start(c => Agent.Set(c, "RestrictWeekDays", days))) {
				Assert.Equal(Error("Error: Security policy validation failed."), Deploy(agent, store, app, false));
			}
		}

		/// <summary>A solution designed and built through the Designer's store, as SamplePackage does.</summary>
		static string Design(Action<SDesigner_ConfigStore, string> design)
		{
			// A unique name keeps each designed solution in its own temp folder; its source files
			// go to src.
			string name = "Rules" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string folder = Path.Combine(Path.GetTempPath(), name);
			string src = Path.Combine(folder, "src");
			Directory.CreateDirectory(src);
			SDesigner_ConfigStore store = SamplePackage.NewStore(name, "1.0", folder);
			design(store, src);
			store.OnBuildProcessNotification += delegate (Hashtable _data) { };
			// Updating the tables, saving and packaging must all succeed; the packaged xml is then
			// found under "name v1.0".
			Assert.True(store.UpdateSolutionDataTables((SolutionData.SolutionInfoDataTable)null) && store.SaveSolution() && store.PackageSolutionContents());
			return Path.Combine(folder, name + " v1.0", name + ".xml");
		}

		static ZPFile AddFile(ZPFolder folder, string src, string name, FileDeploymentAction instruction)
		{
			// Content "new " plus the name tells a deployed copy apart from the "mine" and
			// "theirs" files already on the target.
			File.WriteAllText(Path.Combine(src, name), "new " + name);
			// A new GUID is the file's ID, which custom actions link to; folder.ID ties the file
			// to its folder.
			ZPFile file = new ZPFile(Guid.NewGuid().ToString(), name, Path.Combine(src, name), instruction, "", "", folder.ID);
			folder.Files.Add(file);
			return file;
		}

		static ZPCustomActionInstance AddAction(AppServer server, string name, string tool, string format, ZPFile file)
		{
			// The action applies to the linked file and runs after the files are deployed.
			ZPCustomActionInstance action = new ZPCustomActionInstance();
			action.ActionName = name;
			action.ApplyActionOn = ZPCustomActionInstance.CustomAction_ApplyActionOn_File;
			action.CommandLineUtilFullPath = tool;
			action.CommandLineFormat = format;
			action.WhenToTrigger = CustomAction_WhenToExecuteOptions.ExectueOn_AfterFilesDeployed;
			action.LinkedFilesID.Add(file.ID);
			server.FileStructure.CustomActionInstances.Add(action);
			return action;
		}

		static void AddScript(AppServer server, string src, string name, string text)
		{
			File.WriteAllText(Path.Combine(src, name), text);
			// Each script task gets the next execution order, and its engine follows the file's
			// extension.
			ServerTask_ScriptExecution script = (ServerTask_ScriptExecution)server.Tasks.Add(AppServerTasks.ScriptExecution);
			script.ExecutionOrder = server.Tasks.NewTaskExecutionOrder;
			script.ScriptID = name;
			script.ScriptingEngine = name.EndsWith(".ps1") ? "Power Shell" : "VBScript";
			script.ScriptFilePath = Path.Combine(src, name);
		}

		static string Mode(string file)
		{
			// stat -c %A prints a mode such as "-rwxr-xr-x"; its first four characters are the
			// type and the owner's bits, so "-rwx" means the owner may execute.
			ProcessStartInfo stat = new ProcessStartInfo("stat", "-c %A \"" + file + "\"");
			stat.UseShellExecute = false;
			stat.RedirectStandardOutput = true;
			using (Process p = Process.Start(stat)) return p.StandardOutput.ReadToEnd().Substring(0, 4);
		}

		/// <summary>Copy (18): each instruction with backup (one per target folder), custom actions on copied files (the tool given apart or
		/// in the format, a wait in milliseconds), a PowerShell task, a VBScript task that writes more than a pipe holds; then the two
		/// pre-conditions refuse verify.</summary>
		[Fact]
		public void Agent_AppliesEachDeploymentInstruction()
		{
			string packageFile = Design((designer, src) => {
				AppServer app = designer.AppServers.Add();
				app.ServerName = "Files";
				ZPFolder site = new ZPFolder("#site", "site", "", false);
				app.FileStructure.Folders.Add(site);
				foreach (string name in new[] { "kept.txt", "added.txt" }) AddFile(site, src, name, FileDeploymentAction.Action_CopyIfNotExists);
				AddFile(site, src, "web.config", FileDeploymentAction.Action_ReplaceIfExist);
				AddFile(site, src, "old.txt", FileDeploymentAction.Action_RemoveIfExists);
				ZPFolder conf = new ZPFolder("#conf", "conf", "", false);
				app.FileStructure.Folders.Add(conf);
				AddFile(conf, src, "web.config", FileDeploymentAction.Action_ReplaceIfExist);
				// Here the tool is given apart, and the format holds only the target path.
				AddAction(app, "Make file executable", "/bin/chmod", "a+x \"%targetfilepath%\"", AddFile(site, src, "run.sh", FileDeploymentAction.Action_CopyIfNotExists));
				ZPFile tool = AddFile(site, src, "tool.sh", FileDeploymentAction.Action_CopyIfNotExists);
				// Here the format names the tool itself through %utilpath%.
				AddAction(app, "Make tool executable", "/bin/chmod", "\"%utilpath%\" a+x \"%targetfilepath%\"", tool);
				// waits 500 ms for a job of 90 s, which outlasts the whole step
				AddAction(app, "Start a long job", "/bin/sleep", "90", tool).PostExecution_WaitTime = 500;
				AddScript(app, src, "setup.ps1", "Write-Output \"ps ran\"\n");
				// 1000 lines of 100 x's make about 100 000 characters of output before "vbs ran".
				AddScript(app, src, "long.vbs", string.Concat(Enumerable.Repeat("WScript.Echo \"" + new string('x', 100) + "\"\r\n", 1000)) + "WScript.Echo \"vbs ran\"\r\n");
			});
			IMConfigStore store = Loaded(packageFile);
			AppServer server = store.AppServers.innerList.Values.Cast<AppServer>().Single();
			string target = NewFolder("target");
			((ZPFolder)server.FileStructure.Folders.innerList["#site"]).Path = target.Replace('/', '\\');
			// Files already on the target hold "mine", so the test can see which ones the
			// instructions kept, replaced or removed.
			foreach (string name in new[] { "kept.txt", "web.config", "old.txt" }) File.WriteAllText(Path.Combine(target, name), "mine");
			string confTarget = NewFolder("conf");
			((ZPFolder)server.FileStructure.Folders.innerList["#conf"]).Path = confTarget.Replace('/', '\\');
			File.WriteAllText(Path.Combine(confTarget, "web.config"), "theirs");

			using (Agent agent = Agent.Start()) {
				// The full deploy must reach the All Server Tasks completed status.
				Assert.Equal(Completed, Deploy(agent, store, server, true));
				// CopyIfNotExists kept the existing file, added.txt was copied, web.config was
				// replaced and old.txt was removed.
				Assert.Equal("mine", File.ReadAllText(Path.Combine(target, "kept.txt")));
				Assert.Equal("new added.txt", File.ReadAllText(Path.Combine(target, "added.txt")));
				Assert.Equal("new web.config", File.ReadAllText(Path.Combine(target, "web.config")));
				Assert.False(File.Exists(Path.Combine(target, "old.txt")));
				// Backups go under the agent's build folder, per solution version and per folder
				// id, so the two web.config files do not overwrite each other.
				string backup = Path.Combine(agent.Build, "Backup", store.SolutionName + " v1.0");
				Assert.Equal("mine", File.ReadAllText(Path.Combine(backup, "#site", "web.config")));
				Assert.Equal("theirs", File.ReadAllText(Path.Combine(backup, "#conf", "web.config")));
				Assert.Equal("mine", File.ReadAllText(Path.Combine(backup, "#site", "old.txt")));
				Assert.Equal("-rwx", Mode(Path.Combine(target, "run.sh")));
				Assert.Equal("-rwx", Mode(Path.Combine(target, "tool.sh")));
				Assert.Contains("ps ran", agent.Trace);
				Assert.Contains("vbs ran", agent.Trace);

				ZPFolder site = (ZPFolder)server.FileStructure.Folders.innerList["#site"];
				ZPFile added = site.Files.innerList.Values.Cast<ZPFile>().First(f => f.Name == "added.txt");
				// Must-not-pre-exist now fails, because added.txt is on the target after the copy;
				// the rule's name in the text comes from the resource table.
				added.DeploymentInstruction = FileDeploymentAction.Condition_MustNotPreExist;
				Assert.Equal(Error("Installation rule [" + ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 2) + "] failed for server file 'Files: added.txt'"), Deploy(agent, store, server, false));
				// The instruction is restored so that only the must-pre-exist rule on old.txt,
				// removed by the copy, fails next.
				added.DeploymentInstruction = FileDeploymentAction.Action_CopyIfNotExists;
				site.Files.innerList.Values.Cast<ZPFile>().First(f => f.Name == "old.txt").DeploymentInstruction = FileDeploymentAction.Condition_MustPreExist;
				Assert.Equal(Error("Installation rule [" + ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 1) + "] failed for server file 'Files: old.txt'"), Deploy(agent, store, server, false));
			}
		}

		/// <summary>A failing script task, an IIS task and a GAC install end in the agent's error status (22).</summary>
		[Fact]
		public void Agent_ReportsFailingScriptIisAndGacTasks()
		{
			// Three servers: one PowerShell script that throws, one web site task and one file in
			// the GAC system folder.
			string packageFile = Design((designer, src) => {
				AppServer scripts = designer.AppServers.Add();
				scripts.ServerName = "Scripts";
				AddScript(scripts, src, "fail.ps1", "throw \"ps failed\"\n");
				WebServer web = designer.WebServers.Add();
				web.ServerName = "Web";
				WebServerTask_CreateWebSite site = (WebServerTask_CreateWebSite)web.Tasks.Add(WebServerTasks.CreateWebSite);
				site.ExecutionOrder = web.Tasks.NewTaskExecutionOrder;
				site.Description = "Site1";
				AppServer gac = designer.AppServers.Add();
				gac.ServerName = "Gac";
				ZPFolder assemblies = new ZPFolder("$GAC$", "GAC", "", true, "");
				assemblies.IsSystemFolder = true;
				gac.FileStructure.Folders.Add(assemblies);
				AddFile(assemblies, src, "lib.dll", FileDeploymentAction.Action_CopyIfNotExists);
			});
			IMConfigStore store = Loaded(packageFile);
			using (Agent agent = Agent.Start()) {
				// Each app and web server is deployed with copy, keyed by server name, so the
				// three names must be distinct.
				var status = new Hashtable[] { store.AppServers.innerList, store.WebServers.innerList }.SelectMany(h => h.Values.Cast<Server_Abstract>())
					.ToDictionary(server => server.ServerName, server => Deploy(agent, store, server, true));
				// StartsWith is used because the text after "(" carries the failing task's own
				// message.
				Assert.StartsWith(Error("Error...Tasks execution failed.("), status["Scripts"]);
				Assert.Contains("ps failed", status["Scripts"]);
				Assert.StartsWith(Error("Error...Tasks execution failed.("), status["Web"]);   // no IIS metabase here
				Assert.Equal(Error("Copy to Global Assembly Cache failed for server 'Gac'"), status["Gac"]);   // no GAC here
			}
		}
	}
}
