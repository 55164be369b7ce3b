/*
 * Creates or reconfigures an IIS web site through the ADSI metabase, using
 * System.DirectoryServices DirectoryEntry objects. The settings live in public properties whose
 * component-model attributes group and describe them for a property browser.
 * ValidateForInstallation adds warnings to a shared list before anything runs. Execute looks up
 * the site whose ServerComment equals Description and, depending on ExecutionBehavior, hands off
 * to CreateWebSite or UpdateWebSite. Both write per-property values to the site entry and its ROOT
 * virtual directory unless IgnoreIndividualSettings is set, then apply the PropertySettings
 * string, then commit. Whether failures are logged depends on a flag read from the execution
 * Hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.DirectoryServices;

namespace Meltator
{
    /// <summary>
    /// DefaultProperty names Description, so a property browser focuses the site name first. That
    /// same value is the ServerComment that Execute searches for.
    /// </summary>
    [System.ComponentModel.DefaultProperty("Description")]
    public class WebServerTask_CreateWebSite : ServerTask_Abstract
    {
        /// <summary>
        /// Help text shown for PropertySettings. The string itself is parsed by
        /// ZHelperRoutines.DirectoryEntry_UpdateSettings, not by this class, which only checks
        /// whether the trimmed value is empty.
        /// </summary>
        private const string PropertySettingDesc = "Use this attribute to define configuration of multiple settings. First 3 characters should define the data format followed by actual settings in same format. \nExample 1: \n[=][AllowKeepAlive=TRUE][SecureBindings=:8090:]\nExample 2: \n(,)(AllowKeepAlive,TRUE)(ServerSize,1)";
        /// <summary>
        /// Help text for IgnoreIndividualSettings. When it is true, CreateWebSite and UpdateWebSite
        /// skip their whole block of per-property writes and apply only the PropertySettings
        /// string.
        /// </summary>
        private const string PropertySettingDescA = "False: Configure Web Site as per settings defined against individual property as well as multiple settings defined in PropertySettings property; True: Configure Web Site only for settings defined in PropertySettings property and ignore individual settings";

        /// <summary>
        /// Backing field for ExecutionOrder. It starts at 0 and nothing in this class's own create
        /// or update logic reads it.
        /// </summary>
        private int lnExecutionOrder = 0;

        private string ltTaskID = "";
        /// <summary>
        /// Default name of a new task. Because Execute matches on ServerComment, an unchanged task
        /// targets an existing site with this name rather than creating a new one.
        /// </summary>
        private string ltSiteDesc = "Default Web Site";
        private string ltIPAddress = "";
        /// <summary>
        /// Defaults to 80. ValidateForInstallation warns when any site not named "default web site"
        /// keeps this port.
        /// </summary>
        private int lnTCPPort = 80;
        /// <summary>
        /// Written unchanged to the site-level ConnectionTimeout metabase property in both the
        /// create and update paths.
        /// </summary>
        private long ltConnectionTimeout = 120;
        private bool lbHTTPKeepAlive = true;
        private bool lbEnableLogging = false;
        /// <summary>
        /// Empty by default. CreateWebSite passes the trimmed value to CreateNewSite as the home
        /// directory. UpdateWebSite writes it to the ROOT Path only when the trimmed value is
        /// non-empty.
        /// </summary>
        private string ltHomeDirLocalPath = "";
        private bool lbScriptSourceAccess = false;
        private bool lbReadAccess = true;
        private bool lbWriteAccess = false;
        private bool lbDirBrowsing = false;
        private bool lbLogVisits = true;
        private bool lbIndexThisResource = true;
        private string ltAppPoolName = "DefaultAppPool";
        private bool lbIntegratedWindowsAuthentication = true;
        private bool lbAllowAnonymousAccess = false;
        /// <summary>
        /// The default is non-empty, so both create and update apply these settings through
        /// DirectoryEntry_UpdateSettings after the individual settings. Clearing it to blank skips
        /// that step.
        /// </summary>
        private string ltPropertyData = "[=][AuthBasic=False][AccessScript=True]";
        private bool lbExcludeItemExecution = false;
        private bool lbIgnoreIndividualSettings = false; 
        private string ltAppName = "Default Application";
        /// <summary>
        /// The ApplicationProtection setter keeps this field at Low, Medium or High, ignoring case
        /// and surrounding spaces. Any other text is replaced with "Medium".
        /// </summary>
        private string ltAppProtection = "Medium";
        private bool lbEnableSessionState = true;
        private int lnSessionTimeout = 20;
        private bool lbEnableBuffering = true;
        private bool lbEnableParentPaths = true;
        private int ltASPScriptTimeout = 90;
        private bool lbEnableDefaultDocument = true;
        /// <summary>
        /// A single comma-separated string, written unchanged as DefaultDoc on the ROOT virtual
        /// directory.
        /// </summary>
        private string ltDefaultDocuments = "Default.htm,Default.aspx";
        private string ltASPDotNetVersion = "";
        /// <summary>
        /// Must be one of the six texts accepted by the ExecutionBehavior setter. The default
        /// creates the site when it is missing and updates it when it is present.
        /// </summary>
        private string ltExecutionBehavior = "Create if not exists else update settings";

        /// <summary>
        /// Only the task ID is set here; every site setting keeps its field initializer until a
        /// property setter changes it.
        /// </summary>
        public WebServerTask_CreateWebSite(string _taskID)
        {
            TaskID = _taskID;
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("Others")]
        public override bool ExcludeItemExecution
        {
            // Stored and returned as is; neither Execute nor validation in this class consults it.
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager"), System.ComponentModel.Category("Others")]
        public override bool PropertiesViewCompatibleWithIM
        {
            // Always true, regardless of any other setting.
            get { return true; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("Others")]
        public override string TaskTypePrefixForUIDisplay
        {
            get { return "Configure Web Site"; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("Others")]
        public override string TaskDescription
        {
            // Returns the site Description, so the task's displayed text follows the site name.
            get { return this.Description; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("Others")]
        public override int TaskTypeIdentifier
        {
            get
            {
                // Convert.ToInt32 on an enum value yields its underlying number. If the conversion
                // throws, the getter falls through to 0.
                try
                {
                    return Convert.ToInt32(WebServerTasks.CreateWebSite);
                }
                catch (Exception) { }
                return 0;
            }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("Others")]
        public WebServerTasks TaskType
        {
            // Typed form of the same enum value that TaskTypeIdentifier converts to an int.
            get { return WebServerTasks.CreateWebSite; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("Others")]
        public override string TaskID
        {
            get { return ltTaskID; }
            set { ltTaskID = value; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("Others")]
        public override int ExecutionOrder
        {
            get { return lnExecutionOrder; }
            set { lnExecutionOrder = value; }
        }

        [System.ComponentModel.Description("Web Site Description"), System.ComponentModel.Category("Web Site")]
        public string Description
        {
            get { return ltSiteDesc; }
            set 
            {
                // Blank or whitespace-only values are ignored and the previous name is kept, so
                // the field cannot be emptied through this setter. A null value throws on Trim.
                if (value.Trim().Length > 0)
                    ltSiteDesc = value;
            }
        }

        [System.ComponentModel.Description("IP Address"), System.ComponentModel.Category("Web Site")]
        public string IPAddress
        {
            get { return ltIPAddress; }
            // Placed in front of the port in the "IP:port:" binding string. It is used at creation
            // and, when the port is positive, during an update.
            set { ltIPAddress = value; }
        }

        [System.ComponentModel.Description("TCP Port"), System.ComponentModel.Category("Web Site")]
        public int TCPPort
        {
            // A value below 1 triggers a warning during create-only validation. UpdateWebSite
            // skips rewriting the bindings for any value that is not positive.
            get { return lnTCPPort; }
            set { lnTCPPort = value; }
        }

        [System.ComponentModel.Description("Connection Timeout in seconds"), System.ComponentModel.Category("Web Site")]
        public long ConnectionTimeout
        {
            // The long value is passed straight to DirectoryEntry_SetProperty with no range check.
            get { return ltConnectionTimeout; }
            set { ltConnectionTimeout = value; }
        }

        [System.ComponentModel.Description("HTTP Keep-Alives Enabled"), System.ComponentModel.Category("Web Site")]
        public bool HTTPKeepAliveEnabled
        {
            // Written as the site-level AllowKeepAlive property.
            get { return lbHTTPKeepAlive; }
            set { lbHTTPKeepAlive = value; }
        }
       
        [System.ComponentModel.Description("Enable/Disable logging for the Web Site. The log file format will be set to 'W3C Extended Log File Format'"), System.ComponentModel.Category("Web Site")]
        public bool EnableLogging
        {
            // Mapped to the site-level LogType value: 1 when true and 0 when false. No other
            // logging property is set by this class.
            get { return lbEnableLogging; }
            set { lbEnableLogging = value; }
        }

        [System.ComponentModel.Description("Path of a local directory on target computer"), System.ComponentModel.Category("Home Directory")]
        public string LocalPath
        {
            get { return ltHomeDirLocalPath; }
            set { ltHomeDirLocalPath = value; }
        }

        [System.ComponentModel.Description("Allow Script Source Access"), System.ComponentModel.Category("Home Directory")]
        public bool ScriptSourceAccess
        {
            // Written as AccessSource on the ROOT virtual directory.
            get { return lbScriptSourceAccess; }
            set { lbScriptSourceAccess = value; }
        }

        [System.ComponentModel.Description("Allow Read Access"), System.ComponentModel.Category("Home Directory")]
        public bool ReadAccess
        {
            // Written as AccessRead. Setting it to false produces a warning during create-only
            // validation.
            get { return lbReadAccess; }
            set { lbReadAccess = value; }
        }

        [System.ComponentModel.Description("Allow Write Access"), System.ComponentModel.Category("Home Directory")]
        public bool WriteAccess
        {
            // Written as AccessWrite on the ROOT virtual directory.
            get { return lbWriteAccess; }
            set { lbWriteAccess = value; }
        }

        [System.ComponentModel.Description("Enable Directory Browsing"), System.ComponentModel.Category("Home Directory")]
        public bool DirectoryBrowsing
        {
            // Written as EnableDirBrowsing on the ROOT virtual directory.
            get { return lbDirBrowsing; }
            set { lbDirBrowsing = value; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Enable Log Visits"), System.ComponentModel.Category("Home Directory")]
        public bool LogVisits
        {
            // Hidden from the browser, and not written by either CreateWebSite or UpdateWebSite.
            get { return lbLogVisits; }
            set { lbLogVisits = value; }
        }

        [System.ComponentModel.Description("Index This Resource"), System.ComponentModel.Category("Home Directory")]
        public bool IndexThisResource
        {
            // Written as ContentIndexed on the ROOT virtual directory.
            get { return lbIndexThisResource; }
            set { lbIndexThisResource = value; }
        }

        [System.ComponentModel.Description("Application Pool"), System.ComponentModel.Category("Home Directory")]
        public string ApplicationPool
        {
            // Written as AppPoolId only when the trimmed value is non-empty. A blank value leaves
            // the virtual directory's existing pool setting as it is.
            get { return ltAppPoolName; }
            set { ltAppPoolName = value; }
        }

        [System.ComponentModel.Description("Allow Anonymous Access"), System.ComponentModel.Category("Directory Secutiry")]
        public bool AnonymousAccess
        {
            // Written as AuthAnonymous. If both this and IntegratedWindowsAuthentication are
            // false, create-only validation warns that no access level is defined.
            get { return lbAllowAnonymousAccess; }
            set { lbAllowAnonymousAccess = value; }
        }

        [System.ComponentModel.Description("Integrated Windows Authentication"), System.ComponentModel.Category("Directory Secutiry")]
        public bool IntegratedWindowsAuthentication
        {
            // Written as AuthNTLM on the ROOT virtual directory.
            get { return lbIntegratedWindowsAuthentication; }
            set { lbIntegratedWindowsAuthentication = value; }
        }

        [System.ComponentModel.Description(PropertySettingDesc), System.ComponentModel.Category("Advance Settings")]
        public string PropertySettings
        {
            // Applied after the individual settings in both the create and update paths, and
            // skipped when the trimmed value is empty.
            get { return ltPropertyData; }
            set { ltPropertyData = value; }
        }

        [System.ComponentModel.Description(PropertySettingDescA), System.ComponentModel.Category("Advance Settings")]
        public bool IgnoreIndividualSettings
        {
            // When true, even bindings, the home path and the application name are left untouched
            // in the update path. Only PropertySettings is applied.
            get { return lbIgnoreIndividualSettings; }
            set { lbIgnoreIndividualSettings = value; }
        }

        [System.ComponentModel.Description("Application Name"), System.ComponentModel.Category("Application Settings")]
        public string ApplicationName
        {
            // When blank, creation writes "Default Application" as AppFriendlyName. An update with
            // a blank name leaves the existing friendly name unchanged.
            get { return ltAppName; }
            set { ltAppName = value; }
        }
        
        //declare value only within string data types; for validation use default enum value 
        [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Set application protection level if desired otherwise leave blank for setting as of IIS default"), System.ComponentModel.Category("Application Settings"),
        System.ComponentModel.TypeConverter(typeof(IISAppProtectionLevels))]
        public string ApplicationProtection
        {
            get { return ltAppProtection; }
            set 
            {
                // Matching trims and lowercases the value, but the original text is stored, so "
                // High " is kept with its spaces. Any other text, including an empty string,
                // becomes "Medium", which the create and update paths map to AppIsolated "2". A
                // null value throws.
                if (value.Trim().ToLower() == "low" || value.Trim().ToLower() == "medium" || value.Trim().ToLower() == "high")
                    ltAppProtection = value;
                else
                    ltAppProtection = "Medium";
            }
        }

        //declare value only within string data types; for validation use default enum value 
        [System.ComponentModel.Description("Define execution behavior or pre-condition for the task"), System.ComponentModel.Category("Advance Settings"), System.ComponentModel.TypeConverter(typeof(ServerTasks_CommandBehavior))]
        public string ExecutionBehavior
        {
            get { return ltExecutionBehavior; }
            set 
            {
                // Matching is exact and case-sensitive. Any other text, such as "update if exists"
                // in lowercase, is silently ignored and the previous behavior is kept.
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

        [System.ComponentModel.Description("Flag to Enable/Disable Session State"), System.ComponentModel.Category("Application Settings")]
        public bool EnableSessionState
        {
            // Written as AspAllowSessionState on the ROOT virtual directory.
            get { return lbEnableSessionState; }
            set { lbEnableSessionState = value; }
        }

        [System.ComponentModel.Description("Session Timeout in minutes"), System.ComponentModel.Category("Application Settings")]
        public int SessionTimeout
        {
            // The value is in minutes and is written as AspSessionTimeout with no range check.
            get { return lnSessionTimeout; }
            set { lnSessionTimeout = value; }
        }

        [System.ComponentModel.Description("Flag to Enable/Disable Buffering"), System.ComponentModel.Category("Application Settings")]
        public bool EnableBuffering
        {
            // Written as AspBufferingOn on the ROOT virtual directory.
            get { return lbEnableBuffering; }
            set { lbEnableBuffering = value; }
        }
        [System.ComponentModel.Description("Flag to Enable/Disable parent paths"), System.ComponentModel.Category("Application Settings")]
        public bool EnableParentPaths
        {
            // Written as AspEnableParentPaths on the ROOT virtual directory.
            get { return lbEnableParentPaths; }
            set { lbEnableParentPaths = value; }
        }

        [System.ComponentModel.Description("ASP Script Timeout in seconds"), System.ComponentModel.Category("Application Settings")]
        public int ASPScriptTimeout
        {
            // The value is in seconds and is written as AspScriptTimeout.
            get { return ltASPScriptTimeout; }
            set { ltASPScriptTimeout = value; }
        }

        [System.ComponentModel.Description("Flag to Enable/Disable default documents"), System.ComponentModel.Category("Documents")]
        public bool EnableDefaultDocument
        {
            // Written as EnableDefaultDoc; the list in DefaultDocuments is written whatever this
            // flag says.
            get { return lbEnableDefaultDocument; }
            set { lbEnableDefaultDocument = value; }
        }

        [System.ComponentModel.Description("List of default documents seperated by comma"), System.ComponentModel.Category("Documents")]
        public string DefaultDocuments
        {
            // No splitting or validation is done; the string is stored as DefaultDoc exactly as
            // entered.
            get { return ltDefaultDocuments; }
            set { ltDefaultDocuments = value; }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Description("ASP.Net Full Version Name e.g. 1.1.4322 or 2.0.50727. The version no. if entered must match with the ASP.Net version installed on the target machine."), System.ComponentModel.Category("ASP.Net Settings")]
        public string Version
        {
            // Hidden, and not written by either the create or the update path.
            get { return ltASPDotNetVersion; }
            set { ltASPDotNetVersion = value; }
        }

        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            // Findings are appended to the caller's list: the Description check as an error
            // (second argument false) and the others as warnings (true). The method returns false
            // only if an exception interrupts the checks.
            bool lbResult = true;
            try
            {
                if (Description.Length == 0)
                    _exceptionList.Add(new CompilationException("Error: Web Site description/name not provided for Server Task", false));

                // Only "Create if not exists" gets the full set of checks. Both update-capable
                // behaviors get just the port-80 check, and the delete and "Condition:" behaviors
                // get no checks at all.
                switch (ExecutionBehavior)
                {
                    case "Create if not exists":
                        {
                            if (ApplicationName.Length == 0)
                                _exceptionList.Add(new CompilationException("Warning: Application name not defined for Web Site '" + Description + "'", true));

                            if (TCPPort < 1)
                                _exceptionList.Add(new CompilationException("Warning: TCP Port not assigned to Web Site '" + Description + "'", true));

                            // The name is compared trimmed and lowercased, so "Default Web Site "
                            // on port 80 raises no warning, while a site named "Intranet" on port
                            // 80 does.
                            if ((Description.ToLower().Trim() != "default web site") && (TCPPort == 80))
                                _exceptionList.Add(new CompilationException("Warning: TCP Port 80 is by default assigned to 'Default Web Site'. Port 80 is also assigned to Web Site '" + Description + "'", true));

                            if (LocalPath.Trim().Length == 0)
                                _exceptionList.Add(new CompilationException("Warning: Local directory path not defined for Web Site '" + Description + "'", true));

                            if (ReadAccess == false)
                                _exceptionList.Add(new CompilationException("Warning: Read Access not allowed for Web Site '" + Description + "'", true));

                            // The warning is raised only when both authentication flags are off;
                            // either flag on its own is enough to avoid it.
                            if ((IntegratedWindowsAuthentication == false) && (AnonymousAccess == false))
                                _exceptionList.Add(new CompilationException("Warning: No access level (Anonymous/Integrated) defined for Web Site '" + Description + "'", true));
                        }
                        break;

                    case "Create if not exists else update settings":
                    case "Update if exists":
                        {
                            if ((Description.ToLower().Trim() != "default web site") && (TCPPort == 80))
                                _exceptionList.Add(new CompilationException("Warning: TCP Port 80 is by default assigned to 'Default Web Site'. Port 80 is also assigned to Web Site '" + Description + "'", true));
                        }
                        break;
                }
            }
            catch
            {
                lbResult = false;
            }
            return lbResult;
        }

        public override bool Execute(Hashtable _data, out System.Exception _exception)
        {
            // Starts as true, so a behavior that matches none of the three branches below, such as
            // "Delete if exists" or either "Condition:" text, returns true without touching IIS.
            bool lbResult = true;
            DirectoryEntry deExistingWebSite = null;
            _exception = null;
            try
            {
                //checking/finding whether web with the description provided already exists on the target machine
                deExistingWebSite = ZHelperRoutines.FindWebSite(ZHelperRoutines.ZP_IIS_LOCALHOST, "ServerComment", Description);

                //not continue if optionally only operation is defined to be Create else creates the new website
                if (ExecutionBehavior == "Create if not exists")
                {
                    // With create-only behavior, an existing site is left exactly as it is and the
                    // call still counts as a success.
                    if (deExistingWebSite == null)
                        return CreateWebSite(_data, out _exception);
                    else
                        return true;
                }
                else if (ExecutionBehavior == "Create if not exists else update settings")
                {
                    if (deExistingWebSite == null)
                        return CreateWebSite(_data, out _exception);
                    else
                        return UpdateWebSite(ref deExistingWebSite, _data, out _exception);
                }
                else if (ExecutionBehavior == "Update if exists")
                {
                    // With update-only behavior and no matching site, the failure is logged
                    // regardless of the logging flag, and false is returned with _exception left
                    // null.
                    if (deExistingWebSite == null)
                    {
                        ZHelperRoutines.LogException(new Exception("Failed to locate & configure Web Site: " + Description));
                        return false;
                    }
                    else
                        return UpdateWebSite(ref deExistingWebSite, _data, out _exception);
                }
            }
            catch (Exception ex)
            {
                // Catches lookup failures from FindWebSite. Exceptions inside CreateWebSite and
                // UpdateWebSite are handled by those methods themselves.
                _exception = ex;
                lbResult = false;
            }
            finally
            {
                // Drops the local reference to the looked-up site entry once the dispatch has
                // returned.
                deExistingWebSite = null;
            }
            return lbResult;
        }

        private bool CreateWebSite(Hashtable _data, out System.Exception _exception)
        {
            // Creates the site through the W3SVC CreateNewSite method, then finds the new entry
            // and its ROOT virtual directory, writes the settings, runs AppCreate and commits.
            // Each failure path returns false and sets _exception, except when the WWW service
            // path is missing.
            string lsIISWWWPath = ""; bool lbEnableLog = false;
            string lsIISServer = ZHelperRoutines.ZP_IIS_LOCALHOST;
            string lsWebSiteID = "";
            long newWebSiteID = 0; 
            DirectoryEntry deNewWebSite = null, deMBW3Svc = null, deVRoot = null;
            _exception = null;
            try
            {
                // Logging stays off when _data is null or lacks the key. A stored value that is
                // not a boxed bool makes the cast throw, and the outer catch then returns false.
                if (_data != null)
                    if (_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                        lbEnableLog = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];

                // Builds the W3SVC metabase path for ZP_IIS_LOCALHOST by replacing the "$$$"
                // placeholder with the server name.
                lsIISWWWPath = "IIS://$$$/W3SVC".Replace("$$$", lsIISServer);
                //this check is to verify the whether the IIS WWW Service exists and is running
                if (DirectoryEntry.Exists(lsIISWWWPath) == false)
                {
                    // This early return leaves _exception null, so callers only see false.
                    if (lbEnableLog)
                        ZHelperRoutines.LogException(new Exception("Failed to create Web Site: '" + Description + "' becasue the IIS WWW Service not running on this server."));
                    return false;
                }

                    // The next free site ID is read before CreateNewSite runs. Afterwards it is
                    // used to narrow the ServerComment lookup to that ID, which matters when
                    // several sites share the same name.
                    deMBW3Svc = new DirectoryEntry(lsIISWWWPath);
                    deMBW3Svc.RefreshCache();
                    newWebSiteID = ZHelperRoutines.GetNextAvailableSiteID(ZHelperRoutines.ZP_IIS_LOCALHOST);
                    // The binding format is IP:port:host header. Empty IP and host parts bind all
                    // addresses, so TCPPort 8080 with no IP address gives ":8080:".
                    object[] bindings = { IPAddress + ":" + TCPPort + ":" };
                    // The arguments are passed in the order ServerComment, bindings array and home
                    // path. Only the path is trimmed; Description is passed as stored.
                    object[] args = { Description, bindings, LocalPath.Trim() };
                    deMBW3Svc.Invoke("CreateNewSite", args);
                    // Commits the service entry and refreshes its cache before the new site is
                    // searched for below.
                    deMBW3Svc.CommitChanges();
                    deMBW3Svc.RefreshCache();

                    //find and refresh site created last by server comment
                    if (newWebSiteID > 0)
                        deNewWebSite = ZHelperRoutines.FindWebSite(lsIISServer, "ServerComment", Description.Trim(), newWebSiteID);
                    // Falls back to a lookup by name alone when the ID was 0 or the ID-filtered
                    // search found nothing. In that case the first site with this ServerComment is
                    // used.
                    if (deNewWebSite == null)
                        deNewWebSite = ZHelperRoutines.FindWebSite(lsIISServer, "ServerComment", Description.Trim());
                    if (deNewWebSite == null)
                    {
                        _exception = new Exception("Failed to create locate/create web site '" + Description + "'.");
                        if (lbEnableLog)
                            ZHelperRoutines.LogException(_exception);
                        return false;
                    }

                    try
                    {
                        // The site entry's Name is its numeric ID. A non-numeric name is
                        // swallowed, leaving the string empty.
                        lsWebSiteID = Convert.ToInt64(deNewWebSite.Name).ToString();
                    }
                    catch
                    {
                    }

                    deVRoot = null;
                    // Picks the child named ROOT, ignoring case and spaces, whose schema class
                    // ends in "virtualdir" (for example "IIsWebVirtualDir"). A fresh
                    // DirectoryEntry is opened on that child's path.
                    foreach (DirectoryEntry vChild in deNewWebSite.Children)
                    {
                        if (vChild.Name.ToUpper().Trim() == "ROOT" && vChild.SchemaClassName.Trim().ToLower().EndsWith("virtualdir"))
                        {
                            deVRoot = new DirectoryEntry(vChild.Path);
                            break;
                        }
                    }

                    if (deVRoot == null)
                    {
                        _exception = new Exception("Failed to locate Root Virtual Directory of new web site '" + Description + "'.");
                        if (lbEnableLog)
                            ZHelperRoutines.LogException(_exception);
                        return false;
                    }

                    //Excepts log file path; below are the settings iterated to configure WebSite and virtual directory defined against individual property
                    if (!IgnoreIndividualSettings)
                    {
                        // Connection, keep-alive and logging are site-level properties and go to
                        // the site entry; everything after this goes to the ROOT virtual
                        // directory.
                        ZHelperRoutines.DirectoryEntry_SetProperty(deNewWebSite, "ConnectionTimeout", ConnectionTimeout, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deNewWebSite, "AllowKeepAlive", HTTPKeepAliveEnabled, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deNewWebSite, "LogType", (EnableLogging == true) ? 1 : 0, true);

                        // Maps the protection text to the AppIsolated string: "low" gives "0",
                        // "high" gives "1", and anything else, including "Medium", gives "2".
                        string tsAppProtection = "2";
                        if (ApplicationProtection.Trim().ToLower() == "low")
                            tsAppProtection = "0";
                        else if (ApplicationProtection.Trim().ToLower() == "high")
                            tsAppProtection = "1";
                        
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AuthAnonymous", AnonymousAccess, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AuthNTLM", IntegratedWindowsAuthentication, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AccessSource", ScriptSourceAccess, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AccessRead", ReadAccess, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AccessWrite", WriteAccess, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "DefaultDoc", DefaultDocuments, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AppIsolated", tsAppProtection, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AspScriptTimeout", ASPScriptTimeout, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AspBufferingOn", EnableBuffering, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AspEnableParentPaths", EnableParentPaths, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AspAllowSessionState", EnableSessionState, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AspSessionTimeout", SessionTimeout, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "ContentIndexed", IndexThisResource, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "EnableDefaultDoc", EnableDefaultDocument, true);
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "EnableDirBrowsing", DirectoryBrowsing, true);
                        if (ApplicationPool.Trim().Length > 0)
                            ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AppPoolId", ApplicationPool, true);
                        // A blank name is replaced here with "Default Application", so a new site
                        // always gets a friendly name.
                        if (ApplicationName.Trim().Length > 0)
                            ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AppFriendlyName", ApplicationName.Trim(), true);
                        else
                            ZHelperRoutines.DirectoryEntry_SetProperty(deVRoot, "AppFriendlyName", "Default Application", true);
                    }

                    //Should be one of last steps (if done on top the "path" was not getting listed and couse failure for appcreate
                    if (PropertySettings.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_UpdateSettings(deVRoot, PropertySettings, out _exception);

                    //"AppCreate(0) in-process" or "AppCreate(1) pooled-in-an-out-of-process-application" calling multiple time this statement may leat to COM error ('4279058953 The object invoked has disconnected from its clients'
                    try
                    {
                        // AppCreate is called with true after PropertySettings has been applied,
                        // and then the virtual directory is committed. Any exception here is
                        // swallowed, so it never fails the creation.
                        deVRoot.Invoke("AppCreate", true);
                        deVRoot.CommitChanges();
                    }
                    catch
                    {
                    }

                    // Commits the site-level writes made above, after the virtual directory has
                    // been committed.
                    deNewWebSite.CommitChanges();

                    // Disposal happens only on this success path; the finally block merely clears
                    // the references.
                    deVRoot.Dispose();
                    deNewWebSite.Dispose();
                    deMBW3Svc.Dispose();

                    // Returns true even when DirectoryEntry_UpdateSettings placed an exception in
                    // _exception, because nothing after that call reads it.
                    return true;
            }
            catch (Exception ex)
            {
                _exception = ex;
                if (lbEnableLog)
                    ZHelperRoutines.LogException(_exception);
                return false;
            }
            finally
            {
                deVRoot = null;
                deNewWebSite = null;
                deMBW3Svc = null;
            }
        }

        private bool UpdateWebSite(ref DirectoryEntry _siteToUpdate, Hashtable _data, out Exception _exception)
        {
            // Reconfigures an existing site, passed in by reference, in much the same way as
            // creation. Unlike creation it can rewrite bindings and the home Path, does not run
            // AppCreate, and commits only the site entry.
            bool lbEnableLogging = false;
            string lnWebSiteID = "";
            DirectoryEntry deVirtualDir = null;
            _exception = null;
            try
            {
                // Reads the logging flag the same way as CreateWebSite: missing data leaves it
                // false, and a non-bool value throws into the catch.
                if (_data != null)
                    if (_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                        lbEnableLogging = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];

                try
                {
                    // Parses the site entry's Name as a number. A failure is swallowed and leaves
                    // the string empty.
                    lnWebSiteID = Convert.ToInt64(_siteToUpdate.Name).ToString();
                }
                catch
                {
                }

                deVirtualDir = null;
                // Uses the same ROOT virtual directory rule as CreateWebSite, opening a new
                // DirectoryEntry on the matching child's path.
                foreach (DirectoryEntry vChild in _siteToUpdate.Children)
                {
                    if (vChild.Name.ToUpper().Trim() == "ROOT" && vChild.SchemaClassName.Trim().ToLower().EndsWith("virtualdir"))
                    {
                        deVirtualDir = new DirectoryEntry(vChild.Path);
                        break;
                    }
                }

                if (deVirtualDir == null)
                {
                    _exception = new Exception("Failed to locate Root Virtual Directory of new web site '" + Description + "'.");
                    if (lbEnableLogging)
                        ZHelperRoutines.LogException(_exception);
                    return false;
                }

                if (!IgnoreIndividualSettings)
                {
                    // Bindings are replaced only for a positive port. The whole list becomes a
                    // single "IP:port:" entry, so any other bindings on the site are dropped.
                    if (TCPPort > 0)
                    {
                        string tsValue = IPAddress + ":" + TCPPort.ToString().Trim() + ":";
                        ZHelperRoutines.DirectoryEntry_SetProperty(_siteToUpdate, "ServerBindings", tsValue, true);
                    }

                    // Site-level values are written to the passed-in entry. The remaining writes
                    // below target the ROOT virtual directory.
                    ZHelperRoutines.DirectoryEntry_SetProperty(_siteToUpdate, "ConnectionTimeout", ConnectionTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(_siteToUpdate, "AllowKeepAlive", HTTPKeepAliveEnabled, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(_siteToUpdate, "LogType", (EnableLogging == true) ? 1 : 0, true);

                    // Uses the same mapping as creation: "low" gives "0", "high" gives "1", and
                    // any other value gives "2".
                    string tsAppProtection = "2";
                    if (ApplicationProtection.Trim().ToLower() == "low")
                        tsAppProtection = "0";
                    else if (ApplicationProtection.Trim().ToLower() == "high")
                        tsAppProtection = "1";
                    
                    // The home directory path is overwritten with the trimmed LocalPath, unless
                    // it is empty.
                    if (LocalPath.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "Path", LocalPath.Trim(), true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AuthAnonymous", AnonymousAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AuthNTLM", IntegratedWindowsAuthentication, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AccessSource", ScriptSourceAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AccessRead", ReadAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AccessWrite", WriteAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "DefaultDoc", DefaultDocuments, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AppIsolated", tsAppProtection, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AspScriptTimeout", ASPScriptTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AspBufferingOn", EnableBuffering, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AspEnableParentPaths", EnableParentPaths, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AspAllowSessionState", EnableSessionState, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AspSessionTimeout", SessionTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "ContentIndexed", IndexThisResource, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "EnableDefaultDoc", EnableDefaultDocument, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "EnableDirBrowsing", DirectoryBrowsing, true);
                    // Both writes are skipped when the value is blank, so the existing AppPoolId
                    // and AppFriendlyName stay in place rather than being reset.
                    if (ApplicationPool.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AppPoolId", ApplicationPool, true);
                    if (ApplicationName.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(deVirtualDir, "AppFriendlyName", ApplicationName.Trim(), true);
                }

                // Runs even when IgnoreIndividualSettings is true. It is skipped only when the
                // trimmed string is empty.
                if (PropertySettings.Trim().Length > 0)
                    ZHelperRoutines.DirectoryEntry_UpdateSettings(deVirtualDir, PropertySettings, out _exception);

                // Commits the site entry; no CommitChanges call is made on deVirtualDir in this
                // method.
                _siteToUpdate.CommitChanges();

                // The virtual directory entry is disposed only when the update succeeds. The
                // caller's site entry is left open.
                deVirtualDir.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                _exception = ex;
                if (lbEnableLogging)
                    ZHelperRoutines.LogException(_exception);
                return false;
            }
            finally
            {
                deVirtualDir = null;
            }
        }

        /// <summary>
        /// Returns the Name of the first child under the given W3SVC path whose ServerComment
        /// matches _webSiteName, ignoring case and surrounding spaces. It returns "" for a blank
        /// name, a missing path, no match, or any exception.
        /// </summary>
        private string GetWebSiteID(string _wwwMetabasePath, string _webSiteName)
        {
            DirectoryEntry deIISWWWRoot = null;
            string lsResult = "";
            try
            {
                if (string.IsNullOrEmpty(_webSiteName) || (DirectoryEntry.Exists(_wwwMetabasePath) == false))
                    return "";

                // The name is normalized once here, and each ServerComment is lowercased and
                // trimmed in the same way before the comparison.
                _webSiteName = _webSiteName.Trim().ToLower();

                deIISWWWRoot = new DirectoryEntry(_wwwMetabasePath);
                deIISWWWRoot.RefreshCache();

                foreach (DirectoryEntry deVS in deIISWWWRoot.Children)
                {
                    // Convert.ToString turns a missing ServerComment into an empty string, so such
                    // a child matches nothing rather than throwing.
                    if (Convert.ToString(deVS.Properties["ServerComment"].Value).ToLower().Trim() == _webSiteName)
                    {
                        lsResult = deVS.Name;
                        break;
                    }
                }
                return lsResult;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                deIISWWWRoot = null;
            }
        }

        /// <summary>
        /// Same search as the path-based overload, but it uses the caller's already-open entry and
        /// refreshes its cache first. The finally block only clears the local alias, so the
        /// caller's entry stays open and unchanged.
        /// </summary>
        private string GetWebSiteID(ref DirectoryEntry _deIISRoot, string _webSiteName)
        {
            DirectoryEntry deIISWWWRoot = null;
            string lsResult = "";
            try
            {
                // A null root or a blank name returns "" before any metabase access.
                if (string.IsNullOrEmpty(_webSiteName) || (_deIISRoot == null))
                    return "";

                _webSiteName = _webSiteName.Trim().ToLower();

                deIISWWWRoot = _deIISRoot;
                deIISWWWRoot.RefreshCache();

                foreach (DirectoryEntry deVS in deIISWWWRoot.Children)
                {
                    // The child's ServerComment is trimmed and lowercased before comparison,
                    // matching the earlier normalization of _webSiteName.
                    if (Convert.ToString(deVS.Properties["ServerComment"].Value).ToLower().Trim() == _webSiteName)
                    {
                        lsResult = deVS.Name;
                        break;
                    }
                }
                return lsResult;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                deIISWWWRoot = null;
            }
        }
    }
}
