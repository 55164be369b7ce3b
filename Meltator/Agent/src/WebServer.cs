using System;
using System.Collections;

namespace Meltator
{
	/// <summary>
	/// Stores web server information
	/// </summary>
	public class WebServer : Server_Abstract, IDisposable
	{
		/// <summary>
		/// Server type
		/// </summary>
		/// <remarks>Server type</remarks>
		public override ServerType ServerType
		{
			// Fixed for this class; the DataSource loader on WebServers relies on the matching
			// numeric value to pick web server rows.
			get{return Meltator.ServerType.WebServer;}
		}

		/// <summary>
		/// Server ID
		/// </summary>
		/// <remarks>Server ID</remarks>
		public override string ServerID
		{
			get{return this.ltServerID;}
			set{this.ltServerID = value;}
		}

		/// <summary>
		/// Server Name
		/// </summary>
		/// <remarks>Server Name</remarks>
		public override string ServerName
		{
			get{return this.ltServerName;}
			set{this.ltServerName = value;}
		}

		/// <summary>
		/// Server user instructions
		/// </summary>
		/// <remarks>Server user instructions</remarks>
		public override string UserInstructions
		{
			get{return this.ltUserInstructions;}
			set{this.ltUserInstructions = value;}
		}

		/// <summary>
		/// Flag that forces IIS restart before deployment process
		/// </summary>
		/// <remarks>Flag that forces IIS restart before deployment process</remarks>
		public bool RestartIISBeforeDeployment
		{
			get{return this.lbRestartIISBefore;}
			set{this.lbRestartIISBefore = value;}
		}
		
		/// <summary>
		/// Flag that forces IIS restart after deployment process
		/// </summary>
		/// <remarks>Flag that forces IIS restart after deployment process</remarks>
		public bool RestartIISAfterDeployment
		{
			get{return this.lbRestartIISAfter;}
			set{this.lbRestartIISAfter = value;}
		}

		/// <summary>
		/// ZPFileStructure instance keeps all files and folders
		/// </summary>
		/// <remarks>ZPFileStructure instance keeps all files and folders</remarks>
		public override ZPFileStructure FileStructure
		{
			get{return this.loFileStructure;}
			set{this.loFileStructure = value;}
		}

		/// <summary>
		/// List of server tasks
		/// </summary>
		/// <remarks>List of server tasks</remarks>
		public WebServerTasksList Tasks
		{
			get{return this.loServerTasks;}
			set{this.loServerTasks = value;}
		}

		/// <summary>
		/// Keeps list of tasks that needs to be performed against application's configuration file
		/// </summary>
		/// <remarks>Keeps list of tasks that needs to be performed against application's configuration file</remarks>
		public override ConfigFileTasksList ConfigSettings
		{
			get{return this.loConfigFilesTasks;}
			set{this.loConfigFilesTasks = value;}
		}
		
		private string ltServerID = "";
		private string ltServerName = "";
		private string ltUserInstructions = "";
		private WebServerTasksList loServerTasks;
		private ConfigFileTasksList loConfigFilesTasks;
		private bool lbRestartIISBefore = false;
		private bool lbRestartIISAfter = false;
		private ZPFileStructure loFileStructure = null;

		/// <summary>
		/// Object constructor
		/// </summary>
		/// <remarks>Object constructor</remarks>
		public WebServer(string _serverID)
		{
			// Every collection is created here so a new server never has null tasks, settings or
			// file structure.
			this.loFileStructure = new ZPFileStructure();
			ltServerID = _serverID;
			loServerTasks = new WebServerTasksList();
			loConfigFilesTasks = new ConfigFileTasksList();
		}

		private bool lb_disposed = false;

		/// <summary>
		/// Implementing Dispose Pattern
		/// </summary>
		/// <remarks>Implementing Dispose Pattern</remarks>
		public void Dispose()
		{
 			// Disposes the task and config lists and then nulls them; afterwards Tasks and
 			// ConfigSettings return null and task counting or execution fails.
 			disposeMe(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Implementing Dispose Pattern, disposes object
		/// </summary>
		/// <param name="_disposing">flag for managed resources disposal</param>
		/// <remarks>Implementing Dispose Pattern, disposes object</remarks>
		private void disposeMe(bool _disposing)
		{
			if(!lb_disposed)
			{
				if(_disposing)
				{
					// Free other state (managed objects).
					loServerTasks.Dispose();
					loConfigFilesTasks.Dispose();
					
					loFileStructure = null;
					loServerTasks = null;
					loConfigFilesTasks = null;
				}
			}
			// Set outside the check so that a second call does nothing.
			lb_disposed = true;
		}

		/// <summary>
		/// Returns list of tasks by type
		/// </summary>
		/// <param name="_taskType">task type</param>
		/// <param name="_countDisabledTasks">flag to count disabled tasks</param>
		/// <returns>int</returns>
		/// <remarks>Returns list of tasks by type</remarks>
		public override int CountTaskByType(int _taskType, bool _countDisabledTasks)
		{
			int li_count = 0;
			ServerTask_Abstract loTask = null;
			
			try
			{
				foreach(string ti in this.Tasks.innerList.Keys)
				{
					loTask = (ServerTask_Abstract)this.Tasks.innerList[ti];

					// With _countDisabledTasks set, every task of the type counts; otherwise only
					// tasks not marked ExcludeItemExecution count.
					if(_countDisabledTasks && loTask.TaskTypeIdentifier == _taskType)
					{
						li_count ++;
					}
					else
					{
						if(!_countDisabledTasks && !loTask.ExcludeItemExecution && loTask.TaskTypeIdentifier == _taskType)
						{
							li_count ++;
						}
					}
				}

				return li_count;
			}
			catch(Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Executes server tasks
		/// </summary>
		/// <param name="_data">Hashtable contains data:
		///    0 = boolean "LoggingEnabled" 
		///	   1 = boolean "VerboseMode" 
		///	   2 = boolean "AllowPublishMessage" 
		///    3 = string "BackupFolderFullPath" 
		///	   4 = string "TempFullPath"		
		///	   5 - ArrayList that contains list of arguments
		///	   6 = bool "ParseSqlScript"
		/// </param>
		/// <param name="_exception">Exception</param>
		/// <returns>true/false</returns>
		/// <remarks>Executes server tasks</remarks> 
		public override bool ExecuteServerTasks(Hashtable _data, out Exception _exception)
		{
			Exception loException = null;
			bool lbReturn = true;
			ServerTask_Abstract loTask = null;
			bool lbLoggingEnabled = false;
			int li_LastInOrder = 0;

			_exception = null;

			try
			{
				// Logging defaults to off when the table or key 0 is missing; a non-bool value at
				// key 0 throws and the method returns false.
				if(_data != null && _data.ContainsKey(0))
				{
					lbLoggingEnabled = (bool)_data[0];
				}
				
				// Tasks run by ExecutionOrder from 1 up to the highest value found. Orders of zero
				// or below never run, gaps are skipped, and with several tasks sharing one order
				// only the first one met in the hashtable runs. For example orders {1, 3, 3} run
				// the order-1 task and one order-3 task.
				foreach(string ti in this.Tasks.innerList.Keys)
				{
					loTask = (ServerTask_Abstract)this.Tasks.innerList[ti];
					if(loTask.ExecutionOrder > li_LastInOrder)
					{
						li_LastInOrder = loTask.ExecutionOrder;
					}
				}

				for(int i=1; i<=li_LastInOrder; i++)
				{
					loTask = null;
					
					foreach(string ti in this.Tasks.innerList.Keys)
					{
						loTask = (ServerTask_Abstract)this.Tasks.innerList[ti];

						if(loTask.ExecutionOrder == i)
						{
							break;
						}
						else
						{
							loTask = null;
						}
					}

					// A task marked ExcludeItemExecution keeps its slot in the order but is
					// skipped.
					if(loTask != null && !loTask.ExcludeItemExecution)
					{
						loException = null;
						// A failing task does not stop the run: later tasks still execute, and the
						// method reports false at the end.
						if(!loTask.Execute(_data, out loException))
						{
							lbReturn = false;

							if(lbLoggingEnabled && loException != null)
							{
								ZHelperRoutines.LogException(new Exception("Task execution failed: " + loTask.TaskDescription 
									+ Environment.NewLine + "Error: " + loException.Message + Environment.NewLine + "Stack trace: " + 
									ZHelperRoutines.NullObjToString(loException.StackTrace)));
							}
							else if(lbLoggingEnabled && loException == null)
							{
								ZHelperRoutines.LogException(new Exception("Task execution failed: " + loTask.TaskDescription));
							}

							// Only the first failure's exception is kept for the caller.
							if(_exception == null && loException != null)
							{
								_exception = loException;
							}
						}
						else
						{
							if(lbLoggingEnabled)
							{
								ZHelperRoutines.LogTrace("Task execution completed: " + loTask.TaskDescription);
							}
						}
					}
				}

				return lbReturn;
			}
			catch(Exception exc)
			{
				_exception = exc;
				lbReturn = false;
				return lbReturn;
			}
			finally
			{
				loTask = null;
				loException = null;
			}
		}
	}
}
