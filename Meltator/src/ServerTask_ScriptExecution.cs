/*
 * Holds the settings for one script-execution server task and runs it. The settings are engine,
 * script path, inline text, arguments and timeout. They can be edited in a property grid or loaded
 * from a data row by AppServerTasksList. Execute needs the script root location in its data table:
 * it renames the deployed file named after TaskID to the script's own file name, runs it through
 * cscript or a PowerShell runspace depending on the engine, then renames it back. The ScriptID,
 * ScriptingEngine and ScriptFilePath setters refuse edits while InstallationManagerView is set.
 * WindowsScriptTypes supplies the two engine names to the grid as a dropdown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Collections;
using System.ComponentModel.Design;
using System.Threading.Tasks;

namespace Meltator
{
    /// <summary>
    /// Setters here validate as they go, so the order in which values are assigned matters:
    /// ScriptFilePath and ScriptArguments are checked against whatever ScriptingEngine holds at
    /// that moment.
    /// </summary>
    public class ServerTask_ScriptExecution : ServerTask_Abstract
    {
        private  int lnExecutionOrder=0;       
        /// <summary>
        /// Seconds; a value above zero is passed to cscript as //T, while zero or less leaves
        /// cscript unlimited and uses the default wait limit instead.
        /// </summary>
        private long lnTimeout;
        private  bool lbExcludeItemExecution=false;
        private bool lbNoWait=false;             

        private string ltTaskID = "";
        private string ltScriptID = "";
        /// <summary>
        /// New tasks start as VBScript, so a path set before the engine is changed must end in .vbs
        /// to be accepted.
        /// </summary>
        private string ltScriptingEngine = WindowsScriptTypes.WindowsScriptTypes_VBS;
        private string ltScriptFilePath = "";
        private string ltScriptText = "";
        private  string ltScriptArguments = "";        

        public ServerTask_ScriptExecution(string _taskID)
            :base()
        {
            // Besides keying the task in AppServerTasksList, this ID is the file name under which
            // Execute expects the deployed script in the root location.
            this.TaskID = _taskID;
        }

          #region Properties
        
        /// <summary>
        /// Get/Set whether this task execution should be skipped while processing
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public override bool ExcludeItemExecution
        {
            get
            {
                return lbExcludeItemExecution;
            }
            set
            {
                lbExcludeItemExecution = value;
            }
        }

        [Category("Others")]
        [Browsable(false)]
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        public override bool PropertiesViewCompatibleWithIM
        {
            get
            {
                return true;
            }
        }


        [Browsable(false)]
        [Category("Others")]
        public override string TaskTypePrefixForUIDisplay
        {
            get
            {
                return "Windows Script Execution";
            }
        }

        [Category("Others")]
        [Browsable(false)]
        public override string TaskDescription
        {
            get
            {
                return this.ScriptID;
            }
        }

        [Category("Others")]
        [Browsable(false)]
        public AppServerTasks TaskType
        {
            get
            {
                return AppServerTasks.ScriptExecution;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override Int32 TaskTypeIdentifier
        {
            get
            {
                try
                {
                    // Yields the enum's underlying number, the same value AppServerTasksList
                    // compares against a data row's TaskType to build this class.
                    return Convert.ToInt32(AppServerTasks.ScriptExecution);                    
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        [Category("Others")]
        [Browsable(false)]       
        public override string TaskID
        {
            get
            {
                return ltTaskID;
            }
            set
            {
                ltTaskID = value;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override int ExecutionOrder
        {
            get
            {
                return lnExecutionOrder;
            }
            set
            {
                lnExecutionOrder = value;
            }

        }

        [Category("Settings")]
        [Description("Task Identifier for the script execution.")]
        public string ScriptID
        {
            get
            {
                return ltScriptID;
            }
            set
            {
                // In installation manager view the user gets a message and the stored value is
                // left unchanged; the same guard appears in the engine and path setters.
                if (this.InstallationManagerView)
                {
                    MessageBox.Show("Attribute is read only.");
                    return;
                }

                ltScriptID = value;
            }
        }

        /// <summary>
        /// Links the property to WindowsScriptTypes, which supplies the grid's list of engine
        /// names.
        /// </summary>
        [TypeConverterAttribute(typeof(WindowsScriptTypes))]
        [Category("Settings")]
        [Description("Scripting engine to be used for script execution task.")]
        public string ScriptingEngine
        {
            get
            {
                return ltScriptingEngine;
            }
            set
            {
                if (this.InstallationManagerView)
                {
                    MessageBox.Show("Attribute is read only.");
                    return;
                }
                
                // Matching trims and ignores case, so " power shell" selects PowerShell, but the
                // stored value is always the exact constant, which is what Execute compares
                // against. Any other text is ignored silently and the previous engine stays.
                if (value.Trim().ToLower() == WindowsScriptTypes.WindowsScriptTypes_PS.ToLower())
                {
                    ltScriptingEngine = WindowsScriptTypes.WindowsScriptTypes_PS;

                    // The engine is stored first, then a path that no longer fits is cleared; for
                    // example switching to Power Shell with "C:\a.vbs" empties the path. Clearing
                    // goes through the ScriptFilePath setter, whose empty-value branch skips all
                    // file checks.
                    if (!this.ScriptFilePath.Trim().ToLower().EndsWith(".ps1"))
                    {
                        this.ScriptFilePath = "";
                    }
                    
                }
                else if(value.Trim().ToLower()==WindowsScriptTypes.WindowsScriptTypes_VBS.ToLower())
                {
                    ltScriptingEngine = WindowsScriptTypes.WindowsScriptTypes_VBS;

                    // Same rule for VBScript: a path not ending in .vbs (such as one ending in
                    // .ps1) is cleared.
                    if (!this.ScriptFilePath.Trim().ToLower().EndsWith(".vbs"))
                    {
                        this.ScriptFilePath = "";
                    }
                }               
                
               
            }

        }

        /// <summary>
        /// The Editor attribute gives the grid a file-open dialog for choosing the path.
        /// </summary>
        [Description("Full path of the script file. \r\ne.g. C:\\My App\\DefaultScript.vbs; If ScriptText is provided then the Script file will not be executed.")]
        [Category("Settings")]
        [Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ScriptFilePath
        {
            get
            {
                return ltScriptFilePath;
            }
            set
            {
                try
                {
                    if (this.InstallationManagerView)
                    {
                        MessageBox.Show("Attribute is read only.");
                        return;
                    }

                    Boolean lbValue = true;
                    // Blank values are stored without checks; this is how the engine setter clears
                    // the path. A null value throws on Trim, is logged below, and leaves the old
                    // path.
                    if (value.Trim().Length == 0)
                    {
                        ltScriptFilePath = value;
                        return;
                    }

                    String lcMessage; String lcCaption;
                    // The file must exist on this machine when the value is set. This includes
                    // loading from a data row, so a stored path that is missing here is rejected
                    // with a message and the property stays empty.
                    if (!File.Exists(value))
                    {
                        lbValue = false;
                        lcMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, ZP_TextKeys.File_not_found);
                        lcCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, ZP_TextKeys.File_caption);
                        // The localized message contains a "$$$" placeholder that is replaced with
                        // the rejected path.
                        MessageBox.Show(lcMessage.Replace("$$$", value), lcCaption);
                    }
                    else if (this.ScriptingEngine.Trim().ToLower() == WindowsScriptTypes.WindowsScriptTypes_VBS.ToLower()
                        && !value.Trim().ToLower().EndsWith(".vbs"))
                    {
                        lcMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, ZP_TextKeys.Invalid_VBScriptFile);
                        lcCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, ZP_TextKeys.File_caption);
                        MessageBox.Show(lcMessage.Replace("$$$", value), lcCaption);
                        lbValue = false;
                    }
                    else if  (this.ScriptingEngine.Trim().ToLower() == WindowsScriptTypes.WindowsScriptTypes_PS.ToLower() 
                        &&  !value.Trim().ToLower().EndsWith(".ps1"))
                    {
                        lcMessage = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, ZP_TextKeys.Invalid_PSScriptFile);
                        lcCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, ZP_TextKeys.File_caption);
                        MessageBox.Show(lcMessage.Replace("$$$", value), lcCaption);
                        lbValue = false;
                    }

                    // Only a value that passed every check replaces the stored path; a rejected
                    // one keeps the previous path.
                    if (lbValue)
                    {
                        ltScriptFilePath = value;
                    }
                }
                catch (Exception exp)
                {
                    // Failures are logged, not rethrown, so the caller sees an assignment that
                    // simply had no effect.
                    ZHelperRoutines.LogError( this.ToString() + ".ScriptFilePath", exp);
                }
            }
        }

        [Description("Time out in seconds:  Maximum time script is permitted to run; Property setting is only applicable to VBScript.")]
        [Category("Settings")]
        public long Timeout
        {
            get
            {
                return lnTimeout;
            }
            set
            {
                lnTimeout = value;
            }

        }        

        [Description("True: Trigger next event without waiting for task completion.")]
        [Category("Settings")]
        [Browsable(false)]
        public bool NoWait
        {
            get
            {
                return lbNoWait;
            }
            set
            {
                lbNoWait = value;
            }
        }

        [Description("Script Command; If ScriptText is provided then the Script file will not be executed.")]
        [Category("Settings")]        
        public string ScriptText
        {
            get
            {
                return ltScriptText;
            }
            set
            {
                ltScriptText = value;               
            }

        }

        [Category("Settings")]
        [Description("VBScript: Provide script arguments seperated by Space. \nExample p1 p2 p3. \n\nPowerShell: First 3 characters should define the data format followed by actual settings in same format. \nExample: To provide 'path' and 'newName' parameters value for 'rename-item' cmdlet, the ScriptText should be 'rename-item' and arguments should be defined as \n[=][path=C:\\old.txt][newName=new.txt]")]
        public string ScriptArguments
        {
            get
            {
                return ltScriptArguments;
            }
            set
            {
                Hashtable loHashtable = null;
                try
                {
                    // Null and empty both store an empty string, which the execute methods rely on
                    // when they call Trim.
                    if (String.IsNullOrEmpty(value))
                    {
                        ltScriptArguments = "";
                        return;
                    }
                    // Only PowerShell arguments are checked, using the same parser ExecutePSScript
                    // uses later. A failed parse only warns; the value is still stored below. The
                    // data-row loader sets ScriptingEngine before ScriptArguments, so restored
                    // arguments are checked against the right engine.
                    if (this.ScriptingEngine.Trim().ToLower() == WindowsScriptTypes.WindowsScriptTypes_PS.ToLower())
                    {
                        //Validation: Ensure this is in correct format.
                        if (!ZHelperRoutines.ParseMultiSettingsInput(value.Trim(), out(loHashtable)))
                        {

                            MessageBox.Show("Script Arguments are not defined in correct format.\nPlease correct otherwise script task may fail during execution!",
                                      "Error...",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning);
                        }
                    }
                    ltScriptArguments = value;
                }
                catch
                {
                }
                finally {
                    // An exception anywhere in the block is swallowed, leaving the previous
                    // arguments in place.
                    loHashtable = null;
                }
            }

        }
        #endregion

        /// <summary>
        /// Validates the task settings before installation
        /// </summary>
        /// <param name="_exceptionList"></param>
        /// <returns></returns>
        public override bool ValidateForInstallation( ref List<CompilationException> _exceptionList)
        {
            Boolean lbRetVal = true;
            try
            {
                // The only check is for an empty path. It adds an error entry but still returns
                // true; false is returned only if something here throws.
                if (this.ScriptFilePath.Length == 0)
                {
                    //New exception 
                    _exceptionList.Add(new CompilationException("Error: Script File Path not provided for Server Task: " + this.ScriptID, false));
                }
            }
            catch
            {
                lbRetVal = false;
            }

            return lbRetVal;
        }

        /// <summary>
        /// Execute Script Execution Task
        /// </summary>
        /// <param name="_data">Must hold the script root location</param>
        /// <param name="_exception"></param>
        /// <returns></returns>
        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            Boolean lbRetVal = true;
            String lcScriptRootLocation = "";
            String lcScriptFullPath = "";
            String lcTaskScriptFullPath = "";
            _exception = null;
            try
            {

                // Without a data table holding the root-location key, the failure is logged and
                // false is returned with _exception left null.
                if (_data == null || _data.ContainsKey(ZGlobal.DataParam_ScriptRootLocation) == false)                
                {
                    ZHelperRoutines.LogException(
                            new Exception("Failed to locate Script files and execute Server Task: " + this.ScriptID));
                    return false;
                }

                #region Deployment Location
                lcScriptRootLocation = _data[ZGlobal.DataParam_ScriptRootLocation].ToString();
                // A trailing backslash is ensured so names can be appended; "D:\Deploy" plus a
                // task ID becomes "D:\Deploy\<taskID>".
                lcScriptRootLocation = lcScriptRootLocation.EndsWith(@"\") ? lcScriptRootLocation : lcScriptRootLocation + @"\";
                #endregion

                lcTaskScriptFullPath = lcScriptRootLocation + this.TaskID;
                // Only the file name of ScriptFilePath is used, so "C:\Scripts\run.vbs" becomes
                // "D:\Deploy\run.vbs". The name keeps the extension the engine needs. File.Move
                // throws if the task file is missing or the target exists, which the outer catch
                // turns into a false result.
                lcScriptFullPath = lcScriptRootLocation + new FileInfo(this.ScriptFilePath).Name;

                //Give the deployed task file its script file name for execution
                File.Move(lcTaskScriptFullPath, lcScriptFullPath);
                
                #region Task Execution
                // Exact comparison works because the engine setter only ever stores the two
                // constants.
                if (this.ScriptingEngine == WindowsScriptTypes.WindowsScriptTypes_VBS)
                {
                    lbRetVal = ExecuteVBScript(lcScriptFullPath, ref _exception);
                }
                else if (this.ScriptingEngine == WindowsScriptTypes.WindowsScriptTypes_PS)
                {
                    lbRetVal = ExecutePSScript(lcScriptFullPath, ref _exception);
                }
                else
                {
                    lbRetVal = false;
                    ZHelperRoutines.LogException(
                            new Exception("Failed to execute Server Task: " + this.ScriptID + " becaseu Scripting Engine '" + this.ScriptingEngine + "' not supported."));
                }
                #endregion

                //Restore the task file name
                try
                {
                    // The rename back runs after either engine branch or the unsupported case,
                    // because both execute methods catch their own exceptions. A failure here is
                    // ignored and does not change the result.
                    File.Move(lcScriptFullPath, lcTaskScriptFullPath);
                }
                catch
                {
                }

            }
            catch (Exception exp)
            {
                _exception = exp;
                lbRetVal = false;
            }
            return lbRetVal;
        }

        private bool ExecuteVBScript(string _scriptFile, 
                                     ref  Exception _exception)
        {
            Boolean lbRetVal = true;

            // Quoted so paths containing spaces reach cscript as one argument.
            String lcScriptFile =  "\"" + _scriptFile + "\"";
            // Example: Timeout 30, no ScriptText, arguments "p1 p2" build //Nologo //T:30
            // "D:\Deploy\run.vbs" p1 p2.
            String lcArgument = "//Nologo ";            
            Process loProcess = null;

            try
            {
                if (this.Timeout > 0)
                {
                    lcArgument = lcArgument + "//T:" + this.Timeout.ToString() + " ";
                }

                if (this.ScriptText.Trim().Length == 0)
                {
                    lcArgument = lcArgument + lcScriptFile;
                }
                else
                {
                    // Non-blank ScriptText replaces the script path as cscript's argument, so the
                    // renamed file is not passed.
                    lcArgument = lcArgument + this.ScriptText.Trim();
                }

                if (this.ScriptArguments.Trim().Length > 0)
                {
                    lcArgument = lcArgument + " " + this.ScriptArguments;
                }

                loProcess = new Process();
                loProcess.StartInfo.FileName = "cscript";
                loProcess.StartInfo.Arguments = lcArgument;
                loProcess.StartInfo.CreateNoWindow = true;
                // Redirecting the streams requires UseShellExecute to be false.
                loProcess.StartInfo.UseShellExecute = false;
                loProcess.StartInfo.RedirectStandardError = true;
                loProcess.StartInfo.RedirectStandardOutput = true;
                loProcess.Start();

                //Read the error and output streams...
                String lcError;
                String lcOutput;
                // Standard error is drained asynchronously while standard output is read to its
                // end, so a full buffer on one pipe cannot block the child while the other is
                // being read.
                Task<String> loErrorReader = loProcess.StandardError.ReadToEndAsync();
                lcOutput = loProcess.StandardOutput.ReadToEnd();
                lcError = loErrorReader.Result;

                //Check: include error.
                if (!string.IsNullOrEmpty(lcError) && lcError.Trim().Length > 0)
                {
                    _exception = new Exception(lcError);
                    lbRetVal = false;
                }
                else if (!string.IsNullOrEmpty(lcOutput)
                        && lcOutput.ToLower().StartsWith("script execution time was exceeded on script"))
                {
                    String lcErrorMessage = "Script execution time was exceeded on script '" + new FileInfo(_scriptFile).Name + "'. Script execution was terminated.";
                    _exception = new Exception(lcErrorMessage);
                    lbRetVal = false;

                }
                else if (!string.IsNullOrEmpty(lcOutput))
                {
                    // Normal output is only traced; it does not affect the result.
                    ZHelperRoutines.LogTrace(lcOutput);
                }

                if (this.Timeout > 0)
                {
                    // With //T set, cscript enforces the limit itself, so the wait here is
                    // unbounded; otherwise the default limit from GlobalTypes applies.
                    loProcess.WaitForExit(-1); //relax the timeout limit...already applied using argument
                }
                else
                {
                    loProcess.WaitForExit(GlobalTypes.Process_WaitForExit_DefaultSetting);
                }
                                
                // Close releases the process handle; it does not end the process if it is still
                // running.
                loProcess.Close();

            }
            catch (Exception exp)
            {
                _exception = exp;
                lbRetVal = false;
            }
            finally
            {
                loProcess = null;               
            }
            return lbRetVal;
        }

        private bool ExecutePSScript(string _scriptFile, 
                                     ref Exception _exception)
        {
            Boolean lbRetVal = true;
            Runspace loRunspace = null;
            Pipeline loPipeline = null;
            Command loScript = null;

            StringBuilder loStringBuilder = null;
            Hashtable loParameters = new Hashtable();
            try
            {
                // The command is either the deployed script path or ScriptText, such as a cmdlet
                // name like rename-item.
                if (this.ScriptText.Trim().Length == 0)
                {
                    loScript = new Command(_scriptFile);
                }
                else
                {
                    loScript = new Command(this.ScriptText);
                }

                if (this.ScriptArguments.Trim().Length > 0)
                {
                    // Arguments become named parameters with string values; the table's keys have
                    // no fixed order, so nothing is passed by position.
                    if (!ZHelperRoutines.ParseMultiSettingsInput(this.ScriptArguments.Trim(), out(loParameters)))
                    {
                        lbRetVal = false;
                        _exception = new Exception("Failed to parse Script arguments while executing task:" + this.ScriptID);
                        // Returning here happens before any runspace is created; the finally block
                        // still runs.
                        return false;
                    }
                    
                    //Add the data to the collection
                    String lcData = "";
                    foreach (String lcKey in loParameters.Keys)
                    {
                        lcData = loParameters[lcKey].ToString();
                        loScript.Parameters.Add(lcKey, lcData);
                    }
                }

                //crate and open the runspace
                    loRunspace = RunspaceFactory.CreateRunspace();                                    
                    loRunspace.Open();

                    loPipeline = loRunspace.CreatePipeline();
                    loPipeline.Commands.Add(loScript);
                    // Out-String makes the pipeline return formatted text, so each result item is
                    // a string chunk.
                    loPipeline.Commands.Add("Out-String");                    


                    // Invoke runs synchronously; terminating errors throw and are handled by the
                    // catch below.
                    Collection<PSObject> loResults = loPipeline.Invoke();

                    //close the runspace...
                    loRunspace.Close();
                    loStringBuilder=new StringBuilder();

                    foreach (PSObject loItem in loResults)
                    {
                        // Empty items and bare line breaks from Out-String are skipped so the
                        // trace holds only real output.
                        if (!string.IsNullOrEmpty(loItem.ToString()) && loItem.ToString() != Environment.NewLine)
                        {
                            loStringBuilder.AppendLine(loItem.ToString());
                        }
                    }
                    
                    if (loStringBuilder.Length > 0)
                    {
                        ZHelperRoutines.LogTrace(loStringBuilder.ToString());
                    }
                    
                    // Non-terminating errors collected by the pipeline mark the run as failed, and
                    // their texts are joined into the returned exception.
                    if (loPipeline != null && loPipeline.Error!=null && loPipeline.Error.Count > 0)
                    {
                        loStringBuilder = new StringBuilder();
                        lbRetVal = false;

                        foreach (Object loItem in  loPipeline.Error.ReadToEnd()) 
					    { 
						   loStringBuilder.AppendLine(loItem.ToString()); 
					    } 

                        if (loStringBuilder.Length > 0)
                        {
                            _exception = new Exception(loStringBuilder.ToString());                            
                        }                                                                            
                    }
                

            }
            catch (Exception exp)
            {
                _exception = exp;
                lbRetVal = false;
                // The finally block still runs after this return.
                return false;
            }
            finally
            {
                loRunspace = null;
                loPipeline = null;
                loScript = null;
                loStringBuilder = null;
            }
            return lbRetVal;                    
        }
    }


    /// <summary>
    /// Provide standard values for ServerTask ScriptEngine attribute
    /// </summary>
    public class WindowsScriptTypes : StringConverter
    {
        //These option names should match with ScriptingEngine values defined in ServerTask_ScritpExecution
        public const string WindowsScriptTypes_VBS = "VBScript";
        /// <summary>
        /// These strings are both the dropdown text and the stored engine value; the setter matches
        /// them ignoring case and surrounding spaces.
        /// </summary>
        public const string WindowsScriptTypes_PS = "Power Shell";

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // true means show a combobox
            return true;
        }

        /// <summary>
        /// The list is not marked exclusive, so the grid also accepts typed text; the engine setter
        /// ignores anything that is not one of these two.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            String[] lcListValues = new String[] { WindowsScriptTypes_VBS, WindowsScriptTypes_PS};
            return new StandardValuesCollection(lcListValues);
        }
    }
}
