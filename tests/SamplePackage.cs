using System;
using System.Collections;
using System.IO;
using Meltator;

namespace Meltator.Tests
{
	/// <summary>
	/// Designs a small solution and builds its package through the Solution Designer's store, as the
	/// Designer's editors, Save and Build do. An application server holds a root folder "bin" with two
	/// files (readme.txt copied if missing, app.config replaced) and an attribute edit of app.config, and
	/// runs a VBScript task; a database server runs a SQL script task and a SQL command task; the
	/// release checklist has one item.
	/// </summary>
	public class SamplePackage
	{
		/// <summary>The PostgreSQL database that .ci/run starts, named as a SQL Server connection string.</summary>
		public const string ConnectionString = "Data Source=127.0.0.1,5433;Initial Catalog=meltator;User ID=meltator;Password=meltator";

		public string Folder;           // the solution's folder: sources and the designed XML
		public string SolutionFile;     // <Folder>/<Name>.xml as the Designer saved it
		public string PackageFile;      // <Folder>/<Name> v1.0/<Name>.xml, the file the Installation Manager loads
		public string Table;            // the table that the SQL script task creates
		public SDesigner_ConfigStore Store;
		public AppServer App;
		public DBServer Db;

		/// <summary>A new solution's store, as the Designer's new-solution step gives it its details.</summary>
		public static SDesigner_ConfigStore NewStore(string name, string version, string folder)
		{
			SolutionData.SolutionInfoDataTable info = new SolutionData.SolutionInfoDataTable();
			SolutionData.SolutionInfoRow row = info.NewSolutionInfoRow();
			row.SolutionName = name;
			row.BaseVersion = version;
			row.SolutionDir = folder;
			row.SolutionAccessPassword = "";
			info.Rows.Add(row);
			SDesigner_ConfigStore store = new SDesigner_ConfigStore();
			store.UpdateSolutionDataTables(info);
			return store;
		}

		public static SamplePackage Build()
		{
			SamplePackage p = new SamplePackage();
			string name = "Sample" + Guid.NewGuid().ToString("N").Substring(0, 8);
			p.Folder = Path.Combine(Path.GetTempPath(), name);
			p.Table = name.ToLower();
			string src = Path.Combine(p.Folder, "src");
			Directory.CreateDirectory(src);
			File.WriteAllText(Path.Combine(src, "readme.txt"), "sample");
			File.WriteAllText(Path.Combine(src, "app.config"), "<configuration><appSettings><add key=\"mode\" value=\"old\" /></appSettings></configuration>");
			File.WriteAllText(Path.Combine(src, "setup.vbs"), "WScript.Echo \"setup ran\"\r\nWScript.Quit 0\r\n");
			File.WriteAllText(Path.Combine(src, "create.sql"), "CREATE TABLE " + p.Table + " (id int)\r\nGO\r\nINSERT INTO " + p.Table + " VALUES (1)\r\n");

			SDesigner_ConfigStore store = p.Store = NewStore(name, "1.0", p.Folder);

			AppServer app = p.App = store.AppServers.Add();
			app.ServerName = "App Server 1";
			ZPFolder bin = new ZPFolder("#bin", "bin", "", false);
			app.FileStructure.Folders.Add(bin);
			bin.Files.Add(new ZPFile(Guid.NewGuid().ToString(), "readme.txt", Path.Combine(src, "readme.txt"), FileDeploymentAction.Action_CopyIfNotExists, "", "", bin.ID));
			ZPFile config = new ZPFile(Guid.NewGuid().ToString(), "app.config", Path.Combine(src, "app.config"), FileDeploymentAction.Action_ReplaceIfExist, "", "", bin.ID);
			bin.Files.Add(config);
			ConfigFileTask_ConfigureAttribute edit = (ConfigFileTask_ConfigureAttribute)app.ConfigSettings.Add(ConfigFileTasks.ConfigureAttribute);
			edit.FileID = config.ID;
			edit.ServerID = app.ServerID;
			edit.ExecutionOrder = 1;
			edit.TargetNodeXPath = "/configuration/appSettings/add[@key='mode']";
			edit.AttributeName = "value";
			edit.AttributeValue = "new";
			ServerTask_ScriptExecution script = (ServerTask_ScriptExecution)app.Tasks.Add(AppServerTasks.ScriptExecution);
			script.ExecutionOrder = app.Tasks.NewTaskExecutionOrder;
			script.ScriptID = "setup";
			script.ScriptingEngine = "VBScript";
			script.ScriptFilePath = Path.Combine(src, "setup.vbs");

			DBServer db = p.Db = store.DBServers.Add();
			db.ServerName = "DB Server 1";
			db.SQLConnectionString = ConnectionString;
			ServerTask_SQLScriptExecution sql = (ServerTask_SQLScriptExecution)db.Tasks.Add(DBServerTasks.SQLScriptExecution);
			sql.ExecutionOrder = db.Tasks.NewTaskExecutionOrder;
			sql.ScriptID = "create";
			sql.ScriptFilePath = Path.Combine(src, "create.sql");
			ServerTask_SQLCommandExecution command = (ServerTask_SQLCommandExecution)db.Tasks.Add(DBServerTasks.SQLCommandExecution);
			command.ExecutionOrder = db.Tasks.NewTaskExecutionOrder;
			command.CommandID = "insert";
			command.SQLCommandText = "INSERT INTO " + p.Table + " VALUES (2)";

			store.ReleaseChecklistItems.Add("Backup taken", true);

			// Build reports its progress to the Designer's status bar.
			store.OnBuildProcessNotification += delegate (Hashtable _data) { };

			if (!store.UpdateSolutionDataTables((SolutionData.SolutionInfoDataTable)null) || !store.SaveSolution() || !store.PackageSolutionContents()) {
				throw new InvalidOperationException("the sample solution was not built");
			}
			p.SolutionFile = Path.Combine(p.Folder, name + ".xml");
			p.PackageFile = Path.Combine(p.Folder, name + " v1.0", name + ".xml");
			return p;
		}
	}
}
