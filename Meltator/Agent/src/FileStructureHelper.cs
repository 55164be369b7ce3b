/*
 * Deploys a solution's files onto this machine for the single server entry in the solution that is
 * bound to MachineBindingItemId. The work runs in two passes, both reading the solution file from
 * a temp storage folder. CopySolutionFiles_CreateFoldersNVerifyAccess checks compatibility and
 * security policy, creates the folder tree and dry-runs every file rule. CopySolutionFiles then
 * runs "before" custom actions, copies, removes or replaces files with backups, installs GAC
 * assemblies, runs "after" custom actions and config tasks, and hands on through
 * ForControlShiftToNextCommand. Each pass maps folder keys to full paths with the recursive
 * CreateMissingFolders pair and feeds that map to CopyMissingFiles; CurrentStatus and
 * BackupFolderFullPath are shared instance state. Most failures set the status message, raise the
 * matching error event and return false instead of throwing.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.EnterpriseServices.Internal;



namespace Meltator
{
	/// <summary>
	/// Holds per-run settings in public fields that every method reads, plus the status object and
	/// backup path that the two public entry points fill in and pass to their helpers and event
	/// handlers.
	/// </summary>
	public class FileStructureHelper
	{
		#region Data Declarations

		// events publishing
		public event ForControlShiftToNextCommandDelegate	ForControlShiftToNextCommand
		{
			// MethodImplOptions.Synchronized locks the instance during add and remove, so
			// subscriptions from several threads do not drop handlers; raising reads the private
			// delegate field directly.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_ForControlShiftToNextCommand += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_ForControlShiftToNextCommand -= value; }
		}
		/// <summary>
		/// Raised at the end of CopySolutionFiles, or straight away for a DB server, with what the
		/// next command needs: solution file name, binding id, both flags, the backup path and the
		/// server type.
		/// </summary>
		private ForControlShiftToNextCommandDelegate _de_ForControlShiftToNextCommand;

		public event OnStatusChangeDelegate OnProgress_CopySolutionFiles
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_OnProgress_CopySolutionFiles += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_OnProgress_CopySolutionFiles -= value; }
		}
		/// <summary>
		/// Raised between the stages of CopySolutionFiles when CanRaiseEvents is true, each time
		/// after CurrentStatus.ProgressNotificationMsg has been replaced with a Generic-type
		/// message.
		/// </summary>
		private OnStatusChangeDelegate _de_OnProgress_CopySolutionFiles;

		public event OnStatusChangeDelegate OnComplete_CopySolutionFiles
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_OnComplete_CopySolutionFiles += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_OnComplete_CopySolutionFiles -= value; }
		}
		/// <summary>
		/// Raised once the whole copy pass has finished, after the status message has been set to a
		/// SolutionContentsCopied message.
		/// </summary>
		private OnStatusChangeDelegate _de_OnComplete_CopySolutionFiles;

		public event OnStatusChangeDelegate OnStart_CopySolutionFiles
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_OnStart_CopySolutionFiles += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_OnStart_CopySolutionFiles -= value; }
		}
		/// <summary>
		/// Raised at the start of CopySolutionFiles, before the solution file is even looked for.
		/// </summary>
		private OnStatusChangeDelegate _de_OnStart_CopySolutionFiles;

		public event OnStatusChangeDelegate OnError_CopySolutionFiles
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_OnError_CopySolutionFiles += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_OnError_CopySolutionFiles -= value; }
		}
		/// <summary>
		/// Raised for failures in the copy pass, with the status message already set to an
		/// ErrorInSolutionContents message that carries the binding id and the error text.
		/// </summary>
		private OnStatusChangeDelegate _de_OnError_CopySolutionFiles;
	
		public event OnStatusChangeDelegate OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess -= value; }
		}
		/// <summary>
		/// Raised at the start of the verification pass when CanRaiseEvents is true.
		/// </summary>
		private OnStatusChangeDelegate _de_OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess;

		public event OnStatusChangeDelegate OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess -= value; }
		}
		/// <summary>
		/// Raised when the verification pass succeeds, with a
		/// SolutionContentsAccessVerificationCompleted message.
		/// </summary>
		private OnStatusChangeDelegate _de_OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess;

		public event OnStatusChangeDelegate OnError_CopySolutionFiles_CreateFoldersNVerifyAccess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess -= value; }
		}
		/// <summary>
		/// Raised for failures in the verification pass, including file-rule failures found by
		/// CopyMissingFiles and exceptions passed to CopySolutionFiles_HandleException with the
		/// verification flag set.
		/// </summary>
		private OnStatusChangeDelegate _de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess;

		
		// status notification container
		public StatusNotificationContents CurrentStatus;
		
		// internal members
		public bool		CanRaiseEvents		= true;
		/// <summary>
		/// Gates trace and exception logging; several security and policy messages in the
		/// verification pass and folder checks are traced whatever its value.
		/// </summary>
		public bool		LoggingEnabled		= true;
		/// <summary>
		/// Key used to pick this machine's server out of the loaded solution; it is also the first
		/// data item of every status message built here.
		/// </summary>
		public string	MachineBindingItemId= "";
		/// <summary>
		/// File name only; each entry point appends it to the temp storage path to locate the
		/// solution file.
		/// </summary>
		public string	SolutionFileName	= "";

		// used during REMOVE operation
		public string	BackupFolderFullPath="";
		#endregion

        #region Construction /Finalize

        /// <summary>
        /// Null arguments are turned into empty strings so later concatenation and lookups see ""
        /// instead of null; both flags keep their true defaults.
        /// </summary>
        public FileStructureHelper(string _solutionFileName, string _machineBindingItemId)
		{
			SolutionFileName	= _solutionFileName == null?"":_solutionFileName;
			MachineBindingItemId= _machineBindingItemId == null?"":_machineBindingItemId;
		}
        /// <summary>
        /// Same as the two-argument constructor but also sets both flags.
        /// </summary>
        public FileStructureHelper(string _solutionFileName, string _machineBindingItemId, bool _canRaiseEvents, bool _loggingEnabled)
        {
            LoggingEnabled	= _loggingEnabled;
            CanRaiseEvents	= _canRaiseEvents;
            SolutionFileName = _solutionFileName == null ? "" : _solutionFileName;
            MachineBindingItemId = _machineBindingItemId == null ? "" : _machineBindingItemId;
        }
        #endregion

        #region COPY FILES (VERIFY ACCESS & CREATE FOLDER)
        /// <summary>
        /// Verification pass, run before CopySolutionFiles. The order matters: the solution load
        /// and server lookup come first because every later check reads server or IMRawConfig, and
        /// folder creation precedes the file dry run because CopyMissingFiles only visits folders
        /// present in the map that folder creation fills. It returns true only when every step
        /// passes; each failure reports its own message and returns false.
        /// </summary>
        public bool CopySolutionFiles_CreateFoldersNVerifyAccess(string _tempFilesStoragePath, ref EnvironmentSettings _environmentSettings)
        {
            IMConfigStore IMRawConfig = null;       // build solution config
            Server_Abstract server = null;  // ref to current server
            string FilePath = "";
            string Path = "";
            string customErrorMessage = "";

            // Folder key to full path map filled by CopySolutionFiles_CreateMissingFolders and
            // read by CopySolutionFiles_CopyMissingFiles.
            System.Collections.Hashtable foldersListWithFullPath = new System.Collections.Hashtable();
            STasksHelper sTasksHelper = null;
            System.Exception ex = null;
            NetHelper.CompatibilityHelper compHelper=null;


			try
			{
				// Created on first use and reused afterwards; its ProgressNotificationMsg is
				// overwritten before each event, so a handler sees only the latest text.
				if (CurrentStatus == null)
					CurrentStatus = new StatusNotificationContents();

				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Starting access check & folder creation...");
				if (CanRaiseEvents == true)
					_de_OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);

				// A trailing backslash is added only when missing, so "C:\Temp" and "C:\Temp\"
				// with "Sol.xml" both give "C:\Temp\Sol.xml".
				FilePath =  _tempFilesStoragePath.EndsWith(@"\")?_tempFilesStoragePath:_tempFilesStoragePath + @"\";
				FilePath += this.SolutionFileName;
	
				if (File.Exists(FilePath) == false)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Error: Solution file not available");
					_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
					return false;
				}
				IMRawConfig = new IMConfigStore();
				// A file that exists but cannot be loaded is reported with the same text as a
				// missing one.
				if (IMRawConfig.LoadSolution(FilePath) == false)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Error: Solution file not available");
					_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
					return false;
				}

				
				// No server matching the binding id means the binding is stale, so nothing on disk
				// is touched.
				server = IMRawConfig.FindServerByMachineBindingItemId(this.MachineBindingItemId);
				if (server == null)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Error: Failed to verify server binding with the machine. To fix this problem, clear current server bindings and rebind.");
					_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
					return false;
				}
				
				if (LoggingEnabled == true)
					ZHelperRoutines.LogTrace("Starting access check & folder creation for '" + server.ServerName + "' server.");

				
				compHelper = new  NetHelper.CompatibilityHelper();
				// The local product id, hashed through ZHelperRoutines.GetHashMd5, has to equal
				// the CompatibilityID stored in the solution as an exact string match; any
				// difference stops the pass before any security check.
				if (ZHelperRoutines.GetHashMd5(compHelper.ProductID) != IMRawConfig.NFData.CompatibilityID)
				{
					customErrorMessage = "Error: Installer Service is not compatible with the Installation Manager.";
					ZHelperRoutines.LogTrace(customErrorMessage);
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
					_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
					return false;
				}

				// An empty RestrictWeekDays turns this check off.
				if (_environmentSettings.RestrictWeekDays.Length > 0)
				{
					DateTime today = DateTime.Now;
					// Uses local time; DayOfWeek gives the English day name, so a Monday becomes
					// "monday".
					string weekday=today.DayOfWeek.ToString().Trim().ToLower();
					// A substring test on the lowercased setting: with "Saturday,Sunday" a Monday
					// passes, and any text that contains the day name blocks it whatever
					// separators are used.
					if (_environmentSettings.RestrictWeekDays.ToLower().Contains(weekday))
					{
						customErrorMessage = "Security policy violation: An attempt made to run installation on a restricted week day.";
						ZHelperRoutines.WriteToEventLog(customErrorMessage);
						ZHelperRoutines.LogTrace(customErrorMessage);

						customErrorMessage = "Error: Security policy validation failed.";
						CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
						_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
						return false;
					}
				}
				
				// User checking is done only when ValidateUserAccount is set; the principal's
				// domain and user come from the solution's NFData.
				if (_environmentSettings.ValidateUserAccount)
				{
					if (_environmentSettings.AuthorizedUsers.IsUserAuthorized(IMRawConfig.NFData) == false)
					{
						// The user name is written only to the trace log; the error event carries
						// the generic policy text.
						customErrorMessage = "Security policy violation: Unauthorized access attemp from user '" + IMRawConfig.NFData.CurrentPrincipleDomain + @"\" + IMRawConfig.NFData.CurrentPrincipleUser + @"'";
						ZHelperRoutines.LogTrace(customErrorMessage);
						customErrorMessage = "Error: Security policy validation failed.";
						CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
						_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
						return false;
					}
					else
					{
						customErrorMessage = "Installation process initiated by user '" + IMRawConfig.NFData.CurrentPrincipleDomain + @"\" + IMRawConfig.NFData.CurrentPrincipleUser + @"'";
						ZHelperRoutines.LogTrace(customErrorMessage);
					}
				}

				
				
				// ValidateSecurityPolicy gathers every violation for this server into
				// customErrorMessage, so all of them are reported together instead of one at a
				// time.
				if (ValidateSecurityPolicy(server, ref _environmentSettings, out customErrorMessage) == false)
				{
					// An empty message with a false result can only come from an exception with
					// empty text, so a generic message is used for the event.
					if (customErrorMessage.Length == 0)
					{	
						ZHelperRoutines.WriteToEventLog(customErrorMessage);
						customErrorMessage = "Error: Security policy validation failed.";
					}
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
					_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
					return false;
				}

				// Only DB servers have their SQL tasks parsed here; the copy pass hands DB servers
				// on without touching files.
				if (server.ServerType == ServerType.DBServer)
				{
					sTasksHelper=new STasksHelper();
					// Any exception text is appended directly after "failed." with no separator.
					if (sTasksHelper.ParseSQLServerTasks(ref server, _tempFilesStoragePath, LoggingEnabled, CanRaiseEvents, out ex) == false)
					{
						customErrorMessage = "Error...Tasks validation failed.";
						if (ex != null)
							customErrorMessage += ex.Message;

						CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
						_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
						return false;
					}
					sTasksHelper=null;
				}
				

				// Fills foldersListWithFullPath and creates missing folders; a folder outside the
				// allowed list or inside the denied list fails the pass with a policy message.
				if (CopySolutionFiles_CreateMissingFolders(server, ref foldersListWithFullPath, ref _environmentSettings, out customErrorMessage)==true)
				{
					if (this.LoggingEnabled == true)
						ZHelperRoutines.LogTrace("Folder creation completed for server '" + server.ServerName + "'");
				}
				else
				{
					if (customErrorMessage.Length == 0)
						customErrorMessage = "Error: Folder creation failed";

					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
					_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
					return false;
				}

				// initiate backup file structure creation ***************
				Path = _tempFilesStoragePath.EndsWith(@"\")?_tempFilesStoragePath:_tempFilesStoragePath + @"\";
				// With temp "C:\Temp", solution "Shop" and version "2.1", this builds
				// "C:\Temp\Backup\Shop v2.1\" and then "...\$GAC$"; creating it here also proves
				// the backup area can be written before any real copy.
				this.BackupFolderFullPath = Path + "Backup\\"; 
				if (System.IO.Directory.Exists(BackupFolderFullPath) == false)
					System.IO.Directory.CreateDirectory(BackupFolderFullPath);

				BackupFolderFullPath = BackupFolderFullPath + IMRawConfig.SolutionName + " v" + IMRawConfig.SolutionVersion + "\\";
				if (System.IO.Directory.Exists(BackupFolderFullPath) == false)
					System.IO.Directory.CreateDirectory(BackupFolderFullPath);

				// Holds the earlier copies of GAC assemblies saved by
				// CopySolutionFiles_CopyFilesInGAC.
				Path = BackupFolderFullPath + "$GAC$";
				if (Directory.Exists(Path) == false)
					Directory.CreateDirectory(Path);
				// ********************************************************
				
				if (CopySolutionFiles_CopyMissingFiles(server, ref foldersListWithFullPath, _tempFilesStoragePath, true) == true)
				{
					// Reaching this point means every file rule passed its dry run; with the
					// verification flag true, CopyMissingFile creates, moves and deletes probe
					// files instead of copying, and on failure CopyMissingFiles has already raised
					// its own error event, so the else branch returns without another message.
					if (this.LoggingEnabled == true)
						ZHelperRoutines.LogTrace("File access verification completed for server '" + server.ServerName + "'");
				}
				else
					return false;

				// Completion is signalled only when CanRaiseEvents is true; the returned true is
				// what callers rely on.
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.SolutionContentsAccessVerificationCompleted, MachineBindingItemId, "Access check & folder creation completed");
				if (CanRaiseEvents == true)
					_de_OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);

				if (LoggingEnabled == true)
					ZHelperRoutines.LogTrace("Access check & folder creation completed for '" + server.ServerName + "' server.");

				return true;
			}
			catch(Exception ex1)
			{
				// The verification flag routes the exception to the verification error event.
				CopySolutionFiles_HandleException(ex1, true);
				return false;
			}
			finally
			{
				// Clears local references only; it has no effect on the result.
				IMRawConfig = null;
				server = null;
				foldersListWithFullPath= null;
				sTasksHelper=null;
				ex = null;
				compHelper = null;
			}
        }


        /// <summary>
        /// Checks the server's configured tasks against the environment's Allow* switches and
        /// builds one message listing every violation. For example, with custom actions restricted
        /// and two enabled actions, plus IIS changes restricted on a web server with one app pool
        /// task, the message has two lines. It returns true only when no violation text was
        /// produced.
        /// </summary>
        private bool ValidateSecurityPolicy(Server_Abstract _server, ref EnvironmentSettings _environmentSettings, out string _customErrorMsg)
        {
            AppServer appServer = null;
            WebServer webServer = null;
            DBServer dbServer = null;

            int items = 0;
            bool returnValue=false;
            try
            {
                appServer = null;
                webServer = null;
                dbServer = null;
                items = 0;
                _customErrorMsg = "";

                // Custom actions are restricted
                if (_environmentSettings.AllowCustomFileAction == false)
                {
                    // Only this violation is also traced here; the script and IIS violations go
                    // into the message alone.
                    items = _server.FileStructure.CustomActionInstances.CountEnabledActions;
                    if (items > 0)
                    {
                        _customErrorMsg = "Security policy violation: Custom File Actions are restricted on " + _server.ServerName + " but there are Custom actions#" + items.ToString() + " defined for build files.";
                        ZHelperRoutines.LogTrace(_customErrorMsg);
                    }
                }

                // Script Execution is retricted
                if (_environmentSettings.AllowScriptExecution == false && _server.ServerType == ServerType.AppServer)
                {
                    // The cast is guarded by the ServerType test, so each branch handles only its
                    // own server kind.
                    appServer = (AppServer)_server;
                    items = 0;
                    items = appServer.CountTaskByType(Convert.ToInt32(AppServerTasks.ScriptExecution), false);
                    if (items > 0)
                    {
                        _customErrorMsg = _customErrorMsg + System.Environment.NewLine + "Security policy violation: Script Execution is restricted on " + _server.ServerName + " but there are #" + items.ToString() + " Server Tasks defined for script execution.";
                    }
                }

                // Script Execution is retricted
                if (_environmentSettings.AllowScriptExecution == false && _server.ServerType == ServerType.DBServer)
                {
                    dbServer = (DBServer)_server;
                    items = 0;
                    items = dbServer.CountTaskByType(Convert.ToInt32(AppServerTasks.ScriptExecution), false);
                    if (items > 0)
                    {
                        _customErrorMsg = _customErrorMsg + System.Environment.NewLine + "Security policy violation: Script Execution is restricted on " + _server.ServerName + " but there are #" + items.ToString() + " Server Tasks defined for script execution.";
                    }
                }

                // Web servers are checked for script tasks and IIS tasks in one block, since both
                // need the WebServer cast.
                if (_server.ServerType == ServerType.WebServer)
                {
                    webServer = (WebServer)_server;
                    // Script Execution is retricted
                    if (_environmentSettings.AllowScriptExecution == false)
                    {
                        items = 0;
                        items = webServer.CountTaskByType(Convert.ToInt32(AppServerTasks.ScriptExecution), false);
                        if (items > 0)
                        {
                            _customErrorMsg = _customErrorMsg + System.Environment.NewLine + "Security policy violation: Script Execution is restricted on " + _server.ServerName + " but there are #" + items.ToString() + " Server Tasks defined for script execution.";
                        }
                    }

                    // IIS Configuration changes are restricted
                    if (_environmentSettings.AllowIISConfigurationTask == false)
                    {
                        items = 0;
                        // Three task kinds are added up, so 1 app pool, 2 virtual directory and 0
                        // web site tasks give a count of 3 in the message.
                        items = webServer.CountTaskByType(Convert.ToInt32(WebServerTasks.CreateAppPool), false);
                        items = items + webServer.CountTaskByType(Convert.ToInt32(WebServerTasks.CreateVirtualDir), false);
                        items = items + webServer.CountTaskByType(Convert.ToInt32(WebServerTasks.CreateWebSite), false);
                        if (items > 0)
                        {
                            _customErrorMsg = _customErrorMsg + System.Environment.NewLine + "Security policy violation: IIS Configuration change is restricted on " + _server.ServerName + " but there are #" + items.ToString() + " Server Tasks defined for IIS Configuration.";
                        }
                    }
                }

                // Violations after the first are appended after a newline, so the message can
                // start with a newline when no custom-action violation was found.
                if (_customErrorMsg.Length == 0)
                    returnValue = true;
                else
                    returnValue = false;
         
            }
            catch (Exception ex1)
            {
                // On an exception the caller receives the exception text as the policy message and
                // reports it as its own error.
                _customErrorMsg = ex1.Message;
                CopySolutionFiles_HandleException(ex1, true);
                returnValue = false;
            }
            return returnValue;
        }



        #endregion

        #region COPY FILES 
        /// <summary>
        /// Copy pass, run after the verification pass. After loading the solution and finding this
        /// machine's server, a DB server is handed on at once. For other servers: folders are
        /// created again, "before" custom actions run, files are copied or removed with backups,
        /// GAC assemblies are installed, "after" custom actions run, then config tasks. Each
        /// stage's failure raises OnError_CopySolutionFiles and returns false, leaving the earlier
        /// stages' changes in place.
        /// </summary>
        public bool CopySolutionFiles(string _tempFilesStoragePath, ref EnvironmentSettings _environmentSettings)
		{
			IMConfigStore			IMRawConfig			= null;		// build solution config
			Server_Abstract			server				= null;		// ref to current server
			string					FilePath			= "";
			string					Path				= "";
			string					customErrorMessage	= "";
			
			// used in custom action execution **************************************************
			Hashtable				foldersListWithFullPath = new Hashtable();
			System.Collections.Hashtable	otherValues		= null;
			System.Exception		ex					= null;
			// *******************************************************************************

			try
			{
				if (CurrentStatus == null)
					CurrentStatus = new StatusNotificationContents();

				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Initiating file copy on local file strucutre...");
				if (CanRaiseEvents == true)
					_de_OnStart_CopySolutionFiles(CurrentStatus);
					
				// Same path building as in the verification pass; unlike there, error messages
				// here include the full solution path.
				FilePath =  _tempFilesStoragePath.EndsWith(@"\")?_tempFilesStoragePath:_tempFilesStoragePath + @"\";
				FilePath += this.SolutionFileName;

				if (File.Exists(FilePath) == false)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Solution file not available '" + FilePath + "'");
					_de_OnError_CopySolutionFiles (CurrentStatus);
					return false;
				}
				IMRawConfig = new IMConfigStore();
				if (IMRawConfig.LoadSolution(FilePath) == false)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Can not load solution file '" + FilePath + "'");
					_de_OnError_CopySolutionFiles (CurrentStatus);
					return false;
				}

				
				server = IMRawConfig.FindServerByMachineBindingItemId(this.MachineBindingItemId);
				if (server == null)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Error: Failed to verify server binding with the machine. To fix this problem, clear current server bindings and rebind.");
					_de_OnError_CopySolutionFiles (CurrentStatus);
					return false;
				}
				
				// DB servers are not traced here because they are handed on right below.
				if (this.LoggingEnabled == true && server.ServerType != ServerType.DBServer)
					ZHelperRoutines.LogTrace("Starting file copy on local file strucutre for '" + server.ServerName + "' server.");


				// if database server found then call the calling event handler and return from here...
				if (server.ServerType == ServerType.DBServer)
				{
					// The handoff passes BackupFolderFullPath as it stands on this instance: set
					// by an earlier verification pass, or still empty on a fresh instance.
					_de_ForControlShiftToNextCommand (this.SolutionFileName, MachineBindingItemId, this.CanRaiseEvents, this.LoggingEnabled, BackupFolderFullPath, ServerType.DBServer);
					return true;
				}

				// The folder map is rebuilt because it is a local of each pass, and
				// CopyMissingFiles only copies into folders listed in it.
				if (CopySolutionFiles_CreateMissingFolders(server, ref foldersListWithFullPath, ref _environmentSettings, out customErrorMessage)==false)
				{
					if (customErrorMessage.Length == 0)
						customErrorMessage = "Error: Folder creation failed";

					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
					_de_OnError_CopySolutionFiles (CurrentStatus);
					return false;
				}

				// initiate backup file structure creation ***************
				Path = _tempFilesStoragePath.EndsWith(@"\")?_tempFilesStoragePath:_tempFilesStoragePath + @"\";
				// Rebuilt with the same rule as the verification pass, so both passes and the
				// backups made below share one folder per solution name and version.
				this.BackupFolderFullPath = Path + "Backup\\"; 
				if (System.IO.Directory.Exists(BackupFolderFullPath) == false)
					System.IO.Directory.CreateDirectory(BackupFolderFullPath);

				BackupFolderFullPath = BackupFolderFullPath + IMRawConfig.SolutionName + " v" + IMRawConfig.SolutionVersion + "\\";
				if (System.IO.Directory.Exists(BackupFolderFullPath) == false)
					System.IO.Directory.CreateDirectory(BackupFolderFullPath);

				Path = BackupFolderFullPath + "$GAC$";
				if (Directory.Exists(Path) == false)
					Directory.CreateDirectory(Path);
				// ********************************************************

				

				if (this.LoggingEnabled == true && server.ServerType != ServerType.DBServer)
					ZHelperRoutines.LogTrace("Starting custom action execution for '" + server.ServerName + "' server.");

				
				// before files copy execute custom build actions *******************************
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Starting custom action execution...");
				if (CanRaiseEvents == true)
					_de_OnProgress_CopySolutionFiles (CurrentStatus);

				// One table carries the run settings to the "before" actions, the "after" actions
				// and the config tasks, so all three see the same backup and temp paths.
				otherValues = new System.Collections.Hashtable();
				otherValues.Add(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled, this.LoggingEnabled);
				otherValues.Add(GlobalTypes.ZP_TaskExecutionDataElement_CanRaiseEvents, this.CanRaiseEvents);
				otherValues.Add(GlobalTypes.ZP_TaskExecutionDataElement_BackupFolderPath, BackupFolderFullPath);
				otherValues.Add(GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath, _tempFilesStoragePath);
				if (server.ServerType != ServerType.DBServer)
				{
					// Runs the actions registered for the named stage against this server's file
					// structure; ex receives the failure cause, if any.
					if (server.FileStructure.CustomActionInstances.ExecuteActions("Before Build Files Deployed", otherValues, server.FileStructure, out ex) == false)
					{
						CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Error: Execution of Custom Actions failed");
						// The event carries only a generic message; the detailed text with stack
						// trace goes to the trace log when logging is on.
						_de_OnError_CopySolutionFiles (CurrentStatus);

						if (ex == null)
							customErrorMessage = "Execution of Custom Actions failed for '" + server.ServerName + "' server.";
						else
							customErrorMessage = "Execution of Custom Actions failed for '" + server.ServerName + "' server. Error: " + ex.Message + System.Environment.NewLine + "Stack trace:" + ex.StackTrace;
		
						if (this.LoggingEnabled == true)
							ZHelperRoutines.LogTrace(customErrorMessage);

						if (ex != null && this.LoggingEnabled == true)
							ZHelperRoutines.LogException(ex);

						return false;
					}
				}
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Execution of Custom Actions completed. Starting file copy on local file strucutre...");
				if (CanRaiseEvents == true)
					_de_OnProgress_CopySolutionFiles (CurrentStatus);

				if (this.LoggingEnabled == true && server.ServerType != ServerType.DBServer)
					ZHelperRoutines.LogTrace("Completed execution of Custom Actions (before file deployment) for '" + server.ServerName + "' server.");
				// ******************************************************************************

				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Starting file copy on local file strucutre...");
				if (CanRaiseEvents == true)
					_de_OnProgress_CopySolutionFiles (CurrentStatus);

				// With the verification flag false, the file rules do real work: copy when
				// missing, remove with backup, or replace with backup when content differs.
				if (CopySolutionFiles_CopyMissingFiles(server, ref foldersListWithFullPath, _tempFilesStoragePath, false) == true)
				{
					if (this.LoggingEnabled == true  && server.ServerType != ServerType.DBServer)
						ZHelperRoutines.LogTrace("File copy completed for server '" + server.ServerName + "'.");
				}
				else
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "File copy failed for server '" + server.ServerName + "'");
					_de_OnError_CopySolutionFiles (CurrentStatus);

					if (this.LoggingEnabled == true)
						ZHelperRoutines.LogTrace("File copy failed for server '" + server.ServerName + "'");
					
					return false;
				}

				// GAC installation follows the normal file copy and comes before the "after"
				// actions, so those actions run with the assemblies already installed.
				if (server.ServerType != ServerType.DBServer && CopySolutionFiles_CopyFilesInGAC(server, _tempFilesStoragePath) == false)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Copy to Global Assembly Cache failed for server '" + server.ServerName + "'");
					_de_OnError_CopySolutionFiles (CurrentStatus);

					if (this.LoggingEnabled == true)
						ZHelperRoutines.LogTrace("Copy to Global Assembly Cache failed for server '" + server.ServerName + "'");

					return false;
				}
					

				// on file copy completion execute custom actions again ************************
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("File copy completed and starting custom action execution...");
				if (CanRaiseEvents == true)
					_de_OnProgress_CopySolutionFiles (CurrentStatus);

				// Cleared so that an exception left from an earlier stage is not reported for the
				// next one.
				ex = null;
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("File copy completed...Executing Custom File Actions...");
				if (CanRaiseEvents == true)
					_de_OnProgress_CopySolutionFiles (CurrentStatus);

				if (server.ServerType != ServerType.DBServer)
				{
					if (server.FileStructure.CustomActionInstances.ExecuteActions("After Build Files Deployed", otherValues, server.FileStructure, out ex) == false)
					{
						CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Error: Execution of Custom Actions failed");
						_de_OnError_CopySolutionFiles (CurrentStatus);

						if (ex == null)
							customErrorMessage = "Execution of Custom Actions failed for '" + server.ServerName + "' server.";
						else
							customErrorMessage = "Execution of Custom Actions failed for '" + server.ServerName + "' server. Error: " + ex.Message + System.Environment.NewLine + "Stack trace:" + ex.StackTrace;
		
						if (this.LoggingEnabled == true)
							ZHelperRoutines.LogTrace(customErrorMessage);

						if (ex != null && this.LoggingEnabled == true)
							ZHelperRoutines.LogException(ex);

						return false;
					}
					if (this.LoggingEnabled == true  && server.ServerType != ServerType.DBServer)
						ZHelperRoutines.LogTrace("Completed execution of Custom Actions (after file deployment) for '" + server.ServerName + "' server.");
				}
				// ******************************************************************************


				ex = null;
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Updating config files...");
				if (CanRaiseEvents == true)
					_de_OnProgress_CopySolutionFiles (CurrentStatus);


				// Config tasks get the same settings table and the server, and run only after
				// every file is in place.
				if (server.ServerType != ServerType.DBServer && server.ConfigSettings.ExecuteConfigTasks(otherValues, server, out ex) == false)
				{
					customErrorMessage = "Failed to update config files settings.";
					if (ex != null)
						customErrorMessage = customErrorMessage + System.Environment.NewLine + "Error: " + ex.Message;

					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, customErrorMessage);
					_de_OnError_CopySolutionFiles (CurrentStatus);
	
					// The event above carries the short text with the exception message, while the
					// trace log gets the server name and stack trace.
					if (ex == null)
						customErrorMessage = "Execution failed while updating config files settings for '" + server.ServerName + "' server.";
					else
						customErrorMessage = "Execution failed while updating config files settings for '" + server.ServerName + "' server. Error: " + ex.Message + System.Environment.NewLine + "Stack trace:" + ex.StackTrace;
		
					if (this.LoggingEnabled == true)
						ZHelperRoutines.LogTrace(customErrorMessage);

					if (ex != null && this.LoggingEnabled == true)
						ZHelperRoutines.LogException(ex);

					return false;
				}

				if (this.LoggingEnabled == true && server.ServerType != ServerType.DBServer)
					ZHelperRoutines.LogTrace("Completed updation of config files settings for '" + server.ServerName + "' server.");

				
				
				// The completion message type differs from the verification pass, so a listener
				// can tell the two passes apart.
				CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.SolutionContentsCopied, MachineBindingItemId, "File strutucre update completed");

				if (this.LoggingEnabled == true && server.ServerType != ServerType.DBServer)
					ZHelperRoutines.LogTrace("All files copied for server '" + server.ServerName + "'");

				if (CanRaiseEvents == true)
					_de_OnComplete_CopySolutionFiles (CurrentStatus);


				// Called whatever CanRaiseEvents is set to, because it is what starts the next
				// command.
				_de_ForControlShiftToNextCommand (SolutionFileName, MachineBindingItemId, CanRaiseEvents, LoggingEnabled, BackupFolderFullPath, server.ServerType);
				
				return true;
			}
			catch(Exception ex1)
			{
				// The verification flag false sends the exception to the copy-pass error event.
				CopySolutionFiles_HandleException(ex1, false);
				return false;
			}
			finally
			{
				IMRawConfig = null;
				server = null;
				foldersListWithFullPath= null;
				otherValues = null;
				ex = null;
				
			}
		}


		/// <summary>
		/// Checks each folder of the server against the allowed and denied folder lists, then
		/// creates every root-level, non-system folder and recurses into its children. It returns
		/// false on the first policy violation, on a folder that cannot be created, or on a failed
		/// subtree. Only non-system folders end up in _foldersListWithFullPath, which is why
		/// CopyMissingFiles skips system folders.
		/// </summary>
		private bool CopySolutionFiles_CreateMissingFolders(Server_Abstract _server, ref Hashtable _foldersListWithFullPath, ref EnvironmentSettings _environmentSettings, out string _customErrorMsg)
		{
			ZPFolder currentFolder			= null;
			bool	isFolderAllowedForInstallation= true;
			bool	isFolderDeniedForInstallation = false;
			bool	isBackupFolder= false;

			_customErrorMsg = "";
			
			try
			{
				foreach (string key in _server.FileStructure.Folders.innerList.Keys)
				{
					currentFolder = null;
					currentFolder = (ZPFolder)_server.FileStructure.Folders.innerList[key];

                    isFolderAllowedForInstallation = true;
					isFolderDeniedForInstallation = false;
					isBackupFolder = false;

					// The GAC folder's path is set from the windir environment variable, so
					// "C:\Windows" becomes "C:\Windows\assembly\"; when windir is empty the path
					// stays empty.
					if (key == "$GAC$")
					{
						currentFolder.Path = ZHelperRoutines.GetEnvironmentVariable("windir");
						if (currentFolder.Path.Length > 0)
							currentFolder.Path = currentFolder.Path.EndsWith(@"\")?currentFolder.Path + @"assembly\":currentFolder.Path + @"\assembly\";
					}

					// A GAC folder with no files is treated as a backup folder and skips both
					// folder-list checks.
					if (currentFolder.ID == "$GAC$" && currentFolder.Files.Count == 0)
						isBackupFolder = true;

					// The allowed list is consulted only when
					// RetrictInstallationToAllowedFoldersList is on; otherwise every folder counts
					// as allowed.
					if (isBackupFolder == false)
						if (_environmentSettings.RetrictInstallationToAllowedFoldersList == true)
							isFolderAllowedForInstallation=_environmentSettings.AllowedFoldersList.IsFolderAllowedForInstallation(currentFolder.Path);

					if (isBackupFolder == false)
					{
						if (isFolderAllowedForInstallation == true)
						{
							// The denied list is only checked for folders that passed the allowed
							// list, since a disallowed folder already fails.
							if (_environmentSettings.RetrictInstallationForDeniedFoldersList == true)
								isFolderDeniedForInstallation=_environmentSettings.DeniedFoldersList.IsFolderDeniedForInstallation(currentFolder.Path);
						}
					}
					
					// The first violating folder stops the whole loop; folders created earlier in
					// the loop stay on disk.
					if (isFolderAllowedForInstallation == false || isFolderDeniedForInstallation == true)
					{
						_customErrorMsg = "Security policy violation: Installation not allowed under root folder '" + currentFolder.Path + "'.";
						ZHelperRoutines.LogTrace(_customErrorMsg);					
						return false;
					}

					// System folders are neither created nor mapped.
					if (currentFolder.IsSystemFolder == false)
					{
						if (currentFolder.IsRootLevelFolder == true)
						{
							_foldersListWithFullPath.Add(key, currentFolder.Path);
							// Paths of three characters or fewer, such as "C:\", are not created,
							// so a drive root must already exist.
							if (currentFolder.Path.Length > 3)
							{
								if (!System.IO.Directory.Exists(currentFolder.Path))
									System.IO.Directory.CreateDirectory(currentFolder.Path);
							}
							// Checked again after creation so that an uncreatable or missing short
							// path ends the pass with false.
							if (!System.IO.Directory.Exists(currentFolder.Path))
								return false;

							// Child folders are built under this root's path by the recursive
							// overload.
							if (CopySolutionFiles_CreateMissingFolders(_server, currentFolder, currentFolder.Path, ref _foldersListWithFullPath) == false)
								return false;
						}
					}
				}
				return true;
			}
			catch(Exception ex1)
			{
				CopySolutionFiles_HandleException(ex1, true);
				return false;
			}
			finally
			{
				currentFolder = null;
			}
		}


		/// <summary>
		/// Builds the full path of each direct child of _parentFolder as the parent path plus the
		/// child's Name, adds it to the map, creates it and recurses depth first. For example,
		/// parent "D:\App" and child "bin" give "D:\App\bin", while a child named "..\Other"
		/// resolves to "D:\Other" and fails the inside-parent check. Children that are root-level
		/// or system folders are skipped here because the root-level overload handles them.
		/// </summary>
		private bool CopySolutionFiles_CreateMissingFolders(Server_Abstract _server, ZPFolder _parentFolder, string _parentRootPath, ref Hashtable _foldersListWithFullPath)
		{
			ZPFolder currentFolder			= null;
			System.Collections.ArrayList subFoldersIDList = new System.Collections.ArrayList();
			bool	retVal			= false;
			string	currentFullPath ="";

			try
			{
				// A folder with no children ends the recursion successfully.
				subFoldersIDList=_server.FileStructure.SubFoldersId(_parentFolder.ID);
				if (subFoldersIDList == null || subFoldersIDList.Count == 0)
					return true;

				foreach (string key in _server.FileStructure.Folders.innerList.Keys)
				{
					if (subFoldersIDList.Contains(key) == true)
					{
						currentFolder = (ZPFolder)_server.FileStructure.Folders.innerList[key];
					
						// Same trailing-backslash rule as the entry points, so the parent path may
						// end with or without one.
						currentFullPath = _parentRootPath.EndsWith(@"\")?_parentRootPath:_parentRootPath + @"\";
						currentFullPath += currentFolder.Name ;
						
						// Rejects names that climb out of the parent, so no folder outside the
						// mapped tree is created.
						if (currentFolder.IsRootLevelFolder == false && currentFolder.IsSystemFolder == false && IsPathInsideFolder(_parentRootPath, currentFullPath) == false)
						{
							ZHelperRoutines.LogTrace("Folder name '" + currentFolder.Name + "' resolves outside of parent folder '" + _parentRootPath + "'.");
							return false;
						}

						// Recorded before creation so the map uses the same key as the solution's
						// folder list.
						if (currentFolder.IsRootLevelFolder == false && currentFolder.IsSystemFolder == false)
							_foldersListWithFullPath.Add(key, currentFullPath);

						if (currentFolder.IsRootLevelFolder == false && currentFolder.IsSystemFolder == false)
						{
							if (!System.IO.Directory.Exists(currentFullPath))
								System.IO.Directory.CreateDirectory(currentFullPath);
							
							if (System.IO.Directory.Exists(currentFullPath))
							{
								// Recursion stops on the first failing subtree and that false is
								// returned up through every level.
								retVal=CopySolutionFiles_CreateMissingFolders(_server, currentFolder, currentFullPath, ref _foldersListWithFullPath);
								if (retVal == false)
									return false;
							}
							else
								return false;
						}
					}
				}
				return true;
			}
			catch(Exception ex1)
			{
				CopySolutionFiles_HandleException(ex1, true);
				return false;
			}
			finally
			{
				currentFolder = null;
			}
		}


		/// <summary>
		/// Walks each mapped, non-system folder and applies each file's deployment rule through
		/// CopyMissingFile, in the mode given by _verificationMode. Target paths are the mapped
		/// folder plus the file name; any name that resolves outside that folder fails. The first
		/// failing file stops the walk after one error event, raised on the verification or copy
		/// event according to the mode.
		/// </summary>
		private bool CopySolutionFiles_CopyMissingFiles(Server_Abstract _server, ref Hashtable _foldersListWithFullPath, string _tempFilesStoragePath, bool _verificationMode)
		{
			ZPFile			zpFile			= null;
			ZPFolder		zpFolder		= null;
			string			targetPath		= "";
			string			targetFolder	= "";
			string			errorMsg		= "";
			

			try
			{
				foreach (string key in _server.FileStructure.Folders.innerList.Keys)
				{
					zpFolder = null;
					zpFolder = (ZPFolder)_server.FileStructure.Folders.innerList[key];
					if (zpFolder.IsSystemFolder == false)
					{
						// Folders missing from the map, such as root folders with short paths that
						// could not be created, are skipped without error.
						if (_foldersListWithFullPath.ContainsKey(key) == true)
						{
							// In copy mode only the shared message is updated here; no event is
							// raised for it.
							if (_verificationMode == false)
								CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Folder synchronization in progress: " + zpFolder.Name);
							
							targetFolder = _foldersListWithFullPath[key].ToString();
							if (targetFolder.EndsWith(@"\") == false)
								targetFolder = targetFolder + @"\";

							foreach (string fileKey in zpFolder.Files.innerList.Keys)
							{
								zpFile = null;
								zpFile = (ZPFile)zpFolder.Files.innerList[fileKey];
							
								targetPath		= targetFolder + zpFile.Name;
								// the full path in this system's form, as the custom actions hand it to their tool
								zpFile.TargetPath = System.IO.Path.GetFullPath(targetPath);

								errorMsg = "";
								// Rejects names like "..\x.dll" that would place the file outside
								// its folder.
								if (IsPathInsideFolder(targetFolder, targetPath) == false)
									errorMsg = "File name '" + zpFile.Name + "' resolves outside of folder '" + targetFolder + "'.";

								// When errorMsg is already set, the short-circuit skips
								// CopyMissingFile so that message is kept; otherwise the out
								// parameter replaces it.
								if (errorMsg.Length > 0 || CopySolutionFiles_CopyMissingFile(ref zpFile, targetPath, zpFile.DeploymentInstruction, _tempFilesStoragePath, _verificationMode, out errorMsg) == false)
								{
									if (_verificationMode == true)
									{
										// In verification mode a failed pre-exist or
										// must-not-exist rule is reported with the rule's text,
										// taken from the file-attribute resource group by the
										// rule's numeric value, unless a more specific errorMsg is
										// present.
										if (zpFile.DeploymentInstruction == FileDeploymentAction.Condition_MustNotPreExist || zpFile.DeploymentInstruction == FileDeploymentAction.Condition_MustPreExist)
										{
											string filePreConditionAsString = "";
											if (errorMsg.Length == 0)
											{
												filePreConditionAsString = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, (int)zpFile.DeploymentInstruction);
												filePreConditionAsString = "Installation rule [" + filePreConditionAsString + "] failed for server file '" + _server.ServerName + ": " + zpFile.Name + "'";
											}
											else
												filePreConditionAsString = errorMsg;

											CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, filePreConditionAsString);
											_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
											return false;
										}
									}
									// Every other failure is reported with the folder name and the
									// error text on the event of the current mode.
									if (_verificationMode == true)
									{
										CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Folder verification failed for: " + zpFolder.Name + System.Environment.NewLine + "Error: " + errorMsg);
										_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess (CurrentStatus);
									}
									else
									{
										CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, "Folder synchronization failed for: " + zpFolder.Name + System.Environment.NewLine + "Error: " + errorMsg);
										_de_OnError_CopySolutionFiles (CurrentStatus);
									}
									return false;
								}
							}
							
							if (_verificationMode == false)
								CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Folder synchronization completed: " + zpFolder.Name);
						}
					}
				}
				return true;
			}
			catch(Exception ex1)
			{
				// Unexpected exceptions use the mode flag to pick which error event is raised.
				CopySolutionFiles_HandleException(ex1, _verificationMode);
				return false;
			}
			finally
			{
				zpFile = null;
				zpFolder = null;
			}
		}


		/// <summary>
		/// Applies one file's deployment rule. In verification mode it proves the rule can be
		/// carried out: preconditions are tested and write access is shown by creating or moving
		/// probe files. In copy mode it performs the rule, taking the source from the temp storage
		/// folder under the file's ID rather than its name. Any exception leaves its text in _error
		/// and returns false. Rules not handled by the switch pass with true.
		/// </summary>
		private bool CopySolutionFiles_CopyMissingFile(ref ZPFile _file, string _targetPath, FileDeploymentAction _deploymentInstruction, string _tempFilesStoragePath, bool _verificationMode, out string _error)
		{
			string backupFullPath	= "";
			string tempPath			= "";
			_error = "";
			
			try
			{
				// For temp "C:\Temp" and file ID "F12" the source is "C:\Temp\F12".
				tempPath =  _tempFilesStoragePath.EndsWith(@"\")?_tempFilesStoragePath:_tempFilesStoragePath + @"\";
				tempPath = tempPath + _file.ID;

				// Copy and replace rules need their source in both modes, so a missing repository
				// file already fails the verification pass.
				if (_file.DeploymentInstruction == FileDeploymentAction.Action_CopyIfNotExists || _file.DeploymentInstruction == FileDeploymentAction.Action_ReplaceIfExist)
				{
					if (System.IO.File.Exists(tempPath) == false)
					{
						_error = "Source file does not exists in file repository: " + tempPath;
						if (this.LoggingEnabled == true)
							ZHelperRoutines.LogException(new Exception(_error));
						
						return false;
					}
				}

				switch(_deploymentInstruction)
				{
					// Preconditions are tested only in verification mode; the copy pass trusts
					// that earlier result.
					case FileDeploymentAction.Condition_MustPreExist:
						if (_verificationMode == false)
							return true;
							
						return File.Exists(_targetPath);

					case FileDeploymentAction.Condition_MustNotPreExist:
						if (_verificationMode == false)
							return true;

						return !File.Exists(_targetPath);

					// An existing target means nothing to do, in both modes.
					case FileDeploymentAction.Action_CopyIfNotExists:
					{
						if (File.Exists(_targetPath) == true)
							return true;

						if (_verificationMode == true)
						{
							string		fileName="";
							string		filePath="";
							string		tempFilePath="";

							// Removing the file name from the target path leaves its folder, so
							// "D:\App\a.dll" gives the probe "D:\App\temp_c_a.dll".
							fileName = new System.IO.FileInfo(_targetPath).Name;
							filePath = _targetPath.Replace(fileName, "");
							tempFilePath = filePath + "temp_c_" + fileName;
							
							if (File.Exists(tempFilePath) == true)
								File.Delete(tempFilePath);

							// Creating and deleting the probe shows the folder accepts new files;
							// a failure throws and is reported through the catch.
							StreamWriter testFile = File.CreateText(tempFilePath);
							testFile.Close();
							File.Delete(tempFilePath);
							return true;
						}

						// Overwrite is false, which is consistent with the existence test above
						// having already returned for existing targets.
						if (_verificationMode == false)
							File.Copy(tempPath, _targetPath, false);
							
					}
						return true;

					// Verification shows a present target can be moved; the copy pass backs it up
					// and deletes it. A missing target passes in both modes.
					case FileDeploymentAction.Action_RemoveIfExists:
					{
						if (_verificationMode == true && File.Exists(_targetPath) == false)
							return true;

						if (_verificationMode == true && File.Exists(_targetPath) == true)
						{
							string fileName="";
							string filePath="";
							string tempFilePath="";

							fileName = new System.IO.FileInfo(_targetPath).Name;
							filePath = _targetPath.Replace(fileName, "");
							tempFilePath = filePath + "temp_r_" + fileName;
							
							if (File.Exists(tempFilePath) == true)
								File.Delete(tempFilePath);
							
							// Moving the file away and back proves rename rights on it and leaves
							// it where it was.
							File.Move(_targetPath, tempFilePath);
							File.Move(tempFilePath, _targetPath);
							return true;
						}

						if (_verificationMode == false)
						{
							// Files that are already gone need neither backup nor delete.
							if (File.Exists(_targetPath) == true)
							{
								// copy file to local backup vault
								backupFullPath = BackupFolderFullPath.EndsWith(@"\")?BackupFolderFullPath:BackupFolderFullPath + @"\";
								// one backup folder per target folder, as for $GAC$, so same-named files keep their own backup
								backupFullPath = backupFullPath + _file.FolderID + @"\";
								// CreateDirectory does nothing when the folder exists, so repeated
								// backups into one folder work.
								Directory.CreateDirectory(backupFullPath);
								backupFullPath = backupFullPath + _file.Name;
								// Overwrite is true, so a later run replaces the earlier backup of
								// the same file.
								File.Copy(_targetPath, backupFullPath, true);
								File.Delete(_targetPath);
							}
						}
					}
						return true;
						
					// Verification moves an existing target away and back; with no target there is
					// nothing to test and the rule passes. The copy pass copies a missing target,
					// leaves an identical one alone, and otherwise backs up the old file before
					// overwriting it.
					case FileDeploymentAction.Action_ReplaceIfExist:
					{
						if (_verificationMode == true && File.Exists(_targetPath) == true)
						{
							string fileName="";
							string filePath="";
							string tempFilePath="";

							fileName = new System.IO.FileInfo(_targetPath).Name;
							filePath = _targetPath.Replace(fileName, "");
							tempFilePath = filePath + "temp_r_" + fileName;
							
							if (File.Exists(tempFilePath) == true)
								File.Delete(tempFilePath);

							File.Move(_targetPath, tempFilePath);
							File.Move(tempFilePath, _targetPath);
							return true;
						}
						
						if (_verificationMode == false)
						{
							string targetHash = "";
							string sourceHash = "";

							// A missing target is copied without a backup, since nothing exists to
							// save.
							if (File.Exists(_targetPath) == false)
							{
								File.Copy(tempPath, _targetPath, false);
								return true;
							}

							// Both hashes are lowercase hex from GetMD5HashCode, so equal content
							// gives equal strings and the case-sensitive compare below is enough.
							targetHash = GetMD5HashCode(_targetPath);
							sourceHash = GetMD5HashCode(tempPath);

							if (String.Compare(targetHash, sourceHash, false) == 0)
								return true;

							// copy file to local backup vault
							backupFullPath = BackupFolderFullPath.EndsWith(@"\")?BackupFolderFullPath:BackupFolderFullPath + @"\";
							backupFullPath = backupFullPath + _file.FolderID + @"\";
							Directory.CreateDirectory(backupFullPath);
							backupFullPath = backupFullPath + _file.Name;
							File.Copy(_targetPath, backupFullPath, true);
							
							
							// The backup is written before the overwrite, so the old content is
							// saved before it is replaced.
							File.Copy(tempPath, _targetPath, true);
						}
					}
						return true;
				}

				return true;
			}
			catch(Exception ex1)
			{
				// The message goes back to CopyMissingFiles through _error, and the exception is
				// also logged and reported for the current mode.
				_error = ex1.Message;
				CopySolutionFiles_HandleException(ex1, _verificationMode);
				return false;
			}
		}


		/// <summary>
		/// Returns the MD5 of the whole file as 32 lowercase hex characters; BitConverter gives
		/// "AB-01" for bytes 0xAB, 0x01, which becomes "ab01". There is no catch, so a read error
		/// reaches the caller's catch block.
		/// </summary>
		private string GetMD5HashCode(string _filePath)
		{
			MD5CryptoServiceProvider	md5 = null;
			System.IO.FileStream		fs	= null;
			Byte[]						b	= null;
			string						returnVal = "";
		
			try
			{
				fs = System.IO.File.OpenRead(_filePath);
				fs.Position = 0;

				md5	= new MD5CryptoServiceProvider(); 
				b	= md5.ComputeHash(fs);

				// An empty string is returned only if ComputeHash gave null.
				if (b != null)
					returnVal = BitConverter.ToString(b).Replace("-","").ToLower();

				fs.Close();
				fs.Dispose();

				return returnVal;
			}
			finally
			{
				fs	= null;
				md5	= null;
			}
		}


		/// <summary>
		/// Installs the server's $GAC$ files. Each assembly is staged under the temp folder's $GAC$
		/// subfolder and installed from there. A staged copy left by an earlier run is taken to be
		/// the installed version: it is uninstalled and saved to the backup $GAC$ folder before the
		/// new file overwrites it. A server without a $GAC$ folder needs no work and returns true.
		/// </summary>
		private bool CopySolutionFiles_CopyFilesInGAC(Server_Abstract _server, string _tempFilesStoragePath)
		{
			ZPFile			zpFile			= null;
			ZPFolder		zpFolder		= null;
			string			targetPath		= "";
			string			targetFolder	= "";
			string			tempPath		= "";
			

			try
			{
				// Servers without a GAC folder need nothing here.
				if (_server.FileStructure.Folders.innerList.ContainsKey("$GAC$") == false)
					return true;

				// The staging folder lives under the temp storage path, not under windir, e.g.
				// "C:\Temp\$GAC$\".
				targetFolder =  _tempFilesStoragePath.EndsWith(@"\")?_tempFilesStoragePath:_tempFilesStoragePath + @"\";
				targetFolder += "$GAC$\\";
			
				// Backups of replaced assemblies go to the backup folder built by the entry
				// points.
				targetPath = BackupFolderFullPath.EndsWith(@"\")?BackupFolderFullPath:BackupFolderFullPath + @"\";
				targetPath += "$GAC$\\";
				
				if (System.IO.Directory.Exists(targetFolder) == false)
					System.IO.Directory.CreateDirectory(targetFolder);

				zpFolder = (ZPFolder)_server.FileStructure.Folders.innerList["$GAC$"];
				if (zpFolder.Files.Count > 0)
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Starting assembly copy into Global Assembly Cache...");

				foreach (string fileKey in zpFolder.Files.innerList.Keys)
				{
					zpFile = null;
					zpFile = (ZPFile)zpFolder.Files.innerList[fileKey];
					
					// Only files whose FolderID is $GAC$ are installed; any other entry in this
					// folder's list is skipped.
					if (zpFile.FolderID != "$GAC$")
						continue;

					// A name that leaves either folder stops the whole GAC step through the catch
					// below.
					if (IsPathInsideFolder(targetFolder, targetFolder + zpFile.Name) == false || IsPathInsideFolder(targetPath, targetPath + zpFile.Name) == false)
						throw new IOException("File name '" + zpFile.Name + "' resolves outside of folder '" + targetFolder + "'.");
					
					// A staged file from an earlier run stands for the assembly now installed, so
					// it is removed from the GAC and backed up before being replaced.
					if (System.IO.File.Exists(targetFolder + zpFile.Name ) == true)
					{
						UnInstallAssemblyFromGAC(targetFolder + zpFile.Name);
						System.IO.File.Copy(targetFolder + zpFile.Name, targetPath + zpFile.Name, true);
					}
					
					// The repository copy is found by file ID, the same way CopyMissingFile finds
					// its sources.
					tempPath =  _tempFilesStoragePath.EndsWith(@"\")?_tempFilesStoragePath:_tempFilesStoragePath + @"\";
					tempPath = tempPath + zpFile.ID;

					// Overwrites the staged file, then installs the GAC entry from that path.
					System.IO.File.Copy(tempPath, targetFolder + zpFile.Name, true);
					InstallAssemblyInGAC(targetFolder + zpFile.Name);
				}

				if (zpFolder.Files.Count > 0)
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg("Completed assembly copy into Global Assembly Cache...");

				return true;
			}
			catch(Exception ex)
			{
				CopySolutionFiles_HandleException(ex, false);
				return false;
			}
			finally
			{
				zpFile = null;
				zpFolder = null;
			}
		}


		/// <summary>
		/// Removes an assembly from the GAC through System.EnterpriseServices.Internal.Publish.
		/// Errors are logged and reported but not rethrown, so a failed removal does not stop the
		/// new version from being installed.
		/// </summary>
		private void UnInstallAssemblyFromGAC(string _assemblyFullPath)
		{
			Publish	pub = null;
			
			try
			{
				pub = new Publish();
				// Given the staged file path, the same path that was used to install it.
				pub.GacRemove(_assemblyFullPath);
			}
			catch(Exception ex)
			{
				CopySolutionFiles_HandleException(ex, false);
			}
			finally
			{
				pub = null;
			}
		}


		/// <summary>
		/// Installs the staged assembly into the GAC through
		/// System.EnterpriseServices.Internal.Publish, using the file path in the temp staging
		/// folder.
		/// </summary>
		private void InstallAssemblyInGAC(string _assemblyFullPath)
		{
			Publish	pub = null;
			
			try
			{
				pub = new Publish();
				pub.GacInstall(_assemblyFullPath);
			}
			catch(Exception ex)
			{
				CopySolutionFiles_HandleException(ex, false);
				// the copy stops here: the GAC error is raised, then CopySolutionFiles reports "Copy to Global Assembly Cache failed" for the server
				throw;
			}
			finally
			{
				pub = null;
			}
		}


		/// <summary>
		/// Central error reporting: the exception is logged when logging is on, and when events are
		/// enabled and CurrentStatus exists its message goes to the verification or copy error
		/// event depending on the flag. Anything thrown while logging or inside a handler is
		/// swallowed, so this method does not throw.
		/// </summary>
		private void CopySolutionFiles_HandleException(Exception _exception, bool _verificaionMode)
		{
			try
			{
				if (this.LoggingEnabled == true)
					ZHelperRoutines.LogException(_exception);

				// The verification flag decides which of the two error events a caller's exception
				// ends up on.
				if (this.CanRaiseEvents == true && _verificaionMode == true  && CurrentStatus != null)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, _exception.Message);
					_de_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess(CurrentStatus);
				}
				else if (this.CanRaiseEvents == true  && CurrentStatus != null)
				{
					CurrentStatus.ProgressNotificationMsg = BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ErrorInSolutionContents, MachineBindingItemId, _exception.Message);
					_de_OnError_CopySolutionFiles (CurrentStatus);
				}
			}
			catch(Exception)
			{ }
		}
		#endregion

		#region Supporting Methods
		/// <summary>
		/// Tells whether _fullPath lies strictly below _folderPath once both are normalised by
		/// GetFullPath, which resolves ".." and, for relative input, the current directory. The
		/// separator added to the folder keeps "D:\App" from matching "D:\AppData\x". The test is
		/// case-insensitive, and the folder itself does not count: "D:\App" is not inside
		/// "D:\App\".
		/// </summary>
		private static bool IsPathInsideFolder(string _folderPath, string _fullPath)
		{
			string folder = System.IO.Path.GetFullPath(_folderPath);
			if (folder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) == false)
				folder = folder + System.IO.Path.DirectorySeparatorChar;

			// "D:\App\..\x.dll" normalises to "D:\x.dll", which does not start with "D:\App\", so
			// it fails.
			return System.IO.Path.GetFullPath(_fullPath).StartsWith(folder, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Builds a status message as COMMAND_PREFIX, then the request type's numeric value, then
		/// the two text items, all joined by "?". Any exception gives an empty string.
		/// </summary>
		private string BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType _requestCommand, string _textData_1, string _textData_2)
		{
			string	returnStr			= "";
			string  itemsSeparatoreStr	=  "?";


			try
			{
				// Convert.ToInt32 on the enum gives its underlying number, so the type is sent as
				// digits.
				returnStr = NetHelper.SocketHelper.COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				returnStr = returnStr + itemsSeparatoreStr + _textData_1;
				returnStr = returnStr + itemsSeparatoreStr + _textData_2;
				return returnStr;
			}
			catch(Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Same layout as the three-argument overload, with the Generic request type and
		/// MachineBindingItemId as the first item.
		/// </summary>
		private string BuildCommandMsg(string _textData)
		{
			NetHelper.SocketHelper.SocketTalkRequestType _requestCommand = NetHelper.SocketHelper.SocketTalkRequestType.Generic;
			string	returnStr			= "";
			string  itemsSeparatoreStr	=  "?";


			try
			{
				returnStr = NetHelper.SocketHelper.COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				// NullObjToString guards against a binding id set to null through the public field
				// after construction.
				returnStr = returnStr + itemsSeparatoreStr + ZHelperRoutines.NullObjToString(MachineBindingItemId); 
				returnStr = returnStr + itemsSeparatoreStr + _textData;
				return returnStr;
			}
			catch(Exception)
			{
				return "";
			}
		}
		#endregion
	}
}
