/*
 * Holds the settings of one SQL command task and runs that command through a SQL helper passed in
 * by the caller. The settings are the task and command identifiers, the SQL text, an
 * execution-order number, failure and success-criteria flags, and a parse-first flag. Attributes
 * control how properties appear in a property grid: Browsable(false) hides most base-class
 * overrides and all success-criteria settings, leaving CommandID, SQLCommandText and
 * ParseSQLBeforeExecution editable. The caller builds the task with a task ID, fills in the
 * command properties, then calls Execute with a hashtable holding the helper and an optional
 * parse-only flag. Execute returns whether the helper reported success and logs a trace line only
 * on success.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Win32;
using Microsoft.SqlServer.Management.Common;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

namespace Meltator
{
    public class ServerTask_SQLCommandExecution : ServerTask_Abstract
    {

        #region PRIVATE VARIABLES

        /// <summary>
        /// Grouping number returned by ExecutionOrder; defaults to 0 until the caller sets it.
        /// </summary>
        private int  lnExecutionOrder;

        /// <summary>
        /// Backing fields for the success-criteria and halt-on-failure properties; Execute in this
        /// class does not read them, so they only carry configuration.
        /// </summary>
        private bool lbValidateResponse;
        private int lnSuccessCriteria_ResultSetCount;
        private bool lbHaltFollowingSQLTasksOnFailure;
        private bool lbHaltAllFollowingTasksOnFailure;

        private bool lbExcludeItemExecution;

        /// <summary>
        /// Identifier strings start empty rather than null, so TaskDescription and the trace line
        /// in Execute get an empty string when nothing has been assigned.
        /// </summary>
        private string ltTaskID = "";
        private string ltCommandID = "";

        private string ltCommandText = "";

        private string ltSuccessCriteria_ValidateColName = "";
        private string ltSuccessCriteria_ValidateColValue = "";
        private bool _ParseSQLBeforeExecution;
        #endregion

        /// <summary>
        /// The task ID is fixed at construction through the TaskID setter; CommandID and
        /// SQLCommandText stay empty until set separately.
        /// </summary>
        public ServerTask_SQLCommandExecution(string _taskID)
        {
            this.TaskID = _taskID;
        }

        #region MUST IMPLEMENT
        [Category("Others")]
        [Browsable(false)]
        public override bool ExcludeItemExecution
        {
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }

        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// This setting is used to decide whether Task properties should be displayed in the INstallation Manager
        /// </summary>
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        [Browsable(false)]
        [Category("Others")]
        public override bool PropertiesViewCompatibleWithIM
        {
            get
            {

                // Always true for this task type, so its properties are always shown in the
                // Installation Manager.
                return( true );    
            }
        }
        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// Initial text that would be prefixed to the task description when it is displayed
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override string TaskTypePrefixForUIDisplay
        {
            get
            {
                return ("SQL Command Execution");
            }
        }
        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// Unique identifier for this task type. In this case, the value would return DBServerTasks.SQLCommandExecution
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override int TaskTypeIdentifier
        {
            get
            {
                try
                {
                    // Converts the enum member to its underlying integer, so tasks of this type
                    // report the same number each time.
                    return (Convert.ToInt32(DBServerTasks.SQLCommandExecution));
                }
                catch (Exception)
                {
                    // Falls back to 0 if the conversion throws, so callers never see an exception
                    // from this getter.
                    return (0);
                }
            }
        }
        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// Returns type of task for this class
        /// </summary>
        [Category("Others")]
        [Browsable(false)]
        public DBServerTasks TaskType
        {
            get
            {
                return (DBServerTasks.SQLCommandExecution);
            }
        }
        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// Unique identifier for the current task. Must be set by Installation Manager.
        /// </summary>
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
        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// Text description that uniquely defines current task. Must be useful to human.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        public override string TaskDescription
        {
            get
            {
                // The description is the CommandID, so a task with no CommandID set shows an empty
                // description after the type prefix.
                return (CommandID);
            }
        }
        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// Execution Order group for this task. Can be -1 to execute task individually. If two tasks have same order-number, they would be executed in group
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
        #endregion

        /// <summary>
        /// Unique identifier for current task. 
        /// </summary>
        [Category("SQL Command")]
        [Description("Task Identifier for the SQL command execution task")]
        public string CommandID
        {
            get
            {
                return(ltCommandID);
            }
            set
            {
                ltCommandID=value;
            }
        }

        /// <summary>
        /// Passed unchanged to the helper by Execute and written to the trace log; no trimming or
        /// checks happen here.
        /// </summary>
        [Description("SQL command/query text")]
        [Category("SQL Command")]
        public string SQLCommandText
        {
            get
            {
                return (ltCommandText);
            }
            set
            {
                ltCommandText = value;
            }
        }

        /// <summary>
        /// Stored only here; Execute decides between parsing and running from the hashtable's
        /// parsing-mode entry, not from this flag.
        /// </summary>
        [Description( "Validate SQL for correct syntax on start of installation. Actual installtion will be terminated if Parsing failed.")]
        [Category("SQL Command")]
        public bool ParseSQLBeforeExecution
        {
            get
            {
                return (_ParseSQLBeforeExecution);
            }
            set
            {
                _ParseSQLBeforeExecution = value;  
            }
        }

        #region Success Criteria

        #region MUST IMPLEMENT
        [Category("Success Criteria")]
        [Browsable(false)]
        [Description("Enable/disable flag to validate SQL results using LookupColumn and/or ResultSetCount property")]
        public bool ValidateResultset
        {
            get { return lbValidateResponse; }
            set { lbValidateResponse = value; }
        }
        #endregion

        #region MUST IMPLEMENT
        [Category("Success Criteria")]
        [Browsable(false)]
        [Description("The total no. of records expected in the resultset. If the actual resultset count is different then the task would be treated as failed. The resultset count will not be validated if entered value is 0")]
        public int ResultSetCount
        {
            // Per its description, 0 is meant to turn off the count check; the value is stored as
            // given, including negatives.
            get { return lnSuccessCriteria_ResultSetCount; }
            set { lnSuccessCriteria_ResultSetCount = value; }
        }
        #endregion

        #region MUST IMPLEMENT
        [Category("Success Criteria")]
        [Browsable(false)]
        [Description("Name of column in the result set that would be validated for expected value. The column data type should be NVARCHAR(max) type only. If Column name is not blank and the resultset does not contain the Column then the task would be treated as failed")]
        public string LookupColumn
        {
            get { return ltSuccessCriteria_ValidateColName; }
            set { ltSuccessCriteria_ValidateColName = value; }
        }
        #endregion

        #region MUST IMPLEMENT
        [Category("Success Criteria")]
        [Browsable(false)]
        [Description("Value expected in the LookupColumn. If any of record in the resultset will contain non-matching value then the task would be treated as failed. The value will be compared as a text and case-insensitive")]
        public string LookupColumnValue
        {
            get { return ltSuccessCriteria_ValidateColValue; }
            set { ltSuccessCriteria_ValidateColValue = value; }
        }
        #endregion

        #region MUST IMPLEMENT
        [Description("Terminate processing of all following SQL tasks if this task does not qualify success criteria.")]
        [Browsable(false)]
        [Category("Others")]
        public bool TerminateSQLTasksOnFailure
        {
            get { return lbHaltFollowingSQLTasksOnFailure; }
            set { lbHaltFollowingSQLTasksOnFailure = value; }
        }
        #endregion

        #region MUST IMPLEMENT
        [Description("Terminate processing of all following tasks if this task does not qualify success criteria.")]
        [Browsable(false)]
        [Category("Others")]
        public bool TerminateAllTasksOnFailure
        {
            get { return lbHaltAllFollowingTasksOnFailure; }
            set { lbHaltAllFollowingTasksOnFailure = value; }
        }
        #endregion

        #endregion

        #region MUST IMPLEMENT
        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            bool lbRetValue = true;
            try
            {
                MessageBox.Show("Implementation Pending: DBServer_ConfigStore.ServerTask_SQLCommandExecution.ValidateForInstallation()");
            }
            catch { lbRetValue = false; }

            return (lbRetValue);
        }
        #endregion

        #region MUST IMPLEMENT
        /// <summary>
        /// Executes SQLCommand
        /// </summary>
        /// <param name="_data">Parameters for the DB Helper</param>
        /// <param name="_exception">Exception if any</param>
        /// <returns>Returns TRUE/FALSE to indicate execution success/fail</returns>
        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            SQLHelperSMO loHelperSMO = null;
            bool lbParseOnly = false;
            bool lbSucceeded = true;
            int lnCmdResultCount = 0;
            _exception = null;

            try
            {
                // Without the helper entry there is nothing to run the command on, so the method
                // returns false and leaves _exception null. A caller that sees false with no
                // exception can tell this case apart from a failed command.
                if( ((_data == null)) || (!_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_SQLHelperInstanceRef)))
                {
                    return (false);
                }

                // The parsing-mode entry is optional, and a missing key means a normal run. If the
                // stored value is not a boolean, the cast throws, the catch below turns that into
                // a failure, and the exception is returned to the caller.
                if (_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode))
                {
                    lbParseOnly =(bool) _data[GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode];
                }

                // A value of the wrong type under this key throws an InvalidCastException, which
                // the catch turns into a false result with the exception passed back.
                loHelperSMO =  (SQLHelperSMO) _data[GlobalTypes.ZP_TaskExecutionDataElement_SQLHelperInstanceRef];

                if (lbParseOnly)
                {
                    // Parse-only mode uses the three-argument overload, which returns no record
                    // count, so lnCmdResultCount stays 0.
                    lbSucceeded = loHelperSMO.ExecuteCommand(SQLCommandText, out _exception, lbParseOnly);
                }
                else
                {
                    // A normal run uses the overload that also returns a count of affected
                    // records; the second argument is passed as false.
                    lbSucceeded = loHelperSMO.ExecuteCommand(SQLCommandText,false, out _exception, out lnCmdResultCount);
                }
                
                // Treated as a failure if the helper returns false or hands back an exception even
                // while reporting success. Returning here skips the trace log, so only successful
                // commands are logged.
                if (lbSucceeded == false || _exception!=null)
                {
                    return (false);
                }

                // The trace line has the command text and the record count. In parse-only mode the
                // count is always 0, for example "SELECT 1" followed by ": 0 records effected."
                ZHelperRoutines.LogTrace(SQLCommandText + System.Environment.NewLine + ": " + lnCmdResultCount + " records effected.");

            }
            catch (Exception e)
            {
                // Any exception from the cast or the helper is passed out through _exception
                // instead of being thrown, so the caller must check the return value and the out
                // parameter.
                _exception = e;
                lbSucceeded = false;
            }
            finally
            {
                // Clears only this local reference; the helper object is still held by the
                // caller's hashtable.
                loHelperSMO = null;
            }
            return (lbSucceeded);
        }

        #endregion
    }
}
