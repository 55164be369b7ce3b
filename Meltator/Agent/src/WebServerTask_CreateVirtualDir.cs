/*
 * Creates or updates an IIS virtual directory through the IIS metabase, using
 * System.DirectoryServices. The public properties hold the directory's settings and carry
 * component-model attributes so a property grid can show and edit them, and several setters filter
 * or reset the values they are given. ValidateForInstallation checks those settings ahead of time
 * and appends errors or warnings to a list shared with the caller. At run time Execute checks
 * whether the directory already exists under the named parent site and, depending on
 * ExecutionBehavior, hands off to CreateVirtualDir or UpdateVirtualDir. Those two methods locate
 * the site, add an IIsWebVirtualDir entry when needed, write the individual settings, then apply
 * the PropertySettings string. They report the outcome as a bool, put any failure in an out
 * exception, and log it when the task data asks for that.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.DirectoryServices;
using System.Configuration;
using Microsoft.Win32;
using System.ComponentModel;

namespace Meltator
{
    #region Web (IIS): Add Virtual Directory Server Task Class
    /// <summary>
    /// Marks Alias as the property a property grid selects first. The class fits into the
    /// ServerTask_Abstract contract through the overridden members below.
    /// </summary>
    [DefaultProperty("Alias")]
    public class WebServerTask_CreateVirtualDir : ServerTask_Abstract
    {
        /* Task Constructor Method Start */
        public WebServerTask_CreateVirtualDir(string _taskID)
        {
            // The constructor stores only the task ID. Every other setting starts from the field
            // defaults declared below.
            this.TaskID = _taskID;
        }
        /* Task Constructor Method End */

        #region Private Variables, Readonly $ Default Values

        // Descriptions
        private const string PropertySettingDesc = "Use this attribute to define configuration of multiple settings. First 3 characters should define the data format followed by actual settings in same format. \nExample 1: \n[=][AspEnableParentPaths=TRUE][AccessFlags=AccessRead | AccessWrite | AccessScript] \nExample 2: \n(,)(AuthFlags,AuthAnonymous | AuthNTLM)(AppIsolated,2)";
        /// <summary>
        /// Help text for IgnoreIndividualSettings. When that flag is true, both CreateVirtualDir
        /// and UpdateVirtualDir skip every individual metabase write, and only Path, AppRoot and
        /// the PropertySettings string shape the directory.
        /// </summary>
        private const string PropertySettingDescA = "False: Configure Virtual Directory as per settings defined against individual property as well as multiple settings defined in PropertySettings property; True: Configure Virtual Directory only for settings defined in PropertySettings property and ignore individual settings";
        
        // Others
        private int lnExecutionOrder = 0;
        /// <summary>
        /// Written to the AccessSource metabase property.
        /// </summary>
        private bool lbScriptSourceAccess = false;
        /// <summary>
        /// Written to the AccessWrite metabase property.
        /// </summary>
        private bool lbWriteAccess = false;
        /// <summary>
        /// Written to the EnableDirBrowsing metabase property.
        /// </summary>
        private bool lbDirBrowsing = false;
        /// <summary>
        /// Written as AuthAnonymous on create, and as bit value 1 of AuthFlags on update.
        /// </summary>
        private bool lbAllowAnonymousAccess = false;        
        private bool lbExcludeItemExecution = false;
        /// <summary>
        /// When true, the individual settings below are not written. The directory is then
        /// configured only through PropertySettings.
        /// </summary>
        private bool lbIgnoreIndividualSettings = false;
        /// <summary>
        /// Empty until the constructor assigns the ID passed to it.
        /// </summary>
        private string ltTaskID = "";

        // Virtual Directory Details
        private string ltParentSiteName = "Default Web Site";
        /// <summary>
        /// Non-empty default. Because the Alias setter refuses blank values, this default stays
        /// until a non-blank name is assigned.
        /// </summary>
        private string ltVirtualDirAlias = "New Virtual Dir";
        /// <summary>
        /// Empty by default. ValidateForInstallation warns about a blank path only in 'Create if
        /// not exists' mode. CreateVirtualDir writes the path even when it is blank, while
        /// UpdateVirtualDir skips Path while it is blank.
        /// </summary>
        private string ltHomeDirLocalPath = "";
        
        // Home Directory
        private bool lbReadAccess = true;
        private bool lbLogVisits = true;
        /// <summary>
        /// Written to the ContentIndexed metabase property.
        /// </summary>
        private bool lbIndexThisResource = true;
                
        // Directory Secutiry
        private bool lbIntegratedWindowsAuthentication = true;
        /// <summary>
        /// Default settings string. Its first three characters '[=]' set the bracket and separator
        /// format, so by default the single setting AuthBasic=False is applied after the individual
        /// settings. Because the string is non-empty, DirectoryEntry_UpdateSettings runs on every
        /// create and update unless it is cleared.
        /// </summary>
        private string ltPropertyData = "[=][AuthBasic=False]";

        // Advanced Setting
        private string ltAppName = "Default Application";
        /// <summary>
        /// Kept to Low, Medium or High in any letter case by the ApplicationProtection setter.
        /// CreateVirtualDir and UpdateVirtualDir map it to an AppIsolated code.
        /// </summary>
        private string ltAppProtection = "Medium";
        /// <summary>
        /// Written to AspAllowSessionState.
        /// </summary>
        private bool lbEnableSessionState = true;
        /// <summary>
        /// Minutes, written to AspSessionTimeout with no range check.
        /// </summary>
        private int lnSessionTimeout = 20;
        /// <summary>
        /// Written to AspBufferingOn.
        /// </summary>
        private bool lbEnableBuffering = true;
        /// <summary>
        /// Written to AspEnableParentPaths.
        /// </summary>
        private bool lbEnableParentPaths = true;
        /// <summary>
        /// Seconds, written to AspScriptTimeout with no range check.
        /// </summary>
        private int ltASPScriptTimeout = 90;
        
        // Documents
        private bool lbEnableDefaultDocument = true;
        /// <summary>
        /// Comma-separated list, written unchanged to the DefaultDoc metabase property.
        /// </summary>
        private string ltDefaultDocuments = "Default.htm,Default.aspx";

        // ASP.Net Versioning
        private string ltASPDotNetVersion = "";
        /// <summary>
        /// Written to AppPoolId only when non-blank. An empty value leaves AppPoolId untouched.
        /// </summary>
        private string ltApplicationPool = "DefaultAppPool";
        
        // Execution Behavior
        private string ltExecutionBehavior = "Create if not exists else update settings";

        #endregion

        #region Software Attributes

        /// <summary>
        /// Public Attribute: ExcludeItemExecution
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public override bool ExcludeItemExecution
        {
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }

        /// <summary>
        /// Public Attribute: PropertiesViewCompatibleWithIM
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        public override bool PropertiesViewCompatibleWithIM
        {
            // Fixed at true, so the Installation Manager shows this task's properties.
            get { return true; }            
        }
        
        /* Task Description Dependent Code Start */
        /// <summary>
        /// Public Attribute: TaskTypePrefixForUIDisplay
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override string TaskTypePrefixForUIDisplay
        {
            get
            {
                // Fixed label prefix the host uses when it displays this task type.
                return "Configure Virtual Directory";
            }
        }
        /// <summary>
        /// Public Attribute: TaskDescription
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public override string TaskDescription
        {
            get
            {
                // The alias doubles as the task description, so renaming the virtual directory
                // also changes how the task is labelled.
                return this.Alias;
            }
        }
        /* Task Description Dependent Code End */

        /* Task Identification Dependent Code Start */
        /// <summary>
        /// Public Attribute: TaskTypeIdentifier
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public override int TaskTypeIdentifier
        {
            get
            {
                try
                {
                    // Converts the enum member to its underlying integer so the host can identify
                    // the task type by number. The catch returns 0 if the conversion throws.
                    return Convert.ToInt32(WebServerTasks.CreateVirtualDir);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }        
        
        /// <summary>
        /// Public Attribute: TaskType
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public WebServerTasks TaskType
        {
            get
            {
                // Typed counterpart of TaskTypeIdentifier, giving the same enum member without the
                // integer conversion.
                return WebServerTasks.CreateVirtualDir;
            }
        }
        
        /// <summary>
        /// Public Attribute: TaskID
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public override string TaskID
        {
            set
            {
                ltTaskID = value;
            }
            get
            {
                return ltTaskID;
            }
        }

        /// <summary>
        /// Public Attribute: ExecutionOrder
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public override int ExecutionOrder
        {
            get { return lnExecutionOrder; }
            set { lnExecutionOrder = value; }
        }

        #endregion

        #region <Virtual Directory>

        /// <summary>
        /// Public Attribute: ParentSiteName
        /// </summary>
        [Category("Virtual Directory")]
        [Description("Parent Web Site")]
        public string ParentSiteName
        {
            // Matched against the site's ServerComment after trimming, both when checking for an
            // existing directory and when locating the site to create under.
            get { return ltParentSiteName; }
            set { ltParentSiteName = value; }
        }

        /// <summary>
        /// Public Attribute: Alias
        /// </summary>
        [Category("Virtual Directory")]
        [Description("Virtual Directory Alias Name")]
        public string Alias
        {
            get { return ltVirtualDirAlias; }
            // Blank or whitespace-only values are ignored and the previous alias is kept. A null
            // value throws a NullReferenceException from Trim.
            set { if (value.Trim().Length > 0) ltVirtualDirAlias = value; }
        }

        /// <summary>
        /// Public Attribute: LocalPath
        /// </summary>
        [Category("Virtual Directory")]
        [Description("Path of a local directory on target computer, the contents should come from.")]
        public string LocalPath
        {
            get { return ltHomeDirLocalPath; }
            // Not validated here. The create and update methods decide whether a blank path is
            // written.
            set { ltHomeDirLocalPath = value; }
        }

        #endregion

        #region <Home Directory>

        /// <summary>
        /// Public Attribute: ScriptSourceAccess
        /// </summary>
        [Category("Home Directory")]
        [Description("Allow Script Source Access")]
        public bool ScriptSourceAccess
        {
            get { return lbScriptSourceAccess; }
            set { lbScriptSourceAccess = value; }
        }

        /// <summary>
        /// Public Attribute: ReadAccess
        /// </summary>
        [Category("Home Directory")]
        [Description("Allow Read Access")]
        public bool ReadAccess
        {
            // Written to AccessRead. ValidateForInstallation warns when it is false in 'Create if
            // not exists' mode.
            get { return lbReadAccess; }
            set { lbReadAccess = value; }
        }

        /// <summary>
        /// Public Attribute: WriteAccess
        /// </summary>
        [Category("Home Directory")]
        [Description("Allow Write Access")]
        public bool WriteAccess
        {
            get { return lbWriteAccess; }
            set { lbWriteAccess = value; }
        }

        /// <summary>
        /// Public Attribute: DirectoryBrowsing
        /// </summary>
        [Category("Home Directory")]
        [Description("Enable Directory Browsing")]
        public bool DirectoryBrowsing
        {
            get { return lbDirBrowsing; }
            set { lbDirBrowsing = value; }
        }

        /// <summary>
        /// Public Attribute: LogVisits
        /// </summary>
        [Category("Home Directory")]
        [Browsable(false)]
        [Description("Enable Log Visits")]
        public bool LogVisits
        {
            get { return lbLogVisits; }
            set { lbLogVisits = value; }
        }

        /// <summary>
        /// Public Attribute: IndexThisResource
        /// </summary>
        [Category("Home Directory")]
        [Description("Index This Resource")]
        public bool IndexThisResource
        {
            get { return lbIndexThisResource; }
            set { lbIndexThisResource = value; }
        }

        #endregion

        #region <Directory Security>

        /// <summary>
        /// Public Attribute: AnonymousAccess
        /// </summary>
        [Category("Directory Secutiry")]
        [Description("Allow Anonymous Access")]
        public bool AnonymousAccess
        {
            get { return lbAllowAnonymousAccess; }
            set { lbAllowAnonymousAccess = value; }
        }

        /// <summary>
        /// Public Attribute: IntegratedWindowsAuthentication
        /// </summary>
        [Category("Directory Secutiry")]
        [Description("Integrated Windows Authentication")]
        public bool IntegratedWindowsAuthentication
        {
            // Written as AuthNTLM on create, and as bit value 4 of AuthFlags on update.
            get { return lbIntegratedWindowsAuthentication; }
            set { lbIntegratedWindowsAuthentication = value; }
        }

        #endregion

        #region <Advance Settings>

        /// <summary>
        /// Public Attribute: PropertySettings
        /// </summary>
        [Category("Advance Settings")]
        [Description(PropertySettingDesc)]
        public string PropertySettings
        {
            // Parsed by DirectoryEntry_UpdateSettings after the individual settings. A blank or
            // whitespace-only string skips that step.
            get { return ltPropertyData; }
            set { ltPropertyData = value; }
        }

        /// <summary>
        /// Public Attribute: IgnoreIndividualSettings
        /// </summary>
        [Category("Advance Settings")]
        [Description(PropertySettingDescA)]
        public bool IgnoreIndividualSettings
        {
            get { return lbIgnoreIndividualSettings; }
            set { lbIgnoreIndividualSettings = value; }
        }

        /// <summary>
        /// Public Attribute: ExecutionBehavior
        /// </summary>
        [Category("Advance Settings")]
        [Description("Define execution behavior or pre-condition for the task")]
        [TypeConverter(typeof(ServerTasks_CommandBehavior))]
        public string ExecutionBehavior
        {
            get { return ltExecutionBehavior; }
            set
            {
                // Only the six listed phrases are stored, compared exactly and case-sensitively.
                // Any other value is silently ignored and the previous behavior stays. Execute
                // branches on three of them: 'Create if not exists', 'Update if exists' and
                // 'Create if not exists else update settings'.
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
        #endregion

        #region <Virtual Directory>

        /// <summary>
        /// Public Attribute: ApplicationPool
        /// </summary>
        [Category("Virtual Directory")]
        [Description("Name of Application Pool available on the target computer. The application pool if entered must match with an pre-existing application pool on the target machine.")]
        public string ApplicationPool
        {
            // Passed to AppPoolId as entered when non-blank after trimming. The pool name itself
            // is not checked against the target machine here.
            get { return ltApplicationPool; }
            set { ltApplicationPool = value; }
        }

        #endregion

        #region <Application Settings>

        /// <summary>
        /// Public Attribute: ApplicationName
        /// </summary>
        [Category("Application Settings")]
        [Description("Application Name")]
        public string ApplicationName
        {
            // Written to AppFriendlyName after trimming. When it is blank, the trimmed alias is
            // used instead.
            get { return ltAppName; }
            set { ltAppName = value; }
        }

        /// <summary>
        /// Public Attribute: ApplicationProtection
        /// </summary>
        [Category("Application Settings")]
        [Description("Set application protection level if desired otherwise leave blank for setting as of IIS default")]
        [TypeConverter(typeof(IISAppProtectionLevels))]                
        public string ApplicationProtection
        {
            get { return ltAppProtection; }
            set
            {
                // The comparison trims and lower-cases, so ' HIGH ' is accepted, but the stored
                // value keeps the caller's spelling; the mapping code later trims and lower-cases
                // again. Any other value, including an empty string, becomes Medium, and null
                // throws from Trim.
                if (value.Trim().ToLower() == "low" || value.Trim().ToLower() == "medium" || value.Trim().ToLower() == "high")
                {
                    ltAppProtection = value;
                }
                else
                {
                    ltAppProtection = "Medium";
                }
            }
        }

        /// <summary>
        /// Public Attribute: EnableSessionState
        /// </summary>
        [Category("Application Settings")]
        [Description("Flag to Enable/Disable Session State")]
        public bool EnableSessionState
        {
            get { return lbEnableSessionState; }
            set { lbEnableSessionState = value; }
        }

        /// <summary>
        /// Public Attribute: SessionTimeout
        /// </summary>
        [Category("Application Settings")]
        [Description("Session Timeout in minutes")]
        public int SessionTimeout
        {
            get { return lnSessionTimeout; }
            // Stored without a range check. The value reaches AspSessionTimeout unchanged.
            set { lnSessionTimeout = value; }
        }

        /// <summary>
        /// Public Attribute: EnableBuffering
        /// </summary>
        [Category("Application Settings")]
        [Description("Flag to Enable/Disable Buffering")]
        public bool EnableBuffering
        {
            get { return lbEnableBuffering; }
            set { lbEnableBuffering = value; }
        }

        /// <summary>
        /// Public Attribute: EnableParentPaths
        /// </summary>
        [Category("Application Settings")]
        [Description("Flag to Enable/Disable parent paths")]
        public bool EnableParentPaths
        {
            get { return lbEnableParentPaths; }
            set { lbEnableParentPaths = value; }
        }

        /// <summary>
        /// Public Attribute: ASPScriptTimeout
        /// </summary>
        [Category("Application Settings")]
        [Description("ASP Script Timeout in seconds")]
        public int ASPScriptTimeout
        {
            // Stored without a range check. The value reaches AspScriptTimeout unchanged.
            get { return ltASPScriptTimeout; }
            set { ltASPScriptTimeout = value; }
        }
        #endregion

        #region <Documents Settings>

        /// <summary>
        /// Public Attribute: EnableDefaultDocument
        /// </summary>
        [Category("Documents")]
        [Description("Flag to Enable/Disable default documents")]
        public bool EnableDefaultDocument
        {
            get { return lbEnableDefaultDocument; }
            set { lbEnableDefaultDocument = value; }
        }

        /// <summary>
        /// Public Attribute: DefaultDocuments
        /// </summary>
        [Category("Documents")]
        [Description("List of default documents seperated by comma")]
        public string DefaultDocuments
        {
            get { return ltDefaultDocuments; }
            // No splitting or trimming happens here. The whole string is written as one DefaultDoc
            // value.
            set { ltDefaultDocuments = value; }
        }

        #endregion

        #region <ASP.Net Settings>

        /// <summary>
        /// Public Attribute: Version
        /// </summary>
        [Category("ASP.Net Settings")]
        [Description("ASP.Net Full Version Name e.g. 1.1.4322 or 2.0.50727. The version no. if entered must match with the ASP.Net version installed on the target machine.")]
        [Browsable(false)]        
        public string Version
        {
            get { return ltASPDotNetVersion; }
            set { ltASPDotNetVersion = value; }
        }

        #endregion

        /* Task Compilation Method Start */
        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            // Errors are added with the second constructor argument false and warnings with true.
            // The caller decides what to do with the list entries. The return value only reports
            // whether the checks themselves ran without throwing.
            bool lbReturnValue = true;

            try
            {
                if (this.Alias.Length == 0)
                    _exceptionList.Add( new
                         CompilationException("Error: Virtual Directory description/alias not " +
                                                   "provided for Server Task", false));

                if (this.ParentSiteName.Length == 0)
                    _exceptionList.Add( new 
                        CompilationException("Error: Parent Web Site Name/ServerComment name not defined for Virtual Directory '" + this.Alias + "'", false));

                // Warnings apply only in 'Create if not exists' mode. The other behaviors,
                // including the default 'Create if not exists else update settings', get only the
                // two error checks above.
                switch (this.ExecutionBehavior)
                {
                    case "Create if not exists":
                        if (this.ApplicationPool.Length == 0)
                            _exceptionList.Add(new CompilationException("Warning: Application Pool not defined for Virtual Directory '" + this.Alias + "'", true));

                        if (this.ApplicationName.Length == 0)
                            _exceptionList.Add(new CompilationException("Warning: Application name not defined for Virtual Directory '" + this.Alias + "'", true));

                        // Trimmed here, so a path of spaces also draws the warning.
                        if (this.LocalPath.Trim().Length == 0)
                            _exceptionList.Add(new CompilationException("Warning: Local directory path not defined for Virtual Directory. '" + this.Alias + "'", true));

                        if (!this.ReadAccess)
                            _exceptionList.Add(new CompilationException("Warning: Read Access not allowed for Virtual Directory '" + this.Alias + "'", true));

                        // Warns when neither anonymous nor Windows authentication is chosen,
                        // because CreateVirtualDir would then write both flags as false.
                        if (this.IntegratedWindowsAuthentication == false && this.AnonymousAccess == false)
                            _exceptionList.Add(new CompilationException("Warning: No access level (Anonymous/Integrated) defined for Virtual Directory '" + this.Alias + "'", true));


                        break;
                }
            }
            catch
            {
                // Any exception during the checks, such as a null list receiving an entry, makes
                // the method return false. Entries added before the failure stay in the list.
                lbReturnValue = false;
            }

            return lbReturnValue;
        }
        /* Task Compilation Method End */

        /* Task Execution Method Start */
        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            bool lb_ReturnValue = true;
            // Set when the lookup finds an existing virtual directory. It decides between create
            // and update in the combined behavior, and between doing nothing and creating in
            // 'Create if not exists'.
            bool lbApplyExecutionBehavior = false;
            _exception = null;
            DirectoryEntry o_DirEntryParentSite = null;
            
            try
            {
                // Find Virtual Dir
                o_DirEntryParentSite = ZHelperRoutines.FindVirtualDir(ZHelperRoutines.ZP_IIS_LOCALHOST, this.ParentSiteName.Trim(), this.Alias);
                // The found entry serves only as an existence test, so it is disposed right away.
                // CreateVirtualDir and UpdateVirtualDir do their own lookups.
                if (o_DirEntryParentSite != null)
                {
                    lbApplyExecutionBehavior = true;
                    o_DirEntryParentSite.Dispose();
                    o_DirEntryParentSite = null;
                }

                // 'Create if not exists' returns true without changing anything when the directory
                // already exists. 'Update if exists' calls UpdateVirtualDir with creation turned
                // off, so a missing directory fails there. The combined behavior updates in place
                // when the directory is found and creates it otherwise.
                if (this.ExecutionBehavior == "Create if not exists")
                {
                    // Create new virtual directory only if does not exist
                    if (lbApplyExecutionBehavior) return true;  // Out of this execution                                            
                    else return CreateVirtualDir(_data, out _exception);
                }                
                else if (this.ExecutionBehavior == "Update if exists")
                {
                    // Update only if exists
                    return UpdateVirtualDir(_data, out _exception, false);
                }
                else if (this.ExecutionBehavior == "Create if not exists else update settings")
                {
                    // Update if exists, else create new
                    if (lbApplyExecutionBehavior) return UpdateVirtualDir(_data, out _exception, true);
                    else return CreateVirtualDir(_data, out _exception);                    
                }
            }
            catch (Exception exp)
            {
                // Catches exceptions from the existence lookup. Create and update catch their own
                // exceptions and report them through the same out parameter.
                _exception = exp;
                lb_ReturnValue = false;
            }
            finally
            {                
                o_DirEntryParentSite = null;
            }
            return lb_ReturnValue;
        }

        /// <summary>
        /// Adds a new IIsWebVirtualDir under the parent site, then writes the settings. Returns
        /// false with _exception set when the site is missing or a metabase call throws. Returns
        /// false with _exception still null when the site entry's name does not convert to a
        /// non-zero number.
        /// </summary>
        private bool CreateVirtualDir(Hashtable _data, out Exception _exception)
        {
            DirectoryEntry o_DirEntryParentSite = null;
            DirectoryEntries o_DirEntries = null;
            DirectoryEntry o_DirEntry = null;
            bool lbAPIPMessage = false;
            string ltParentWebSiteInfo = "";
            string ltAppIPMessages = "";
            long lnSIteID = 0L;           
            _exception = null;

            try
            {
                // The optional task data can carry a boolean under APIP_MESSAGE; when it is true,
                // failures are also passed to LogException. A non-boolean value there throws on
                // the cast, and the outer catch reports it without logging, since the flag is
                // still false.
                if (_data != null && _data.ContainsKey(ServerTasks_DataProperties.APIP_MESSAGE))
                {
                    lbAPIPMessage = (bool)_data[ServerTasks_DataProperties.APIP_MESSAGE];
                }

                #region Locate Parent Site

                ltParentWebSiteInfo = this.ParentSiteName.Trim();
                // Parent sites are looked up by ServerComment, the site's display name, trimmed.
                o_DirEntryParentSite = ZHelperRoutines.FindWebSite(ZHelperRoutines.ZP_IIS_LOCALHOST, "ServerComment", ltParentWebSiteInfo);
                if (o_DirEntryParentSite == null)
                {
                    _exception = new Exception("Failed to create Virtual directory '" + this.Alias + "' becasue Parent web site '" + ltParentWebSiteInfo + "' not found");
                    if (lbAPIPMessage == true) ZHelperRoutines.LogException(_exception);
                    return false;
                }
                try
                {
                    // The site entry's name is read as its numeric ID, for example '3'. A name
                    // that does not convert leaves the ID at 0.
                    lnSIteID = Convert.ToInt64(o_DirEntryParentSite.Name);
                }
                catch
                {
                    // do nothing
                }
                // No exception is set on this path, so the caller sees false with _exception null.
                if (lnSIteID == 0L) return false;
                // AppRoot for a site without a Root child. For example, site 3 with alias Shop
                // gives /LM/W3SVC/3/Shop.
                ltAppIPMessages = "/LM/W3SVC/" + lnSIteID.ToString().Trim() + "/" + this.Alias;

                // When the site has a child named ROOT, ignoring case and surrounding spaces,
                // whose schema class ends in virtualdir, the new directory goes under that Root
                // entry. AppRoot then becomes, for example, /LM/W3SVC/3/Root/Shop. Only the first
                // match is used.
                foreach (DirectoryEntry o_DirDirectory in o_DirEntryParentSite.Children)
                {
                    if (o_DirDirectory.Name.ToUpper().Trim() == "ROOT" && o_DirDirectory.SchemaClassName.Trim().ToLower().EndsWith("virtualdir"))
                    {
                        // This replaces the site reference, so the later Children, Add and final
                        // CommitChanges all act on the Root entry rather than the site.
                        o_DirEntryParentSite = new DirectoryEntry(o_DirEntryParentSite.Path + "/Root");
                        if (o_DirEntryParentSite == null) return false;
                        ltAppIPMessages = "/LM/W3SVC/" + lnSIteID.ToString().Trim() + "/Root/" + this.Alias;
                        break;
                    }                    
                }
                #endregion

                #region Create Virtual Dir

                o_DirEntries = o_DirEntryParentSite.Children;
                // Path and AppRoot are set on the new entry and committed first, so the directory
                // exists in the metabase before the individual settings are written. LocalPath is
                // written here even when blank.
                o_DirEntry = o_DirEntries.Add(this.Alias, "IIsWebVirtualDir");
                o_DirEntry.Properties["Path"][0] = this.LocalPath;
                o_DirEntry.Properties["AppRoot"][0] = ltAppIPMessages;
                o_DirEntry.CommitChanges();
                #endregion

                // Skipped when IgnoreIndividualSettings is true. Beyond Path and AppRoot, only
                // PropertySettings then shapes the directory.
                if (this.IgnoreIndividualSettings == false)
                {
                    #region Property : AppIsolated - Application Protection Settings

                    // Maps the protection level to the AppIsolated code: Low gives 0, High gives
                    // 1, and anything else, Medium included, gives 2.
                    string ltAppIsolated = "2";             // Medium
                    if (this.ApplicationProtection.Trim().ToLower() == "low")
                    {
                        ltAppIsolated = "0";
                    }
                    else if (this.ApplicationProtection.Trim().ToLower() == "high")
                    {
                        ltAppIsolated = "1";
                    }
                    else
                    {
                        ltAppIsolated = "2";
                    }

                    #endregion

                    // Authentication is written here as two separate flags. UpdateVirtualDir
                    // instead combines the same two choices into one AuthFlags value.
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AuthAnonymous", AnonymousAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AuthNTLM", IntegratedWindowsAuthentication, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AccessSource", ScriptSourceAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AccessRead", ReadAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AccessWrite", WriteAccess, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "DefaultDoc", DefaultDocuments, true);

                    // IIS 5
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppIsolated", ltAppIsolated, true);

                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspScriptTimeout", this.ASPScriptTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspBufferingOn", this.EnableBuffering, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspEnableParentPaths", this.EnableParentPaths, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspAllowSessionState", this.EnableSessionState, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspSessionTimeout", this.SessionTimeout, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "ContentIndexed", this.IndexThisResource, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "EnableDefaultDoc", this.EnableDefaultDocument, true);
                    ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "EnableDirBrowsing", this.DirectoryBrowsing, true);
                    // The pool and friendly name are optional. A blank application name falls back
                    // to the trimmed alias, so alias Shop with no name gives AppFriendlyName Shop.
                    if (this.ApplicationPool.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppPoolId", this.ApplicationPool, true);

                    if (this.ApplicationName.Trim().Length > 0)
                        ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppFriendlyName", this.ApplicationName.Trim(), true);
                    else
                        ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppFriendlyName", this.Alias.Trim(), true);
                }

                // Set Advance Settings
                if (this.PropertySettings.Trim().Length > 0)
                {
                    // Applied after the individual values, so a setting named in both places ends
                    // with the PropertySettings value. Any exception this call reports stays in
                    // _exception even though the method goes on and returns true.
                    ZHelperRoutines.DirectoryEntry_UpdateSettings(o_DirEntry, this.PropertySettings, out _exception);
                }


                try
                {
                    // AppCreate registers the directory as an application. Failures from it or
                    // from the commit after it are caught and dropped, so the directory can exist
                    // without an application while the method still returns true.
                    o_DirEntry.Invoke("AppCreate", true);
                    o_DirEntry.CommitChanges();
                }
                catch
                {
                }
                // Commits the parent entry, which is the Root entry when one was found above.
                o_DirEntryParentSite.CommitChanges();
            }
            catch (Exception exp)
            {
                _exception = exp;
                if (lbAPIPMessage == true) ZHelperRoutines.LogException(_exception);
                return false;
            }
            finally
            {
                o_DirEntryParentSite = null;
                o_DirEntry = null;
                o_DirEntries = null;
            }
            return true;
        }

        /// <summary>
        /// Updates an existing virtual directory in place. When _createVDirIfNotExist is true and
        /// the directory is missing, it first creates one the same way CreateVirtualDir does, then
        /// applies the same settings. With the flag false, a missing directory returns false with
        /// an exception.
        /// </summary>
        private bool UpdateVirtualDir(Hashtable _data, out Exception _exception, bool _createVDirIfNotExist)
        {
            DirectoryEntry o_DirEntryParentSite = null;
            DirectoryEntries o_DirEntries = null;
            DirectoryEntry o_DirEntry = null;
            bool lbAPIPMessage = false;
            string ltParentWebSiteInfo = "";
            string ltAppIPMessages = "";
            // Set only when this call created the directory. AppCreate runs only when it is set,
            // so an existing directory never gets AppCreate here.
            bool lbCommitToScmMgr = false;
            // Unlike CreateVirtualDir, the site ID is parsed as Int32, so a site name outside that
            // range fails to convert.
            int lnSIteID = 0;
            _exception = null;

            try
            {
                if (_data != null && _data.ContainsKey(ServerTasks_DataProperties.APIP_MESSAGE))
                {
                    lbAPIPMessage = (bool)_data[ServerTasks_DataProperties.APIP_MESSAGE];
                }

                ltParentWebSiteInfo = this.ParentSiteName.Trim();
                o_DirEntry = ZHelperRoutines.FindVirtualDir(ZHelperRoutines.ZP_IIS_LOCALHOST, ltParentWebSiteInfo, this.Alias);
                // Only 'Update if exists' reaches this failure, since the combined behavior passes
                // true.
                if (o_DirEntry == null && !(_createVDirIfNotExist))
                {
                    _exception = new Exception("Failed to locate & configure Virtual directory: '" + this.Alias + "'");
                    if (lbAPIPMessage == true) ZHelperRoutines.LogException(_exception);
                    return false;

                }
                if (o_DirEntry == null)
                {
                    

                    if (_createVDirIfNotExist)
                    {
                        // The site is needed only when creating. For an existing directory the
                        // parent reference stays null, which also skips the final parent commit.
                        o_DirEntryParentSite = ZHelperRoutines.FindWebSite(ZHelperRoutines.ZP_IIS_LOCALHOST, "ServerComment", ltParentWebSiteInfo);
                        if (o_DirEntryParentSite == null)
                        {
                            _exception = new Exception("Failed to configure Virtual directory '" + this.Alias + "' becasue Parent web site '" + ltParentWebSiteInfo + "' not found");
                            if (lbAPIPMessage == true) ZHelperRoutines.LogException(_exception);
                            return false;
                        }
                        try
                        {
                            lnSIteID = Convert.ToInt32(o_DirEntryParentSite.Name);
                        }
                        catch
                        {
                            // do nothing
                        }
                        // As in CreateVirtualDir, a site name that does not convert ends here with
                        // false and no exception.
                        if (lnSIteID == 0) return false;
                        ltAppIPMessages = "/LM/W3SVC/" + lnSIteID.ToString().Trim() + "/" + this.Alias;

                        // Same Root detection as CreateVirtualDir. When matched, the new directory
                        // and AppRoot move under /Root.
                        foreach (DirectoryEntry o_DirDirectory in o_DirEntryParentSite.Children)
                        {
                            if (o_DirDirectory.Name.ToUpper().Trim() == "ROOT" && o_DirDirectory.SchemaClassName.Trim().ToLower().EndsWith("virtualdir"))
                            {
                                o_DirEntryParentSite = new DirectoryEntry(o_DirEntryParentSite.Path + "/Root");
                                if (o_DirEntryParentSite == null) return false;
                                ltAppIPMessages = "/LM/W3SVC/" + lnSIteID.ToString().Trim() + "/Root/" + this.Alias;
                                break;
                            }
                        }


                        // Create Virtual Dir
                        o_DirEntries = o_DirEntryParentSite.Children;                        
                        o_DirEntry = o_DirEntries.Add(this.Alias, "IIsWebVirtualDir");
                        // Unlike CreateVirtualDir, Path is written only when LocalPath is
                        // non-blank after NullObjToString.
                        if (ZHelperRoutines.NullObjToString(this.LocalPath).Trim().Length > 0)
                            o_DirEntry.Properties["Path"][0] = this.LocalPath;
                        if (ZHelperRoutines.NullObjToString(ltAppIPMessages).Trim().Length > 0)
                            o_DirEntry.Properties["AppRoot"][0] = ltAppIPMessages;

                        o_DirEntry.CommitChanges();
                        lbCommitToScmMgr = true;
                    }
                }
                {
                    {                        
                        // Runs for both freshly created and existing directories, from here on
                        // through the same code.
                        if (this.IgnoreIndividualSettings == false)
                        {
                            #region Property : AppIsolated - Application Protection Settings

                            // Authentication choices are combined into one bit value: anonymous
                            // adds 1 and Windows authentication adds 4, so both give 5 and neither
                            // gives 0. Writing the whole AuthFlags value replaces any other
                            // authentication bits already set on the directory.
                            int ltAuthFlags = 0;

                            if (this.AnonymousAccess)
                            {
                                ltAuthFlags += 1;
                            }
                            
                            if (this.IntegratedWindowsAuthentication)
                            {
                                ltAuthFlags += 4;
                            }
                            
                            // Same mapping as CreateVirtualDir: low gives 0, high gives 1, and
                            // anything else gives 2.
                            string ltAppIsolated = "2";             // Medium
                            if (this.ApplicationProtection.Trim().ToLower() == "low")
                            {
                                ltAppIsolated = "0";
                            }
                            else if (this.ApplicationProtection.Trim().ToLower() == "high")
                            {
                                ltAppIsolated = "1";
                            }
                            #endregion

                            // Path is rewritten only for a non-blank LocalPath, so an update with
                            // no path keeps the directory's current one.
                            if (ZHelperRoutines.NullObjToString(this.LocalPath).Trim().Length > 0)
                                ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "Path", this.LocalPath, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AuthFlags", ltAuthFlags, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AccessSource", ScriptSourceAccess, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AccessRead", ReadAccess, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AccessWrite", WriteAccess, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "DefaultDoc", DefaultDocuments, true);

                            // IIS 5
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppIsolated", ltAppIsolated, true);

                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspScriptTimeout", this.ASPScriptTimeout, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspBufferingOn", this.EnableBuffering, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspEnableParentPaths", this.EnableParentPaths, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspAllowSessionState", this.EnableSessionState, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AspSessionTimeout", this.SessionTimeout, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "ContentIndexed", this.IndexThisResource, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "EnableDefaultDoc", this.EnableDefaultDocument, true);
                            ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "EnableDirBrowsing", this.DirectoryBrowsing, true);
                            if (this.ApplicationPool.Trim().Length > 0)
                                ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppPoolId", this.ApplicationPool, true);

                            if (this.ApplicationName.Trim().Length > 0)
                                ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppFriendlyName", this.ApplicationName.Trim(), true);
                            else
                                ZHelperRoutines.DirectoryEntry_SetProperty(o_DirEntry, "AppFriendlyName", this.Alias.Trim(), true);

                        }

                        // Set Advance Settings
                        if (this.PropertySettings.Trim().Length > 0)
                        {
                            // Applied last, so it can override the individual settings above. Any
                            // exception it reports stays in _exception while the method still
                            // returns true.
                            ZHelperRoutines.DirectoryEntry_UpdateSettings(o_DirEntry, this.PropertySettings, out _exception);
                        }

                        // AppCreate runs only for a directory made in this call, and its failures
                        // are caught and dropped.
                        if (lbCommitToScmMgr)
                        {
                            try
                            {
                                o_DirEntry.Invoke("AppCreate", true);
                                o_DirEntry.CommitChanges();
                            }
                            catch
                            {
                            }
                        }

                        // Commit
                        if (o_DirEntryParentSite != null)
                            o_DirEntryParentSite.CommitChanges();
                    }
                }
            }
            catch (Exception exp)
            {
                // Reported the same way as in CreateVirtualDir: the exception is stored, logged
                // when APIP_MESSAGE was true, and false is returned.
                _exception = exp;
                if (lbAPIPMessage == true) ZHelperRoutines.LogException(_exception);
                return false;
            }
            finally
            {
                o_DirEntryParentSite = null;
                o_DirEntry = null;
                o_DirEntries = null;
            }
            return true;
        }
        /* Task Execution Method End */
    }
    #endregion
}
