/*
 * Defines one installer server task that creates, updates or checks an IIS virtual directory under
 * a named web site on the local machine, using the DirectoryServices metabase API. The public
 * properties hold the task's settings and are shown in a property grid, grouped by their Category
 * attributes. ValidateForInstallation checks those settings ahead of time and adds errors or
 * warnings to a shared list. Execute first tests whether the directory already exists, then uses
 * ExecutionBehavior to choose between CreateVirtualDir and UpdateVirtualDir. Both of those locate
 * the parent site through ZHelperRoutines, write individual settings unless
 * IgnoreIndividualSettings is set, then apply the PropertySettings string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Runtime;
using System.ComponentModel;
using System.Security.Cryptography;

namespace Meltator
{
    [DefaultProperty("Alias")]
    public class WebServerTask_CreateVirtualDir : ServerTask_Abstract
    {
        #region Other Variables and Constants
        /// <summary>
        /// Backing fields for the bool settings that start false, plus the task's order and id; the
        /// other settings keep their backing fields next to their properties.
        /// </summary>
        private int lnExecutionOrder;
        private bool lbScriptSourceAccess = false;
        private bool lbWriteAccess = false;
        private bool lbDirBrowsing = false;
        private bool lbAllowAnonymousAccess = false;
        private bool lbExcludeItemExecution = false;
        private string ltTaskID = "";

        /// <summary>
        /// Text shown as the PropertySettings description. The first three characters of the value
        /// set the delimiters and separator, and the settings that follow use that same format, as
        /// in the two examples.
        /// </summary>
        private const string PropertySettingDesc = "Use this attribute to define configuration of multiple settings. First 3 characters should define the data format followed by actual settings in same format. " +
           "\nExample 1: " +
           "\n[=][AspEnableParentPaths=TRUE][AccessFlags=AccessRead | AccessWrite | AccessScript] " +
           "\nExample 2: " +
           "\n(,)(AuthFlags,AuthAnonymous | AuthNTLM)(AppIsolated,2)";

        /// <summary>
        /// Description text for IgnoreIndividualSettings, placed in a constant so it can be used
        /// inside the Description attribute.
        /// </summary>
        private const string PropertySettingDescA = "False: Configure Virtual Directory as per settings defined against individual property as well as multiple settings defined in PropertySettings property; True: Configure Virtual Directory only for settings defined in PropertySettings property and ignore individual settings";
        /// <summary>
        /// When true, CreateVirtualDir and UpdateVirtualDir skip every individual property write
        /// and apply only PropertySettings.
        /// </summary>
        private bool lbIgnoreIndividualSettings = false;

        #endregion

        #region Initializer
        /// <summary>
        /// Calls the base constructor first and then stores the id through the overridable TaskID
        /// property. Every other setting keeps its field default.
        /// </summary>
        public WebServerTask_CreateVirtualDir(string _taskID) : base()
        {
            this.TaskID = _taskID;
        }
        #endregion

        #region Properties & Functions

        /// <summary>
        /// Fixed task kind, hidden from the property grid; TaskTypeIdentifier uses the same enum
        /// value.
        /// </summary>
        [Browsable(false), Category("Others")]
        public WebServerTasks TaskType { get { return WebServerTasks.CreateVirtualDir; } }

        [Category("Others"), Browsable(false)]
        public override bool ExcludeItemExecution
        {
            get { return this.lbExcludeItemExecution; }
            set { this.lbExcludeItemExecution = value; }
        }
        /// <summary>
        /// Always true, so the Installation Manager may show this task's properties.
        /// </summary>
        [Category("Others"), Browsable(false)]
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        public override bool PropertiesViewCompatibleWithIM { get { return true; } }
        [Category("Others"), Browsable(false)]
        public override string TaskTypePrefixForUIDisplay { get { return "Configure Virtual Directory"; } }
        /// <summary>
        /// The alias doubles as the task's description in lists.
        /// </summary>
        [Category("Others"), Browsable(false)]
        public override string TaskDescription { get { return this.Alias; } }
        /// <summary>
        /// The enum member is converted to its underlying integer. If conversion throws, 0 is
        /// returned instead.
        /// </summary>
        [Category("Others"), Browsable(false)]
        public override int TaskTypeIdentifier { get { try { return Convert.ToInt32(WebServerTasks.CreateVirtualDir); } catch (Exception) { return 0; } } }
        [Category("Others"), Browsable(false)]
        public override string TaskID { get { return this.ltTaskID; } set { this.ltTaskID = value; } }
        [Category("Others"), Browsable(false)]
        public override int ExecutionOrder { get { return this.lnExecutionOrder; } set { this.lnExecutionOrder = value; } }

        /// <summary>
        /// Matched against the site's ServerComment (its display name) when the parent site is
        /// looked up, after Trim.
        /// </summary>
        private string ltParentSiteName = "Default Web Site";
        [Category("Virtual Directory"), Description("Parent Web Site")]
        public string ParentSiteName
        {
            get { return this.ltParentSiteName; }
            set { this.ltParentSiteName = value; }
        }

        private string ltVirtualDirAlias = "New Virtual Dir";
        [Category("Virtual Directory"), Description("Virtual Directory Alias Name")]
        public string Alias
        {
            get { return this.ltVirtualDirAlias; }
            set { if (value.Trim().Length > 0) this.ltVirtualDirAlias = value; }
        }

        /// <summary>
        /// Folder that the virtual directory maps to, written to its Path property. Update only
        /// writes it when it is non-blank, so an empty value leaves an existing path as it is.
        /// </summary>
        private string ltHomeDirLocalPath = "";
        [Category("Virtual Directory"), Description("Path of a local directory on target computer, the contents should come from.")]
        public string LocalPath
        {
            get { return this.ltHomeDirLocalPath; }
            set { this.ltHomeDirLocalPath = value; }
        }

        #region HomeDirectory Settings
        /// <summary>
        /// Read access defaults to true. Validation warns when it is turned off for a create-only
        /// task.
        /// </summary>
        private bool lbReadAccess = true;
        [Category("Home Directory"), Description("Allow Read Access")]
        public bool ReadAccess
        {
            get { return this.lbReadAccess; }
            set { this.lbReadAccess = value; }
        }

        [Category("Home Directory"), Description("Allow Write Access")]
        public bool WriteAccess
        {
            get { return this.lbWriteAccess; }
            set { this.lbWriteAccess = value; }
        }

        [Category("Home Directory"), Description("Allow Script Source Access")]
        public bool ScriptSourceAccess
        {
            get { return this.lbScriptSourceAccess; }
            set { this.lbScriptSourceAccess = value; }
        }

        [Category("Home Directory"), Description("Enable Directory Browsing")]
        public bool DirectoryBrowsing
        {
            get { return this.lbDirBrowsing; }
            set { this.lbDirBrowsing = value; }
        }
        /// <summary>
        /// Hidden from the grid, and neither create nor update writes it to IIS.
        /// </summary>
        private bool lbLogVisits = true;
        [Browsable(false), Category("Home Directory"), Description("Enable Log Visits")]
        public bool LogVisits
        {
            get { return this.lbLogVisits; }
            set { this.lbLogVisits = value; }
        }

        private bool lbIndexThisResource = true;
        [Category("Home Directory"), Description("Index This Resource")]
        public bool IndexThisResource
        {
            get { return this.lbIndexThisResource; }
            set { this.lbIndexThisResource = value; }
        }
        #endregion

        #region Security Authentication
        /// <summary>
        /// Category text is spelled as it appears in the property grid, so changing it would move
        /// these two properties into a new group.
        /// </summary>
        [Category("Directory Secutiry"), Description("Allow Anonymous Access")]
        public bool AnonymousAccess
        {
            get { return this.lbAllowAnonymousAccess; }
            set { this.lbAllowAnonymousAccess = value; }
        }

        /// <summary>
        /// Together with AnonymousAccess, this decides which authentication is enabled. Create
        /// writes AuthAnonymous and AuthNTLM separately, while update folds both into a single
        /// AuthFlags number.
        /// </summary>
        private bool lbIntegratedWindowsAuthentication = true;
        [Category("Directory Secutiry"), Description("Integrated Windows Authentication")]
        public bool IntegratedWindowsAuthentication
        {
            get { return this.lbIntegratedWindowsAuthentication; }
            set { this.lbIntegratedWindowsAuthentication = value; }
        }
        #endregion

        #region Advance Settings
        /// <summary>
        /// Defaults to one setting using "=" as the pair separator, so a new task turns off Basic
        /// authentication unless this text is changed or cleared.
        /// </summary>
        private string ltPropertyData = "[=][AuthBasic=False]";
        [Category("Advance Settings"), Description(PropertySettingDesc)]
        public string PropertySettings
        {
            get { return this.ltPropertyData; }
            set { this.ltPropertyData = value; }
        }

        /// <summary>
        /// When true, only PropertySettings is written and the individual properties above are not.
        /// </summary>
        [Category("Advance Settings"), Description(PropertySettingDescA)]
        public bool IgnoreIndividualSettings
        {
            get { return this.lbIgnoreIndividualSettings; }
            set { this.lbIgnoreIndividualSettings = value; }
        }

        /// <summary>
        /// Defaults to create-or-update. The allowed strings come from the
        /// ServerTasks_CommandBehavior converter, and Execute compares them exactly, including
        /// case.
        /// </summary>
        private string ltExecutionBehavior = "Create if not exists else update settings";
        [Category("Advance Settings"), Description("Define execution behavior or pre-condition for the task")]
        [TypeConverter(typeof(ServerTasks_CommandBehavior))]
        public string ExecutionBehavior
        {
            get { return this.ltExecutionBehavior; }
            // Only the six listed strings are stored; any other value, including a different case,
            // is silently ignored and the previous behavior is kept.
            set
            {
                switch (value)
                {
                    case "Create if not exists else update settings":
                        this.ltExecutionBehavior = value;
                        break;
                    case "Create if not exists":
                        this.ltExecutionBehavior = value;
                        break;
                    case "Update if exists":
                        this.ltExecutionBehavior = value;
                        break;
                    case "Delete if exists":
                        this.ltExecutionBehavior = value;
                        break;
                    case "Condition: Raise error if pre exists":
                        this.ltExecutionBehavior = value;
                        break;
                    case "Condition: Raise error if not pre exists":
                        this.ltExecutionBehavior = value;
                        break;
                }
            }
        }
        #endregion

        #region Application Settings
        /// <summary>
        /// Written to AppPoolId only when it is non-blank after Trim, so an empty value leaves the
        /// pool to IIS.
        /// </summary>
        private string ltApplicationPool = "DefaultAppPool";
        [Category("Virtual Directory"), Description("Name of Application Pool available on the target computer. The application pool if entered must match with an pre-existing application pool on the target machine.")]
        public string ApplicationPool
        {
            get { return this.ltApplicationPool; }
            set { this.ltApplicationPool = value; }
        }

        /// <summary>
        /// Becomes AppFriendlyName. When it is blank, the trimmed alias is used as the friendly
        /// name instead.
        /// </summary>
        private string ltAppName = "Default Application";
        [Category("Application Settings"), Description("Application Name")]
        public string ApplicationName
        {
            get { return this.ltAppName; }
            set { this.ltAppName = value; }
        }

        /// <summary>
        /// Stored as text and later turned into the AppIsolated code: "low" becomes 0, "high"
        /// becomes 1, and anything else becomes 2.
        /// </summary>
        private string ltAppProtection = "Medium";
        [Category("Application Settings"), Description("Set application protection level if desired otherwise leave blank for setting as of IIS default")]
        [TypeConverter(typeof(IISAppProtectionLevels))]
        public string ApplicationProtection
        {
            get { return this.ltAppProtection; }
            // The comparison trims and ignores case, but the original text is stored, so " HIGH "
            // is kept as given and still maps to 1 later. An unknown value resets to "Medium".
            // Null throws from Trim.
            set
            {
                if (value.Trim().ToLower() == "low" || value.Trim().ToLower() == "medium" || value.Trim().ToLower() == "high")
                    this.ltAppProtection = value;
                else
                    this.ltAppProtection = "Medium";
            }
        }

        private bool lbEnableSessionState = true;
        [Category("Application Settings"), Description("Flag to Enable/Disable Session State")]
        public bool EnableSessionState
        {
            get { return this.lbEnableSessionState; }
            set { this.lbEnableSessionState = value; }
        }

        /// <summary>
        /// Minutes, passed unchecked to AspSessionTimeout. No range check is made here.
        /// </summary>
        private int lnSessionTimeout = 20;
        [Category("Application Settings"), Description("Session Timeout in minutes")]
        public int SessionTimeout
        {
            get { return this.lnSessionTimeout; }
            set { this.lnSessionTimeout = value; }
        }

        private bool lbEnableBuffering = true;
        [Category("Application Settings"), Description("Flag to Enable/Disable Buffering")]
        public bool EnableBuffering
        {
            get { return this.lbEnableBuffering; }
            set { this.lbEnableBuffering = value; }
        }

        private bool lbEnableParentPaths = true;
        [Category("Application Settings"), Description("Flag to Enable/Disable parent paths")]
        public bool EnableParentPaths
        {
            get { return this.lbEnableParentPaths; }
            set { this.lbEnableParentPaths = value; }
        }

        /// <summary>
        /// Seconds, passed unchecked to AspScriptTimeout.
        /// </summary>
        private int ltASPScriptTimeout = 90;
        [Category("Application Settings"), Description("ASP Script Timeout in seconds")]
        public int ASPScriptTimeout
        {
            get { return this.ltASPScriptTimeout; }
            set { this.ltASPScriptTimeout = value; }
        }
        #endregion

        #region Documents
        private bool lbEnableDefaultDocument = true;
        [Category("Documents"), Description("Flag to Enable/Disable default documents")]
        public bool EnableDefaultDocument
        {
            get { return this.lbEnableDefaultDocument; }
            set { this.lbEnableDefaultDocument = value; }
        }

        /// <summary>
        /// Passed to IIS DefaultDoc as one comma-separated string, with no splitting or trimming
        /// here.
        /// </summary>
        private string ltDefaultDocuments = "Default.htm,Default.aspx";
        [Category("Documents"), Description("List of default documents seperated by comma")]
        public string DefaultDocuments
        {
            get { return this.ltDefaultDocuments; }
            set { this.ltDefaultDocuments = value; }
        }
        #endregion

        #region ASP.net
        /// <summary>
        /// Hidden and only stored; neither create nor update writes it to IIS.
        /// </summary>
        private string ltASPDotNetVersion = "";
        [Browsable(false), Category("ASP.Net Settings")]
        [Description("ASP.Net Full Version Name e.g. 1.1.4322 or 2.0.50727. The version no. if entered must match with the ASP.Net version installed on the target machine.")]
        public string Version
        {
            get { return this.ltASPDotNetVersion; }
            set { this.ltASPDotNetVersion = value; }
        }
        #endregion

        /// <summary>
        /// Returns false only when the checks themselves throw. Missing values never change the
        /// result: they are only added to _exceptionList. The second CompilationException argument
        /// is false for messages marked Error and true for those marked Warning.
        /// </summary>
        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            bool lbValidated = true;
            try
            {
                // Alias and parent site are checked for every behavior. The remaining checks run
                // only for "Create if not exists".
                if (this.Alias.Length == 0)
                    _exceptionList.Add(new CompilationException("Error: Virtual Directory description/alias not provided for Server Task", false));

                if (this.ParentSiteName.Length == 0)
                    _exceptionList.Add(new CompilationException("Error: Parent Web Site Name/ServerComment name not defined for Virtual Directory '" + this.Alias + "'", false));

                // Any other behavior, including the default create-or-update, gets no warnings
                // about pool, name, path, access or authentication.
                switch (this.ExecutionBehavior)
                {
                    case "Create if not exists":
                        {
                            if (this.ApplicationPool.Length == 0)
                                _exceptionList.Add(new CompilationException("Warning: Application Pool not defined for Virtual Directory '" + this.Alias + "'", true));

                            if (this.ApplicationName.Length == 0)
                                _exceptionList.Add(new CompilationException("Warning: Application name not defined for Virtual Directory '" + this.Alias + "'", true));

                            if (this.LocalPath.Trim().Length == 0)
                                _exceptionList.Add(new CompilationException("Warning: Local directory path not defined for Virtual Directory. '" + this.Alias + "'", true));

                            if (!this.ReadAccess)
                                _exceptionList.Add(new CompilationException("Warning: Read Access not allowed for Virtual Directory '" + this.Alias + "'", true));

                            // Warns only when both authentication methods are off, since either
                            // one alone still lets clients in.
                            if (!this.IntegratedWindowsAuthentication && !this.AnonymousAccess)
                                _exceptionList.Add(new CompilationException("Warning: No access level (Anonymous/Integrated) defined for Virtual Directory '" + this.Alias + "'", true));

                            break;
                        }
                }
            }
            catch
            {
                lbValidated = false;
            }
            return lbValidated;
        }

        /// <summary>
        /// Looks up the directory only to learn whether it exists, then disposes of the lookup
        /// result right away. The create and update helpers do their own lookups. Any exception
        /// from the lookup or from the dispatch below is returned through _exception, with false as
        /// the result.
        /// </summary>
        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            bool lbExecuted = true;
            bool lbVDirExists = false;
            DirectoryEntry loWebSite = null;

            _exception = null;
            try
            {
                // FindVirtualDir is given the trimmed site name but the untrimmed alias, matching
                // how the helpers pass these values.
                loWebSite = ZHelperRoutines.FindVirtualDir(ZHelperRoutines.ZP_IIS_LOCALHOST, this.ParentSiteName.Trim(), this.Alias);
                if (loWebSite != null)
                {
                    lbVDirExists = true;
                    loWebSite.Dispose();
                    loWebSite = null;
                }

                // Create-only returns true without changes when the directory already exists, so a
                // rerun succeeds quietly.
                if (this.ExecutionBehavior == "Create if not exists")
                {
                    if (lbVDirExists)
                    {
                        return true;
                    }
                    else
                    {
                        return this.CreateVirtualDir(_data, out _exception);
                    }
                }
                else if (ExecutionBehavior == "Update if exists")
                {
                    // Update-only calls the update helper with creation disabled, so a missing
                    // directory gives false and a "Failed to locate" exception rather than a new
                    // directory.
                    return this.UpdateVirtualDir(_data, out _exception, false);
                }
                else if (ExecutionBehavior == "Create if not exists else update settings")
                {
                    // For create-or-update, an existing directory is updated and a missing one is
                    // created. Update is still passed true, in case the directory disappears
                    // between the two lookups.
                    if (lbVDirExists)
                    {
                        return this.UpdateVirtualDir(_data, out _exception, true);
                    }
                    else
                    {
                        return this.CreateVirtualDir(_data, out _exception);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _exception = ex;
                lbExecuted = false;
            }
            finally { loWebSite = null; }
            return lbExecuted;
        }

        /// <summary>
        /// Builds a new virtual directory under the parent site in a fixed order: locate the site,
        /// work out the metabase AppRoot path, add the child with Path and AppRoot, commit, write
        /// settings, register it as an application, then commit the site. Failures after the site
        /// lookup are caught, logged when logging is on, and reported as false with the exception
        /// in _exception.
        /// </summary>
        private bool CreateVirtualDir(Hashtable _data, out Exception _exception)
        {
            DirectoryEntry loWebSite = null;
            DirectoryEntry loVirtualDir = null;
            DirectoryEntries loDirColl = null;
            bool lbLoggingEnabled = false;
            string parent_site_name = "";
            string vdpath = "";
            long lnIIsIdentificationNo = 0;

            _exception = null;
            try
            {
                // Logging is enabled only when the caller's table holds the logging key. A
                // non-bool value there throws on the cast and is reported like any other failure.
                if ((_data != null) && (_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled)))
                    lbLoggingEnabled = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];

                parent_site_name = ParentSiteName.Trim();

                //Search website on ServerComment (display name property)
                loWebSite = ZHelperRoutines.FindWebSite(ZHelperRoutines.ZP_IIS_LOCALHOST, "ServerComment", parent_site_name);

                if (loWebSite == null)
                {
                    _exception = new Exception("Failed to create Virtual directory '" + this.Alias + "' becasue Parent web site '" + parent_site_name + "' not found");
                    if (lbLoggingEnabled)
                        ZHelperRoutines.LogException(_exception);
                    return false;
                }

                #region use Root child as parent if it is a virtual directory
                // The site entry's name is its numeric IIS id, for example "3". If it cannot be
                // parsed, the id stays 0 and the method stops below.
                try { lnIIsIdentificationNo = Convert.ToInt64(loWebSite.Name); }
                catch { }

                if (lnIIsIdentificationNo == 0)
                    return false;

                // For site id 3 and alias "Shop", the path is "/LM/W3SVC/3/Shop". This changes to
                // "/LM/W3SVC/3/Root/Shop" when the site's ROOT child is itself a virtual
                // directory.
                vdpath = "/LM/W3SVC/" + lnIIsIdentificationNo.ToString().Trim() + "/" + Alias;
                // Looks for the ROOT child, comparing case-insensitively. Only its schema class
                // decides whether new directories have to go under it.
                foreach (DirectoryEntry loDir in loWebSite.Children)
                {
                    if (loDir.Name.ToUpper().Trim() == "ROOT")
                    {
                        if (loDir.SchemaClassName.Trim().ToLower().EndsWith("virtualdir"))
                        {
                            //Make website as parent server and add vdir under root because subvdirs can only be created under a vdir parent
                            loWebSite = new DirectoryEntry(loWebSite.Path + "/Root");
                            // A constructor never returns null, so this check cannot stop the
                            // method; the break ends the search at the first ROOT that matches.
                            if (loWebSite == null)
                                return false;
                            vdpath = "/LM/W3SVC/" + lnIIsIdentificationNo.ToString().Trim() + "/Root/" + Alias;
                            break;
                        }
                    }
                }
                #endregion

                // The directory is added under whichever parent was chosen above. Path and AppRoot
                // are committed at once so the entry exists before the settings are written.
                loDirColl = loWebSite.Children;
                loVirtualDir = loDirColl.Add(this.Alias, "IIsWebVirtualDir");

                //set initial properties
                loVirtualDir.Properties["Path"][0] = this.LocalPath;
                loVirtualDir.Properties["AppRoot"][0] = vdpath;
                loVirtualDir.CommitChanges();

                if (!this.IgnoreIndividualSettings)
                {
                    #region Set properties
                    //set auth flags
                    string lcAppProtectionValue = "2";
                    if (this.ApplicationProtection.Trim().ToLower() == "low")
                        lcAppProtectionValue = "0";
                    else if (this.ApplicationProtection.Trim().ToLower() == "high")
                        lcAppProtectionValue = "1";

                    // The create path sets anonymous and NTLM authentication as two separate
                    // flags. The update path instead writes a combined AuthFlags number.
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AuthAnonymous", this.AnonymousAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AuthNTLM", this.IntegratedWindowsAuthentication, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AccessSource", this.ScriptSourceAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AccessRead", this.ReadAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AccessWrite", this.WriteAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "DefaultDoc", this.DefaultDocuments, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppIsolated", lcAppProtectionValue, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspScriptTimeout", this.ASPScriptTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspBufferingOn", this.EnableBuffering, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspEnableParentPaths", this.EnableParentPaths, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspAllowSessionState", this.EnableSessionState, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspSessionTimeout", this.SessionTimeout, true);

                    // Indexing, default document and directory browsing flags are written with the
                    // same helper, and each value is used exactly as held in its property.
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "ContentIndexed", this.IndexThisResource, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "EnableDefaultDoc", this.EnableDefaultDocument, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "EnableDirBrowsing", this.DirectoryBrowsing, true);
                    // Pool and friendly name are written only when known. If ApplicationName is
                    // blank, the trimmed alias is used as the name.
                    if (this.ApplicationPool.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppPoolId", this.ApplicationPool, true);
                    if (this.ApplicationName.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppFriendlyName", this.ApplicationName.Trim(), true);
                    else
                        ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppFriendlyName", this.Alias.Trim(), true);
                    #endregion
                }

                #region set Property Setting
                // The free-form settings are written after the individual properties, so they
                // reach IIS last. They are still written when IgnoreIndividualSettings is true.
                if (this.PropertySettings.Trim().Length > 0)
                    ZHelperRoutines.DirectoryEntry_UpdateSettings(loVirtualDir, this.PropertySettings, out _exception);
                #endregion

                #region AppCreate
                // Registers the new directory as an application with the argument true. Any error
                // from AppCreate or from the commit that follows is swallowed, so the directory
                // stays in place and the method can still return true.
                try
                {
                    loVirtualDir.Invoke("AppCreate", new object[] { true });
                    loVirtualDir.CommitChanges();
                }
                catch
                {
                }
                #endregion

                // Commits the parent, which is either the site or its Root entry, after the child
                // has been added and configured.
                loWebSite.CommitChanges();
            }
            catch (Exception ex)
            {
                _exception = ex;
                if (lbLoggingEnabled)
                    ZHelperRoutines.LogException(_exception);
                return false;
            }
            finally { loWebSite = null; loVirtualDir = null; loDirColl = null; }
            return true;
        }

        /// <summary>
        /// Configures an existing virtual directory, or creates it first when _createVDirIfNotExist
        /// is true, then writes the same settings that create writes. It differs in three ways:
        /// authentication goes into one AuthFlags number, Path and AppRoot are written only when
        /// non-blank, and AppCreate runs only for a directory made here. The result and exception
        /// rules match CreateVirtualDir.
        /// </summary>
        private bool UpdateVirtualDir(Hashtable _data, out Exception _exception, bool _createVDirIfNotExist)
        {
            DirectoryEntry loWebSite = null;
            DirectoryEntry loVirtualDir = null;
            DirectoryEntries loDirColl = null;
            bool lbLoggingEnabled = false;
            string parent_site_name = "";
            string vdpath = "";
            bool lbVDirCreated = false;
            int lnIIsIdentificationNo = 0;

            _exception = null;
            try
            {
                if ((_data != null) && (_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled)))
                    lbLoggingEnabled = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];

                parent_site_name = ParentSiteName.Trim();
                // The helper's own lookup. When it finds the directory, loWebSite stays null and
                // the site is not committed at the end.
                loVirtualDir = ZHelperRoutines.FindVirtualDir(ZHelperRoutines.ZP_IIS_LOCALHOST, parent_site_name, Alias);
                // Without permission to create, a missing directory ends the method with an
                // exception that is logged if logging is on.
                if (loVirtualDir == null && !(_createVDirIfNotExist))
                {
                    _exception = new Exception("Failed to locate & configure Virtual directory: '" + Alias + "'");
                    if (lbLoggingEnabled)
                        ZHelperRoutines.LogException(_exception);
                    return false;
                }

                if (loVirtualDir == null)
                {
                    if (_createVDirIfNotExist)
                    {
                        #region Create VirtualDirectory if does not exists
                        //Search website on ServerComment (display name property)
                        loWebSite = ZHelperRoutines.FindWebSite(ZHelperRoutines.ZP_IIS_LOCALHOST, "ServerComment", parent_site_name);

                        if (loWebSite == null)
                        {
                            _exception = new Exception("Failed to configure Virtual directory '" + Alias + "' becasue Parent web site '" + parent_site_name + "' not found");
                            if (lbLoggingEnabled)
                                ZHelperRoutines.LogException(_exception);
                            return false;
                        }

                        #region use Root child as parent if it is a virtual directory
                        // Parses the site id as Int32, where create uses Int64. A name that fails
                        // to parse, or one that parses to 0, stops the method before anything is
                        // added.
                        try { lnIIsIdentificationNo = Convert.ToInt32(loWebSite.Name); }
                        catch { }

                        if (lnIIsIdentificationNo == 0)
                            return false;

                        // Same path rule as create: "/LM/W3SVC/<id>/<alias>", or with "/Root/"
                        // inserted when the ROOT child is a virtual directory.
                        vdpath = "/LM/W3SVC/" + lnIIsIdentificationNo.ToString().Trim() + "/" + Alias;
                        foreach (DirectoryEntry loDir in loWebSite.Children)
                        {
                            if (loDir.Name.ToUpper().Trim() == "ROOT")
                            {
                                if (loDir.SchemaClassName.Trim().ToLower().EndsWith("virtualdir"))
                                {
                                    //Make website as parent server and add vdir under root because subvdirs can only be created under a vdir parent
                                    loWebSite = new DirectoryEntry(loWebSite.Path + "/Root");
                                    if (loWebSite == null)
                                        return false;
                                    vdpath = "/LM/W3SVC/" + lnIIsIdentificationNo.ToString().Trim() + "/Root/" + Alias;
                                    break;
                                }
                            }
                        }
                        #endregion

                        // Adds the child and writes Path and AppRoot only when they are non-blank,
                        // then commits so that the settings below apply to a stored entry.
                        loDirColl = loWebSite.Children;
                        loVirtualDir = loDirColl.Add(Alias, "IIsWebVirtualDir");
                        if (ZHelperRoutines.NullObjToString(LocalPath).Trim().Length > 0)
                            loVirtualDir.Properties["Path"][0] = LocalPath;
                        if (ZHelperRoutines.NullObjToString(vdpath).Trim().Length > 0)
                            loVirtualDir.Properties["AppRoot"][0] = vdpath;

                        loVirtualDir.CommitChanges();
                        // Records that this call made the directory, so AppCreate below runs only
                        // for new directories and existing applications are not recreated.
                        lbVDirCreated = true;
                        #endregion
                    }
                }
                if (!this.IgnoreIndividualSettings)
                {
                    #region set Properties
                    //set auth flags
                    int loAuthFlags = 0;
                    if (this.AnonymousAccess)
                        loAuthFlags = loAuthFlags + 1;
                    if (this.IntegratedWindowsAuthentication)
                        loAuthFlags = loAuthFlags + 4;
                    // Same AppIsolated mapping as create: low is 0, high is 1, everything else is
                    // 2.
                    string lcAppProtectionValue = "2";
                    if (this.ApplicationProtection.Trim().ToLower() == "low")
                        lcAppProtectionValue = "0";
                    else if (this.ApplicationProtection.Trim().ToLower() == "high")
                        lcAppProtectionValue = "1";
                    // Rewrites the local path only when one is given, so a blank LocalPath leaves
                    // the directory's current mapping as it is.
                    if (ZHelperRoutines.NullObjToString(LocalPath).Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "Path", LocalPath, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AuthFlags", loAuthFlags, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AccessSource", this.ScriptSourceAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AccessRead", this.ReadAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AccessWrite", this.WriteAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "DefaultDoc", this.DefaultDocuments, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppIsolated", lcAppProtectionValue, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspScriptTimeout", this.ASPScriptTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspBufferingOn", this.EnableBuffering, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspEnableParentPaths", this.EnableParentPaths, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspAllowSessionState", this.EnableSessionState, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AspSessionTimeout", this.SessionTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "ContentIndexed", this.IndexThisResource, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "EnableDefaultDoc", this.EnableDefaultDocument, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "EnableDirBrowsing", this.DirectoryBrowsing, true);
                    // Pool and friendly name follow the same rules as create: the pool only when
                    // non-blank, and the alias as the name when ApplicationName is blank.
                    if (this.ApplicationPool.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppPoolId", this.ApplicationPool, true);
                    if (this.ApplicationName.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppFriendlyName", this.ApplicationName.Trim(), true);
                    else
                        ZHelperRoutines.DirectoryEntry_SetProperty(loVirtualDir, "AppFriendlyName", this.Alias.Trim(), true);
                    #endregion
                }

                // Applied after the individual settings, for both new and existing directories,
                // whenever the text is non-blank.
                if (this.PropertySettings.Trim().Length > 0)
                    ZHelperRoutines.DirectoryEntry_UpdateSettings(loVirtualDir, this.PropertySettings, out _exception);

                #region AppCreate
                // Only a directory made in this call is registered as an application. Errors from
                // AppCreate or its commit are swallowed.
                if (lbVDirCreated)
                {
                    try
                    {
                        loVirtualDir.Invoke("AppCreate", new object[] { true });
                        loVirtualDir.CommitChanges();
                    }
                    catch
                    {
                    }
                }
                #endregion

                // The parent is committed only when it was loaded to create the directory; when an
                // existing directory is found, loWebSite stays null.
                if (loWebSite != null)
                    loWebSite.CommitChanges();
            }
            catch (Exception ex)
            {
                _exception = ex;
                if (lbLoggingEnabled)
                    ZHelperRoutines.LogException(_exception);
                return false;
            }
            finally { loWebSite = null; loVirtualDir = null; loDirColl = null; }
            return true;
        }


        #endregion
    }
}
