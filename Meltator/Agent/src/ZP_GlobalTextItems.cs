using System.Windows.Forms;

namespace Meltator
{
	// NOTE 1: Each entry should be self-explanatory, and meaning of each entry should not change in future if possible.
	// 	For example an entry with name "LblLoginTitle" will more usefull then "TextOption1".
	// NOTE 2: All groups, including Global, should begin with value 1 (difference is allowed if business case requires otherwise).
	public enum ZP_ResourceGroups
	{
		/// <summary>
		/// Members without an explicit value take the previous value plus one, so
		/// SDesigner_WorkFlow_Wizard is 2 and ConfigFilesTasks is 6; inserting a member shifts
		/// every later value.
		/// </summary>
		Global = 1,
        SDesigner_WorkFlow_Wizard = 2,
        ZPFileAttributes,
        WebServerTasks,
        DBServerTasks,
        ConfigFilesTasks
    }

	// In particular, for group Global, refer to ZP_GlobalTextItems
	public enum ZP_GlobalTextItems
	{
		/// <summary>
		/// Each block starts at a fixed number, leaving gaps so a block can grow without
		/// renumbering the next; ErrMsg_7 is 7 and Word_Yes starts at 21.
		/// </summary>
		ErrMsg_1 = 1,
        ErrMsg_2,
        ErrMsg_3,
        ErrMsg_4,
        ErrMsg_5,
        ErrMsg_6,
        ErrMsg_7,
		
		Word_Yes = 21,
		Word_No,
		Word_Cancel,
        Word_Skip,
		Word_Error,
		Word_Finish,

		MiscMsg_ReconfirmNewSolutionRequest = 31,
		MiscMsg_PleaseConfirm,
		MiscMsg_ConfirmAppExit,
		MiscMsg_ConfirmBeforeFolderDeleted,
		MiscMsg_ConfirmBeforeReplaceFile_1,
		MiscMsg_InvalidDirPath_1,
		MiscMsg_InvalidDirPath_2,
		MiscMsg_InvalidDirPath_3,
		MiscMsg_FileNotExists,
        MiscMsg_MessageOnSolutionOpen,

		/// <summary>
		/// MiscMsg_MessageOnSolutionOpen already reaches 40, so this block has no spare value below
		/// 41.
		/// </summary>
		FileManager_NoFolderExistForFileOperation = 41,
		FileManager_SetFixedFolderPathMsg,
        FileManager_SetFixedFolderPathCaption,
        FileManager_GACFolderDesc,
        FileManager_ErrOnAddingSubFolderonGAC,

        /// <summary>
        /// FileManager_ErrOnAddingSubFolderonGAC is 45; adding an item to that block would
        /// duplicate 46.
        /// </summary>
        WebServerConfig_EnterUserInstruction = 46,
		WebServerConfig_InvalidServerName,
        WebServerConfig_ConfirmationOnBackNavigation,

        /// <summary>
        /// WebServerConfig_ConfirmationOnBackNavigation is 48, so 49 and 50 follow with no gap.
        /// </summary>
        MiscMsg_ConfirmBeforeServerDeleted = 49,
        MiscMsg_IncorrectFileExt_PSH = 50,
        MiscMsg_IncorrectFileExt_VBS,
        MiscMsg_IncorrectFileExt_SQL
	}

    public enum ZP_SDesigner_WorkFlow_Wizard_Items
    {
        Welcome_1 = 1,
        Welcome_2,
        Welcome_3,

        /// <summary>
        /// Each wizard step block holds exactly three values, so a fourth item would collide with
        /// the next step's start.
        /// </summary>
        Step1_1 = 11,
        Step1_2,
        Step1_Err1,

        Step2_AddWebServer_1 = 14,
        Step2_AddWebServer_2,
        Step2_ConfigureWebServer,

        Step3_AddAppServer_1 = 17,
        Step3_AddAppServer_2,
        Step3_ConfigureAppServer,

        Step4_AddDBServer_1 = 20,
        Step4_AddDBServer_2,
        Step4_ConfigureDBServer,

        Step5_initiateConfigFilesChanges_1 = 23,
        Step5_initiateConfigFilesChanges_2,
        Step5_SetConfigFilesData_1,

        Step6_initiateReleaseChecklist_1 = 26,
        Step6_initiateReleaseChecklist_2,
        Step6_ConfigureReleaseChecklist_1
    }
}
