/*
 * Runs as a Windows service that listens on a socket for commands to copy or verify build files
 * and then run server tasks, passing status text back through the socket helper. OnStart builds
 * the environment settings, makes sure the log and build directories exist, configures the socket
 * helper and starts its listener on a separate thread. A copy or verification command goes through
 * InitiateBuildFilesCopy, which creates a FileStructureHelper and runs it on a new thread. When
 * that helper raises ForControlShiftToNextCommand, an STasksHelper runs the server tasks. Status
 * and error messages from both helpers are stored in the socket helper's
 * ProgressNotificationMsgForClient, and each helper field is set back to null when its run ends.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;
using System.ComponentModel;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using Microsoft.Win32;

namespace Meltator
{
    /// <summary>
    /// Service host whose work is driven by socket helper events, not by code in OnStart itself.
    /// </summary>
    public class ZPInstallerService : System.ServiceProcess.ServiceBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created once by InitializeSocket and kept for the life of the service; most later steps
        /// read its TempFilesStoragePath or write its ProgressNotificationMsgForClient.
        /// </summary>
        private NetHelper.SocketHelper _AgentSocketHelper;
        /// <summary>
        /// Set by InitializeFSHelper for each copy or verification command and cleared in the
        /// finally block of the worker that used it.
        /// </summary>
        private FileStructureHelper FSHelper;
        /// <summary>
        /// Exists only while IISHelper_RunServerTasks runs; its finally block sets it back to null.
        /// </summary>
        private STasksHelper IIS_Helper;
        /// <summary>
        /// Built in InitializeMe and passed by ref to the FileStructureHelper calls, so those calls
        /// may replace the instance this field holds.
        /// </summary>
        private EnvironmentSettings _EnvironmentSettings;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "Meltator Installer";
        }
        #endregion

        private NetHelper.SocketHelper AgentSocketHelper
        {
            get
            {
                return _AgentSocketHelper;
            }
            set
            {
                _AgentSocketHelper = value;
            }
        }
        
        private EnvironmentSettings EnvironmentSettings
        {
            get
            {
                return _EnvironmentSettings;
            }
        }

        public ZPInstallerService()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            AutoLog = false;
            CanPauseAndContinue = false;
        }

        private bool ValidateLicense(out string _msg)
        {
            _msg = "";
            return true;
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                InitializeMe();
                string _msg="";
                // A failed check writes its message to the event log only when there is one, then
                // stops the service.
                if (!ValidateLicense(out _msg))
                {
                    if(_msg.Length > 0)
                    {
                        ZHelperRoutines.WriteToEventLog(_msg);
                    }
                    Stop();
                    return;
                }
            }
            catch(System.Exception e)
            {
                // The inner try keeps a failure while logging from escaping OnStart.
                try
                {
                    ZHelperRoutines.WriteToEventLog(e.Message);
                    ZHelperRoutines.LogException(e);
                }
                catch(System.Exception)
                {
                }
            }
        }
        protected override void OnStop()
        {
            try
            {
                // Stops the socket listener before the stop is recorded in the event log and the
                // trace log.
                AgentSocketHelper.StopListner();
                ZHelperRoutines.WriteToEventLog("InstallAce Service stopped.");
                ZHelperRoutines.LogTrace("InstallAce Service stopped.");
            }
            catch(System.Exception e)
            {
                // The inner try keeps a failure while logging from escaping OnStop.
                try
                {
                    ZHelperRoutines.WriteToEventLog(e.Message);
                    ZHelperRoutines.LogException(e);
                }
                catch(System.Exception)
                {
                }
            }
        }

        private void InitializeMe()
        {
            // Settings are created again on every start, before any path below is read.
            _EnvironmentSettings = new EnvironmentSettings();

            // If the log directory cannot be created, the error is swallowed and
            // ZHelperRoutines.LogFilesDir is left unchanged.
            if(!System.IO.Directory.Exists(EnvironmentSettings.LogFilePath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(EnvironmentSettings.LogFilePath);
                    ZHelperRoutines.LogFilesDir = EnvironmentSettings.LogFilePath;
                }
                catch(System.Exception)
                {
                }
            }
            else
            {
                ZHelperRoutines.LogFilesDir = EnvironmentSettings.LogFilePath;
            }
            // If the build directory cannot be created, the error is logged and startup goes on;
            // the path is still handed to the socket helper as its temp storage.
            if(!System.IO.Directory.Exists(EnvironmentSettings.BuildFilesPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(EnvironmentSettings.BuildFilesPath);
                    ZHelperRoutines.LogTrace("Build Files Location: " + EnvironmentSettings.BuildFilesPath);
                }
                catch(System.Exception e)
                {
                    ZHelperRoutines.LogException(e);
                }
            }
            else
            {
                ZHelperRoutines.LogTrace("Build Files Location: " + EnvironmentSettings.BuildFilesPath);
            }

            // The socket helper must be configured and have its handlers attached before the
            // listener starts, or early commands would reach no handler.
            InitializeSocket();
            // The listener runs on its own thread, so OnStart can return while it listens.
            System.Threading.Thread listenerThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartListner));
            listenerThread.Start();
        }

        /// <summary>
        /// Thread entry point for the listener; any exception it throws is logged and ends only
        /// this thread.
        /// </summary>
        private void StartListner()
        {
            try
            {
                AgentSocketHelper.StartListener();
            }
            catch(System.Exception e)
            {
                ZHelperRoutines.LogException(e);
            }
        }

        private void InitializeSocket()
        {
            try
            {
                // An existing helper is kept as it is, so a later call does not create a second
                // listener or attach the handlers twice.
                if(AgentSocketHelper != null)
                    return;
                AgentSocketHelper = new NetHelper.SocketHelper(true, EnvironmentSettings.ListenOnPortNo);
                AgentSocketHelper.OnConnectionStateChange += new NetHelper.SocketHelper.DelegateNotifyOnConnectionStateChange(AgentSocketHelper_OnConnectionStateChange);
                AgentSocketHelper.OnCommandReceived += new NetHelper.SocketHelper.DelegateNotifyOnCommandReceived(AgentSocketHelper_OnCommandReceived);
                // Of the two AgentSocketHelper_OnError overloads, the delegate type decides which
                // one is bound here; the string overload is the one the FileStructureHelper and
                // STasksHelper error handlers call.
                AgentSocketHelper.OnError += new NetHelper.SocketHelper.DelegateNotifyOnException(AgentSocketHelper_OnError);
                AgentSocketHelper.OnSocketError += new NetHelper.SocketHelper.DelegateNotifyOnSocketException(AgentSocketHelper_OnSocketError);
                AgentSocketHelper.OnFileCopyProgress += new NetHelper.SocketHelper.DelegateProgressNotification(AgentSocketHelper_OnFileCopyProgress);
                AgentSocketHelper.OnFileCopyCompleted += new NetHelper.SocketHelper.DelegateSimpleNotification(AgentSocketHelper_OnFileCopyCompleted);
                // These two commands are the entry points for the copy and verification work
                // below.
                AgentSocketHelper.OnCommandReceived_InitiateLocalFileCopy += new NetHelper.SocketHelper.DelegateSimpleNotification(AgentSocketHelper_OnCommandReceived_InitiateLocalFileCopy);
                AgentSocketHelper.OnCommandReceived_InitiateLocalFileCopyVerification += new NetHelper.SocketHelper.DelegateSimpleNotification(AgentSocketHelper_OnCommandReceived_InitiateLocalFileCopyVerification);

                AgentSocketHelper.CanRaiseEvents = true;
                AgentSocketHelper.LoggingEnabled = true;
                // Evaluates to 180000, which is three minutes if the unit is milliseconds.
                AgentSocketHelper.FileCopyTimeout = 1000 * 60 * 3;
                // Copied files are stored under the build files path, which the
                // FileStructureHelper and STasksHelper runs later read back through
                // TempFilesStoragePath.
                AgentSocketHelper.TempFilesStoragePath = EnvironmentSettings.BuildFilesPath;
                AgentSocketHelper.LogFilesDir = EnvironmentSettings.LogFilePath;
                AgentSocketHelper.PreferredIPMask = EnvironmentSettings.PreferredIPMask;
            }
            catch(System.Exception e)
            {
                ZHelperRoutines.LogException(e);
            }
        }
        /// <summary>
        /// Verification command: the raw command text is parsed and handled in verification mode,
        /// and every exception is swallowed.
        /// </summary>
        private void AgentSocketHelper_OnCommandReceived_InitiateLocalFileCopyVerification(string _msg)
        {
            try
            {
                this.InitiateBuildFilesCopy(_msg, true);
            }
            catch(System.Exception)
            {
            }
        }
        /// <summary>
        /// Copy command: the same flow as verification, but it starts the actual file copy.
        /// </summary>
        private void AgentSocketHelper_OnCommandReceived_InitiateLocalFileCopy(string _msg)
        {
            try
            {
                this.InitiateBuildFilesCopy(_msg, false);
            }
            catch(System.Exception)
            {
            }
        }

        private void AgentSocketHelper_OnConnectionStateChange(string _msg, bool _connected)
        {
        }
        private void AgentSocketHelper_OnFileCopyCompleted(string _msg)
        {
        }
        private void AgentSocketHelper_OnFileCopyProgress(int _pCompleted, string _itemID)
        {
        }
        private void AgentSocketHelper_OnSocketError(System.Net.Sockets.SocketException e)
        {
        }
        private void AgentSocketHelper_OnError(System.Exception e)
        {
        }
        private void AgentSocketHelper_OnError(string _errMsg)
        {
        }
        private void AgentSocketHelper_OnCommandReceived(NetHelper.SocketHelper.SocketTalkRequestType c)
        {
        }

        /// <summary>
        /// Creates a fresh FileStructureHelper for one command and attaches all of its handlers;
        /// this must happen before the worker thread starts, or events raised early would be
        /// missed.
        /// </summary>
        private void InitializeFSHelper(string _solutionFileName, string _machineBindingItemId,
            bool _canRaiseEvents, bool _loggingEnabled)
        {
            FSHelper = new FileStructureHelper
                    (_solutionFileName, _machineBindingItemId, _canRaiseEvents, _loggingEnabled);

            FSHelper.OnStart_CopySolutionFiles += new OnStatusChangeDelegate(FSHelper_OnStart_CopySolutionFiles);
            FSHelper.OnProgress_CopySolutionFiles += new OnStatusChangeDelegate(FSHelper_OnProgress_CopySolutionFiles);
            FSHelper.OnComplete_CopySolutionFiles += new OnStatusChangeDelegate(FSHelper_OnComplete_CopySolutionFiles);
            FSHelper.OnError_CopySolutionFiles += new OnStatusChangeDelegate(FSHelper_OnError_CopySolutionFiles);

            FSHelper.OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess += new OnStatusChangeDelegate(FSHelper_OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess);
            FSHelper.OnError_CopySolutionFiles_CreateFoldersNVerifyAccess += new OnStatusChangeDelegate(FSHelper_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess);
            FSHelper.OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess += new OnStatusChangeDelegate(FSHelper_OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess);

            // Hands control to the server-task step once the file structure work is done.
            FSHelper.ForControlShiftToNextCommand += new ForControlShiftToNextCommandDelegate(FSHelper_ForControlShiftToNextCommand);

        }

        /// <summary>
        /// Moves on to the server tasks with the same solution, binding id and flags plus the
        /// backup folder; _serverType is not passed on.
        /// </summary>
        private void FSHelper_ForControlShiftToNextCommand(string _solutionFileName,
            string _machineBindingItemId, bool _canRaiseEvents, bool _loggingEnabled, string _backupFolderFullPath, ServerType _serverType)
        {
            this.IISHelper_RunServerTasks(_solutionFileName, _machineBindingItemId,
                _canRaiseEvents, _loggingEnabled, _backupFolderFullPath);
        }

        /// <summary>
        /// The start, progress and complete handlers of both helpers only forward the message text;
        /// a null status is ignored.
        /// </summary>
        private void FSHelper_OnStart_CopySolutionFiles_CreateFoldersNVerifyAccess(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }
        /// <summary>
        /// Errors are passed to the string error handler and also stored as the client-facing
        /// message, replacing any earlier progress text; a null status throws and is swallowed.
        /// </summary>
        private void FSHelper_OnError_CopySolutionFiles_CreateFoldersNVerifyAccess(StatusNotificationContents s)
        {
            try
            {
                AgentSocketHelper_OnError(s.ProgressNotificationMsg);
                if(AgentSocketHelper != null)
                    AgentSocketHelper.ProgressNotificationMsgForClient = s.ProgressNotificationMsg;
            }
            catch(System.Exception)
            {
            }
        }
        private void FSHelper_OnComplete_CopySolutionFiles_CreateFoldersNVerifyAccess(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }

        private void FSHelper_OnError_CopySolutionFiles(StatusNotificationContents s)
        {
            try
            {
                AgentSocketHelper_OnError(s.ProgressNotificationMsg);
                if(AgentSocketHelper != null)
                    AgentSocketHelper.ProgressNotificationMsgForClient = s.ProgressNotificationMsg;
            }
            catch(System.Exception)
            {
            }
        }
        private void FSHelper_OnComplete_CopySolutionFiles(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }

        private void FSHelper_OnProgress_CopySolutionFiles(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }
        private void FSHelper_OnStart_CopySolutionFiles(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }

        /// <summary>
        /// Runs the server tasks synchronously on whichever thread raised
        /// ForControlShiftToNextCommand; handlers are attached before RunServerTasks so no event
        /// from the run is missed.
        /// </summary>
        private void IISHelper_RunServerTasks(string _solutionFileName, string _machineBindingItemId,
            bool _canRaiseEvents, bool _loggingEnabled, string _backupFolderFullPath)
        {
            try
            {
                IIS_Helper = new STasksHelper
                    (_solutionFileName, _machineBindingItemId, _canRaiseEvents, _loggingEnabled, _backupFolderFullPath);
                IIS_Helper.OnError += new OnStatusChangeDelegate(IIS_Helper_OnError);
                IIS_Helper.OnStartTaskExecution += new OnStatusChangeDelegate(IIS_Helper_OnStartTaskExecution);
                IIS_Helper.OnCompleteTaskExecution += new OnStatusChangeDelegate(IIS_Helper_OnCompleteTaskExecution);
                IIS_Helper.ForControlShiftToNextCommand += new ForControlShiftToNextCommandDelegate(IIS_Helper_ForControlShiftToNextCommand);
                IIS_Helper.OnCompleteAllTasks += new OnStatusChangeDelegate(IIS_Helper_OnCompleteAllTasks);
                // The tasks use the same storage path the socket helper received files into.
                IIS_Helper.RunServerTasks(AgentSocketHelper.TempFilesStoragePath);
            }
            catch(System.Exception e)
            {
                ZHelperRoutines.LogException(e);
            }
            finally
            {
                // The field is cleared whether the tasks completed or threw.
                IIS_Helper = null;
            }
        }

        private void IIS_Helper_OnCompleteAllTasks(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }

        private void IIS_Helper_OnCompleteTaskExecution(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }

        private void IIS_Helper_OnStartTaskExecution(StatusNotificationContents _status)
        {
            if(_status != null)
            {
                this.UpdateStatusMsgOnEventNotification(_status.ProgressNotificationMsg);
            }
        }
        private void IIS_Helper_OnError(StatusNotificationContents _status)
        {
            try
            {
                AgentSocketHelper_OnError(_status.ProgressNotificationMsg);
                if(AgentSocketHelper != null)
                    AgentSocketHelper.ProgressNotificationMsgForClient = _status.ProgressNotificationMsg;
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// When all server tasks are done, a ImDoneWIthServerTasksSkipVerification command carrying
        /// the binding id is built and stored as the client message instead of being sent directly;
        /// failures are swallowed.
        /// </summary>
        private void IIS_Helper_ForControlShiftToNextCommand(string _solutionFileName,
            string _machineBindingItemId, bool _canRaiseEvents, bool _loggingEnabled, string _backupFolderFullPath, ServerType _serverType)
        {
            try
            {
                string _pMsg = this.AgentSocketHelper.BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.ImDoneWIthServerTasksSkipVerification, _machineBindingItemId, "All Server Tasks completed");
                this.UpdateStatusMsgOnEventNotification(_pMsg);
            }
            catch{}
        }
        /// <summary>
        /// Parses the client command into a solution file name and a binding id, then starts either
        /// verification or copy on a new thread so the socket helper's event returns at once.
        /// </summary>
        private void InitiateBuildFilesCopy(string _clientData, bool _verificationMode)
        {
            try
            {
                // Clears the previous run's message so the client does not read stale status for
                // this command.
                if(AgentSocketHelper != null)
                    AgentSocketHelper.ProgressNotificationMsgForClient = "";

                string _solutionFileName;
                string _machineBindingItemId;

                // A command that cannot be parsed, or that gives an empty solution name or binding
                // id, ends here silently and no helper is created.
                if(!AgentSocketHelper.GetFileDetailsFrom_CommandMsg(_clientData, out _solutionFileName, out _machineBindingItemId))
                    return;
                if(_solutionFileName.Length == 0 || _machineBindingItemId.Length == 0)
                    return;

                InitializeFSHelper(_solutionFileName, _machineBindingItemId, true, true);

                // Verification mode runs CopySolutionFiles_CreateFoldersNVerifyAccess; otherwise
                // CopySolutionFiles runs.
                if(_verificationMode == true)
                {
                    System.Threading.Thread verificationThread = new System.Threading.Thread(new
                        System.Threading.ThreadStart(this.FSHelper_StartVerificationCheckToCopySolutionFiles));
                    verificationThread.Start();
                }
                else
                {
                    System.Threading.Thread copyThread = new System.Threading.Thread(new
                        System.Threading.ThreadStart(this.FSHelper_CopySolutionFiles));
                    copyThread.Start();
                }
            }
            catch(System.Exception e)
            {
                ZHelperRoutines.LogException(e);
            }
        }

        /// <summary>
        /// Worker thread body for verification mode; it uses the FileStructureHelper made just
        /// before the thread started.
        /// </summary>
        private void FSHelper_StartVerificationCheckToCopySolutionFiles()
        {
            try
            {
                // _EnvironmentSettings is passed by ref, so the call may replace the service's
                // settings instance.
                FSHelper.CopySolutionFiles_CreateFoldersNVerifyAccess(AgentSocketHelper.TempFilesStoragePath, ref _EnvironmentSettings);
            }
            catch(System.Exception e)
            {
                ZHelperRoutines.LogException(e);
            }
            finally
            {
                // The helper is released whether the call succeeded or threw.
                FSHelper = null;
            }
        }
        /// <summary>
        /// Worker thread body for copy mode, working the same way as the verification body but with
        /// the copy call.
        /// </summary>
        private void FSHelper_CopySolutionFiles()
        {
            try
            {
                FSHelper.CopySolutionFiles(AgentSocketHelper.TempFilesStoragePath, ref _EnvironmentSettings);
            }
            catch(System.Exception e)
            {
                ZHelperRoutines.LogException(e);
            }
            finally
            {
                FSHelper = null;
            }
        }
        /// <summary>
        /// Stores the latest status text where the socket helper can give it to the client; an
        /// empty message is ignored so it does not overwrite the last real status, and a null
        /// message throws inside the try and is swallowed.
        /// </summary>
        private void UpdateStatusMsgOnEventNotification(string _msg)
        {
            try
            {
                if(_msg.Length == 0)
                    return;
                if(AgentSocketHelper != null)
                    AgentSocketHelper.ProgressNotificationMsgForClient = _msg;
            }
            catch(System.Exception)
            {
            }
        }
        /// <summary>
        /// Builds a command addressed to the client's listener id and sends it right away; any
        /// failure in building or sending is swallowed.
        /// </summary>
        private void SendCommandToClient(NetHelper.SocketHelper.SocketTalkRequestType c)
        {
            try
            {
                string _msg = AgentSocketHelper.BuildCommandMsg(c, AgentSocketHelper.ListenerIDOnClientSide);
                AgentSocketHelper.SendMessage(_msg);
            }
            catch(System.Exception)
            {
            }
        }

    }
}
