/*
 * Represents one SQL command step for a database server, with editable settings exposed through
 * component-model attributes for a property grid and an Execute method that runs the command text.
 * Execute takes everything it needs from the shared Hashtable passed in. That is a SQLHelperSMO
 * instance under the helper key, plus an optional bool flag that chooses between the helper's
 * script overload and its plain-command overload. A missing helper, a false result or any reported
 * exception makes Execute return false, with the cause in the out parameter when one exists.
 * Successes are written to the trace log together with the affected record count.
 */
#region "Using .."

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
#endregion

namespace Meltator
{
    public class ServerTask_SQLCommandExecution : ServerTask_Abstract
    {

        #region "Variables..."
        private string ltTaskID = "";
        private int lnExecutionOrder = 0;
        private string ltCommandID = "";
        private string ltCommandText = "";
        private bool lbValidateResponse = false;
        private int lnSuccessCriteria_ResultSetCount = 0;
        private string ltSuccessCriteria_ValidateColName = "";
        private string ltSuccessCriteria_ValidateColValue = "";
        private bool lbHaltFollowingSQLTasksOnFailure = false;
        private bool lbHaltAllFollowingTasksOnFailure = false;
        private bool lbExcludeItemExecution = false;
        private bool _ParseSQLBeforeExecution = false;

        #endregion

        #region "Constructor, Destructor and related functions"
        public ServerTask_SQLCommandExecution(string _taskID)
        {
            TaskID = _taskID;
        }
        #endregion

        #region "Public Properties..."


        /// <summary>
        /// Browsable(false) hides this from a PropertyGrid. AppServer's ExecuteServerTasks and
        /// CountTaskByType read the same base property to skip the task or leave it out of the
        /// count.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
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

        /// <summary>
        /// Always true for this task type; the attribute text describes how the flag is meant to be
        /// used.
        /// </summary>
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        [Category("Others")]
        [Browsable(false)]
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
                return "SQL Command Execution";
            }
        }

        /// <summary>
        /// Numeric form of the enum value, which callers such as CountTaskByType compare with a
        /// task-type number. The catch returns 0 if the conversion throws.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override int TaskTypeIdentifier
        {
            get
            {
                try
                {
                    return Convert.ToInt32(DBServerTasks.SQLCommandExecution);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Typed enum counterpart of TaskTypeIdentifier, returning the same task type without
        /// conversion.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public DBServerTasks TaskType
        {
            get
            {
                return DBServerTasks.SQLCommandExecution;
            }
        }


        [Browsable(false)]
        [Category("Others")]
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


        /// <summary>
        /// The command ID doubles as the description, so it is the text that appears in task
        /// success and failure log lines.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override string TaskDescription
        {
            get
            {
                return CommandID;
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

        /// <summary>
        /// Properties without Browsable(false), such as this one, SQLCommandText and
        /// ParseSQLBeforeExecution, appear in a PropertyGrid under their Category, with their
        /// Description as help text.
        /// </summary>
        [Description("Task Identifier for the SQL command execution task")]
        [Category("SQL Command")]
        public string CommandID
        {
            get
            {
                return ltCommandID;
            }
            set
            {
                ltCommandID = value;
            }
        }

        /// <summary>
        /// Passed unchanged to the SQL helper in Execute and repeated in the trace log on success.
        /// </summary>
        [Description("SQL command/query text")]
        [Category("SQL Command")]
        public string SQLCommandText
        {
            get
            {
                return ltCommandText;
            }
            set
            {
                ltCommandText = value;
            }
        }

        [Description("Validate SQL for correct syntax on start of installation. Actual installtion will be terminated if Parsing failed.")]
        [Category("SQL Command")]
        public bool ParseSQLBeforeExecution
        {
            get
            {
                return _ParseSQLBeforeExecution;
            }
            set
            {
                _ParseSQLBeforeExecution = value;
            }
        }

        [Description("Enable/disable flag to validate SQL results using LookupColumn and/or ResultSetCount property")]
        [Category("Success Criteria")]
        [Browsable(false)]
        public bool ValidateResultset
        {
            get
            {
                return lbValidateResponse;
            }
            set
            {
                lbValidateResponse = value;
            }
        }

        [Browsable(false)]
        [Category("Success Criteria")]
        [Description("The total no. of records expected in the resultset. If the actual resultset count is different then the task would be treated as failed. The resultset count will not be validated if entered value is 0")]
        public int ResultSetCount
        {
            get
            {
                return lnSuccessCriteria_ResultSetCount;
            }
            set
            {
                lnSuccessCriteria_ResultSetCount = value;
            }
        }

        [Browsable(false)]
        [Description("Name of column in the result set that would be validated for expected value. The column data type should be NVARCHAR(max) type only. If Column name is not blank and the resultset does not contain the Column then the task would be treated as failed")]
        [Category("Success Criteria")]
        public string LookupColumn
        {
            get
            {
                return ltSuccessCriteria_ValidateColName;
            }
            set
            {
                ltSuccessCriteria_ValidateColName = value;
            }
        }

        [Browsable(false)]
        [Category("Success Criteria")]
        [Description("Value expected in the LookupColumn. If any of record in the resultset will contain non-matching value then the task would be treated as failed. The value will be compared as a text and case-insensitive")]
        public string LookupColumnValue
        {
            get
            {
                return ltSuccessCriteria_ValidateColValue;
            }
            set
            {
                ltSuccessCriteria_ValidateColValue = value;
            }
        }

        [Browsable(false)]
        [Description("Terminate processing of all following SQL tasks if this task does not qualify success criteria.")]
        [Category("Others")]
        public bool TerminateSQLTasksOnFailure
        {
            get
            {
                return lbHaltFollowingSQLTasksOnFailure;
            }
            set
            {
                lbHaltFollowingSQLTasksOnFailure = value;
            }
        }

        [Browsable(false)]
        [Category("Others")]
        [Description("Terminate processing of all following tasks if this task does not qualify success criteria.")]
        public bool TerminateAllTasksOnFailure
        {
            get
            {
                return lbHaltAllFollowingTasksOnFailure;
            }
            set
            {
                lbHaltAllFollowingTasksOnFailure = value;
            }
        }

        #endregion

        #region "Public subs and functions..."
        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            bool lbResult = true;
            try
            {
                MessageBox.Show(@"Implementation Pending: DBServer_ConfigStore.ServerTask_SQLCommandExecution.ValidateForInstallation()");
            }
            catch
            {
                lbResult = false;
            }
            return lbResult;
        }

        /// <summary>
        /// Needs the SQLHelperSMO stored under the helper key of _data. Without it, or with null
        /// _data, the method returns false and leaves _exception null, so callers cannot rely on an
        /// exception to explain every failure.
        /// </summary>
        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            
            SQLHelperSMO loSQLHelper = null;
            bool lbExecuteSQLScript = false;
            bool lbResult = true;
            int lnRecordAffectedCount = 0;
            _exception = null;
            
            try
            {
                if (_data != null && _data.ContainsKey(ZGlobals.DataKeyConstants.DB_SERVER_SQL_HELPER_KEY))
                {
                    // The script flag is optional and defaults to false. When present it must be a
                    // bool, otherwise the cast throws and is reported through _exception.
                    if (_data.ContainsKey(ZGlobals.DataKeyConstants.DB_SERVER_SQL_SCRIPT_EXE_FLAG_KEY))
                    {
                        lbExecuteSQLScript = (bool)_data[ZGlobals.DataKeyConstants.DB_SERVER_SQL_SCRIPT_EXE_FLAG_KEY];
                    }

                    loSQLHelper = (SQLHelperSMO)_data[ZGlobals.DataKeyConstants.DB_SERVER_SQL_HELPER_KEY];

                    // The flag chooses the overload. True uses the overload that receives the flag
                    // itself and reports no record count; false uses the one that also returns the
                    // number of records affected.
                    if (lbExecuteSQLScript)
                    {
                        lbResult = loSQLHelper.ExecuteCommand(SQLCommandText, out _exception, lbExecuteSQLScript);
                    }
                    else
                    {
                        lbResult = loSQLHelper.ExecuteCommand(SQLCommandText, false, out _exception, out lnRecordAffectedCount);
                    }
                    

                    // A helper that returns true but sets an exception is still treated as a
                    // failure. The early return skips the trace log, but the finally block still
                    // runs.
                    if (!lbResult||_exception != null)
                    {
                        return false;
                    }
                    else
                    {
                        // In script mode lnRecordAffectedCount stays 0, so the log reads 0 records
                        // for every script run.
                        ZHelperRoutines.LogTrace(SQLCommandText + Environment.NewLine + ": " + lnRecordAffectedCount.ToString() + " records effected.");
                    }
                }
                else
                {
                    return false;
                }

                
            }
            catch (Exception ex)
            {
                // Covers failures such as an object of the wrong type under the helper key or an
                // exception thrown by the helper itself.
                _exception = ex;
                lbResult = false;
            }
            finally
            {
                loSQLHelper = null;
            }

            return lbResult;
        }

        #endregion
    }
}
