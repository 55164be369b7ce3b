/*
 * Applies ordered edits to XML configuration files. ConfigFileTasksList keeps tasks in a Hashtable
 * keyed by task ID. A task is created either fresh under a new GUID or rebuilt from a SolutionData
 * row. ExecuteConfigTasks loads each referenced file once into an XmlDocument, runs that file's
 * tasks in ascending ExecutionOrder through one shared XPathNavigator, and saves the file back in
 * place. Each task derives from ConfigFileTask_Abstract and picks its XML operation from its
 * ExecutionBehavior string; the two StringConverter classes offer the allowed strings to a
 * PropertyGrid, and the task setters drop any other string.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Xml.XPath;
using System.IO.Compression;
using System.Configuration;
using System.ComponentModel;
using Microsoft.SqlServer.Management.Smo;
using NetHelper;
using System.Windows.Forms;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.DirectoryServices;

namespace Meltator
{
    /// <summary>
    /// Holds the task collection. Every member that reads tasks casts the Hashtable values to
    /// ConfigFileTask_Abstract, so only task objects may be stored, including through innerList.
    /// </summary>
    public class ConfigFileTasksList: IDisposable
    {
        /// <summary>
        /// Task ID string to task object. Disposal sets it to null; after that, members without a
        /// catch, such as Add, Clear and Count, throw NullReferenceException.
        /// </summary>
        private Hashtable loList;
        /// <summary>
        /// Set by disposeMe so that a second Dispose call releases nothing further.
        /// </summary>
        private bool lb_disposed;

        public ConfigFileTasksList()
        {
            loList = new Hashtable();
        }

        /// <summary>
        /// Drops the list reference; the collection cannot be used afterwards.
        /// </summary>
        public void Dispose()
        {
            this.disposeMe(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose pattern: the list is released only when called with true from Dispose. The
        /// disposed flag is set either way, and any exception is swallowed.
        /// </summary>
        private void disposeMe(bool _disposing)
        {
            try
            {
                if (lb_disposed == false)
                {
                    if (_disposing == true)
                    {
                        if (loList != null)
                        {
                            loList = null;
                        }
                    }
                }
                this.lb_disposed = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Returns the live Hashtable, not a copy. Entries added or removed through it bypass the
        /// typing done by Add, and the casts elsewhere in this class then apply to whatever was
        /// stored.
        /// </summary>
        public Hashtable innerList
        {
            get
            {
                return (loList);
            }
        }

        /// <summary>
        /// Creates an empty task of the requested kind under a new ID and returns it so the caller
        /// can fill in its properties; any other enum value returns null and adds nothing. The new
        /// task has ExecutionOrder 0 and is never run until given an order of 1 or more, for which
        /// NewTaskExecutionOrder supplies the next free value.
        /// </summary>
        public object Add(ConfigFileTasks _taskType)
        {
            object loNewItem = null;
            // A fresh GUID string as key keeps Hashtable.Add from meeting a duplicate key.
            string ltNewTaskID = Guid.NewGuid().ToString();

            switch (_taskType)
            {
                case ConfigFileTasks.ConfigureElement:
                    loNewItem = new ConfigFileTask_ConfigureElement(ltNewTaskID);
                    loList.Add(ltNewTaskID, loNewItem);
                    break;
                case ConfigFileTasks.ConfigureAttribute:
                    loNewItem = new ConfigFileTask_ConfigureAttribute(ltNewTaskID);
                    loList.Add(ltNewTaskID, loNewItem);
                    break;
            }
            return (loNewItem);
        }

        /// <summary>
        /// Rebuilds a stored task from its data row under the row's own TaskID. The element task
        /// type copies the element fields; a TaskType of 11 copies the attribute fields plus
        /// ServerID; any other type is skipped silently. A TaskID already present makes
        /// Hashtable.Add throw ArgumentException, which is not caught here.
        /// </summary>
        [Description("Take a DataTable row and add a ConfigFileTask to the collection")]
        public void Add(SolutionData.ConfigFilesTaskRow _dataRow)
        {
            ConfigFileTask_ConfigureElement loElementTask = null;
            ConfigFileTask_ConfigureAttribute loAttributeTask = null;

            if (_dataRow.TaskType == (int)ConfigFileTasks.ConfigureElement)
            {
                loElementTask = new ConfigFileTask_ConfigureElement(_dataRow.TaskID);
                // The element task takes FileID through NullObjToString, while the attribute
                // branch below assigns FileID directly; ServerID is copied only in the attribute
                // branch.
                loElementTask.FileID = ZHelperRoutines.NullObjToString(_dataRow.FileID);
                loElementTask.ChildNodeXML = ZHelperRoutines.NullObjToString(_dataRow.ChildNodeXML);
                loElementTask.ElementValue = ZHelperRoutines.NullObjToString(_dataRow.ElementValue);
                loElementTask.InsertBeforeTarget = _dataRow.InsertBeforeTarget;
                loElementTask.NewElementXML = ZHelperRoutines.NullObjToString(_dataRow.NewElementXML);
                loElementTask.PrependChild = _dataRow.PrependChild;
                loElementTask.ExecutionOrder = _dataRow.ExecutionOrder;
                // UserInstructions is stored only while EnableUserInstructionsUpdate is true, and
                // a newly constructed task has it true.
                loElementTask.UserInstructions = ZHelperRoutines.NullObjToString(_dataRow.UserInstructions);
                loElementTask.TargetNodeXPath = ZHelperRoutines.NullObjToString(_dataRow.TargetNodeXPath);
                loElementTask.UpdatedXML = ZHelperRoutines.NullObjToString(_dataRow.UpdatedXML);
                loElementTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
                // The ExecutionBehavior setter ignores any string outside the five element
                // behaviors. Such a row leaves the behavior empty, and Execute then does nothing
                // for that task.
                loElementTask.ExecutionBehavior = ZHelperRoutines.NullObjToString(_dataRow.ExecutionBehavior);
                loList.Add(_dataRow.TaskID, loElementTask);
            }
            else
                if (_dataRow.TaskType == 11)
                {
                    // An unknown behavior string in the row leaves the attribute task's default
                    // update behavior in place.
                    loAttributeTask = new ConfigFileTask_ConfigureAttribute(_dataRow.TaskID);
                    loAttributeTask.ExecutionOrder = _dataRow.ExecutionOrder;
                    loAttributeTask.AttributeName = ZHelperRoutines.NullObjToString(_dataRow.AttributeName);
                    loAttributeTask.AttributeValue = ZHelperRoutines.NullObjToString(_dataRow.AttributeValue);
                    loAttributeTask.TargetNodeXPath = ZHelperRoutines.NullObjToString(_dataRow.TargetNodeXPath);
                    loAttributeTask.FileID = _dataRow.FileID;
                    loAttributeTask.ServerID = _dataRow.ServerID;
                    loAttributeTask.UserInstructions = ZHelperRoutines.NullObjToString(_dataRow.UserInstructions);
                    loAttributeTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
                    loAttributeTask.ExecutionBehavior = ZHelperRoutines.NullObjToString(_dataRow.ExecutionBehavior);
                    loList.Add(_dataRow.TaskID, loAttributeTask);
                }

            loElementTask = null;
            loAttributeTask = null;
        }

        /// <summary>
        /// Null or empty IDs are ignored, Hashtable.Remove does nothing for a key it does not hold,
        /// and any other exception, such as after disposal, is swallowed.
        /// </summary>
        public void Remove(string _taskID)
        {
            try
            {
                if (ZHelperRoutines.NullObjToString(_taskID).Length > 0)
                {
                    loList.Remove(_taskID);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Returns the task stored under exactly this ID (case-sensitive string equality), or null
        /// for a null or unknown ID. It walks all keys one by one, so the cost grows with the size
        /// of the list.
        /// </summary>
        public object Item(string _taskID)
        {
            object loRefItem = null;

            if (_taskID == null)
            {
                return (null);
            }

            foreach (string ltPropName in loList.Keys)
            {
                if (_taskID == ltPropName)
                {
                    loRefItem = loList[ltPropName];
                    break;
                }
            }
            return (loRefItem);
        }

        public void Clear()
        {
            loList.Clear();
        }

        public int Count
        {
            get
            {
                return (loList.Count);
            }
        }

        /// <summary>
        /// Suggests the order for a task about to be added: the highest ExecutionOrder plus one.
        /// Orders 1, 2 and 5 give 6; an empty list, or one where no order exceeds 0, gives 1. Any
        /// exception, such as a stored value that is not a task or a disposed list, gives 0.
        /// </summary>
        public int NewTaskExecutionOrder
        {
            get
            {
                ConfigFileTask_Abstract loTask = null;
                int lnOrder;

                try
                {
                    lnOrder = 0;

                    foreach (string ltKey in this.innerList.Keys)
                    {
                        loTask = (ConfigFileTask_Abstract)this.innerList[ltKey];
                        if (loTask.ExecutionOrder > lnOrder)
                        {
                            lnOrder = loTask.ExecutionOrder;
                        }
                    }
                    // The maximum starts at 0, so even when all orders are 0 or negative the
                    // result is 1, the first order ExecuteConfigTasks runs.
                    lnOrder++;
                    return (lnOrder);
                }
                catch (Exception)
                {
                    return (0);
                }
                finally
                {
                    loTask = null;
                }
            }
        }

        /// <summary>
        /// Highest ExecutionOrder without adding one: 0 for an empty list or when no order exceeds
        /// 0, and -1 if reading the tasks throws, so callers can tell failure apart from an empty
        /// list.
        /// </summary>
        public int MaxExecutionOrder
        {
            get
            {
                int lnOrder = 0;
                try
                {
                    foreach (ConfigFileTask_Abstract loItem in this.innerList.Values)
                    {
                        if (loItem.ExecutionOrder > lnOrder)
                        {
                            lnOrder = loItem.ExecutionOrder;
                        }
                    }
                    return (lnOrder);
                }
                catch (Exception)
                {
                    return (-1);
                }
            }
        }

        /// <summary>
        /// Runs each task against its file and returns false if any file or task failed.
        /// _runtimeDetails may be null and can carry a logging flag and a backup folder path.
        /// _parentServerReference resolves each FileID to a file with a TargetPath. _exception
        /// receives a failure, but it is not always the first or only one, and it can stay null
        /// when a task failed without supplying an exception.
        /// </summary>
        public bool ExecuteConfigTasks(Hashtable _runtimeDetails, Server_Abstract _parentServerReference, out Exception _exception)
        {
            ZPFile loFile = null;
            ConfigFileTask_Abstract loTaskItem = null;
            ConfigFileTask_Abstract loCandidateTask = null;
            XmlDocument loXMLDoc = null;
            XPathNavigator loDocNavigator = null;
            ArrayList loUniqueFileIDs = new ArrayList();
            Exception loErr = null;
            FileInfo loFInfo = null;
            bool lbResult = true;
            int lnMaxOrder = 0;
            bool lbTrace = false;
            string ltBackupFolder = "";

            _exception = null;

            try
            {
                if (_runtimeDetails != null && _runtimeDetails.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                {
                    // The entry is cast directly, so a value that is not a bool throws
                    // InvalidCastException, and the outer catch ends the whole run with false
                    // before any file is touched.
                    lbTrace = (bool)_runtimeDetails[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];
                }

                // Find MaxExecutionOrder
                lnMaxOrder = 0;
                // One pass does two jobs. It finds the highest ExecutionOrder, which is the upper
                // bound of the loop below, and it collects each FileID once. For example, tasks
                // with orders 1, 2 and 5 on files A and B give lnMaxOrder = 5 and the list {A, B}.
                foreach (string ltKey01 in this.innerList.Keys)
                {
                    loTaskItem = (ConfigFileTask_Abstract)this.innerList[ltKey01];
                    if (loTaskItem.ExecutionOrder > lnMaxOrder)
                    {
                        lnMaxOrder = loTaskItem.ExecutionOrder;
                    }
                    // Contains and Add use Equals on the stored IDs, so two tasks with the same
                    // FileID string count as one file.
                    if (!(loUniqueFileIDs.Contains(loTaskItem.FileID)))
                    {
                        loUniqueFileIDs.Add(loTaskItem.FileID);
                    }

                }

                // Each file is loaded, edited and saved once. All its tasks share one in-memory
                // document, so later tasks see the edits of earlier ones.
                foreach (string ltFileID in loUniqueFileIDs)
                {
                    loFile = null;
                    // An unknown FileID returns null here, and that file is skipped without
                    // marking the run as failed.
                    loFile = _parentServerReference.FileStructure.SearchFilebyID(ltFileID);

                    // 1. open the file, need to load in XmlDocument object, so target physical file must exist
                    if (loFile != null)
                    {
                        if (System.IO.File.Exists(loFile.TargetPath) == false)
                        {
                            // A missing target file overwrites any earlier _exception, marks the
                            // run as failed and moves on to the next file without running that
                            // file's tasks.
                            _exception = new Exception("Failed to locate config file at target location '" + loFile.TargetPath + "'.");
                            ZHelperRoutines.LogException(_exception);
                            lbResult = false;
                            continue;
                        }

                        if (lbTrace == true)
                        {
                            ZHelperRoutines.LogTrace("Updating Config File: " + loFile.TargetPath);
                        }

                        // PRE Backup
                        ltBackupFolder = "";
                        // ltBackupFolder is reset to empty for each file because the combined path
                        // below is written into the same variable. Without the reset, the second
                        // file's backup path would be built under the first file's name.
                        if (_runtimeDetails != null && _runtimeDetails.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_BackupFolderPath))
                        {
                            ltBackupFolder = ZHelperRoutines.NullObjToString(_runtimeDetails[GlobalTypes.ZP_TaskExecutionDataElement_BackupFolderPath]);
                        }

                        if (ltBackupFolder.Length > 0 && System.IO.File.Exists(loFile.TargetPath) == true)
                        {
                            loFInfo = new FileInfo(loFile.TargetPath);
                            // The backup keeps the file's own name inside the folder, so folder B
                            // with file app.config gives B\app.config. Two target files with the
                            // same name in different directories overwrite each other's backup.
                            ltBackupFolder = Path.Combine(ltBackupFolder, loFInfo.Name);
                            loFInfo = null;

                            try
                            {
                                // Overwriting an earlier backup is allowed, and a failed copy is
                                // ignored, so editing proceeds without a backup in that case.
                                System.IO.File.Copy(loFile.TargetPath, ltBackupFolder, true);
                            }
                            catch (Exception)
                            {
                                
                            }
                        }

                        loXMLDoc = new XmlDocument();
                        // With no resolver, Load does not fetch external DTDs or entities
                        // referenced by the file.
                        loXMLDoc.XmlResolver = null;
                        // A malformed file throws here, and the outer catch ends the run; files
                        // later in the list are left unedited and files already saved keep their
                        // changes.
                        loXMLDoc.Load(loFile.TargetPath);

                        // Create Navigator
                        loDocNavigator = loXMLDoc.CreateNavigator();

                        // 2. execute tasks
                        for (int lnOrder = 1; lnOrder <= lnMaxOrder; lnOrder++)
                        {
                            // find the task based on order number
                            loTaskItem = null;
                            // For each order from 1 to the overall maximum, the first task that
                            // has that order, is not excluded and belongs to this file is run.
                            // Orders below 1 never run. If two tasks of one file share an order,
                            // only one of them runs, and which one depends on Hashtable
                            // enumeration order. The maximum covers all files, so orders that
                            // belong to other files are passed over.
                            loCandidateTask = null;
                            foreach (string ltKey02 in innerList.Keys)
                            {
                                loCandidateTask = (ConfigFileTask_Abstract)innerList[ltKey02];
                                if (loCandidateTask.ExecutionOrder == lnOrder)
                                {
                                    if (loCandidateTask.ExcludeItemExecution == false)
                                    {
                                        if (loCandidateTask.FileID == loFile.ID)
                                        {
                                            loTaskItem = loCandidateTask;
                                            break;
                                        }
                                    }
                                }
                            }
                            loCandidateTask = null;

                            if (loTaskItem != null)
                            {
                                loErr = null;
                                // The document and navigator are passed by ref. A task's edits
                                // through the navigator change loXMLDoc in memory, and nothing
                                // reaches disk until Save.
                                if (loTaskItem.Execute(ref loXMLDoc, ref loDocNavigator, out loErr) == false)
                                {
                                    if (loErr == null)
                                    {
                                        ZHelperRoutines.LogException(new Exception("Failed to execute Config Files Task '" + loTaskItem.TaskTypeDesc + ":" + loTaskItem.TaskIdentifier + "'."));
                                    }
                                    else
                                    {
                                        ZHelperRoutines.LogException(loErr);
                                    }
                                    // A failed task does not stop later tasks, and the file is
                                    // still saved with whatever edits succeeded.
                                    lbResult = false;
                                    // Keeps the first task error only while no error is stored
                                    // yet. When the task returned false without an exception, this
                                    // stores null and a later error can take the slot.
                                    if (_exception == null)
                                    {
                                        _exception = loErr;
                                    }
                                }
                            }
                        }

                        // Writes over the original file. The copy made above, when a backup folder
                        // was given and the copy worked, is the only record of the previous
                        // content.
                        loXMLDoc.Save(loFile.TargetPath);

                        loXMLDoc = null;
                    }
                }

                loUniqueFileIDs.Clear();
            }
            catch (Exception ex)
            {
                // Any unexpected exception abandons the remaining files. Unlike the file and task
                // failures above, it is logged only when tracing is enabled.
                lbResult = false;
                _exception = ex;

                if (lbTrace == true)
                {
                    ZHelperRoutines.LogException(ex);
                }
            }
            finally
            {
                loFile = null;
                loUniqueFileIDs = null;
                loErr = null;

                loXMLDoc = null;
                loDocNavigator = null;
                loTaskItem = null;
            }
            return (lbResult);
        }
    }

    /// <summary>
    /// Contract the list relies on. Execute edits through the shared navigator and reports failure
    /// by returning false with an exception instead of throwing. ExecutionOrder, FileID and
    /// ExcludeItemExecution decide whether, when and on which file a task runs, and TaskTypeDesc
    /// with TaskIdentifier label failures in the log.
    /// </summary>
    public abstract class ConfigFileTask_Abstract
    {
        abstract public bool Execute(ref XmlDocument _xmlDocument, ref XPathNavigator _xPathNavigator, out Exception _exception);
        abstract public ConfigFileTasks TaskType { get; }
        abstract public string ServerID { get; set; }
        abstract public string TaskTypeDesc { get; }
        abstract public string TaskID { get; set; }
        abstract public string FileID { get; set; }
        abstract public int ExecutionOrder { get; set; }
        abstract public string TaskIdentifier { get; }
        abstract public string UserInstructions { get; set; }
        abstract public bool EnableUserInstructionsUpdate { get; set; }
        abstract public bool ExcludeItemExecution { get; set; }

        abstract public string TargetNodeXPath { get; set; }

        abstract public string ExecutionBehavior { get; set; }
    }

    /// <summary>
    /// Edits the nodes matched by TargetNodeXPath in one of five ways chosen by ExecutionBehavior;
    /// only the fields that belong to the chosen behavior are read. DefaultProperty makes
    /// ExecutionBehavior the property a PropertyGrid selects first.
    /// </summary>
    [DefaultProperty("ExecutionBehavior")]
    public class ConfigFileTask_ConfigureElement : ConfigFileTask_Abstract
    {
        private string ltTaskID = "";
        private string ltFileID = "";
        private string ltServerId = "";
        private int lnExecutionOrder = 0;
        private string ltUserInstruction = "";
        /// <summary>
        /// While false, the UserInstructions setter ignores new values.
        /// </summary>
        private bool lbEnableUserInstructionsUpdate = true;
        private bool lbExcludeItemExecution = false;
        private string _targetNodeXPath = "";
        /// <summary>
        /// Starts empty, which matches no behavior, so Execute does nothing until a valid behavior
        /// is set.
        /// </summary>
        private string _ExecutionBehavior = "";
        private string _elementValue = "";
        private string _childNodeXML = "";
        private bool _prependChild = false;
        private string _newElementXML = "";
        private bool _insertBeforeTarget = false;
        private string _updatedXML = "";

        public ConfigFileTask_ConfigureElement(string _taskID)
        {
            this.TaskID = _taskID;
        }

        /// <summary>
        /// Dispatches on the exact behavior string, which must equal the
        /// ConfigureElement_ExecutionBehaviorTypes constants letter for letter. An empty or unknown
        /// behavior does nothing and still returns true. Exceptions from XPath evaluation or from
        /// parsing an XML fragment are caught and returned through _exception. _xmlDocument is not
        /// used here; every edit goes through the navigator.
        /// </summary>
        public override bool Execute(ref XmlDocument _xmlDocument, ref XPathNavigator _xPathNavigator, out Exception _exception)
        {
            try
            {
                _exception = null;

                // all methods use XPathNavigator object as source
                if (this.ExecutionBehavior == "Delete Self")
                {
                    this.XML_DeleteSelf(ref _xPathNavigator, this.TargetNodeXPath);
                }
                else
                    if (this.ExecutionBehavior == "Append Child Nodes")
                    {
                        this.XML_AppendChildNodes(ref _xPathNavigator, this.ChildNodeXML, this.PrependChild, this.TargetNodeXPath);
                    }
                    else
                        if (this.ExecutionBehavior == "Insert New Element")
                        {
                            this.XML_InsertNewElement(ref _xPathNavigator, this.NewElementXML, this.InsertBeforeTarget, this.TargetNodeXPath);
                        }
                        else
                            if (this.ExecutionBehavior == "Replace Self")
                            {
                                this.XML_ReplaceSelf(ref _xPathNavigator, this.UpdatedXML, this.TargetNodeXPath);
                            }
                            else
                                if (this.ExecutionBehavior == "Set Value")
                                {
                                    this.XML_SetValue(ref _xPathNavigator, this.ElementValue, this.TargetNodeXPath);
                                }

                return (true);
            }
            catch (Exception ex)
            {
                _exception = ex;
                return (false);
            }
        }

        /// <summary>
        /// Short label for log messages: the text after the last '/' in TargetNodeXPath.
        /// '/configuration/appSettings' gives 'appSettings'. A path ending in '/' leaves an empty
        /// tail, so the whole path is used. A '/' inside a predicate is also treated as a cut
        /// point.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override string TaskIdentifier
        {
            get
            {
                string ltID = this.TargetNodeXPath;
                if (ltID.Contains("/"))
                {
                    ltID = ltID.Substring(ltID.LastIndexOf("/") + 1);
                }

                if (ltID.Length == 0)
                {
                    ltID = this.TargetNodeXPath;
                }
                return (ltID);
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override ConfigFileTasks TaskType
        {
            get
            {
                return (ConfigFileTasks.ConfigureElement);
            }
        }

        /// <summary>
        /// Localized type name read from resource group item 10; the attribute task reads item 11.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override string TaskTypeDesc
        {
            get
            {
                return ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ConfigFilesTasks, 10);
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override string TaskID
        {
            get
            {
                return (ltTaskID);
            }
            set
            {
                ltTaskID = value;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override string FileID
        {
            get
            {
                return (ltFileID);
            }
            set
            {
                ltFileID = value;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override string ServerID
        {
            get
            {
                return (ltServerId);
            }
            set
            {
                ltServerId = value;
            }
        }

        /// <summary>
        /// Position in the run. ExecuteConfigTasks runs only values from 1 up to the highest order
        /// in the list.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override int ExecutionOrder
        {
            get
            {
                return (lnExecutionOrder);
            }
            set
            {
                lnExecutionOrder = value;
            }
        }

        [Description("Deployment instructions to configure settings of this item")]
        [Browsable(false)]
        [Category("Others")]
        public override string UserInstructions
        {
            get
            {
                return (ltUserInstruction);
            }
            set
            {
                if (lbEnableUserInstructionsUpdate == true)
                {
                    ltUserInstruction = value;
                }
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override bool EnableUserInstructionsUpdate
        {
            get
            {
                return (lbEnableUserInstructionsUpdate);
            }
            set
            {
                lbEnableUserInstructionsUpdate = value;
            }
        }

        /// <summary>
        /// True keeps the task in the list but makes ExecuteConfigTasks skip it.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override bool ExcludeItemExecution
        {
            get
            {
                return (lbExcludeItemExecution);
            }
            set
            {
                lbExcludeItemExecution = value;
            }
        }

        /// <summary>
        /// Evaluated from the document root by every XML_ method below. It may match several nodes,
        /// and every behavior except Delete Self acts on each match.
        /// </summary>
        [Description("XPath to lookup target node")]
        [Category("Task Configuration")]
        public override string TargetNodeXPath
        {
            get
            {
                return (_targetNodeXPath);
            }
            set
            {
                _targetNodeXPath = value;
            }
        }

        /// <summary>
        /// Accepts only the five element behavior strings. Any other value, null or empty included,
        /// is silently ignored and the previous value is kept.
        /// </summary>
        [Category("Task Configuration")]
        [Description("Execution Bahavior of the Task")]
        [TypeConverter(typeof(ConfigureElement_ExecutionBehaviorTypes))]
        public override string ExecutionBehavior
        {
            get
            {
                return (_ExecutionBehavior);
            }
            set
            {
                if (value == "Append Child Nodes" || value == "Delete Self" || value == "Insert New Element" || value == "Replace Self" || value == "Set Value")
                {
                    _ExecutionBehavior = value;
                }
            }
        }

        /// <summary>
        /// Text written by Set Value; for an element it replaces the existing content.
        /// </summary>
        [Description("The Value of target XML element")]
        [Category("Set Element Value")]
        public string ElementValue
        {
            get
            {
                return (_elementValue);
            }
            set
            {
                _elementValue = value;
            }
        }

        /// <summary>
        /// XML fragment for Append Child Nodes. It must parse, or the task fails with the parse
        /// exception.
        /// </summary>
        [Category("Append Child Node")]
        [Description("Complete XML string of Child node that need to be added under Target node")]
        public string ChildNodeXML
        {
            get
            {
                return (_childNodeXML);
            }
            set
            {
                _childNodeXML = value;
            }
        }

        [Description("If True then add child node as first element under the Target Node")]
        [Category("Append Child Node")]
        public bool PrependChild
        {
            get
            {
                return (_prependChild);
            }
            set
            {
                _prependChild = value;
            }
        }

        /// <summary>
        /// XML fragment for Insert New Element. A fragment that does not parse makes the task fail.
        /// </summary>
        [Category("Insert New Element")]
        [Description("Complete XML string of new Element that need to be inserted before/after the Target node")]
        public string NewElementXML
        {
            get
            {
                return (_newElementXML);
            }
            set
            {
                _newElementXML = value;
            }
        }

        [Category("Insert New Element")]
        [Description("If True then insert the new Element before the Target Node")]
        public bool InsertBeforeTarget
        {
            get
            {
                return (_insertBeforeTarget);
            }
            set
            {
                _insertBeforeTarget = value;
            }
        }

        /// <summary>
        /// XML fragment for Replace Self. It takes the place of each matched node.
        /// </summary>
        [Description("The new XML string to replace the existing XML of the Target node")]
        [Category("Replace Self")]
        public string UpdatedXML
        {
            get
            {
                return (_updatedXML);
            }
            set
            {
                _updatedXML = value;
            }
        }

        /// <summary>
        /// Replaces every node matched by the XPath with the parsed fragment. No match does nothing
        /// and is not reported as an error.
        /// </summary>
        private void XML_ReplaceSelf(ref XPathNavigator _docNavigator, string _newElementXML, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;

            // Moves to the root so the XPath is evaluated from the document node, whatever
            // position an earlier task or method left the shared navigator in.
            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            // Count evaluates the whole match set. Zero matches return quietly, so a target that
            // is missing is not reported as a failure.
            if (loListNode.Count == 0)
            {
                return;
            }

            while (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                loNavNode.ReplaceSelf(_newElementXML);
            }
            loNavNode = null;
            loListNode = null;
        }

        /// <summary>
        /// Inserts the fragment as a sibling of every matched node: before the node when
        /// _insertBeforeTarget is true, after it otherwise.
        /// </summary>
        private void XML_InsertNewElement(ref XPathNavigator _docNavigator, string _newElementXML, bool _insertBeforeTarget, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;

            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            if (loListNode.Count == 0)
            {
                return;
            }

            while (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                if (_insertBeforeTarget == true)
                {
                    loNavNode.InsertBefore(_newElementXML);
                }
                else
                {
                    loNavNode.InsertAfter(_newElementXML);
                }
            }
            loNavNode = null;
            loListNode = null;
        }

        /// <summary>
        /// Adds the fragment to every matched node, as the first child when _prependChild is true
        /// and as the last child otherwise. The matched nodes must be able to hold children, such
        /// as elements.
        /// </summary>
        private void XML_AppendChildNodes(ref XPathNavigator _docNavigator, string _childNodeXML, bool _prependChild, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;

            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            if (loListNode.Count == 0)
            {
                return;
            }

            while (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                if (_prependChild == true)
                {
                    loNavNode.PrependChild(_childNodeXML);
                }
                else
                {
                    loNavNode.AppendChild(_childNodeXML);
                }
            }
            loNavNode = null;
            loListNode = null;
        }

        /// <summary>
        /// Unlike the other element behaviors, removes only the first node the iterator returns.
        /// Several nodes need several tasks or several runs.
        /// </summary>
        private void XML_DeleteSelf(ref XPathNavigator _docNavigator, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;

            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            if (loListNode.Count == 0)
            {
                return;
            }

            if (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                if (loNavNode != null)
                {
                    loNavNode.DeleteSelf();
                }
            }
            loNavNode = null;
            loListNode = null;
        }

        /// <summary>
        /// Sets the value of every matched node. For an element, this replaces all of its children
        /// with a single text node; for an attribute, it replaces the attribute text.
        /// </summary>
        private void XML_SetValue(ref XPathNavigator _docNavigator, string _newValue, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;

            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            if (loListNode.Count == 0)
            {
                return;
            }

            while (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                loNavNode.SetValue(_newValue);
            }
            loNavNode = null;
            loListNode = null;
        }
    }

    /// <summary>
    /// Creates, updates or deletes one named attribute on the nodes matched by TargetNodeXPath.
    /// </summary>
    [DefaultProperty("ExecutionBehavior")]
    public class ConfigFileTask_ConfigureAttribute : ConfigFileTask_Abstract
    {
        private string ltTaskID = "";
        private string ltFileID = "";
        private string ltServerId = "";
        private int lnExecutionOrder = 0;
        private bool lbExcludeItemExecution = false;
        private string _attributeName = "";
        private string _attributeValue = "";
        private string _targetNodeXPath = "";
        private string _userInstruction = "";
        private bool lbEnableUserInstructionsUpdate = true;
        /// <summary>
        /// Defaults to the update constant, so a task whose behavior is never set, or is set to an
        /// unknown string, updates.
        /// </summary>
        private string _ExecutionBehavior = ConfigureAttribute_ExecutionBehaviorTypes.ConfigureAttribute_ExecutionBehaviorTypes_Update;

        public ConfigFileTask_ConfigureAttribute(string _taskID)
        {
            this.TaskID = _taskID;
        }

        /// <summary>
        /// Compares against the ConfigureAttribute_ExecutionBehaviorTypes constants. Any error
        /// becomes a false return with the exception.
        /// </summary>
        public override bool Execute(ref XmlDocument _xmlDocument, ref XPathNavigator _xPathNavigator, out Exception _exception)
        {
            try
            {
                _exception = null;

                // all methods use XPathNavigator object as source
                if (this.ExecutionBehavior == ConfigureAttribute_ExecutionBehaviorTypes.ConfigureAttribute_ExecutionBehaviorTypes_Create)
                {
                    this.XML_CreateAttribute(ref _xPathNavigator, this.AttributeName, this.AttributeValue, this.TargetNodeXPath);
                }
                else
                    if (this.ExecutionBehavior == ConfigureAttribute_ExecutionBehaviorTypes.ConfigureAttribute_ExecutionBehaviorTypes_Delete)
                    {
                        this.XML_DeleteAttributes(ref _xPathNavigator, this.AttributeName, this.TargetNodeXPath);
                    }
                    else
                        if (this.ExecutionBehavior == ConfigureAttribute_ExecutionBehaviorTypes.ConfigureAttribute_ExecutionBehaviorTypes_Update)
                        {
                            this.XML_UpdateAttributes(ref _xPathNavigator, this.AttributeName, this.AttributeValue, this.TargetNodeXPath);
                        }

                return (true);
            }
            catch (Exception ex)
            {
                _exception = ex;
                return (false);
            }
        }

        /// <summary>
        /// Same rule as the element task: the last XPath segment, or the whole path when that
        /// segment is empty.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override string TaskIdentifier
        {
            get
            {
                string ltID = this.TargetNodeXPath;
                if (ltID.Contains("/"))
                {
                    ltID = ltID.Substring(ltID.LastIndexOf("/") + 1);
                }
                if (ltID.Length == 0)
                {
                    ltID = this.TargetNodeXPath;
                }
                return (ltID);
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override ConfigFileTasks TaskType
        {
            get
            {
                return (ConfigFileTasks.ConfigureAttribute);
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override string TaskTypeDesc
        {
            get
            {
                // Localized type name from resource group item 11.
                return ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ConfigFilesTasks, 11);
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override string TaskID
        {
            get
            {
                return (ltTaskID);
            }
            set
            {
                ltTaskID = value;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override string FileID
        {
            get
            {
                return (ltFileID);
            }
            set
            {
                ltFileID = value;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override string ServerID
        {
            get
            {
                return (ltServerId);
            }
            set
            {
                ltServerId = value;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        public override int ExecutionOrder
        {
            get
            {
                return (lnExecutionOrder);
            }
            set
            {
                lnExecutionOrder = value;
            }
        }

        [Description("XPath to lookup target node")]
        [Category("Task Configuration")]
        public override string TargetNodeXPath
        {
            get
            {
                return (_targetNodeXPath);
            }
            set
            {
                _targetNodeXPath = value;
            }
        }

        [Category("Attribute Configuration")]
        [Description("Attribute Name")]
        public string AttributeName
        {
            get
            {
                return (_attributeName);
            }
            set
            {
                _attributeName = value;
            }
        }

        [Description("Attribute Value")]
        [Category("Attribute Configuration")]
        public string AttributeValue
        {
            get
            {
                return (_attributeValue);
            }
            set
            {
                _attributeValue = value;
            }
        }

        /// <summary>
        /// Only the three converter constants are accepted; any other value leaves the previous
        /// behavior in place.
        /// </summary>
        [Category("Task Configuration")]
        [Description("Execution Bahavior of the Task")]
        [TypeConverter(typeof(ConfigureAttribute_ExecutionBehaviorTypes))]
        public override string ExecutionBehavior
        {
            get
            {
                return (_ExecutionBehavior);
            }
            set
            {
                if (value == ConfigureAttribute_ExecutionBehaviorTypes.ConfigureAttribute_ExecutionBehaviorTypes_Create ||
                    value == ConfigureAttribute_ExecutionBehaviorTypes.ConfigureAttribute_ExecutionBehaviorTypes_Delete ||
                    value == ConfigureAttribute_ExecutionBehaviorTypes.ConfigureAttribute_ExecutionBehaviorTypes_Update)
                {
                    _ExecutionBehavior = value;
                }
            }
        }

        [Browsable(false)]
        [Category("Others")]
        [Description("Deployment instructions to configure settings of this item")]
        public override string UserInstructions
        {
            get
            {
                return (_userInstruction);
            }
            set
            {
                if (lbEnableUserInstructionsUpdate == true)
                {
                    _userInstruction = value;
                }
            }
        }

        [Category("Others")]
        [Browsable(false)]
        public override bool EnableUserInstructionsUpdate
        {
            get
            {
                return (lbEnableUserInstructionsUpdate);
            }
            set
            {
                lbEnableUserInstructionsUpdate = value;
            }
        }

        [Category("Others")]
        [Browsable(false)]
        public override bool ExcludeItemExecution
        {
            get
            {
                return (lbExcludeItemExecution);
            }
            set
            {
                lbExcludeItemExecution = value;
            }
        }

        /// <summary>
        /// Adds the attribute to each matched node through the XmlWriter from CreateAttributes. If
        /// the iterator returns a null current node, the loop stops.
        /// </summary>
        private void XML_CreateAttribute(ref XPathNavigator _docNavigator, string _attributeName, string _attributeValue, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;
            XmlWriter loWriter = null;

            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            if (loListNode.Count == 0)
            {
                return;
            }

            while (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                if (loNavNode == null)
                {
                    break;
                }
                loWriter = loNavNode.CreateAttributes();
                loWriter.WriteAttributeString(_attributeName, _attributeValue);
                // Closing the writer commits the attribute to the node. This must happen before
                // the loop moves on to the next match.
                loWriter.Close();
            }
            loWriter = null;
            loNavNode = null;
            loListNode = null;
        }

        private void XML_DeleteAttributes(ref XPathNavigator _docNavigator, string _attributeName, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;

            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            if (loListNode.Count == 0)
            {
                return;
            }

            // Trimming and lowercasing the requested name, and lowercasing each attribute's
            // qualified Name below, make the match case-insensitive. ' Key ' therefore matches key
            // and KEY.
            _attributeName = _attributeName.Trim().ToLower();

            while (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                // Elements without attributes are skipped. After DeleteSelf the navigator sits on
                // the owning element, so the scan for that element ends there.
                if (loNavNode.MoveToFirstAttribute() == true)
                {
                    if (loNavNode.Name.ToLower() == _attributeName)
                    {
                        loNavNode.DeleteSelf();
                    }
                    else
                    {
                        while (loNavNode.MoveToNextAttribute() == true)
                        {
                            if (loNavNode.Name.ToLower() == _attributeName)
                            {
                                loNavNode.DeleteSelf();
                            }
                        }
                    }
                }
            }
            loNavNode = null;
            loListNode = null;
        }

        /// <summary>
        /// Sets the value of the named attribute on each matched element that already has it.
        /// Nothing is created where the attribute is missing; the create behavior covers that case.
        /// </summary>
        private void XML_UpdateAttributes(ref XPathNavigator _docNavigator, string _attributeName, string _attributeValue, string _targetNodeXPath)
        {
            XPathNodeIterator loListNode = null;
            XPathNavigator loNavNode = null;

            _docNavigator.MoveToRoot();

            loListNode = _docNavigator.Select(_targetNodeXPath);
            if (loListNode.Count == 0)
            {
                return;
            }

            // Same case-insensitive comparison as the delete method.
            _attributeName = _attributeName.Trim().ToLower();

            while (loListNode.MoveNext())
            {
                loNavNode = loListNode.Current;
                // Checks the first attribute, then walks the rest. Every attribute whose
                // lowercased name matches gets the new value.
                if (loNavNode.MoveToFirstAttribute() == true)
                {
                    if (loNavNode.Name.ToLower() == _attributeName)
                    {
                        loNavNode.SetValue(_attributeValue);
                    }
                    else
                    {
                        while (loNavNode.MoveToNextAttribute() == true)
                        {
                            if (loNavNode.Name.ToLower() == _attributeName)
                            {
                                loNavNode.SetValue(_attributeValue);
                            }
                        }
                    }
                }
            }
            loNavNode = null;
            loListNode = null;
        }
    }

    /// <summary>
    /// Supplies the attribute behavior strings as a PropertyGrid drop-down. These constants are
    /// what ConfigFileTask_ConfigureAttribute tests and accepts, so renaming one changes which
    /// stored behavior values it recognizes.
    /// </summary>
    public class ConfigureAttribute_ExecutionBehaviorTypes : StringConverter
    {
        public const string ConfigureAttribute_ExecutionBehaviorTypes_Create = "Create Attribute";
        public const string ConfigureAttribute_ExecutionBehaviorTypes_Update = "Update Attributes";
        public const string ConfigureAttribute_ExecutionBehaviorTypes_Delete = "Delete Attributes";

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// GetStandardValuesExclusive is not overridden, so the grid still allows free text, but
        /// the task's setter discards anything outside these three strings.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] values = new string[3];
            values[0] = ConfigureAttribute_ExecutionBehaviorTypes_Create;
            values[1] = ConfigureAttribute_ExecutionBehaviorTypes_Update;
            values[2] = ConfigureAttribute_ExecutionBehaviorTypes_Delete;
            return new TypeConverter.StandardValuesCollection(values);
        }
    }

    /// <summary>
    /// Drop-down for the element behaviors. ConfigFileTask_ConfigureElement tests the same five
    /// strings as literals instead of through these constants, so any change must be made in both
    /// places.
    /// </summary>
    public class ConfigureElement_ExecutionBehaviorTypes : StringConverter
    {
        public const string ConfigureElement_ExecutionBehaviorTypes_SetValue = "Set Value";
        public const string ConfigureElement_ExecutionBehaviorTypes_DeleteSelf = "Delete Self";
        public const string ConfigureElement_ExecutionBehaviorTypes_AppendChildNodes = "Append Child Nodes";
        public const string ConfigureElement_ExecutionBehaviorTypes_InsertNewElement = "Insert New Element";
        public const string ConfigureElement_ExecutionBehaviorTypes_ReplaceSelf = "Replace Self";

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The array order here is the order of the entries in the drop-down.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] values = new string[5];
            values[0] = ConfigureElement_ExecutionBehaviorTypes_SetValue;
            values[1] = ConfigureElement_ExecutionBehaviorTypes_DeleteSelf;
            values[2] = ConfigureElement_ExecutionBehaviorTypes_AppendChildNodes;
            values[3] = ConfigureElement_ExecutionBehaviorTypes_InsertNewElement;
            values[4] = ConfigureElement_ExecutionBehaviorTypes_ReplaceSelf;
            return new TypeConverter.StandardValuesCollection(values);
        }
    }
}
