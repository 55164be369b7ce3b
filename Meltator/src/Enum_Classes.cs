/*
 * Declares the delegate signatures and enumerations the rest of the program shares. IMConfigStore
 * casts stored integers back to ServerType when it attaches tasks, config-file changes, folders
 * and custom actions to servers, and to FileDeploymentAction when it builds files, so these
 * numeric values work as a stored format. None of the enums is marked as flags, and the gaps in
 * their numbering are part of each scheme. Most delegates carry extra values in a Hashtable, and
 * these signatures do not fix its keys.
 */
using System.Collections;
using System.Drawing.Design;
using System.Security.Cryptography;

using System.Windows.Forms;
using NetHelper;
namespace Meltator {
    /// <summary>
    /// The flag tells the handler whether the item, named by its server ID and item ID strings, is
    /// to be left out of installation.
    /// </summary>
    public delegate void IM_OnItemSelectionChangedForInstallationDelegate(string _serverId, string _itemId, bool _excludeFromInstallation);

    /// <summary>
    /// The old and new values arrive boxed as object, so a handler must cast them by the member
    /// name. The Hashtable carries any further data.
    /// </summary>
    public delegate void ClassMemberStateChanged(string MemberName, object OldValue, object NewValue, Hashtable _data);
    public delegate void ProgressNotificationDelegate(Hashtable _data);
    /// <summary>
    /// Pairs an ActionRequestType with its sender, so one handler can serve many requests by
    /// switching on the enum.
    /// </summary>
    public delegate void ActionRequest(ActionRequestType _action, object _sender, Hashtable _data);
    /// <summary>
    /// Unlike the neighbouring delegates, this one takes a single object, so its shape is set by
    /// each caller.
    /// </summary>
    public delegate void ControlRequestToHostDelegate(object _data);
    public delegate void ControlUnloadRequestToHostDelegate(Hashtable _data);

    #region "User Enums"
   
    /// <summary>
    /// The server requests use decades, and the last digit keeps the same meaning in each: 1 add, 2
    /// configure, 3 delete, 4 take details. For example, deleteDBServer is 20 + 3 = 23. Solution,
    /// config-file, checklist and navigation requests follow at 31 and up. Zero is the enum's
    /// default value, so an unset request reads as UndefinedActionRequest.
    /// </summary>
    public enum ActionRequestType {
        UndefinedActionRequest = 0,
        addWebServer = 1,
        configureWebServer = 2,
        deleteWebServer = 3,
        takeNewWebServerDetails = 4,
        addAppServer = 11,
        configureAppServer = 12,
        deleteAppServer = 13,
        takeNewAppServerDetails = 14,
        addDBServer = 21,
        configureDBServer = 22,
        deleteDBServer = 23,
        takeNewDBServerDetails = 24,
        startNewSolution = 31,
        openSolution = 32,
        saveSolution = 33,
        saveAsSolution = 34,
        takeNewSolutionDetails = 41,
        initiateSettingConfigFilesData = 51,
        takeConfigFilesNewData = 52,
        updateConfigFilesData = 53,
        initiateReleaseCheckListConfiguration = 61,
        configureReleaseCheckList = 62,
        navigateToDefaultView = 71,
        compileSolution = 72,
        ActionTaken = 81
    }
    /// <summary>
    /// These values are stored as integers in the ServerType columns and cast back on load, so
    /// changing a number breaks existing solution files.
    /// </summary>
    public enum ServerType {
        WebServer = 1,
        AppServer = 2,
        DBServer = 3
    }
    /// <summary>
    /// Task numbers run on across WebServerTasks, AppServerTasks, DBServerTasks and ConfigFileTasks
    /// (1 to 11) without overlap. A new member should take an unused number.
    /// </summary>
    public enum WebServerTasks {
        CreateWebSite = 1,
        CreateVirtualDir = 2,
        CreateAppPool = 3,
        URLAccessTest = 4,
        ScriptExecution = 5
    }
    /// <summary>
    /// Its only member takes 6, the next number after WebServerTasks ends at 5.
    /// </summary>
    public enum AppServerTasks {
        ScriptExecution = 6
    }
    public enum DBServerTasks {
        SQLScriptExecution = 7,
        SQLCommandExecution = 8,
        WindowsScriptExecution = 9
    }
    public enum ConfigFileTasks {
        ConfigureElement = 10,
        ConfigureAttribute = 11
    }

    /// <summary>
    /// Stored as an integer per file and cast back on load. Conditions use 1 and 2, actions use 11
    /// to 13, and 0 means nothing is done.
    /// </summary>
    public enum FileDeploymentAction {
        NoAction = 0,
        Condition_MustPreExist = 1,
        Condition_MustNotPreExist = 2,
        Action_CopyIfNotExists = 11,
        Action_ReplaceIfExist = 12,
        Action_RemoveIfExists = 13,
        Reserved = 99
    }
    /// <summary>
    /// The numbers are grouped in decades (roots, per-type roots, computers, file system) and then
    /// run on from 33. Keep existing values fixed.
    /// </summary>
    public enum IM_SolutionExplorerItemTypes {
        SolutionRoot = 1,
        WebServersRoot = 2,
        AppServersRoot = 3,
        DBServersRoot = 4,
        WebServerTasksRoot = 11,
        AppServerTasksRoot = 12,
        DBServerTasksRoot = 13,
        WebServer = 14,
        AppServer = 15,
        DBServer = 16,
        WebServerComputersRoot = 21,
        AppServerComputersRoot = 22,
        DBServerComputersRoot = 23,
        WebServerFSRoot = 31,
        AppServerFSRoot = 32,
        WebServerFolder = 33,  
        AppServerFolder = 34,
        WebServerFile = 35,
        AppServerFile = 36,
        WebServerTaskRoot = 37,
        AppServerTaskRoot = 38,
        DBServerTaskRoot = 39,
        WebServerTask = 40,
        AppServerTask = 41,
        DBServerTask = 42,
        ConfigTasksRoot = 43,
        ConfigTask = 44
    }

    /// <summary>
    /// The workflow steps are numbered 1 to 6 in the order they are listed.
    /// </summary>
    public enum IM_WorkflowActionRequestTypes {
        addTargetServer = 1,
        resolveInstallationPath = 2,
        verifyConfigFilesSettings = 3,
        verifyServerTasks = 4,
        verifyReleaseCheckslist = 5,
        startDeployment = 6
    }
    /// <summary>
    /// The Welcome items take 1 to 3. From 11 the step items run on without a break, so the step
    /// number in a name is not part of its value. For example, Step2_AddWebServer_1 is 14, directly
    /// after Step1_Err1 at 13.
    /// </summary>
    public enum ZP_SDesigner_WorkFlow_Wizard_Items {
        Welcome_1 = 1,
        Welcome_2 = 2,
        Welcome_3 = 3,
        Step1_1 = 11,
        Step1_2 = 12,
        Step1_Err1 = 13,
        Step2_AddWebServer_1 = 14,
        Step2_AddWebServer_2 = 15,
        Step2_ConfigureWebServer = 16,
        Step3_AddAppServer_1 = 17,
        Step3_AddAppServer_2 = 18,
        Step3_ConfigureAppServer = 19,
        Step4_AddDBServer_1 = 20,
        Step4_AddDBServer_2 = 21,
        Step4_ConfigureDBServer = 22,
        Step5_initiateConfigFilesChanges_1 = 23,
        Step5_initiateConfigFilesChanges_2 = 24,
        Step5_SetConfigFilesData_1 = 25,
        Step6_initiateReleaseChecklist_1 = 26,
        Step6_initiateReleaseChecklist_2 = 27,
        Step6_ConfigureReleaseChecklist_1 = 28

    }
    /// <summary>
    /// Groups begin at fixed offsets: errors at 1, words at 21 and other messages at 31. These look
    /// like keys, so renumbering could break lookups.
    /// </summary>
    public enum ZP_GlobalTextItems {
        ErrMsg_1 = 1,
        ErrMsg_2 = 2,
        ErrMsg_3 = 3,
        ErrMsg_4 = 4,
        ErrMsg_5 = 5,
        ErrMsg_6 = 6,
        ErrMsg_7 = 7,
        Word_Yes = 21,
        Word_No = 22,
        Word_Cancel = 23,
        Word_Skip = 24,
        Word_Error = 25,
        Word_Finish = 26,
        MiscMsg_ReconfirmNewSolutionRequest = 31,
        MiscMsg_PleaseConfirm = 32,
        MiscMsg_ConfirmAppExit = 33,
        MiscMsg_ConfirmBeforeFolderDeleted = 34,
        MiscMsg_ConfirmBeforeReplaceFile_1 = 35,
        MiscMsg_InvalidDirPath_1 = 36,
        MiscMsg_InvalidDirPath_2 = 37,
        MiscMsg_InvalidDirPath_3 = 38,
        MiscMsg_FileNotExists = 39,
        MiscMsg_MessageOnSolutionOpen = 40,
        FileManager_NoFolderExistForFileOperation = 41,
        FileManager_SetFixedFolderPathMsg = 42,
        FileManager_SetFixedFolderPathCaption = 43,
        FileManager_GACFolderDesc = 44,
        FileManager_ErrOnAddingSubFolderonGAC = 45,
        WebServerConfig_EnterUserInstruction = 46,
        WebServerConfig_InvalidServerName = 47,
        WebServerConfig_ConfirmationOnBackNavigation = 48,
        MiscMsg_ConfirmBeforeServerDeleted = 49,
        MiscMsg_IncorrectFileExt_PSH = 50,
        MiscMsg_IncorrectFileExt_VBS = 51,
        MiscMsg_IncorrectFileExt_SQL = 52
    }
    /// <summary>
    /// These group numbers are separate from the task enums that share their names. The
    /// WebServerTasks group here is 4, while WebServerTasks members run from 1 to 5.
    /// </summary>
    public enum ZP_ResourceGroups { 
        Global = 1, 
        SDesigner_WorkFlow_Wizard = 2,
        ZPFileAttributes = 3,
        WebServerTasks = 4,
        DBServerTasks = 5,
        ConfigFilesTasks = 6

    }

    /// <summary>
    /// The three kinds of recently used item are numbered 1 to 3. None of them uses 0.
    /// </summary>
    public enum LastAccessItemTypes { 
        SolutionFile = 1,
        SolutionPackageFile = 2,
        SolutionDir = 3

    }
    #endregion
}
