using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using NetHelper;

namespace Meltator {
    /// <summary>
    /// This class holds one release plan as object collections plus a typed data set. The Add and
    /// Refresh methods move data between the two in opposite directions.
    /// </summary>
    public class SDesigner_ConfigStore {

        #region Enums
        #endregion

        #region Events

        /// <summary>
        /// Combined list of progress handlers behind the event. It starts null and gains one entry
        /// per add. Delegate.Remove returns null once the last handler is removed, so after a full
        /// unsubscribe the field is null again, just as it is before any subscription.
        /// </summary>
        private ProgressNotificationDelegate progressNotificationHandlers;
        public event ProgressNotificationDelegate OnBuildProcessNotification
        {
            // Explicit accessors keep the handler list in the private field progressNotificationHandlers, which the copy
            // routine invokes to report progress.
            add { progressNotificationHandlers = (ProgressNotificationDelegate)System.Delegate.Combine(progressNotificationHandlers, value); }
            // Removing a handler that was never added leaves the list unchanged, because
            // Delegate.Remove returns the source list when it finds no match.
            remove { progressNotificationHandlers = (ProgressNotificationDelegate)System.Delegate.Remove(progressNotificationHandlers, value); }
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// The data set mirrors the object collections. LoadSolution and the ref overload of
        /// UpdateSolutionDataTables both put a different instance here, so a caller that kept an
        /// earlier reference from Data can be holding a data set the store no longer uses.
        /// </summary>
        private SolutionData ld_SolutionData;
        /// <summary>
        /// The three server collections are keyed by server ID through innerList. The compile,
        /// save, package and lookup routines all walk these keys. Task, folder, file and action
        /// rows are attached to servers found here by ID and server type.
        /// </summary>
        private WebServers loWebServers;
        private AppServers loAppServers;
        private DBServers loDBServers;
        /// <summary>
        /// Checklist items are written out in ItemKeys order. On load the collection is cleared and
        /// then rebuilt from the rows.
        /// </summary>
        private ReleaseChecklistItems loReleaseChecklistItems;
        /// <summary>
        /// Only CompileSolutionData fills this list, and it clears the list first. Each entry is a
        /// three-slot Hashtable with integer keys 1, 2 and 3 for server ID, task ID and script
        /// path. The packaging step copies scripts from this list only, so without a prior compile
        /// no script files reach the package.
        /// </summary>
        private System.Collections.ArrayList loScriptFiles;

        /// <summary>
        /// The name, directory and version start empty, so SolutionId stays empty until a name or
        /// version is set. An empty SolutionId also turns off the no-server error in
        /// CompileSolutionData.
        /// </summary>
        private string lt_SolutionName = "";
        private string lt_SolutionDir = "";
        private string lt_SolutionVersion = "";
        /// <summary>
        /// Path of the XML file last loaded, or fixed by the first save. It stays empty until one
        /// of those happens. SaveSolution builds it from the stored directory and name while it is
        /// empty, and packaging copies the file found at this path.
        /// </summary>
        private string ls_SolutionFileFullPath = "";

        #endregion

        #region Properties, constructor

        /// <summary>
        /// Hidden from property grids and read-only. It is computed on every read, so it always
        /// follows the current name and version.
        /// </summary>
        [System.ComponentModel.Description("Solution Id")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("All")]
        public string SolutionId
        {
            get 
            {
                // The ID is the name and version joined by one space and trimmed. "Payroll" with
                // "2.1" gives "Payroll 2.1", "Payroll" with an empty version gives "Payroll", and
                // two empty parts give an empty ID.
                return (SolutionName + " " + SolutionVersion).Trim();
            }
        }


        [System.ComponentModel.Description("Solution Name")]
        [System.ComponentModel.Category("All")]
        public string SolutionName
        {
            get { return lt_SolutionName; }
            set 
            {
                // A blank or whitespace-only name is ignored, so the previous name stays in place.
                if (value.Trim().Length > 0)
                {
                    lt_SolutionName = value;
                }
            }
        }

        /// <summary>
        /// Unlike the name, the version accepts any value, including an empty one. An empty version
        /// makes SolutionId equal to the name alone. It also makes the package folder name end in "
        /// v", for example "Payroll v".
        /// </summary>
        [System.ComponentModel.Description("Solution Version")]
        [System.ComponentModel.Category("All")]
        public string SolutionVersion
        {
            get { return lt_SolutionVersion; }
            set 
            {
                lt_SolutionVersion = value;
            }
        }

        /// <summary>
        /// The property name is spelled as it stands here, and the load, save and package routines
        /// all use that spelling.
        /// </summary>
        [System.ComponentModel.Description("Full path of Solution directory")]
        [System.ComponentModel.Category("All")]
        public string SolutionDirctory
        {
            get { return lt_SolutionDir; }

            set 
            {
                // The current directory is passed along with the new value. The helper returns the
                // value that is stored, which can differ from the value assigned.
                lt_SolutionDir = ZHelperRoutines.GetDirPathAfterValidation(lt_SolutionDir, value, true,
                                                                           "Please select a valid folder to set value for Solution Directoty:");
            }
        }

        [System.ComponentModel.Browsable(false)]
        public SolutionData Data
        {
            get { return ld_SolutionData; }
        }

        /// <summary>
        /// The server collection setters replace the whole collection instance. Compile, save,
        /// package and lookup read the property each time they run, so a replacement takes effect
        /// on their next call.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public WebServers WebServers
        {
            get { return loWebServers; }
            set { loWebServers = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public AppServers AppServers
        {
            get { return loAppServers; }
            set { loAppServers = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public DBServers DBServers
        {
            get { return loDBServers; }
            set { loDBServers = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public ReleaseChecklistItems ReleaseChecklistItems
        {
            // The checklist getter returns the live collection. RefreshReleaseChecklist clears it
            // on load, so items added before a load are lost.
            get { return loReleaseChecklistItems; }
            set { loReleaseChecklistItems = value; }
        }


        /// <summary>
        /// Every collection starts empty, so all the loops above are safe before any load.
        /// </summary>
        public SDesigner_ConfigStore()
        {
            //---Creating new instance of DataSet
            this.ld_SolutionData = new SolutionData();

            //---Initializing collection objects
            this.loWebServers = new WebServers();
            // App and DB server collections are created alongside the web one, so every loop over
            // the three kinds finds an empty keyed list rather than a missing collection.
            this.loAppServers = new AppServers();
            this.loDBServers = new DBServers();
            this.loReleaseChecklistItems = new ReleaseChecklistItems();
            this.loScriptFiles = new System.Collections.ArrayList();
        }



        #endregion

        #region Base Routines - Get/Set Solution Data + Save/Open

        //---Verify all contents in the solution and return list of exceptions
        [System.ComponentModel.Description("Verify all contents in the solution and return list of exceptions")]
        public System.Collections.ArrayList CompileSolutionData() {
            // Errors are collected in the order they are found: the solution-level check, then
            // web, app and DB servers in key order, then the source-file walk. They are returned
            // rather than thrown, so the caller decides which entries block a build. UpdateNFData
            // treats any entry that is not a warning as a failed compile.
            System.Collections.ArrayList oExceptions = new System.Collections.ArrayList();
            WebServer oWebServer = null;
            AppServer oAppServer = null;
            DBServer oSQLServer = null;
            // This table holds parsed settings while they are checked and is reused as the
            // three-slot script entry.
            System.Collections.Hashtable oHashData = null;

            WebServerTask_CreateWebSite oCreateWebSiteTask = null;
            WebServerTask_CreateVirtualDir oCreateVirtualDirTask = null;
            WebServerTask_CreateAppPool oCreateAppPoolTask = null;
            WebServerTask_URLAccessTest oURLAccessTestTask = null;
            ServerTask_ScriptExecution oScriptExecutionTask = null;
            ServerTask_SQLScriptExecution oSQLScriptExecutionTask = null;
            ServerTask_SQLCommandExecution oSQLCommandExecutionTask = null;

            //---Flag values
            string otherErrorGroup = "Solution";
            string serverConfigGroup = "Server configuration error";

            //---1. Server(s) available?
            this.loScriptFiles.Clear();

            // The script list is cleared before the try. If an unexpected error cuts the compile
            // short, the list holds only the entries gathered up to that point, and packaging
            // would copy just those.
            try {
                // The no-server error is raised only when the solution has a name or version. A
                // blank solution with no servers produces no error here.
                if ((this.SolutionId.Length > 0) && ((this.WebServers.Count + this.AppServers.Count + this.DBServers.Count) == 0)) {
                    oExceptions.Add(new CompilationException("No server added to the Solution.", otherErrorGroup, true));
                }

                //---2. Verify WebServer instance
                foreach (string oWebServerId in this.WebServers.innerList.Keys) {
                    // Each web server is read from the keyed list by its ID. A server with no
                    // tasks, no files and no non-system folders gets one error and none of the
                    // deeper checks.
                    oWebServer = (WebServer)this.WebServers.innerList[oWebServerId];

                    //'---Files/Folders associated + Tasks Created?
                    if ((oWebServer.Tasks.Count == 0) && (oWebServer.FileStructure.AllFilesCount == 0) && (oWebServer.FileStructure.FoldersCountNonSystem == 0)) {
                        oExceptions.Add(new CompilationException("No file associated and no task created for '" + oWebServer.ServerName + "'.", serverConfigGroup));
                    } else {
                        //Verify WebSite configurations
                        foreach (string oTaskId in oWebServer.Tasks.innerList.Keys) {
                            // Task kinds are recognised by the lower-cased ToString of the task
                            // ending with the enum member name, not by a type check. A task whose
                            // ToString does not end that way is never validated by this loop.
                            if (oWebServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(WebServerTasks.CreateWebSite.ToString().ToLower())) {
                                // This cast depends on the ToString match above. An object whose
                                // ToString ends with the enum name but is of another type throws
                                // here, and the outer catch then returns null for the whole
                                // compile.
                                oCreateWebSiteTask = (WebServerTask_CreateWebSite)oWebServer.Tasks.innerList[oTaskId];
                                // A blank description adds an error, but the settings check below
                                // still runs, so one task can add two errors.
                                if (oCreateWebSiteTask.Description.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No Name/Description provided for '" + oCreateWebSiteTask.TaskTypePrefixForUIDisplay
                                        + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                }

                                //---MiscData (name value pair) check
                                oCreateWebSiteTask.PropertySettings = oCreateWebSiteTask.PropertySettings.Trim();
                                // The settings were trimmed and written back onto the task just
                                // above, so compiling changes the stored value. For example, "
                                // a=1 " becomes "a=1", and that trimmed value is what gets saved.
                                // Only a non-empty string is parsed. The parsed table is discarded
                                // and only the success flag is used.
                                if (oCreateWebSiteTask.PropertySettings.Length > 0) {
                                    oHashData = null;
                                    if (!ZHelperRoutines.ParseMultiSettingsInput(oCreateWebSiteTask.PropertySettings, out oHashData)) {
                                        oExceptions.Add(new CompilationException(oWebServer.ServerName + "." + oCreateWebSiteTask.Description +
                                                        ".PropertySettings contents are not defined in correct format.", serverConfigGroup));
                                    }
                                }
                            }
                        }

                        //Verify WebSite Virtual Dir configurations
                        foreach (string oTaskId in oWebServer.Tasks.innerList.Keys) {
                            // Each task kind gets its own pass over all tasks of the server.
                            // Errors are therefore grouped by kind rather than listed in task
                            // order: web-site errors first, then virtual-directory, app-pool,
                            // URL-test and script errors.
                            if (oWebServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(WebServerTasks.CreateVirtualDir.ToString().ToLower())) {
                                oCreateVirtualDirTask = (WebServerTask_CreateVirtualDir)oWebServer.Tasks.innerList[oTaskId];
                                // For virtual directories the alias is the required identifier.
                                // The alias is also used as the label in the settings error below.
                                if (oCreateVirtualDirTask.Alias.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No Alias name defiend for '" + oCreateVirtualDirTask.TaskTypePrefixForUIDisplay
                                        + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                }

                                //---MiscData (name value pair) check
                                oCreateVirtualDirTask.PropertySettings = oCreateVirtualDirTask.PropertySettings.Trim();
                                if (oCreateVirtualDirTask.PropertySettings.Length > 0) {
                                    oHashData = null;
                                    if (!ZHelperRoutines.ParseMultiSettingsInput(oCreateVirtualDirTask.PropertySettings, out oHashData)) {
                                        oExceptions.Add(new CompilationException(oWebServer.ServerName + "." + oCreateVirtualDirTask.Alias +
                                                         ".PropertySettings contents are not defined in correct format.", serverConfigGroup));
                                    }
                                }

                            }
                        }

                        //Verify Application Pool configurations
                        foreach (string oTaskId in oWebServer.Tasks.innerList.Keys) {
                            if (oWebServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(WebServerTasks.CreateAppPool.ToString().ToLower())) {
                                oCreateAppPoolTask = (WebServerTask_CreateAppPool)oWebServer.Tasks.innerList[oTaskId];
                                // For app pools the pool ID is the required identifier. The pool
                                // ID also labels the settings error below.
                                if (oCreateAppPoolTask.ApplicationPoolID.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No name/Description defiend for '" + oCreateAppPoolTask.TaskTypePrefixForUIDisplay
                                        + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                }

                                //---MiscData (name value pair) check
                                oCreateAppPoolTask.PropertySettings = oCreateAppPoolTask.PropertySettings.Trim();
                                if (oCreateAppPoolTask.PropertySettings.Length > 0) {
                                    oHashData = null;
                                    if (!ZHelperRoutines.ParseMultiSettingsInput(oCreateAppPoolTask.PropertySettings, out oHashData)) {
                                        oExceptions.Add(new CompilationException(oWebServer.ServerName + "." + oCreateAppPoolTask.ApplicationPoolID +
                                                        ".PropertySettings contents are not defined in correct format.", serverConfigGroup));
                                    }
                                }
                            }
                        }

                        //Verify URL Access Test tasks
                        foreach (string oTaskId in oWebServer.Tasks.innerList.Keys) {
                            if (oWebServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(WebServerTasks.URLAccessTest.ToString().ToLower())) {
                                oURLAccessTestTask = (WebServerTask_URLAccessTest)oWebServer.Tasks.innerList[oTaskId];
                                // One URL test can add up to three errors: a missing ID, a missing
                                // URL, and missing success criteria.
                                if (oURLAccessTestTask.TestID.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No name/ID provided for '" + oURLAccessTestTask.TaskTypePrefixForUIDisplay
                                        + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                }
                                if (oURLAccessTestTask.TestURL.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("URL not defiend for '" + oURLAccessTestTask.TaskTypePrefixForUIDisplay
                                        + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                }
                                // A URL test needs at least one success criterion: a status code
                                // of 1 or more, a body lookup value, a query-string name or a
                                // query-string value. With all four unset, an error is added, and
                                // its wording includes the test ID when one is set.
                                if ((oURLAccessTestTask.ResponseStatusCode < 1) &&
                                    (oURLAccessTestTask.ResponseBodyLookupValue.Trim().Length == 0) &&
                                    (oURLAccessTestTask.ResponseQueryStringName.Trim().Length == 0) &&
                                    (oURLAccessTestTask.ResponseQueryStringValue.Trim().Length == 0)
                                ) {
                                    if (oURLAccessTestTask.TestID.Trim().Length > 0) {
                                        // With a test ID set, the message names the task as
                                        // prefix, colon and ID. For example, a test with ID "Home"
                                        // is shown after "for" as the prefix followed by ":Home".
                                        oExceptions.Add(new CompilationException("Success criteria not defiend for " + oURLAccessTestTask.TaskTypePrefixForUIDisplay + ":" + oURLAccessTestTask.TestID
                                            + " task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                    } else {
                                        oExceptions.Add(new CompilationException("Success criteria not defiend for '" + oURLAccessTestTask.TaskTypePrefixForUIDisplay
                                                         + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                    }
                                }
                            }
                        }

                        //Verify Script Execution(VBScript/JavaScript) tasks
                        foreach (string oTaskId in oWebServer.Tasks.innerList.Keys) {
                            // Script tasks are checked last among the web tasks. Only here does
                            // validation record anything outside the error list.
                            if (oWebServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(WebServerTasks.ScriptExecution.ToString().ToLower())) {
                                oScriptExecutionTask = (ServerTask_ScriptExecution)oWebServer.Tasks.innerList[oTaskId];
                                if (oScriptExecutionTask.ScriptID.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No name/Id defiend for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + "' task in " + oWebServer.ServerName + "' server.", serverConfigGroup));
                                }

                                // There are three outcomes: a blank path adds one error, a path
                                // with no file adds another, and only a file that exists becomes a
                                // script entry.
                                if (oScriptExecutionTask.ScriptFilePath.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("Script file name not provided for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + ":" + oScriptExecutionTask.ScriptID + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                } else {
                                    //---script file present at location given?
                                    if (!File.Exists(oScriptExecutionTask.ScriptFilePath.Trim())) {
                                        oExceptions.Add(new CompilationException("Script file not found at given location for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                                    + ":" + oScriptExecutionTask.ScriptID + "' task in '" + oWebServer.ServerName + "' server.", serverConfigGroup));
                                    } else {
                                        //---Script file found. Consolidating this to check later on
                                        oHashData = new System.Collections.Hashtable(3);
                                        // The integer keys 1, 2 and 3 must match the keys the
                                        // script copy step reads. A new Hashtable is made for each
                                        // entry because the list keeps a reference to every table
                                        // added.
                                        oHashData.Add(1, oWebServer.ServerID);
                                        oHashData.Add(2, oScriptExecutionTask.TaskID);
                                        // The existence check used the trimmed path, but the entry
                                        // stores the path as typed. The copy step checks existence
                                        // again with this stored value and skips the entry when
                                        // that check fails.
                                        oHashData.Add(3, oScriptExecutionTask.ScriptFilePath);
                                        this.loScriptFiles.Add(oHashData);
                                    }
                                }
                            }
                        }

                        // Config-file checks, folder checks and file checks run only for servers
                        // that have at least one task, file or non-system folder.
                        CompileSolutionData_ConfigFilesValidation(ref oExceptions, oWebServer);


                        //---Directory validation + Get list of Non-Existent folders
                        oWebServer.FileStructure.ValidateFoldersForCompilation(ref oExceptions, serverConfigGroup, oWebServer.ServerName);
                        //---File(s) present at associated location?
                        oWebServer.FileStructure.ValidateFilesForCompilation(ref oExceptions, serverConfigGroup);
                    }
                }

                //---3. Verify AppServer instance
                foreach (string oAppServerId in this.AppServers.innerList.Keys) {
                    // For app servers, only script-execution tasks are validated by kind. The
                    // emptiness check, the config-file checks and the folder and file checks work
                    // as they do for web servers.
                    oAppServer = (AppServer)this.AppServers.innerList[oAppServerId];
                    //---Files/Folders associated + Tasks Created?
                    if ((oAppServer.Tasks.Count == 0) && (oAppServer.FileStructure.AllFilesCount == 0) && (oAppServer.FileStructure.FoldersCountNonSystem == 0)) {
                        oExceptions.Add(new CompilationException("No file associated and no task created for '" + oAppServer.ServerName + "'.", serverConfigGroup));
                    } else {
                        //---Tasks created for App Servers ---> note that App Servers have configured to support Script Execution tasks only
                        //Verify Script Execution(VBScript/JavaScript) tasks
                        foreach (string oTaskId in oAppServer.Tasks.innerList.Keys) {
                            if (oAppServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(AppServerTasks.ScriptExecution.ToString().ToLower())) {
                                oScriptExecutionTask = (ServerTask_ScriptExecution)oAppServer.Tasks.innerList[oTaskId];
                                if (oScriptExecutionTask.ScriptID.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No name/Id defiend for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + "' task in " + oAppServer.ServerName + "' server.", serverConfigGroup));
                                }

                                if (oScriptExecutionTask.ScriptFilePath.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("Script file name not provided for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + ":" + oScriptExecutionTask.ScriptID + "' task in '" + oAppServer.ServerName + "' server.", serverConfigGroup));
                                } else {
                                    //---script file present at location given?
                                    if (!File.Exists(oScriptExecutionTask.ScriptFilePath.Trim())) {
                                        oExceptions.Add(new CompilationException("Script file not found at given location for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                                    + ":" + oScriptExecutionTask.ScriptID + "' task in '" + oAppServer.ServerName + "' server.", serverConfigGroup));
                                    } else {
                                        //---Script file found. Consolidating this to check later on
                                        oHashData = new System.Collections.Hashtable(3);
                                        // App server script entries use the same three-key layout,
                                        // so their scripts are copied into that app server's
                                        // package folder.
                                        oHashData.Add(1, oAppServer.ServerID);
                                        oHashData.Add(2, oScriptExecutionTask.TaskID);
                                        oHashData.Add(3, oScriptExecutionTask.ScriptFilePath);
                                        this.loScriptFiles.Add(oHashData);
                                    }
                                }
                            }
                        }

                        // App servers go through the same config-file validation as web servers.
                        // Their config tasks are checked only when the target file is in that app
                        // server's own file structure.
                        CompileSolutionData_ConfigFilesValidation(ref oExceptions, oAppServer);

                        //---Directory validation + Get list of Non-Existent folders
                        oAppServer.FileStructure.ValidateFoldersForCompilation(ref oExceptions, serverConfigGroup, oAppServer.ServerName);
                        //---File(s) present at associated location?
                        oAppServer.FileStructure.ValidateFilesForCompilation(ref oExceptions, serverConfigGroup);
                    }
                }

                //---4. Verify DBServer instance
                foreach (string oDBServerId in this.DBServers.innerList.Keys) {
                    // A DB server only needs at least one task. Files and folders do not count
                    // here, and DB servers skip the config-file, folder and file checks.
                    oSQLServer = (DBServer)this.DBServers.innerList[oDBServerId];
                    //---Tasks created?
                    if (oSQLServer.Tasks.Count == 0) {
                        oExceptions.Add(new CompilationException("No task created for '" + oSQLServer.ServerName + "' server.", serverConfigGroup));
                    } else {
                        //---SQL Script Execution tasks
                        foreach (string oTaskId in oSQLServer.Tasks.innerList.Keys) {
                            // SQL script tasks are validated like script tasks but report a
                            // missing file with "SQL file" wording. Found SQL files are added to
                            // the script list, so they are copied into the DB server's package
                            // folder.
                            if (oSQLServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(DBServerTasks.SQLScriptExecution.ToString().ToLower())) {
                                oSQLScriptExecutionTask = (ServerTask_SQLScriptExecution)oSQLServer.Tasks.innerList[oTaskId];
                                if (oSQLScriptExecutionTask.ScriptID.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No name/Id defiend for '" + oSQLScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + "' task in " + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                }

                                if (oSQLScriptExecutionTask.ScriptFilePath.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("Script file name not provided for '" + oSQLScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + ":" + oSQLScriptExecutionTask.ScriptID + "' task in '" + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                } else {
                                    //---script file present at location given?
                                    if (!File.Exists(oSQLScriptExecutionTask.ScriptFilePath.Trim())) {
                                        oExceptions.Add(new CompilationException("SQL file not found at given location for '" + oSQLScriptExecutionTask.TaskTypePrefixForUIDisplay
                                                    + ":" + oSQLScriptExecutionTask.ScriptID + "' task in '" + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                    } else {
                                        //---Script file found. Consolidating this to check later on
                                        oHashData = new System.Collections.Hashtable(3);
                                        // The entry keys the SQL file by DB server ID and task ID.
                                        // In the package the file is named by the task ID alone,
                                        // with no extension added.
                                        oHashData.Add(1, oSQLServer.ServerID);
                                        oHashData.Add(2, oSQLScriptExecutionTask.TaskID);
                                        oHashData.Add(3, oSQLScriptExecutionTask.ScriptFilePath);
                                        this.loScriptFiles.Add(oHashData);
                                    }
                                }
                            }
                        }

                        //---Script Execution tasks
                        foreach (string oTaskId in oSQLServer.Tasks.innerList.Keys) {
                            // Here the suffix includes a leading underscore, so a task string must
                            // end in "_" plus the enum name. The web and app loops match the bare
                            // name.
                            if (oSQLServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith("_" + AppServerTasks.ScriptExecution.ToString().ToLower())) {
                                // A DB-hosted script task found by the underscore suffix is
                                // validated and recorded exactly as on app servers.
                                oScriptExecutionTask = (ServerTask_ScriptExecution)oSQLServer.Tasks.innerList[oTaskId];
                                if (oScriptExecutionTask.ScriptID.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No name/Id defiend for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + "' task in " + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                }

                                if (oScriptExecutionTask.ScriptFilePath.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("Script file name not provided for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                        + ":" + oScriptExecutionTask.ScriptID + "' task in '" + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                } else {
                                    //---script file present at location given?
                                    if (!File.Exists(oScriptExecutionTask.ScriptFilePath.Trim())) {
                                        oExceptions.Add(new CompilationException("Script file not found at given location for '" + oScriptExecutionTask.TaskTypePrefixForUIDisplay
                                                    + ":" + oScriptExecutionTask.ScriptID + "' task in '" + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                    } else {
                                        //---Script file found. Consolidating this to check later on
                                        oHashData = new System.Collections.Hashtable(3);
                                        oHashData.Add(1, oSQLServer.ServerID);
                                        oHashData.Add(2, oScriptExecutionTask.TaskID);
                                        oHashData.Add(3, oScriptExecutionTask.ScriptFilePath);
                                        this.loScriptFiles.Add(oHashData);
                                    }
                                }
                            }
                        }

                        //---SQL Command Execution tasks
                        foreach (string oTaskId in oSQLServer.Tasks.innerList.Keys) {
                            // SQL command tasks need only an ID and command text. Because the text
                            // is held on the task, they add no script entry and nothing is copied
                            // for them.
                            if (oSQLServer.Tasks.innerList[oTaskId].ToString().ToLower().EndsWith(DBServerTasks.SQLCommandExecution.ToString().ToLower())) {
                                oSQLCommandExecutionTask = (ServerTask_SQLCommandExecution)oSQLServer.Tasks.innerList[oTaskId];
                                if (oSQLCommandExecutionTask.CommandID.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("No name/Id defiend for '" + oSQLCommandExecutionTask.TaskTypePrefixForUIDisplay
                                        + "' task in " + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                }

                                if (oSQLCommandExecutionTask.SQLCommandText.Trim().Length == 0) {
                                    oExceptions.Add(new CompilationException("SQL text not provided for '" + oSQLCommandExecutionTask.TaskTypePrefixForUIDisplay
                                        + ":" + oSQLCommandExecutionTask.CommandID + "' task in '" + oSQLServer.ServerName + "' server.", serverConfigGroup));
                                }
                            }
                        }
                    }
                }

                //---Check Files associated with the solution
                this.VerifySolutionFilesSource(ref oExceptions);

                // The source-file walk runs last and appends to the same list. Failures inside
                // that walk are logged or reported there and do not reach the catch below.
                return oExceptions;
            } catch (Exception e) {
                ZHelperRoutines.LogError("SDesigner_ConfigStore.CompileSolutionData", e);
                // On any unexpected error this returns null rather than a list. Callers that read
                // Count must expect that.
                return null;
            }
        }

        //---Copy Folders & Files for all files associated with Servers
        [System.ComponentModel.Description("Copy Folders & Files for all files associated with Servers")]
        public bool PackageSolutionContents() {
            Server_Abstract oServer = null;
            string packageServerDir = "";
            string packageSolutionFile = "";

            // The method stops at the first failing step and returns false. Folders and files
            // copied before that point stay on disk.
            try {
                //---1. Create directory + copy/paste base solution xml file
                packageServerDir = this.SolutionDirctory + "\\" + this.SolutionName.Trim() + " v" + this.SolutionVersion.Trim();

                // For example, directory "C:\Rel", name "Payroll" and version "2.1" give
                // "C:\Rel\Payroll v2.1". When the folder helper returns false, nothing is copied.
                if (ZHelperRoutines.CreateFolder(packageServerDir)) {
                    // The solution XML keeps its own file name inside the package folder. The copy
                    // needs a saved or loaded file path in ls_SolutionFileFullPath.
                    packageSolutionFile = packageServerDir + "\\" + new System.IO.FileInfo(this.ls_SolutionFileFullPath).Name;
                    // File.Copy is called without overwrite, so an existing solution file in the
                    // package folder throws. The catch block below then logs it and returns false.
                    System.IO.File.Copy(this.ls_SolutionFileFullPath, packageSolutionFile);
                } else {
                    return false;
                }


                //---2. Process each web, app server
                //---File(s) present at associated location?
                foreach (string oWebServerId in this.WebServers.innerList.Keys) {
                    // Servers are packaged web first, then app, then DB. The first server whose
                    // copy fails stops packaging, and any later servers get no folder.
                    oServer = (Server_Abstract)this.WebServers.innerList[oWebServerId];
                    if (!CopyServerFilesForPackaging(ref oServer, packageServerDir)) {
                        return false;
                    }
                }

                //---File(s) present at associated location?
                foreach (string oAppServerId in this.AppServers.innerList.Keys) {
                    oServer = (Server_Abstract)this.AppServers.innerList[oAppServerId];
                    if (!CopyServerFilesForPackaging(ref oServer, packageServerDir)) {
                        return false;
                    }
                }

                //---File(s) present at associated location?
                foreach (string oSQLServerId in this.DBServers.innerList.Keys) {
                    // DB servers also pass through the per-server copy. This creates the server
                    // folder that the script copy step needs before it will place SQL or script
                    // files there.
                    oServer = (Server_Abstract)this.DBServers.innerList[oSQLServerId];
                    if (!CopyServerFilesForPackaging(ref oServer, packageServerDir)) {
                        return false;
                    }
                }

                //---Copy all Script Files (.sql, .vbs, .js) to DB/App Server directory (SQL Server/Windows Script execution tasks)
                this.CopyServerFilesForPackaging_CopyScriptFiles(packageServerDir);

                // Script copying returns no result. If a script copy throws, this line is never
                // reached and the catch below returns false.
                oServer = null;

                return true;
            } catch (Exception e) {
                ZHelperRoutines.LogError("SDesigner_ConfigStore.PackageSolutionContents", e);
                return false;
            }
        }

        //---Copy all Files & Folders as defined in FileStructure collection of the Server
        [System.ComponentModel.Description("Copy all Files & Folders as defined in FileStructure collection of the Server")]
        private bool CopyServerFilesForPackaging(ref Server_Abstract _server, string _solutionDir) {
            ZPFolder oFolder;
            Exception oException = null;
            System.Collections.Hashtable oData = null;
            bool blResult = true;
            string solutionServerDir = "";

            try {
                //---Execute custom actions
                solutionServerDir = _solutionDir + "\\" + _server.ServerID;
                // The table passed to the custom actions carries two flags under GlobalTypes keys
                // and the solution ID under the plain key "solutionid".
                oData = new System.Collections.Hashtable();

                //---on start + on success
                oData.Add(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled, true);
                oData.Add(GlobalTypes.ZP_TaskExecutionDataElement_CanRaiseEvents, true);
                oData.Add("solutionid", this.SolutionId);

                // If the "On Solution Build" custom actions fail, the error is shown and logged,
                // and no folders or files are copied for this server.
                if (!_server.FileStructure.CustomActionInstances.ExecuteActions("On Solution Build", oData, _server.FileStructure, out oException)) {
                    // A failed custom action shows a modal message box, so packaging waits on the
                    // user at this point. The message text is taken from the out exception
                    // returned by the action run.
                    System.Windows.Forms.MessageBox.Show("Following error occured while executing custom actions:" + System.Environment.NewLine +
                                            oException.Message, "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ZHelperRoutines.LogException(oException);
                    return false;
                }



                //---Create Sub Directory for the server
                if (!ZHelperRoutines.CreateFolder(solutionServerDir)) {
                    // If the server folder cannot be created, no folders for this server are made
                    // and packaging stops.
                    return false;
                }

                // Folders are walked in key order. Each key becomes one subfolder, and the key is
                // used as a single name joined under the server folder, not as a nested path.
                foreach (string oKey in _server.FileStructure.Folders.innerList.Keys) {
                    oFolder = (ZPFolder)_server.FileStructure.Folders.innerList[oKey];
                    // Each folder is recreated under the server folder using its key in the
                    // Folders list as a path segment.
                    solutionServerDir = _solutionDir + "\\" + _server.ServerID + "\\" + oKey;

                    // For server "WS1" and folder key "bin" under "C:\Rel\Payroll v2.1", this
                    // creates "C:\Rel\Payroll v2.1\WS1\bin" before that folder's files are copied.
                    if (ZHelperRoutines.CreateFolder(solutionServerDir)) {
                        //---Copy all files
                        CopyServerFilesForPackaging_CopyFiles(ref oFolder, solutionServerDir);
                    } else {
                        blResult = false;
                        // The first folder that cannot be created ends the loop. The remaining
                        // folders of this server are not copied and false is returned.
                        break;
                    }
                }
                oFolder = null;
                // True means every folder was created. A file copy that throws inside the loop
                // skips this line, and the catch returns false instead.
                return blResult;
            } catch (Exception e) {
                ZHelperRoutines.LogError("CopyServerFilesForPackaging", e);
                return false;
            } finally {
                // The finally block clears the local references on every path, including the early
                // returns after a failed action or folder.
                oFolder = null;
                oException = null;
                oData = null;
            }
        }

        //---Copy Files to the given folder at the given Solution path
        [System.ComponentModel.Description("Copy Files to the given folder at the given Solution path")]
        private void CopyServerFilesForPackaging_CopyFiles(ref ZPFolder _folder, string _rootFolderPath) {
            ZPFile oFile;
            FileInfo fileInfo;
            string filePath = "";
            System.Collections.Hashtable oMessage = null;
            string statusMessage = "";
            int fileCount = 0;

            // The counter goes up for every file, including files skipped by the instruction check
            // below. The message therefore counts against all files in the folder, not only the
            // copied ones.
            foreach (string oKey in _folder.Files.innerList.Keys) {
                fileCount = fileCount + 1;
                statusMessage = "Copying file " + fileCount.ToString() + " of " + _folder.Files.Count.ToString() + " in " + _folder.Name + " folder...";
                oMessage = new System.Collections.Hashtable(1);
                oMessage.Add("data", statusMessage);
                // The progress delegate is invoked directly with no null check, so a handler must
                // be attached to OnBuildProcessNotification before packaging. The message reads,
                // for example, "Copying file 3 of 10 in bin folder...".
                progressNotificationHandlers(oMessage);

                oFile = (ZPFile)_folder.Files.innerList[oKey];
                // Files marked as remove-if-exists, must-not-pre-exist, must-pre-exist or reserved
                // only describe conditions or actions on the target. They are not copied into the
                // package.
                if ((oFile.DeploymentInstruction != FileDeploymentAction.Action_RemoveIfExists) &
                     (oFile.DeploymentInstruction != FileDeploymentAction.Condition_MustNotPreExist) &
                     (oFile.DeploymentInstruction != FileDeploymentAction.Condition_MustPreExist) &
                     (oFile.DeploymentInstruction != FileDeploymentAction.Reserved)
                ) {
                    // CopyTo with overwrite true replaces an earlier copy. A missing source file
                    // throws out of this method into the caller's catch, which makes packaging
                    // return false.
                    fileInfo = new FileInfo(oFile.FullPath);
                    // The copy is named by the file ID, not the original file name, and any
                    // existing copy is overwritten.
                    filePath = _rootFolderPath + "\\" + oFile.ID;
                    fileInfo.CopyTo(filePath, true);
                }
            }
            oFile = null;
            fileInfo = null;
        }

        //---Copy Files from server tasks like SQL/Windows Script Executon
        [System.ComponentModel.Description("Copy Files from server tasks like SQL/Windows Script Executon")]
        private void CopyServerFilesForPackaging_CopyScriptFiles(string _rootFolderPath) {
            string whichServer = "";
            string whichTask = "";
            string whichScriptFullName = "";
            string whichTargetFile = "";

            // Entries are read back with the integer keys written during compile. An entry is
            // skipped without a message when its source file is gone or its server folder does not
            // exist.
            foreach (System.Collections.Hashtable oParameter in this.loScriptFiles) {
                whichServer = oParameter[1].ToString();
                whichTask = oParameter[2].ToString();
                whichScriptFullName = oParameter[3].ToString();

                //---1. Folder must be there
                //---2. File to copy should be at the original location
                if (File.Exists(whichScriptFullName) && Directory.Exists(_rootFolderPath + "\\" + whichServer)) {
                    // The destination file name is the task ID, placed directly in the server
                    // folder. A second script for the same task ID would overwrite the first.
                    whichTargetFile = _rootFolderPath + "\\" + whichServer + "\\" + whichTask;
                    // Overwrite is true, so packaging twice into the same folder replaces earlier
                    // script copies rather than throwing.
                    File.Copy(whichScriptFullName, whichTargetFile, true);
                }
            }
        }

        //---Loop through all files in the solution and check they exists
        [System.ComponentModel.Description("Loop through all files in the solution and check they exists")]
        private void VerifySolutionFilesSource(ref System.Collections.ArrayList _exceptions) {
            // Only web and app servers are walked. DB servers hold no saved file structure, so
            // their files are not checked here.
            Server_Abstract oServer = null;
            try {
                //---Verify WebServers' files
                foreach (string oServerID in this.WebServers.innerList.Keys) {
                    oServer = (Server_Abstract)this.WebServers.innerList[oServerID];
                    VerifySolutionFilesSource_ServerInstance(ref _exceptions, ref oServer);
                }
                //---Verify App Servers' files
                foreach (string oServerID in this.AppServers.innerList.Keys) {
                    oServer = (Server_Abstract)this.AppServers.innerList[oServerID];
                    VerifySolutionFilesSource_ServerInstance(ref _exceptions, ref oServer);
                }
                oServer = null;
            } catch (Exception e) {
                // An error here is logged but adds nothing to the compile list, so the list can
                // look cleaner than the files on disk.
                ZHelperRoutines.LogError("SDesigner_ConfigStore.VerifySolutionFilesSource", e);
            }
        }

        //---Partial implementation of VerifySolutionFilesSource to chcek files for given server
        [System.ComponentModel.Description("Partial implementation of VerifySolutionFilesSource to chcek files for given server")]
        private bool VerifySolutionFilesSource_ServerInstance(ref System.Collections.ArrayList _exceptions, ref Server_Abstract _server) {
            ZPFolder oFolder;
            ZPFile oFile;
            bool blStatus = true;

            // Every file in every folder of the server is checked in key order. A missing file
            // sets the result to false but the walk continues, so each missing file gets its own
            // error.
            try {
                //---Verify WebServers' files
                foreach (string oFolderID in _server.FileStructure.Folders.innerList.Keys) {
                    oFolder = (ZPFolder)_server.FileStructure.Folders.innerList[oFolderID];
                    foreach (string oFileID in oFolder.Files.innerList.Keys) {
                        oFile = (ZPFile)oFolder.Files.innerList[oFileID];
                        // A missing source file adds an error and leaves ModifiedOn as it was. A
                        // present file has ModifiedOn refreshed from disk, so compiling also
                        // updates file dates.
                        if (!File.Exists(oFile.FullPath)) {
                            blStatus = false;
                            _exceptions.Add(new CompilationException("File associated with Server [" + _server.ServerName + ":" + oFolder.Name + "] does not exists at original location '" + oFile.FullPath
                                + "'."));
                        } else {
                            //---Update solution file modified date
                            oFile.ModifiedOn = ZHelperRoutines.GetFileModificationDateTime(oFile.FullPath);
                        }
                    }
                }
                return blStatus;
            } catch (Exception) {
                // Any failure while walking one server adds a single error that is passed true and
                // stops the walk for that server only. The other servers are still checked.
                _exceptions.Add(new CompilationException("Can't verify files on server '" + _server.ServerName + "'.", true));
                return false;
            } finally {
                oFile = null;
                oFolder = null;
            }
        }

        /// <summary>
        /// A new data set replaces the current one before the read. If the read fails, the store
        /// keeps an empty data set, while the server collections stay as they were.
        /// </summary>
        private bool LoadSolution(string _solutionFileFullPath) {
            try {
                SolutionData.SolutionInfoRow oSolutionData = null;
                this.ld_SolutionData = new SolutionData();
                this.ld_SolutionData.ReadXml(_solutionFileFullPath);
                // The path is recorded as soon as the read succeeds. If a later step throws,
                // SaveSolution still writes to this path.
                this.ls_SolutionFileFullPath = _solutionFileFullPath;

                //---Extract data into separate properties
                oSolutionData = (SolutionData.SolutionInfoRow)this.ld_SolutionData.SolutionInfo.Rows[0];
                // Only the first SolutionInfo row is read. A file with no such row throws here,
                // and the load returns false.
                this.SolutionName = oSolutionData.SolutionName;
                this.SolutionVersion = oSolutionData.BaseVersion;
                // Name, version and directory go through their property setters, so a blank name
                // in the file leaves the previous name, and the directory is validated by the
                // helper.
                this.SolutionDirctory = oSolutionData.SolutionDir;

                //---Refresh
                this.WebServers.DataSource = this.ld_SolutionData.Server;
                this.AppServers.DataSource = this.ld_SolutionData.Server;
                this.DBServers.DataSource = this.ld_SolutionData.Server;

                // Tasks, config tasks, files and checklist items are attached to servers by ID.
                // The server collections must therefore be filled first, and rows whose server is
                // not found are dropped.
                this.RefreshServerTasks();
                // Config tasks are loaded after the server tasks, and file structure before the
                // checklist. All of them only need the servers to exist, and the data sources set
                // above provide that.
                this.RefreshConfigFilesTasks();
                this.RefreshFileStructure();
                // Only the checklist is cleared before it is refilled. The task, config and file
                // refreshes add onto whatever the found servers already hold.
                this.RefreshReleaseChecklist();

                return true;
            } catch (Exception e) {
                ZHelperRoutines.LogError(this.ToString() + ".LoadSolution", e);
                return false;
            }
        }

        /// <summary>
        /// The file path is read from the string key "1", unlike the integer keys used in the
        /// script list. A missing key makes ToString throw on null, and the catch returns false.
        /// </summary>
        public bool LoadSolution(System.Collections.Hashtable _data) {
            try {
                // The file path is expected under the string key "1" in the Hashtable. The inner
                // load reports failure by return value, not by exception.
                return this.LoadSolution(_data["1"].ToString());
            } catch (Exception e) {
                ZHelperRoutines.LogError(this.ToString() + ".LoadSolution", e);
                return false;
            }
        }

        /// <summary>
        /// Save writes whatever the data set holds at that moment. Edits to the collections reach
        /// the file only after UpdateSolutionDataTables has rebuilt the tables.
        /// </summary>
        public bool SaveSolution() {
            try {
                // Saving needs an existing SolutionInfo row. Without one the index throws, and the
                // catch block returns false.
                SolutionData.SolutionInfoRow oSolutionData = (SolutionData.SolutionInfoRow)this.ld_SolutionData.SolutionInfo.Rows[0];

                // With no known path, the path is built from the stored directory and name. For
                // example, "C:\Rel" with "Payroll" gives "C:\Rel\Payroll.xml", and "C:\Rel\" gives
                // the same, with no doubled backslash.
                if (this.ls_SolutionFileFullPath.Length < 1) {
                    this.ls_SolutionFileFullPath = oSolutionData.SolutionDir.Trim();
                    // An empty SolutionDir makes this Substring throw, so the save fails and
                    // returns false.
                    if (this.ls_SolutionFileFullPath.Substring(this.ls_SolutionFileFullPath.Length - 1, 1) == "\\") {
                        // Only the trimmed stored name is used in the file name. "Payroll " under
                        // "C:\Rel\" gives "C:\Rel\Payroll.xml".
                        this.ls_SolutionFileFullPath = this.ls_SolutionFileFullPath + oSolutionData.SolutionName.Trim() + ".xml";
                    } else {
                        this.ls_SolutionFileFullPath = this.ls_SolutionFileFullPath + "\\" + oSolutionData.SolutionName.Trim() + ".xml";
                    }
                }

                // The row is updated from the properties only after the path is decided, so a
                // first save uses the directory and name already stored in the row.
                oSolutionData.SolutionName = this.SolutionName;
                // The version and directory are taken from the properties, so a directory the
                // validation helper changed is what the row stores.
                oSolutionData.BaseVersion = this.SolutionVersion;
                oSolutionData.SolutionDir = this.SolutionDirctory;

                //---Update count of the server(s)
                oSolutionData.WebServers = this.WebServers.Count;
                oSolutionData.AppServers = this.AppServers.Count;
                // Server counts are refreshed on every save. The server rows themselves are not
                // rebuilt here.
                oSolutionData.DBServers = this.DBServers.Count;

                //---Save 
                this.ld_SolutionData.WriteXml(this.ls_SolutionFileFullPath);

                // The path fixed above stays in place after a successful save, so later saves
                // write to the same file even if the name or directory changes.
                return true;
            } catch (Exception e) {
                ZHelperRoutines.LogError(this.ToString() + ".SaveSolution", e);
                return false;
            }
        }

        #endregion



        #region GUI Related Services

        

        /// <summary>
        /// Config-file tasks are checked only when their FileID is found in the server's file
        /// structure. A task that points at an unknown file adds no error, and AddConfigSettings
        /// leaves it out when saving, so it disappears on the next load.
        /// </summary>
        private void CompileSolutionData_ConfigFilesValidation(ref System.Collections.ArrayList _exceptions, Server_Abstract _server) {
            ConfigFileTask_Abstract oConfigTaskRow = null;
            ConfigFileTask_ConfigureElement oElementConfigurationRow = null;
            ConfigFileTask_ConfigureAttribute oAttributeConfigurationRow = null;
            string configFileErrorGroup = "Configuration file error";
            bool blResult = false;

            foreach (string oKey in _server.ConfigSettings.innerList.Keys) {
                oConfigTaskRow = (ConfigFileTask_Abstract)_server.ConfigSettings.innerList[oKey];

                //---File reference is there for task?
                blResult = !( _server.FileStructure.SearchFilebyID(oConfigTaskRow.FileID) == null);
                
                if (blResult) {
                    // The XPath and behaviour checks apply to every config task kind before any
                    // kind-specific check runs.
                    if (oConfigTaskRow.TargetNodeXPath.Trim().Length == 0) {
                        _exceptions.Add(new CompilationException("Target Node XPath value not provided for '"
                            + oConfigTaskRow.TaskTypeDesc + "' task in '" + _server.ServerName + "' server.", configFileErrorGroup));
                    }

                    if (oConfigTaskRow.ExecutionBehavior.Trim().Length == 0) {
                        _exceptions.Add(new CompilationException("ExecutionBehavior property not configured for '"
                            + oConfigTaskRow.TaskTypeDesc + "' task in '" + _server.ServerName + "' server.", configFileErrorGroup));
                    }


                    //---Element Configuration
                    if (oConfigTaskRow.TaskType == ConfigFileTasks.ConfigureElement) {
                        // Behaviour values are compared exactly and case-sensitively. A value
                        // outside the three listed here adds no element-specific error.
                        oElementConfigurationRow = (ConfigFileTask_ConfigureElement)oConfigTaskRow;
                        if (oElementConfigurationRow.ExecutionBehavior == "Append Child Nodes") {
                            if (oElementConfigurationRow.ChildNodeXML.Trim().Length == 0) {
                                _exceptions.Add(new CompilationException("ChildNodeXML property not configured for '"
                                    + oElementConfigurationRow.TaskTypeDesc + "' task in '" + _server.ServerName + "' server.", configFileErrorGroup));
                            }
                        }

                        if (oElementConfigurationRow.ExecutionBehavior == "Insert New Element") {
                            if (oElementConfigurationRow.NewElementXML.Trim().Length == 0) {
                                _exceptions.Add(new CompilationException("NewElementXML property not configured for '"
                                    + oElementConfigurationRow.TaskTypeDesc + "' task in '" + _server.ServerName + "' server.", configFileErrorGroup));
                            }
                        }

                        if (oElementConfigurationRow.ExecutionBehavior == "Replace Self") {
                            if (oElementConfigurationRow.UpdatedXML.Trim().Length == 0) {
                                _exceptions.Add(new CompilationException("UpdatedXML property not configured for '"
                                    + oElementConfigurationRow.TaskTypeDesc + "' task in '" + _server.ServerName + "' server.", configFileErrorGroup));
                            }
                        }

                        //---Attribute Configuration
                    } else if (oConfigTaskRow.TaskType == ConfigFileTasks.ConfigureAttribute) {
                        oAttributeConfigurationRow = (ConfigFileTask_ConfigureAttribute)oConfigTaskRow;

                        // The attribute name is required for every attribute task. The value is
                        // required only for the create and update behaviours, so other behaviours
                        // may leave it empty.
                        if (oAttributeConfigurationRow.AttributeName.Trim().Length == 0) {
                            _exceptions.Add(new CompilationException("Attribute name not provided for '"
                                + oAttributeConfigurationRow.TaskTypeDesc + "' task in '" + _server.ServerName + "' server.", configFileErrorGroup));
                        }

                        if ((oAttributeConfigurationRow.ExecutionBehavior == "Create Attribute") ||
                            (oAttributeConfigurationRow.ExecutionBehavior == "Update Attributes")) {

                            if (oAttributeConfigurationRow.AttributeValue.Trim().Length == 0) {
                                _exceptions.Add(new CompilationException("Attribute value is empty for '"
                                    + oAttributeConfigurationRow.TaskTypeDesc + "' task in '" + _server.ServerName + "' server.",
                                    configFileErrorGroup, false));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the path that moves collection data into the tables. It must run before
        /// SaveSolution for edits to reach the file, and it ends by recompiling.
        /// </summary>
        public bool UpdateSolutionDataTables(SolutionData.SolutionInfoDataTable _SolutionInfoDataTable) {
            try {
                // Name, password, directory and version come from the given table only when the
                // solution has no SolutionInfo row yet. Later calls keep the existing row and
                // ignore those fields.
                bool blCreateNew = (this.ld_SolutionData.SolutionInfo.Rows.Count == 0);
                SolutionData.SolutionInfoRow oSolutionData;

                if (blCreateNew) {

                    // A null table is only rejected when a new row would be needed. Otherwise the
                    // argument is not read.
                    if (_SolutionInfoDataTable == null) {
                        return false;
                    }

                    // The new row is added to the table before its fields are set, so the read of
                    // row 0 below finds it.
                    oSolutionData = this.ld_SolutionData.SolutionInfo.NewSolutionInfoRow();
                    this.ld_SolutionData.SolutionInfo.Rows.Add(oSolutionData);
                }

                // Row 0 is read whether it was just created or already existed. Any further
                // SolutionInfo rows are never touched.
                oSolutionData = (SolutionData.SolutionInfoRow)this.ld_SolutionData.SolutionInfo.Rows[0];

                //---Update SolutionInfoRow ONLY when creating NEW solution
                if (blCreateNew) {
                    // A new GUID is assigned only when the row is created. Later updates keep the
                    // same ID.
                    oSolutionData.ID = System.Guid.NewGuid();
                    oSolutionData.SolutionAccessPassword = _SolutionInfoDataTable.Rows[0]["SolutionAccessPassword"].ToString();
                    oSolutionData.SolutionDir = _SolutionInfoDataTable.Rows[0]["SolutionDir"].ToString();
                    oSolutionData.SolutionName = _SolutionInfoDataTable.Rows[0]["SolutionName"].ToString();
                    oSolutionData.BaseVersion = _SolutionInfoDataTable.Rows[0]["BaseVersion"].ToString();
                    oSolutionData.DBServers = this.DBServers.Count;
                    oSolutionData.WebServers = this.WebServers.Count;
                    oSolutionData.AppServers = this.AppServers.Count;
                    // AcceptChanges marks the row unchanged in the data set. It does not write
                    // anything to disk.
                    oSolutionData.AcceptChanges();

                    //---Update supporting porperties
                    this.SolutionName = oSolutionData.SolutionName;
                    // The properties are set after the row is filled. The row keeps the raw values
                    // from the table, while the properties can differ: a blank name leaves the
                    // earlier name, and the directory passes through the validation helper.
                    this.SolutionVersion = oSolutionData.BaseVersion;
                    this.SolutionDirctory = oSolutionData.SolutionDir;
                }

                //---Cleanup database before re-adding records
                this.ld_SolutionData.Server.Clear();
                // All nine child tables are emptied, but SolutionInfo is not, so its row survives.
                // Every other row is rebuilt from the collections, so data that exists only in
                // these tables is lost.
                this.ld_SolutionData.Folder.Clear();
                this.ld_SolutionData.File.Clear();
                this.ld_SolutionData.ConfigFilesTask.Clear();
                this.ld_SolutionData.ServerTask.Clear();
                this.ld_SolutionData.ReleaseChecklistItem.Clear();
                this.ld_SolutionData.NFData.Clear();
                this.ld_SolutionData.CustomActionInstance.Clear();
                this.ld_SolutionData.CustomActionInstanceMapping.Clear();


                //---Add new records - Server Instances
                this.AddWebServerContentsToDataTable();
                // The add order is web, app, DB, then checklist. Order inside each table follows
                // the keyed lists.
                this.AddAppServerContentsToDataTable();
                this.AddDBServerContentsToDataTable();
                this.AddReleaseChecklistItems();

                //---Update NFData section
                this.UpdateNFData();
                // Reaching this point means the tables were rebuilt and compiled. The compile also
                // refilled the script list that packaging reads.
                return true;
            } catch (Exception e) {
                ZHelperRoutines.LogError(this.ToString() + ".UpdateSolutionDataTables", e);
                return false;
            }
        }

        /// <summary>
        /// This overload adopts the given data set and appends rows without clearing it first and
        /// without updating NFData. Passing a data set that already holds rows gives duplicates.
        /// </summary>
        public bool UpdateSolutionDataTables(ref SolutionData _solutionData) {
            // The data set object passed in becomes the store's own, not a copy, so later changes
            // through this store are visible through the caller's reference too.
            this.ld_SolutionData = _solutionData;

            //---Add new records - Server Instances
            this.AddWebServerContentsToDataTable();
            this.AddAppServerContentsToDataTable();
            this.AddDBServerContentsToDataTable();
            this.AddReleaseChecklistItems();

            // There is no try block here, so an exception from any Add routine propagates to the
            // caller instead of producing false.
            return true;
        }

        //---Remove a Server and associated data from Configuration store
        [System.ComponentModel.Description("Remove a Server and associated data from Configuration store")]
        public void DeleteServerFromSolution(ServerType _serverType, string _serverId) {
            Server_Abstract oSelectedServer = null;
            string deleteServerConfirmationMessage = "";
            string deleteServerConfirmationTitle = "";

            try {
                deleteServerConfirmationMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 49);
                deleteServerConfirmationTitle = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);

                //---identify server 
                if (_serverType == ServerType.WebServer) {
                    // Web and app are chosen by if/else if, and DB by a separate if. The server
                    // types are distinct values, so at most one lookup runs.
                    oSelectedServer = this.WebServers.Item(_serverId);
                } else if (_serverType == ServerType.AppServer) {
                    oSelectedServer = this.AppServers.Item(_serverId);
                }
                if (_serverType == ServerType.DBServer) {
                    oSelectedServer = this.DBServers.Item(_serverId);
                }

                // An unknown ID or server type returns without asking the user anything.
                if (oSelectedServer == null) {
                    return;
                }

                // The "$$$" placeholder in the confirmation text is replaced by the server name.
                deleteServerConfirmationMessage = deleteServerConfirmationMessage.Replace("$$$", oSelectedServer.ServerName);
                oSelectedServer = null;

                //---Get Deletion Confirmation
                if (MessageBox.Show(deleteServerConfirmationMessage,
                                    deleteServerConfirmationTitle, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    //---selection - web server
                    if (_serverType == ServerType.WebServer) {
                        // Removal happens only when the user answers Yes. It changes only the
                        // collection, and the server's rows stay in the data set until the next
                        // UpdateSolutionDataTables.
                        this.WebServers.Remove(_serverId);
                        //---selection - app server
                    } else if (_serverType == ServerType.AppServer) {
                        this.AppServers.Remove(_serverId);
                    }
                    //---selection - db server
                    if (_serverType == ServerType.DBServer) {
                        this.DBServers.Remove(_serverId);
                    }
                }
                
            } catch (Exception e) {
                ZHelperRoutines.LogError("SDesigner_ConfigStore.DeleteServerFromSolution", e);
            }
        }
        #endregion

        #region Solution Data Instance Managing Services

        private void UpdateNFData() {
            SolutionData.NFDataRow oNFDataRow = null;
            CompilationException oException = null;
            System.Collections.ArrayList exceptions = null;

            // A fresh NFData row is added on each call. UpdateSolutionDataTables clears the table
            // beforehand, so only one row exists after an update.
            oNFDataRow = this.ld_SolutionData.NFData.NewNFDataRow();
            this.ld_SolutionData.NFData.AddNFDataRow(oNFDataRow);
            // The row starts marked not compiled, with the three text fields empty, so these
            // values stand if the compile below throws.
            oNFDataRow.IsCompiled = false;
            oNFDataRow.CompatibilityID = "";
            oNFDataRow.CurrentPrincipleDomain = "";
            oNFDataRow.CurrentPrincipleUser = "";

            //---Compile the solution
            exceptions = this.CompileSolutionData();
            // For example, a list holding one warning and one error gives false. A list of
            // warnings only gives true.
            oNFDataRow.IsCompiled = true;
            // IsCompiled stays true only when every reported exception is a warning. An empty list
            // counts as compiled.
            for (int i = 0; i < exceptions.Count; i++) {
                oException = (CompilationException)exceptions[i];
                if (!oException.IsWarning) {
                    oNFDataRow.IsCompiled = false;
                    break;
                }
            }
            oException = null;
            exceptions = null;
            oNFDataRow = null;
        }

        private void AddWebServerContentsToDataTable() {
            WebServer oWebServer = null;
            Server_Abstract oServerPartial = null;

            foreach (string oKey in this.WebServers.innerList.Keys) {
                oWebServer = (WebServer)this.WebServers.innerList[oKey];
                // The last argument is the column the DB server row uses for its connection
                // string. Web servers always write an empty string there.
                ld_SolutionData.Server.AddServerRow(oWebServer.ServerID, oWebServer.ServerName,
                                               oWebServer.RestartIISBeforeDeployment,
                                               oWebServer.RestartIISAfterDeployment, oWebServer.UserInstructions, (byte)ServerType.WebServer, "");
                AddWebServerTasks(ref oWebServer);
                // The server is read again as the base type because C# ref parameters need a
                // variable of exactly the parameter type.
                oServerPartial = (Server_Abstract)this.WebServers.innerList[oKey];
                AddConfigSettings(ref oServerPartial);
                AddFolder(ref oServerPartial);
                AddCustomActions(ref oServerPartial);
            }
        }

        private void AddWebServerTasks(ref WebServer _webServer) {
            WebServerTask_CreateAppPool oAppPool = null;
            WebServerTask_CreateVirtualDir oVirtualDir = null;
            WebServerTask_CreateWebSite oWebSite = null;
            WebServerTask_URLAccessTest oURLAccessTest = null;
            ServerTask_ScriptExecution oScriptExecution = null;
            SolutionData.ServerTaskRow oTask = null;

            foreach (string oKey in _webServer.Tasks.innerList.Keys) {
                // The row is added to the table before its fields are filled, and AcceptChanges
                // then marks it unchanged.
                oTask = ld_SolutionData.ServerTask.NewServerTaskRow();
                ld_SolutionData.ServerTask.AddServerTaskRow(oTask);
                // Every task row gets the server ID and type whatever its kind. The later refresh
                // uses this pair to route the row back to its server.
                oTask.ServerID = _webServer.ServerID;
                oTask.ServerType = (byte)ServerType.WebServer;
                // Task kinds are identified by the lower-cased full type name ending with the
                // class name. A subclass with another name would get a row with only server fields
                // set.
                if (_webServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".webservertask_createwebsite")) {
                    oWebSite = (WebServerTask_CreateWebSite)_webServer.Tasks.innerList[oKey];
                    // Web-site tasks fill the widest set of columns. Columns shared with other
                    // kinds, such as AppName and TimeOuts, hold the values of whichever task owns
                    // the row.
                    oTask.TaskID = oWebSite.TaskID;
                    oTask.AppName = oWebSite.ApplicationName;
                    oTask.AppProtection = oWebSite.ApplicationProtection;
                    oTask.ASPScriptTimeout = oWebSite.ASPScriptTimeout;
                    oTask.ConnectionTimeout = oWebSite.ConnectionTimeout;
                    oTask.DefaultDocuments = oWebSite.DefaultDocuments;
                    oTask.SiteDesc = oWebSite.Description;
                    oTask.EnableBuffering = oWebSite.EnableBuffering;
                    oTask.EnableDefaultDocument = oWebSite.EnableDefaultDocument;
                    oTask.EnableLogging = oWebSite.EnableLogging;
                    oTask.EnableParentPaths = oWebSite.EnableParentPaths;
                    oTask.EnableSessionState = oWebSite.EnableSessionState;
                    oTask.ExecutionOrder = oWebSite.ExecutionOrder;
                    oTask.HTTPKeepAlive = oWebSite.HTTPKeepAliveEnabled;
                    oTask.IPAddress = oWebSite.IPAddress;
                    oTask.HomeDirLocalPath = oWebSite.LocalPath;
                    oTask.SessionTimeout = oWebSite.SessionTimeout;
                    oTask.TaskType = (byte)oWebSite.TaskType;
                    oTask.TCPPort = oWebSite.TCPPort;
                    oTask.ASPDotNetVersion = oWebSite.Version;
                    oTask.ExcludeItemExecution = oWebSite.ExcludeItemExecution;
                    oTask.ScriptSourceAccess = oWebSite.ScriptSourceAccess;
                    oTask.WriteAccess = oWebSite.WriteAccess;
                    oTask.ReadAccess = oWebSite.ReadAccess;
                    oTask.DirectoryBrowsing = oWebSite.DirectoryBrowsing;
                    oTask.LogVisits = oWebSite.LogVisits;
                    oTask.IndexThisResource = oWebSite.IndexThisResource;
                    oTask.EnableAnonymousAccess = oWebSite.AnonymousAccess;
                    oTask.EnableIntegratedAuthentication = oWebSite.IntegratedWindowsAuthentication;
                    oTask.ExecutionBehavior = oWebSite.ExecutionBehavior;
                    // The settings stored here are the trimmed value when a compile ran first,
                    // because compiling writes the trimmed text back onto the task.
                    oTask.MiscData = oWebSite.PropertySettings;
                    oTask.IgnoreIndividualSettings = oWebSite.IgnoreIndividualSettings;
                    oTask.ApplicationPool = oWebSite.ApplicationPool;
                } else if (_webServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".webservertask_createvirtualdir")) {
                    oVirtualDir = (WebServerTask_CreateVirtualDir)_webServer.Tasks.innerList[oKey];
                    oTask.TaskID = oVirtualDir.TaskID;
                    oTask.VirtualDirAlias = oVirtualDir.Alias;
                    oTask.AppName = oVirtualDir.ApplicationName;
                    oTask.ApplicationPool = oVirtualDir.ApplicationPool;
                    oTask.AppProtection = oVirtualDir.ApplicationProtection;
                    oTask.ASPScriptTimeout = oVirtualDir.ASPScriptTimeout;
                    oTask.DefaultDocuments = oVirtualDir.DefaultDocuments;
                    oTask.EnableBuffering = oVirtualDir.EnableBuffering;
                    oTask.EnableDefaultDocument = oVirtualDir.EnableDefaultDocument;
                    oTask.EnableParentPaths = oVirtualDir.EnableParentPaths;
                    oTask.EnableSessionState = oVirtualDir.EnableSessionState;
                    oTask.ExecutionOrder = oVirtualDir.ExecutionOrder;
                    oTask.HomeDirLocalPath = oVirtualDir.LocalPath;
                    oTask.SessionTimeout = oVirtualDir.SessionTimeout;
                    oTask.TaskType = (byte)oVirtualDir.TaskType;
                    oTask.ASPDotNetVersion = oVirtualDir.Version;
                    oTask.ExcludeItemExecution = oVirtualDir.ExcludeItemExecution;
                    oTask.ScriptSourceAccess = oVirtualDir.ScriptSourceAccess;
                    oTask.WriteAccess = oVirtualDir.WriteAccess;
                    oTask.ReadAccess = oVirtualDir.ReadAccess;
                    oTask.DirectoryBrowsing = oVirtualDir.DirectoryBrowsing;
                    oTask.LogVisits = oVirtualDir.LogVisits;
                    oTask.IndexThisResource = oVirtualDir.IndexThisResource;
                    oTask.EnableAnonymousAccess = oVirtualDir.AnonymousAccess;
                    oTask.EnableIntegratedAuthentication = oVirtualDir.IntegratedWindowsAuthentication;
                    oTask.MiscData = oVirtualDir.PropertySettings;
                    oTask.ExecutionBehavior = oVirtualDir.ExecutionBehavior;
                    // Virtual directories also store the parent site name, which web-site rows
                    // leave unset.
                    oTask.ParentSiteName = oVirtualDir.ParentSiteName;
                    oTask.IgnoreIndividualSettings = oVirtualDir.IgnoreIndividualSettings;
                } else if (_webServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".webservertask_createapppool")) {
                    oAppPool = (WebServerTask_CreateAppPool)_webServer.Tasks.innerList[oKey];
                    oTask.TaskID = oAppPool.TaskID;
                    // The pool ID is stored in the AppPoolName column, and that column is what a
                    // reload reads it back from.
                    oTask.AppPoolName = oAppPool.ApplicationPoolID;
                    oTask.RecycleWorkerProcessByRequest = oAppPool.EnableRecyclingByRequests;
                    oTask.RecycleWorkerProcessByTime = oAppPool.EnableRecyclingByTime;
                    oTask.RequestQueueLimitEnabled = oAppPool.ConfigureRequestQueueLimit;
                    oTask.ShutDownWorkerProcessWhenIdle = oAppPool.ConfigureShutDownIdleTime;
                    oTask.ExecutionOrder = oAppPool.ExecutionOrder;
                    oTask.Identity = oAppPool.Identity;
                    oTask.WorkerProcessIdleTimeToShutDown = oAppPool.IdleTimeBeforeShutDown;
                    oTask.MaxWorkerProcesses = oAppPool.MaxWorkerProcesses;
                    oTask.RequestQueueLimit = oAppPool.RequestQueueLimit;
                    oTask.RecycleWorkerProcessRequests = oAppPool.RequestsToRecycleWorkerProcess;
                    oTask.TaskType = (byte)oAppPool.TaskType;
                    oTask.RecycleWorkerProcessTime = oAppPool.TimeToRecycleWorkerProcess;
                    oTask.ConfigureMemoryRecycling = oAppPool.ConfigureMemoryRecycling;
                    oTask.MaxVirtualMemory = oAppPool.MaxVirtualMemory;
                    oTask.MaxUsedMemory = oAppPool.MaxUsedMemory;
                    oTask.ConfigurePingFrequency = oAppPool.ConfigurePingFrequency;
                    oTask.PingFrequency = oAppPool.PingFrequency;
                    oTask.ConfigureRapidFallProtection = oAppPool.ConfigureRapidFallProtection;
                    oTask.RapidFallProtectionFailures = oAppPool.RapidFallProtectionFailures;
                    oTask.RapidFallProtectionTimePeriod = oAppPool.RapidFallProtectionTimePeriod;
                    oTask.ConfigureShutdownTimeLimit = oAppPool.ConfigureShutdownTimeLimit;
                    oTask.ShutdownTimeLimit = oAppPool.ShutdownTimeLimit;
                    oTask.ConfigureStartupTimeLimit = oAppPool.ConfigureStartupTimeLimit;
                    oTask.StartupTimeLimit = oAppPool.StartupTimeLimit;
                    oTask.ExcludeItemExecution = oAppPool.ExcludeItemExecution;
                    oTask.ExecutionBehavior = oAppPool.ExecutionBehavior;
                    oTask.MiscData = oAppPool.PropertySettings;
                    oTask.IgnoreIndividualSettings = oAppPool.IgnoreIndividualSettings;
                } else if (_webServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".webservertask_urlaccesstest")) {
                    oURLAccessTest = (WebServerTask_URLAccessTest)_webServer.Tasks.innerList[oKey];
                    oTask.TaskID = oURLAccessTest.TaskID;
                    oTask.ExecutionOrder = oURLAccessTest.ExecutionOrder;
                    oTask.RequestTimeout = oURLAccessTest.RequestTimeOut;
                    oTask.ResponseBodyLookupValue = oURLAccessTest.ResponseBodyLookupValue;
                    oTask.ResponseQueryStringName = oURLAccessTest.ResponseQueryStringName;
                    oTask.ResponseQueryStringValue = oURLAccessTest.ResponseQueryStringValue;
                    oTask.ResponseStatusCode = oURLAccessTest.ResponseStatusCode;
                    oTask.RestartIISBeforeTest = oURLAccessTest.RestartIISBeforeTest;
                    oTask.TaskType = (byte)oURLAccessTest.TaskType;
                    // The task's TerminateOnFailure value goes into the HaltFollowingTestOnFailure
                    // column.
                    oTask.HaltFollowingTestOnFailure = oURLAccessTest.TerminateOnFailure;
                    oTask.TestID = oURLAccessTest.TestID;
                    oTask.TestURLAddress = oURLAccessTest.TestURL;
                    oTask.ExcludeItemExecution = oURLAccessTest.ExcludeItemExecution;
                }

                else if (_webServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".servertask_scriptexecution")) {
                    oScriptExecution = (ServerTask_ScriptExecution)_webServer.Tasks.innerList[oKey];
                    oTask.TaskID = oScriptExecution.TaskID;
                    oTask.ExecutionOrder = oScriptExecution.ExecutionOrder;
                    oTask.ScriptFilePath = oScriptExecution.ScriptFilePath;
                    oTask.ScriptID = oScriptExecution.ScriptID;
                    oTask.ScriptingEngine = oScriptExecution.ScriptingEngine;
                    // Web script tasks are saved with the shared ScriptExecution type code, not
                    // the task's own TaskType.
                    oTask.TaskType = (byte)WebServerTasks.ScriptExecution;
                    oTask.ExcludeItemExecution = oScriptExecution.ExcludeItemExecution;
                    // ValidateResponse is stored as the inverse of NoWait.
                    oTask.ValidateResponse = oScriptExecution.NoWait ? false : true;
                    // Script arguments share the MiscData column that web tasks use for property
                    // settings. Script text and timeout reuse CommandText and RequestTimeout.
                    oTask.MiscData = oScriptExecution.ScriptArguments;
                    oTask.CommandText = oScriptExecution.ScriptText;
                    oTask.RequestTimeout = oScriptExecution.Timeout;
                }

                // A task of an unmatched type still keeps its row, carrying only the server ID and
                // type set above.
                oTask.AcceptChanges();
            }
            oAppPool = null;
            oVirtualDir = null;
            oWebSite = null;
            oURLAccessTest = null;
            oScriptExecution = null;
        }

        private void AddAppServerContentsToDataTable() {
            AppServer oAppServer = null;

            Server_Abstract oServerPartial = null;

            foreach (string oKey in this.AppServers.innerList.Keys) {
                // App servers write the same sequence as web servers: server row, tasks, config
                // tasks, folders and custom actions.
                oAppServer = (AppServer)this.AppServers.innerList[oKey];
                // App servers have no IIS restart options, so both flags are always saved as
                // false.
                ld_SolutionData.Server.AddServerRow(oAppServer.ServerID, oAppServer.ServerName,
                                               false, false, oAppServer.UserInstructions, (byte)ServerType.AppServer, "");
                AddAppServerTasks(ref oAppServer);

                oServerPartial = (Server_Abstract)this.AppServers.innerList[oKey];
                AddConfigSettings(ref oServerPartial);
                AddFolder(ref oServerPartial);
                AddCustomActions(ref oServerPartial);
            }
        }

        private void AddAppServerTasks(ref AppServer _appServer) {
            ServerTask_ScriptExecution oScriptExecution = null;
            SolutionData.ServerTaskRow oTask = null;

            foreach (string oKey in _appServer.Tasks.innerList.Keys) {
                oTask = ld_SolutionData.ServerTask.NewServerTaskRow();
                ld_SolutionData.ServerTask.AddServerTaskRow(oTask);
                oTask.ServerID = _appServer.ServerID;
                // App server rows only ever carry script tasks. Any other task kind gets a row
                // with just its server fields.
                oTask.ServerType = (byte)ServerType.AppServer;

                //---Script Execution Task
                if (_appServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".servertask_scriptexecution")) {
                    oScriptExecution = (ServerTask_ScriptExecution)_appServer.Tasks.innerList[oKey];
                    oTask.TaskID = oScriptExecution.TaskID;
                    oTask.ExecutionOrder = oScriptExecution.ExecutionOrder;
                    oTask.ScriptFilePath = oScriptExecution.ScriptFilePath;
                    oTask.ScriptID = oScriptExecution.ScriptID;
                    oTask.ScriptingEngine = oScriptExecution.ScriptingEngine;
                    // App script tasks keep their own TaskType, unlike web script tasks, which are
                    // saved with the shared code.
                    oTask.TaskType = (byte)oScriptExecution.TaskType;
                    oTask.ExcludeItemExecution = oScriptExecution.ExcludeItemExecution;
                    oTask.ValidateResponse = oScriptExecution.NoWait ? false : true;
                    oTask.MiscData = oScriptExecution.ScriptArguments;
                    oTask.CommandText = oScriptExecution.ScriptText;
                    oTask.RequestTimeout = oScriptExecution.Timeout;
                }
                oTask.AcceptChanges();
            }

            oScriptExecution = null;

        }

        private void AddDBServerContentsToDataTable() {
            DBServer oDBServer = null;

            foreach (string oKey in this.DBServers.innerList.Keys) {
                oDBServer = (DBServer)this.DBServers.innerList[oKey];
                // The DB server's connection string is stored in the server row's last column.
                ld_SolutionData.Server.AddServerRow(oDBServer.ServerID, oDBServer.ServerName,
                                               false, false, oDBServer.UserInstructions, (byte)ServerType.DBServer, oDBServer.SQLConnectionString);
                // DB servers save tasks only. Config settings, folders and custom actions are not
                // written for them.
                AddDBServerTasks(ref oDBServer);
            }
        }

        private void AddDBServerTasks(ref DBServer _dbServer) {
            ServerTask_ScriptExecution oScriptExecution = null;
            ServerTask_SQLCommandExecution oSQLCommandExecution = null;
            ServerTask_SQLScriptExecution oSQLScriptExecution = null;
            SolutionData.ServerTaskRow oTask = null;

            foreach (string oKey in _dbServer.Tasks.innerList.Keys) {
                oTask = ld_SolutionData.ServerTask.NewServerTaskRow();
                ld_SolutionData.ServerTask.AddServerTaskRow(oTask);
                oTask.ServerID = _dbServer.ServerID;
                oTask.ServerType = (byte)ServerType.DBServer;

                //---Script Execution Task
                if (_dbServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".servertask_scriptexecution")) {
                    // DB script tasks save fewer fields than web or app script tasks. Arguments,
                    // script text, timeout and the NoWait flag are not written.
                    oScriptExecution = (ServerTask_ScriptExecution)_dbServer.Tasks.innerList[oKey];
                    oTask.TaskID = oScriptExecution.TaskID;
                    oTask.ExecutionOrder = oScriptExecution.ExecutionOrder;
                    oTask.ScriptFilePath = oScriptExecution.ScriptFilePath;
                    oTask.ScriptID = oScriptExecution.ScriptID;
                    oTask.ScriptingEngine = oScriptExecution.ScriptingEngine;
                    oTask.ExcludeItemExecution = oScriptExecution.ExcludeItemExecution;
                    // DB-hosted script tasks are saved with the WindowsScriptExecution type code.
                    // That code must map back to a script task when the row is reloaded.
                    oTask.TaskType = (byte)DBServerTasks.WindowsScriptExecution;

                    //---SQL Script Execution Task
                } else if (_dbServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".servertask_sqlscriptexecution")) {
                    oSQLScriptExecution = (ServerTask_SQLScriptExecution)_dbServer.Tasks.innerList[oKey];
                    oTask.TaskID = oSQLScriptExecution.TaskID;
                    oTask.ExecutionOrder = oSQLScriptExecution.ExecutionOrder;
                    oTask.ScriptFilePath = oSQLScriptExecution.ScriptFilePath;
                    oTask.ScriptID = oSQLScriptExecution.ScriptID;
                    oTask.TaskType = (byte)oSQLScriptExecution.TaskType;
                    oTask.ExcludeItemExecution = oSQLScriptExecution.ExcludeItemExecution;
                    // SQL script tasks store the continue-on-error and parse-before-run flags.
                    // Script-only columns such as ScriptingEngine stay unset.
                    oTask.ContinueOnError = oSQLScriptExecution.ContinueOnError;
                    oTask.ParseBeforeExecution = oSQLScriptExecution.ParseSQLBeforeExecution;

                    //---SQL Command Execution Task
                } else if (_dbServer.Tasks.innerList[oKey].GetType().ToString().ToLower().EndsWith(".servertask_sqlcommandexecution")) {
                    oSQLCommandExecution = (ServerTask_SQLCommandExecution)_dbServer.Tasks.innerList[oKey];
                    oTask.TaskID = oSQLCommandExecution.TaskID;
                    oTask.ExecutionOrder = oSQLCommandExecution.ExecutionOrder;
                    oTask.TaskType = (byte)oSQLCommandExecution.TaskType;
                    oTask.CommandID = oSQLCommandExecution.CommandID;
                    oTask.SuccessCriteria_ValidateColName = oSQLCommandExecution.LookupColumn;
                    oTask.SuccessCriteria_ValidateColValue = oSQLCommandExecution.LookupColumnValue;
                    oTask.SuccessCriteria_ResultSetCount = oSQLCommandExecution.ResultSetCount;
                    oTask.CommandText = oSQLCommandExecution.SQLCommandText;
                    oTask.HaltAllFollowingTasksOnFailure = oSQLCommandExecution.TerminateAllTasksOnFailure;
                    oTask.HaltFollowingSQLTasksOnFailure = oSQLCommandExecution.TerminateSQLTasksOnFailure;
                    // The result-set validation flag goes into the same ValidateResponse column
                    // that script tasks fill from the inverse of NoWait.
                    oTask.ValidateResponse = oSQLCommandExecution.ValidateResultset;
                    oTask.ExcludeItemExecution = oSQLCommandExecution.ExcludeItemExecution;
                    oTask.ParseBeforeExecution = oSQLCommandExecution.ParseSQLBeforeExecution;
                }

                oTask.AcceptChanges();
            }
            oScriptExecution = null;
        }

        private void AddCustomActions(ref Server_Abstract _server) {
            SolutionData.CustomActionInstanceRow aSolutionDataTableRow = null;
            SolutionData.CustomActionInstanceMappingRow aSolutionDataTableLinkRow = null;
            try{
            // The try covers the whole loop. An exception ends the loop for this server, and only
            // actions written before it remain.
            foreach (ZPCustomActionInstance aAction in _server.FileStructure.CustomActionInstances) {
                // File-scoped actions with no linked files are not saved, so they disappear after
                // a save and reload.
                if ((aAction.ApplyActionOn == "ApplyOnFile") && (aAction.LinkedFilesID.Count == 0))
                    continue;
                aSolutionDataTableRow = ld_SolutionData.CustomActionInstance.NewCustomActionInstanceRow();
                aSolutionDataTableRow.ServerID = _server.ServerID;
                aSolutionDataTableRow.ServerType = (byte)_server.ServerType;
                aSolutionDataTableRow.ActionName = aAction.ActionName;
                // The template ID is stored in the ActionID column, and RefreshFileStructure reads
                // it back from there into ActionTemplateID.
                aSolutionDataTableRow.ActionID = aAction.ActionTemplateID;
                aSolutionDataTableRow.ApplyActionOn = aAction.ApplyActionOn;
                aSolutionDataTableRow.CommandLineFormat = aAction.CommandLineFormat;
                aSolutionDataTableRow.CommandLineUtilFullPath = aAction.CommandLineUtilFullPath;
                aSolutionDataTableRow.ExcludeExecution = aAction.ExcludeExecution;
                aSolutionDataTableRow.ExecutionOrder = aAction.ExecutionOrder;
                aSolutionDataTableRow.InstanceID = aAction.InstanceID;
                aSolutionDataTableRow.PostExecution_WaitTime = aAction.PostExecution_WaitTime;
                aSolutionDataTableRow.PreExecution_WaitTime = aAction.PreExecution_WaitTime;
                aSolutionDataTableRow.WhenToTrigger = aAction.WhenToTrigger;
                // Unlike task rows, action rows are fully filled before they are added to the
                // table.
                this.ld_SolutionData.CustomActionInstance.Rows.Add(aSolutionDataTableRow);
                aSolutionDataTableRow.AcceptChanges();

                // Each linked file becomes a mapping row keyed by server ID and action instance
                // ID. RefreshFileStructure matches on the same pair when it reloads.
                if (aAction.ApplyActionOn == "ApplyOnFile") {
                    foreach (object aFile in aAction.LinkedFilesID) {
                        aSolutionDataTableLinkRow = this.ld_SolutionData.CustomActionInstanceMapping.NewCustomActionInstanceMappingRow();
                        aSolutionDataTableLinkRow.ServerID = aSolutionDataTableRow.ServerID;
                        // Each linked file ID is stored in its string form. The reload skips empty
                        // IDs.
                        aSolutionDataTableLinkRow.FileID = aFile.ToString();
                        aSolutionDataTableLinkRow.ActionInstanceID = aSolutionDataTableRow.InstanceID;
                        this.ld_SolutionData.CustomActionInstanceMapping.Rows.Add(aSolutionDataTableLinkRow);
                        aSolutionDataTableLinkRow.AcceptChanges();
                    }
                }
            }

            }catch (Exception anException) {
            // A failure here is shown and logged but not rethrown, so the save continues with the
            // actions written so far.
            MessageBox.Show (anException.Message , "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ZHelperRoutines.LogException(anException);
            }finally {
                aSolutionDataTableRow= null;
                aSolutionDataTableLinkRow = null;
            }
        }




        private void AddConfigSettings(ref Server_Abstract _server) {
            ConfigFileTask_ConfigureElement oElementConfigurationRow = null;
            ConfigFileTask_ConfigureAttribute oAttributeConfigurationRow = null;
            ConfigFileTask_Abstract oConfigTaskRow = null;
            SolutionData.ConfigFilesTaskRow oTask = null;

            // Config tasks are saved in key order. Both the element and attribute kinds also share
            // the common columns set before the kind check.
            foreach (string oKey in _server.ConfigSettings.innerList.Keys) {
                oConfigTaskRow = (ConfigFileTask_Abstract)_server.ConfigSettings.innerList[oKey];
                //---File reference is there for task?
                if (_server.FileStructure.SearchFilebyID(oConfigTaskRow.FileID) != null) {
                    oTask = ld_SolutionData.ConfigFilesTask.NewConfigFilesTaskRow();
                    ld_SolutionData.ConfigFilesTask.AddConfigFilesTaskRow(oTask);
                    oTask.ServerID = _server.ServerID;
                    oTask.ServerType = (byte)_server.ServerType;
                    // The FileID ties the task to a file row of the same server. The check above
                    // ensures that file exists in the structure being saved.
                    oTask.FileID = oConfigTaskRow.FileID;
                    oTask.TaskID = oConfigTaskRow.TaskID;
                    oTask.TaskType = (byte)oConfigTaskRow.TaskType;
                    oTask.ExecutionOrder = oConfigTaskRow.ExecutionOrder;
                    oTask.ExcludeItemExecution = oConfigTaskRow.ExcludeItemExecution;
                    oTask.ExecutionBehavior = oConfigTaskRow.ExecutionBehavior;
                    
                    //---Element Configuration
                    if (_server.ConfigSettings.innerList[oKey].GetType().ToString().ToLower().EndsWith(".configfiletask_configureelement")) {
                        oElementConfigurationRow = (ConfigFileTask_ConfigureElement)oConfigTaskRow;
                        // Element tasks clear the attribute columns, so a row never carries
                        // attribute data from another kind of task.
                        oTask.AttributeName = "";
                        oTask.AttributeValue = "";
                        oTask.ChildNodeXML = oElementConfigurationRow.ChildNodeXML;
                        oTask.ElementValue = oElementConfigurationRow.ElementValue;
                        oTask.InsertBeforeTarget = oElementConfigurationRow.InsertBeforeTarget;
                        oTask.NewElementXML = oElementConfigurationRow.NewElementXML;
                        oTask.PrependChild = oElementConfigurationRow.PrependChild;
                        oTask.TargetNodeXPath = oElementConfigurationRow.TargetNodeXPath;
                        oTask.UpdatedXML = oElementConfigurationRow.UpdatedXML;
                        oTask.UserInstructions = oElementConfigurationRow.UserInstructions;

                        //---Attribute Configuration
                    } else if (_server.ConfigSettings.innerList[oKey].GetType().ToString().ToLower().EndsWith(".configfiletask_configureattribute")) {
                        // Attribute tasks do not write the element columns, so those columns keep
                        // their defaults in the row.
                        oAttributeConfigurationRow = (ConfigFileTask_ConfigureAttribute)oConfigTaskRow;
                        oTask.AttributeName = oAttributeConfigurationRow.AttributeName;
                        oTask.AttributeValue = oAttributeConfigurationRow.AttributeValue;
                        oTask.TargetNodeXPath = oAttributeConfigurationRow.TargetNodeXPath;
                        oTask.UserInstructions = oAttributeConfigurationRow.UserInstructions;
                    }

                    // An unmatched config task kind still keeps its row, filled with the common
                    // columns only.
                    oTask.AcceptChanges();
                }
            }
            oElementConfigurationRow = null;
            oAttributeConfigurationRow = null;
            oConfigTaskRow = null;
        }

        private void AddFolder(ref Server_Abstract _server) {
            SolutionData.FolderRow oFolder = null;
            ZPFolder oFolderObject = null;



            // Folder rows carry ServerID because folder IDs are only unique within a server.
            // PopulateFileList relies on this pair when it reloads.
            foreach (string oKey in _server.FileStructure.Folders.innerList.Keys) {
                // One folder row is written per folder in key order. Each folder's file rows
                // follow directly after it in the File table.
                oFolder = ld_SolutionData.Folder.NewFolderRow();
                ld_SolutionData.Folder.AddFolderRow(oFolder);
                oFolderObject = (ZPFolder)_server.FileStructure.Folders.innerList[oKey];
                // The server ID is written back onto the folder object before its files are added.
                // AddFile copies it from the folder onto every file row and file object.
                oFolderObject.ServerId = _server.ServerID;
                oFolder.ServerID = oFolderObject.ServerId;
                oFolder.ServerType = (byte)_server.ServerType;
                // The folder ID is stored as FolderID. PopulateFileList matches file rows against
                // it together with the server ID.
                oFolder.FolderID = oFolderObject.ID;
                oFolder.FixedNameFolder = oFolderObject.IsFixedNameFolder;
                oFolder.SystemFolder = oFolderObject.IsSystemFolder;
                oFolder.FolderName = oFolderObject.Name;
                // ParentFolderId and FolderPath are stored as they are. The reload copies them
                // back without checking them.
                oFolder.ParentFolderId = oFolderObject.ParentId;
                oFolder.FolderPath = oFolderObject.Path;
                oFolder.AcceptChanges();

                //---Add Corresponding Files to the data table
                AddFile(ref oFolderObject);
            }
            oFolderObject = null;
            oFolder = null;

        }

        private void AddFile(ref ZPFolder _folder) {
            SolutionData.FileRow oFile = null;
            ZPFile oFileObject = null;

            
            foreach (string oKey in _folder.Files.innerList.Keys) {
                oFile = ld_SolutionData.File.NewFileRow();
                ld_SolutionData.File.AddFileRow(oFile);
                oFileObject = (ZPFile)_folder.Files.innerList[oKey];
                // The file row takes its folder ID from the file object but its server ID from the
                // folder. The same server ID is also written back onto the file object.
                oFile.FolderID = oFileObject.FolderID;
                oFile.FileDeploymentAction = (byte)oFileObject.DeploymentInstruction;
                oFile.FullPath = oFileObject.FullPath;
                oFile.FileID = oFileObject.ID;
                // ModifiedOn holds whatever the file object has. When a compile ran first, that is
                // the date refreshed from disk.
                oFile.ModifiedOn = oFileObject.ModifiedOn;
                oFile.FileName = oFileObject.Name;
                oFile.Version = oFileObject.Version;
                oFile.ServerId = _folder.ServerId;
                oFileObject.ServerId = _folder.ServerId;
                oFile.AcceptChanges();
                }
            oFileObject = null;
            oFile = null;
        }

        private void AddReleaseChecklistItems() {
            SolutionData.ReleaseChecklistItemRow oReleaseChecklistItemsRow = null;
            ReleaseChecklistItem oChecklistItem = null;
            // Checklist rows are written in the order of ItemKeys. DisplayOrder is saved as a
            // separate field.
            foreach (string oKey in this.ReleaseChecklistItems.ItemKeys) {
                oReleaseChecklistItemsRow = ld_SolutionData.ReleaseChecklistItem.NewReleaseChecklistItemRow();
                ld_SolutionData.ReleaseChecklistItem.AddReleaseChecklistItemRow(oReleaseChecklistItemsRow);
                oChecklistItem = null;
                // Each item is fetched by key from the collection rather than taken by position.
                oChecklistItem = this.ReleaseChecklistItems.Item(oKey);
                oReleaseChecklistItemsRow.ItemId = oChecklistItem.ItemID;
                oReleaseChecklistItemsRow.DisplayOrder = oChecklistItem.DisplayOrder;
                oReleaseChecklistItemsRow.ItemDescription = oChecklistItem.ItemDescription;
                oReleaseChecklistItemsRow.VerifiyBeforeDeployment = oChecklistItem.VerifyBeforeDeployment;
                // Both the verify flag and the completion state are saved, so a reload restores
                // the progress made on the checklist.
                oReleaseChecklistItemsRow.TaskCompleted = oChecklistItem.TaskCompleted;

                oReleaseChecklistItemsRow.AcceptChanges();
            }
            oReleaseChecklistItemsRow = null;
            oChecklistItem = null;
        }

        #endregion

        #region Loading Required Data

        //---Refresh service to restore solution related records
        private void RefreshServerTasks() {
            WebServer oWebServer = null;
            AppServer oAppServer = null;
            DBServer oDBServer = null;

            // Task rows are routed by their stored server type. A row whose type does not match
            // its server's collection is dropped.
            foreach (SolutionData.ServerTaskRow oRow in this.ld_SolutionData.ServerTask.Rows) {
                //---web servers
                if (oRow.ServerType == (byte)ServerType.WebServer) {
                    // A null lookup drops the row without any message.
                    oWebServer = this.WebServers.Item(oRow.ServerID);
                    if (oWebServer != null) {
                        oWebServer.Tasks.Add(oRow);
                    }
                    //---app server
                } else if (oRow.ServerType == (byte)ServerType.AppServer) {
                    oAppServer = this.AppServers.Item(oRow.ServerID);
                    if (oAppServer != null) {
                        oAppServer.Tasks.Add(oRow);
                    }
                    //---db server			
                } else if (oRow.ServerType == (byte)ServerType.DBServer) {
                    oDBServer = this.DBServers.Item(oRow.ServerID);
                    if (oDBServer != null) {
                        oDBServer.Tasks.Add(oRow);
                    }
                }
            }
        }

        /// <summary>
        /// Config-file tasks are restored for web and app servers only, matching what is saved.
        /// </summary>
        private void RefreshConfigFilesTasks() {
            // DB-typed rows in this table are ignored, which matches the save side, where no
            // config tasks are written for DB servers.
            WebServer oWebServer = null;
            AppServer oAppServer = null;

            foreach (SolutionData.ConfigFilesTaskRow oRow in this.ld_SolutionData.ConfigFilesTask.Rows) {
                //---web servers
                if (oRow.ServerType == (byte)ServerType.WebServer) {
                    oWebServer = this.WebServers.Item(oRow.ServerID);
                    if (oWebServer != null) {
                        oWebServer.ConfigSettings.Add(oRow);
                    }
                    //---app server
                } else if (oRow.ServerType == (byte)ServerType.AppServer) {
                    oAppServer = this.AppServers.Item(oRow.ServerID);
                    if (oAppServer != null) {
                        oAppServer.ConfigSettings.Add(oRow);
                    }
                }
            }
        }

        private void RefreshFileStructure() {
            Server_Abstract oServer = null;
            ZPFolder oFolder = null;
            ZPCustomActionInstance aCustomActionInstance = null;

           
            //---Folder first
            foreach (SolutionData.FolderRow oRow in this.ld_SolutionData.Folder.Rows) {
                // The server reference is reset on every row, so a row with an unknown type cannot
                // reuse the server from the row before it.
                oServer = null;
                if (oRow.ServerType == (byte)ServerType.WebServer) {
                    oServer = this.WebServers.Item(oRow.ServerID);
                } else if (oRow.ServerType == (byte)ServerType.AppServer) {
                    oServer = this.AppServers.Item(oRow.ServerID);
                } else if (oRow.ServerType == (byte)ServerType.DBServer) {
                    // The DB branch only matches rows of DB type, and the save routines here never
                    // write such folder rows.
                    oServer = this.DBServers.Item(oRow.ServerID);
                }

                if (oServer != null) {
                    // The folder is built from the row, and its files are attached before the
                    // folder is added to its server.
                    oFolder = new ZPFolder(oRow.FolderID, oRow.FolderName);
                    oFolder.Path = oRow.FolderPath;
                    oFolder.IsFixedNameFolder = oRow.FixedNameFolder;
                    oFolder.IsSystemFolder = oRow.SystemFolder;
                    oFolder.ParentId = oRow.ParentFolderId;
                    oFolder.ServerId = oRow.ServerID;

                    //---Add file associations
                    PopulateFileList(oFolder);

                    // Folders are added in the order of their rows, which is the order AddFolder
                    // wrote them in.
                    oServer.FileStructure.Folders.Add(oFolder);
                }
            }

            oFolder = null;

            foreach (SolutionData.CustomActionInstanceRow oRow in this.ld_SolutionData.CustomActionInstance.Rows) {
                    // Reset for each action row, for the same reason as in the folder loop.
                    oServer = null;
                    if (oRow.ServerType == (byte)ServerType.WebServer) {
                        oServer = this.WebServers.Item(oRow.ServerID);
                    } else if (oRow.ServerType == (byte)ServerType.AppServer) {
                        oServer = this.AppServers.Item(oRow.ServerID);
                    } else if (oRow.ServerType == (byte)ServerType.DBServer) {
                        oServer = this.DBServers.Item(oRow.ServerID);
                    }

                    if (oServer != null) {
                       
                        aCustomActionInstance = new ZPCustomActionInstance();
                        aCustomActionInstance.ActionName = oRow.ActionName;
                        aCustomActionInstance.ActionTemplateID = oRow.ActionID;
                        aCustomActionInstance.ApplyActionOn = oRow.ApplyActionOn;
                        aCustomActionInstance.CommandLineFormat = oRow.CommandLineFormat;
                        aCustomActionInstance.CommandLineUtilFullPath = oRow.CommandLineUtilFullPath;
                        aCustomActionInstance.ExcludeExecution= oRow.ExcludeExecution;
                        aCustomActionInstance.ExecutionOrder = oRow.ExecutionOrder;
                        // InstanceID is set before the link loop because that loop compares
                        // mapping rows against it.
                        aCustomActionInstance.InstanceID = oRow.InstanceID;
                        aCustomActionInstance.PostExecution_WaitTime = oRow.PostExecution_WaitTime;
                        aCustomActionInstance.PreExecution_WaitTime = oRow.PreExecution_WaitTime;
                        aCustomActionInstance.WhenToTrigger = oRow.WhenToTrigger;

                        // Links are matched on both server ID and action instance ID, so equal
                        // instance IDs on different servers stay apart. Empty file IDs are
                        // skipped.
                        foreach(SolutionData.CustomActionInstanceMappingRow aLinkedFile in this.ld_SolutionData.CustomActionInstanceMapping.Rows ) {
                            if (aLinkedFile.ServerID != oServer.ServerID) continue;
                            if (aLinkedFile.ActionInstanceID != aCustomActionInstance.InstanceID) continue;
                            if (String.IsNullOrEmpty(aLinkedFile.FileID)) continue;
                            aCustomActionInstance.LinkedFilesID.Add(aLinkedFile.FileID);
                        }

                        // The action is added once all its links are attached. The whole mapping
                        // table is scanned again for every action row.
                        oServer.FileStructure.CustomActionInstances.Add(aCustomActionInstance);
                    }
                }

                    aCustomActionInstance = null;
                    oServer = null;
            

        }

        /// <summary>
        /// The whole File table is scanned once per folder, so load time grows with folders times
        /// files.
        /// </summary>
        private void PopulateFileList(ZPFolder _parentFolder) {
            ZPFile oFile = null;
            foreach (SolutionData.FileRow oRow in this.ld_SolutionData.File.Rows) {
                // Files are matched on both folder ID and server ID, because the same folder ID
                // can appear under several servers.
                if ((oRow.FolderID == _parentFolder.ID) && (oRow.ServerId == _parentFolder.ServerId)) {
                    // The file object is built from its ID and name. Remaining fields come from
                    // the row as they are stored.
                    oFile = new ZPFile(oRow.FileID, oRow.FileName);
                    // The stored byte is cast straight back to the enum, so the byte values of
                    // FileDeploymentAction must not change.
                    oFile.DeploymentInstruction = (FileDeploymentAction)oRow.FileDeploymentAction;
                    oFile.FolderID = oRow.FolderID;
                    oFile.FullPath = oRow.FullPath;
                    oFile.ModifiedOn = oRow.ModifiedOn;
                    oFile.Version = oRow.Version;
                    oFile.ServerId = oRow.ServerId;
                    // The file is added to the folder passed in, which is not yet attached to a
                    // server at this point.
                    _parentFolder.Files.Add(oFile);
                }
            }
        }


        private void RefreshReleaseChecklist() {
            // The checklist is emptied first, so the rows become the only items even when loading
            // over an existing solution.
            this.ReleaseChecklistItems.Clear();
            foreach (SolutionData.ReleaseChecklistItemRow oRow in this.ld_SolutionData.ReleaseChecklistItem.Rows) {
                this.ReleaseChecklistItems.Add(oRow);
            }
        }

        /// <summary>
        /// Servers are searched in web, app, then DB order, and the first match wins. Any error
        /// gives null, the same as not found.
        /// </summary>
        internal Server_Abstract FindServerById(string _serverId) {
            // The first match wins in web, app, DB order, so an ID shared by two kinds always
            // resolves to the earlier kind.
            Server_Abstract oServer = null;

            try {
                //---check in webserver instances
                foreach (string oServerId in this.WebServers.innerList.Keys) {
                    // String equality here is ordinal and case-sensitive, so IDs differing only in
                    // case do not match.
                    if (oServerId == _serverId) {
                        oServer = (Server_Abstract)this.WebServers.innerList[_serverId];
                        return oServer;
                    }
                }

                //---check in appserver instances
                foreach (string oServerId in this.AppServers.innerList.Keys) {
                    if (oServerId == _serverId) {
                        oServer = (Server_Abstract)this.AppServers.innerList[_serverId];
                        return oServer;
                    }
                }

                //---check in dbserver instances
                foreach (string oServerId in this.DBServers.innerList.Keys) {
                    if (oServerId == _serverId) {
                        oServer = (Server_Abstract)this.DBServers.innerList[_serverId];
                        return oServer;
                    }
                }

                //---Nothing was matching
                return null;
            } catch (Exception) {
                // Any exception during the search gives null, the same result a caller sees for an
                // unknown ID.
                return null;
            }
        }

        #endregion
    }
}
