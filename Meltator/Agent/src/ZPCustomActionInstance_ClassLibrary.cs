/*
 * Describes custom actions that run a command-line utility for linked files, and runs the actions
 * for a given trigger event. ZPCustomActionInstance holds one action's settings, some of them
 * editable in a property grid, and checks that the %name% placeholders it uses fit its trigger.
 * ZPCustomActionInstances is the collection: Add assigns IDs and execution orders, and
 * ExecuteActions walks orders 1 up to the highest. For each order it picks the matching action,
 * resolves placeholders for each linked file and starts one process per file.
 * CustomAction_WhenToExecuteOptions supplies the five trigger strings, both as grid choices and as
 * the only values WhenToTrigger accepts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace Meltator
{
    /// <summary>
    /// One configured action. The grid-editable settings refuse changes while ReadOnly is true, but
    /// the non-browsable wait-time properties and the order, exclusion and linking properties
    /// accept writes regardless. Placeholders are written as %name% using the lower-case constants
    /// below, which the resolver compares case-sensitively.
    /// </summary>
    public class ZPCustomActionInstance
    {
        /// <summary>
        /// Constant specifing command action is executed on server.
        /// </summary>
        public const string CustomAction_ApplyActionOn_Server = "ApplyOnServer";

        /// <summary>
        /// Constant specifing command action is executed on File.
        /// </summary>
        public const string CustomAction_ApplyActionOn_File = "ApplyOnFile";

        /// <summary>
        /// Constant to indentify Utility Path variable in the Actin
        /// </summary>
        public const string CustomActionVariables_UtilPath = "utilpath";

        /// <summary>
        /// Constant to indentify Solution GUID variable in the Action
        /// </summary>
        public const string CustomActionVariables_SolutionID = "solutionid";


        /// <summary>
        /// Constant to Indentify target path variable of file
        /// </summary>
        public const string CustomActionVariables_TargetFilePath = "targetfilepath";
        
        /// <summary>
        /// Constant to Indentify source path variable of File
        /// </summary>
        public const string CustomActionVariables_SourceFilePath = "sourcefilepath";

        /// <summary>
        /// Constatnt to Indentify file name without extension variable of file
        /// </summary>
        public const string CustomActionVariables_FileNameWithoutExt = "filenamewithoutext";

        /// <summary>
        /// Constant to Indentify file name variable of file
        /// </summary>
        public const string CustomActionVariables_FileName = "filename";

        /// <summary>
        /// Constant to Indentify source ie.build path of the file
        /// </summary>
        public const string CustomActionVariables_SourceDir = "sourcefiledir";


        /// <summary>
        /// Constant to indentify target ie. Dep path of the file
        /// </summary>
        public const string CustomActionVariables_TargetDir = "targetdir";

        /// <summary>
        /// Placeholder delimiter. The resolver splits command strings on these characters and
        /// rebuilds "%piece%" from them to test whether a piece was a placeholder.
        /// </summary>
        internal char[] CustomAction_VariableMarkerChars = new char[] { '%' };

        /// <summary>
        /// IDs of files in the parent file structure. For file actions, each ID is looked up and
        /// the utility is run once per file found, in list order.
        /// </summary>
        private ArrayList _linkedFilesID = new ArrayList();

        /// <summary>
        /// Linked files with this Command Action
        /// </summary>
        [Browsable(false)]
        public System.Collections.ArrayList LinkedFilesID
        {
            get
            {
                return this._linkedFilesID;
            }
            set
            {
                this._linkedFilesID = value;
            }
        }
        /// <summary>
        /// Empty until Add fills it with a new GUID string; Remove and Item(string) match on it
        /// exactly.
        /// </summary>
        private string _InstanceID = "";



        /// <summary>
        /// GUID ID for the Command Action
        /// </summary>
        [Browsable(false)]
        public string InstanceID
        {
            get
            {
                return this._InstanceID;
            }
            set
            {
                this._InstanceID = value;
            }
        }





        /// <summary>
        /// Compared with CustomAction_ApplyActionOn_Server and CustomAction_ApplyActionOn_File. Any
        /// other value makes ExecuteActions pass over the action without starting anything.
        /// </summary>
        private string _ApplyActionOn = "";
        /// <summary>
        /// Whether to apply command action on Server or on File
        /// </summary>
        [Browsable(false)]
        public string ApplyActionOn
        {
            get
            {
                return this._ApplyActionOn;
            }
            set
            {
                this._ApplyActionOn = value;
            }
        }

        private string _ActionTemplateID = "";
        /// <summary>
        /// GUID ID of the Action Template that servers as base or template for the current Command Action
        /// </summary>
        [Browsable(false)]
        public string ActionTemplateID
        {
            get
            {
                return this._ActionTemplateID;
            }
            set
            {
                this._ActionTemplateID = value;
            }
        }

        private string _ActionName = "";
        /// <summary>
        /// Name string for the Command Action
        /// </summary>
        [Category("Command Settings"),Browsable(true)]
        public string ActionName
        {
            get
            {
                return this._ActionName;
            }
            set
            {
                this._ActionName = value;
            }
        }

        private int _ExecutionOrder;
        /// <summary>
        /// Execution Order for the Command Action
        /// </summary>
        [Browsable(false)]
        public int ExecutionOrder
        {
            // Negative values are ignored and the previous order is kept. ExecuteActions only runs
            // orders from 1 upward, so an action left at 0 never runs; Add moves orders below 1 to
            // the end to avoid this.
            set
            {
                if (value >= 0)
                {
                    this._ExecutionOrder = value;
                }
            }
            get
            {
                return this._ExecutionOrder;
            }
        }

        private bool _ReadOnly;
        /// <summary>
        /// If True, Command Action is Read-Only and can not be modified
        /// </summary>
        [Browsable(false)]
        public bool ReadOnly
        {
            set
            {
                this._ReadOnly = value;
            }
            get
            {
                return this._ReadOnly;
            }
        }


        /// <summary>
        /// Excluded actions are passed over by ExecuteActions and not counted by
        /// CountEnabledActions, but they still count toward MaxExecutionOrder.
        /// </summary>
        private bool _ExcludeExecution;
        /// <summary>
        /// if True, indicates that this Command Action should be skipped during execution
        /// </summary>
        [Browsable(false)]
        public bool ExcludeExecution
        {
            set
            {
                this._ExcludeExecution = value;
            }
            get
            {
                return this._ExcludeExecution;
            }
        }


        private string _CommandLineUtilFullPath = "";
        /// <summary>
        /// Command Line Utility used for the Command Action
        /// </summary>
        [Browsable(true), Description("Full path of the command line utility that would be used for task execution")]
        [Editor(typeof(FileNameEditor), typeof(UITypeEditor)),Category("Command Settings")]
        public string CommandLineUtilFullPath
        {
            get
            {
                return this._CommandLineUtilFullPath;
            }
            set
            {
                // While ReadOnly is true, the current value is written back, so the assignment has
                // no effect.
                this._CommandLineUtilFullPath = (ReadOnly) ? _CommandLineUtilFullPath : value;
            }
        }


        private string _CommandLineFormat = "";
        /// <summary>
        /// Command Line Arguments to be passed to Command Line Utility for Command Action
        /// </summary>
        [Browsable(true), Category("Command Settings"), Description("If %utilpath% variable is containted in the CommandLineFormat then the Shell Command is built by appending CommandLineFormat to the CommandLineUtilFullPath and combined string is passed as FileName. Otherwise CommandLineFormat is passed as Argument.")]
        public string CommandLineFormat
        {
            get
            {
                return this._CommandLineFormat;
            }
            set
            {
                // Null or empty values are ignored, so the format cannot be cleared once it is
                // set.
                if (!String.IsNullOrEmpty(value))
                {
                    this._CommandLineFormat = (ReadOnly) ? _CommandLineFormat : value;
                }
            }
        }


        private string _WhenToTrigger = "";
        /// <summary>
        /// Whether this command action should be triggered whether before or after server tasks execution
        /// </summary>
        [Category("Command Settings"), Browsable(true), TypeConverter(typeof(CustomAction_WhenToExecuteOptions)), Description("Select event for executiing task")]
        public string WhenToTrigger
        {
            get
            {
                return this._WhenToTrigger;
            }
            set
            {
                // Only the five CustomAction_WhenToExecuteOptions strings are accepted. Anything
                // else, including text typed into the grid, leaves the trigger unchanged.
                if (value == CustomAction_WhenToExecuteOptions.ExectueOn_AfterServerTasks || value == CustomAction_WhenToExecuteOptions.ExectueOn_BeforeServerTasks || value == CustomAction_WhenToExecuteOptions.ExectueOn_SolutionBuild || value == CustomAction_WhenToExecuteOptions.ExectueOn_BeforeFilesDeployed || value == CustomAction_WhenToExecuteOptions.ExectueOn_AfterFilesDeployed)
                {
                    this._WhenToTrigger = (ReadOnly) ? _WhenToTrigger : value;
                }
            }
        }


        /// <summary>
        /// Shared by PreExecution, which the grid edits and which honours ReadOnly, and
        /// PreExecution_WaitTime, which ExecuteActions reads and which ignores ReadOnly.
        /// </summary>
        private long _PreExecution_WaitTime;
        /// <summary>
        /// WaitTime in milliseconds before command action is executed 
        /// </summary>
        [Category("Wait Time"), Description("Wait time in milliseconds before Task execution"), Browsable(true)]
        public long PreExecution
        {
            get
            {
                return this._PreExecution_WaitTime;
            }
            set
            {
                if (value >= 0)
                {
                    this._PreExecution_WaitTime = (ReadOnly) ? _PreExecution_WaitTime : value;
                }
            }
        }

        /// <summary>
        /// WaitTime in milliseconds before command action is executed 
        /// </summary>
        [Browsable(false)]
        public long PreExecution_WaitTime
        {
            get
            {
                return this._PreExecution_WaitTime;
            }
            set
            {
                if (value >= 0)
                {
                    this._PreExecution_WaitTime = value;
                }
            }
        }





        /// <summary>
        /// Shared by PostExecution, which the grid edits and which honours ReadOnly, and
        /// PostExecution_WaitTime, which ExecuteActions reads and which ignores ReadOnly.
        /// </summary>
        private long _PostExecution_WaitTime;
        /// <summary>
        /// WaitTime in milliseconds after command action executed 
        /// </summary>
        [Description("Wait time in milliseconds post Task execution"), Category("Wait Time"), Browsable(true)]
        public long PostExecution
        {
            get
            {
                return this._PostExecution_WaitTime;
            }
            set
            {
                if (value >= 0)
                {
                    this._PostExecution_WaitTime = (ReadOnly) ? _PostExecution_WaitTime : value;
                }
            }
        }

        /// <summary>
        /// WaitTime in milliseconds after command action executed 
        /// </summary>
        [Browsable(false)]
        public long PostExecution_WaitTime
        {
            get
            {
                return this._PostExecution_WaitTime;
            }
            set
            {
                // Negative waits are ignored. Zero means the default wait in ExecuteActions.
                if (value >= 0)
                {
                    this._PostExecution_WaitTime = value;
                }
            }
        }


        /// <summary>
        /// Function used to validate whether the environment variables selected match the trigger type 
        /// </summary>
        /// <param name="_errMsg">On output, function sets this parameter to ErrrMsg is any</param>
        /// <returns>True if validation succeed otherwise False</returns>
        public bool ValidateEnvironmentVariables(out string _errMsg)
        {
            _errMsg = "";
            try
            {
                bool _hasTarget = false;
                bool _hasTargetDir = false;
                bool _hasSourceDir = false;
                bool _hasSource = false;
                bool _hasSolutionID = false;

                // Each test looks for the full "%name%" token in either the utility path or the
                // format; a name missing either marker does not count.
                _hasTarget = CommandLineUtilFullPath.Contains("%" + CustomActionVariables_TargetFilePath + "%") || CommandLineFormat.Contains("%" + CustomActionVariables_TargetFilePath + "%");
                _hasTargetDir = CommandLineUtilFullPath.Contains("%" + CustomActionVariables_TargetDir + "%") || CommandLineFormat.Contains("%" + CustomActionVariables_TargetDir + "%");

                _hasSource = CommandLineUtilFullPath.Contains("%" + CustomActionVariables_SourceFilePath + "%") || CommandLineFormat.Contains("%" + CustomActionVariables_SourceFilePath + "%");
                _hasSourceDir = CommandLineUtilFullPath.Contains("%" + CustomActionVariables_SourceDir + "%") || CommandLineFormat.Contains("%" + CustomActionVariables_SourceDir + "%");
                
                _hasSolutionID = CommandLineUtilFullPath.Contains("%" + CustomActionVariables_SolutionID + "%") || CommandLineFormat.Contains("%" + CustomActionVariables_SolutionID + "%");

                // Target placeholders are allowed only with the After Build Files Deployed
                // trigger. For example, an On Solution Build action that uses %targetdir% is
                // rejected here.
                if (WhenToTrigger != CustomAction_WhenToExecuteOptions.ExectueOn_AfterFilesDeployed)
                {
                    if (_hasTarget || _hasTargetDir)
                    {
                        _errMsg = "%targetfilepath% & %targetdir% variables are only available in 'After Build Files Deployed' event.";

                        return false;
                    }
                }

                // Source and solution ID placeholders are allowed only with On Solution Build.
                // %filename% and %filenamewithoutext% are not checked and pass for every trigger.
                if (WhenToTrigger != CustomAction_WhenToExecuteOptions.ExectueOn_SolutionBuild)
                {
                    if (_hasSource || _hasSourceDir || _hasSolutionID)
                    {
                        _errMsg = "%sourcefilepath%, %sourcefiledir% and %solutionid% variables are only available in 'On Solution Build' event.";

                        return false;
                    }
                }


                return true;
            }
            catch (Exception _ex)
            {
                _errMsg = _ex.Message;

                return false;
            }
        }
    }

    /// <summary>
    /// Typed collection of actions stored in CollectionBase's List. The position of items in the
    /// list matters only when two of them share an ExecutionOrder, in which case the earlier item
    /// wins.
    /// </summary>
    public class ZPCustomActionInstances : System.Collections.CollectionBase
    {
        /// <summary>
        /// Function to execute actions based on when to trigger
        /// </summary>
        /// <param name="_whenToTrigger">Value representing operation</param>
        /// <param name="_runtimeDetails">Hashtable</param>
        /// <param name="_parentFSReference">File structure</param>
        /// <param name="_exception">Exception</param>
        /// <returns>True on succeeding else false</returns>
        public bool ExecuteActions(string _whenToTrigger, Hashtable _runtimeDetails, ZPFileStructure _parentFSReference, out System.Exception _exception)
        {
            ZPCustomActionInstance _action = null;
            ZPFile _targetFile = null;
            Process _proc = null;
            bool _success = true;
            int _maxExecutionOrder = 0;
            bool _showTrace = false;
            string _commandText = "";
            string _fileName = "";
            string _arguments = "";
            
            try
            {
                // The LoggingEnabled entry must hold a bool. Otherwise the cast throws, and the
                // outer catch turns that into a false result.
                if (_runtimeDetails != null && _runtimeDetails.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                {
                    _showTrace = (bool)_runtimeDetails[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];
                }

                _exception = null;

                // Orders are visited 1, 2 and so on up to the highest order in the list, and gaps
                // are skipped. For orders 1, 3 and 3, the loop tries three slots and runs at most
                // two actions.
                _maxExecutionOrder = MaxExecutionOrder;

                for (int i = 1; i <= _maxExecutionOrder; i++)
                {
                    _action = null;

                    // Only the first enabled action with this order and the requested trigger is
                    // taken, so a later action sharing the order does not run.
                    foreach (ZPCustomActionInstance actionInstance in List)
                    {
                        if (actionInstance.ExecutionOrder == i && actionInstance.ExcludeExecution == false && actionInstance.WhenToTrigger == _whenToTrigger)
                        {
                            _action = actionInstance;
                            break;
                        }
                    }

                    if (_action != null)
                    {
                        

                        // The pre-wait sits outside the per-action try. A value above int.MaxValue
                        // makes Convert.ToInt32 throw, and the whole run ends through the outer
                        // catch.
                        if (_action.PreExecution_WaitTime > 0)
                        {
                            Thread.Sleep(Convert.ToInt32(_action.PreExecution_WaitTime));
                        }

                        if (_showTrace)
                        {
                            ZHelperRoutines.LogTrace("Executing Custom Action: " + _action.ActionName);
                        }

                        // A failure in one action is logged only when tracing is on and does not
                        // change the result. The loop moves on to the next order, and
                        // ExecuteActions still returns true.
                        try
                        {
                            if (_action.ApplyActionOn == ZPCustomActionInstance.CustomAction_ApplyActionOn_Server)
                            {
                                if (_showTrace)
                                {
                                    ZHelperRoutines.LogTrace("Command Text: " + _commandText);
                                }
                            }
                            else if(_action.ApplyActionOn == ZPCustomActionInstance.CustomAction_ApplyActionOn_File)
                            {
                                // Starts one process for each linked ID that SearchFilebyID
                                // resolves; IDs with no matching file are skipped. A null
                                // _parentFSReference throws here and is handled by the per-action
                                // catch.
                                foreach (string _target in _action.LinkedFilesID)
                                {
                                    _targetFile = null;
                                    _targetFile = _parentFSReference.SearchFilebyID(_target);

                                    if (_targetFile != null)
                                    {
                                        // EnableRaisingEvents false means no Exited event is
                                        // raised, and waiting relies on WaitForExit below. With
                                        // UseShellExecute false, FileName must name an executable
                                        // file, not a document opened through a file association.
                                        _proc = new Process();
                                        _proc.EnableRaisingEvents = false;
                                        _proc.StartInfo.CreateNoWindow = true;
                                        _proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        _proc.StartInfo.UseShellExecute = false;
                                        _proc.StartInfo.ErrorDialog = false;

                                        // This is a plain substring test, without the markers.
                                        // With utilpath present, the resolved format is the whole
                                        // command line: the utility path is the FileName and what
                                        // follows it in the format is the arguments. Otherwise the
                                        // utility path is the FileName and the format is the
                                        // arguments.
                                        if (_action.CommandLineFormat.Contains(ZPCustomActionInstance.CustomActionVariables_UtilPath))
                                        {
                                            _commandText = ExecuteActions_ResolveEnvVariablesAndBuildCommand(_action, _targetFile, _runtimeDetails, false);
                                            // Both calls resolve the same templates. The first
                                            // returns the whole format with %utilpath% filled in;
                                            // the second returns only the resolved utility path,
                                            // which becomes FileName.
                                            _fileName = ExecuteActions_ResolveEnvVariablesAndBuildCommand(_action, _targetFile, _runtimeDetails, true);

                                            if (_showTrace)
                                            {
                                                ZHelperRoutines.LogTrace("Command Format: " + _commandText);
                                            }

                                            _proc.StartInfo.FileName = _fileName;
                                            // Arguments are whatever follows the resolved utility
                                            // path in the full command, with leading quotes
                                            // removed. Example: utility path C:\t\x.exe (10
                                            // characters) and format "%utilpath%" -i %filename%
                                            // for a.sql give the command "C:\t\x.exe" -i a.sql.
                                            // IndexOf returns 1, cutting at 1+10 leaves " -i
                                            // a.sql" with its leading quote, and TrimStart removes
                                            // that quote.
                                            _proc.StartInfo.Arguments = _commandText.Substring(_commandText.IndexOf(_fileName) + _fileName.Length).TrimStart('"');
                                        }
                                        else
                                        {
                                            // Resolves only the utility path, with its
                                            // placeholders filled in.
                                            _fileName = ExecuteActions_ResolveEnvVariablesAndBuildCommand(_action, _targetFile, _runtimeDetails, true);
                                            // With no utilpath in the format, the format is
                                            // resolved on its own and its result becomes the
                                            // argument string.
                                            _arguments = ExecuteActions_ResolveEnvVariablesAndBuildCommand(_action, _targetFile, _runtimeDetails, false);

                                            if (_showTrace)
                                            {
                                                ZHelperRoutines.LogTrace("Command Format: " + _fileName + " Arguments:" + _arguments);
                                            }

                                            _proc.StartInfo.FileName = _fileName;
                                            _proc.StartInfo.Arguments = _arguments;
                                        }

                                        // Start throws if the resolved FileName cannot be started.
                                        // The per-action catch handles this, and the remaining
                                        // linked files of this action are not run.
                                        _proc.Start();

                                        // Each file's process is waited on before the next file is
                                        // processed, so files are handled one at a time.
                                        if (_action.PostExecution_WaitTime > 0)
                                        {
                                            // The wait is in milliseconds, as the grid describes it.
                                            // The process is not killed when the wait times out.
                                            _proc.WaitForExit(Convert.ToInt32(_action.PostExecution_WaitTime));
                                        }
                                        else
                                        {
                                            _proc.WaitForExit(GlobalTypes.Process_WaitForExit_DefaultSetting);
                                        }

                                    }
                                }
                            }
                        }
                        catch (Exception _ex)
                        {
                            if (_showTrace)
                            {
                                ZHelperRoutines.LogException(_ex);
                            }
                        }
                    }

                    
                }
            }
            catch (Exception _ex)
            {
                // Only failures outside the per-action handler reach this point, such as a bad
                // LoggingEnabled value or an oversized pre-wait, and they stop the remaining
                // orders.
                _success = false;
                _exception = _ex;

                if (_showTrace)
                {
                    ZHelperRoutines.LogException(_ex);
                }
            }
            finally
            {
                _action = null;
                _targetFile = null;
            }

            return _success;
        }


        /// <summary>
        /// Builds a command string from an action's templates for one file. The utility path is
        /// split on "%", and a piece counts as a placeholder when "%piece%" occurs in the original
        /// text. Known names map to runtime or file values; other names go to
        /// ZHelperRoutines.GetEnvironmentVariable. A non-empty value replaces the piece, while an
        /// empty one leaves the bare name without its markers. With
        /// _returnOnlyCommandLineUtilFullPath, the resolved path is returned; otherwise
        /// CommandLineFormat is resolved the same way, with %utilpath% becoming that path.
        /// </summary>
        private string ExecuteActions_ResolveEnvVariablesAndBuildCommand(ZPCustomActionInstance _actionInstance, ZPFile _targetFile, Hashtable _runtimeDetails, bool _returnOnlyCommandLineUtilFullPath)
        {
            string[] _commandElements;
            string _commandText = "";
            string _commandText_utilPath = "";
            string _variableIndicator = new string(_actionInstance.CustomAction_VariableMarkerChars);
            string _tempEnvVariable = "";
            string _tempEnvResolvedValue = "";       


            //resolve environment variables for utility path
            _commandElements = _actionInstance.CommandLineUtilFullPath.Split(_actionInstance.CustomAction_VariableMarkerChars);

            int index = 0;
            
            //loop through all environment variables and do replace
            foreach (string element in _commandElements)
            {
                // Plain text between two placeholders can pass this test too. In "%a% - %b%", the
                // piece " - " forms "% - %", which occurs in the text, so it is looked up as well
                // and kept unchanged only if that lookup yields nothing.
                _tempEnvVariable = _variableIndicator + element + _variableIndicator;

                if (_actionInstance.CommandLineUtilFullPath.Contains(_tempEnvVariable))
                {
                    if (element == ZPCustomActionInstance.CustomActionVariables_SolutionID)
                    {
                        // Without a solution ID in the runtime details, the value stays empty and
                        // the literal text "solutionid" is left in the command.
                        if (_runtimeDetails != null && _runtimeDetails.ContainsKey(ZPCustomActionInstance.CustomActionVariables_SolutionID))
                        {
                            _tempEnvResolvedValue = _runtimeDetails[ZPCustomActionInstance.CustomActionVariables_SolutionID].ToString();
                        }
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_SourceFilePath)
                    {
                        // Source placeholders take the file's FullPath; target placeholders take
                        // its TargetPath.
                        _tempEnvResolvedValue = _targetFile.FullPath;
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_TargetFilePath)
                    {
                        _tempEnvResolvedValue = _targetFile.TargetPath;
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_TargetDir)
                    {
                        // In the utility path, the directory gets no trailing backslash, unlike in
                        // the format pass below.
                        _tempEnvResolvedValue = (new FileInfo(_targetFile.TargetPath).DirectoryName);
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_FileName)
                    {
                        _tempEnvResolvedValue = _targetFile.Name;
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_FileNameWithoutExt)
                    {
                        _tempEnvResolvedValue = Path.GetFileNameWithoutExtension(_targetFile.Name);
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_SourceDir)
                    {
                        _tempEnvResolvedValue = (new FileInfo(_targetFile.FullPath).DirectoryName);
                    }
                    else
                    {
                         // Unknown names go to the environment-variable lookup. In this first loop
                         // that includes utilpath, which has its own case only in the format loop.
                         _tempEnvResolvedValue = ZHelperRoutines.GetEnvironmentVariable(element);
                    }
                    

                    if (_tempEnvResolvedValue.Length > 0)
                    {
                        _commandElements[index] = _tempEnvResolvedValue;
                    }

                    // Reset so that a value resolved for one placeholder cannot carry over to the
                    // next.
                    _tempEnvResolvedValue = "";
                }

                // Every piece, resolved or not, is appended in order; the "%" markers are not put
                // back, so an unresolved "%x%" becomes "x".
                _commandText_utilPath += _commandElements[index];

                index++;
            }

            if (_returnOnlyCommandLineUtilFullPath)
            {
                return _commandText_utilPath;
            }

            
            //resolve environment variables for command format
            _commandElements = _actionInstance.CommandLineFormat.Split(_actionInstance.CustomAction_VariableMarkerChars);

            index = 0;

            //loop through all environment variables and do replace
            foreach (string element in _commandElements)
            {
                _tempEnvVariable = _variableIndicator + element + _variableIndicator;

                if (_actionInstance.CommandLineFormat.Contains(_tempEnvVariable))
                {
                    if (element == ZPCustomActionInstance.CustomActionVariables_SolutionID)
                    {
                        if (_runtimeDetails != null && _runtimeDetails.ContainsKey(ZPCustomActionInstance.CustomActionVariables_SolutionID))
                        {
                            _tempEnvResolvedValue = _runtimeDetails[ZPCustomActionInstance.CustomActionVariables_SolutionID].ToString();
                        }
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_SourceFilePath)
                    {
                        _tempEnvResolvedValue = _targetFile.FullPath;
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_TargetFilePath)
                    {
                        _tempEnvResolvedValue = _targetFile.TargetPath;
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_TargetDir)
                    {
                        // An empty TargetPath leaves the placeholder unresolved instead of passing
                        // an empty path to FileInfo. The trailing backslash lets "%targetdir%" be
                        // followed directly by a file name.
                        if (_targetFile.TargetPath.Length > 0)
                        {
                            _tempEnvResolvedValue = (new FileInfo(_targetFile.TargetPath).DirectoryName);

                            if (_tempEnvResolvedValue.Length > 0 && !_tempEnvResolvedValue.EndsWith("\\"))
                            {
                                _tempEnvResolvedValue += "\\";
                            }
                        }
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_UtilPath)
                    {
                        // Uses the utility path resolved in the first loop, so its own
                        // placeholders are already filled in.
                        _tempEnvResolvedValue = _commandText_utilPath;
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_FileName)
                    {
                        _tempEnvResolvedValue = _targetFile.Name;
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_FileNameWithoutExt)
                    {
                        _tempEnvResolvedValue = Path.GetFileNameWithoutExtension(_targetFile.Name);
                    }
                    else if (element == ZPCustomActionInstance.CustomActionVariables_SourceDir)
                    {
                        // Same empty check and trailing backslash as for %targetdir%, applied to
                        // the directory of the file's FullPath.
                        if (_targetFile.FullPath.Length > 0)
                        {
                            _tempEnvResolvedValue = (new FileInfo(_targetFile.FullPath).DirectoryName);

                            if (_tempEnvResolvedValue.Length > 0 && !_tempEnvResolvedValue.EndsWith("\\"))
                            {
                                _tempEnvResolvedValue += "\\";
                            }
                        }
                    }         
                    else
                    {
                        _tempEnvResolvedValue = ZHelperRoutines.GetEnvironmentVariable(element);
                    }

                    if (_tempEnvResolvedValue.Length > 0)
                    {
                        _commandElements[index] = _tempEnvResolvedValue;
                    }

                    _tempEnvResolvedValue = "";
                }

                _commandText += _commandElements[index];


                index++;
            }

            return _commandText;
        }


        /// <summary>
        /// Adds user task in the Commands Collection
        /// </summary>
        /// <param name="_item">ZPCustomActionInstance</param>
        /// <returns>ID of the command added</returns>
        public string Add(ZPCustomActionInstance _item)
        {
            try
            {
                // A null item is rejected with an empty ID. A missing InstanceID gets a new GUID,
                // and an order below 1 is moved past the current highest order; with existing
                // orders 1 and 4, the new item gets 5.
                if (_item == null)
                {
                    return "";
                }

                if (string.IsNullOrEmpty(_item.InstanceID))
                {
                    _item.InstanceID = Guid.NewGuid().ToString();
                }

                if (_item.ExecutionOrder < 1)
                {
                    _item.ExecutionOrder = this.MaxExecutionOrder + 1;
                }

                // No check is made for an existing InstanceID or order. Remove and Item(string)
                // act on the first item with a given ID.
                this.List.Add(_item);

                return _item.InstanceID;

            }
            catch (Exception)
            {
                return "";

            }
        }

        
        /// <summary>
        /// Unlinks files mapping for selected Action
        /// </summary>
        /// <param name="_FilesToRemove">File to remove from linked Files</param>
        public void RemoveFilesMapping(System.Collections.ArrayList _FilesToRemove)
        {
            int nCount = 0;
            try
            {
                if (_FilesToRemove == null || _FilesToRemove.Count == 0)
                {
                    return;
                }              

                int index;

                // Removes every occurrence of the listed IDs from each action's linked files.
                // After RemoveAt, later entries shift down one place, so index and nCount are both
                // decremented to recheck the same position. For linked [a, b, c] with b removed, c
                // moves to index 1 and is examined next.
                foreach (ZPCustomActionInstance _instance in this.List)
                {
                    nCount = _instance.LinkedFilesID.Count;
                    for (index = 0; index < nCount; index++)
                    {
                        if (_FilesToRemove.Contains(_instance.LinkedFilesID[index]))
                        {
                            _instance.LinkedFilesID.RemoveAt(index);
                            nCount--;
                            index--;

                            if (nCount == 0)
                            {
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception _ex)
            {
                // On an error, removals already made stay in place.
                ZHelperRoutines.LogException(_ex);
            }
        }

        /// <summary>
        /// Function to remove Command Action from the collection
        /// </summary>
        /// <param name="_actionInstanceID">ID of the command action to remove</param>
        /// <returns>True on removing else False</returns>
        public bool Remove(string _actionInstanceID)
        {
            bool bFound = false;
            ZPCustomActionInstance _instance = null;
            try
            {
                // Removes only the first action with a matching ID and reports whether one was
                // found.
                for (int index = 0; index < this.List.Count; index++)
                {
                    _instance = (ZPCustomActionInstance)this.List[index];
                    if (_instance.InstanceID == _actionInstanceID)
                    {
                        this.List.RemoveAt(index);
                        bFound = true;
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                ZHelperRoutines.LogException(_ex);
                return false;
            }
            finally
            {
                _instance = null;
            }
            return bFound;
        }

        /// <summary>
        /// Function to return Command Action Instance based on index
        /// </summary>
        /// <param name="_index">An int representing the index of the command action</param>
        /// <returns>Command Action instance on found else NULL</returns>
        public ZPCustomActionInstance Item(int _index)
        {
            try
            {
                // An index equal to Count, or a negative one, passes this check but fails in the
                // list access, and the catch turns that into null as well.
                if (_index > this.List.Count)
                {
                    return null;
                }
                return (ZPCustomActionInstance)this.List[_index];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Function to return Command Action Instance based on Command Action Instance ID
        /// </summary>
        /// <param name="_actionInstanceID">Command Action Instance</param>
        /// <returns>Command Action on Success else Null</returns>
        public ZPCustomActionInstance Item(string _actionInstanceID)
        {
            try
            {
                // Returns the first action whose ID matches exactly; IDs that differ only in case
                // do not match.
                foreach (ZPCustomActionInstance _item in this.List)
                {
                    if (_item.InstanceID == _actionInstanceID)
                    {
                        return _item;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Highest ExecutionOrder in the list: 0 when the list is empty, or -1 if enumerating it
        /// throws. Excluded actions and all triggers are counted.
        /// </summary>
        public int MaxExecutionOrder
        {
            get
            {
                int _maxOrder = 0;
                try
                {

                    foreach (ZPCustomActionInstance _item in this.List)
                    {
                        if (_item.ExecutionOrder > _maxOrder)
                        {
                            _maxOrder = _item.ExecutionOrder;
                        }
                    }

                    return _maxOrder;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Counts actions not marked ExcludeExecution, across all triggers; five actions with two
        /// excluded give 3.
        /// </summary>
        public int CountEnabledActions
        {
            get
            {
                int _count = 0;
                
                if (List == null)
                {
                    return 0;
                }

                _count = List.Count;

                foreach (ZPCustomActionInstance _instance in List)
                {
                    if (_instance.ExcludeExecution)
                    {
                        _count--;
                    }                    
                }

                return _count;
            }
        }


    }

    /// <summary>
    /// Type converter that gives WhenToTrigger a drop-down of the five trigger strings in a
    /// property grid. The same constants are the values stored in WhenToTrigger and compared in
    /// ExecuteActions and ValidateEnvironmentVariables.
    /// </summary>
    public class CustomAction_WhenToExecuteOptions : StringConverter
    {
        /// <summary>
        /// Numbered 1 to 5 in the same order as the strings in GetStandardValues.
        /// </summary>
        public enum WhatActionsToExecuteOptions
        {
            OnSolutionBuild = 1,
            BeforeFilesDeployed = 2,
            AfterFilesDeployed = 3,
            BeforeServerTasks = 4,
            AfterServerTasks = 5
        }

        public const string ExectueOn_SolutionBuild = "On Solution Build";

        public const string ExectueOn_BeforeFilesDeployed = "Before Build Files Deployed";

        public const string ExectueOn_AfterFilesDeployed = "After Build Files Deployed";

        public const string ExectueOn_BeforeServerTasks = "Before Server Tasks Execution";

        public const string ExectueOn_AfterServerTasks = "After Server Tasks Execution";

        /// <summary>
        /// Returning true makes the grid offer the list. GetStandardValuesExclusive is not
        /// overridden, so the grid still accepts other typed text, which the WhenToTrigger setter
        /// then ignores.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] _selectionSet = { CustomAction_WhenToExecuteOptions.ExectueOn_SolutionBuild, CustomAction_WhenToExecuteOptions.ExectueOn_BeforeFilesDeployed, CustomAction_WhenToExecuteOptions.ExectueOn_AfterFilesDeployed, CustomAction_WhenToExecuteOptions.ExectueOn_BeforeServerTasks, CustomAction_WhenToExecuteOptions.ExectueOn_AfterServerTasks };
            return new StandardValuesCollection(_selectionSet);
        }

    }

}
