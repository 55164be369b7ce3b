/*
 * Holds a server's tasks in a Hashtable keyed by task ID string, building them either from an enum
 * value or from a stored ServerTaskRow. Only the script-execution task type is created by either
 * Add overload; other types produce nothing. NewTaskExecutionOrder scans the stored tasks to hand
 * out the next order number at the end of the sequence. After Dispose the inner table is null, so
 * the list must not be used afterwards.
 */
#region "Using .."

using System;
using System.Collections.Generic;

#endregion

namespace Meltator
{
    public class AppServerTasksList : IDisposable
    {
        #region "Variables.."

        /// <summary>
        /// Values are task objects that AppServer casts to ServerTask_Abstract, so only such
        /// objects belong here.
        /// </summary>
        private System.Collections.Hashtable loList;
       
        bool lb_disposed = false;


        #endregion

        #region "Constructor, Destructor and related functions"
        public AppServerTasksList()
        {
            loList = new System.Collections.Hashtable();
        }

        public void Dispose()
        {
            disposeMe(true);
            GC.SuppressFinalize(this);
        }

        private void disposeMe(bool _disposing)
        {
            try
            {
                if (!lb_disposed)
                {
                    if (_disposing)
                    {
                        loList = null;
                    }
                }
                lb_disposed = true;
            }
            catch { }
        }
        #endregion
        public System.Collections.Hashtable innerList
        {
            get
            {
                return loList;
            }
        }

        /// <summary>
        /// Generates a fresh GUID as the task ID. Returns the new task, or returns null without
        /// changing the list when _taskType is not ScriptExecution.
        /// </summary>
        public object Add(AppServerTasks _taskType)
        {
            object loTask = null;

            string lsTaskID = Guid.NewGuid().ToString();

            switch (_taskType)
            {
                case AppServerTasks.ScriptExecution: loTask = new ServerTask_ScriptExecution(lsTaskID);
                    loList.Add(lsTaskID, loTask);
                    break;

            }
            return loTask;
        }

        /// <summary>
        /// Rows of any type other than ScriptExecution are ignored. A TaskID already in the list
        /// makes Hashtable.Add throw ArgumentException, which is not caught here.
        /// </summary>
        public void Add(SolutionData.ServerTaskRow _dataRow)
        {
            ServerTask_ScriptExecution loTask = null;

            if (_dataRow.TaskType == (int)AppServerTasks.ScriptExecution)
            {
                loTask = new ServerTask_ScriptExecution(_dataRow.TaskID);

                loTask.ExecutionOrder = _dataRow.ExecutionOrder;

                loTask.ScriptID = _dataRow.ScriptID;

                loTask.ScriptingEngine = _dataRow.ScriptingEngine;

                loTask.ScriptFilePath = _dataRow.ScriptFilePath;

                loTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;

  
                // NoWait is the inverse of ValidateResponse: a row that asks for its response to
                // be validated produces a task that waits.
                loTask.NoWait = (_dataRow.ValidateResponse) ? (false):(true);
                
                // Column names differ from the task's own names: MiscData carries the script
                // arguments and CommandText carries the script body.
                loTask.ScriptArguments = _dataRow.MiscData;

                loTask.ScriptText = _dataRow.CommandText;
                
                loTask.Timeout = _dataRow.RequestTimeout;

                loList.Add(_dataRow.TaskID, loTask);
            }
            loTask = null;
           
        }

        public void Remove(string _taskID)
        {
            try
            {
                // IDs that convert to an empty string are ignored. Removing an ID that is not in
                // the table changes nothing, and any exception is swallowed.
                if (ZHelperRoutines.NullObjToString(_taskID).Length > 0)
                {
                    loList.Remove(_taskID);
                }
            }
            catch { }
        }


        /// <summary>
        /// Linear scan that compares the converted ID with each key. It returns null when nothing
        /// matches, and callers must cast the result themselves.
        /// </summary>
        public object Item(string _taskID)
        {
            object loWebAppTask = null;

            foreach (string lsKey in loList.Keys)
            {
                if (ZHelperRoutines.NullObjToString(_taskID) == lsKey)
                {
                    loWebAppTask = loList[lsKey];
                    break;
                }
            }
            return loWebAppTask;
        }

        public void Clear()
        {
            loList.Clear();
        }

        public int Count
        {
            get
            {
                return loList.Count;
            }
        }

        /// <summary>
        /// One above the highest order present, so a new task lands after all the others: orders 1,
        /// 2 and 5 give 6, and an empty list gives 1. Returns 0 if a value cannot be cast or the
        /// table is null.
        /// </summary>
        public int NewTaskExecutionOrder
        {
            get
            {
                ServerTask_Abstract loWebAppTask = null;
                int lnHighestExecutionOrder = 0;
                try
                {
                    lnHighestExecutionOrder = 0;

                    foreach (string lsKey in innerList.Keys)
                    {
                        loWebAppTask = (ServerTask_Abstract)innerList[lsKey];

                        if (loWebAppTask.ExecutionOrder > lnHighestExecutionOrder)
                        {
                            lnHighestExecutionOrder = loWebAppTask.ExecutionOrder;
                        }
                    }

                    lnHighestExecutionOrder = lnHighestExecutionOrder + 1;

                    return lnHighestExecutionOrder;
                }
                catch (Exception)
                {
                    return 0;
                }
                finally
                {
                    loWebAppTask = null;
                }
            }
        }
    }
}
