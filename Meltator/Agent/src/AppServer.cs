/*
 * Models one web application server: its identity and display data, its file structure, a list of
 * script tasks and a list of config-file tasks, all created in the constructor and released by
 * Dispose. Callers fill the task list, then call ExecuteServerTasks with a shared Hashtable. That
 * method walks execution orders from 1 up to the highest order found and runs the matching task
 * for each, carrying on after failures. CountTaskByType reads the same task list to count tasks of
 * one type, optionally skipping those flagged to be excluded from execution.
 */
#region "Using .."

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
#endregion

namespace Meltator
{
    /*Web App servers*/
    public class AppServer : Server_Abstract, IDisposable
    {

        #region "Variables..."
        /// <summary>
        /// Created empty in the constructor and replaceable as a whole through the FileStructure
        /// property.
        /// </summary>
        private ZPFileStructure loFileStructure = null;
        private string ltServerID = "";
        private string ltServerName = "";
        private string ltUserInstructions = "";
        /// <summary>
        /// Both ExecuteServerTasks and CountTaskByType cast every value in this list to
        /// ServerTask_Abstract, so only objects of that base type may be stored in it.
        /// </summary>
        private AppServerTasksList loServerTasks;
        private ConfigFileTasksList loConfigFilesTasks;
        /// <summary>
        /// Set once disposal has run, so a second Dispose call does not dispose the task lists
        /// again.
        /// </summary>
        bool lb_disposed = false;


        #endregion

        #region "Constructor, Destructor and related functions"
        /// <summary>
        /// The ID is taken as given. Name and instructions stay empty strings until set, and both
        /// task lists start empty.
        /// </summary>
        public AppServer(string _serverID)
        {
            loFileStructure = new ZPFileStructure();
            ltServerID = _serverID;
            loServerTasks = new AppServerTasksList();
            loConfigFilesTasks = new ConfigFileTasksList();
        }

        public void Dispose()
        {
            disposeMe(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose passes true. The flag is set even when _disposing is false, so any later call
        /// does nothing, and after disposal Tasks and ConfigSettings return null.
        /// </summary>
        private void disposeMe(bool _disposing)
        {
            if (!lb_disposed)
            {
                if (_disposing)
                {
                    loServerTasks.Dispose();
                    loConfigFilesTasks.Dispose();
                    
                    // With the references nulled, CountTaskByType returns 0 through its catch, and
                    // ExecuteServerTasks returns false with the resulting NullReferenceException
                    // in its out parameter.
                    loServerTasks = null;
                    loConfigFilesTasks = null;
                    loFileStructure = null;
                }
            }
            lb_disposed = true;
        }
        #endregion

        #region "Public Properties..."

        /// <summary>
        /// Fixed to AppServer, so code holding a Server_Abstract can tell this kind apart;
        /// AppServers.DataSource uses the same enum value to pick which rows become servers.
        /// </summary>
        public override ServerType ServerType
        {
            get
            {
                return ServerType.AppServer;
            }
        }

        public override string ServerID
        {
            get
            {
                return ltServerID;
            }
            set
            {
                ltServerID = value;
            }
        }

        public override string ServerName
        {
            get
            {
                return ltServerName;
            }
            set
            {
                ltServerName = value;
            }
        }

        public override string UserInstructions
        {
            get
            {
                return ltUserInstructions;
            }
            set
            {
                ltUserInstructions = value;
            }
        }

        public override ZPFileStructure FileStructure
        {
            get
            {
                return loFileStructure;
            }
            set
            {
                loFileStructure = value;
            }
        }

        /// <summary>
        /// The setter only swaps the reference; disposing the previous list is left to whoever
        /// still holds it.
        /// </summary>
        public AppServerTasksList Tasks
        {
            get
            {
                return loServerTasks;
            }
            set
            {
                loServerTasks = value;
            }
        }

        public override ConfigFileTasksList ConfigSettings
        {
            get
            {
                return loConfigFilesTasks;
            }
            set
            {
                loConfigFilesTasks = value;
            }
        }

        #endregion

        #region "Public subs and functions..."
        /// <summary>
        /// Counts tasks whose TaskTypeIdentifier equals _taskType. With _countDisabledTasks true,
        /// every matching task counts; with false, only those whose ExcludeItemExecution is false
        /// count. Example: three tasks of type 1 with one excluded give 3 and 2 respectively. Any
        /// exception, such as a value that is not a ServerTask_Abstract, yields 0 rather than a
        /// partial count.
        /// </summary>
        public override int CountTaskByType(int _taskType, bool _countDisabledTasks)
        {
            int lnResult = 0;
            ServerTask_Abstract loServerTask = null;

            try
            {
                foreach (string lsKey in Tasks.innerList.Keys)
                {
                    loServerTask = (ServerTask_Abstract)Tasks.innerList[lsKey];

                    if (_countDisabledTasks && loServerTask.TaskTypeIdentifier == _taskType)
                    {
                        lnResult++;
                    }
                    else
                    {
                        if ((!_countDisabledTasks) && (!loServerTask.ExcludeItemExecution) && (loServerTask.TaskTypeIdentifier == _taskType))
                        {
                            lnResult++;
                        }
                    }
                }
                return lnResult;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns true only when every executed task reports success and nothing throws here.
        /// _data is handed unchanged to each task. If _data carries the optional logging flag, that
        /// value must be a bool, otherwise the cast throws and the method returns false before any
        /// task runs. _exception receives the first exception a task reports, or the one caught
        /// here.
        /// </summary>
        public override bool ExecuteServerTasks(Hashtable _data, out Exception _exception)
        {
            Exception loException = null;
            bool lbResult = true;
            ServerTask_Abstract loServerTask = null;
            int lnMaxExecutionOrder = 0;
            _exception = null;
            bool lbLoggingEnabled = false;
            
            try
            {

                if (_data != null && _data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                {
                    lbLoggingEnabled = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];
                }
                //get Max Execution Order
                foreach (string lsKey in Tasks.innerList.Keys)
                {
                    loServerTask = (ServerTask_Abstract)Tasks.innerList[lsKey];

                    // Orders at or below zero never raise the maximum, and the loop below starts
                    // at 1, so such tasks are never executed. An empty list leaves the maximum at
                    // 0 and nothing runs.
                    if (loServerTask.ExecutionOrder > lnMaxExecutionOrder)
                    {
                        lnMaxExecutionOrder = loServerTask.ExecutionOrder;
                    }
                }

                //execute all server tasks in sequence of execution order
                for (int lnExecutionOrder = 1; lnExecutionOrder <= lnMaxExecutionOrder; lnExecutionOrder++)
                {
                    // Reset for each order, so an order that no task carries leaves loServerTask
                    // null and is skipped. With orders 1 and 3, for example, order 2 simply
                    // passes.
                    loServerTask = null;

                    foreach (string lsKey in Tasks.innerList.Keys)
                    {
                        loServerTask = (ServerTask_Abstract)Tasks.innerList[lsKey];

                        // The search stops at the first task with this order in Hashtable
                        // enumeration order, so when two tasks share an order only one of them
                        // runs.
                        if (loServerTask.ExecutionOrder == lnExecutionOrder)
                        {
                            break;
                        }
                        else
                        {
                            loServerTask = null;
                        }
                    }

                    if (loServerTask != null)
                    {
                        // Excluded tasks are passed over without logging and do not affect the
                        // result.
                        if (!loServerTask.ExcludeItemExecution)
                        {
                            loException = null;

                            // A failure marks the overall result false but does not stop the loop,
                            // so tasks with later orders still run.
                            if (!loServerTask.Execute(_data, out loException))
                            {
                                lbResult = false;

                                if (lbLoggingEnabled && loException != null)
                                {
                                    ZHelperRoutines.LogException(new Exception("Task execution failed: " + loServerTask.TaskDescription + Environment.NewLine + "Error: " + loException.Message + Environment.NewLine + "Stack trace: " + ZHelperRoutines.NullObjToString(loException.StackTrace)));
                                }
                                else if (lbLoggingEnabled && loException == null)
                                {
                                    ZHelperRoutines.LogException(new Exception("Task execution failed: " + loServerTask.TaskDescription));
                                }

                                // Only the first reported exception is kept; later failures are
                                // still logged when logging is on, but they do not replace it.
                                if (_exception == null && loException != null)
                                {
                                    _exception = loException;
                                }
                                
                            }
                            else
                            {
                                if (lbLoggingEnabled)
                                {
                                    ZHelperRoutines.LogTrace("Task execution completed: " + loServerTask.TaskDescription);
                                }
                            }
                        }

                    }

                }


            }
            catch (Exception ex)
            {
                // Reached for errors outside the tasks' own reporting, such as a bad cast or a
                // null task list. Any exception already stored from a task is overwritten here.
                _exception = ex;
                lbResult = false;
            }
            finally
            {
                loServerTask = null;
                loException = null;
            }

            return lbResult;
        }
        #endregion
    }
}
