/*
 * Defines a server task that creates or reconfigures an IIS application pool through the metabase
 * using System.DirectoryServices. The properties hold the settings a user edits in a property
 * grid. Execute looks the pool up by ApplicationPoolID and, depending on ExecutionBehavior, hands
 * off to CreateAppPool or UpdateAppPool. Both write the same individual settings, mostly gated by
 * an Enable or Configure flag, unless IgnoreIndividualSettings is true. They then apply the
 * PropertySettings string last, so its pairs can overwrite any of those values, and changes reach
 * the metabase only when CommitChanges runs at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;

using NetHelper;

namespace Meltator
{
    /// <summary>
    /// DefaultProperty makes ApplicationPoolID the entry a property grid selects first when showing
    /// this task.
    /// </summary>
    [DefaultProperty("ApplicationPoolID")]
    public class WebServerTask_CreateAppPool : ServerTask_Abstract
    {
        /// <summary>
        /// Backs ExecutionOrder and starts at 0 until the owner assigns a position.
        /// </summary>
        private int lnExecutionOrder = 0;
        private string ltTaskID = "";
        /// <summary>
        /// Default pool name; the ApplicationPoolID setter never replaces it with a blank value, so
        /// the name starts non-empty and stays that way through the setter.
        /// </summary>
        private string ltAppPoolName = "DefaultAppPool";
        /// <summary>
        /// Empty means no predefined account was chosen: CreateAppPool then writes the configurable
        /// identity type, while UpdateAppPool leaves the pool's existing identity alone.
        /// </summary>
        private string ltIdentity = "";
        private bool lbRecycleWorkerProcessByTime = true;
        /// <summary>
        /// Minutes: 1740 minutes is 29 hours between time-based recycles, written only while
        /// lbRecycleWorkerProcessByTime is true.
        /// </summary>
        private int lnRecycleWorkerProcessTime = 1740;
        private bool lbRecycleWorkerProcessByRequest = false;
        private int lnRecycleWorkerProcessRequests = 10000;
        private bool lbConfigureMemoryRecycling = false;
        /// <summary>
        /// Megabytes: the create and update paths multiply by 1024 before writing, so the default
        /// 500 becomes 512000.
        /// </summary>
        private long lnMaxVirtualMemory = 500;
        /// <summary>
        /// Megabytes, scaled the same way, so the default 192 is written as 196608.
        /// </summary>
        private long lnMaxUsedMemory = 192;
        private bool lbConfigureIdleTimeoutSetting = true;
        private int lnWorkerProcessIdleTimeToShutDown = 20;
        private bool lbConfigureRequestQueueLimit = false;
        private int lnRequestQueueLimit = 1000;
        /// <summary>
        /// Written as MaxProcesses only when greater than zero, so zero or a negative value leaves
        /// the pool's current process count untouched.
        /// </summary>
        private int lnMaxWorkerProcesses = 1;
        private bool lbConfigurePingInterval = false;
        private long lnPingInterval = 30;
        private bool lbConfigureRapidFallProtection = false;
        private long lnRapidFailProtectionMaxCrashes = 5;
        private long lnRapidFailProtectionInterval = 5;
        private bool lbConfigureShutdownTimeLimit = false;
        private long lnShutdownTimeLimit = 90;
        private bool lbConfigureStartupTimeLimit = false;
        private long lnStartupTimeLimit = 90;
        /// <summary>
        /// Always one of the six strings accepted by the ExecutionBehavior setter, because that
        /// setter ignores anything else.
        /// </summary>
        private string ltExecutionBehavior = "Create if not exists else update settings";
        /// <summary>
        /// Shown as the PropertySettings description. Its examples use the first three characters
        /// as the opening bracket, the separator and the closing bracket for every pair that
        /// follows, as in "[=]" or "(,)".
        /// </summary>
        private const string PropertySettingDesc = "Use this attribute to define configuration of multiple settings. First 3 characters should define the data format followed by actual settings in same format. " + "\n" + "Example 1: " + "\n" + "[=][IdleTimeout=0][AppPoolQueueLength=65535] " + "\n" + "Example 2: " + "\n" + "(,)(AppPoolQueueLength,65535)(IdleTimeout,0)";
        /// <summary>
        /// Default PropertySettings in the "[=]" format: three bracketed Name=Value pairs, applied
        /// after the individual settings on both the create and the update path.
        /// </summary>
        private string ltPropertyData = "[=]" +
                                            "[" + "AppPoolAutoStart" + "=" + "true" + "]" +
                                            "[" + "PingingEnabled" + "=" + "true" + "]" +
                                            "[" + "RapidFailProtection" + "=" + "true" + "]";
        private const string PropertySettingDescA = "False: Configure Application Pool as per settings defined against individual property as well as multiple settings defined in PropertySettings property; True: Configure Application Pool only for settings defined in PropertySettings property and ignore individual settings";
        /// <summary>
        /// When true, only PropertySettings is applied and every individually configured property,
        /// identity included, is skipped.
        /// </summary>
        private bool lbIgnoreIndividualSettings = false;
        private bool lbExcludeItemExecution = false;

        /// <summary>
        /// TaskID is assigned after the base constructor runs, through the overriding property, so
        /// the value lands in ltTaskID.
        /// </summary>
        public WebServerTask_CreateAppPool(string _taskID)
        : base()
        { this.TaskID = _taskID; }

        #region Public properties

        /// <summary>
        /// Browsable(false) hides this and the other "Others" members from the property grid; they
        /// are for the task framework rather than the user.
        /// </summary>
        [Browsable(false), Category("Others")]
        public override int TaskTypeIdentifier
        {
            // Converts the enum member to its underlying integer; a failed conversion yields 0
            // instead of an exception.
            get 
            {
                try
                { return Convert.ToInt32(WebServerTasks.CreateAppPool); }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
        [Browsable(false), Category("Others")]
        public WebServerTasks TaskType
        { get { return WebServerTasks.CreateAppPool; } }
        [Browsable(false), Category("Others")]
        public override string TaskID
        {
            get { return ltTaskID; }
            set { ltTaskID = value; }
        }
        /// <summary>
        /// Uses the pool name as the task's display text, so renaming the pool changes how the task
        /// is listed.
        /// </summary>
        [Browsable(false), Category("Others")]
        public override string TaskDescription
        { get { return this.ApplicationPoolID; } }
        [Browsable(false), Category("Others")]
        public override int ExecutionOrder
        {
            get { return lnExecutionOrder; }
            set { lnExecutionOrder = value; }
        }

        [Category("Others"), Browsable(false)]
        public override bool ExcludeItemExecution
        {
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }
        [Category("Others"), Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager"), Browsable(false)]
        public override bool PropertiesViewCompatibleWithIM { get { return true; } }

        [Category("Others"), Browsable(false)]
        public override string TaskTypePrefixForUIDisplay { get { return "Add Application Pool"; } }
        
        [Category("Application Pool"), Description("Application Pool ID/Name")]
        public string ApplicationPoolID
        {
            get { return ltAppPoolName; }
            // Blank or whitespace-only input is ignored, keeping the previous name; a null value
            // would throw from Trim instead.
            set { if (value.Trim().Length > 0) { ltAppPoolName = value; } }
        }
        [Category("Identity"), TypeConverter(typeof(IISAppPoolIdentity))]
        [Description("Set Application Identity to a predefined system account; If identity is Configurable then define following 3 parameters in PropertySettings: AppPoolIdentityType, WAMUserName, WAMUserPass e.g. [=][AppPoolIdentityType=3][WAMUserName=IWAM_UserName][WAMUserPass=IWAM_Password]")]
        public string Identity
        {
            get { return ltIdentity; }
            // Trims and lower-cases before comparing with the three predefined account names, but
            // stores the value exactly as given. For example, "network service" is kept as typed,
            // while "Custom" clears the identity to empty.
            set {
                if (value.Trim().ToLower() == "Local Service".ToLower() ||
                    value.Trim().ToLower() == "Local System".ToLower() ||
                    value.Trim().ToLower() == "Network Service".ToLower())
                { ltIdentity = value; }
                else 
                { ltIdentity = ""; }
            }
        }

        [Category("Recycling"), Description("Enable recyling worker processes by time")]
        public bool EnableRecyclingByTime
        {
            get { return lbRecycleWorkerProcessByTime; }
            set { lbRecycleWorkerProcessByTime = value; }
        }
        [Category("Recycling"), Description("Number of minutes to elapse before the worker process is recycled.  This property value would be configured only if EnableRecyclingByTime property is set to True")]
        public int TimeToRecycleWorkerProcess
        {
            get { return lnRecycleWorkerProcessTime; }
            set { lnRecycleWorkerProcessTime = value; }
        }
        [Category("Recycling"), Description("Enable recyling worker processes by no. of requests")]
        public bool EnableRecyclingByRequests
        {
            get { return lbRecycleWorkerProcessByRequest; }
            set { lbRecycleWorkerProcessByRequest = value; }
        }
        [Category("Recycling"), Description("Number of requests to be processed before the worker process is recycled. This property value would be configured only if EnableRecyclingByRequests property is set to True")]
        public int RequestsToRecycleWorkerProcess
        {
            get { return lnRecycleWorkerProcessRequests; }
            set { lnRecycleWorkerProcessRequests = value; }
        }
        [Category("Recycling"), Description("Enable recyling worker processes based on maximum memory consumption")]
        public bool ConfigureMemoryRecycling
        {
            get { return lbConfigureMemoryRecycling; }
            set { lbConfigureMemoryRecycling = value; }
        }
        [Category("Recycling"), Description("Maximum Virtual Memory (MB) to consume before the worker process is recycled. This property value would be configured only if ConfigureMemoryRecycling property is set to True")]
        public long MaxVirtualMemory
        {
            get { return lnMaxVirtualMemory; }
            set { lnMaxVirtualMemory = value; }
        }
        [Category("Recycling"), Description("Maximum Used Memory (MB) before the worker process is recycled. This property value would be configured only if ConfigureMemoryRecycling property is set to True")]
        public long MaxUsedMemory
        {
            get { return lnMaxUsedMemory; }
            set { lnMaxUsedMemory = value; }
        }
        [Category("Performance"), Description("Configure Idle Timeout setting to shut down worker process")]
        public bool ConfigureShutDownIdleTime
        {
            get { return lbConfigureIdleTimeoutSetting; }
            set { lbConfigureIdleTimeoutSetting = value; }
        }
        [Category("Performance"), Description("Idle time in minutes after that worker processes will be shut down. This property value would be configured only if ConfigureShutDownIdleTime property is set to True")]
        public int IdleTimeBeforeShutDown
        {
            get { return lnWorkerProcessIdleTimeToShutDown; }
            set { lnWorkerProcessIdleTimeToShutDown = value; }
        }
        [Category("Performance"), Description("Configure limit of kernel request queue to recycle worker process")]
        public bool ConfigureRequestQueueLimit
        {
            get { return lbConfigureRequestQueueLimit; }
            set { lbConfigureRequestQueueLimit = value; }
        }
        [Category("Performance"), Description("No. of requests to limit the kernel request queue. This property value would be configured only if ConfigureRequestQueueLimit property is set to True")]
        public int RequestQueueLimit
        {
            get { return lnRequestQueueLimit; }
            set { lnRequestQueueLimit = value; }
        }
        /// <summary>
        /// Web garden size; see lnMaxWorkerProcesses for the rule that only positive values are
        /// written.
        /// </summary>
        [Category("Performance"), Description("Web garden max. no. of worker processes")]
        public int MaxWorkerProcesses
        {
            get { return lnMaxWorkerProcesses; }
            set { lnMaxWorkerProcesses = value; }
        }
        [Category("Health"), Description("Enable Pinging and ping worker process as per frequency defined with PingFrequency property")]
        public bool ConfigurePingFrequency
        {
            get { return lbConfigurePingInterval; }
            set { lbConfigurePingInterval = value; }
        }
        [Category("Health"), Description("Frequency in seconds to ping worker process. This property value would be configured only if ConfigurePingFrequency property is set to True")]
        public long PingFrequency
        {
            get { return lnPingInterval; }
            set { lnPingInterval = value; }
        }
        [Category("Health"), Description("Enable Rapid Fall Protection and disable application pool if there are certain number of worker process failures as settings defined with RapidFallProtectionFailures & RapidFallProtectionTimePeriod properties")]
        public bool ConfigureRapidFallProtection
        {
            get { return lbConfigureRapidFallProtection; }
            set { lbConfigureRapidFallProtection = value; }
        }
        [Category("Health"), Description("Max. worker process failures before application pool is disabled. This property value would be configured only if ConfigureRapidFallProtection property is set to True")]
        public long RapidFallProtectionFailures
        {
            get { return lnRapidFailProtectionMaxCrashes; }
            set { lnRapidFailProtectionMaxCrashes = value; }
        }
        [Category("Health"), Description("Max. time period in minutes before application pool is disabled. This property value would be configured only if ConfigureRapidFallProtection property is set to True")]
        public long RapidFallProtectionTimePeriod
        {
            get { return lnRapidFailProtectionInterval; }
            set { lnRapidFailProtectionInterval = value; }
        }
        [Category("Health"), Description("Configure time limit to shut down worker process as per setting defined with ShutdownTimeLimit property")]
        public bool ConfigureShutdownTimeLimit
        {
            get { return lbConfigureShutdownTimeLimit; }
            set { lbConfigureShutdownTimeLimit = value; }
        }
        [Category("Health"), Description("Time limit in seconds to shut down worker process. This property value would be configured only if ConfigureShutdownTimeLimit property is set to True")]
        public long ShutdownTimeLimit
        {
            get { return lnShutdownTimeLimit; }
            set { lnShutdownTimeLimit = value; }
        }
        [Category("Health"), Description("Configure time limit to start up worker process as per setting defined with StartupTimeLimit property")]
        public bool ConfigureStartupTimeLimit
        {
            get { return lbConfigureStartupTimeLimit; }
            set { lbConfigureStartupTimeLimit = value; }
        }
        [Category("Health"), Description("Time limit in seconds to start up worker process. This property value would be configured only if ConfigureStartupTimeLimit property is set to True")]
        public long StartupTimeLimit
        {
            get { return lnStartupTimeLimit; }
            set { lnStartupTimeLimit = value; }
        }
        
        [Category("Advance Settings"), TypeConverter(typeof(ServerTasks_CommandBehavior)),
        Description("Define execution behavior or pre-condition for the task")]
        public string ExecutionBehavior
        {
            get { return ltExecutionBehavior; }
            // Unrecognised strings fall to the default case and are ignored, so the property keeps
            // its previous valid value.
            set
            {
                switch (value)
                {
                    case "Create if not exists else update settings":
                    case "Create if not exists":
                    case "Update if exists":
                    case "Delete if exists":
                    case "Condition: Raise error if pre exists": 
                    case "Condition: Raise error if not pre exists":
                        ltExecutionBehavior = value;
                        break;
                    default: break;
                }                
            }
        }
        /// <summary>
        /// Stored without checking its format. CreateAppPool and UpdateAppPool apply it whenever it
        /// is non-blank after trimming.
        /// </summary>
        [Category("Advance Settings"),
        Description(PropertySettingDesc)]
        public string PropertySettings
        {
            get { return ltPropertyData; }
            set{ ltPropertyData = value;}
        }
        [Category("Advance Settings"), Description(PropertySettingDescA)]
        public bool IgnoreIndividualSettings
        {
            get { return lbIgnoreIndividualSettings; }
            set { lbIgnoreIndividualSettings = value; }
        }
        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Adds an error entry when the pool name is empty, but the return value stays true in that
        /// case. It becomes false only if an exception is thrown, for example when _exceptionList
        /// is null.
        /// </summary>
        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            bool lbFlag = true;
            try
            {                
                if (this.ApplicationPoolID.Length == 0)
                { _exceptionList.Add(new CompilationException("Error: Application Pool Id not provided for Server Task", false)); }
            }
            catch
            { lbFlag = false; }
            return lbFlag;
        }
        /// <summary>
        /// Returns the result of CreateAppPool or UpdateAppPool for the chosen behavior, and their
        /// exception is passed out through _exception.
        /// </summary>
        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            bool lbFlag = true;
            DirectoryEntry lCurrentAppPool = null;
            _exception = null;
            try
            {
                // Looks the pool up by name on the host in ZP_IIS_LOCALHOST; a null result means
                // it was not found, which decides each branch below.
                lCurrentAppPool = ZHelperRoutines.FindAppPool(ZHelperRoutines.ZP_IIS_LOCALHOST, this.ApplicationPoolID);

                // Under this behavior an existing pool is left untouched, and the method reports
                // success without writing anything.
                if (this.ExecutionBehavior == "Create if not exists")
                {
                    if (lCurrentAppPool == null)
                    { return this.CreateAppPool(_data, out _exception); }
                    return true;
                }
                else if (this.ExecutionBehavior == "Create if not exists else update settings")
                {
                    // Create when missing; otherwise reapply every configured setting to the pool
                    // that was found.
                    if (lCurrentAppPool == null)
                    { return this.CreateAppPool(_data, out _exception); }
                    return this.UpdateAppPool(ref lCurrentAppPool, _data, out _exception);
                }
                else if (this.ExecutionBehavior == "Update if exists")
                {
                    // A missing pool is a failure here. It is logged unconditionally, unlike the
                    // helpers, which log only when _data allows it, and _exception stays null.
                    if (lCurrentAppPool == null)
                    {
                        ZHelperRoutines.LogException(new Exception("Failed to locate & configure Application Pool: " + this.ApplicationPoolID));
                        return false;
                    }
                    return this.UpdateAppPool(ref lCurrentAppPool, _data, out _exception);
                }


            }
            catch (Exception e)
            {
                // Exceptions from the lookup are reported through _exception with a false result
                // rather than rethrown.
                _exception = e;
                lbFlag = false;
            }
            finally 
            { lCurrentAppPool = null; }            
            return lbFlag;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Adds the pool under the W3SVC/AppPools container and commits it, then writes the
        /// settings onto the new entry and commits again. Any exception makes it return false with
        /// the cause in _exception.
        /// </summary>
        private bool CreateAppPool(Hashtable _data, out Exception _exception)
        {
            string lAppPoolsPath = "";
            string lAppPoolPath = "";
            bool lbAllowLogs = false;
            string lhostName = ZHelperRoutines.ZP_IIS_LOCALHOST;
            DirectoryEntry lAppPool = null;
            DirectoryEntry lAppPoolsDirectory = null;

            _exception = null;
            try
            {
                // Key 0 of _data, when present, must hold a bool that turns logging on. A non-bool
                // value throws InvalidCastException, which the catch handles with logging still
                // off.
                if (_data != null && _data.ContainsKey(0))
                { lbAllowLogs = (bool)_data[0]; }

                lAppPoolsPath = "IIS://$$$/W3SVC".Replace("$$$", lhostName);
                lAppPoolPath = lAppPoolsPath + "/AppPools";
                
                // Without the AppPools container there is nowhere to add the pool, so the method
                // stops with false and leaves _exception null.
                if (!DirectoryEntry.Exists(lAppPoolPath))
                {
                    if (lbAllowLogs)
                    { ZHelperRoutines.LogException(new Exception("Failed to create Application Pool: '" + this.ApplicationPoolID + "' becasue the App Pools collection does not exists.")); }
                    return false;
                } 
                lAppPoolsDirectory = new DirectoryEntry(lAppPoolPath);
                // RefreshCache loads the container's property values before a child is added to
                // it.
                lAppPoolsDirectory.RefreshCache();
                
                // The name is trimmed here, so a name with outer spaces creates a pool without
                // them; IIsApplicationPool is the metabase schema class for application pools.
                lAppPool = lAppPoolsDirectory.Children.Add(this.ApplicationPoolID.Trim(), "IIsApplicationPool");
                // This first commit creates the pool in the metabase before any of its properties
                // are written.
                lAppPool.CommitChanges();
                if (lAppPool == null)
                {
                    _exception = new Exception("Failed to create Application Pool '" + this.ApplicationPoolID + "'.");
                    if (lbAllowLogs)
                    { ZHelperRoutines.LogException(_exception); }
                    return false;
                }
                if (this.IgnoreIndividualSettings == false)
                {
                    // Starts from the configurable type, so an empty Identity lets
                    // PropertySettings supply AppPoolIdentityType, WAMUserName and WAMUserPass.
                    // Only exact-case matches of the three names below select a predefined
                    // account.
                    int lType = (int)ZHelperRoutines.APP_POOL_IDENTITIES.AP_Configurable;
                    if (this.Identity == "Local Service")
                    { lType = (int)ZHelperRoutines.APP_POOL_IDENTITIES.AP_LocalService; }
                    else if (this.Identity == "Local System")
                    { lType = (int)ZHelperRoutines.APP_POOL_IDENTITIES.AP_LocalSystem; }
                    else if (this.Identity == "Network Service")
                    { lType = (int)ZHelperRoutines.APP_POOL_IDENTITIES.AP_NetworkService; }
                    ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "AppPoolIdentityType", lType, true);
                    
                    // The flag is written either way; when time-based recycling is off,
                    // PeriodicRestartTime is forced to 0 rather than left at an earlier value.
                    ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "AppPoolRecycleTime", this.EnableRecyclingByTime, true);
                    if (this.EnableRecyclingByTime)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "PeriodicRestartTime", this.TimeToRecycleWorkerProcess, true); }
                    else
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "PeriodicRestartTime", 0, true); }

                    // Request-count recycling follows the same pattern: when it is disabled, 0 is
                    // written to PeriodicRestartRequests.
                    ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "AppPoolRecycleRequests", this.EnableRecyclingByRequests, true);
                    if (this.EnableRecyclingByRequests)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "PeriodicRestartRequests", this.RequestsToRecycleWorkerProcess, true); }
                    else
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "PeriodicRestartRequests", 0, true); }

                    if (this.MaxWorkerProcesses > 0)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "MaxProcesses", this.MaxWorkerProcesses, true); }
                    if (this.ConfigureShutDownIdleTime)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "IdleTimeout", this.IdleTimeBeforeShutDown, true); }
                    if (this.ConfigureRequestQueueLimit)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "AppPoolQueueLength", this.RequestQueueLimit, true); }

                    // Each memory limit is written only when it is positive. The checked
                    // multiplication converts megabytes to kilobytes and throws OverflowException,
                    // handled by the catch, instead of wrapping for values above about 9.0e15 MB.
                    if (this.ConfigureMemoryRecycling)
                    {
                        if (this.MaxVirtualMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "AppPoolRecycleMemory", true, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "PeriodicRestartMemory", checked(this.MaxVirtualMemory * 1024), true);
                        }
                        if (this.MaxUsedMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "AppPoolRecyclePrivateMemory", true, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "PeriodicRestartPrivateMemory", checked(this.MaxUsedMemory * 1024), true);
                        }
                    }

                    // PingFrequency, in seconds, is written unchanged and only when its flag is
                    // on; the health settings below follow the same flag-then-value pattern.
                    if (this.ConfigurePingFrequency)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "PingInterval", this.PingFrequency, true); }

                    // The crash count and the interval are always written together under one flag.
                    if (this.ConfigureRapidFallProtection)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "RapidFailProtectionMaxCrashes", this.RapidFallProtectionFailures, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "RapidFailProtectionInterval", this.RapidFallProtectionTimePeriod, true);
                    }

                    if (this.ConfigureShutdownTimeLimit)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "ShutdownTimeLimit", this.ShutdownTimeLimit, true); }

                    if (this.ConfigureStartupTimeLimit)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(lAppPool, "StartupTimeLimit", this.StartupTimeLimit, true); }

                }
                // PropertySettings goes last, so its pairs overwrite any individual setting
                // written above. Whatever DirectoryEntry_UpdateSettings puts in _exception is
                // passed back to the caller, and the method still returns true after it.
                if (this.PropertySettings.Trim().Length > 0)
                { ZHelperRoutines.DirectoryEntry_UpdateSettings(lAppPool, this.PropertySettings, out _exception); }

                // The second commit persists every property set since the pool was created.
                lAppPool.CommitChanges();
                // The entries are disposed on this success path; the finally block only drops the
                // references.
                lAppPool.Dispose();
                lAppPoolsDirectory.Dispose();
                return true;
            }
            catch (Exception e)
            {
                _exception = e;
                if (lbAllowLogs)
                { ZHelperRoutines.LogException(_exception); }
                return false;
            }
            finally 
            { 
                lAppPool = null;
                lAppPoolsDirectory = null;
            }
        }
        /// <summary>
        /// Applies the same settings as CreateAppPool to a pool that already exists, then commits
        /// once. The entry passed in is not disposed here.
        /// </summary>
        private bool UpdateAppPool(ref DirectoryEntry _targetAppPool, Hashtable _data, out Exception _exception)
        {
            bool lbAllowLogs = false;
            _exception = null;
            try
            {
                if (_data != null && _data.ContainsKey(0))
                { lbAllowLogs = (bool)_data[0]; }

                if (this.IgnoreIndividualSettings == false)
                {
                    
                    // Unlike CreateAppPool, an empty Identity writes nothing, so the pool keeps
                    // its current identity type.
                    if (this.Identity == "Local Service")
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolIdentityType", (int)ZHelperRoutines.APP_POOL_IDENTITIES.AP_LocalService, true); }
                    else if (this.Identity == "Local System")
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolIdentityType", (int)ZHelperRoutines.APP_POOL_IDENTITIES.AP_LocalSystem, true); }
                    else if (this.Identity == "Network Service")
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolIdentityType", (int)ZHelperRoutines.APP_POOL_IDENTITIES.AP_NetworkService, true); }

                    // The recycling and performance settings mirror CreateAppPool, including
                    // writing 0 when a recycle mode is disabled.
                    ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecycleTime", this.EnableRecyclingByTime, true);
                    if (this.EnableRecyclingByTime)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartTime", this.TimeToRecycleWorkerProcess, true); }
                    else
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartTime", 0, true); }

                    ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecycleRequests", this.EnableRecyclingByRequests, true);
                    if (this.EnableRecyclingByRequests)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartRequests", this.RequestsToRecycleWorkerProcess, true); }
                    else
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartRequests", 0, true); }

                    if (this.MaxWorkerProcesses > 0)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "MaxProcesses", this.MaxWorkerProcesses, true); }
                    if (this.ConfigureShutDownIdleTime)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "IdleTimeout", this.IdleTimeBeforeShutDown, true); }
                    if (this.ConfigureRequestQueueLimit)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolQueueLength", this.RequestQueueLimit, true); }

                    // Megabytes become kilobytes here too, so a MaxUsedMemory of 192 is written as
                    // 196608.
                    if (this.ConfigureMemoryRecycling)
                    {
                        if (this.MaxVirtualMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecycleMemory", true, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartMemory", checked(this.MaxVirtualMemory * 1024), true);
                        }
                        if (this.MaxUsedMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecyclePrivateMemory", true, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartPrivateMemory", checked(this.MaxUsedMemory * 1024), true);
                        }
                    }

                    if (this.ConfigurePingFrequency)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PingInterval", this.PingFrequency, true); }

                    if (this.ConfigureRapidFallProtection)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "RapidFailProtectionMaxCrashes", this.RapidFallProtectionFailures, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "RapidFailProtectionInterval", this.RapidFallProtectionTimePeriod, true);
                    }

                    if (this.ConfigureShutdownTimeLimit)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "ShutdownTimeLimit", this.ShutdownTimeLimit, true); }

                    if (this.ConfigureStartupTimeLimit)
                    { ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "StartupTimeLimit", this.StartupTimeLimit, true); }
                }
                // PropertySettings is applied last, overriding individual values, exactly as on
                // the create path.
                if (this.PropertySettings.Trim().Length > 0)
                { ZHelperRoutines.DirectoryEntry_UpdateSettings(_targetAppPool, this.PropertySettings, out _exception); }

                // This is the single commit: an exception anywhere above leaves every change to
                // this entry uncommitted.
                _targetAppPool.CommitChanges();
                return true;
            }
            catch (Exception e)
            {
                // Errors are reported as in CreateAppPool and logged only when key 0 of _data
                // allowed it.
                _exception = e;
                if (lbAllowLogs)
                { ZHelperRoutines.LogException(_exception); }
                return false;
            }
        }

        #endregion Private methods
    }
}
