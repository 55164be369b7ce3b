/*
 * Pushes a deployment package to installer agents on target computers over sockets and tracks each
 * server/computer pairing as a row in a list view. On Load, InitializeMe reads the port settings,
 * builds one row per machine binding and validates the config store; Start and Schedule are
 * enabled only when validation passes. A run (Start button or scheduler tick) works through the
 * stages synchronously on the UI thread: reachability check, config file send, build contents
 * send, then the first agent command. The run stops after any stage once an installation error
 * exists or cancel was requested. After that, a 5-second timer polls each in-progress row's agent
 * and moves it through access verification, local file copy and server tasks, with rows linked by
 * their hidden Status ID and Target IP columns, their Tag, the two error lists and the cancel
 * flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using NetHelper;

namespace Meltator
{    
    public partial class IM_InstallationDashboard : UserControl
    {
        #region private constants
        /// <summary>
        /// Shown by ValidateL when the control was created without validation and a checked row
        /// targets a computer other than the local machine.
        /// </summary>
        private const string Msg_EvalCondition = "You may run installation only on the local machine. Network machine binding is now allowed in the Evaluation mode.";
        /// <summary>
        /// Polling period in milliseconds for the System.Timers.Timer built in InitializeMe. The
        /// timer is restarted only at the end of each poll, so an in-progress row is queried about
        /// every five seconds plus however long the previous poll took.
        /// </summary>
        private const int TIMER_INTERVAL_MS = 5000;
        /// <summary>
        /// Indexes into each row's SubItems, matching the designer's column order from Server at 0
        /// to Target IP at 6. Columns 4 to 6 have zero width, so Server ID, Status ID and Target IP
        /// are stored in the row but not seen by the user.
        /// </summary>
        private const int LISTVIEW_SUBITEMS_SERVER = 0;
        private const int LISTVIEW_SUBITEMS_TARGET_COMPUTER = 1;
        private const int LISTVIEW_SUBITEMS_STATUS = 2;
        private const int LISTVIEW_SUBITEMS_ISTARGETAVAILABLE = 3;
        private const int LISTVIEW_SUBITEMS_SERVERID = 4;
        /// <summary>
        /// The Status column holds text for the user, sometimes the agent's own words. The Status
        /// ID column holds one of the constants below, and the stage methods and the poll compare
        /// it to decide a row's next step.
        /// </summary>
        private const int LISTVIEW_SUBITEMS_STATUSID = 5;
        private const int LISTVIEW_SUBITEMS_TARGETIP = 6;
        /// <summary>
        /// These strings serve as both display text and state keys, compared by exact string
        /// equality. Editing a value here changes both uses together; a literal elsewhere with the
        /// same wording would not follow the edit.
        /// </summary>
        private const string INSTALLATION_STATUS_PENDING = "Installation pending";
        private const string INSTALLATION_STATUS_PINGING = "Pinging...";
        private const string INSTALLATION_STATUS_PINGFAILED = "Ping result: failed";
        private const string INSTALLATION_STATUS_PINGPASSED = "Ping result: success";
        private const string INSTALLATION_STATUS_PINGING_AGENT = "Pinging Installer Service...";
        private const string INSTALLATION_STATUS_PINGING_AGENT_FAILED = "Pinging Installer Service result: failed";
        private const string INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT = "Sending config data...";
        private const string INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_PASSED = "Sending config data: done";
        private const string INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_FAILED = "Sending config data: failed";
        private const string INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT = "Sending build contents...";
        private const string INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT_PASSED = "Sending build contents: done";
        private const string INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT_FAILED = "Sending build contents: failed";
        /// <summary>
        /// This value, INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY and
        /// INSTALLATION_STATUS_SENDMSG_STARTTASKEXECUTION are the only Status ID values the poll
        /// queries and GetInProgressServersCount counts. Any other value takes a row out of
        /// polling.
        /// </summary>
        private const string STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION = "Running file access checks...";
        private const string STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION_FAILED = "Failed to start file access checks.";
        private const string STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION_DONE = "Running file access check: done";
        private const string INSTALLATION_STATUS_ERROR_REPORTED_BY_AGENT = "Error reported...";
        private const string INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY = "Starting file structure update...";
        private const string INSTALLATION_STATUS_LOCALFILECOPY_DONE = "Completed file structure update...";
        private const string INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY_FAILED = "Failed to start file structure update...";
        private const string INSTALLATION_STATUS_SENDMSG_STARTTASKEXECUTION = "Starting Server Tasks execution...";
        private const string INSTALLATION_STATUS_SERVERTASKS_DONE = "Completed Server Tasks execution...";
        /// <summary>
        /// Tooltip prefixes; the current port or directory is appended to them in InitializeMe and
        /// in the toolbar handlers.
        /// </summary>
        private const string MISC_VAL_1 = "Accept target computer request at port: ";
        private const string MISC_VAL_2 = "Connect target computer at port: ";
        private const string MISC_VAL_3 = "Build files directory: ";
        private const string MISC_VAL_4 = "Log files directory: ";
        private const string MISC_VAL_5 = "Open log files folder";
        /// <summary>
        /// Values of the Available column. The send stages act on a row only when this text is
        /// exactly TEXT_YES, and the Start handler clears it to "" before each run.
        /// </summary>
        private const string TEXT_NO = "No";
        private const string TEXT_YES = "Yes";
        #endregion

        #region private variables
        /// <summary>
        /// Holds the joined error and warning lists as tooltip text on the two count labels. The
        /// display and clipboard handlers read the lists back from these tooltips, so no other copy
        /// of the joined text exists.
        /// </summary>
        private ToolTip m_oToolTip = new ToolTip();
        /// <summary>
        /// Seconds between scheduler checks; ShowScheduler multiplies it by 1000, giving a 3000 ms
        /// Windows Forms timer.
        /// </summary>
        private int SchedulerTimerInterval = 3;
        /// <summary>
        /// Errors raised during a run: reachability, transfers, agent reports and socket events.
        /// StartInstallation replaces the list at the start of each run, and after every stage a
        /// non-empty list ends the run.
        /// </summary>
        private List<CompilationException> _installationErrors = new List<CompilationException>();
        /// <summary>
        /// Output of ValidatePackageForInstallation. The field itself is passed by ref to the web
        /// servers' task validation, so that call appends to the same list.
        /// </summary>
        private List<CompilationException> _compilationErrors = new List<CompilationException>();
        /// <summary>
        /// Both ports default to 8090, the same value their setters fall back to for zero or
        /// negative input.
        /// </summary>
        private int _listnerPort = 8090;
        private int _agentPortOnRemoteMachine = 8090;
        private string _solutionDataFilesLocation = "";
        /// <summary>
        /// Starts from the shared log directory setting; the LogFilesDir setter writes accepted
        /// values back to that setting, keeping the two in step.
        /// </summary>
        private string _logFilesDir = ZHelperRoutines.LogFilesDir;
        /// <summary>
        /// True lets installation target any computer. False makes ValidateL accept only rows whose
        /// target is the local machine.
        /// </summary>
        private bool LValidated;
        /// <summary>
        /// Running count of files sent across all rows and all recursion levels in one
        /// build-contents stage. It is reset to 0 when the stage starts and shown against
        /// m_TotalFilesToBeTransfered as "index/total".
        /// </summary>
        private int m_IndexOfFileBeingTransfered;
        private int m_TotalFilesToBeTransfered;
        /// <summary>
        /// Cancel flag set by the Stop button and by closing. Each stage checks it before every row
        /// or file, and the poll checks it before restarting the timer. StartInstallation clears it
        /// when a run begins.
        /// </summary>
        private bool m_UserRequestedToTerminateInstallation;
        /// <summary>
        /// Created anew for each row added in InitializeServerList, and reused or created by column
        /// clicks.
        /// </summary>
        private ListViewColumnSorter m_oColumnSorter;
        private NetHelper.SocketHelper _SocketHelper;
        #endregion        

        /// <summary>
        /// Raised by UnloadMe with null after the user confirms closing the dashboard.
        /// </summary>
        public event ControlUnloadRequestToHostDelegate ControlUnloadRequestToHost;

        #region constructor & destructor
        /// <summary>
        /// The config store supplies the servers, bindings and checklist that every other method
        /// reads. The build-files directory starts at the store's solution source directory and can
        /// be changed from the toolbar later.
        /// </summary>
        public IM_InstallationDashboard(IMConfigStore configStore, bool _LValidated)
        {
            InitializeComponent();
            ConfigStore = configStore;
            LValidated = _LValidated;
            this.SolutionDataFilesLocation = configStore.SolutionSourceDirPath;
        }
        #endregion

        #region private properties
        private NetHelper.SocketHelper SocketHelper
        {
            get { return _SocketHelper; }
            set { _SocketHelper = value; }
        }

        private IMConfigStore _ConfigStore;
        public IMConfigStore ConfigStore
        {
            get { return _ConfigStore; }
            set { _ConfigStore = value; }
        }

        /// <summary>
        /// Created only by ShowScheduler, so it stays null until the scheduler has been shown; the
        /// Start handler checks it for null for that reason.
        /// </summary>
        private System.Windows.Forms.Timer _schedulerTimer;
        private System.Windows.Forms.Timer SchedulerTimer
        {
            get { return _schedulerTimer; }
            set { _schedulerTimer = value; }
        }

        /// <summary>
        /// Polling timer created in InitializeMe, so StartInstallation and the Stop handler need
        /// Load to have run first. With no synchronizing object set, its Elapsed event arrives on a
        /// thread-pool thread.
        /// </summary>
        private System.Timers.Timer _timer;
        private System.Timers.Timer Timer
        {
            get { return _timer; }
            set { _timer = value; }
        }

        private List<CompilationException> InstallationErrors
        {
            get { return _installationErrors; }
            set { _installationErrors = value; }
        }

        private List<CompilationException> CompilationErrors
        {
            get { return _compilationErrors; }
            set { _compilationErrors = value; }
        }

        /// <summary>
        /// Zero or negative input stores 8090 instead: setting 0 or -5 gives 8090, setting 9000
        /// gives 9000. Within this class the value feeds only the prompt and the tooltip.
        /// </summary>
        public int ListnerPort
        {
            get { return _listnerPort; }
            set { if (value > 0) { _listnerPort = value; } else { _listnerPort = 8090; } }
        }

        /// <summary>
        /// Same 8090 fallback. Every connection to a target's agent uses this port: the
        /// availability check, file sends, commands and progress polls.
        /// </summary>
        public int AgentPortOnRemoteMachine
        {
            get { return _agentPortOnRemoteMachine; }
            set { if (value > 0) { _agentPortOnRemoteMachine = value; } else { _agentPortOnRemoteMachine = 8090; } }
        }

        public string SolutionDataFilesLocation
        {
            get { return _solutionDataFilesLocation; }
            set { _solutionDataFilesLocation = value; }
        }

        /// <summary>
        /// A path is taken only when the directory already exists. Otherwise, or if the check
        /// throws, the old value stays and no error is reported. An accepted path is also written
        /// to ZHelperRoutines.LogFilesDir, which OpenLogFilesDir and the tooltip read.
        /// </summary>
        public string LogFilesDir
        {
            get { return _logFilesDir; }
            set
            {
                try
                {
                    if (Directory.Exists(value))
                    {
                        _logFilesDir = value;
                        ZHelperRoutines.LogFilesDir = _logFilesDir;
                    }
                }
                catch (Exception) { }
            }
        }
        #endregion

        #region InstallationStatus-ErrorsNWarnings-related methods
        /// <summary>
        /// Merges compilation and installation entries and counts each description once per kind,
        /// so an error text present in both lists counts as 1. The plural is used only above one,
        /// giving "0 Error", "1 Error", "2 Errors". Tooltips hold the newline-joined lists, or "0
        /// Errors"/"0 Warnings" when empty. Exceptions are swallowed, which can leave the labels as
        /// they were.
        /// </summary>
        private void UpdateErrorNWarningCount()
        {
            ArrayList oWarnings = new ArrayList();
            ArrayList oErrors = new ArrayList();
            try
            {
                int iErrorCount = 0;
                int iWarningCount = 0;
                string sErrorList = "";
                string sWarningList = "";
                // Compilation entries are read first, so their descriptions are kept when
                // duplicated and are listed first in the tooltips.
                foreach (CompilationException ex in this.CompilationErrors)
                {
                    if (ex.IsWarning)
                    {
                        if (!oWarnings.Contains(ex.Description))
                        {
                            oWarnings.Add(ex.Description);
                            iWarningCount += 1;
                            sWarningList = sWarningList + ex.Description + Environment.NewLine;
                        }
                    }
                    else
                    {
                        if (!oErrors.Contains(ex.Description))
                        {
                            oErrors.Add(ex.Description);
                            iErrorCount += 1;
                            sErrorList = sErrorList + ex.Description + Environment.NewLine;
                        }
                    }
                }
                foreach (CompilationException ex in this.InstallationErrors)
                {
                    if (ex.IsWarning)
                    {
                        if (!oWarnings.Contains(ex.Description))
                        {
                            oWarnings.Add(ex.Description);
                            iWarningCount += 1;
                            sWarningList = sWarningList + ex.Description + Environment.NewLine;
                        }
                    }
                    else
                    {
                        if (!oErrors.Contains(ex.Description))
                        {
                            oErrors.Add(ex.Description);
                            iErrorCount += 1;
                            sErrorList = sErrorList + ex.Description + Environment.NewLine;
                        }
                    }
                }
                Command_DisplayErrors.Text = iErrorCount.ToString() + (iErrorCount > 1 ? " Errors" : " Error");
                Command_DisplayWarnings.Text = iWarningCount.ToString() + (iWarningCount > 1 ? " Warnings" : " Warning");
                
                if (m_oToolTip == null)
                {
                    m_oToolTip = new ToolTip();
                }

                if (iErrorCount == 0)
                {
                    m_oToolTip.SetToolTip(Command_DisplayErrors, "0 Errors");
                    Command_DisplayErrors.ForeColor = Color.Black;                    
                }
                else
                {
                    m_oToolTip.SetToolTip(Command_DisplayErrors, sErrorList);
                    Command_DisplayErrors.ForeColor = Color.Red;                    
                    // Any counted error, whether from validation or from a run, also turns off the
                    // Stop button.
                    toolStrip_CancelInstallation.Enabled = false;                    
                }

                if (iWarningCount == 0)
                {
                    m_oToolTip.SetToolTip(Command_DisplayWarnings, "0 Warnings");
                    Command_DisplayWarnings.ForeColor = Color.Black;
                }
                else
                {
                    m_oToolTip.SetToolTip(Command_DisplayWarnings, sWarningList);
                    Command_DisplayWarnings.ForeColor = Color.Red;
                }

                // The copy link is enabled only while at least one error or warning is counted.
                Command_CopyExceptionsToClipboard.Enabled = (iWarningCount + iErrorCount) > 0;
            }
            catch (Exception) { }
            finally
            {
                oWarnings = null;
                oErrors = null;
            }
        }
        #endregion

        #region pre-validation: ValidatePackageForInstallation()
        /// <summary>
        /// Rebuilds CompilationErrors from the config store. Returns true when nothing was found or
        /// every entry has IsWarning set; one entry without it makes the result false. InitializeMe
        /// uses the result to enable Start and Schedule. Any exception adds a generic entry and
        /// gives false.
        /// </summary>
        private bool ValidatePackageForInstallation()
        {
            // "$$$" and "???" are placeholders swapped for names with string Replace. For example,
            // COMP_MSG_5 for a server named Web1 becomes "Compilation Error: Server 'Web1' not
            // mapped/bind with any machine on target environment."
            string COMP_MSG_1 = "$$$";
            string COMP_MSG_2 = "???";
            string COMP_MSG_3 = "Compilation Error: Release checklist task '" + COMP_MSG_1 + "' not marked as verified.";
            string COMP_MSG_4 = "Compilation Error: No server mapped/bind with any machine on the target environment.";
            string COMP_MSG_5 = "Compilation Error: Server '" + COMP_MSG_1 + "' not mapped/bind with any machine on target environment.";
            string COMP_MSG_6 = "Compilation Error: No path defined for '" + COMP_MSG_1 + "' root level folder under '" + COMP_MSG_2 + "' File Structure.";
            string sMsg = "";
            ReleaseChecklistItem oItem = null;
            Server_Abstract oServer = null;
            ZPFolder oFolder = null;
            try
            {
                // A new list on each call, so repeated validation does not pile up entries.
                this.CompilationErrors = new List<CompilationException>();                
                    foreach (string sID in this.ConfigStore.ReleaseChecklistItems.ItemKeys)
                    {
                        oItem = (ReleaseChecklistItem)this.ConfigStore.ReleaseChecklistItems.innerList[sID];
                        // An uncompleted checklist item adds an entry built with false when
                        // VerifyBeforeDeployment is set and with true otherwise. Completed items
                        // and null entries add nothing.
                        if (oItem != null && oItem.VerifyBeforeDeployment && !oItem.TaskCompleted)
                        {
                            this.CompilationErrors.Add(new CompilationException(COMP_MSG_3.Replace(COMP_MSG_1, oItem.ItemDescription), false));
                        }
                        else if (oItem != null && !oItem.VerifyBeforeDeployment && !oItem.TaskCompleted)
                        {
                            this.CompilationErrors.Add(new CompilationException(COMP_MSG_3.Replace(COMP_MSG_1, oItem.ItemDescription), true));
                        }
                        oItem = null;
                    }

                    // With no bindings at all, a single entry built with false is added. Otherwise
                    // each web, app or DB server lacking a binding adds its own entry built with
                    // true.
                    if (this.ConfigStore.TMachineBindingItems.Count == 0)
                    {
                        this.CompilationErrors.Add(new CompilationException(COMP_MSG_4, false));
                    }
                    else
                    {
                        //All Servers must be binded with a machine.
                        foreach (string sServerID in this.ConfigStore.WebServers.innerList.Keys)
                        {
                            if (!this.ConfigStore.TMachineBindingItems.IsServerBindingDone(sServerID))
                            {
                                oServer = (Server_Abstract)this.ConfigStore.WebServers.innerList[sServerID];
                                this.CompilationErrors.Add(new CompilationException(COMP_MSG_5.Replace(COMP_MSG_1, oServer.ServerName), true));
                            }
                        }
                        foreach (string sServerID in this.ConfigStore.AppServers.innerList.Keys)
                        {
                            if (!this.ConfigStore.TMachineBindingItems.IsServerBindingDone(sServerID))
                            {
                                oServer = (Server_Abstract)this.ConfigStore.AppServers.innerList[sServerID];
                                this.CompilationErrors.Add(new CompilationException(COMP_MSG_5.Replace(COMP_MSG_1, oServer.ServerName), true));
                            }
                        }
                        foreach (string sServerID in this.ConfigStore.DBServers.innerList.Keys)
                        {
                            if (!this.ConfigStore.TMachineBindingItems.IsServerBindingDone(sServerID))
                            {
                                oServer = (Server_Abstract)this.ConfigStore.DBServers.innerList[sServerID];
                                this.CompilationErrors.Add(new CompilationException(COMP_MSG_5.Replace(COMP_MSG_1, oServer.ServerName), true));
                            }
                        }
                    }                

                    // Only web and app servers are checked here. A root-level, non-system folder
                    // whose path (null read as empty) is shorter than 3 characters adds an entry:
                    // "C:" (2) is reported, "C:\" (3) is not.
                    foreach (string sServerID in this.ConfigStore.WebServers.innerList.Keys)
                    {
                        oServer = (Server_Abstract)this.ConfigStore.WebServers.innerList[sServerID];
                        foreach (string sFolderID in oServer.FileStructure.Folders.innerList.Keys)
                        {
                            oFolder = null;
                            oFolder = (ZPFolder)oServer.FileStructure.Folders.innerList[sFolderID];
                            if (ZHelperRoutines.NullObjToString(oFolder.Path).Length < 3 
                                && !oFolder.IsSystemFolder
                                && oFolder.IsRootLevelFolder)
                            {
                                sMsg = COMP_MSG_6.Replace(COMP_MSG_1, oFolder.Name);
                                sMsg = sMsg.Replace(COMP_MSG_2, oServer.ServerName);
                                this.CompilationErrors.Add(new CompilationException(sMsg, false));
                            }
                        }
                    }

                    foreach (string sServerID in this.ConfigStore.AppServers.innerList.Keys)
                    {
                        oServer = (Server_Abstract)this.ConfigStore.AppServers.innerList[sServerID];
                        foreach (string sFolderID in oServer.FileStructure.Folders.innerList.Keys)
                        {
                            oFolder = null;
                            oFolder = (ZPFolder)oServer.FileStructure.Folders.innerList[sFolderID];
                            if (ZHelperRoutines.NullObjToString(oFolder.Path).Length < 3
                                && !oFolder.IsSystemFolder
                                && oFolder.IsRootLevelFolder)
                            {                                
                                sMsg = COMP_MSG_6.Replace(COMP_MSG_1, oFolder.Name);
                                sMsg = sMsg.Replace(COMP_MSG_2, oServer.ServerName);
                                this.CompilationErrors.Add(new CompilationException(sMsg, false));
                            }
                        }
                    }

                    // The web servers' task check gets the backing field by ref, so its entries
                    // land beside the ones above. A false result adds one more generic entry.
                    if (!this.ConfigStore.WebServers.ValidateServerTasksForInstallation(ref _compilationErrors))
                    {
                        this.CompilationErrors.Add(new CompilationException("An unexpected error occured during package compilation.", false));
                    }
                // No entries passes. Otherwise the loop returns false at the first entry whose
                // IsWarning is false, and true if every entry is a warning.
                if (this.CompilationErrors.Count == 0)
                {
                    return true;
                }
                else
                {
                    foreach (CompilationException ex in this.CompilationErrors)
                    {
                        if (!ex.IsWarning) { return false; }
                    }
                    return true;
                }
            }
            catch (Exception) 
            {
                // The list is recreated if null so the generic entry can still be recorded and
                // shown.
                if (this.CompilationErrors == null)
                { 
                    this.CompilationErrors = new List<CompilationException>(); 
                }
                this.CompilationErrors.Add(new CompilationException("An unexpected error occured during package compilation.", false));
                return false; 
            }
            finally
            {
                oItem = null;
                oServer = null;
            }
        }
        #endregion

        #region installation process-related methods
        /// <summary>
        /// Runs the four push stages in order on the calling thread after locking the toolbar.
        /// After each stage the counts are refreshed, and the run stops if any installation error
        /// exists or cancel was requested, so one unreachable target ends the run for every row. On
        /// success the Stop button is turned off and the polling timer started, which carries the
        /// rows through verification, file copy and server tasks.
        /// </summary>
        private void StartInstallation()
        {
            try
            {
                this.m_UserRequestedToTerminateInstallation = false;
                toolStrip_CancelInstallation.Enabled = true;
                toolStrip_StartInstallation.Enabled = false;
                toolStrip_ScheduleInstallation.Enabled = false;
                toolStripButton_SetSolutionFilePath.Enabled = false;
                toolStripButton_SetLogFilePath.Enabled = false;
                toolStripButton_UpdateListnerPort.Enabled = false;
                toolStripButton_UpdatePortForRemoteConnection.Enabled = false;
                // Polling stays off during the push stages; only the end of a successful push
                // turns it back on.
                Timer.Enabled = false;
                // A new list for each run, so errors from an earlier run do not stop this one.
                this.InstallationErrors = new List<CompilationException>();
                                
                StartInstallation_CheckTargetAvailablity();
                UpdateErrorNWarningCount();
                if (this.InstallationErrors.Count > 0 || this.m_UserRequestedToTerminateInstallation)
                {
                    return;
                }
                ToAgent_SendSolutionConfigFile();
                UpdateErrorNWarningCount();
                if (this.InstallationErrors.Count > 0 || this.m_UserRequestedToTerminateInstallation)
                {
                    return;
                }
                // The overall bar is shown only around the build-contents stage, which sets its
                // maximum to the total file count and steps it once per file.
                lblOverallStatus.Visible = true;
                progressBar_OverallStatus.Visible = true;
                progressBar_OverallStatus.Value = 0;
                this.Refresh();
                
                ToAgent_SendSolutionBuildContents();
                // Hidden again whatever the outcome; the stage catches its own exceptions and
                // returns normally.
                lblOverallStatus.Visible = false;
                progressBar_OverallStatus.Visible = false;
                UpdateErrorNWarningCount();
                if (this.InstallationErrors.Count > 0 || this.m_UserRequestedToTerminateInstallation)
                {
                    return;
                }
                ToAgent_SendMsgToInitiateBuildCopy();
                UpdateErrorNWarningCount();
                if (this.InstallationErrors.Count > 0 || this.m_UserRequestedToTerminateInstallation)
                {
                    return;
                }
                // From here on, the poll's own conditions decide when polling ends.
                toolStrip_CancelInstallation.Enabled = false;
                Timer.Enabled = true;
            }
            catch (Exception ex)
            {
                // An unexpected exception ends the run as an installation error, and the polling
                // timer is not started.
                this.InstallationErrors.Add(new CompilationException(ex.Message, false));
                UpdateErrorNWarningCount();
                ZHelperRoutines.LogException(ex);
            }
        }        

        /// <summary>
        /// One polling pass, run on the UI thread through Timer_Elapsed. For each row whose Status
        /// ID is in progress, it queries that row's agent and moves the row on. An agent error
        /// marks the row failed. A finished verification or task run starts the next step through
        /// ToAgent_SendMsgToInitiateBuildCopy. A finished local copy moves the row to task
        /// execution. Any other reply only updates the shown text.
        /// </summary>
        private void StartInstallation_CheckProgressFromAgent()
        {
            // The timer is stopped first, so only one poll runs at a time. It is started
            // again at the end only while rows remain in progress and no cancel was requested.
            this.Timer.Stop();
            string sServerName = "";
            string sStatus = "";
            string sComputerName = "";
            string sTargetIP = "";
            string sMachineBindingID = "";
            NetHelper.SocketHelper.SocketTalkRequestType nResponseCode = NetHelper.SocketHelper.SocketTalkRequestType.UndefinedNULL;
            bool LTimerStartedAgain = false;
            try
            {
                foreach (ListViewItem item in lvwInstallationItems.Items)
                {                    
                    // The log grows by rebuilding its whole text. It is cleared before nearing the
                    // MaxLength of 2147480000 set in the designer, so new lines can still be
                    // added.
                    if (this.txtAgentResponse.Text.Length > 2147000000) 
                    { this.txtAgentResponse.Text = ""; }

                    sServerName = item.SubItems[LISTVIEW_SUBITEMS_SERVER].Text ?? "";
                    // The Status ID, not the visible Status, decides whether this row is polled.
                    sStatus = item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text ?? "";
                    sComputerName = item.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text ?? "";
                    sTargetIP = item.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text ?? "";
                    // The Tag holds the binding item id set in InitializeServerList; the query
                    // sends it and only accepts a reply that carries the same id back.
                    sMachineBindingID = ZHelperRoutines.NullObjToString(item.Tag);

                    if (sStatus == STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION
                        || sStatus == INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY
                        || sStatus == INSTALLATION_STATUS_SENDMSG_STARTTASKEXECUTION)
                    {
                        // The row is repainted and messages pumped before the query, which can
                        // block the UI thread for up to its 30-second receive timeout per round.
                        item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = "Waiting for response...";
                        item.ForeColor = Color.Maroon;
                        this.lvwInstallationItems.Refresh();
                        Application.DoEvents();

                        if (StartInstallation_CheckProgressFromAgent(sTargetIP, sMachineBindingID, out sStatus, out nResponseCode))
                        {
                            // An empty status means a matching reply with no text. Only a log line
                            // is written, and the row keeps its state and stays in progress.
                            if (sStatus.Length == 0)
                            {
                                this.txtAgentResponse.Text = this.txtAgentResponse.Text + Environment.NewLine + sServerName + ": " + sComputerName + ">> Waiting for response...";
                            }
                            else 
                            {
                                this.txtAgentResponse.Text = this.txtAgentResponse.Text + Environment.NewLine + sServerName + ": " + sComputerName + " >> " + sStatus;
                            
                                // Both columns get the error value, which takes the row out of the
                                // in-progress set. Later calls to
                                // ToAgent_SendMsgToInitiateBuildCopy then return false before
                                // starting any local copy.
                                if (nResponseCode == NetHelper.SocketHelper.SocketTalkRequestType.MsgErrorReportedByAgent)
                                {
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_ERROR_REPORTED_BY_AGENT;
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_ERROR_REPORTED_BY_AGENT;
                                    this.InstallationErrors.Add(new CompilationException(sComputerName + ": " + sStatus, false));
                                    UpdateErrorNWarningCount();
                                    this.Refresh(); Application.DoEvents();
                                    item.ForeColor = Color.Maroon;
                                }
                                else if (nResponseCode == NetHelper.SocketHelper.SocketTalkRequestType.MsgVerificationCopyProcessCompletedAtAgent)
                                {
                                    // Verification finished for this row.
                                    // ToAgent_SendMsgToInitiateBuildCopy then starts verification
                                    // on another waiting row or, once none is left, starts a local
                                    // copy.
                                    ZHelperRoutines.LogTrace("Access verification completed for " + item.SubItems[LISTVIEW_SUBITEMS_SERVER].Text + "." + item.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text);
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = sStatus;
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION_DONE;
                                    item.ForeColor = Color.DarkGreen;
                                    this.lvwInstallationItems.Refresh();
                                    Application.DoEvents();
                                    ToAgent_SendMsgToInitiateBuildCopy();
                                }
                                else if (nResponseCode == NetHelper.SocketHelper.SocketTalkRequestType.MsgUpdateLocalFileCopyCompletelAtAgent)
                                {
                                    ZHelperRoutines.LogTrace("Local file copy completed for " + item.SubItems[LISTVIEW_SUBITEMS_SERVER].Text + "." + item.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text);
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = sStatus;
                                    // The local copy is finished, but Status ID moves to the
                                    // task-execution value, which is still in progress. Later
                                    // passes keep polling the row until the agent reports its
                                    // tasks done.
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_SENDMSG_STARTTASKEXECUTION;
                                    item.ForeColor = Color.DarkGreen;
                                    this.lvwInstallationItems.Refresh();
                                    Application.DoEvents();
                                }
                                else if (nResponseCode == NetHelper.SocketHelper.SocketTalkRequestType.MsgUpdateTaskExecutionCompletelAtAgent)
                                {
                                    ZHelperRoutines.LogTrace("All Server tasks completed for " + item.SubItems[LISTVIEW_SUBITEMS_SERVER].Text + "." + item.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text);
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = "Installation complete";
                                    // Final state for the row, no longer polled. Calling
                                    // ToAgent_SendMsgToInitiateBuildCopy lets another row on the
                                    // same target, waiting with verification done, start its local
                                    // copy.
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_SERVERTASKS_DONE;
                                    item.ForeColor = Color.DarkBlue;
                                    this.lvwInstallationItems.Refresh();
                                    Application.DoEvents();
                                    ToAgent_SendMsgToInitiateBuildCopy();
                                }
                                else
                                {
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = sStatus;
                                    item.ForeColor = Color.DarkGreen;
                                    this.lvwInstallationItems.Refresh();
                                    Application.DoEvents();
                                    LTimerStartedAgain = true;
                                }
                                // This overrides the flag set just above. Whenever a reply with
                                // text arrives, polling continues only if some row is still in
                                // progress, counted after the changes made in this pass.
                                LTimerStartedAgain = GetInProgressServersCount() > 0;
                            }
                        }
                        else if (nResponseCode == NetHelper.SocketHelper.SocketTalkRequestType.UndefinedNULL)
                        {
                            // Every false return of the query leaves the code at UndefinedNULL, so
                            // a row whose agent could not be reached keeps the timer running.
                            LTimerStartedAgain = true;
                        }
                    }                    
                }

                // The timer restarts only when no cancel was requested and the pass asked for
                // another round. Otherwise polling ends and the Stop button is turned off.
                if (!this.m_UserRequestedToTerminateInstallation && LTimerStartedAgain)
                {
                    this.Timer.Start();
                }
                else
                {
                    this.toolStrip_CancelInstallation.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.InstallationErrors.Add(new CompilationException(ex.Message, false));
                UpdateErrorNWarningCount();
                // Without a debugger the error is also written to the log box; the entry in
                // InstallationErrors is added either way.
                if (!System.Diagnostics.Debugger.IsAttached)
                {
                    txtAgentResponse.Text = txtAgentResponse.Text + Environment.NewLine + "Error: " + ex.Message;
                }
                ZHelperRoutines.LogException(ex);
            }
        }

        /// <summary>
        /// Connects to the target address on the agent port and sends a progress request for the
        /// binding id. It runs up to three send/receive rounds with a 30-second receive timeout; a
        /// failed send or a non-empty error text ends the rounds. The result is true only when the
        /// last error text is non-empty, the reply has exactly three parts, its code is one of the
        /// five listed, and part 1 equals the binding id. Then part 2 becomes the status. Every
        /// other path leaves "" and UndefinedNULL.
        /// </summary>
        private bool StartInstallation_CheckProgressFromAgent(string _targetComputer, string _machineBindingID, out string _currentStatus, out NetHelper.SocketHelper.SocketTalkRequestType _responseCode)
        {
            NetHelper.SocketHelper oSocketHelper = null;
            string sError = "";
            string[] sResponse = null;
            NetHelper.SocketHelper.SocketTalkRequestType nGetResponseCode = NetHelper.SocketHelper.SocketTalkRequestType.UndefinedNULL;
            _currentStatus = "";
            _responseCode = NetHelper.SocketHelper.SocketTalkRequestType.UndefinedNULL;

            try
            {
                oSocketHelper = new NetHelper.SocketHelper();
                // No handlers are bound to this helper, unlike the send helpers, so only
                // exceptions caught below reach the installation error list from a poll.
                oSocketHelper.CanRaiseEvents = false;
                oSocketHelper.MsgReceiveTimeOut = 30000;
                oSocketHelper.LogFilesDir = LogFilesDir;
                oSocketHelper.LoggingEnabled = true;                
                oSocketHelper.Connect(_targetComputer, this.AgentPortOnRemoteMachine, _targetComputer, false);
                if (oSocketHelper.ListnerSocket.Connected)
                {
                    string sMsg = oSocketHelper.BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.MsgGetProgress, _machineBindingID);
                    for (int nLoop = 1; nLoop <= 3; nLoop++)
                    {
                        sError = "";
                        sResponse = null;
                        nGetResponseCode = SocketHelper.SocketTalkRequestType.UndefinedNULL;
                        if (!oSocketHelper.SendMessage(sMsg)) { break; }
                        //Collect the message
                        oSocketHelper.ReceiveMessage(oSocketHelper.MsgReceiveTimeOut, out nGetResponseCode, out sError, out sResponse);
                        if (sError.Length > 0) { break; }
                    }

                    // The socket is shut down and closed after the rounds, before the reply is
                    // judged, so each poll opens a new connection.
                    oSocketHelper.ListnerSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    oSocketHelper.ListnerSocket.Close(-1);

                    if (sError.Length == 0) 
                    { 
                        return false; 
                    }
                    else if (sResponse == null)
                    {
                        return false;
                    }
                    else if (sResponse.Length != 3 || (
                            nGetResponseCode != NetHelper.SocketHelper.SocketTalkRequestType.MsgServerRunningState
                            && nGetResponseCode != NetHelper.SocketHelper.SocketTalkRequestType.MsgErrorReportedByAgent
                            && nGetResponseCode != NetHelper.SocketHelper.SocketTalkRequestType.MsgUpdateTaskExecutionCompletelAtAgent
                            && nGetResponseCode != NetHelper.SocketHelper.SocketTalkRequestType.MsgVerificationCopyProcessCompletedAtAgent
                            && nGetResponseCode != NetHelper.SocketHelper.SocketTalkRequestType.MsgUpdateLocalFileCopyCompletelAtAgent
                            )
                        )
                    { 
                        return false; 
                    }
                    else
                    {
                        // A reply for another binding id is discarded, so rows sharing one target
                        // address only take their own progress.
                        if (_machineBindingID == sResponse[1])
                        {
                            _currentStatus = sResponse[2];
                            _responseCode = nGetResponseCode;
                            return true;
                        }
                        else 
                        {
                            return false; 
                        }                        
                    }
                }
                else { return false; }
            }
            catch (Exception ex)
            {
                // An exception here becomes an installation error and refreshes the counts. The
                // caller sees false with UndefinedNULL and keeps polling.
                this.InstallationErrors.Add(new CompilationException(ex.Message, false));
                UpdateErrorNWarningCount();
                ZHelperRoutines.LogException(ex);
                return false;
            }
            finally
            {
                oSocketHelper.ListnerSocket = null;
                oSocketHelper = null;
            }
        }

        /// <summary>
        /// Counts rows, checked or not, whose Status ID is one of the three in-progress values.
        /// Rows in verification, task execution and installation complete count as 2.
        /// </summary>
        private int GetInProgressServersCount()
        {
            int nCount = 0;
            string sStatus = "";
            foreach (ListViewItem lvw in lvwInstallationItems.Items)
            {
                sStatus = lvw.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text ?? "";
                if (sStatus == STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION
                        || sStatus == INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY
                        || sStatus == INSTALLATION_STATUS_SENDMSG_STARTTASKEXECUTION)
                {
                    nCount = nCount + 1;
                }
            }
            return nCount;
        }
        
        /// <summary>
        /// For each checked row not already marked "Yes", pings the target computer with a
        /// 10-second timeout. If it answers, the agent's address is fetched on the agent port;
        /// failure at either step adds an installation error. The outcome is copied to every other
        /// checked row with the same computer name, so three rows on one machine cost one ping.
        /// Returns true when no installation errors exist; StartInstallation checks the list
        /// itself.
        /// </summary>
        private bool StartInstallation_CheckTargetAvailablity()
        {
            IPAddress ip = null;
            string sName = "";
            int nTimeOut = 10000;
            string sMsg_1 = "Installation check failed: '$$$' is not reachable. Please make sure that the target computer '$$$' is available.";
            string sMsg_2 = "Installation check failed: Please make sure that Installer Service is running on the target computer '$$$' and port no. is correctly configured on both sides.";
            try
            {
                foreach (ListViewItem item in this.lvwInstallationItems.Items)
                {
                    if (this.m_UserRequestedToTerminateInstallation) { return false; }
                    if (item.Checked)
                    {
                        // The Start handler clears Available to "", so rows are skipped here only
                        // when an earlier row with the same computer name already marked them
                        // "Yes".
                        if (item.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text != TEXT_YES)
                        {
                            sName = item.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text ?? "";
                            item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PINGING;
                            // Marked "No" first, so the row stays unavailable if a later step
                            // throws.
                            item.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text = TEXT_NO;
                            item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PINGING;
                            // The stages run on the UI thread, so this message pump is what lets
                            // the window repaint and a Stop click set the cancel flag during a
                            // run.
                            this.lvwInstallationItems.Refresh(); Application.DoEvents();

                            if (!PingNetworkCompter(sName, nTimeOut))
                            {
                                InstallationErrors.Add(new CompilationException(sMsg_1.Replace("$$$", sName), false));
                                item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PINGFAILED;
                                item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PINGFAILED;
                                item.ForeColor = Color.Maroon;
                            }
                            else
                            {
                                item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PINGING_AGENT;
                                item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PINGING_AGENT;
                                ip = CheckAgentAvailableonNetworkComputer(sName);
                                if (ip != null)
                                {
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PINGPASSED;
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PINGPASSED;
                                    item.ForeColor = Color.Black;
                                    item.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text = TEXT_YES;
                                    // The agent's address replaces the computer name in Target IP.
                                    // Later stages connect to this value and group rows by it.
                                    item.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text = ip.ToString();
                                }
                                else
                                {
                                    InstallationErrors.Add(new CompilationException(sMsg_2.Replace("$$$", sName), false));
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PINGING_AGENT_FAILED;
                                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PINGING_AGENT_FAILED;
                                    item.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text = "";
                                    item.ForeColor = Color.Maroon;
                                }
                            }

                            // Copies all four results to same-name checked rows, including a
                            // failed status and the Maroon colour.
                            foreach (ListViewItem sItem in lvwInstallationItems.Items)
                            {
                                if (sItem.Checked && sItem.Index != item.Index && sItem.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text == sName)
                                {
                                    sItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text;
                                    sItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text;
                                    sItem.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text = item.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text;
                                    sItem.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text = item.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text;
                                    sItem.ForeColor = item.ForeColor;
                                }
                            }

                            this.lvwInstallationItems.Refresh(); Application.DoEvents();
                        }
                    }
                }
                // An exception falls to the catch below and gives false without adding an entry.
                return InstallationErrors.Count == 0;
            }
            catch (Exception ex) { return false; }
            finally
            {
                ip = null;
            }
        }

        /// <summary>
        /// Sends one ICMP echo with the given timeout in milliseconds. Only IPStatus.Success gives
        /// true; an exception such as an unresolvable name gives false.
        /// </summary>
        private bool PingNetworkCompter(string computerNameOrIP, int timeOut)
        {            
            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();            
            try
            {                
                System.Net.NetworkInformation.PingReply reply = pingSender.Send(computerNameOrIP, timeOut);                
                return (reply.Status == System.Net.NetworkInformation.IPStatus.Success);                
            }
            catch (Exception ex) { return false; }
            finally
            {                
                pingSender = null;
            }            
        }

        /// <summary>
        /// Returns what CheckRemoteServerAvailablity gives for the agent port. The caller treats
        /// null as "agent not available", and any exception here also yields null.
        /// </summary>
        private IPAddress CheckAgentAvailableonNetworkComputer(string computerNameOrIP)
        {
            NetHelper.SocketHelper oSocketHelper = null;
            IPAddress ip = null;
            try
            {
                oSocketHelper = new NetHelper.SocketHelper();
                oSocketHelper.LogFilesDir = LogFilesDir;
                ip = oSocketHelper.CheckRemoteServerAvailablity(computerNameOrIP, this.AgentPortOnRemoteMachine);
                return ip;
            }
            catch (Exception ex) { return null; }
            finally
            {
                oSocketHelper = null;
            }
        }

        /// <summary>
        /// Sends the solution config file once per distinct Target IP among checked, available
        /// rows, setting both columns to sending, done or failed. A row whose address was already
        /// sent copies its status from the first row with that address. Returns false only on
        /// cancel or an exception. A false send adds no entry here; the row just shows failed, and
        /// the next stage skips it.
        /// </summary>
        private bool ToAgent_SendSolutionConfigFile()
        {
            ListViewItem item = null;
            string sStoredItemInQueue = "";
            ArrayList arrItemsInQueue = new ArrayList();
            // Empty list, so the force flag given to SendFile for the config file is always false.
            ArrayList _fileListToForceUpload = new ArrayList(0);
            try
            {
                foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                {
                    if (this.m_UserRequestedToTerminateInstallation) { return false; }
                    item = null;
                    if (lvItem.Checked && lvItem.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text == TEXT_YES)
                    {
                        sStoredItemInQueue = ZHelperRoutines.NullObjToString(lvItem.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text);
                        // A second row for the same machine reuses the result of the first send
                        // instead of sending the file again.
                        if (arrItemsInQueue.Contains(sStoredItemInQueue))
                        {
                            foreach (ListViewItem lvItemComparer in lvwInstallationItems.Items)
                            {
                                if (lvItemComparer.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text == sStoredItemInQueue)
                                {
                                    lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = lvItemComparer.SubItems[LISTVIEW_SUBITEMS_STATUS].Text;
                                    // Both columns take the first row's Status text, which at this
                                    // stage equals its Status ID.
                                    lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = lvItemComparer.SubItems[LISTVIEW_SUBITEMS_STATUS].Text;
                                    break;
                                }
                            }
                            continue;
                        }
                        lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT;
                        lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT;
                        Application.DoEvents();
                        item = lvItem;
                        // Sends ConfigStore.SolutionSourceFilePath, which the Start handler saved
                        // to disk just before the run.
                        if (ToAgent_SendSolutionFile(sStoredItemInQueue, ConfigStore.SolutionSourceFilePath, ref _fileListToForceUpload))
                        { lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_PASSED; lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_PASSED; }
                        else { lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_FAILED; lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_FAILED; }

                        arrItemsInQueue.Add(sStoredItemInQueue);                        
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.InstallationErrors.Add(new CompilationException(ex.Message, false));
                if (item != null)
                {
                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_FAILED;
                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_FAILED;
                }
                return false;
            }
            finally
            {
                item = null;
            }
        }
        
        /// <summary>
        /// Gets the list of names needing forced upload and counts every file to be sent for the
        /// progress total. Then, for each checked, available row whose Status reads "Sending config
        /// data: done", it sends the tree at the build-files directory plus the row's Server ID.
        /// "D:\Builds" and Server ID "S7" give "D:\Builds\S7", and a trailing backslash is not
        /// doubled. Two servers on one machine each send their own folder.
        /// </summary>
        private bool ToAgent_SendSolutionBuildContents()
        {
            ListViewItem item = null;
            string sTargetComputer = "";
            string sSolnSourceName = "";
            string sSolnSourcePath = "";
            ArrayList _fileListToForceUpload = new ArrayList();
            try
            {
                // The list collected for Action_ReplaceIfExist is handed to every file send below.
                ConfigStore.FindFilesByDeploymentActionType(FileDeploymentAction.Action_ReplaceIfExist, true, ref _fileListToForceUpload);
                m_IndexOfFileBeingTransfered = 0;
                m_TotalFilesToBeTransfered = GetCountOfTotalSolutionFiles();

                lblTaskStatus.Visible = true;
                progressBar_TaskStatus.Visible = true;
                progressBar_OverallStatus.Value = 0;
                // With Step 1 from the designer, the bar reaches its maximum at the last file. A
                // total of 0 leaves it empty.
                progressBar_OverallStatus.Maximum = m_TotalFilesToBeTransfered;
                this.Refresh(); Application.DoEvents();

                foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                {
                    if (this.m_UserRequestedToTerminateInstallation) { return false; }
                    item = null;
                    // Filters on the visible Status text, which the config stage set, including
                    // rows that copied it from another row on the same machine.
                    if (lvItem.Checked && lvItem.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text == TEXT_YES && lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text == INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_PASSED)
                    {
                        sTargetComputer = lvItem.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text ?? "";
                        sSolnSourceName = lvItem.SubItems[LISTVIEW_SUBITEMS_SERVERID].Text ?? "";
                        lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT;
                        lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT;
                        Application.DoEvents();
                        sSolnSourcePath = this.SolutionDataFilesLocation;
                        sSolnSourcePath = sSolnSourcePath.EndsWith("\\") ? sSolnSourcePath : sSolnSourcePath + "\\";
                        sSolnSourcePath = sSolnSourcePath + sSolnSourceName;
                        item = lvItem;
                        if (ToAgent_SendSolutionBuildContents(sTargetComputer, sSolnSourcePath, ref _fileListToForceUpload))
                        { lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT_PASSED; }
                        else { lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT_FAILED; }
                        // Status ID mirrors the result, so ToAgent_SendMsgToInitiateBuildCopy
                        // starts verification only for rows that were sent in full.
                        lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text;                        
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.InstallationErrors.Add(new CompilationException(ex.Message, false));
                if (item != null)
                {
                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT_FAILED;
                    item.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT_FAILED;
                }
                return false;
            }
            finally
            {
                item = null;
                // The per-file widgets are hidden even after a cancel or an exception.
                lblTaskStatus.Visible = false;
                progressBar_TaskStatus.Visible = false;
            }
        }        

        /// <summary>
        /// Sends the files in this folder, then recurses into each subfolder. A missing folder adds
        /// an installation error and returns false. A failed file is retried once after a 60-second
        /// sleep that blocks the UI thread. A second failure makes the result false, but the
        /// remaining files are still sent. A cancel request returns false at once.
        /// </summary>
        private bool ToAgent_SendSolutionBuildContents(string _targetComputer, string _rootFolderName, ref ArrayList _fileListToForceUpload)
        {
            string sRootFolder = _rootFolderName;

            bool bResult = true;
            if (!Directory.Exists(sRootFolder))
            {
                bResult = false;
                this.InstallationErrors.Add(new CompilationException("Build folder does not exists '" + sRootFolder + "'.", false));
                return bResult;
            }

            foreach (string fileName in Directory.GetFiles(sRootFolder))
            {
                if (this.m_UserRequestedToTerminateInstallation) { return false; }

                m_IndexOfFileBeingTransfered++;
                // Shown as index over total, for example "12/40", using the counter shared across
                // rows and recursion levels.
                lblTaskStatus.Text = m_IndexOfFileBeingTransfered.ToString() + "/" + m_TotalFilesToBeTransfered.ToString();
                // The per-file bar restarts at 0; SocketHelper_OnFileCopyProgress fills it as the
                // send reports progress.
                progressBar_TaskStatus.Value = 0;
                progressBar_TaskStatus.Refresh();
                lblTaskStatus.Refresh();
                System.Windows.Forms.Application.DoEvents();

                if (!ToAgent_SendSolutionFile(_targetComputer, fileName, ref _fileListToForceUpload))
                {
                    lblTaskStatus.Text = "Retry " + m_IndexOfFileBeingTransfered.ToString() + "/" + m_TotalFilesToBeTransfered.ToString();
                    progressBar_TaskStatus.Value = 0;
                    progressBar_TaskStatus.Refresh();
                    lblTaskStatus.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(60000);
                    if (!ToAgent_SendSolutionFile(_targetComputer, fileName, ref _fileListToForceUpload)) { bResult = false; }
                }
                // The overall bar steps once per file whether or not the send succeeded, so it
                // keeps pace with the counted total.
                progressBar_OverallStatus.PerformStep();
                progressBar_OverallStatus.Refresh();
            }
            foreach (string directory in Directory.GetDirectories(sRootFolder))
            {
                if (this.m_UserRequestedToTerminateInstallation) { return false; }
                if (!ToAgent_SendSolutionBuildContents(_targetComputer, directory, ref _fileListToForceUpload)) { bResult = false; }
            }
            return bResult;
        }

        /// <summary>
        /// A missing file returns false without connecting. Otherwise a helper with bound events
        /// and a 60-second receive timeout sends the file to the agent port, and the socket is shut
        /// down and closed if still connected. Returns SendFile's result; exceptions are rethrown
        /// to the calling stage, whose catch records them.
        /// </summary>
        private bool ToAgent_SendSolutionFile(string _targetComputer, string _filePath, ref ArrayList _fileListToForceUpload)
        {
            string sFilePath = "";
            bool LResult = false;
            bool _forceteleUpload = false;            
            SocketHelper sh = null;
            FileInfo oFileInfo = null;
            bool _useDirectCopyMethod = false;
            try
            {
                sFilePath = _filePath;
                if (!File.Exists(sFilePath)) { return false; }
                
                oFileInfo = new FileInfo(sFilePath);
                string sFileName = oFileInfo.Name;
                long nTotalLength = oFileInfo.Length;
                
                sh = new SocketHelper();
                // Events are on and bound, so send progress moves the task bar and socket errors
                // become installation errors.
                sh.CanRaiseEvents = true;
                BindSocketHelperEvents(sh);
                sh.MsgReceiveTimeOut = 60000;
                sh.LogFilesDir = LogFilesDir;
                sh.LoggingEnabled = true;
                
                _forceteleUpload = false;
                // files replaced on the target (their ids are in the list) are sent even when the agent holds the same copy
                LResult = sh.SendFile(_targetComputer, this.AgentPortOnRemoteMachine, _fileListToForceUpload.Contains(sFileName), oFileInfo, out _forceteleUpload);
                if (sh.ListnerSocket.Connected)
                {
                    sh.ListnerSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    sh.ListnerSocket.Close(60);
                }
                return LResult;
            }
            catch (Exception ex)
            {                
                throw ex;
            }
            finally
            {
                sh = null;
                oFileInfo = null;
            }            
        }

        /// <summary>
        /// Two passes over checked, available rows, grouped by Target IP. The first starts access
        /// verification for a row whose build contents were sent, unless its target already has a
        /// verification marked earlier in the pass. If that pass marked any target, the method
        /// returns. Otherwise the second pass starts the local copy for a row with verification
        /// done. Example, A listed above B on one machine: A verifies, then B; then A copies and
        /// runs tasks, then B.
        /// </summary>
        private bool ToAgent_SendMsgToInitiateBuildCopy()
        {
            ListViewItem item = null;
            string sTargetComputer = "";
            string sItemID = "";
            ArrayList arrInitializedTargetList = new ArrayList();
            string sStatus = "";
            bool LTargetUnavailable = false;
            bool LItemUnchecked = false;

            try
            {
                foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                {
                    if (this.m_UserRequestedToTerminateInstallation) { return false; }                    
                    item = lvItem;
                    LTargetUnavailable = lvItem.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text != TEXT_YES;                    
                    sStatus = lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text ?? "";
                    sTargetComputer = lvItem.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text ?? "";
                    LItemUnchecked = !lvItem.Checked;
                    sItemID = ZHelperRoutines.NullObjToString(lvItem.Tag);
                    if (!LItemUnchecked && !LTargetUnavailable)
                    {                        
                        // A row still verifying marks its target as busy, but only rows listed
                        // below it see that mark.
                        if (sStatus == STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION)
                        { arrInitializedTargetList.Add(sTargetComputer); }
                        if (!arrInitializedTargetList.Contains(sTargetComputer) 
                            && sStatus == INSTALLATION_STATUS_PUSHING_BUILDCONTENTS_TOAGENT_PASSED)
                        {
                            if (ToAgent_SendMsgToInitiateBuildCopy(sTargetComputer, sItemID, true))
                            {
                                ZHelperRoutines.LogTrace("Starting access verification for " + lvItem.SubItems[LISTVIEW_SUBITEMS_SERVER].Text + "." + lvItem.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text);
                                arrInitializedTargetList.Add(sTargetComputer);
                                lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION;
                            }
                            else { lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION_FAILED; }
                            lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text;
                        }
                    }
                }
                // An ArrayList created empty has capacity 0 and grows on its first Add. This
                // returns true once the first pass recorded any target, whether a verification was
                // running or just started.
                if (arrInitializedTargetList.Capacity > 0) { return true; }

                foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                {
                    sStatus = lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text ?? "";
                    // Checks every row, checked or not: a failed verification start or an
                    // agent-reported error anywhere stops all local copies.
                    if (sStatus == STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION_FAILED
                        || sStatus == INSTALLATION_STATUS_ERROR_REPORTED_BY_AGENT
                        )
                    {
                        return false;
                    }                    
                }

                // A new list for the copy pass, so targets marked during verification do not block
                // copies.
                arrInitializedTargetList = new ArrayList();
                foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                {
                    if (this.m_UserRequestedToTerminateInstallation) { return false; }                    
                    item = lvItem;
                    LTargetUnavailable = lvItem.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text != TEXT_YES;                    
                    sStatus = lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text ?? "";
                    sTargetComputer = lvItem.SubItems[LISTVIEW_SUBITEMS_TARGETIP].Text ?? "";
                    LItemUnchecked = !lvItem.Checked;
                    sItemID = ZHelperRoutines.NullObjToString(lvItem.Tag);
                    if (!LItemUnchecked && !LTargetUnavailable)
                    {
                        // A row in local copy or task execution marks its target busy, so each
                        // machine runs one copy-and-tasks sequence at a time for rows below it.
                        if (sStatus == INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY || sStatus == INSTALLATION_STATUS_SENDMSG_STARTTASKEXECUTION)
                        { arrInitializedTargetList.Add(sTargetComputer); }
                        if (!arrInitializedTargetList.Contains(sTargetComputer) 
                            && sStatus == STATUSMSG_INITIATELOCALFILECOPY_VERIFICATION_DONE)
                        {
                            if (ToAgent_SendMsgToInitiateBuildCopy(sTargetComputer, sItemID, false))
                            {
                                ZHelperRoutines.LogTrace("Starting local file copy for " + lvItem.SubItems[LISTVIEW_SUBITEMS_SERVER].Text + "." + lvItem.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text);
                                arrInitializedTargetList.Add(sTargetComputer);
                                lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY;
                            }
                            else { lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = INSTALLATION_STATUS_SENDMSG_STARTLOCALFILECOPY_FAILED; }
                            lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text;
                        }
                    }
                }
                // True even when some starts failed; those rows show the failure in both columns.
                return true;
            }
            catch(Exception ex)
            {
                this.InstallationErrors.Add(new CompilationException(ex.Message, false));
                UpdateErrorNWarningCount();
                if (item != null)
                {
                    // Only the visible Status changes here; the Status ID keeps its previous
                    // value.
                    item.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = "Error...";
                }
                return false;
            }
            finally 
            {
                item = null;
            }
        }

        /// <summary>
        /// Sends one command to the agent on the target: access verification or local copy,
        /// carrying the solution file's name (not its path) and the binding id. Returns false if
        /// the solution file no longer exists locally, the connection does not open, or anything
        /// throws. After sending, it waits 500 ms and closes the socket with a 60-second timeout.
        /// </summary>
        private bool ToAgent_SendMsgToInitiateBuildCopy(string _targetComputer, string _machineBindingItemId, bool _verificationMode)
        {
            string sMsg = "";
            string sFileName = "";
            bool LMsgSent = false;
            SocketHelper sh = null;
            FileInfo oFileInfo = null;
            try
            {
                if (!File.Exists(ConfigStore.SolutionSourceFilePath)) { return false; }

                oFileInfo = new FileInfo(ConfigStore.SolutionSourceFilePath);
                sFileName = oFileInfo.Name;
                oFileInfo = null;

                sh = new SocketHelper();
                sh.CanRaiseEvents = true;
                BindSocketHelperEvents(sh);
                sh.MsgReceiveTimeOut = 10000;
                sh.LogFilesDir = LogFilesDir;
                sh.LoggingEnabled = true;
                sh.Connect(_targetComputer, this.AgentPortOnRemoteMachine, _targetComputer, false);
                if (sh.ListnerSocket.Connected)
                {
                    if (_verificationMode)
                    {
                        sMsg = sh.BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.MsgStartLocalFileCopyForVerification, sFileName, _machineBindingItemId);
                    }
                    else
                    {
                        sMsg = sh.BuildCommandMsg(NetHelper.SocketHelper.SocketTalkRequestType.MsgStartLocalFileCopy, sFileName, _machineBindingItemId);
                    }
                    LMsgSent = sh.SendMessage(sMsg);
                    System.Threading.Thread.Sleep(500);
                    sh.ListnerSocket.Close(60);
                }
                return LMsgSent;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally 
            {
                sh = null;
                oFileInfo = null;
            }
        }

        /// <summary>
        /// Uses the same row filter and path building as the build-contents stage, so the total
        /// matches the files that stage visits. An exception adds an installation error and returns
        /// 0.
        /// </summary>
        private int GetCountOfTotalSolutionFiles()
        {
            string sSolnSourceName = "";
            string sSolnSourcePath = "";
            int nFileCount = 0;
            try
            {
                foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                {
                    if (lvItem.Checked
                        && lvItem.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text == TEXT_YES
                        && lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text == INSTALLATION_STATUS_PUSHING_CONFIG_TOAGENT_PASSED)
                    {
                        sSolnSourceName = lvItem.SubItems[LISTVIEW_SUBITEMS_SERVERID].Text ?? "";                        
                        sSolnSourcePath = this.SolutionDataFilesLocation;
                        sSolnSourcePath = sSolnSourcePath.EndsWith("\\") ? sSolnSourcePath : sSolnSourcePath + "\\";
                        sSolnSourcePath = sSolnSourcePath + sSolnSourceName;
                        nFileCount += GetCountOfTotalSolutionFiles(sSolnSourcePath);
                    }
                }
                return nFileCount;
            }
            catch(Exception ex)
            {
                this.InstallationErrors.Add(new CompilationException(ex.Message, false));
                return 0;
            }
        }

        /// <summary>
        /// Counts files recursively; a missing folder counts 0. Three files plus a subfolder
        /// holding two give 5.
        /// </summary>
        private int GetCountOfTotalSolutionFiles(string _rootFolderName)
        {
            string sRootFolder = _rootFolderName;
            int nFileCount = 0;
            if (Directory.Exists(sRootFolder))
            {
                foreach (string fileName in Directory.GetFiles(sRootFolder))
                {
                    nFileCount++;
                }
                foreach (string directory in Directory.GetDirectories(sRootFolder))
                {
                    nFileCount += GetCountOfTotalSolutionFiles(directory);
                }
            }
            return nFileCount;
        }
        #endregion

        #region SocketHelper protocols-related methods
        /// <summary>
        /// Wires this control's handlers to a new helper; the progress handler and the two error
        /// handlers act, and the others have empty bodies. Both send paths call this right after
        /// creating their helper. A failure is logged, not thrown.
        /// </summary>
        private void BindSocketHelperEvents(NetHelper.SocketHelper _socketHelper)
        {
            try
            {
                _socketHelper.OnConnectionStateChange += new NetHelper.SocketHelper.DelegateNotifyOnConnectionStateChange(SocketHelper_OnConnectionStateChange);
                _socketHelper.OnCommandReceived += new NetHelper.SocketHelper.DelegateNotifyOnCommandReceived(SocketHelper_OnCommandReceived);
                _socketHelper.OnError += new NetHelper.SocketHelper.DelegateNotifyOnException(SocketHelper_OnError);
                _socketHelper.OnSocketError += new NetHelper.SocketHelper.DelegateNotifyOnSocketException(SocketHelper_OnSocketError);
                _socketHelper.OnFileCopyProgress += new NetHelper.SocketHelper.DelegateProgressNotification(SocketHelper_OnFileCopyProgress);
                _socketHelper.OnFileCopyCompleted += new NetHelper.SocketHelper.DelegateSimpleNotification(SocketHelper_OnFileCopyCompleted);                
                _socketHelper.OnConnectSuccessToRemoteMachine += new NetHelper.SocketHelper.DelegateSimpleNotification(_socketHelper_OnConnectSuccessToRemoteMachine);
                _socketHelper.LogFilesDir = LogFilesDir;
            }
            catch (Exception ex) { ZHelperRoutines.LogError(this.Name + ".BindSocketHelperEvents", ex); }
        }

        private void _socketHelper_OnConnectSuccessToRemoteMachine(string _msg)
        {
        }

        private void SocketHelper_OnConnectionStateChange(string _msg, bool _connected)
        {
        }
                
        private void SocketHelper_OnFileCopyCompleted(string _itemID)
        {
        }
        
        /// <summary>
        /// Clamps to 100: 130 shows 100 and 40 shows 40. A value the bar rejects, such as a
        /// negative one, throws and is swallowed. DoEvents repaints while the send blocks the UI
        /// thread.
        /// </summary>
        private void SocketHelper_OnFileCopyProgress(int _pCompleted, string _itemID)
        {
            try
            {                            
                this.progressBar_TaskStatus.Value = _pCompleted < 100 ? _pCompleted : 100;                
                this.progressBar_TaskStatus.Refresh();
                Application.DoEvents();
            }
            catch(Exception ex)
            { }
        }
        
        /// <summary>
        /// Socket errors become installation errors, so StartInstallation stops after the stage in
        /// which one occurred. With a debugger attached the stack trace is added to the message.
        /// The error is logged either way.
        /// </summary>
        private void SocketHelper_OnSocketError(System.Net.Sockets.SocketException e)
        {
            if (this.InstallationErrors != null)
            {
                if (System.Diagnostics.Debugger.IsAttached) { this.InstallationErrors.Add(new CompilationException(e.Message + Environment.NewLine + e.StackTrace)); }
                else { this.InstallationErrors.Add(new CompilationException(e.Message)); }
            }
            ZHelperRoutines.LogError(this.Name + ".NetHelper", e);
        }

        /// <summary>
        /// Same handling as socket errors, for any other exception the helper reports.
        /// </summary>
        private void SocketHelper_OnError(Exception e)
        {
            if (this.InstallationErrors != null) 
            {
                if (System.Diagnostics.Debugger.IsAttached) { this.InstallationErrors.Add(new CompilationException(e.Message + Environment.NewLine + e.StackTrace)); }
                else { this.InstallationErrors.Add(new CompilationException(e.Message)); }
            }
            ZHelperRoutines.LogError(this.Name + ".NetHelper", e);
        }

        private void SocketHelper_OnCommandReceived(NetHelper.SocketHelper.SocketTalkRequestType t)
        {
        }
        #endregion
        
        #region local events
        private void IM_InstallationDashboard_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }

        /// <summary>
        /// Runs on Load. It fits the width to the parent's minus 2, so the control must already
        /// have a parent. It reads the two port settings from appSettings, builds the rows,
        /// validates, and enables Start and Schedule only when validation passes. It then fills the
        /// tooltips and creates the disabled polling timer. Any exception leaves one generic
        /// compilation error and the label "1 Error".
        /// </summary>
        private void InitializeMe()
        {
            bool LValidationPassed = false;
            try
            {
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.Width = this.Parent.Width -2;
                toolStrip_CancelInstallation.Enabled = false;

                progressBar_OverallStatus.Visible = false;
                progressBar_TaskStatus.Visible = false;

                int nListenerPortNo = 0;
                int nRemotePortNo = 0;
                // Keys match without regard to case, so "listenonportno" also counts. A missing,
                // non-numeric, zero or negative value leaves the default port in place.
                foreach (string oKey in System.Configuration.ConfigurationSettings.AppSettings.AllKeys)
                {
                    if (oKey.ToLower() == "ListenOnPortNo".ToLower())
                    {
                        try { nListenerPortNo = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings[oKey]); }
                        catch (Exception ex) { nListenerPortNo = 0; }
                    }
                    else if (oKey.ToLower() == "SendOnPortNo".ToLower())
                    {
                        try { nRemotePortNo = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings[oKey]); }
                        catch (Exception ex) { nRemotePortNo = 0; }
                    }
                }
                if (nListenerPortNo > 0)
                {
                    this.ListnerPort = nListenerPortNo;
                }
                if (nRemotePortNo > 0)
                {
                    this.AgentPortOnRemoteMachine = nRemotePortNo;
                }

                this.InitializeServerList();
                LValidationPassed = this.ValidatePackageForInstallation();
                toolStrip_StartInstallation.Enabled = LValidationPassed;
                toolStrip_ScheduleInstallation.Enabled = LValidationPassed;
                this.UpdateErrorNWarningCount();
                toolStripButton_UpdateListnerPort.ToolTipText = MISC_VAL_1 + this.ListnerPort.ToString();
                toolStripButton_UpdatePortForRemoteConnection.ToolTipText = MISC_VAL_2 + this.AgentPortOnRemoteMachine.ToString();
                toolStripButton_SetSolutionFilePath.ToolTipText = MISC_VAL_3 + this.SolutionDataFilesLocation;
                toolStripButton_OpenLogFilesDir.ToolTipText = MISC_VAL_5;
                toolStripButton_SetLogFilePath.ToolTipText = MISC_VAL_4 + ZHelperRoutines.LogFilesDir;
                // Created here and only here; StartInstallation and the Stop handler use it
                // afterwards.
                this.Timer = new System.Timers.Timer(TIMER_INTERVAL_MS);
                this.Timer.Enabled = false;
                this.Timer.Elapsed += new System.Timers.ElapsedEventHandler(Timer_Elapsed);
            }
            catch 
            {
                this.CompilationErrors = new List<CompilationException>();
                this.CompilationErrors.Add(new CompilationException("An unexpected error occured during package compilation.", false));
                Command_DisplayErrors.Text = "1 Error";
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. BeginInvoke queues the poll for the UI thread and returns
        /// at once. An exception here, such as BeginInvoke on a control without a window handle, is
        /// swallowed, and polling then stops because the timer stays disabled.
        /// </summary>
        void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The timer is disabled before the poll starts, and only the poll restarts it. Each
                // Elapsed therefore yields at most one poll, run on the window's thread, as it sets
                // the window's controls.
                this.Timer.Enabled = false;
                this.BeginInvoke(new MethodInvoker(StartInstallation_CheckProgressFromAgent));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Adds one row per binding item whose server id resolves to a web, app or DB server. The
        /// subitems go in column order: server name, computer name, pending, "No", server id,
        /// pending, and the computer name again as the first Target IP. All rows start checked, and
        /// the Tag holds the binding item id. After each add, a new sorter sorts the list by target
        /// computer ascending. An exception is logged and disables Start.
        /// </summary>
        private void InitializeServerList()
        {
            TMachineBindingItem oItem = null;
            Server_Abstract oServer = null;
            ListViewItem oListViewItem = null;
            try
            {
                lvwInstallationItems.Items.Clear();
                foreach (string sMachineBindingItemKey in this.ConfigStore.TMachineBindingItems.innerList.Keys)
                {
                    oItem = (TMachineBindingItem)this.ConfigStore.TMachineBindingItems.innerList[sMachineBindingItemKey];
                    if (oItem != null)
                    {
                        oServer = null;
                        oServer = FindServerInstance(oItem.ServerId);
                        if (oServer != null)
                        {
                            oListViewItem = new ListViewItem(oServer.ServerName);
                            oListViewItem.SubItems.Add(oItem.ComputerName);
                            oListViewItem.SubItems.Add(INSTALLATION_STATUS_PENDING);
                            oListViewItem.SubItems.Add(TEXT_NO);
                            oListViewItem.SubItems.Add(oServer.ServerID);
                            oListViewItem.SubItems.Add(INSTALLATION_STATUS_PENDING);
                            oListViewItem.SubItems.Add(oItem.ComputerName);
                            oListViewItem.Checked = true;
                            lvwInstallationItems.Items.Add(oListViewItem);
                            oListViewItem.Tag = oItem.ItemId;
                            this.m_oColumnSorter = new ListViewColumnSorter();
                            lvwInstallationItems.ListViewItemSorter = this.m_oColumnSorter;
                            this.m_oColumnSorter.SortColumn = LISTVIEW_SUBITEMS_TARGET_COMPUTER;
                            this.m_oColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                            lvwInstallationItems.Sort();                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".InitializeServerList", ex);
                toolStrip_StartInstallation.Enabled = false;
            }
        }

        /// <summary>
        /// Looks in web, then app, then DB servers, and the first match wins; null when no
        /// collection holds the id.
        /// </summary>
        private Server_Abstract FindServerInstance(string _serverId)
        {
            Server_Abstract oServer = null;
            if (ConfigStore.WebServers.Item(_serverId) != null)
            {
                oServer = ConfigStore.WebServers.Item(_serverId);
            }
            else if (ConfigStore.AppServers.Item(_serverId) != null)
            {
                oServer = ConfigStore.AppServers.Item(_serverId);
            }
            else if (ConfigStore.DBServers.Item(_serverId) != null)
            {
                oServer = ConfigStore.DBServers.Item(_serverId);
            }
            return oServer;
        }
        
        private void toolStrip_Close_Click(object sender, EventArgs e)
        {
            UnloadMe();
        }

        /// <summary>
        /// After the user confirms, the cancel flag is set so a running stage stops at its next
        /// check, and the host is told to unload the control.
        /// </summary>
        private void UnloadMe()
        {
            if(System.Windows.Forms.MessageBox.Show("Are you sure you want to close installation dashboard?"
            , "Please confirm..."
            , System.Windows.Forms.MessageBoxButtons.YesNo
            , System.Windows.Forms.MessageBoxIcon.Question
            ) == System.Windows.Forms.DialogResult.Yes)
            {
                m_UserRequestedToTerminateInstallation = true;
                ControlUnloadRequestToHost(null);
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so the row's Checked still holds the old value
        /// and e.NewValue the new one; that is why the loop skips this row. Unchecking any row
        /// clears the header box, and checking the last unchecked row sets it. Tag "N" makes the
        /// header's CheckedChanged return without asking or touching the rows.
        /// </summary>
        private void lvwInstallationItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListViewItem oItem = null;
            try
            {
                oItem = lvwInstallationItems.Items[e.Index];
                if (e.NewValue == CheckState.Checked)
                {
                    oItem.ForeColor = Color.Black;
                }
                else
                {
                    oItem.ForeColor = Color.LightGray;
                }
                if (e.NewValue != CheckState.Checked && chkToggleServerSelection.Checked)
                {
                    chkToggleServerSelection.Tag = "N";
                    chkToggleServerSelection.Checked = false;
                }
                else if (e.NewValue == CheckState.Checked && !chkToggleServerSelection.Checked)
                {
                    foreach (ListViewItem oTempItem in lvwInstallationItems.Items)
                    {
                        if (!oTempItem.Checked && oTempItem.Index != oItem.Index)
                        { return; }
                    }
                    chkToggleServerSelection.Tag = "N";
                    chkToggleServerSelection.Checked = true;
                }
            }
            catch { }
            finally
            {
                oItem = null;
            }
        }

        /// <summary>
        /// Shows the joined error list kept in the tooltip, titled with the count label's text.
        /// </summary>
        private void Command_DisplayErrors_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (m_oToolTip != null && ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayErrors)).Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayErrors))
                        , this.Command_DisplayErrors.Text
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex) { }
        }

        private void Command_DisplayWarnings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (m_oToolTip != null 
                    && ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayWarnings)).Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayWarnings))
                        , this.Command_DisplayWarnings.Text
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Builds the error label, its list, the warning label and its list, with a blank line
        /// between parts. A list is added only when its tooltip text differs from the label text.
        /// </summary>
        private void Command_CopyExceptionsToClipboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string sData = "";
                sData = this.Command_DisplayErrors.Text;
                if (this.Command_DisplayErrors.Text != ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayErrors)))
                {
                    sData = sData + "\r\n" + "\r\n" + ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayErrors));
                }
                sData = sData + "\r\n" + "\r\n" + this.Command_DisplayWarnings.Text;
                if (this.Command_DisplayWarnings.Text != ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayWarnings)))
                {
                    sData = sData + "\r\n" + "\r\n" + ZHelperRoutines.NullObjToString(m_oToolTip.GetToolTip(this.Command_DisplayWarnings));
                }
                Clipboard.Clear();
                Clipboard.SetText(sData);
                System.Windows.Forms.MessageBox.Show("The exception details have been copied to the Clipboard."
                        , "Copy to Clipboard..."
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Checks the evaluation rule, turns the scheduler off and requires at least one checked
        /// row. It saves the solution to disk, since that file is what gets sent to agents, resets
        /// every row's Available, Status and Status ID, and runs. The scheduler tick calls this
        /// with null arguments.
        /// </summary>
        private void toolStrip_StartInstallation_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateL()) { return; }

                if (SchedulerTimer != null) { SchedulerTimer.Enabled = false; }                
                this.Scheduler.SchedulerEnabled = false;
                
                if (lvwInstallationItems.CheckedItems.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No server selected for installation."
                        , "Start Installation..."
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                if (this.ConfigStore.SaveSolutionToDisk(""))
                {
                    foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                    {
                        // Clearing Available makes the availability check ping every checked row
                        // again. Unchecked rows get an empty Status, and every stage ignores them.
                        lvItem.SubItems[LISTVIEW_SUBITEMS_ISTARGETAVAILABLE].Text = "";
                        lvItem.SubItems[LISTVIEW_SUBITEMS_STATUS].Text = lvItem.Checked ? INSTALLATION_STATUS_PENDING : "";
                        lvItem.SubItems[LISTVIEW_SUBITEMS_STATUSID].Text = "";
                    }
                    // Column headers stop raising click-to-sort once a run starts.
                    lvwInstallationItems.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    // The run is synchronous on the calling (UI) thread, as it always was with a debugger
                    // attached or when the scheduler starts it: it sets the window's controls, which Mono's
                    // Windows Forms does not allow from another thread.
                    this.StartInstallation();
                }
                else 
                {
                    System.Windows.Forms.MessageBox.Show("Can't start installation becasue Solution file '" + ConfigStore.SolutionSourceFilePath + "' could not be updated"
                    , "Error..."
                    , System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex) 
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error...");
                ZHelperRoutines.LogException(ex);
                return;
            }
        }

        /// <summary>
        /// Returns true at once when validated. Otherwise each checked row's target computer,
        /// trimmed and lower-cased, must equal the local machine name, so "BUILD01 " matches a
        /// machine named build01. The first mismatch shows Msg_EvalCondition and returns false, and
        /// an exception also gives false.
        /// </summary>
        private bool ValidateL()
        {
            string sMachineName = "";
            string sTargetID = "";
            try
            {
                if (LValidated) { return true; }

                sMachineName = System.Environment.MachineName.ToLower().Trim();
                foreach (ListViewItem lvItem in lvwInstallationItems.Items)
                {
                    if (lvItem.Checked)
                    {
                        sTargetID = "";
                        sTargetID = ZHelperRoutines.NullObjToString(lvItem.SubItems[LISTVIEW_SUBITEMS_TARGET_COMPUTER].Text);
                        sTargetID = sTargetID.Trim().ToLower();
                        if (sTargetID != sMachineName)
                        {
                            System.Windows.Forms.MessageBox.Show(Msg_EvalCondition, "Error...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Stops the timer and sets the flag. Stage loops check it before the next row or file, so
        /// a transfer or retry pause already under way finishes first. A poll already queued still
        /// runs once but will not restart the timer.
        /// </summary>
        private void toolStrip_CancelInstallation_Click(object sender, EventArgs e)
        {
            this.toolStrip_CancelInstallation.Enabled = false;
            this.Timer.Enabled = false;
            m_UserRequestedToTerminateInstallation = true;
        }

        /// <summary>
        /// Clicking the sorted column flips its order; any other column starts ascending. The
        /// sorter is attached only for this one Sort call and removed after it.
        /// </summary>
        private void lvwInstallationItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if (this.m_oColumnSorter == null) { this.m_oColumnSorter = new ListViewColumnSorter(); }
                // Determine if clicked column is already the column that is being sorted.
                if (e.Column == this.m_oColumnSorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (this.m_oColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    {
                        this.m_oColumnSorter.SortColumn = e.Column;
                        this.m_oColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        this.m_oColumnSorter.SortColumn = e.Column;
                        this.m_oColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    this.m_oColumnSorter.SortColumn = e.Column;
                    this.m_oColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }                
                // Perform the sort with these new sort options.
                lvwInstallationItems.ListViewItemSorter = this.m_oColumnSorter;
                lvwInstallationItems.Sort();
                lvwInstallationItems.ListViewItemSorter = null;
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".lvwInstallationItems_ColumnClick", ex);
            }
        }

        /// <summary>
        /// An empty result means the dialog was cancelled. A chosen folder that does not exist is
        /// created first, because the LogFilesDir setter ignores paths that do not exist. The
        /// tooltip shows the value actually stored.
        /// </summary>
        private void SetLogFilePath()
        {
            try
            {
                string sFolderPath = ZHelperRoutines.ShowDialog_Directory(LogFilesDir, "Select log files directory:");
                if (sFolderPath.Length == 0) { return; }
                if (!System.IO.Directory.Exists(sFolderPath)) 
                {
                    System.IO.Directory.CreateDirectory(sFolderPath); 
                    LogFilesDir = sFolderPath; 
                }
                else
                {
                    LogFilesDir = sFolderPath;                    
                }
                toolStripButton_SetLogFilePath.ToolTipText = MISC_VAL_4 + LogFilesDir;
            }
            catch (Exception ex) { ZHelperRoutines.LogError(this.Name + ".SetLogFilePath", ex, false); }
        }

        /// <summary>
        /// Opens Explorer on the shared log directory only when it exists; otherwise nothing
        /// happens.
        /// </summary>
        private void OpenLogFilesDir()
        {
            try
            {
                if (System.IO.Directory.Exists(ZHelperRoutines.LogFilesDir))
                {
                    System.Diagnostics.Process.Start("explorer.exe", ZHelperRoutines.LogFilesDir);
                }
            }
            catch(Exception ex){ ZHelperRoutines.LogError(this.Name + ".OpenLogFile", ex, false); }
        }

        /// <summary>
        /// The log box takes the control width minus 10, and the status box and list view copy its
        /// width.
        /// </summary>
        private void IM_InstallationDashboard_Resize(object sender, EventArgs e)
        {
            try
            {
                this.groupBox_AgentResponseLog.Width = this.Width - 10;
                this.groupBox_ExceptionDetails.Width = this.groupBox_AgentResponseLog.Width;
                this.lvwInstallationItems.Width = this.groupBox_AgentResponseLog.Width;
            }
            catch (Exception ex) { }
        }

        private void toolStrip_ScheduleInstallation_Click(object sender, EventArgs e)
        {
            ShowScheduler();
        }
        
        /// <summary>
        /// Returns at once while the scheduler is visible, and requires a checked row. It creates a
        /// disabled 3000 ms timer whose enabled state follows the scheduler's state-change event.
        /// Each tick asks the scheduler whether its time has passed.
        /// </summary>
        private void ShowScheduler()
        {
            if (Scheduler.Visible) { return; }
            if (lvwInstallationItems.CheckedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No server selected for installation."
                    , "Start Installation..."
                    , System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            SchedulerTimer = new System.Windows.Forms.Timer();
            SchedulerTimer.Interval = (SchedulerTimerInterval*1000);
            SchedulerTimer.Enabled = false;
            SchedulerTimer.Tick += new EventHandler(SchedulerTimer_Tick);
            Scheduler.Visible = true;
            Scheduler.Initialize();
            Scheduler.OnSchedulerStateChanged += new TimerHelper.OnSchedulerStateChangeDelegate(Scheduler_OnSchedulerStateChanged);
        }

        /// <summary>
        /// The timer and scheduler are turned off before starting, so later ticks cannot start the
        /// run again. The run executes inside this tick.
        /// </summary>
        private void SchedulerTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if(Scheduler.ScheduleElapsed)
                {
                    SchedulerTimer.Enabled = false;
                    Scheduler.SchedulerEnabled = false;
                    toolStrip_StartInstallation_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
            }
        }

        /// <summary>
        /// Keeps the check timer running exactly while the scheduler reports itself enabled.
        /// </summary>
        void Scheduler_OnSchedulerStateChanged(bool _enabled)
        {
            SchedulerTimer.Enabled = _enabled;
        }

        /// <summary>
        /// The new value is applied only when GetUserInput returns true, and the setter turns 0 or
        /// a negative number into 8090. The tooltip is refreshed either way.
        /// </summary>
        private void toolStripButton_UpdateListnerPort_Click(object sender, EventArgs e)
        {
            int nPort = 0;
            try
            {
                if (ZHelperRoutines.GetUserInput("Enter port no."
                    , "Please enter the port no. that would be used while accepting conenction requests from other computers:"
                    , this.ListnerPort.ToString()
                    , out nPort)
                )
                { this.ListnerPort = nPort; }
                toolStripButton_UpdateListnerPort.ToolTipText = MISC_VAL_1 + this.ListnerPort.ToString();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".toolStripButton_UpdateListnerPort_Click", ex);
            }
        }

        /// <summary>
        /// Same rules as the listener port. The new value applies to the next connection opened to
        /// any agent.
        /// </summary>
        private void toolStripButton_UpdatePortForRemoteConnection_Click(object sender, EventArgs e)
        {
            int nPort = 0;
            try
            {
                if (ZHelperRoutines.GetUserInput("Enter port no."
                    , "Please enter the port no. that would be used while opening connection with the target computer:"
                    , this.AgentPortOnRemoteMachine.ToString()
                    , out nPort)
                )
                { this.AgentPortOnRemoteMachine = nPort; }
                toolStripButton_UpdatePortForRemoteConnection.ToolTipText = MISC_VAL_2 + this.AgentPortOnRemoteMachine.ToString();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".toolStripButton_UpdatePortForRemoteConnection", ex);
            }
        }

        private void toolStripButton_OpenLogFilesDir_Click(object sender, EventArgs e)
        {
            OpenLogFilesDir();
        }

        private void toolStripButton_SetLogFilePath_Click(object sender, EventArgs e)
        {
            SetLogFilePath();
        }

        /// <summary>
        /// Only a non-empty path to an existing directory is accepted. It is used by the next file
        /// count and build-contents stage.
        /// </summary>
        private void toolStripButton_SetSolutionFilePath_Click(object sender, EventArgs e)
        {
            //Show filepath containing data to be deployed 
            try
            {
                string sDir = ZHelperRoutines.ShowDialog_Directory(this.SolutionDataFilesLocation, "Select root folder that contains build contents:");
                if (sDir.Length > 0 && Directory.Exists(sDir))
                {
                    this.SolutionDataFilesLocation = sDir;
                    toolStripButton_SetSolutionFilePath.ToolTipText = MISC_VAL_3 + this.SolutionDataFilesLocation;
                }
            }
            catch (Exception ex) { }
        }
        #endregion

        /// <summary>
        /// Tag "N" marks a change made by code: the Tag is cleared and nothing else happens. For a
        /// user change the user is asked to confirm. On No, the box is reverted with Tag "N" so the
        /// reverting event returns quietly. On Yes, every row is set to match, each firing
        /// ItemCheck.
        /// </summary>
        private void chkToggleServerSelection_CheckedChanged(object sender, EventArgs e)
        {
            try 
            {
                string sMsg = "";
                if (ZHelperRoutines.NullObjToString(chkToggleServerSelection.Tag) == "N")
                {
                    chkToggleServerSelection.Tag = "";
                    return;
                }
                
                if(!chkToggleServerSelection.Checked)
                {
                    sMsg = "Are you sure that you want to clear all the items?";
                }
                else
                {
                    sMsg = "Are you sure that you want to select all the items?";
                }
                if (System.Windows.Forms.MessageBox.Show(sMsg
                        , "Please confirm..."
                        , System.Windows.Forms.MessageBoxButtons.YesNo
                        , System.Windows.Forms.MessageBoxIcon.Question
                        ) != System.Windows.Forms.DialogResult.Yes)
                {
                    chkToggleServerSelection.Tag = "N";
                    chkToggleServerSelection.Checked = !chkToggleServerSelection.Checked;
                    return;
                }
                foreach (ListViewItem oItem in lvwInstallationItems.Items)
                {
                    oItem.Checked = chkToggleServerSelection.Checked;
                }
            }
            catch { }
        }
    }
}
