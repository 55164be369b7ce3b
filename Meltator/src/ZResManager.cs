/*
 * Holds the user-facing text for the designer screens as compile-time string constants and hands
 * them out through one lookup method on a single shared instance. A caller passes a resource group
 * and an integer item index. Get_TextItem picks the group with an outer switch, casts the index to
 * that group's own enum and returns the matching constant. The static constructor builds the
 * instance once, and callers read it through Instance, so no setup call is needed before a lookup.
 * Nothing changes after construction: each lookup only reads constants.
 */
using System;
using System.Collections.Generic;

namespace Meltator
{
    #region Sealed Method For Resource Management
    
    /// <summary>
    /// Sealed, with only a private constructor, so the object created in the static constructor is
    /// the only instance. The class holds no mutable fields, so any caller can read that shared
    /// object without setup.
    /// </summary>
    public sealed class ZResManager
    {

        #region Resources List

        /******************************************************** Language Strings ********************************************************/
        #region Language_Constants

        #region Text_Global
        const string lc_SDesigner_Workflow_Wizard_1 = @"Welcome to Solution Designer Wizard. Please click on following link to start a new project or open an existing project.";
        /// <summary>
        /// The wizard constants are numbered in declaration order, but that number is not the
        /// lookup key. Get_TextItem maps each ZP_SDesigner_WorkFlow_Wizard_Items member to a
        /// constant by hand, so renumbering or reordering these constants changes nothing unless
        /// the switch below is edited to match.
        /// </summary>
        const string lc_SDesigner_Workflow_Wizard_2 = @"Start New Solution";
        const string lc_SDesigner_Workflow_Wizard_3 = @"Solution Designer Wizard Setp 1: Please enter project details in above section and click on Next button.";
        const string lc_SDesigner_Workflow_Wizard_4 = @"Solution Designer Wizard Setp 1";
        const string lc_SDesigner_Workflow_Wizard_5 = @"Load Solution File...";
        const string lc_SDesigner_Workflow_Wizard_6 = @"Solution Designer Wizard Setp 2: To select any file for deployment you need to first add a relevant server type. Please click on Add Web Server button to add a new Web Server to your deployment solution. If no Web Server is used in your solution then click on Skip button. You can also add a new server from the left pane options.";
        const string lc_SDesigner_Workflow_Wizard_7 = @"Add Web Server";
        const string lc_SDesigner_Workflow_Wizard_8 = @"The 'Server Name' is the logical name to identify this Web Server configuration. Click on File Structure option from Toolbar to define file structure for the server. The selected files shall be copied onto the Web Server during installation. Click on Set Instructions option from Toolbar to set user instructions. The User Instructions would be displayed to the user who will deploy files of the current solution using Installation Manager. The text may include any message or instructions you may like to share through the deployment solution. Choose appropriate deployment Tasks for execution on the Web Server. The tasks would be executed in the same order as displayed in the task list.";
        const string lc_SDesigner_Workflow_Wizard_9 = @"Solution Designer Wizard Setp 3: Please click on Add Web Server button to continue adding more Web Servers or click on Add Application Server button to move on Application server configuration. If no Application Server is used in your solution then click on Skip button. You can also add a new server from the left pane options.";
        const string lc_SDesigner_Workflow_Wizard_10 = @"Add Application Server";
        const string lc_SDesigner_Workflow_Wizard_11 = @"The 'Server Name' is the logical name to identify this Application Server configuration. Click on File Structure option from Toolbar to define file structure for the server. The selected files shall be copied onto the Application Server during installation. Click on Set Instructions option from Toolbar to set user instructions. The User Instructions would be displayed to the user who will deploy files of the current solution using Installation Manager. The text may include any message or instructions you may like to share through the deployment solution. Choose appropriate deployment Tasks for execution on the Application Server. The tasks would be executed in the same order as displayed in the task list.";
        const string lc_SDesigner_Workflow_Wizard_12 = @"Solution Designer Wizard Setp 4: Please click on Add Application Server button to continue adding more Application Servers or click on Add Database Server button to move on Database server configuration. If no Database Server is used in your solution then click on Skip button. You can also add a new server from the left pane options.";
        const string lc_SDesigner_Workflow_Wizard_13 = @"Add Database Server";
        const string lc_SDesigner_Workflow_Wizard_14 = @"The 'Server Name' is the logical name to identify this Database Server configuration. Click on  Set Instructions option from Toolbar to set user instructions. The User Instructions would be displayed to the user who will deploy files of the current solution using Installation Manager. The text may include any message or instructions you may like to share through the deployment solution. Choose appropriate deployment Tasks for execution on the Database Server. The tasks would be executed in the same order as displayed in the task list.";
        /// <summary>
        /// Built from a verbatim string plus regular strings joined with +, which the compiler
        /// folds into one constant. The "\n\r" pieces are real control characters because they are
        /// regular literals, not verbatim ones.
        /// </summary>
        const string lc_SDesigner_Workflow_Wizard_15 = @"Solution Designer Wizard Setp 5: The next step is to configure contents of Configuration (*.config|*.xml) files that you may have added to any Server's File Structure in the previous steps. Please click on  Add Database Server button to continue adding more Database Servers or click on Configuration Settings link to define configuration settings. If no Config file (*.config|*.xml) is used in your solution or if you do not want to make any changes in the configuration file(s) then click on  Skip button.You can also add a new server from the left pane options. " + "\n\r" + "\n\r" + "Note: This option would be disabled if no Web/App Server added to the solution.";
        const string lc_SDesigner_Workflow_Wizard_16 = @"Configuration Settings";
        const string lc_SDesigner_Workflow_Wizard_17 = @"Please select a Server and the Configuration file to define configuration settings. Select appropriate options & conditions to create new elements or to update existing elements in the configuration file. The changes would be applied after the config file is copied on the target computer. The 'TargetNodeXPath' & 'ExecutionBehavior' property settings must be defined for all tasks. The 'TargetNodeXPath' property setting would be used to locate target in the configuration file and the task would be applicable only to the relevant Node as identified with this setting. The property value should be a valid XPath string to lookup target node. The 'ExecutionBehavior' property setting would be used to decide the actual execution pattern for the task." + "\\n\\r" + "\\n\\r" + "Note: The File list would be empty if you have not associated any config file (*.config|*.xml) with the selected Server.";
        const string lc_SDesigner_Workflow_Wizard_18 = @"Solution Designer Wizard Setp 6: The next step is to define list of tasks or checklist items that should be performed or verified using Installation Manager before starting the installation process. Please click on Installation Checklist button to define tasks or checklist items for the solution. With Installation Checklist you may ensure that all pre-deployment inputs are appropriately provided by the user who will deploy the solution. If you do not want to create a Installation Checklist for this solution then click on  Finish button.";
        const string lc_SDesigner_Workflow_Wizard_19 = @"Installation Checklist";
        const string lc_SDesigner_Workflow_Wizard_20 = @"To add a new task or verification item to the Installation Checklist, please enter verification instructions in the input box and click on the  Add botton. If the 'Item must be verified before deployment' option is selected, then the checklist item have to be marked completed before starting the installation otherwise Installation Manager will not allow to start the installation process. To edit an existing item, double click on the item in list view.";

        /// <summary>
        /// These error texts, and the words and messages below them, are served only through the
        /// Global group in Get_TextItem, keyed by ZP_GlobalTextItems members.
        /// </summary>
        const string lc_ErrorMsg_InvalidInputs = @"Provided inputs are insufficient/invalid, Please provide valid inputs in the highlighted areas.";
        const string lc_ErrorMsg_ConfirmPasswordMismatch = @"The confirmed password is not matching with the password text.";

        /// <summary>
        /// Single words returned for the Word_* members of ZP_GlobalTextItems. The error word keeps
        /// its trailing dots as part of its text.
        /// </summary>
        const string lc_Word_Yes = "Yes";
        const string lc_Word_No = "No";
        const string lc_Word_Skip = @"Skip";
        const string lc_Word_Error = "Error...";
        const string lc_Word_Finish = "Finish";

        /// <summary>
        /// The three pieces are joined at compile time. The "\r\n" before the last piece puts the
        /// question on a new line of text.
        /// </summary>
        const string lc_MiscMsg_ReconfirmNewSolutionRequest = @"Please confirm if you want to launch a new solution."
                                                              + "This will close the current solution and any unsaved changes would be lost." + "\r\n"
                                                              + "Do you want to contine?";

        const string lc_MiscMsg_PleaseConfirm = @"Please confirm...";
        const string lc_MiscMsg_ConfirmAppExit = @"Do you want to save Solution contents before exit?";
        const string lc_MiscMsg_ConfirmBeforeFolderDeleted = @"Please confirm if you want to delete selected folder. All files associated with this folder would be removed."
                                                              + "\r\n" + "Do you want to continue?";
        /// <summary>
        /// Contains the marker $$$. Get_TextItem returns the text with the marker unchanged, so any
        /// file name has to be filled in after lookup.
        /// </summary>
        const string lc_MiscMsg_ConfirmBeforeReplaceFile_1 = @"The File '$$$' already exists into list. If you continue, this file would be ignored and opertaion would be completed by adding remaining file. Do you want to continue?";
        /// <summary>
        /// The three invalid-path texts share the same first line and differ only in the reason
        /// after the "\r\n" break. Each one maps to its own ZP_GlobalTextItems member,
        /// InvalidDirPath_1 to InvalidDirPath_3.
        /// </summary>
        const string lc_MiscMsg_InvalidDirPath_1 = @"Invalid directory path..." + "\r\n" + "Directory path should not contain the file name or extension.";
        const string lc_MiscMsg_InvalidDirPath_2 = @"Invalid directory path..." + "\r\n" + "Only path with complete root name is supported.";
        const string lc_MiscMsg_InvalidDirPath_3 = @"Invalid directory path..." + "\r\n" + "Please provide a valid path name.";
        /// <summary>
        /// Also carries the $$$ marker, as do the server-removal and file-extension messages below.
        /// None of them is filled in by this class.
        /// </summary>
        const string lc_MiscMsg_FileNotExist = @"The file '$$$' does not exists." + "\r\n" + "Please provide a valid file path.";
        /// <summary>
        /// Joined from four pieces at compile time. Each continuation piece starts with a space so
        /// that words at the joins do not run together.
        /// </summary>
        const string lc_MiscMsg_MessageOnSolutionOpen = @"To change configuration of any existing server, please select appropriate"
                                                        + " server in the left pane and click on Properties option. To add/update configuration"
                                                        + " settings, please click on the Configuration Files Settings link. To compile & build solution"
                                                        + " for deployment purpose, please click on  Build Solution link in the left pane.";

        /// <summary>
        /// The $$$ marker stands where a server name is expected. The text is returned as written,
        /// with the marker in place.
        /// </summary>
        const string lc_MiscMsg_ConfirmBeforeServerDeleted = @"Please confirm if you want to remove server '$$$' from Solution. All files & settings associated with this server would be removed. Do you want to continue?";
        /// <summary>
        /// The three extension messages each pair a file type with its expected extension (*.ps1,
        /// *.vbs, *.sql). Only the SQL message splits its text with a "\r\n" line break.
        /// </summary>
        const string lc_MiscMsg_IncorrectFileExt_PSH = @"The file '$$$' is not a Power Shell script file. Please enter full path of a Power Shell (*.ps1) file.";
        const string lc_MiscMsg_IncorrectFileExt_VBS = @"The file '$$$' is not a Active Script file. Please enter full path of a Active Script (*.vbs) file.";
        const string lc_MiscMsg_IncorrectFileExt_SQL = @"The file '$$$' is not a SQL file." + "\r\n"
                                                       + "Please enter full path of a SQL (*.sql) file.";

        // File Attributes
        const string lc_File_DeploymentActionDesc_NoAction = @"<Ignore/No Action Required>";
        /// <summary>
        /// Texts describing file deployment choices. Get_TextItem reaches them through the
        /// ZPFileAttributes group by casting the index to FileDeploymentAction, so their order here
        /// has no effect. The condition texts and action texts are told apart by their "Condition:"
        /// and "Action:" prefixes.
        /// </summary>
        const string lc_File_DeploymentActionDesc_CMustPreExist = @"Condition: File must pre-exist on target environment";
        const string lc_File_DeploymentActionDesc_CMustNotPreExist = @"Condition: File must not pre-exist on target environment";

        const string lc_File_DeploymentActionDesc_ACopyIfNotExists = @"Action: Copy file if not pre-exist on target environment";
        const string lc_File_DeploymentActionDesc_AReplaceIfExist = @"Action: Synchronize file contents on target environment with source file";
        const string lc_File_DeploymentActionDesc_ARemoveIfExist = @"Action: Remove file if exists";

        #endregion
        #region Text_FileManager
        /// <summary>
        /// A regular string, so "\r\n" is a real line break. Although it is declared in the
        /// file-manager region, it is served from the Global group.
        /// </summary>
        const string lc_FileManager_NoFolderExistForFileOperation = "No files can be associated. \r\nPlease select a valid folder first and then try associating required files.";

        /// <summary>
        /// A verbatim first piece followed by regular pieces. The "\r\n\r\n" separators leave a
        /// blank line between paragraphs. The doubled backslashes in the example paths become
        /// single ones in the text, so C:\\Program Files reads as C:\Program Files.
        /// </summary>
        const string lc_FileManager_SetFixedFolderPathMsg = @"Please enter a valid directory path that you would like to be used on the"

                                                                 + " target environment for deploying the files associated with this folder.\r\n\r\n"

                                                                 + "Note: For top level or even sub folder you must provide a"

                                                                 + " complete directory name with root path.\r\n\r\n"

                                                                 + "   Example path for a top level folder:    C:\\Program Files\r\n"

                                                                 + "   Example path for a sub folder:           C:\\Program Files\\My App\\Logs";

        /// <summary>
        /// Served from the Global group under FileManager_SetFixedFolderPathCaption, separately
        /// from the message above.
        /// </summary>
        const string lc_FileManager_SetFixedFolderPathCaption = "Waiting for input...";

        /// <summary>
        /// Returned for FileManager_GACFolderDesc in the Global group, like the other file-manager
        /// texts.
        /// </summary>
        const string lc_FileManager_GACFolderDesc = @"Assembly Cache (GAC)";

        /// <summary>
        /// The $GAC$ text is part of the message itself, and Get_TextItem returns it as written.
        /// </summary>
        const string lc_FileManager_ErrOnAddingSubFolderonGAC = @"You can not add sub-folders to the $GAC$ System folder.";
        #endregion
        #region Text_WebServer
        // static constants
        const string lc_WebServerTasks_CreateWebSite = @"Configure Web Site";
        /// <summary>
        /// Task names for the WebServerTasks group. Get_TextItem casts the index to WebServerTasks
        /// to choose one, so the enum values, not this order, decide which name comes back.
        /// </summary>
        const string lc_WebServerTasks_CreateVirtualDir = @"Configure Virtual Directory";
        const string lc_WebServerTasks_CreateAppPool = @"Configure Application Pool";
        const string lc_WebServerTasks_URLAccessTest = @"URL Access Test";
        const string lc_WebServerTasks_ScriptExecution = @"Windows Script Execution";


        /// <summary>
        /// These server-configuration texts are served from the Global group, not from the
        /// WebServerTasks group.
        /// </summary>
        const string lc_WebServerConfig_EnterUserInstruction = @"Please enter a message for display to user who will deploy files using the current solution. The text may include any message or instructions you may like to share through the deployment solution.";
        const string lc_WebServerConfig_InvalidServerName = @"Server name can't be blank. Please enter a valid server name";
        const string lc_WebServerConfig_ConfirmationOnBackNavigation = @"Do you want to retain the new Server configuration?";
        #endregion
        #region Text_DBServer
        /// <summary>
        /// Database task names for the DBServerTasks group. The Windows script text repeats the
        /// web-server one as a separate constant, so either can be edited without affecting the
        /// other.
        /// </summary>
        const string lc_DBServerTasks_SQLScriptExecution = @"SQL Script Execution";
        const string lc_DBServerTasks_CommandExecution = @"SQL Command Execution";
        const string lc_DBServerTasks_WinScriptExecution = @"Windows Script Execution";
        

        #endregion
        #region Text_ConfigFilesSettingTasks
        const string lc_ConfigFilesTasks_CreateSetting = @"Configure XML Node";
        const string lc_ConfigFilesTasks_CreateAttribute = @"Configure Attribute";

        #endregion


        #endregion


        #endregion

        // constructor
        static ZResManager() { instance = new ZResManager(); }
        /// <summary>
        /// Private, so code outside the class cannot create a second instance; the static
        /// constructor is its only caller.
        /// </summary>
        private ZResManager() { }

        // instance management
        private static readonly ZResManager instance;
        /// <summary>
        /// Read-only access to the single instance. The runtime runs the static constructor before
        /// the first access, so this getter never returns null.
        /// </summary>
        public static ZResManager Instance {get{return instance;}}

        // data initalization method
        private void InitializeContents()
        {
        }
        
        #region Text content management
        // string management
        public string Get_TextItem(ZP_ResourceGroups _groupName, int _itemIndex)
        {
            // Starts empty, so a group that matches but has no case for the given index returns
            // this empty starting value, not the group-level fallback text below. For example, the
            // Global group with an index outside ZP_GlobalTextItems comes back empty.
            string resValue=@"";

            // The outer switch picks the group. Each inner switch then casts _itemIndex to that
            // group's own enum, so the same integer can mean different texts in different groups.
            switch (_groupName)
            { 
                // Global String Items
                case ZP_ResourceGroups.Global:
                    // Casting an int to an enum never throws in C#. An index with no matching
                    // member simply matches no case and leaves resValue unchanged.
                    switch ((ZP_GlobalTextItems)_itemIndex)
                    {
                        case ZP_GlobalTextItems.ErrMsg_1: resValue=lc_ErrorMsg_InvalidInputs;break;
                        case ZP_GlobalTextItems.ErrMsg_2: resValue=lc_ErrorMsg_ConfirmPasswordMismatch;break;

                        case ZP_GlobalTextItems.Word_Yes: resValue=lc_Word_Yes; break;
                        case ZP_GlobalTextItems.Word_No: resValue=lc_Word_No; break;
                        case ZP_GlobalTextItems.Word_Error: resValue=lc_Word_Error;break;
                        case ZP_GlobalTextItems.Word_Skip: resValue = lc_Word_Skip; break;
                        case ZP_GlobalTextItems.Word_Finish: resValue = lc_Word_Finish; break;

                        // Miscellaneous messages. Several carry the $$$ marker and are returned
                        // without substitution.
                        case ZP_GlobalTextItems.MiscMsg_ReconfirmNewSolutionRequest:resValue=lc_MiscMsg_ReconfirmNewSolutionRequest;break;
                        case ZP_GlobalTextItems.MiscMsg_PleaseConfirm: resValue = lc_MiscMsg_PleaseConfirm; break;
                        case ZP_GlobalTextItems.MiscMsg_ConfirmAppExit: resValue = lc_MiscMsg_ConfirmAppExit; break;
                        case ZP_GlobalTextItems.MiscMsg_ConfirmBeforeFolderDeleted:resValue=lc_MiscMsg_ConfirmBeforeFolderDeleted;break;
                        case ZP_GlobalTextItems.MiscMsg_ConfirmBeforeReplaceFile_1: resValue = lc_MiscMsg_ConfirmBeforeReplaceFile_1; break;
                        case ZP_GlobalTextItems.MiscMsg_InvalidDirPath_1: resValue = lc_MiscMsg_InvalidDirPath_1; break;
                        case ZP_GlobalTextItems.MiscMsg_InvalidDirPath_2: resValue = lc_MiscMsg_InvalidDirPath_2; break;
                        case ZP_GlobalTextItems.MiscMsg_InvalidDirPath_3: resValue = lc_MiscMsg_InvalidDirPath_3; break;
                        case ZP_GlobalTextItems.MiscMsg_FileNotExists:resValue=lc_MiscMsg_FileNotExist;break;
                        case ZP_GlobalTextItems.MiscMsg_MessageOnSolutionOpen: resValue = lc_MiscMsg_MessageOnSolutionOpen; break;
                        case ZP_GlobalTextItems.MiscMsg_ConfirmBeforeServerDeleted:resValue= lc_MiscMsg_ConfirmBeforeServerDeleted; break;
                        case ZP_GlobalTextItems.MiscMsg_IncorrectFileExt_PSH: resValue = lc_MiscMsg_IncorrectFileExt_PSH; break;
                        case ZP_GlobalTextItems.MiscMsg_IncorrectFileExt_VBS: resValue = lc_MiscMsg_IncorrectFileExt_VBS; break;
                        case ZP_GlobalTextItems.MiscMsg_IncorrectFileExt_SQL: resValue = lc_MiscMsg_IncorrectFileExt_SQL; break;

                        // File-manager texts live under the Global group, so their indexes must be
                        // ZP_GlobalTextItems values even though their constants sit in a separate
                        // region.
                        case ZP_GlobalTextItems.FileManager_NoFolderExistForFileOperation: resValue = lc_FileManager_NoFolderExistForFileOperation; break;
                        case ZP_GlobalTextItems.FileManager_SetFixedFolderPathCaption: resValue = lc_FileManager_SetFixedFolderPathCaption; break;
                        case ZP_GlobalTextItems.FileManager_SetFixedFolderPathMsg: resValue = lc_FileManager_SetFixedFolderPathMsg; break;
                        case ZP_GlobalTextItems.FileManager_GACFolderDesc: resValue = lc_FileManager_GACFolderDesc; break;
                        case ZP_GlobalTextItems.FileManager_ErrOnAddingSubFolderonGAC: resValue = lc_FileManager_ErrOnAddingSubFolderonGAC; break;

                        // Web server configuration texts are also Global items. Their group is
                        // Global, not WebServerTasks, even though the constants are declared in
                        // the web server region.
                        case ZP_GlobalTextItems.WebServerConfig_EnterUserInstruction:resValue=lc_WebServerConfig_EnterUserInstruction;break;
                        case ZP_GlobalTextItems.WebServerConfig_InvalidServerName: resValue = lc_WebServerConfig_InvalidServerName; break;
                        case ZP_GlobalTextItems.WebServerConfig_ConfirmationOnBackNavigation: resValue = lc_WebServerConfig_ConfirmationOnBackNavigation; break;                        
                    }
                break;
            // Solution Designer WorkFlow Wizard String Items
                case ZP_ResourceGroups.SDesigner_WorkFlow_Wizard: 
                    // The index is reinterpreted as a wizard item here. Passing a
                    // ZP_GlobalTextItems value with this group therefore returns whatever wizard
                    // text shares that integer, or the empty starting value if none does.
                    switch ((ZP_SDesigner_WorkFlow_Wizard_Items)_itemIndex)
                    {
                        // Enum members are not mapped in constant-number order. Welcome_3 returns
                        // constant 5 ("Load Solution File..."), while Step1_1 and Step1_2 return
                        // constants 3 and 4. Tracing Welcome_3: the outer case is
                        // SDesigner_WorkFlow_Wizard, the cast yields Welcome_3, and resValue
                        // becomes lc_SDesigner_Workflow_Wizard_5.
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Welcome_1: resValue = lc_SDesigner_Workflow_Wizard_1; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Welcome_2: resValue= lc_SDesigner_Workflow_Wizard_2; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Welcome_3: resValue= lc_SDesigner_Workflow_Wizard_5; break;

                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step1_1: resValue= lc_SDesigner_Workflow_Wizard_3; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step1_2: resValue= lc_SDesigner_Workflow_Wizard_4; break;

                        // Steps 2 to 4 follow one pattern: an _1 instruction, an _2 short label
                        // and a Configure text. They map to consecutive constants 6 to 8, 9 to 11
                        // and 12 to 14.
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step2_AddWebServer_1: resValue= lc_SDesigner_Workflow_Wizard_6; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step2_AddWebServer_2: resValue= lc_SDesigner_Workflow_Wizard_7; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step2_ConfigureWebServer: resValue= lc_SDesigner_Workflow_Wizard_8; break;

                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step3_AddAppServer_1: resValue=lc_SDesigner_Workflow_Wizard_9;break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step3_AddAppServer_2: resValue=lc_SDesigner_Workflow_Wizard_10;break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step3_ConfigureAppServer: resValue = lc_SDesigner_Workflow_Wizard_11;break;

                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step4_AddDBServer_1: resValue=lc_SDesigner_Workflow_Wizard_12;break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step4_AddDBServer_2: resValue=lc_SDesigner_Workflow_Wizard_13;break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step4_ConfigureDBServer: resValue = lc_SDesigner_Workflow_Wizard_14; break;

                        // Steps 5 and 6 have a different shape. Step 5 has two initiate items and
                        // a SetConfigFilesData item (constants 15 to 17). Step 6 has two initiate
                        // items and a configure item (constants 18 to 20).
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step5_initiateConfigFilesChanges_1: resValue= lc_SDesigner_Workflow_Wizard_15; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step5_initiateConfigFilesChanges_2: resValue= lc_SDesigner_Workflow_Wizard_16; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step5_SetConfigFilesData_1: resValue = lc_SDesigner_Workflow_Wizard_17; break;

                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step6_initiateReleaseChecklist_1: resValue = lc_SDesigner_Workflow_Wizard_18; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step6_initiateReleaseChecklist_2: resValue = lc_SDesigner_Workflow_Wizard_19; break;
                        case ZP_SDesigner_WorkFlow_Wizard_Items.Step6_ConfigureReleaseChecklist_1: resValue = lc_SDesigner_Workflow_Wizard_20; break;
                    }
                break;            
                // Deployment Actions on file
                case ZP_ResourceGroups.ZPFileAttributes:
                    // This is the only inner switch with an explicit default. It behaves like the
                    // others and leaves resValue at its empty starting value for an unmatched
                    // FileDeploymentAction value.
                    switch ((FileDeploymentAction)_itemIndex)
                    {
                        case FileDeploymentAction.NoAction: resValue = lc_File_DeploymentActionDesc_NoAction; break;
                        case FileDeploymentAction.Condition_MustPreExist: resValue = lc_File_DeploymentActionDesc_CMustPreExist; break;
                        case FileDeploymentAction.Condition_MustNotPreExist: resValue = lc_File_DeploymentActionDesc_CMustNotPreExist; break;
                        case FileDeploymentAction.Action_CopyIfNotExists: resValue = lc_File_DeploymentActionDesc_ACopyIfNotExists; break;
                        case FileDeploymentAction.Action_ReplaceIfExist: resValue = lc_File_DeploymentActionDesc_AReplaceIfExist; break;
                        case FileDeploymentAction.Action_RemoveIfExists: resValue = lc_File_DeploymentActionDesc_ARemoveIfExist; break;
                        default: break;
                    }
                break;
                // Web Server Tasks
                case ZP_ResourceGroups.WebServerTasks:
                    // The integer is cast to WebServerTasks. Five members are handled, and any
                    // other value returns the empty starting value.
                    switch((WebServerTasks)_itemIndex)
                    {
                        case WebServerTasks.CreateWebSite: resValue = lc_WebServerTasks_CreateWebSite; break;
                        case WebServerTasks.CreateVirtualDir: resValue = lc_WebServerTasks_CreateVirtualDir; break;
                        case WebServerTasks.CreateAppPool: resValue = lc_WebServerTasks_CreateAppPool; break;
                        case WebServerTasks.URLAccessTest: resValue = lc_WebServerTasks_URLAccessTest; break;
                        case WebServerTasks.ScriptExecution: resValue = lc_WebServerTasks_ScriptExecution; break;
                    }
                    break;
                // Data Base Server Tasks
                case ZP_ResourceGroups.DBServerTasks:
                    // The case order differs from the constant order, but each handled member maps
                    // to exactly one text, so the order of cases does not change the result.
                    switch((DBServerTasks)_itemIndex)
                    {
                        case DBServerTasks.SQLCommandExecution: resValue = lc_DBServerTasks_CommandExecution; break;
                        case DBServerTasks.SQLScriptExecution: resValue = lc_DBServerTasks_SQLScriptExecution; break;
                        case DBServerTasks.WindowsScriptExecution: resValue = lc_DBServerTasks_WinScriptExecution; break;
                    }
                    break;
                // Configuration Files Setting Tasks
                case ZP_ResourceGroups.ConfigFilesTasks:
                    // This group returns text written inline in each case rather than reading a
                    // constant.
                    switch((ConfigFileTasks)_itemIndex)
                    {
                        case ConfigFileTasks.ConfigureElement: resValue = @"Configure XML Node";break;
                        case ConfigFileTasks.ConfigureAttribute: resValue = @"Configure Attribute";break;
                    }
                    break;
                // Reached only when _groupName is none of the five groups handled above, for
                // example a ZP_ResourceGroups value cast from an out-of-range integer. This is the
                // only path that returns the fallback text.
                default:resValue=@"<No valid text exists for the specified item>";break;
            }

            // Single exit. The result is the matched text, the empty starting value when the group
            // matched but the item did not, or the fallback text for an unknown group.
            return resValue;
        }
        #endregion
    }

    #endregion
}
