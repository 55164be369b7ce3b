/*
 * Holds web server definitions and their deployment tasks in Hashtables keyed by string ids, and
 * runs those tasks in order. WebServers maps a ServerID to a WebServer and can be refilled from a
 * server DataTable. Each WebServer owns a WebServerTasksList, which maps a TaskID to a task built
 * either from a data row or from a task type with a fresh GUID. Before installation, WebServers
 * asks every task of every server to validate itself. At run time, WebServer.ExecuteServerTasks
 * runs tasks by ascending ExecutionOrder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32;

namespace Meltator
{
	/// <summary>
	/// Collection of WebServer objects keyed by ServerID. Keys must stay equal to each server's
	/// ServerID, because Remove(WebServer) looks a server up by that property.
	/// </summary>
	public class WebServers:IDisposable
	{
		/// <summary>
		/// Keys are ServerID strings and values are WebServer instances. The list is set to null by
		/// Dispose, so the collection must not be used after disposal.
		/// </summary>
		private Hashtable loList;
		private bool lb_disposed;

		public WebServers()
		{
			loList = new Hashtable();
		}

		public void Dispose()
		{
			disposeMe(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Disposes each contained server, then drops the list and sets the flag. If one server's
		/// Dispose throws, the catch ends the loop, so servers later in the enumeration are not
		/// disposed. The finally block still clears the list and marks the object disposed.
		/// </summary>
		private void disposeMe(bool _disposing)
		{
			WebServer lwServer = null;

			try
			{
				if (!this.lb_disposed)
				{
					if (_disposing)
					{
						// Clean up objects within the collection
						foreach (string ltKey in this.loList.Keys)
						{
							lwServer = (WebServer)this.loList[ltKey];
							lwServer.Dispose();
						}
					}
				}
			}
			catch
			{
				// Ignore any errors.
			}
			finally
			{
				lwServer = null;
				this.loList = null;
				this.lb_disposed = true;
			}
		}

		public Hashtable innerList
		{
			get { return loList; }
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException when a server with the same ServerID is already
		/// present. A null argument is ignored.
		/// </summary>
		public void Add(WebServer _webServer)
		{
			if (_webServer != null) { loList.Add(_webServer.ServerID, _webServer); }
		}

		/// <summary>
		/// Creates a server whose ServerID is the new GUID string, so the key and the ID always
		/// match. The returned object is the stored instance, so changes to it show up in the
		/// collection.
		/// </summary>
		public WebServer Add()
		{
			string ltPK = Guid.NewGuid().ToString();

			loList.Add(ltPK, new WebServer(ltPK));
			
			return (WebServer)loList[ltPK];
		}

		/// <summary>
		/// Hashtable.Remove does nothing for an id that is not present. Any exception, such as a
		/// null ServerID key, is swallowed.
		/// </summary>
		public void Remove(WebServer _webServer)
		{
			try{ if (_webServer != null) { loList.Remove(_webServer.ServerID); }}catch{}
		}

		public void Remove(String _serverID)
		{
			try
			{
				// Only a non-empty id reaches Hashtable.Remove.
				if (ZHelperRoutines.NullObjToString(_serverID).Length > 0) { this.loList.Remove(_serverID); }
			}
			catch
			{
				// Ignore errors
			}
		}

		/// <summary>
		/// Scans the keys with ordinal string equality and returns the matching server, or null
		/// when no key matches.
		/// </summary>
		public WebServer Item(String _serverID)
		{
			WebServer lwListObj = null;

			foreach (string ltKey in this.loList.Keys)
			{
				if (ZHelperRoutines.NullObjToString(_serverID) == ltKey)
				{
					lwListObj = (WebServer)this.loList[ltKey];
					break;
				}
			}

			return lwListObj;
		}

		public void Clear()
		{
			loList.Clear();
		}

		public int Count
		{
			get { return loList.Count; }
		}

		/// <summary>
		/// The getter always returns null, so this property can only be written. The setter
		/// rebuilds the collection from scratch. Rows whose ServerType is not WebServer are
		/// skipped. Each new server starts with empty task and config lists, because only the four
		/// simple fields are copied from the row. A duplicate ServerID makes Add throw partway
		/// through, leaving the rows read so far in the collection.
		/// </summary>
		public SolutionData.ServerDataTable DataSource
		{
			get
			{
				return null;
			}
			set
			{
				WebServer lwWebServer = null;

				this.Clear();

				foreach (SolutionData.ServerRow ltRow in value.Rows)
				{
					if (ltRow.ServerType == (int)ServerType.WebServer)
					{
						lwWebServer = new WebServer(ltRow.ServerID);

						lwWebServer.RestartIISAfterDeployment = ltRow.RestartIISAfter;
						lwWebServer.RestartIISBeforeDeployment = ltRow.RestartIISBefore;
						lwWebServer.ServerName = ltRow.ServerName;
						lwWebServer.UserInstructions = ltRow.UserInstructions;

						this.Add(lwWebServer);
					}
				}
			}
		}

		/// <summary>
		/// Validates every task of every server without stopping at the first failure, so that
		/// _exceptionList collects all problems in one pass. Returns false if any task fails
		/// validation, or if an exception is thrown while iterating.
		/// </summary>
		public bool ValidateServerTasksForInstallation(ref List<CompilationException> _exceptionList)
		{
			WebServer lwWebServer = null;
			ServerTask_Abstract lwTask = null;

			bool lbRet = true;

			try
			{
				foreach (string ltKey in this.innerList.Keys)
				{
					lwWebServer = (WebServer)this.innerList[ltKey];

					foreach (string ltTaskKey in lwWebServer.Tasks.innerList.Keys)
					{
						lwTask = (ServerTask_Abstract)lwWebServer.Tasks.innerList[ltTaskKey];

						if (lwTask.ValidateForInstallation(ref _exceptionList) == false)
						{
							lbRet = false;
						}
					}
				}

				return lbRet;
			}
			catch
			{
				return false;
			}
			finally
			{
				lwWebServer = null;
				lwTask = null;
			}
		}
	}

	/// <summary>
	/// Base contract for a deployable server: identity, file structure, config settings, task
	/// counting and task execution.
	/// </summary>
	public abstract class Server_Abstract
	{
		protected Server_Abstract()
		{
			// Nothing to do in the constructor at this stage
		}

		public abstract ServerType ServerType {get;}
		public abstract String ServerID { get; set; }
		public abstract String ServerName { get; set; }
		public abstract String UserInstructions { get; set; }
		public abstract ZPFileStructure FileStructure { get; set; }
		public abstract ConfigFileTasksList ConfigSettings { get; set; }

		public abstract int CountTaskByType(int _taskType, bool _countDisabledTasks);
		public abstract bool ExecuteServerTasks(Hashtable _data, out Exception _exception);
	}

	/// <summary>
	/// A web server target that owns its task list, config settings and file structure. It also
	/// holds the flags that ask for IIS to be restarted before or after deployment.
	/// </summary>
	public class WebServer : Server_Abstract, IDisposable 
	{
		private string ltServerID = "";
		private string ltServerName = "";
		private string ltUserInstructions = "";
		private bool lbRestartIISBefore = false;
		private bool lbRestartIISAfter = false;
		private ZPFileStructure loFileStructure;
		private WebServerTasksList loServerTasks;
		private ConfigFileTasksList loConfigFilesTasks;
		private bool lb_disposed;

		#region Properties
		public override ServerType ServerType
		{
			get{return ServerType.WebServer;}
		}

		public override String ServerID
		{
			get {return ltServerID;}
			set {ltServerID = value;}
		}

		public override String ServerName
		{
			get {return ltServerName;}
			set {ltServerName = value;}
		}

		public override String UserInstructions
		{
			get {return ltUserInstructions;}
			set {ltUserInstructions = value;}
		}

		public bool RestartIISBeforeDeployment
		{
			get {return lbRestartIISBefore;}
			set {lbRestartIISBefore = value;}
		}

		public bool RestartIISAfterDeployment
		{
			get {return lbRestartIISAfter;}
			set {lbRestartIISAfter = value;}
		}

		public override ZPFileStructure FileStructure
		{
			get {return loFileStructure;}
			set {loFileStructure = value;}
		}

		public WebServerTasksList Tasks
		{
			get {return this.loServerTasks;}
			set {this.loServerTasks = value;}
		}

		public override ConfigFileTasksList ConfigSettings
		{
			get {return this.loConfigFilesTasks;}
			set {this.loConfigFilesTasks = value;}
		}


		#endregion

		/// <summary>
		/// All three owned objects are created here, so Tasks, ConfigSettings and FileStructure are
		/// non-null until Dispose sets them to null.
		/// </summary>
		public WebServer(string _serverID)
		{
			this.loFileStructure = new ZPFileStructure();
			this.ltServerID = _serverID;
			this.loServerTasks = new WebServerTasksList();
			this.loConfigFilesTasks = new ConfigFileTasksList();
		}

		public void Dispose()
		{
			disposeMe(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the owned task and config lists and releases the references. The disposed flag
		/// is set even when _disposing is false.
		/// </summary>
		private void disposeMe(bool _disposing)
		{
			if (!this.lb_disposed)
			{
				if (_disposing)
				{
					// Clean up objects within the collection
					this.loServerTasks.Dispose();
					this.loConfigFilesTasks.Dispose();

					// Clean up objects
					this.loFileStructure = null;
					this.loServerTasks = null;
					this.loConfigFilesTasks = null;
				}
			}

			this.lb_disposed = true;
		}

		/// <summary>
		/// Count how many tasks of _taskType are present
		/// </summary>
		/// <param name="_taskType">Task Type to look for. Use SolutionConstants.Task***** type</param>
		/// <returns>Number of active objects of this type</returns>
		public override int CountTaskByType(int _taskType, bool _countDisabledTasks)
		{
			int lnRet = 0;
			ServerTask_Abstract lwTask = null;

			try
			{
				foreach (String ltListTaskID in this.Tasks.innerList.Keys)
				{
					lwTask = (ServerTask_Abstract)this.Tasks.innerList[ltListTaskID];

					if (_countDisabledTasks && lwTask.TaskTypeIdentifier == _taskType) 
					{ 
						lnRet += 1; 
					}
					else if (_countDisabledTasks == false && lwTask.ExcludeItemExecution == false	&&
							lwTask.TaskTypeIdentifier == _taskType) 
					{
						lnRet += 1;
					}
				}

				return lnRet;
			}
			catch (Exception ex)
			{
				return 0;
			}
		}

		/// <summary>
		/// Runs tasks in ascending ExecutionOrder and returns false if any task fails. A failure
		/// does not stop later tasks. _exception receives the first exception that a task reports,
		/// or the exception that aborted the run.
		/// </summary>
		public override bool ExecuteServerTasks(Hashtable _data, out Exception _exception)
		{
			Exception lwExcep = null;
			bool lbRet = true;
			ServerTask_Abstract lwTask = null;
			bool lbLoggingEnabled = false;
			int lnMaxExecutions = 0;

			_exception = null;

			try
			{
				// Logging is enabled only when _data carries the logging element. The cast
				// requires that value to be a bool.
				if (_data != null && _data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled)) { lbLoggingEnabled = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled]; }

				// Find task number with the highest execution number
				foreach (String ltListTaskID in this.Tasks.innerList.Keys)
				{
					lwTask = (ServerTask_Abstract)this.Tasks.innerList[ltListTaskID];
					if (lwTask.ExecutionOrder > lnMaxExecutions) { lnMaxExecutions = lwTask.ExecutionOrder; }
				}

				// If we have no tasks to execute, then leave
				for (int lnOrder = 1; lnOrder <= lnMaxExecutions; lnOrder++)
				{
					lwTask = null;

					foreach (String ltListTaskID in this.Tasks.innerList.Keys)
					{
						lwTask = (ServerTask_Abstract)this.Tasks.innerList[ltListTaskID];
						if (lwTask.ExecutionOrder == lnOrder) { break; }
						// Resetting to null here means that, after the loop, lwTask is non-null
						// only if a matching task was found.
						lwTask = null;
					}
					
					// Tasks with ExcludeItemExecution set are skipped and count neither as a
					// failure nor as a success.
					if (lwTask != null && lwTask.ExcludeItemExecution == false)
					{
						// Pass in our log table pointer
						lwExcep = null;
						if (lwTask.Execute(_data, out lwExcep) == false)
						{
							// Should we log this as an error?
							lbRet = false;

							if (lbLoggingEnabled && lwExcep != null) 
							{ 
								ZHelperRoutines.LogException(new Exception("Task execution failed: " + lwTask.TaskDescription + Environment.NewLine + 
									"Error: " + lwExcep.Message + Environment.NewLine +
									"Stack trace: " + ZHelperRoutines.NullObjToString(lwExcep.StackTrace)));
							}
							else if (lbLoggingEnabled && lwExcep == null) 
							{
								ZHelperRoutines.LogException(new Exception("Task execution failed: " + lwTask.TaskDescription));
							}

							// Keeps only the first task exception, so an earlier failure is not
							// overwritten by a later one.
							if (_exception == null && lwExcep != null) 
							{ 
								_exception = lwExcep;
							}
						}
						else
						{
							if (lbLoggingEnabled) 
							{ 
								ZHelperRoutines.LogTrace("Task execution completed: " + lwTask.TaskDescription); 
							}
						}
					}
				}

				return lbRet;
			}
			catch (Exception ex)
			{
				_exception = ex;
				return false;
			}
			finally
			{
				lwTask = null;
				lwExcep = null;
			}
		}
	}

	/// <summary>
	/// Collection of server tasks keyed by TaskID. Values are objects of several task classes, and
	/// other code casts them to ServerTask_Abstract.
	/// </summary>
	public class WebServerTasksList: IDisposable
	{
		private Hashtable loList;
		private bool lb_disposed;

		public WebServerTasksList()
		{
			loList = new Hashtable();
		}

		public void Dispose()
		{
			disposeMe(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Drops the list reference without disposing the tasks it held. After this runs, every
		/// member that touches loList would throw.
		/// </summary>
		private void disposeMe(bool _disposing)
		{
			try
			{
				if (!this.lb_disposed)
				{
					if (_disposing)
					{
						// Ensure all objects are destroyed ....

						// Clean up objects
						this.loList = null;
					}
				}

				this.lb_disposed = true;
			}
			catch
			{
				// Ignore any errors.
			}
		}

		public Hashtable innerList
		{
			get { return loList; }
		}

		#region Collection Handling Methods

		/// <summary>
		/// Builds the task class that matches the row's TaskType and copies the relevant columns
		/// into it. Rows of any other type are ignored. A duplicate TaskID makes Hashtable.Add
		/// throw.
		/// </summary>
		public void Add(SolutionData.ServerTaskRow _dataRow)
		{
			WebServerTask_CreateWebSite websiteTask = null;
			WebServerTask_CreateVirtualDir virtualDirTask = null;
			WebServerTask_CreateAppPool appPoolTask = null;
			WebServerTask_URLAccessTest urlAccessTestTask = null;
			ServerTask_ScriptExecution scriptTask = null;

			if (_dataRow.TaskType == (int)WebServerTasks.CreateWebSite)
			{
				websiteTask = new WebServerTask_CreateWebSite(_dataRow.TaskID);
									
				websiteTask.ApplicationName = _dataRow.AppName;
				websiteTask.ApplicationProtection = _dataRow.AppProtection;
				websiteTask.ASPScriptTimeout = _dataRow.ASPScriptTimeout;
				websiteTask.ConnectionTimeout = _dataRow.ConnectionTimeout; 
				websiteTask.DefaultDocuments = _dataRow.DefaultDocuments;
				websiteTask.Description = _dataRow.SiteDesc;
				websiteTask.EnableBuffering = _dataRow.EnableBuffering;
				websiteTask.EnableDefaultDocument = _dataRow.EnableDefaultDocument;
				websiteTask.EnableLogging = _dataRow.EnableLogging;
				websiteTask.EnableParentPaths = _dataRow.EnableParentPaths;
				websiteTask.EnableSessionState = _dataRow.EnableSessionState;
				websiteTask.ExecutionOrder = _dataRow.ExecutionOrder;
				websiteTask.HTTPKeepAliveEnabled = _dataRow.HTTPKeepAlive;
				websiteTask.IPAddress = _dataRow.IPAddress;
				websiteTask.LocalPath = _dataRow.HomeDirLocalPath;
				websiteTask.SessionTimeout = _dataRow.SessionTimeout;
				websiteTask.TCPPort = _dataRow.TCPPort; 
				websiteTask.Version = _dataRow.ASPDotNetVersion;
				websiteTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
				websiteTask.ScriptSourceAccess = _dataRow.ScriptSourceAccess;
				websiteTask.ReadAccess = _dataRow.ReadAccess;
				websiteTask.WriteAccess = _dataRow.WriteAccess;
				websiteTask.DirectoryBrowsing = _dataRow.DirectoryBrowsing;
				websiteTask.LogVisits = _dataRow.LogVisits;
				websiteTask.IndexThisResource = _dataRow.IndexThisResource;
				websiteTask.AnonymousAccess = _dataRow.EnableAnonymousAccess;
				websiteTask.IntegratedWindowsAuthentication = _dataRow.EnableIntegratedAuthentication;
				websiteTask.ExecutionBehavior = _dataRow.ExecutionBehavior;
				websiteTask.PropertySettings = _dataRow.MiscData;
				websiteTask.IgnoreIndividualSettings = _dataRow.IgnoreIndividualSettings;
				websiteTask.ApplicationPool = _dataRow.ApplicationPool;

				loList.Add(_dataRow.TaskID, websiteTask);
			}
			else if (_dataRow.TaskType == (int)WebServerTasks.CreateVirtualDir)
			{
				virtualDirTask = new WebServerTask_CreateVirtualDir(_dataRow.TaskID);
									
				virtualDirTask.ApplicationName = _dataRow.AppName;
				virtualDirTask.ApplicationProtection = _dataRow.AppProtection;
				virtualDirTask.ASPScriptTimeout = _dataRow.ASPScriptTimeout;
				virtualDirTask.Alias = _dataRow.VirtualDirAlias; 
				virtualDirTask.DefaultDocuments = _dataRow.DefaultDocuments;
				virtualDirTask.ApplicationPool = _dataRow.ApplicationPool;
				virtualDirTask.EnableBuffering = _dataRow.EnableBuffering;
				virtualDirTask.EnableDefaultDocument = _dataRow.EnableDefaultDocument;
				virtualDirTask.EnableParentPaths = _dataRow.EnableParentPaths;
				virtualDirTask.EnableSessionState = _dataRow.EnableSessionState;
				virtualDirTask.ExecutionOrder = _dataRow.ExecutionOrder;
				virtualDirTask.LocalPath = _dataRow.HomeDirLocalPath;
				virtualDirTask.SessionTimeout = _dataRow.SessionTimeout;
				virtualDirTask.Version = _dataRow.ASPDotNetVersion;
				virtualDirTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
				virtualDirTask.ScriptSourceAccess = _dataRow.ScriptSourceAccess;
				virtualDirTask.ReadAccess = _dataRow.ReadAccess;
				virtualDirTask.WriteAccess = _dataRow.WriteAccess;
				virtualDirTask.DirectoryBrowsing = _dataRow.DirectoryBrowsing;
				virtualDirTask.LogVisits = _dataRow.LogVisits;
				virtualDirTask.IndexThisResource = _dataRow.IndexThisResource;
				virtualDirTask.AnonymousAccess = _dataRow.EnableAnonymousAccess;
				virtualDirTask.IntegratedWindowsAuthentication = _dataRow.EnableIntegratedAuthentication;
				virtualDirTask.ExecutionBehavior = _dataRow.ExecutionBehavior;
				virtualDirTask.PropertySettings = _dataRow.MiscData;
				virtualDirTask.ParentSiteName = _dataRow.ParentSiteName;
				virtualDirTask.IgnoreIndividualSettings = _dataRow.IgnoreIndividualSettings;
				
				loList.Add(_dataRow.TaskID, virtualDirTask);
			}
			else if (_dataRow.TaskType == (int)WebServerTasks.CreateAppPool)
			{
				appPoolTask = new WebServerTask_CreateAppPool(_dataRow.TaskID);

				appPoolTask.ApplicationPoolID = _dataRow.AppPoolName;
				appPoolTask.EnableRecyclingByRequests = _dataRow.RecycleWorkerProcessByRequest;
				appPoolTask.EnableRecyclingByTime = _dataRow.RecycleWorkerProcessByTime;
				appPoolTask.ConfigureRequestQueueLimit = _dataRow.RequestQueueLimitEnabled;
				appPoolTask.ConfigureShutDownIdleTime = _dataRow.ShutDownWorkerProcessWhenIdle;
				appPoolTask.Identity = _dataRow.Identity;
				appPoolTask.IdleTimeBeforeShutDown = _dataRow.WorkerProcessIdleTimeToShutDown;
				appPoolTask.MaxWorkerProcesses = _dataRow.MaxWorkerProcesses;
				appPoolTask.ExecutionOrder = _dataRow.ExecutionOrder;
				appPoolTask.RequestQueueLimit = _dataRow.RequestQueueLimit;
				appPoolTask.RequestsToRecycleWorkerProcess = _dataRow.RecycleWorkerProcessRequests;
				appPoolTask.TimeToRecycleWorkerProcess = _dataRow.RecycleWorkerProcessTime;
				appPoolTask.ConfigureMemoryRecycling = _dataRow.ConfigureMemoryRecycling;
				appPoolTask.MaxVirtualMemory = _dataRow.MaxVirtualMemory;
				appPoolTask.MaxUsedMemory = _dataRow.MaxUsedMemory;
				appPoolTask.ConfigurePingFrequency = _dataRow.ConfigurePingFrequency;
				appPoolTask.PingFrequency = _dataRow.PingFrequency;
				appPoolTask.ConfigureRapidFallProtection = _dataRow.ConfigureRapidFallProtection;
				appPoolTask.RapidFallProtectionFailures = _dataRow.RapidFallProtectionFailures;
				appPoolTask.RapidFallProtectionTimePeriod = _dataRow.RapidFallProtectionTimePeriod;
				appPoolTask.ConfigureShutdownTimeLimit = _dataRow.ConfigureShutdownTimeLimit;
				appPoolTask.ShutdownTimeLimit = _dataRow.ShutdownTimeLimit;
				appPoolTask.ConfigureStartupTimeLimit = _dataRow.ConfigureStartupTimeLimit;
				appPoolTask.StartupTimeLimit = _dataRow.StartupTimeLimit;
				appPoolTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
				appPoolTask.ExecutionBehavior = _dataRow.ExecutionBehavior;
				appPoolTask.PropertySettings = _dataRow.MiscData;
				appPoolTask.IgnoreIndividualSettings = _dataRow.IgnoreIndividualSettings;

				loList.Add(_dataRow.TaskID, appPoolTask);
			}
			else if (_dataRow.TaskType == (int)WebServerTasks.URLAccessTest)
			{
				urlAccessTestTask = new WebServerTask_URLAccessTest(_dataRow.TaskID);
									
				urlAccessTestTask.RequestTimeOut = _dataRow.RequestTimeout; 
				urlAccessTestTask.ResponseBodyLookupValue = _dataRow.ResponseBodyLookupValue;
				urlAccessTestTask.ResponseQueryStringName = _dataRow.ResponseQueryStringName; 
				urlAccessTestTask.ResponseQueryStringValue = _dataRow.ResponseQueryStringValue;
				urlAccessTestTask.ResponseStatusCode = _dataRow.ResponseStatusCode;
				urlAccessTestTask.RestartIISBeforeTest = _dataRow.RestartIISBeforeTest;
				urlAccessTestTask.TerminateOnFailure = _dataRow.HaltFollowingTestOnFailure;
				urlAccessTestTask.TestID = _dataRow.TestID;
				urlAccessTestTask.TestURL = _dataRow.TestURLAddress; 
				urlAccessTestTask.ExecutionOrder = _dataRow.ExecutionOrder;
				urlAccessTestTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;

				loList.Add(_dataRow.TaskID, urlAccessTestTask);
			}
			else if (_dataRow.TaskType == (int)WebServerTasks.ScriptExecution)
			{
				scriptTask = new ServerTask_ScriptExecution(_dataRow.TaskID);
				scriptTask.ExecutionOrder = _dataRow.ExecutionOrder;
				scriptTask.ScriptID = _dataRow.ScriptID;

				scriptTask.ScriptingEngine = _dataRow.ScriptingEngine;

				// The script text and filepath properties are mutually exclusive
				scriptTask.ScriptFilePath = _dataRow.ScriptFilePath;
				scriptTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
				// NoWait is the inverse of ValidateResponse. A row that asks for the response to
				// be validated gives NoWait false, so the caller waits for the script.
				scriptTask.NoWait = _dataRow.ValidateResponse == true ? false : true; // Reversed flags
				scriptTask.ScriptArguments = _dataRow.MiscData;
				scriptTask.ScriptText = _dataRow.CommandText;
				scriptTask.Timeout = _dataRow.RequestTimeout;

				loList.Add(_dataRow.TaskID, scriptTask);
			}

			websiteTask = null;
			virtualDirTask = null;
			appPoolTask = null;
			urlAccessTestTask = null;
			scriptTask = null;
		}

		#region Client Accessible

		[System.ComponentModel.Description("Take a DataTable row and add a Task to the collection")]
		public object Add(WebServerTasks _taskType)
		{
			String ltID = Guid.NewGuid().ToString();

			object lwTask = null;

			switch (_taskType)
			{
				case WebServerTasks.CreateWebSite:
				{
					lwTask = new WebServerTask_CreateWebSite(ltID);
					loList.Add(ltID, lwTask);
					break;
				}
				case WebServerTasks.CreateVirtualDir:
				{
					lwTask = new WebServerTask_CreateVirtualDir(ltID);
					loList.Add(ltID, lwTask);
					break;
				}
				case WebServerTasks.CreateAppPool:
				{
					lwTask = new WebServerTask_CreateAppPool(ltID);
					loList.Add(ltID, lwTask);
					break;
				}
				case WebServerTasks.URLAccessTest:
				{
					lwTask = new WebServerTask_URLAccessTest(ltID);
					loList.Add(ltID, lwTask);
					break;
				}
				case WebServerTasks.ScriptExecution:
				{
					lwTask = new ServerTask_ScriptExecution(ltID);
					loList.Add(ltID, lwTask);
					break;
				}
			}

			return lwTask;
		}

		public void Remove(String _taskID)
		{
			try
			{
				if (ZHelperRoutines.NullObjToString(_taskID).Length > 0) { this.loList.Remove(_taskID); }
			}
			catch
			{
				// Ignore errors
			}
		}

		/// <summary>
		/// Linear scan that returns the task stored under the given id, or null when none matches.
		/// </summary>
		public object Item(String _taskID)
		{
			object lwListObj = null;

			foreach (String ltKey in this.loList.Keys)
			{
				if (ZHelperRoutines.NullObjToString(_taskID) == ltKey)
				{
					lwListObj = this.loList[ltKey];
					break;
				}
			}

			return lwListObj;
		}
		#endregion

		public void Clear()
		{
			loList.Clear();
		}

		public int Count
		{
			get { return loList.Count; }
		}

		/// <summary>
		/// Gives the next free execution order: the highest existing ExecutionOrder plus one. For
		/// example, tasks with orders 2 and 5 give 6, and an empty list gives 1. Returns 0 if a
		/// stored item cannot be cast to ServerTask_Abstract.
		/// </summary>
		public int NewTaskExecutionOrder
		{
			get
			{
				ServerTask_Abstract lwTask = null;

				try
				{
					int lnRet = 0;

					foreach (String ltTaskID in this.innerList.Keys)
					{
						lwTask = (ServerTask_Abstract)this.innerList[ltTaskID];
						if (lwTask.ExecutionOrder > lnRet) { lnRet = lwTask.ExecutionOrder; }
					}

					lnRet += 1;

					return lnRet;
				}
				catch (Exception ex)
				{
					return 0;
				}
				finally
				{
					lwTask = null;
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Contract that every server task implements: identity, type, execution order, exclusion flag,
	/// validation and execution.
	/// </summary>
	public abstract class ServerTask_Abstract
	{
		private bool lbInstallationManagerView = false;

		/// <summary>
		/// Browsable(false) hides this flag from property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool InstallationManagerView
		{
			get {return lbInstallationManagerView;}
			set {lbInstallationManagerView = value;}
		}

		public abstract int TaskTypeIdentifier {get;}
		public abstract bool ValidateForInstallation(ref List<CompilationException> _exceptionList);
		/// <summary>
		/// Returns false on failure and may pass back the cause through _exception.
		/// WebServer.ExecuteServerTasks also handles the case where no exception is returned.
		/// </summary>
		public abstract bool Execute(Hashtable _data, out Exception _exception);
		public abstract string TaskTypePrefixForUIDisplay {get;}
		public abstract string TaskID {get; set;}
		public abstract string TaskDescription { get;}
		public abstract int ExecutionOrder {get; set;}
		public abstract bool PropertiesViewCompatibleWithIM {get;}
		public abstract bool ExcludeItemExecution {get; set;}
	}
}
