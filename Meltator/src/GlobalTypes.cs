/*
 * Holds constants and settings shared across the application, plus three small data types.
 * GlobalTypes groups help-page addresses, a process wait timeout, field colours, indexes into task
 * execution data, IIS metabase names and a path template, and the key names used for application
 * settings and configuration sections. ZPItemWithKeyValue pairs a key with a display value.
 * CompilationException records one compilation finding as a description, content group and warning
 * flag. NFData_Config copies settings from a solution data row and keeps its defaults when no row
 * is given.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.Security.Principal;
using System.Management.Automation.Runspaces;
using NetHelper;

namespace Meltator {
    public static class GlobalTypes  {

        //Help Links
        public const string URL_OnlineHome = "http://www.product-site.example";
        public const string URL_OnlineTutorial = "http://www.product-site.example/OnlineDemo.aspx";
        public const string URL_OnlineHelp = "http://www.product-site.example/FAQ.aspx";

        /// <summary>
        /// Measured in milliseconds, so 30000 means 30 seconds. It is static but not const, so a
        /// change at runtime is seen by every later reader.
        /// </summary>
        public static int Process_WaitForExit_DefaultSetting = 30000;  //30 seconds;
        /// <summary>
        /// These colours are mutable statics shared by all callers, so reassigning one changes it
        /// for every later use in the process.
        /// </summary>
        public static Color ZP_Color_HighlightedBackround = Color.Yellow;
        public static Color ZP_Color_TextBoxBackround = Color.White;
        public static Color ZP_Color_DisableTextBoxBackround = Color.LightGray;


        #region "<< Constant Values >>"
        public const string AppTitle = "InstallAce";
        public const string ZP_Text_DoubleQuote = "\"";
        public const string ZP_HashTbl_DataItem = "data";
        public const string ZP_Id_GACSystemFolder = "$GAC$";
        /// <summary>
        /// Positions of items within task execution data; code that stores and code that reads an
        /// item must use the same index.
        /// </summary>
        public const int ZP_TaskExecutionDataElement_LoggingEnabled = 0;
        public const int ZP_TaskExecutionDataElement_CanRaiseEvents = 1;
        public const int ZP_TaskExecutionDataElement_BackupFolderPath = 3;
        public const int ZP_TaskExecutionDataElement_TempFilesStoragePath = 4;
        public const int ZP_TaskExecutionDataElement_SQLHelperInstanceRef = 5;
        public const int ZP_TaskExecutionDataElement_ParsingMode = 6;

        /// <summary>
        /// IIS metabase schema class names for application pools and virtual directories.
        /// </summary>
        public const string ZP_IIS_APOOL_CLASSNAME = "IIsApplicationPool";
        public const string ZP_IIS_VDIR_CLASSNAME = "IIsWebVirtualDir";
        public const string ZP_IIS_PLACEHOLDER = "$$$";
        public const string ZP_IIS_METABASEPATH_W3SVC = "IIS://$$$/W3SVC";


        /// <summary>
        /// Key names for application settings; the string values must match the keys in the
        /// configuration file exactly, so renaming a string stops existing files from matching.
        /// </summary>
        public const string ZP_AppSettings_KeyName_RestrictWeekDays = "RestrictWeekDays";
        public const string ZP_AppSettings_KeyName_CustomActionTemplatePath = "CustomActionTemplatePath";
        public const string ZP_AppSettings_KeyName_LicenseFilePath = "LicenseFilePath";
        public const string ZP_AppSettings_KeyName_LogFilesPath = "LogFilesPath";
        public const string ZP_AppSettings_KeyName_TempBuildFilesPath = "TempBuildFilesPath";
        /// <summary>
        /// The stored key text is "ListenOnPortNo", which differs from the constant's name, and
        /// configuration files must use the string.
        /// </summary>
        public const string ZP_AppSettings_KeyName_ListnerPortNo = "ListenOnPortNo";
        public const string ZP_AppSettings_KeyName_SendOnPortNo = "SendOnPortNo";

        /// <summary>
        /// The configuration key is the string value as written, not the constant's name.
        /// </summary>
        public const string ZP_AppSettings_KeyName_RetrictInstallationToAllowedFoldersList = "RestrictInstallationToAllowedFoldersList";
        public const string ZP_AppSettings_KeyName_RetrictInstallationForDeniedFoldersList = "RestrictInstallationForDeniedFoldersList";

        public const string ZP_AppSettings_KeyName_AllowWindowsScriptExecution = "AllowWindowsScriptExecution";
        public const string ZP_AppSettings_KeyName_AllowIISConfigurationTask = "AllowIISConfigurationTask";
        public const string ZP_AppSettings_KeyName_AllowCustomFileAction = "AllowCustomFileAction";
        public const string ZP_AppSettings_KeyName_ValidateUserAccount = "ValidateUserAccount";
        public const string ZP_AppSettings_KeyName_IISServerName = "IISServerName";
        public const string ZP_AppSettings_KeyName_PreferredIPMask = "PreferredIPMask";

        /// <summary>
        /// Names of configuration sections holding folder and user lists.
        /// </summary>
        public const string ZP_ConfigSettings_Section_AllowedFoldersList = "AllowedFoldersList";
        public const string ZP_ConfigSettings_Section_DeniedFoldersList = "DeniedFoldersList";
        public const string ZP_ConfigSettings_Section_AuthorizedUsersList = "AuthorizedUsersList";
        #endregion
    }

    /// <summary>
    ///     Used as Key Value Pair
    ///     The ToString function bound to display the Value
    /// </summary>
    public class ZPItemWithKeyValue {
        string ltKey;
        string ltValue;

        /// <summary>
        /// Both arguments are stored as given; null is accepted and later returned unchanged.
        /// </summary>
        public ZPItemWithKeyValue(string _key, string _value) {
            this.ltKey = _key;
            this.ltValue = _value;
        }
        public string Value {
            get { return ltValue ; }
            set { ltValue = value;}
        }
        public string Key {
            get{ return ltKey;}
            set{ltKey = value;}
        }
        
        //Show Description Value
        public override string ToString() {
            // Returns the value, not the key, so a list control that displays items through
            // ToString shows the value text; if the value is null, null is returned.
            return ltValue;
        }
    }

    //Data segment Type used for Various purpose
    public class CompilationException {
        /// <summary>
        /// Defaults apply whenever a constructor omits an argument: not a warning, an empty group
        /// and an empty description.
        /// </summary>
        bool lbIsWarning = false;
        string ltContentGroup = "";
        string ltDescription = "";

        /// <summary>
        /// Group stays "" and IsWarning stays false, so the finding counts as an error.
        /// </summary>
        public CompilationException(string _exceptionDescription) {
            this.Description = _exceptionDescription;
        }
        public CompilationException(string _exceptionDescription, string _contentGroup, bool _isWarning) {
            this.Description = _exceptionDescription;
            this.IsWarning = _isWarning;
            this.ContentGroup = _contentGroup;
        }
        //To use Default Warning Setting False
        public CompilationException(string _exceptionDescription, string _contentGroup) {
            this.Description = _exceptionDescription;
            this.ContentGroup = _contentGroup;
        }
        public CompilationException(string _exceptionDescription, bool _isWarning) {
            this.Description = _exceptionDescription;
            this.IsWarning = _isWarning;
        }

        [System.ComponentModel.Description("The description of exception found during compilation")]
        public string Description {
            get { return ltDescription; }
            set {
                // Blank input is ignored, so a description of "   " leaves the earlier text (or
                // "") in place; a null value throws NullReferenceException from Trim.
                if (value.Trim().Length > 0) {
                    ltDescription = value;
                }
            }
        }
        [System.ComponentModel.Description("The exception would be treated as error if IsWarning flag is false")]
        public bool IsWarning {
            get { return lbIsWarning; }
            set { lbIsWarning = value; }
        }
        [System.ComponentModel.Description("The Solution contents type/group in that inconsistency found")]
        public string ContentGroup {
            get { return ltContentGroup; }
            set { ltContentGroup = value; }
        }
    }

    //Data segment Type used for Various purpose
    public class NFData_Config {
        /// <summary>
        /// These defaults of false and "" remain when the constructor receives a null row.
        /// </summary>
        bool _IsSolutionCompiled = false;
        bool _AllowEncryption = false;

        public string CurrentPrincipleUser = "";
        public string CurrentPrincipleDomain = "";
        public string CompatibilityID = "";

        public NFData_Config(SolutionData.NFDataRow _data) {
            // With no row, construction ends here and every field keeps its default.
            if (_data == null) {
                return;
            }
            this.AllowEncryption = _data.AllowEncryption;
            this.IsSolutionCompiled = _data.IsCompiled;
            // Text columns pass through ZHelperRoutines.NullObjToString before being stored in the
            // public string fields.
            this.CompatibilityID = ZHelperRoutines.NullObjToString(_data.CompatibilityID);
            this.CurrentPrincipleDomain = ZHelperRoutines.NullObjToString(_data.CurrentPrincipleDomain);
            this.CurrentPrincipleUser = ZHelperRoutines.NullObjToString(_data.CurrentPrincipleUser);
        }

        public bool IsSolutionCompiled {
            get { return _IsSolutionCompiled; }
            set { _IsSolutionCompiled = value;  }
        }
        public bool AllowEncryption {
            get {  return _AllowEncryption;  }
            set { _AllowEncryption = value;  }
        }
    }
}
