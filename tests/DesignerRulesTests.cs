/*
 * Runs the Designer's compile, save and package steps on solutions that live in a fresh temp
 * folder, and checks which faults compile reports, which files a package takes and how the package
 * is laid out. The constructor points the static log folder at that temp folder and starts a
 * Dialogs that answers Yes to every modal dialog. Dispose restores the log folder and deletes the
 * temp tree. Each test makes a store with NewStore and fills it through Folder, AddFile and Write.
 * It then either reads compile errors with Errors or runs Build, which compiles, records the
 * outcome, saves and packages in that order.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Meltator.Tests
{
	/// <summary>
	/// The rules the Designer's Compile and Build rest on, through SDesigner_ConfigStore as the
	/// controller and SDesignerMain call it: which faults compile reports, which files a package
	/// takes, and the package layout.
	/// </summary>
	public class DesignerRulesTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own folder and no two
		/// tests share solution or package files. The "N" format gives 32 hex digits with no
		/// dashes.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "mt_r_" + Guid.NewGuid().ToString("N"));
		readonly Dialogs dialogs;
		/// <summary>
		/// Captured before the constructor overwrites the static setting, so Dispose can put it
		/// back for other test classes.
		/// </summary>
		readonly string logDir = ZHelperRoutines.LogFilesDir;

		public DesignerRulesTests()
		{
			Directory.CreateDirectory(dir);
			// Log output of the code under test goes into the temp folder and is deleted with it.
			// A trailing backslash is appended to the path.
			ZHelperRoutines.LogFilesDir = dir + @"\";
			// Answers Yes to every modal dialog while the test runs, including the clear-folder
			// prompt that a second build raises in the layout test.
			dialogs = new Dialogs(DialogResult.Yes);
		}

		public void Dispose()
		{
			dialogs.Dispose();
			ZHelperRoutines.LogFilesDir = logDir;
			// Cleanup swallows an IOException, for example one from a file still held open, so
			// cleanup cannot fail a test that passed.
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		/// <summary>A new solution saved as the controller saves one from the new-solution step.</summary>
		SDesigner_ConfigStore NewStore(string name = "Shop")
		{
			// Version "1.2" and name "Shop" make the package folder dir\"Shop v1.2" and the
			// solution file dir\"Shop.xml", as the layout test reads them.
			SDesigner_ConfigStore store = SamplePackage.NewStore(name, "1.2", dir);
			Assert.True(store.SaveSolution());
			return store;
		}

		/// <summary>Compile, save and package, in the order of SDesignerMain.BuildSolution.</summary>
		static bool Build(SDesigner_ConfigStore store)
		{
			// Only errors stop the build; warnings such as "No server added to the Solution." are
			// let through.
			Assert.DoesNotContain(store.CompileSolutionData().Cast<CompilationException>(), e => !e.IsWarning);
			// Records the compile outcome in the solution's tables (the NFData row's IsCompiled,
			// which the warnings test reads) before the save writes it.
			Assert.True(store.UpdateSolutionDataTables(null));
			Assert.True(store.SaveSolution());
			// An empty handler gives the package step's progress notifications a subscriber;
			// nothing is checked from them.
			store.OnBuildProcessNotification += delegate { };
			return store.PackageSolutionContents();
		}

		string Write(string name, string text = "x")
		{
			// Source files go under dir\src, apart from the solution XML and the package folder,
			// which sit directly in dir.
			string path = Path.Combine(dir, "src", name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		static ZPFolder Folder(Server_Abstract server, string name, bool fixedPath = false)
		{
			// The ID is "$" plus a fresh GUID, so every call gives a distinct folder; the package
			// names the folder's directory by this ID, not by its display name.
			ZPFolder folder = new ZPFolder("$" + Guid.NewGuid(), name, "", fixedPath);
			server.FileStructure.Folders.Add(folder);
			return folder;
		}

		static ZPFile AddFile(ZPFolder folder, string path, FileDeploymentAction action = FileDeploymentAction.Action_ReplaceIfExist)
		{
			// The file keeps its full source path and gets a fresh GUID as ID; its copy in the
			// package is named by that ID.
			ZPFile file = new ZPFile(Guid.NewGuid().ToString(), Path.GetFileName(path), path, action, "0", "", folder.ID);
			folder.Files.Add(file);
			return file;
		}

		static string[] Errors(SDesigner_ConfigStore store)
		{
			// Recompiles on every call and keeps only the descriptions of errors, dropping
			// warnings.
			return store.CompileSolutionData().Cast<CompilationException>().Where(e => !e.IsWarning).Select(e => e.Description).ToArray();
		}

		[Fact]
		public void Compile_ReportsEachMissingOrIncompleteItemAsAnError()
		{
			SDesigner_ConfigStore store = NewStore();
			// A server with no files and no tasks: this alone is one error.
			store.WebServers.Add().ServerName = "Empty";
			WebServer web = store.WebServers.Add();
			web.ServerName = "Front";
			((WebServerTask_CreateWebSite)web.Tasks.Add(WebServerTasks.CreateWebSite)).PropertySettings = "not settings";
			ZPFolder bin = Folder(web, "bin");
			// gone.dll is never written, so compile reports it as missing at its original
			// location.
			AddFile(bin, Path.Combine(dir, "gone.dll"));
			// web.config does exist, so the config tasks below have a real file to point at.
			ZPFile config = AddFile(bin, Write("web.config"));
			// A fixed-path folder created under a web server is reported as an error.
			Folder(web, "logs", true);
			ConfigFileTask_ConfigureElement element = (ConfigFileTask_ConfigureElement)web.ConfigSettings.Add(ConfigFileTasks.ConfigureElement);
			element.FileID = config.ID;
			element.TargetNodeXPath = "/configuration";
			// Append Child Nodes with no ChildNodeXML set: one error.
			element.ExecutionBehavior = "Append Child Nodes";
			ConfigFileTask_ConfigureAttribute attribute = (ConfigFileTask_ConfigureAttribute)web.ConfigSettings.Add(ConfigFileTasks.ConfigureAttribute);
			attribute.FileID = config.ID;
			// The attribute task has neither a name nor a value, which gives two separate errors.
			attribute.TargetNodeXPath = "/configuration";
			AppServer app = store.AppServers.Add();
			app.ServerName = "Worker";
			ServerTask_ScriptExecution appScript = (ServerTask_ScriptExecution)app.Tasks.Add(AppServerTasks.ScriptExecution);
			appScript.ScriptID = "jobs";
			appScript.ScriptFilePath = Write("jobs.vbs");
			DBServer db = store.DBServers.Add();
			db.ServerName = "Data";
			ServerTask_SQLScriptExecution sql = (ServerTask_SQLScriptExecution)db.Tasks.Add(DBServerTasks.SQLScriptExecution);
			sql.ScriptID = "schema";
			sql.ScriptFilePath = Write("schema.sql");
			((ServerTask_SQLCommandExecution)db.Tasks.Add(DBServerTasks.SQLCommandExecution)).CommandID = "check";
			ServerTask_ScriptExecution dbScript = (ServerTask_ScriptExecution)db.Tasks.Add(DBServerTasks.WindowsScriptExecution);
			dbScript.ScriptID = "after";
			dbScript.ScriptFilePath = Write("after.vbs");
			// The scripts are written first so the tasks get real paths, then deleted so compile
			// finds them missing. That gives three "not found" errors, one for each task.
			foreach (string f in new[] { "jobs.vbs", "schema.sql", "after.vbs" })
				File.Delete(Path.Combine(dir, "src", f));

			string[] errors = Errors(store);

			Assert.Contains(errors, e => e.StartsWith("No file associated and no task created for 'Empty'"));
			Assert.Contains(errors, e => e.EndsWith(".PropertySettings contents are not defined in correct format."));
			Assert.Contains(errors, e => e.Contains("does not exists at original location '" + Path.Combine(dir, "gone.dll")));
			Assert.Contains(errors, e => e.StartsWith("The 'logs' folder created under 'Front' server is a fixed path folder"));
			Assert.Contains(errors, e => e.StartsWith("ChildNodeXML property not configured"));
			Assert.Contains(errors, e => e.StartsWith("Attribute name not provided"));
			Assert.Contains(errors, e => e.StartsWith("Attribute value is empty"));
			Assert.Contains(errors, e => e.StartsWith("Script file not found") && e.Contains(":jobs' task in 'Worker'"));
			Assert.Contains(errors, e => e.StartsWith("SQL file not found") && e.Contains(":schema'"));
			Assert.Contains(errors, e => e.StartsWith("SQL text not provided") && e.Contains(":check'"));
			Assert.Contains(errors, e => e.StartsWith("Script file not found") && e.Contains(":after' task in 'Data'"));
			// Eleven is exactly the number of messages asserted above: Empty, PropertySettings,
			// gone.dll, logs, ChildNodeXML, attribute name, attribute value, jobs, schema, check
			// and after. So compile reports nothing beyond them.
			Assert.Equal(11, errors.Length);
		}

		[Fact]
		public void Compile_WarningsAloneLeaveTheSavedSolutionCompiled_AnErrorDoesNot()
		{
			SDesigner_ConfigStore store = NewStore();
			// A new store with no servers compiles with this single warning and no errors.
			Assert.Equal(new[] { "No server added to the Solution." }, store.CompileSolutionData().Cast<CompilationException>().Where(e => e.IsWarning).Select(e => e.Description).ToArray());
			Assert.True(store.UpdateSolutionDataTables(null));
			// With warnings only, the recorded row is marked compiled.
			Assert.True(((SolutionData.NFDataRow)store.Data.NFData.Rows[0]).IsCompiled);

			store.DBServers.Add().ServerName = "Data";		// no task: an error
			// The update still returns true when the solution holds an error; the error shows only
			// as IsCompiled false.
			Assert.True(store.UpdateSolutionDataTables(null));
			Assert.False(((SolutionData.NFDataRow)store.Data.NFData.Rows[0]).IsCompiled);
		}

		[Fact]
		public void Package_TakesOnlyTheFilesThatAreCopiedToTheTarget()
		{
			SDesigner_ConfigStore store = NewStore();
			WebServer web = store.WebServers.Add();
			ZPFolder bin = Folder(web, "bin");
			// One file for each deployment action except Reserved, each named after its action,
			// keyed by action for the checks below.
			var files = Enum.GetValues(typeof(FileDeploymentAction)).Cast<FileDeploymentAction>().Where(a => a != FileDeploymentAction.Reserved)
				.ToDictionary(a => a, a => AddFile(bin, Write(a + ".txt"), a));

			Assert.True(Build(store));

			// Package layout: dir\"Shop v1.2"\serverID\folderID, with each file named by its ID.
			string folder = Path.Combine(dir, "Shop v1.2", web.ServerID, bin.ID);
			// Only NoAction, CopyIfNotExists and ReplaceIfExist files are copied; the files of
			// every other action are left out of the package.
			Assert.Equal(
				new[] { FileDeploymentAction.NoAction, FileDeploymentAction.Action_CopyIfNotExists, FileDeploymentAction.Action_ReplaceIfExist }.Select(a => files[a].ID).OrderBy(i => i),
				Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(i => i));

			// a file gone between compile and package fails the package
			File.Delete(files[FileDeploymentAction.NoAction].FullPath);
			// Packaging on its own, without a new compile, reads the source files again and fails
			// on the deleted one.
			Assert.False(store.PackageSolutionContents());
		}

		[Fact]
		public void Package_Layout_SolutionXmlServerFolderFilesAndTaskScripts()
		{
			SDesigner_ConfigStore store = NewStore();
			WebServer web = store.WebServers.Add();
			ZPFolder bin = Folder(web, "bin");
			ZPFile page = AddFile(bin, Write("index.html", "<p/>"));
			// A system folder with the fixed ID "$GAC$" and no files; the package still gets an
			// empty directory for it under the server.
			ZPFolder gac = new ZPFolder("$GAC$", "Assembly Cache (GAC)", "", true);
			gac.IsSystemFolder = true;
			web.FileStructure.Folders.Add(gac);
			ServerTask_ScriptExecution warm = (ServerTask_ScriptExecution)web.Tasks.Add(WebServerTasks.ScriptExecution);
			warm.ScriptID = "warm";
			warm.ScriptFilePath = Write("warm.vbs", "web");
			AppServer app = store.AppServers.Add();
			ServerTask_ScriptExecution jobs = (ServerTask_ScriptExecution)app.Tasks.Add(AppServerTasks.ScriptExecution);
			jobs.ScriptID = "jobs";
			jobs.ScriptFilePath = Write("jobs.vbs", "app");
			DBServer db = store.DBServers.Add();
			ServerTask_SQLScriptExecution schema = (ServerTask_SQLScriptExecution)db.Tasks.Add(DBServerTasks.SQLScriptExecution);
			schema.ScriptID = "schema";
			schema.ScriptFilePath = Write("schema.sql", "create table t (i int);");

			// Covers one task script on each kind of server (web, app, DB) next to the web
			// server's file.
			Assert.True(Build(store));

			string package = Path.Combine(dir, "Shop v1.2");
			// The solution XML is copied into the package unchanged.
			Assert.Equal(File.ReadAllText(Path.Combine(dir, "Shop.xml")), File.ReadAllText(Path.Combine(package, "Shop.xml")));
			Assert.Equal("<p/>", File.ReadAllText(Path.Combine(package, web.ServerID, bin.ID, page.ID)));
			Assert.True(Directory.Exists(Path.Combine(package, web.ServerID, "$GAC$")));
			// A task's script is stored directly under its server's directory, named by the task
			// ID.
			Assert.Equal("web", File.ReadAllText(Path.Combine(package, web.ServerID, warm.TaskID)));
			Assert.Equal("app", File.ReadAllText(Path.Combine(package, app.ServerID, jobs.TaskID)));
			Assert.Equal("create table t (i int);", File.ReadAllText(Path.Combine(package, db.ServerID, schema.TaskID)));

			// a second build asks to clear the folder: Yes builds it afresh
			File.WriteAllText(page.FullPath, "<p>2</p>");
			// The shared Dialogs answers Yes to the clear-folder prompt, so the old package is
			// replaced and the edited page is copied over the first copy.
			Assert.True(Build(store));
			Assert.Equal("<p>2</p>", File.ReadAllText(Path.Combine(package, web.ServerID, bin.ID, page.ID)));
		}

		[Fact]
		public void Build_RunsTheOnSolutionBuildCustomActionsOfTheLinkedFiles()
		{
			SDesigner_ConfigStore store = NewStore();
			WebServer web = store.WebServers.Add();
			ZPFile page = AddFile(Folder(web, "bin"), Write("index.html"));
			ZPCustomActionInstance copy = new ZPCustomActionInstance();
			copy.ActionName = "Keep a copy";
			copy.ApplyActionOn = ZPCustomActionInstance.CustomAction_ApplyActionOn_File;
			copy.CommandLineUtilFullPath = "/bin/cp";
			// %sourcefilepath% is replaced by the linked file's path, so the command copies
			// index.html to index.html.built beside the source, which the final assertion looks
			// for.
			copy.CommandLineFormat = "\"%sourcefilepath%\" \"%sourcefilepath%.built\"";
			// With this trigger, Build runs the action during the build itself.
			copy.WhenToTrigger = "On Solution Build";
			copy.ExecutionOrder = 1;
			// The action runs on the files whose IDs are listed here.
			copy.LinkedFilesID.Add(page.ID);
			web.FileStructure.CustomActionInstances.Add(copy);

			Assert.True(Build(store));

			Assert.True(File.Exists(page.FullPath + ".built"));
		}
	}
}
