/*
 * Configures and runs a server task that executes one Windows script, either through cscript for
 * VBScript or through a PowerShell runspace. Settings are edited in a property grid. When
 * InstallationManagerView is true, most setters show "Attribute is read only." and keep the old
 * value. The ScriptingEngine setter can clear ScriptFilePath, and ScriptFilePath validates the
 * file's extension against the current engine, so the engine should be set before the path.
 * Execute finds the staged copy of the script, which is named after TaskID, in the temp folder
 * from its data table. It renames that copy to the original file name, sends it to ExecuteVBScript
 * or ExecutePSScript, and then renames it back. WindowsScriptTypes supplies the two engine names
 * as grid choices.
 */
using Microsoft.Win32;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Management.Automation.Runspaces;
using System.Text;

namespace Meltator
{
    public class ServerTask_ScriptExecution : ServerTask_Abstract
    {
        private String ltTaskID = "";
        private String ltScriptID = "";
        /// <summary>
        /// Defaults to VBScript, and the setter only ever stores "VBScript" or "Power Shell", which
        /// are the exact spellings Execute compares against.
        /// </summary>
        private String ltScriptingEngine = "VBScript";
        private String ltScriptFilePath = "";
        private String ltScriptText = "";
        private String ltScriptArguments = "";

        private int lnExecutionOrder;
        /// <summary>
        /// Seconds passed to cscript as //T when greater than zero; it also decides how long
        /// ExecuteVBScript waits for the process to exit.
        /// </summary>
        private long lnTimeout;

        private bool lbExcludeItemExecution;
        private bool lbNoWait;

        #region Constructor

        public ServerTask_ScriptExecution(String _taskID)
        {
            this.TaskID = _taskID;
        }
        #endregion

        #region Core Implementation

        [Browsable(false)]
        [Category("Others")]
        public override bool ExcludeItemExecution
        {
            set { lbExcludeItemExecution = value; }
            get { return lbExcludeItemExecution; }
        }

        [Browsable(false)]
        [Category("Others")]
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        public override bool PropertiesViewCompatibleWithIM
        {
            get { return true; }
        }

        [Browsable(false)]
        [Category("Others")]
        public override String TaskTypePrefixForUIDisplay
        {
            get
            {
                return "Windows Script Execution";
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override String TaskDescription
        {
            get
            {
                return ScriptID;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public AppServerTasks TaskType
        {
            get
            {
                return AppServerTasks.ScriptExecution;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override int TaskTypeIdentifier
        {
            get
            {
                try
                {
                    // Converting the enum yields its underlying numeric value; any conversion
                    // failure reports 0 instead of throwing.
                    return Convert.ToInt32(AppServerTasks.ScriptExecution);
                }
                catch (System.Exception) { return 0; }
            }
        }

        [Browsable(false)]
        [Category("Others")]

        public override String TaskID { get { return this.ltTaskID; } set { this.ltTaskID = value; } }

        [Browsable(false)]
        [Category("Others")]
        public override int ExecutionOrder { set { lnExecutionOrder = value; } get { return lnExecutionOrder; } }

        [Description("Task Identifier for the script execution.")]
        [Category("Settings")]
        public String ScriptID { get { return this.ltScriptID; } set { if (InstallationManagerView) { MessageBox.Show("Attribute is read only."); return; } this.ltScriptID = value; } }

        [Category("Settings")]
        [TypeConverter(typeof(WindowsScriptTypes))]
        [Description("Scripting engine to be used for script execution task.")]
        public String ScriptingEngine
        {
            get { return ltScriptingEngine; }
            set
            {
                if (InstallationManagerView) { MessageBox.Show("Attribute is read only."); return; }
                // Input is trimmed and lowercased, so " POWER SHELL " is stored as "Power Shell".
                // An unknown value such as "JScript" is ignored silently. Switching engines clears
                // a path with the wrong extension. For example, with "C:\a.vbs" stored, choosing
                // Power Shell sets ScriptFilePath to "", which the path setter accepts through its
                // empty-value branch.
                if (value.Trim().ToLower() == "power shell")
                {
                    ltScriptingEngine = "Power Shell";
                    if (!ScriptFilePath.Trim().ToLower().EndsWith(".ps1")) { ScriptFilePath = ""; }
                }
                else if (value.Trim().ToLower() == "vbscript")
                {
                    ltScriptingEngine = "VBScript";
                    if (!ScriptFilePath.Trim().ToLower().EndsWith(".vbs")) { ScriptFilePath = ""; }
                }
            }
        }

        [Category("Settings")]
        [Description("Full path of the script file. \r\ne.g. C:\\My App\\DefaultScript.vbs; If ScriptText is provided then the Script file will not be executed.")]
        [EditorAttribute(typeof(FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String ScriptFilePath
        {
            get
            {
                return ltScriptFilePath;
            }

            set
            {
                try
                {
                    if (InstallationManagerView) { MessageBox.Show("Attribute is read only."); return; }
                    bool fileIsOk = true;
                    // Empty or whitespace-only input is stored as given, with no existence or
                    // extension checks.
                    if (value.Trim().Length == 0) { this.ltScriptFilePath = value; return; }
                    // Checks run in order and stop at the first failure: first that the file
                    // exists, then that its extension matches the current engine. On failure the
                    // previous path is kept and only one message is shown, with "$$$" replaced by
                    // the rejected path. For example, an existing "C:\x.ps1" set while the engine
                    // is still VBScript is rejected.
                    if (!File.Exists(value))
                    {
                        fileIsOk = false;
                        String exMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_FileNotExists);
                        String myCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);
                        MessageBox.Show(exMessage.Replace("$$$", value), myCaption);
                    }
                    else if (ScriptingEngine.Trim().ToLower() == "vbscript" && !value.Trim().ToLower().EndsWith(".vbs"))
                    {
                        String exMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_IncorrectFileExt_VBS);
                        String myCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);
                        MessageBox.Show(exMessage.Replace("$$$", value), myCaption);
                        fileIsOk = false;
                    }
                    else if (ScriptingEngine.Trim().ToLower() == "power shell" && !value.Trim().ToLower().EndsWith(".ps1"))
                    {
                        String exMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_IncorrectFileExt_PSH);
                        String myCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);
                        MessageBox.Show(exMessage.Replace("$$$", value), myCaption);
                        fileIsOk = false;
                    }

                    if (fileIsOk) { this.ltScriptFilePath = value; }
                }
                catch (Exception ex) { ZHelperRoutines.LogError(this.ToString() + ".ScriptFilePath", ex); }
            }
        }

        [Category("Settings")]
        [Description("Time out in seconds:  Maximum time script is permitted to run; Property setting is only applicable to VBScript.")]
        public long Timeout { set { lnTimeout = value; } get { return lnTimeout; } }

        [Category("Settings")]
        [Description("True: Trigger next event without waiting for task completion.")]
        [Browsable(false)]
        public bool NoWait { set { lbNoWait = value; } get { return lbNoWait; } }

        [Category("Settings")]
        [Description("Script Command; If ScriptText is provided then the Script file will not be executed.")]
        public String ScriptText { get { return ltScriptText; } set { ltScriptText = value; } }

        [Category("Settings")]
        [Description("VBScript: Provide script arguments seperated by Space. \nExample p1 p2 p3. " +
            "\n\nPowerShell: First 3 characters should define the data format followed by actual settings in same format. " +
            "\nExample: To provide 'path' and 'newName' parameters value for 'rename-item' cmdlet, the ScriptText should be 'rename-item' and arguments should be defined as " +
            "\n[=][path=C:\\old.txt][newName=new.txt]")]
        public String ScriptArguments
        {
            get { return ltScriptArguments; }
            set
            {
                // The parsed table is only used to validate the input and is discarded afterwards;
                // execution parses the string again.
                Hashtable data = null;
                try
                {
                    // Null and empty both become "", which keeps the later Trim calls in the
                    // execution methods from failing.
                    if (String.IsNullOrEmpty(value)) { this.ltScriptArguments = ""; return; }
                    // Only Power Shell arguments are checked, against the engine selected at this
                    // moment. A bad format only warns, and the value is still stored. Changing the
                    // engine later does not re-check the arguments.
                    if (this.ScriptingEngine.Trim().ToLower() == "Power Shell".ToLower()
                        && !ZHelperRoutines.ParseMultiSettingsInput(value.Trim(), out data))
                    {
                        System.Windows.Forms.MessageBox.Show("Script Arguments are not defined in correct format.\nPlease correct otherwise script task may fail during execution!", "Error...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    this.ltScriptArguments = value;
                }
                catch { }
                finally { data = null; }
            }
        }

        /// <summary>
        /// A missing path adds an entry to the list but leaves the result true; false comes back
        /// only when an exception occurs. A whitespace-only path passes, because only Length is
        /// tested.
        /// </summary>
        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            bool result = true;
            try
            {
                if (this.ScriptFilePath.Length == 0)
                {
                    _exceptionList.Add(new CompilationException("Error: Script File Path not provided for Server Task: " + this.ScriptID, false));
                }
            }
            catch { result = false; }
            return result;
        }
        /// <summary>
        /// Needs _data to carry the temp storage path where the script was staged under the file
        /// name TaskID. Otherwise it logs the problem and returns false without touching any files.
        /// </summary>
        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            bool result = true;
            String actionFolderPath = "";
            String actionScriptFilePath = "";
            String originalScriptFilePath = "";
            _exception = null;
            try
            {
                // Validate the Action folder
                if (_data == null || !_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath))
                {
                    ZHelperRoutines.LogException(new System.Exception("Failed to locate Script files and execute Server Task: " + this.ScriptID));
                    return false;
                }
                actionFolderPath = _data[GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath].ToString();
                // Guarantees one separator before the file names. For example, "C:\Temp" with
                // TaskID "T1" and ScriptFilePath "D:\s\run.vbs" gives "C:\Temp\T1", which is
                // renamed to "C:\Temp\run.vbs".
                actionFolderPath = actionFolderPath.EndsWith("\\") ? actionFolderPath : actionFolderPath + "\\";
                originalScriptFilePath = actionFolderPath + this.TaskID;
                actionScriptFilePath = actionFolderPath + new FileInfo(this.ScriptFilePath).Name;

                // rename the script file as per the source file name. This is important and required in scenario multiple files are added of same name but in different subfolders.
                File.Move(originalScriptFilePath, actionScriptFilePath);

                // An exact comparison is enough because the ScriptingEngine setter only stores
                // these two spellings.
                if (this.ScriptingEngine == "VBScript")
                {
                    result = this.ExecuteVBScript(actionScriptFilePath, ref _exception);
                }
                else if (this.ScriptingEngine == "Power Shell")
                {
                    result = this.ExecutePSScript(actionScriptFilePath, ref _exception);
                }
                else
                {
                    result = false;
                    ZHelperRoutines.LogException(new System.Exception("Failed to execute Server Task: " + this.ScriptID + " becaseu Scripting Engine '" + ScriptingEngine + "' not supported."));
                }

                // Revert back to old file name
                try { File.Move(actionScriptFilePath, originalScriptFilePath); }
                catch { }
            }
            catch (Exception ex)
            {
                // Both execution methods catch their own errors, so exceptions here come from
                // reading _data, building paths or the first rename, for example when the source
                // is missing or the target already exists. In that case the rename back is never
                // attempted.
                _exception = ex;
                result = false;
            }
            return result;
        }

        #region Script Execution

        #region VBScript

        private bool ExecuteVBScript(String _scriptFile, ref Exception _exception)
        {
            bool result = true;
            // Quoting keeps paths that contain spaces as a single cscript argument.
            String quotedscriptFile = '"' + _scriptFile + '"';
            String parameters = "//Nologo ";
            // Set up the process and redirect the output
            Process myProcess = null;
            try
            {
                // Builds the cscript command line. With Timeout 30, no ScriptText and arguments "a
                // b", it becomes //Nologo //T:30 "C:\Temp\run.vbs" a b. A non-blank ScriptText
                // takes the file's place, so the staged file is then not run.
                if (this.Timeout > 0) { parameters += "//T:" + this.Timeout.ToString() + " "; }
                if (this.ScriptText.Trim().Length == 0) { parameters += quotedscriptFile; }
                else { parameters += this.ScriptText.Trim(); }
                if (this.ScriptArguments.Trim().Length > 0) { parameters += " " + this.ScriptArguments; }

                myProcess = new Process();
                // UseShellExecute must be false for the standard streams to be redirected;
                // CreateNoWindow keeps the console hidden.
                myProcess.StartInfo.FileName = "cscript";
                myProcess.StartInfo.Arguments = parameters;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.RedirectStandardError = true;
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.Start();

                // Read any error messages that were generated
                var errorReadTask = myProcess.StandardError.ReadToEndAsync();
                // Standard error is drained asynchronously while standard output is read here, so
                // neither pipe can fill up and stall the child process. Both reads finish only
                // when cscript closes its streams.
                String outputMessage = myProcess.StandardOutput.ReadToEnd();
                String errorMessage = errorReadTask.Result;

                // Any non-blank standard error output counts as failure and becomes the exception
                // text. Otherwise, output beginning with the timeout text, compared in lowercase,
                // becomes a timeout error naming the script file. Any other output is logged as
                // trace.
                if (!string.IsNullOrEmpty(errorMessage) && errorMessage.Trim().Length > 0)
                {
                    _exception = new Exception(errorMessage);
                    result = false;
                }
                else if (!string.IsNullOrEmpty(outputMessage)
                    && outputMessage.ToLower().StartsWith("script execution time was exceeded on script"))
                {
                    errorMessage = "Script execution time was exceeded on script '" + new FileInfo(_scriptFile).Name + "'. Script execution was terminated.";
                    _exception = new Exception(errorMessage);
                    result = false;
                }
                else if (!string.IsNullOrEmpty(outputMessage))
                {
                    ZHelperRoutines.LogTrace(outputMessage);
                }
                // The streams have already reached their end, so the process is normally
                // finishing. With a Timeout set, the wait is unbounded and relies on cscript's own
                // //T limit. Without one, the wait is capped at the global default in
                // milliseconds.
                if (Timeout > 0)
                {
                    myProcess.WaitForExit(-1);
                }
                else { 
                    myProcess.WaitForExit(GlobalTypes.Process_WaitForExit_DefaultSetting); 
                }
                // Close releases the Process object's resources; it does not kill the process.
                myProcess.Close();
            }
            catch (Exception ex)
            {
                _exception = ex;
                result = false;
            }
            finally { myProcess = null; }

            return result;
        }

        #endregion VBScript

        #region PowerShell
        /// <summary>
        /// A non-blank ScriptText is used as the command name, for example a cmdlet such as
        /// rename-item; otherwise the staged file path is the command. Arguments are parsed from
        /// the bracketed format in the ScriptArguments description, and each key is added as a
        /// named parameter with a string value. Because parameters are named, the order of the
        /// Hashtable does not matter.
        /// </summary>
        private bool ExecutePSScript(String _scriptFile, ref Exception _exception)
        {
            bool result = true;
            Runspace psRunspace = null;
            Pipeline psPipeLine = null;
            Command psCommand = null;
            StringBuilder psOutput = null;
            Hashtable psScriptArguments = new Hashtable();
            try
            {
                if (ScriptText.Trim().Length == 0)
                { psCommand = new Command(_scriptFile); }
                else
                { psCommand = new Command(ScriptText); }

                // Set all parameters
                if (this.ScriptArguments.Trim().Length > 0)
                {
                    if (!ZHelperRoutines.ParseMultiSettingsInput(ScriptArguments.Trim(), out psScriptArguments))
                    {
                        result = false;
                        _exception = new Exception("Failed to parse Script arguments while executing task:" + ScriptID);
                        // Returns before any runspace is created, so there is nothing to clean up.
                        return false;
                    }
                    String psParamValue = "";
                    foreach (String psParamName in psScriptArguments.Keys)
                    {
                        psParamValue = psScriptArguments[psParamName].ToString();
                        psCommand.Parameters.Add(psParamName, psParamValue);
                    }
                }

                // The runspace must be opened before a pipeline can be created from it.
                psRunspace = System.Management.Automation.Runspaces.RunspaceFactory.CreateRunspace();
                psRunspace.Open();

                // Appending Out-String after the command turns all results into text, so the loop
                // below only handles strings.
                psPipeLine = psRunspace.CreatePipeline();
                psPipeLine.Commands.Add(psCommand);
                // convert the script result into a single string
                psPipeLine.Commands.Add("Out-String");
                // Execute PowerShell script
                var psResults = psPipeLine.Invoke();
                // The runspace is closed once Invoke returns; the pipeline's Error collection is
                // read afterwards.
                psRunspace.Close();

                psOutput = new StringBuilder();
                foreach (var psMessage in psResults)
                {
                    // Skips empty entries and entries that are only a line break, so the trace log
                    // holds just real output.
                    if (!string.IsNullOrEmpty(psMessage.ToString()) && psMessage.ToString() != Environment.NewLine)
                    {
                        psOutput.AppendLine(psMessage.ToString());
                    }
                }
                if (psOutput.Length > 0)
                {
                    ZHelperRoutines.LogTrace(psOutput.ToString());
                }
                // Non-terminating errors do not throw from Invoke; they are collected here. Any
                // such error makes the task fail, even if output was logged, and the errors are
                // joined one per line into the exception message.
                if (psPipeLine != null && psPipeLine.Error != null && psPipeLine.Error.Count > 0)
                {
                    psOutput = new StringBuilder();
                    result = false;
                    foreach (var psError in psPipeLine.Error.ReadToEnd())
                    {
                        psOutput.AppendLine(psError.ToString());
                    }
                    if (psOutput.Length > 0)
                    {
                        _exception = new Exception(psOutput.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Terminating errors thrown by Invoke, a failed runspace open or a failed command
                // construction all end up here as a failure.
                _exception = ex;
                result = false;
                return false;
            }
            finally { psRunspace = null; psPipeLine = null; psCommand = null; psOutput = null; }

            return result;
        }

        #endregion PowerShell

        #endregion Script Execution
        #endregion Core Implementation
    }

    #region Custom Classes

    /// <summary>
    /// Gives the property grid a dropdown of the two engine names for ScriptingEngine. The standard
    /// values are not declared exclusive, so typed text is also allowed; unknown text is then
    /// ignored by the setter.
    /// </summary>
    public class WindowsScriptTypes : StringConverter
    {
        /// <summary>
        /// These constants match the exact strings the ScriptingEngine setter stores and that
        /// Execute compares against.
        /// </summary>
        public const String WindowsScriptTypes_VBS = "VBScript";
        public const String WindowsScriptTypes_PS = "Power Shell";

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            String[] windowsScriptTypes = new String[] { WindowsScriptTypes_VBS, WindowsScriptTypes_PS }; ;
            return new TypeConverter.StandardValuesCollection(windowsScriptTypes);
        }
    }
    #endregion Custom Classes
}
