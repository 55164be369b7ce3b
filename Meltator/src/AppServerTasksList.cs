using System;
using System.Collections.Generic;
using System.Resources;
using System.Collections;
using System.Windows.Forms;

namespace Meltator
{
    /// <summary>
    /// Holds server tasks keyed by task ID. Each value is a task object; NewTaskExecutionOrder
    /// casts every value to ServerTask_Abstract.
    /// </summary>
    public class AppServerTasksList : IDisposable
    {

        #region ' Fields, Constructor & Destructors'

        private Hashtable loList;
        private Boolean lb_disposed;

        /// <summary>
        /// Implements class constructor
        /// </summary>
        public AppServerTasksList()
        {
            loList = new Hashtable();
        }

        // Implement IDisposable
        public void Dispose()
        {
            // Dispose drops the inner table, so any later call on this list fails on the null
            // table.
            this.disposeMe(true);
            GC.SuppressFinalize(this);
        }

        // Releases the resources held by this list.
        private void disposeMe(bool _disposing)
        {
            // Re-entry not allowed, get outta here
            try
            {
                // Repeated Dispose calls do nothing after the first, because the flag stays set.
                if (lb_disposed == false)
                {
                    if (_disposing)
                    {
                        // Free resources held by this object.
                        loList = null;
                    }
                }
                lb_disposed = true;
            }
            catch
            {
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Provides functionality to get the Server Task List
        /// </summary>
        public Hashtable innerList
        {
            get
            {
                return loList;
            }
        }
       
        #endregion


        #region Methods

        /// <summary>
        /// Implements methods to populate the Server Task List
        /// </summary>
        /// <param name="_taskType">Server Tasks</param>
        /// <returns></returns>
        public object Add(AppServerTasks _taskType)
        {
            object loServerTask = null;
            // A fresh GUID becomes both the task's ID and its table key, so new tasks never
            // collide with existing keys.
            String lcTaskID = Guid.NewGuid().ToString();

            // Only ScriptExecution is handled. Any other task type adds nothing and returns null.
            switch (_taskType)
            {
                case AppServerTasks.ScriptExecution:
                    loServerTask = new  ServerTask_ScriptExecution(lcTaskID);               
                    loList.Add(lcTaskID, loServerTask);                
                    break;
            }

            return loServerTask;

        }

        /// <summary>
        /// Rebuilds a stored task from its data row under the row's own TaskID. Hashtable.Add
        /// throws if that ID is already in the list.
        /// </summary>
        public void Add(SolutionData.ServerTaskRow _dataRow)
        {
            ServerTask_ScriptExecution lodata=null;

            // Rows of any other task type are skipped without notice.
            if (_dataRow.TaskType == (int)AppServerTasks.ScriptExecution)
            {
                lodata = new ServerTask_ScriptExecution(_dataRow.TaskID);
                lodata.ExecutionOrder = _dataRow.ExecutionOrder;
                lodata.ScriptID = _dataRow.ScriptID;
                lodata.ScriptingEngine = _dataRow.ScriptingEngine;
                lodata.ScriptFilePath = _dataRow.ScriptFilePath;
                lodata.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
                // NoWait is the inverse of the row's ValidateResponse. Validating the response
                // means waiting for the task.
                lodata.NoWait = (_dataRow.ValidateResponse ? false : true);
                lodata.ScriptArguments = _dataRow.MiscData;
                lodata.ScriptText = _dataRow.CommandText;
                lodata.Timeout = _dataRow.RequestTimeout;
                loList.Add(_dataRow.TaskID, lodata);
            }
            lodata = null;
        }

        /// <summary>
        /// This method is used to remove the elements from the hashtable
        /// </summary>
        /// <param name="_taskID"></param>
        public void Remove(String _taskID)
        {
            try
            {
                // A null or empty ID is ignored rather than passed to the table.
                if (ZHelperRoutines.NullObjToString(_taskID).Length > 0)
                {
                    loList.Remove(_taskID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the element of the hashtable with the given task ID
        /// </summary>
        /// <param name="_taskID"></param>        
        public object Item(String _taskID)
        {
            object loResult=null;
            foreach (String lcKey in loList.Keys)
            {
                // A null ID is converted to a string before comparing, so it never throws. The
                // scan stops at the first match. It returns null when no key matches.
                if (ZHelperRoutines.NullObjToString(_taskID) == lcKey)
                {
                    loResult = loList[lcKey];
                    break;
                }
            }
            return loResult;
        }

        /// <summary>
        /// Removes all elements from the list of Tasks
        /// </summary>
        public void Clear()
        {
            loList.Clear();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the Count of the Request List
        /// </summary>
        public int Count
        {
            get
            {
                return loList.Count;
            }
        }

        /// <summary>
        /// Returns the next free task execution order
        /// </summary>
        public int NewTaskExecutionOrder
        {
            get
            {
                ServerTask_Abstract loTaskAbstract = null;
                int lnExecutionOrder = 0;
                try
                {
                    lnExecutionOrder = 0;
                    foreach (String lcTaskID in this.innerList.Keys)
                    {
                        loTaskAbstract = (ServerTask_Abstract)(this.innerList[lcTaskID]);
                        if (loTaskAbstract.ExecutionOrder > lnExecutionOrder)
                        {
                            lnExecutionOrder = loTaskAbstract.ExecutionOrder;
                        }
                    }
                    lnExecutionOrder = lnExecutionOrder + 1;
                    return lnExecutionOrder;
                }
                catch (Exception)
                {
                    return 0;
                }
                finally
                {

                    loTaskAbstract = null;
                }
            }
        }
        #endregion
    }
}
