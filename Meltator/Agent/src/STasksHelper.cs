using System;
using Microsoft.Win32;
using NetHelper;
using System.IO;
using System.Collections;

namespace Meltator
{
	/// <summary>
	/// Delegate of the transaction completion
	/// </summary>
	/// <param name="_status">StatusNotificationContents</param>
	public delegate void OnStatusChangeDelegate(StatusNotificationContents _status);
	/// <summary>
	/// Raised once all server tasks and the after-task custom actions succeed, carrying the
	/// settings this helper was built with plus the server's type, so the caller can start the
	/// next step.
	/// </summary>
	public delegate void ForControlShiftToNextCommandDelegate(string _solutionFileName, string _machineBindingItemId, bool _canRaiseEvents,
		bool _loggingEnabled, string _backupFolderFullPath, ServerType _serverType);

	/// <summary>
	/// Client side solution deployment interface.
	/// </summary>
	internal class STasksHelper
	{
		#region Events
		/// Invoked when error occures in deployment process
		public event OnStatusChangeDelegate OnError;
		/// Invoked when stask execution starts
		public event OnStatusChangeDelegate OnStartTaskExecution;
		/// Invoked after completion of task execution
		public event OnStatusChangeDelegate OnCompleteTaskExecution;
		/// Invokd after completion of all tasks
		public event OnStatusChangeDelegate OnCompleteAllTasks;

		public event ForControlShiftToNextCommandDelegate ForControlShiftToNextCommand;
		#endregion

		/// <summary>
		/// Current status notification
		/// </summary>
		public StatusNotificationContents CurrentStatus;
	
		#region "constructor and Properties"
		/// <summary>
		/// Object constructor
		/// </summary>
		/// <param name="_solutionFileName">Solution File name, located in custom.fap folder</param>
		/// <param name="_machineBindingItemId">Computer UID, this will be compared to ParentMachineBindingItemUID
		/// to retrieve correct Network Card information</param>
		/// <param name="_canRaiseEvents">flag to raise events</param>
		/// <param name="_loggingEnabled">log flag</param>
		/// <param name="_backupFolderFullPath">Path to the backup folder</param>
        public STasksHelper(string _solutionFileName, string _machineBindingItemId, bool _canRaiseEvents, bool _loggingEnabled,
			string _backupFolderFullPath)
        {
			// Null solution name or machine id become empty strings so later concatenation and
			// comparisons never see null; the backup path is kept as given and may be null.
			LoggingEnabled = _loggingEnabled;
			CanRaiseEvents = _canRaiseEvents;
			SolutionFileName = _solutionFileName ?? "";
			MachineBindingItemId = _machineBindingItemId ?? "";
			BackupFolderFullPath = _backupFolderFullPath;
        }

		/// <summary>
		/// Object constructor
		/// </summary>
		public STasksHelper()
		{
		}

		/// <summary>
		/// Defines flag for log errors to Event Viewer
		/// </summary>
		public bool LoggingEnabled = true;
		/// <summary>
		/// Defines flag for invoke events
		/// </summary>
		public bool CanRaiseEvents = true;
		/// <summary>
		/// Computer UID
		/// </summary>
		public string MachineBindingItemId = "";
		/// <summary>
		/// Solution file name, located in custom.fap folder
		/// </summary>
		public string SolutionFileName = "";
		/// <summary>
		/// Path to the backup folder
		/// </summary>
		public string BackupFolderFullPath = "";
		#endregion

		#region private routines
		/// <summary>
		/// Raises the event
		/// </summary>
		/// <param name="_exception">Exception</param>
		private void HandleException(Exception _exception)
		{
			// Everything here is wrapped so that a failure while reporting a failure is swallowed
			// rather than escaping the outer catch.
			try
			{
				if (LoggingEnabled)
				{
					ZHelperRoutines.LogException(_exception);
				}

				// The exception can arrive before RunServerTasks has created a status object, so
				// one is created here on demand.
				if(CurrentStatus == null)
				{
					CurrentStatus = new StatusNotificationContents();
				}

				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(
					SocketHelper.SocketTalkRequestType.FailureMessage,
					MachineBindingItemId, _exception.Message);

				// OnError is invoked without a null check and without testing CanRaiseEvents; with
				// no subscriber this throws and the catch below drops the report.
				OnError(this.CurrentStatus);				
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Builds command for audit monitor
		/// </summary>
		/// <param name="_requestCommand">SocketHelper.SocketTalkRequestType</param>
		/// <param name="_textData_1">text data [index_1]</param>
		/// <param name="_textData_2">text data [index_2]</param>
		/// <returns>string</returns>
		private string BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType _requestCommand, string _textData_1, string _textData_2)
		{
			// Message layout is the command prefix, numeric request code, then two '?'-separated fields,
			// e.g. "*%#__1029_plm*" + code + "?" + machine id + "?" + text. A '?' inside either
			// field shifts the fields for whoever splits the string.
			string ls_Message = "";
			string ls_delimiter = "?";

			try
			{
				ls_Message = SocketHelper.COMMAND_PREFIX + ((int)_requestCommand).ToString();
				ls_Message = ls_Message + ls_delimiter + _textData_1;
				ls_Message = ls_Message + ls_delimiter + _textData_2;
				
				return ls_Message;
			}
			catch(Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Builds status message
		/// </summary>
		/// <param name="_textData">Text data</param>
		/// <returns>string</returns>
		private string BuildCommandMsg(string _textData)
		{
			// Same layout as the overload above, but the request code is always
			// PublishProgressMessage and the first field is always this machine's binding id.
			SocketHelper.SocketTalkRequestType loCommand = SocketHelper.SocketTalkRequestType.PublishProgressMessage;
			string ls_Message = "";
			string ls_delimiter = "?";

			try
			{
				ls_Message = SocketHelper.COMMAND_PREFIX + ((int)loCommand).ToString();
				ls_Message = ls_Message + ls_delimiter + ZHelperRoutines.NullObjToString(MachineBindingItemId);
				ls_Message = ls_Message + ls_delimiter + _textData;
				
				return ls_Message;
			}
			catch(Exception)
			{
				return "";
			}
		}
		#endregion

		#region public routines
		/// <summary>
		/// Procedure executes server tasks
		/// </summary>
		/// <param name="_tempFilesStoragePath">path to temp folder</param>
		/// <returns>true/false</returns>
		protected internal bool RunServerTasks(string _tempFilesStoragePath)
		{
			// Runs the whole deployment for this machine in a fixed order: load the solution file,
			// find the bound server, run "Before Server Tasks Execution" custom actions, run the
			// server tasks, run "After Server Tasks Execution" custom actions, then hand control
			// on. Any failing step reports through OnError and stops with false, so later steps
			// never run after an earlier failure.
			IMConfigStore loConfigStore = null;
			Server_Abstract loServer = null;
			Exception loException = null;
			Hashtable loData = null;
			Hashtable loDataCustomActions = null;
			string ls_SolutionFileFullPath = "";
			string ls_errMsg = "";

			try
			{
				if(CurrentStatus == null)
				{
					CurrentStatus = new StatusNotificationContents();
				}

				// A null temp path makes the EndsWith call below throw; the outer catch turns that
				// into an error report and false.
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Initiating...Server Tasks Execution...");

				// Start and completion events honour CanRaiseEvents, but OnError calls in this
				// method do not.
				if(CanRaiseEvents)
				{
					OnStartTaskExecution(this.CurrentStatus);
				}

				//creating solution full path
				_tempFilesStoragePath = _tempFilesStoragePath.EndsWith("\\")?_tempFilesStoragePath : (_tempFilesStoragePath + "\\");
				// The path is normalised to end in a backslash so the file name can be appended
				// directly; the same normalised form is passed on to custom actions and tasks
				// under key 4.
				ls_SolutionFileFullPath = _tempFilesStoragePath + this.SolutionFileName;

				if(!File.Exists(ls_SolutionFileFullPath))
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(
						SocketHelper.SocketTalkRequestType.FailureMessage,
						MachineBindingItemId, "Solution file not available '" + ls_SolutionFileFullPath + "'");

					OnError(this.CurrentStatus);
					return false;
				}

				loConfigStore = new IMConfigStore();

				//loading solution file
				if(!loConfigStore.LoadSolution(ls_SolutionFileFullPath))
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(
						SocketHelper.SocketTalkRequestType.FailureMessage,
						MachineBindingItemId, "Can not load solution file '" + ls_SolutionFileFullPath + "'");

					OnError(this.CurrentStatus);
					return false;
				}

				// A machine with no server bound to it in the solution cannot deploy anything, so
				// this is treated as a hard error rather than an empty run.
				loServer = loConfigStore.FindServerByMachineBindingItemId(MachineBindingItemId);

				if(loServer == null) //server should be available
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(
						SocketHelper.SocketTalkRequestType.FailureMessage,
						MachineBindingItemId, "Error: Failed to verify server binding with the machine. To fix this problem, clear current server bindings and rebind.");

					OnError(this.CurrentStatus);
					return false;
				}

				//checking custom actions
				if(LoggingEnabled)
				{
					ZHelperRoutines.LogTrace("Starting Custom Action & Server Tasks execution for '" + loServer.ServerName + "' server.");
				}

				// Keys are numeric slots read by the receivers, matching the key list documented
				// on WebServer.ExecuteServerTasks; keys 2 and 5 are not supplied here.
				loDataCustomActions = new Hashtable();
				loDataCustomActions.Add(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled, LoggingEnabled);
				loDataCustomActions.Add(GlobalTypes.ZP_TaskExecutionDataElement_CanRaiseEvents, CanRaiseEvents);
				loDataCustomActions.Add(GlobalTypes.ZP_TaskExecutionDataElement_BackupFolderPath, BackupFolderFullPath);
				loDataCustomActions.Add(GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath, _tempFilesStoragePath);

				// Custom actions run first; if they fail, no server task runs.
				if(!loServer.FileStructure.CustomActionInstances.ExecuteActions("Before Server Tasks Execution", 
					loDataCustomActions, 
					loServer.FileStructure, 
					out loException))
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(
						SocketHelper.SocketTalkRequestType.FailureMessage,
						MachineBindingItemId, "Error: Execution of Custom Actions failed");

					OnError(this.CurrentStatus);

					if(loException == null)
					{
						ls_errMsg = "Execution of Custom Actions failed for '" + loServer.ServerName + "' server.";
					}
					else
					{
						ls_errMsg = "Execution of Custom Actions failed for '" + loServer.ServerName + "' server. Error: " +
							loException.Message + Environment.NewLine + "Stack trace:" + loException.StackTrace;
					}

					if(this.LoggingEnabled)
					{
						ZHelperRoutines.LogTrace(ls_errMsg);
					}

					return false;
				}
				if(LoggingEnabled)
				{
					ZHelperRoutines.LogTrace("Completed execution of Custom Action(s) for '" + loServer.ServerName + "' server.");
				}

				//executing server tasks.
				loException = null;
				// A separate table from the custom-action one because key 6 ("ParseSqlScript") is
				// set to false here, meaning tasks are executed rather than only parsed.
				loData = new Hashtable();
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled, LoggingEnabled);
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_CanRaiseEvents, CanRaiseEvents);
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_BackupFolderPath, BackupFolderFullPath);
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath, _tempFilesStoragePath);
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode, false);

				// This returns false when any task fails, even though the remaining tasks still
				// ran; only the first task exception is handed back.
				if(!loServer.ExecuteServerTasks(loData, out loException))
				{
					ls_errMsg = "Error...Tasks execution failed.";
					if(loException != null)
					{
						ls_errMsg += "(" + loException.Message + ")";
					}

					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(
						SocketHelper.SocketTalkRequestType.FailureMessage,
						MachineBindingItemId, ls_errMsg);

					OnError(this.CurrentStatus);

					if(loException == null)
					{
						ls_errMsg = "Tasks execution failed for '" + loServer.ServerName + "' server.";
					}
					else
					{
						ls_errMsg = "Tasks execution failed for '" + loServer.ServerName + "' server. Error: " +
							loException.Message + Environment.NewLine + "Stack trace:" + loException.StackTrace;
					}
					if(this.LoggingEnabled)
					{
						ZHelperRoutines.LogTrace(ls_errMsg);
					}
					return false;
				}

				if(LoggingEnabled)
				{
					ZHelperRoutines.LogTrace("Completed Tasks execution for '" + loServer.ServerName + "' server.");
				}

				// checking post server task execution difinitions
				if(!loServer.FileStructure.CustomActionInstances.ExecuteActions("After Server Tasks Execution", 
					loDataCustomActions, 
					loServer.FileStructure, 
					out loException))
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(
						SocketHelper.SocketTalkRequestType.FailureMessage,
						MachineBindingItemId, "Error: Execution of Custom Actions failed");

					OnError(this.CurrentStatus);

					if(loException == null)
					{
						ls_errMsg = "Execution of Custom Actions failed for '" + loServer.ServerName + "' server.";
					}
					else
					{
						ls_errMsg = "Execution of Custom Actions failed for '" + loServer.ServerName + "' server. Error: " +
							loException.Message + Environment.NewLine + "Stack trace:" + loException.StackTrace;
					}
					if(this.LoggingEnabled)
					{
						ZHelperRoutines.LogTrace(ls_errMsg);
					}

					return false;
				}
				if(LoggingEnabled)
				{
					ZHelperRoutines.LogTrace("Completed execution of Custom Action(s) for '" + loServer.ServerName + "' server.");
				}

				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Server Tasks execution completed");

				if(CanRaiseEvents)
				{
					OnCompleteAllTasks(this.CurrentStatus);
				}

				// Invoked only when a handler is subscribed; with no subscriber there is no next
				// step to start and the run still counts as successful.
				if(ForControlShiftToNextCommand != null)
					ForControlShiftToNextCommand.Invoke(this.SolutionFileName, this.MachineBindingItemId, this.CanRaiseEvents, this.LoggingEnabled,
						this.BackupFolderFullPath, loServer.ServerType);

				return true;
			}
			catch(Exception exc)
			{
				HandleException(exc);
				return false;
			}
			finally
			{
				loConfigStore = null;
				loServer = null;
				loException = null;
				loData = null;
				loDataCustomActions = null;
			}
		}

		/// <summary>
		/// Procedure parses SQL file with special symbol (see SQLScriptDelimiter)
		/// </summary>
		/// <param name="_server">Server_Abstract</param>
		/// <param name="_tempFilesStoragePath">existing static field with location of file in temp folder</param>
		/// <param name="_loggingEnabled">log flag</param>
		/// <param name="_canRaiseEvents">Can invoke events flag</param>
		/// <param name="_exception">Exception</param>
		/// <returns>true-success or warnings, false-error</returns>
		protected internal bool ParseSQLServerTasks(ref Server_Abstract _server, string _tempFilesStoragePath,  
			bool _loggingEnabled, bool _canRaiseEvents, out Exception _exception)
		{
			Hashtable loData = null;
			DBServer loDBServer = null;

			try
			{
				_exception = null;

				// Only database servers have SQL to parse; any other server type counts as success
				// with nothing to do.
				if(_server.ServerType != ServerType.DBServer)
				{
					return true;
				}

				loDBServer = (DBServer)_server;
				loData = new Hashtable();
				// Key 6 set to true tells the server to parse its SQL tasks instead of executing
				// them; the backup folder (key 3) is not supplied for parsing.
				_tempFilesStoragePath = _tempFilesStoragePath.EndsWith("\\")?_tempFilesStoragePath : (_tempFilesStoragePath + "\\");
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled, this.LoggingEnabled);
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_CanRaiseEvents, this.CanRaiseEvents);
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath, _tempFilesStoragePath);
				loData.Add(GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode, true);

				return loDBServer.ParseServerTasks(loData, out _exception);				
			}
			catch(Exception exc)
			{
				_exception = exc;
				return false;
			}
			finally
			{
				loData = null;
				loDBServer = null;
			}
		}
		#endregion
	}
}
