/*
 * Configures an IIS application pool on the local server through System.DirectoryServices entries,
 * as one task in a list of server tasks. The public properties hold the settings edited in a
 * property grid, grouped by Category, with bookkeeping members hidden through Browsable(false).
 * Execute looks the pool up by ApplicationPoolID and, depending on ExecutionBehavior, either calls
 * CreateAppPool or passes the found entry to UpdateAppPool. Both of those methods read the logging
 * flag from the data table and write each individual setting whose Configure flag is on, unless
 * IgnoreIndividualSettings is set. They then apply the PropertySettings string and commit. All
 * properties must be set before Execute runs, because both methods read them at that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;

namespace Meltator
{
    /// <summary>
    /// The property grid opens on ApplicationPoolID by default. It is also the name this task shows
    /// in lists, through TaskDescription.
    /// </summary>
    [DefaultProperty("ApplicationPoolID")]
    public class WebServerTask_CreateAppPool : ServerTask_Abstract
    {
        /// <summary>
        /// Stored and returned only through ExecutionOrder, and nothing in this class reads it. It
        /// starts at 0.
        /// </summary>
        private int lnExecutionOrder;
        /// <summary>
        /// This text is const because it is passed to a Description attribute, and attribute
        /// arguments must be compile-time constants. The "\n" sequences become line breaks in the
        /// displayed description.
        /// </summary>
        private const string PropertySettingDesc = "Use this attribute to define configuration of multiple settings. First 3 characters should define the data format followed by actual settings in same format. \nExample 1: \n[=][IdleTimeout=0][AppPoolQueueLength=65535] \nExample 2: \n(,)(AppPoolQueueLength,65535)(IdleTimeout,0)";
        /// <summary>
        /// Description text for IgnoreIndividualSettings. It is const for the same attribute
        /// reason.
        /// </summary>
        private const string PropertySettingDescA = "False: Configure Application Pool as per settings defined against individual property as well as multiple settings defined in PropertySettings property; True: Configure Application Pool only for settings defined in PropertySettings property and ignore individual settings";

        /// <summary>
        /// Starts empty and is filled by the constructor through the TaskID setter.
        /// </summary>
        private string ltTaskID = "";
        /// <summary>
        /// The ApplicationPoolID setter refuses blank names, so a task whose name is never set, or
        /// is set only to spaces, acts on a pool named DefaultAppPool.
        /// </summary>
        private string ltAppPoolName = "DefaultAppPool";
        /// <summary>
        /// An empty identity means no named account. CreateAppPool then writes identity type 3, and
        /// UpdateAppPool writes no identity type at all.
        /// </summary>
        private string ltIdentity = "";
        private bool lbRecycleWorkerProcessByTime = true;
        /// <summary>
        /// With these defaults and IgnoreIndividualSettings false, each run writes
        /// AppPoolRecycleTime true with PeriodicRestartTime 1740, and AppPoolRecycleRequests false
        /// with PeriodicRestartRequests 0. It also writes MaxProcesses 1 and IdleTimeout 20, plus
        /// AppPoolIdentityType 3 on create.
        /// </summary>
        private int lnRecycleWorkerProcessTime = 1740;
        private bool lbRecycleWorkerProcessByRequest = false;
        /// <summary>
        /// Written only while lbRecycleWorkerProcessByRequest is true. That flag is false by
        /// default, so this 10000 goes unused until it is switched on.
        /// </summary>
        private int lnRecycleWorkerProcessRequests = 10000;
        private bool lbConfigureMemoryRecycling = false;
        /// <summary>
        /// Both memory limits are written only when lbConfigureMemoryRecycling is true and the
        /// limit itself is positive.
        /// </summary>
        private long lnMaxVirtualMemory = 500;
        private long lnMaxUsedMemory = 192;
        /// <summary>
        /// Among the Configure flags, this is the only one on by default. As a result, IdleTimeout
        /// 20 is written on every run unless individual settings are ignored.
        /// </summary>
        private bool lbConfigureIdleTimeoutSetting = true;
        private int lnWorkerProcessIdleTimeToShutDown = 20;
        private bool lbConfigureRequestQueueLimit = false;
        private int lnRequestQueueLimit = 1000;
        /// <summary>
        /// Not gated by any flag: any positive value, including this default of 1, is written as
        /// MaxProcesses.
        /// </summary>
        private int lnMaxWorkerProcesses = 1;
        /// <summary>
        /// The health flags below are all off by default, so their paired values are not written
        /// unless a flag is switched on.
        /// </summary>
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
        /// Only stored and returned through ExcludeItemExecution here.
        /// </summary>
        private bool lbExcludeItemExecution = false;
        /// <summary>
        /// Must be one of the six strings accepted by the ExecutionBehavior setter. Execute
        /// compares it by exact string equality.
        /// </summary>
        private string ltExecutionBehavior = "Create if not exists else update settings";
        /// <summary>
        /// These flags are applied by default even when every individual setting is left alone,
        /// because PropertySettings is applied after the individual settings.
        /// </summary>
        private string ltPropertyData = "[=][AppPoolAutoStart=true][PingingEnabled=true][RapidFailProtection=true]";
        /// <summary>
        /// False by default, so both the individual settings and the PropertySettings entries are
        /// written.
        /// </summary>
        private bool lbIgnoreIndividualSettings = false;

        /// <summary>
        /// The task ID goes through the overridable TaskID setter.
        /// </summary>
        public WebServerTask_CreateAppPool(string _taskID)
        {
            this.TaskID = _taskID;
        }
        /// <summary>
        /// Hidden from the property grid. The value lives in lbExcludeItemExecution.
        /// </summary>
        [Browsable(false), Category("Others")]
        public override bool ExcludeItemExecution
        {
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }

        /// <summary>
        /// Read-only and always true, with no setter to turn it off.
        /// </summary>
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager"), Browsable(false), Category("Others")]
        public override bool PropertiesViewCompatibleWithIM
        {
            get { return true; }
        }

        [Browsable(false), Category("Others")]
        public override string TaskTypePrefixForUIDisplay
        {
            get
            {
                // A fixed label, the same for every instance of this task.
                return "Add Application Pool";
            }
        }

        /// <summary>
        /// Gives the numeric value of WebServerTasks.CreateAppPool, or 0 if the conversion throws.
        /// </summary>
        [Browsable(false), Category("Others")]
        public override int TaskTypeIdentifier
        {
            get
            {
                try
                {
                    // Convert.ToInt32 reads the enum member through IConvertible and returns its
                    // underlying number.
                    return Convert.ToInt32(WebServerTasks.CreateAppPool);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
        [Browsable(false), Category("Others")]
        public WebServerTasks TaskType
        {
            get
            {
                // Returns the enum member itself, while TaskTypeIdentifier returns its number.
                return WebServerTasks.CreateAppPool;
            }
        }
        [Browsable(false), Category("Others")]
        public override string TaskID
        {
            get
            {
                return ltTaskID;
            }
            // Plain storage with no check, so null or empty IDs are kept as given.
            set
            {
                ltTaskID = value;
            }
        }
        [Browsable(false), Category("Others")]
        public override string TaskDescription
        {
            get
            {
                // Read-only and derived from the pool name, so renaming the pool changes the
                // description at once.
                return this.ApplicationPoolID;
            }
        }
        [Browsable(false), Category("Others")]
        public override int ExecutionOrder
        {
            get { return lnExecutionOrder; }
            set { lnExecutionOrder = value; }
        }

        /// <summary>
        /// The name is stored with any surrounding spaces. For example, " Pool1 " is kept as typed.
        /// </summary>
        [Category("Application Pool"), Description("Application Pool ID/Name")]
        public string ApplicationPoolID
        {
            get
            {
                return ltAppPoolName;
            }
            // A blank name is ignored and the previous name is kept, so the pool name is never
            // empty after construction. A null value throws, because Trim is called on it.
            set
            {
                if (value.Trim().Length > 0)
                    ltAppPoolName = value;
            }
        }

        /// <summary>
        /// When Identity is empty, CreateAppPool writes type 3. The account fields named in this
        /// description can then be set only through the PropertySettings entries, which are applied
        /// afterwards.
        /// </summary>
        [Category("Identity"), Description("Set Application Identity to a predefined system account; If identity is Configurable then define following 3 parameters in PropertySettings: AppPoolIdentityType, WAMUserName, WAMUserPass e.g. [=][AppPoolIdentityType=3][WAMUserName=IWAM_UserName][WAMUserPass=IWAM_Password]"), TypeConverterAttribute(typeof(IISAppPoolIdentity))]
        public string Identity
        {
            get
            {
                return ltIdentity;
            }
            // Only the three named system accounts are accepted, in any letter case and with
            // surrounding spaces. Any other value stores "", and a null value throws. The value is
            // stored untrimmed, while CreateAppPool and UpdateAppPool compare it exactly. So "
            // local service" is kept here but matches none of their cases.
            set
            {
                // For example, "network SERVICE" passes this check and is stored as typed. Because
                // CreateAppPool and UpdateAppPool compare against "Network Service" exactly,
                // create writes type 3 for it and update writes no identity.
                if (value.Trim().ToLower() == "Local Service".ToLower() ||
                    value.Trim().ToLower() == "Local System".ToLower() ||
                    value.Trim().ToLower() == "Network Service".ToLower())
                {
                    ltIdentity = value;
                }
                else
                    ltIdentity = "";
            }
        }

        /// <summary>
        /// Unlike the Configure flags, this flag is itself written to AppPoolRecycleTime on every
        /// run, true or false, unless individual settings are ignored.
        /// </summary>
        [Category("Recycling"), Description("Enable recyling worker processes by time")]
        public bool EnableRecyclingByTime
        {
            get
            {
                return lbRecycleWorkerProcessByTime;
            }
            set
            {
                lbRecycleWorkerProcessByTime = value;
            }
        }

        /// <summary>
        /// The value is in minutes. The default of 1740 is 29 hours.
        /// </summary>
        [Category("Recycling"), Description("Number of minutes to elapse before the worker process is recycled.  This property value would be configured only if EnableRecyclingByTime property is set to True")]
        public int TimeToRecycleWorkerProcess
        {
            get
            {
                return lnRecycleWorkerProcessTime;
            }
            // No range check. The value is passed unchanged as PeriodicRestartTime while recycling
            // by time is on.
            set
            {
                lnRecycleWorkerProcessTime = value;
            }
        }

        /// <summary>
        /// Also written on every run, as AppPoolRecycleRequests. Left false by default, it causes
        /// PeriodicRestartRequests 0 to be sent.
        /// </summary>
        [Category("Recycling"), Description("Enable recyling worker processes by no. of requests")]
        public bool EnableRecyclingByRequests
        {
            get
            {
                return lbRecycleWorkerProcessByRequest;
            }
            set
            {
                lbRecycleWorkerProcessByRequest = value;
            }
        }

        [Category("Recycling"), Description("Number of requests to be processed before the worker process is recycled. This property value would be configured only if EnableRecyclingByRequests property is set to True")]
        public int RequestsToRecycleWorkerProcess
        {
            get
            {
                return lnRecycleWorkerProcessRequests;
            }
            // No range check. Any value, including 0 or a negative number, goes to
            // PeriodicRestartRequests while the flag is on.
            set
            {
                lnRecycleWorkerProcessRequests = value;
            }
        }

        /// <summary>
        /// When this is false, nothing about memory is written. Memory recycling already enabled on
        /// an existing pool therefore stays as it was, because the recycle flags are only ever
        /// written as true.
        /// </summary>
        [Category("Recycling"), Description("Enable recyling worker processes based on maximum memory consumption")]
        public bool ConfigureMemoryRecycling
        {
            get
            {
                return lbConfigureMemoryRecycling;
            }
            set
            {
                lbConfigureMemoryRecycling = value;
            }
        }

        /// <summary>
        /// The value is in MB and is multiplied by 1024 when written. For example, 500 becomes
        /// 512000.
        /// </summary>
        [Category("Recycling"), Description("Maximum Virtual Memory (MB) to consume before the worker process is recycled. This property value would be configured only if ConfigureMemoryRecycling property is set to True")]
        public long MaxVirtualMemory
        {
            get
            {
                return lnMaxVirtualMemory;
            }
            set
            {
                lnMaxVirtualMemory = value;
            }
        }

        /// <summary>
        /// The value is in MB and is multiplied by 1024 when written. For example, 192 becomes
        /// 196608.
        /// </summary>
        [Category("Recycling"), Description("Maximum Used Memory (MB) before the worker process is recycled. This property value would be configured only if ConfigureMemoryRecycling property is set to True")]
        public long MaxUsedMemory
        {
            get
            {
                return lnMaxUsedMemory;
            }
            set
            {
                lnMaxUsedMemory = value;
            }
        }

        /// <summary>
        /// Switching this off does not disable pinging, because the default PropertySettings string
        /// carries PingingEnabled=true and is applied anyway. This flag only decides whether
        /// PingInterval is written.
        /// </summary>
        [Category("Health"), Description("Enable Pinging and ping worker process as per frequency defined with PingFrequency property")]
        public bool ConfigurePingFrequency
        {
            get
            {
                return lbConfigurePingInterval;
            }
            set
            {
                lbConfigurePingInterval = value;
            }
        }

        [Category("Health"), Description("Frequency in seconds to ping worker process. This property value would be configured only if ConfigurePingFrequency property is set to True")]
        public long PingFrequency
        {
            get
            {
                return lnPingInterval;
            }
            // Seconds, passed unchanged as PingInterval, with no range check.
            set
            {
                lnPingInterval = value;
            }
        }

        /// <summary>
        /// The default PropertySettings string already carries RapidFailProtection=true. This flag
        /// only decides whether the crash count and the interval are written.
        /// </summary>
        [Category("Health"), Description("Enable Rapid Fall Protection and disable application pool if there are certain number of worker process failures as settings defined with RapidFallProtectionFailures & RapidFallProtectionTimePeriod properties")]
        public bool ConfigureRapidFallProtection
        {
            get
            {
                return lbConfigureRapidFallProtection;
            }
            set
            {
                lbConfigureRapidFallProtection = value;
            }
        }

        /// <summary>
        /// The failure count and the time period are written together, as
        /// RapidFailProtectionMaxCrashes and RapidFailProtectionInterval, or neither is written.
        /// </summary>
        [Category("Health"), Description("Max. worker process failures before application pool is disabled. This property value would be configured only if ConfigureRapidFallProtection property is set to True")]
        public long RapidFallProtectionFailures
        {
            get
            {
                return lnRapidFailProtectionMaxCrashes;
            }
            set
            {
                lnRapidFailProtectionMaxCrashes = value;
            }
        }

        [Category("Health"), Description("Max. time period in minutes before application pool is disabled. This property value would be configured only if ConfigureRapidFallProtection property is set to True")]
        public long RapidFallProtectionTimePeriod
        {
            get
            {
                return lnRapidFailProtectionInterval;
            }
            set
            {
                lnRapidFailProtectionInterval = value;
            }
        }

        /// <summary>
        /// The 90-second defaults for the shutdown and startup limits take effect only after their
        /// flags are set.
        /// </summary>
        [Category("Health"), Description("Configure time limit to shut down worker process as per setting defined with ShutdownTimeLimit property")]
        public bool ConfigureShutdownTimeLimit
        {
            get
            {
                return lbConfigureShutdownTimeLimit;
            }
            set
            {
                lbConfigureShutdownTimeLimit = value;
            }
        }

        [Category("Health"), Description("Time limit in seconds to shut down worker process. This property value would be configured only if ConfigureShutdownTimeLimit property is set to True")]
        public long ShutdownTimeLimit
        {
            get
            {
                return lnShutdownTimeLimit;
            }
            set
            {
                lnShutdownTimeLimit = value;
            }
        }

        [Category("Health"), Description("Configure time limit to start up worker process as per setting defined with StartupTimeLimit property")]
        public bool ConfigureStartupTimeLimit
        {
            get
            {
                return lbConfigureStartupTimeLimit;
            }
            set
            {
                lbConfigureStartupTimeLimit = value;
            }
        }

        [Category("Health"), Description("Time limit in seconds to start up worker process. This property value would be configured only if ConfigureStartupTimeLimit property is set to True")]
        public long StartupTimeLimit
        {
            get
            {
                return lnStartupTimeLimit;
            }
            set
            {
                lnStartupTimeLimit = value;
            }
        }

        [Category("Performance"), Description("Configure Idle Timeout setting to shut down worker process")]
        public bool ConfigureShutDownIdleTime
        {
            get
            {
                return lbConfigureIdleTimeoutSetting;
            }
            set
            {
                lbConfigureIdleTimeoutSetting = value;
            }
        }

        /// <summary>
        /// No range check. The value goes unchanged to IdleTimeout while ConfigureShutDownIdleTime
        /// is true.
        /// </summary>
        [Category("Performance"), Description("Idle time in minutes after that worker processes will be shut down. This property value would be configured only if ConfigureShutDownIdleTime property is set to True")]
        public int IdleTimeBeforeShutDown
        {
            get
            {
                return lnWorkerProcessIdleTimeToShutDown;
            }
            set
            {
                lnWorkerProcessIdleTimeToShutDown = value;
            }
        }

        /// <summary>
        /// Off by default, so AppPoolQueueLength is written from here only after this flag is
        /// switched on. The description's PropertySettings example sets the same property to 65535
        /// instead.
        /// </summary>
        [Category("Performance"), Description("Configure limit of kernel request queue to recycle worker process")]
        public bool ConfigureRequestQueueLimit
        {
            get
            {
                return lbConfigureRequestQueueLimit;
            }
            set
            {
                lbConfigureRequestQueueLimit = value;
            }
        }

        [Category("Performance"), Description("No. of requests to limit the kernel request queue. This property value would be configured only if ConfigureRequestQueueLimit property is set to True")]
        public int RequestQueueLimit
        {
            get
            {
                return lnRequestQueueLimit;
            }
            set
            {
                lnRequestQueueLimit = value;
            }
        }

        /// <summary>
        /// The value is written only when it is greater than 0. 0 or a negative number leaves
        /// MaxProcesses unchanged.
        /// </summary>
        [Category("Performance"), Description("Web garden max. no. of worker processes")]
        public int MaxWorkerProcesses
        {
            get
            {
                return lnMaxWorkerProcesses;
            }
            set
            {
                lnMaxWorkerProcesses = value;
            }
        }

        /// <summary>
        /// Execute compares against the same literal strings. If the spelling changes in one place
        /// but not the other, Execute matches no branch and returns true without doing anything.
        /// </summary>
        [Category("Advance Settings"), Description("Define execution behavior or pre-condition for the task"), TypeConverterAttribute(typeof(ServerTasks_CommandBehavior))]
        public string ExecutionBehavior
        {
            get
            {
                return ltExecutionBehavior;
            }
            // Values outside the listed set are silently ignored, and the previous behaviour is
            // kept.
            set
            {
                // Matching is exact and case-sensitive. "update if exists", or a value with a
                // trailing space, falls through unchanged, and null matches no case and does not
                // throw.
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
                }
            }
        }

        /// <summary>
        /// A null value is stored, but CreateAppPool and UpdateAppPool call Trim on it, which
        /// throws, and their catch blocks then return false. In CreateAppPool this happens after
        /// the empty pool has already been committed. An empty or all-space string skips the
        /// settings helper entirely.
        /// </summary>
        [Category("Advance Settings"), Description(PropertySettingDesc)]
        public string PropertySettings
        {
            get
            {
                return ltPropertyData;
            }
            // The first three characters set the syntax: opening bracket, separator, closing
            // bracket. Examples are "[=]" and "(,)". The string is applied after the individual
            // settings, so its entries win where both set the same property.
            set
            {
                ltPropertyData = value;
            }
        }

        /// <summary>
        /// When true, none of the identity, recycling, performance or health properties are
        /// written. A pool made by CreateAppPool then receives only what PropertySettings gives it.
        /// </summary>
        [Category("Advance Settings"), Description(PropertySettingDescA)]
        public bool IgnoreIndividualSettings
        {
            get
            {
                return lbIgnoreIndividualSettings;
            }
            set
            {
                lbIgnoreIndividualSettings = value;
            }
        }

        /// <summary>
        /// Adding an error to the list does not change the return value. It is false only if the
        /// check itself throws.
        /// </summary>
        public override bool ValidateForInstallation(ref System.Collections.Generic.List<CompilationException> _exceptionList)
        {
            bool llRetVal = true;

            try
            {
                if (this.ApplicationPoolID.Length == 0)
                {
                    _exceptionList.Add(new CompilationException("Error: Application Pool Id not provided for Server Task", false));
                }
            }
            catch
            {
                llRetVal = false;
            }

            return llRetVal;
        }

        /// <summary>
        /// The pool is always looked up on the local IIS server. Only the "Create…" and "Update if
        /// exists" behaviours are acted on here, and the remaining behaviours return true.
        /// </summary>
        public override bool Execute(System.Collections.Hashtable _data, out Exception _exception)
        {
            // Stays true when no behaviour branch matches. It changes only in the catch, because
            // every matched branch returns directly.
            bool llRetVal = true;
            System.DirectoryServices.DirectoryEntry config = null;

            _exception = null;
            try
            {
                // A null result is taken to mean the pool does not exist, and that choice decides
                // between create and update below.
                config = ZHelperRoutines.FindAppPool(ZHelperRoutines.ZP_IIS_LOCALHOST, ApplicationPoolID);

                if (ExecutionBehavior == "Create if not exists")
                {
                    if (config == null)
                        return this.CreateAppPool(_data, out _exception);
                    else
                        return true;
                }
                else if (ExecutionBehavior == "Create if not exists else update settings")
                {
                    if (config == null)
                        return this.CreateAppPool(_data, out _exception);
                    else
                    {
                       // The found entry is handed over by ref. UpdateAppPool writes its settings
                       // to that entry and commits it.
                       return this.UpdateAppPool(ref config, _data, out _exception);
                        
                    }
                }
                else if (ExecutionBehavior == "Update if exists")
                {
                    // This branch logs the error but leaves _exception null, so callers see only
                    // the false result.
                    if (config == null)
                    {
                        ZHelperRoutines.LogException(new Exception("Failed to locate & configure Application Pool: " + this.ApplicationPoolID));
                        return false;
                    }
                    else
                    {
                        return this.UpdateAppPool(ref config, _data, out _exception);
                    }
                }
            }
            catch (Exception ex)
            {
                // CreateAppPool and UpdateAppPool catch their own exceptions, so failures that
                // reach this catch come from the FindAppPool lookup.
                _exception = ex;
                llRetVal = false;
            }
            finally
            {
                config = null;
            }
            return llRetVal;
        }

        /// <summary>
        /// Execute calls this only when the lookup found no pool with this name.
        /// </summary>
        private bool CreateAppPool(System.Collections.Hashtable _data, out Exception _exception)
        {
            string ltRootPath = "";
            Boolean lbLoggingEnabled = false;

            string ServerName = ZHelperRoutines.ZP_IIS_LOCALHOST;
            string ltAppPoolsPath = "";
            System.DirectoryServices.DirectoryEntry newAppPool = null;
            System.DirectoryServices.DirectoryEntry AppPoolsBase = null;

            _exception = null;
            try
            {
                // Logging stays off when _data is null or lacks the key. A stored value that is
                // not a Boolean makes the cast throw, and the catch then returns false without
                // logging, because the flag is still false at that point.
                if (_data != null)
                {
                    if (_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                    {
                        lbLoggingEnabled = (Boolean)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];
                    }
                }
                ltRootPath = "IIS://$$$/W3SVC".Replace("$$$", ServerName);
                
                ltAppPoolsPath = ltRootPath + "/AppPools";

                // Without the AppPools container there is nowhere to add the pool. This returns
                // false with _exception still null.
                if (System.DirectoryServices.DirectoryEntry.Exists(ltAppPoolsPath) == false)
                {
                    if (lbLoggingEnabled == true)
                    {
                        ZHelperRoutines.LogException(new Exception("Failed to create Application Pool: '" + this.ApplicationPoolID + "' becasue the App Pools collection does not exists."));
                    }
                    return false;
                }
                
                AppPoolsBase = new DirectoryEntry(ltAppPoolsPath);
                // RefreshCache loads the container's property cache from the server before the
                // child is added.
                AppPoolsBase.RefreshCache();

                // The name is trimmed here, but the lookup in Execute used the untrimmed
                // ApplicationPoolID.
                newAppPool = AppPoolsBase.Children.Add(this.ApplicationPoolID.Trim(), "IIsApplicationPool");
                // The first commit creates the pool before any of its properties are set.
                newAppPool.CommitChanges();

                if (newAppPool == null)
                {
                    _exception = new Exception("Failed to create Application Pool '" + this.ApplicationPoolID + "'.");
                    if (lbLoggingEnabled == true)
                    {
                        ZHelperRoutines.LogException(_exception);
                    }
                    return false;
                }
                // Every property from here to the second commit is staged on newAppPool. If any
                // step throws, the catch returns false, but the pool created by the first commit
                // remains.
                if (this.IgnoreIndividualSettings == false)
                {

                    // Identity maps to the identity type as follows: Local System is 0, Local
                    // Service is 1, Network Service is 2. An empty Identity gives 3, the
                    // configurable type, whose account comes from PropertySettings.
                    int lnDefaultIdentityType = 3;
                    if (this.Identity == "Local Service")
                        lnDefaultIdentityType = 1;
                    else if (this.Identity == "Local System")
                        lnDefaultIdentityType = 0;
                    else if (this.Identity == "Network Service")
                        lnDefaultIdentityType = 2;
                    ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "AppPoolIdentityType", lnDefaultIdentityType, true);

                    // The flag and the restart value are both written. When recycling is off, a
                    // time of 0 is written, so the pool does not recycle by time.
                    ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "AppPoolRecycleTime", EnableRecyclingByTime, true);
                    if (EnableRecyclingByTime == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "PeriodicRestartTime", TimeToRecycleWorkerProcess, true);
                    }
                    else
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "PeriodicRestartTime", 0, true);
                    }
                    ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "AppPoolRecycleRequests", EnableRecyclingByRequests, true);
                    // Same pattern as recycling by time: the flag is written, and a false flag
                    // sends a request count of 0.
                    if (EnableRecyclingByRequests == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "PeriodicRestartRequests", RequestsToRecycleWorkerProcess, true);
                    }
                    else
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "PeriodicRestartRequests", 0, true);
                    }

                    if (MaxWorkerProcesses > 0)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "MaxProcesses", MaxWorkerProcesses, true);
                    }
                    // Each remaining block writes its value only when its Configure flag is true.
                    // A false flag writes nothing and leaves the new pool's own value in place.
                    if (this.ConfigureShutDownIdleTime == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "IdleTimeout", IdleTimeBeforeShutDown, true);
                    }
                    if (this.ConfigureRequestQueueLimit == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "AppPoolQueueLength", RequestQueueLimit, true);
                    }
                    if (this.ConfigureMemoryRecycling == true)
                    {
                        // Each memory limit is set only if it is positive. A limit of 0 leaves
                        // that recycling type unconfigured, even when ConfigureMemoryRecycling is
                        // on.
                        if (this.MaxVirtualMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "AppPoolRecycleMemory", true, true);

                            // The product is computed as a long, the same type as the field.
                            ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "PeriodicRestartMemory", MaxVirtualMemory * 1024, true);
                        }
                        if (this.MaxUsedMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "AppPoolRecyclePrivateMemory", true, true);

                            ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "PeriodicRestartPrivateMemory", MaxUsedMemory * 1024, true);
                        }
                    }
                    if (this.ConfigurePingFrequency == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "PingInterval", PingFrequency, true);
                    }
                    if (this.ConfigureRapidFallProtection == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "RapidFailProtectionMaxCrashes", RapidFallProtectionFailures, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "RapidFailProtectionInterval", RapidFallProtectionTimePeriod, true);
                    }
                    if (this.ConfigureShutdownTimeLimit == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "ShutdownTimeLimit", ShutdownTimeLimit, true);
                    }
                    if (this.ConfigureStartupTimeLimit == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(newAppPool, "StartupTimeLimit", StartupTimeLimit, true);
                    }
                }
                // _exception may be set by this call, yet the method still commits and returns
                // true.
                if (this.PropertySettings.Trim().Length > 0)
                {
                    ZHelperRoutines.DirectoryEntry_UpdateSettings(newAppPool, this.PropertySettings, out _exception);
                }
                // The second commit is needed to persist the properties set after creation.
                newAppPool.CommitChanges();
                // The child entry and then the container are disposed after the final commit, once
                // the saved changes no longer need them.
                newAppPool.Dispose();
                AppPoolsBase.Dispose();
                return true;
            }
            catch (Exception e)
            {
                // This assignment replaces any exception the settings helper had already set.
                _exception = e;
                if (lbLoggingEnabled == true)
                {
                    ZHelperRoutines.LogException(_exception);
                }
                return false;
            }
            finally
            {
                newAppPool = null;
                AppPoolsBase = null;
            }
        }

        /// <summary>
        /// Same steps as CreateAppPool, applied to an existing pool. The difference is that an
        /// empty Identity leaves the current identity type unchanged instead of writing 3.
        /// </summary>
        private bool UpdateAppPool(ref System.DirectoryServices.DirectoryEntry _targetAppPool, System.Collections.Hashtable _data, out Exception _exception)
        {
            Boolean lbLoggingEnabled = false;

            _exception = null;
            try
            {
                // Reads the logging flag the same way as CreateAppPool, including the same
                // behaviour when the cast fails.
                if (_data != null)
                {
                    if (_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                    {
                        lbLoggingEnabled = (Boolean)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];
                    }
                }
                if (this.IgnoreIndividualSettings == false)
                {
                    // When Identity is empty, or differs only by case or spaces from these names,
                    // none of these branches writes, and the pool keeps its current identity type.
                    if (this.Identity == "Local Service")
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolIdentityType", 1, true);
                    else if (this.Identity == "Local System")
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolIdentityType", 0, true);
                    else if (this.Identity == "Network Service")
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolIdentityType", 2, true);

                    // The writes below follow CreateAppPool's list in the same order and under the
                    // same flags, so a change to one list needs the same change in the other.
                    ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecycleTime", EnableRecyclingByTime, true);
                    if (EnableRecyclingByTime == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartTime", TimeToRecycleWorkerProcess, true);
                    }
                    else
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartTime", 0, true);
                    }

                    ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecycleRequests", EnableRecyclingByRequests, true);
                    if (EnableRecyclingByRequests == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartRequests", RequestsToRecycleWorkerProcess, true);
                    }
                    else
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartRequests", 0, true);
                    }

                    if (MaxWorkerProcesses > 0)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "MaxProcesses", MaxWorkerProcesses, true);
                    }
                    if (this.ConfigureShutDownIdleTime == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "IdleTimeout", IdleTimeBeforeShutDown, true);
                    }
                    if (this.ConfigureRequestQueueLimit == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolQueueLength", RequestQueueLimit, true);
                    }
                    if (this.ConfigureMemoryRecycling == true)
                    {
                        if (this.MaxVirtualMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecycleMemory", true, true);

                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartMemory", MaxVirtualMemory * 1024, true);
                        }
                        if (this.MaxUsedMemory > 0)
                        {
                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "AppPoolRecyclePrivateMemory", true, true);

                            ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PeriodicRestartPrivateMemory", MaxUsedMemory * 1024, true);
                        }
                    }
                    if (this.ConfigurePingFrequency == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "PingInterval", PingFrequency, true);
                    }
                    if (this.ConfigureRapidFallProtection == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "RapidFailProtectionMaxCrashes", RapidFallProtectionFailures, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "RapidFailProtectionInterval", RapidFallProtectionTimePeriod, true);
                    }
                    if (this.ConfigureShutdownTimeLimit == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "ShutdownTimeLimit", ShutdownTimeLimit, true);
                    }
                    if (this.ConfigureStartupTimeLimit == true)
                    {
                        ZHelperRoutines.DirectoryEntry_SetProperty(_targetAppPool, "StartupTimeLimit", StartupTimeLimit, true);
                    }
                }
                if (this.PropertySettings.Trim().Length > 0)
                {
                    // If the helper sets _exception, the commit below still runs and the method
                    // returns true, as in CreateAppPool.
                    ZHelperRoutines.DirectoryEntry_UpdateSettings(_targetAppPool, this.PropertySettings, out _exception);
                }
                // The properties are written only by this commit. An exception before it leaves
                // the pool unchanged, apart from anything the helper calls may already have
                // committed.
                _targetAppPool.CommitChanges();
                return true;
            }
            catch (Exception e)
            {
                // Logging follows the flag read at the start. An exception thrown before that read
                // leaves the flag false, so nothing is logged.
                _exception = e;
                if (lbLoggingEnabled == true)
                {
                    ZHelperRoutines.LogException(_exception);
                }
                return false;
            }
        }

    }

}
