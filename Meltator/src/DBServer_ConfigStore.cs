/*
 * Supplies property-grid dropdown converters and the in-memory model of database servers and their
 * tasks, and runs those tasks against SQL Server. DBServers is a Hashtable of DBServer objects
 * keyed by ServerID, filled from SolutionData server rows. Each DBServer owns a DBServerTasksList
 * keyed by TaskID. ExecuteServerTasks and ParseServerTasks open one SQLHelperSMO connection, put
 * it into the shared _data Hashtable, and run tasks by ascending ExecutionOrder. Each task reads
 * the helper, the temp folder path and the parse-mode flag back out of that Hashtable.
 * ServerTask_SQLScriptExecution is the SQL script task: it checks its file path when the path is
 * set, and runs a script file named after its TaskID.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.SqlServer.Management.Smo;

namespace Meltator
{
	/// <summary>
	/// Provides UI Types Converter for IIS Application Protection Levels
	/// </summary>
	public class IISAppProtectionLevels : StringConverter 
	{
		/// <summary>
		/// Returning true makes the property grid offer a dropdown, filled from GetStandardValues
		/// below.
		/// </summary>
		public override bool GetStandardValuesSupported
			(ITypeDescriptorContext context)
		{
			// Return true to indicate that dropdown list values are exclusive and not expandable
			return true;
		}

		/// <summary>
		/// Gives the three protection level names in the fixed order Low, Medium, High.
		/// </summary>
		public override global::System.ComponentModel.TypeConverter.StandardValuesCollection
			GetStandardValues(ITypeDescriptorContext context)
		{
			// Return the protection levels as the drop down list values
			return new TypeConverter.StandardValuesCollection
				(new string[] {
								"Low",
								"Medium",
								"High" });
		}
	}

	/// <summary>
	/// Provides custom type converter for IIS App pool instance
	/// </summary>
	public class IISAppPoolIdentity : StringConverter 
	{
		/// <summary>
		/// Display texts for the three app pool identities; these are the strings the dropdown
		/// offers.
		/// </summary>
		public const string Id_NService_Text = "Network Service";
		public const string Id_LService_Text = "Local Service";
		public const string Id_LSystem_Text = "Local System";
		/// <summary>
		/// Numeric counterparts of the three identity texts; the dropdown below lists only the
		/// texts.
		/// </summary>
		public const int Id_NService_PValue = 2;
		public const int Id_LService_PValue = 1;
		public const int Id_LSystem_PValue = 0;

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Return true to indicate that dropdown list values are exclusive and not expandable
			return true;
		}

        /// <summary>
        /// The empty string comes first, so a blank identity can be chosen alongside the three
        /// named identities.
        /// </summary>
        public override global::System.ComponentModel.TypeConverter.StandardValuesCollection 
            GetStandardValues(ITypeDescriptorContext context)
		{
			// Return the identities as the drop down list values
			return new TypeConverter.StandardValuesCollection
				(new string[] { 
                                "", 
                                Id_NService_Text, 
                                Id_LService_Text,
                                Id_LSystem_Text });
		}
	}

	/// <summary>
	/// Provides custom type converter for server task command behaviors
	/// </summary>
	public class ServerTasks_CommandBehavior : StringConverter 
	{
		/// <summary>
		/// Six behavior texts are defined, but the dropdown below lists only the first three.
		/// </summary>
		public const string ZP_ServerTasks_CommandBehavior_CreateOrUpdate = "Create if not exists else update settings";
		public const string ZP_ServerTasks_CommandBehavior_Create = "Create if not exists";
		public const string ZP_ServerTasks_CommandBehavior_Update = "Update if exists";
        public const string ZP_ServerTasks_CommandBehavior_Delete = "Delete if exists";
        public const string ZP_ServerTasks_CommandBehavior_MustNotPreExists = "Condition: Raise error if pre exists";
        public const string ZP_ServerTasks_CommandBehavior_MustPreExists = "Condition: Raise error if not pre exists";

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Return true to indicate that dropdown list values are exclusive and not expandable
			return true;
		}

        /// <summary>
        /// Only create-or-update, create and update are offered; the delete text and the two
        /// Condition texts are not in this list.
        /// </summary>
        public override global::System.ComponentModel.TypeConverter.StandardValuesCollection 
            GetStandardValues(ITypeDescriptorContext context)
		{
			// Return the command behaviors as the drop down list values
            return new TypeConverter.StandardValuesCollection(new string[] { 
                                ZP_ServerTasks_CommandBehavior_CreateOrUpdate,
                                ZP_ServerTasks_CommandBehavior_Create,
                                ZP_ServerTasks_CommandBehavior_Update });
		}
	}

	/// <summary>
	/// Collection cum container class for DB servers
	/// </summary>
	public class DBServers : IDisposable
	{
		#region  Constructor, Destructor

		/// <summary>
		/// Starts with an empty table, so Count is 0 and Item returns null until servers are added.
		/// </summary>
		public DBServers()
		{
			loList = new Hashtable();
		}

		public void Dispose()
		{
			disposeMe(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes each contained server, then drops the table. An exception from any server's
		/// Dispose is swallowed and ends the loop early. The finally block still nulls the table
		/// and sets the disposed flag, so a second call does nothing, and Add, Count, Item or Clear
		/// afterwards meet a null table.
		/// </summary>
		private void disposeMe(bool _disposing)
		{
			DBServer loItem = null;
			try
			{
				if (!lb_disposed)
				{
					if (_disposing)
					{
						foreach (string key in loList.Keys)
						{
							loItem = (DBServer)loList[key];
							loItem.Dispose();
						}
        
					}
				}
			}
			catch
			{}
			finally
			{
				loItem = null;
				loList = null;
				lb_disposed = true;
			}
		}
        #endregion  Constructor, Destructor
	
		#region  Class Data Members

        /// <summary>
        /// Maps each ServerID string to its DBServer instance.
        /// </summary>
        private Hashtable loList;
        private bool lb_disposed;

		#endregion  Class Data Members

        #region  Class Properties

        /// <summary>
        /// Returns the live table itself, so callers that change it change this collection.
        /// </summary>
        public Hashtable innerList
        {
            get { return loList; }
        }

		#endregion  Class Properties

		#region Collection methods

		/// <summary>
		/// Add Server to System
		/// </summary>
		public void  Add(DBServer _server)
		{
			// A null server is ignored; a second server with an existing ServerID makes
			// Hashtable.Add throw, and that is not caught here.
			if (_server != null)
				loList.Add(_server.ServerID, _server);
		}

		/// <summary>
		/// Creates a server under a new GUID key and returns it by looking it up in the table
		/// again.
		/// </summary>
		public DBServer Add()
		{
			string newID = System.Guid.NewGuid().ToString();
			loList.Add(newID, new DBServer(newID));
			return (DBServer)loList[newID];
		}

		/// <summary>
		/// Remove Server from System
		/// </summary>
		public void  Remove(DBServer _server)
		{
			// A null server is ignored and any exception from the removal is swallowed.
			try
			{
				if (_server != null)
					loList.Remove(_server.ServerID);
			}
			catch
			{}
		}

		public void  Remove(string _serverID)
		{
			try
			{
				// Only a non-empty ID, after NullObjToString, is removed; a key not in the table
				// is simply not found.
				if (ZHelperRoutines.NullObjToString(_serverID).Length > 0)
					loList.Remove(_serverID);
			}
			catch
			{}
		}

		/// <summary>
		/// Scans the keys one by one and compares each with the converted ID; returns null when
		/// nothing matches.
		/// </summary>
		public DBServer  Item( string _serverID)
		{
			DBServer loDBServer = null;
			foreach (string key in loList.Keys)
			{
				if (ZHelperRoutines.NullObjToString(_serverID) == key)
				{
					loDBServer = (DBServer)loList[key];
					break;
				}
			}
			return loDBServer;
		}

		public void  Clear()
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
		#endregion Collection methods 

        #region  Data Bindings

        /// <summary>
        /// The getter always returns null; setting a table rebuilds this collection from its rows.
        /// </summary>
        public SolutionData.ServerDataTable DataSource
        {
            get
            {
                return null;
            }
            set
            {
                DBServer loDBServer = null;

                // Clearing first means the rows replace the existing servers rather than merging
                // with them; a null table throws after this clear.
                this.Clear();

                //Create DBServer class instance for each record in the datatable object
                foreach (SolutionData.ServerRow loServerRow in value.Rows)
                {
                    // Rows of other server types are skipped. Only the name, instructions and
                    // connection string are copied, so each new server starts with an empty task
                    // list.
                    if (loServerRow.ServerType == (int)ServerType.DBServer)
                    {
                        loDBServer = new DBServer(loServerRow.ServerID);
                        loDBServer.ServerName = loServerRow.ServerName;
                        loDBServer.UserInstructions = loServerRow.UserInstructions;
                        loDBServer.SQLConnectionString = loServerRow.SQLConnectionString;
                        this.Add(loDBServer);
                    }
                }
            }
        }
        #endregion  Data Bindings
	}

	/// <summary>
	/// An object of this class represents information for a physical Windows DB SQL Server 
	/// </summary>
	public class DBServer : Server_Abstract, IDisposable
	{
        #region Constructor / Destructor

        /// <summary>
        /// Every server starts with a new empty file structure and task list, so Tasks is not null
        /// until Dispose.
        /// </summary>
        public DBServer(string _serverID)
        {
            loFileStructure = new ZPFileStructure();
            ltServerID = _serverID;
            loServerTasks = new DBServerTasksList();
        }

        public void Dispose()
        {
            disposeMe(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Drops the file structure and task list references without calling Dispose on the task
        /// list. The flag is set even when _disposing is false.
        /// </summary>
        private void disposeMe(bool _disposing)
        {
            if (!lb_disposed)
            {
                if (_disposing)
                {
                    loFileStructure = null;
                    loServerTasks = null;
                }
            }
            lb_disposed = true;
        }
        #endregion Constructor / Destructor

         #region Class Data members

        private string ltServerID = "";
        private string ltServerName = "";
        private string ltUserInstructions = "";
        private ZPFileStructure loFileStructure;
        private DBServerTasksList loServerTasks;
        private bool lb_disposed;
        /// <summary>
        /// The same connection string is used by ExecuteServerTasks and ParseServerTasks to open
        /// their SQL connection.
        /// </summary>
        private string _SQLConnectionString = "";

        #endregion Class Data members

        #region Class Properties

        public override ServerType ServerType
        {
            get 
            {
                return ServerType.DBServer;
            }
        }

        public override string ServerID
        {
            get { return ltServerID; }
            set { ltServerID = value; }
        }

        public override string ServerName
        {
            get { return ltServerName; }
            set { ltServerName = value; }
        }

        public override string UserInstructions
        {
            get { return ltUserInstructions; }
            set { ltUserInstructions = value; }
        }

        public override ZPFileStructure FileStructure
        {
            get { return loFileStructure; }
            set { loFileStructure = value; }
        }

        public DBServerTasksList Tasks
        {
            get { return loServerTasks; }
            set { loServerTasks = value; }
        }
        
        public string SQLConnectionString
        {
            get { return _SQLConnectionString; }
            set { _SQLConnectionString = value; }
        }

        /// <summary>
        /// The getter always returns null and the setter discards its value.
        /// </summary>
        [Description("The ConfigSettings are not implemented for DB Server")]
        public override ConfigFileTasksList ConfigSettings
        {
            get { return null; }
            set{}
        }

        #endregion Class Properties

        #region Meltator methods

        /// <summary>
        /// Counts tasks whose type matches. When disabled tasks are not counted, tasks with
        /// ExcludeItemExecution set are skipped. Example: for types {5, 5 excluded, 7} and type 5,
        /// the result is 2 with _countDisabledTasks true and 1 with it false.
        /// </summary>
        public override int CountTaskByType(int _taskType, bool _countDisabledTasks)
        {
            int li_count = 0;
            ServerTask_Abstract loTask = null;

            try
            {
                foreach (string key in Tasks.innerList.Keys)
                {
                    loTask = (ServerTask_Abstract)Tasks.innerList[key];

                    if (_countDisabledTasks && loTask.TaskTypeIdentifier == _taskType)
                        li_count += 1;
                    else if (!_countDisabledTasks && (!loTask.ExcludeItemExecution) && loTask.TaskTypeIdentifier == _taskType)
                        li_count += 1;
                }
                return li_count;
            }
            catch (Exception)
            {
                // Any exception, such as a null task list after Dispose or an entry that isn't a
                // ServerTask_Abstract, gives 0.
                return 0;
            }
        }

        /// <summary>
        /// Returns the connection string with its password hidden, for use in messages
        /// </summary>
        private string SafeConnectionString()
        {
            try
            {
                // Parses the stored string, replaces a non-empty password with asterisks, and
                // rebuilds the string. An unparsable string gives an empty result.
                System.Data.SqlClient.SqlConnectionStringBuilder loBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(SQLConnectionString);
                if (loBuilder.Password.Length > 0)
                    loBuilder.Password = "*****";
                return loBuilder.ConnectionString;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Opens one SQL connection, shares it through _data, then runs enabled tasks in ascending
        /// ExecutionOrder and stops after the first failure. It returns true only when every task
        /// that ran succeeded. The first failing task's exception, if it has one, comes back
        /// through _exception.
        /// </summary>
        public override bool ExecuteServerTasks(Hashtable _data, out Exception _exception)
        {
            bool lb_success = true;
            bool lb_verbose = false;
            bool lb_parseSQL = false;
            string ls_ex = "";
            int li_order = 0;
            Exception loE = null;
            ServerTask_Abstract loTask = null;

            _exception = null;
            SQLHelperSMO loHelper;

            try
            {
                //Initialize variables
                if (_data != null && _data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                    lb_verbose = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];

                if (_data != null && _data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode))
                    lb_parseSQL = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode];

                //Open SQL Server connection and pass it to child objects
                loHelper = new SQLHelperSMO();
                _exception = loHelper.Connect(SQLConnectionString);
                // A failed connect is recognised by a returned exception, a missing Server object,
                // or a connection context that is not open.
                if (_exception != null || (loHelper.Server == null || !loHelper.Server.ConnectionContext.IsOpen))
                {
                    // The message uses the masked connection string. The Connect exception is
                    // logged only in verbose mode and is then replaced by this message. The return
                    // inside try still runs the finally block.
                    ls_ex = "Failed to open SQL Server connection using connection parameters: '" + SafeConnectionString() + "'.";
                    if (lb_verbose)
                        ZHelperRoutines.LogException(_exception);

                    _exception = new Exception(ls_ex);
                    return false;
                }

                // Tasks read the helper back from _data by this key. Hashtable.Add throws if the
                // key is already present or _data is null, and the catch below turns that into a
                // false return. Each call therefore needs a Hashtable that doesn't yet hold this
                // key.
                _data.Add(GlobalTypes.ZP_TaskExecutionDataElement_SQLHelperInstanceRef, loHelper);

                //Get the max execution order so that we can run a for loop to execute tasks in the right order
                foreach (string key in Tasks.innerList.Keys)
                {
                    // Finds the highest ExecutionOrder; tasks with order 0 or below never match
                    // the loop below and so never run.
                    loTask = (ServerTask_Abstract)Tasks.innerList[key];
                    if (loTask.ExecutionOrder > li_order)
                        li_order = loTask.ExecutionOrder;
                }

                lb_success = true;
                // Walks the order numbers 1 to the maximum and ends as soon as a task fails.
                // Example: for orders {1, 3, 3}, order 1 runs, order 2 finds nothing, then one
                // task with order 3 runs.
                for (int li_count = 1; (li_count <= li_order && lb_success != false); li_count++)
                {
                    loTask = null;

                    // Takes the first task with the current order in Hashtable enumeration order,
                    // so when two tasks share an order only one of them runs.
                    foreach (string key in Tasks.innerList.Keys)
                    {
                        loTask = (ServerTask_Abstract)Tasks.innerList[key];

                        if (loTask.ExecutionOrder == li_count)
                            break;
                        else
                            loTask = null;
                    }

                    // An excluded task, or a gap in the order numbers, is skipped without counting
                    // as a failure.
                    if (loTask != null && !loTask.ExcludeItemExecution)
                    {
                        loE = null;
                        if (!loTask.Execute(_data, out loE))
                        {
                            lb_success = false;
                            if (lb_verbose && loE != null)
                                ZHelperRoutines.LogException(new Exception("Task execution failed: " + loTask.TaskDescription + 
                                            Environment.NewLine + "Error: " + loE.Message + Environment.NewLine + "Stack trace: " + 
                                            ZHelperRoutines.NullObjToString(loE.StackTrace)));
                            else if (lb_verbose && loE == null)
                                ZHelperRoutines.LogException(new Exception("Task execution failed: " + loTask.TaskDescription));

                            // Keeps the first task exception. A task that fails without an
                            // exception leaves _exception null while the method still returns
                            // false.
                            if (_exception == null && loE != null)
                                _exception = loE;
                        }
                        else if (lb_verbose)
                            ZHelperRoutines.LogTrace("Task execution completed: " + loTask.TaskDescription);
                    }
                }
                //Dispose SQL helper object
                loHelper.Dispose();
            }
            catch (Exception _e)
            {
                // Any exception, including one thrown by a task's Execute, is returned through
                // _exception and makes the result false.
                _exception = _e;
                lb_success = false;
            }
            finally
            {
                loTask = null;
                loHelper = null;
                loE = null;
            }
            return lb_success;
        }

        /// <summary>
        /// Works like ExecuteServerTasks but only runs SQL command and SQL script tasks, and only
        /// when parse mode is set in _data. Because the same _data goes to each task, those tasks
        /// see the parse-mode flag and can check their SQL instead of running it. Successful parses
        /// are not traced.
        /// </summary>
        public bool ParseServerTasks(Hashtable _data, out Exception _exception)
        {
            bool lb_success = true;
            bool lb_verbose = false;
            bool lb_parseSQL = false;
            string ls_ex = "";
            int li_order = 0;
            Exception loE = null;
            ServerTask_Abstract loTask = null;

            _exception = null;
            SQLHelperSMO loHelper;

            try
            {
                //Initialize variables
                if (_data != null && _data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled))
                    lb_verbose = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_LoggingEnabled];

                if (_data != null && _data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode))
                    lb_parseSQL = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode];

                // Without parse mode nothing is checked, no connection is opened, and the result
                // is success.
                if (!lb_parseSQL)
                    return true;

                //Open SQL Server connection and pass it to child objects
                loHelper = new SQLHelperSMO();
                _exception = loHelper.Connect(SQLConnectionString);
                if (_exception != null || (loHelper.Server == null || !loHelper.Server.ConnectionContext.IsOpen))
                {
                    ls_ex = "Failed to open SQL Server connection using connection parameters: '" + SafeConnectionString() + "'.";
                    if (lb_verbose)
                        ZHelperRoutines.LogException(_exception);

                    _exception = new Exception(ls_ex);
                    return false;
                }

                // This adds the same key as ExecuteServerTasks, so parsing and then executing with
                // one Hashtable makes the second Add throw.
                _data.Add(GlobalTypes.ZP_TaskExecutionDataElement_SQLHelperInstanceRef, loHelper);

                //Get the max execution order so that we can run a for loop to parse tasks in the right order
                foreach (string key in Tasks.innerList.Keys)
                {
                    loTask = (ServerTask_Abstract)Tasks.innerList[key];
                    if (loTask.ExecutionOrder > li_order)
                        li_order = loTask.ExecutionOrder;
                }

                lb_success = true;
                for (int li_count = 1; (li_count <= li_order && lb_success != false); li_count++)
                {
                    loTask = null;

                    foreach (string key in Tasks.innerList.Keys)
                    {
                        loTask = (ServerTask_Abstract)Tasks.innerList[key];

                        if (loTask.ExecutionOrder == li_count)
                            break;
                        else
                            loTask = null;
                    }

                    // Excluded tasks and tasks with unmatched orders are skipped; among the rest,
                    // only the two SQL task types are run in parse mode.
                    if (loTask != null && !loTask.ExcludeItemExecution)
                    {
                        //Parse only the following item types
                        if (loTask.TaskTypeIdentifier == System.Convert.ToInt32(DBServerTasks.SQLCommandExecution) ||
                            loTask.TaskTypeIdentifier == System.Convert.ToInt32(DBServerTasks.SQLScriptExecution))
                        {
                            loE = null;
                            if (!loTask.Execute(_data, out loE))
                            {
                                lb_success = false;
                                if (lb_verbose && loE != null)
                                    ZHelperRoutines.LogException(new Exception("Task parsing failed: " + loTask.TaskDescription +
                                                Environment.NewLine + "Error: " + loE.Message + Environment.NewLine + "Stack trace: " +
                                                ZHelperRoutines.NullObjToString(loE.StackTrace)));
                                else if (lb_verbose && loE == null)
                                    ZHelperRoutines.LogException(new Exception("Task parsing failed: " + loTask.TaskDescription));

                                if (_exception == null && loE != null)
                                    _exception = loE;
                            }
                        }
                    }
                }
                //Dispose SQL helper object
                loHelper.Dispose();
            }
            catch (Exception _e)
            {
                _exception = _e;
                lb_success = false;
            }
            finally
            {
                loTask = null;
                loHelper = null;
                loE = null;
            }
            return lb_success;
        }

        #endregion Meltator methods
    }

	/// <summary>
	/// Collection cum container class for DB Server Tasks
	/// </summary>
	public class DBServerTasksList : IDisposable
	{
        #region Constructor / Destructor

        /// <summary>
        /// Starts with an empty table keyed by TaskID.
        /// </summary>
        public DBServerTasksList()
        {
			loList = new Hashtable();
        }

        public void Dispose()
        {
            disposeMe(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the table reference. Later calls to Add, Item, Count or Clear meet a null
        /// table, and NewTaskExecutionOrder returns 0.
        /// </summary>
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
            catch {}
        }
        #endregion Constructor / Destructor

        #region Class Data members

        private Hashtable loList;
        private bool lb_disposed;

        #endregion Class Data members

        #region Class Properties

        /// <summary>
        /// Returns the live table; DBServer iterates it directly to order and count tasks.
        /// </summary>
        public Hashtable innerList
        {
            get { return loList; }
        }

        /// <summary>
        /// Creates a task of the requested type under a new GUID key. Any other enum value adds
        /// nothing and returns null, so callers must check for null.
        /// </summary>
        public object Add(DBServerTasks _taskType)
        {
            object loNewTask = null;
            string taskID = System.Guid.NewGuid().ToString();

            switch (_taskType)
            {
                case DBServerTasks.WindowsScriptExecution:
                    loNewTask = new ServerTask_ScriptExecution(taskID);
                    loList.Add(taskID, loNewTask);
                    break;
                case DBServerTasks.SQLCommandExecution:
                    loNewTask = new ServerTask_SQLCommandExecution(taskID);
                    loList.Add(taskID, loNewTask);
                    break;
                case DBServerTasks.SQLScriptExecution:
                    loNewTask = new ServerTask_SQLScriptExecution(taskID);
                    loList.Add(taskID, loNewTask);
                    break;
               default:
                    break;
             }
            return loNewTask;
        }

        /// <summary>
        /// Rebuilds a stored task from its data row by TaskType, keeping the row's TaskID. An
        /// unknown type adds nothing, and a TaskID already in the table makes Hashtable.Add throw.
        /// </summary>
        public void Add(SolutionData.ServerTaskRow _dataRow)
        {
            ServerTask_SQLCommandExecution loSQLCommandTask = null;
            ServerTask_SQLScriptExecution loSQLScriptTask = null;
            ServerTask_ScriptExecution loScriptTask = null;

            // SQL command tasks also take the command text, the result-set success criteria and
            // the two halt-on-failure flags.
            if (_dataRow.TaskType == (int)DBServerTasks.SQLCommandExecution)
            {
                loSQLCommandTask = new ServerTask_SQLCommandExecution(_dataRow.TaskID);

                loSQLCommandTask.CommandID = _dataRow.CommandID;
                loSQLCommandTask.LookupColumn = _dataRow.SuccessCriteria_ValidateColName;
                loSQLCommandTask.LookupColumnValue = _dataRow.SuccessCriteria_ValidateColValue;
                loSQLCommandTask.ResultSetCount = _dataRow.SuccessCriteria_ResultSetCount;
                loSQLCommandTask.ExecutionOrder = _dataRow.ExecutionOrder;
                loSQLCommandTask.SQLCommandText = _dataRow.CommandText;
                loSQLCommandTask.TerminateAllTasksOnFailure = _dataRow.HaltAllFollowingTasksOnFailure;
                loSQLCommandTask.TerminateSQLTasksOnFailure = _dataRow.HaltFollowingSQLTasksOnFailure;
                loSQLCommandTask.ValidateResultset = _dataRow.ValidateResponse;
                loSQLCommandTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
                loSQLCommandTask.ParseSQLBeforeExecution = _dataRow.ParseBeforeExecution;
                loList.Add(_dataRow.TaskID, loSQLCommandTask);
            }
            else if (_dataRow.TaskType == (int)DBServerTasks.SQLScriptExecution)
            {
                // SQL script tasks take path, script ID, continue-on-error and parse flags;
                // setting ScriptFilePath here runs that property's file checks.
                loSQLScriptTask = new ServerTask_SQLScriptExecution(_dataRow.TaskID);

                loSQLScriptTask.ExecutionOrder = _dataRow.ExecutionOrder;
                loSQLScriptTask.ScriptFilePath = _dataRow.ScriptFilePath;
                loSQLScriptTask.ScriptID = _dataRow.ScriptID;
                loSQLScriptTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
                loSQLScriptTask.ContinueOnError = _dataRow.ContinueOnError;
                loSQLScriptTask.ParseSQLBeforeExecution = _dataRow.ParseBeforeExecution;
                loList.Add(_dataRow.TaskID, loSQLScriptTask);
            }
            else if (_dataRow.TaskType == (int)DBServerTasks.WindowsScriptExecution)
            {
                // Windows script tasks take no parse flag; the scripting engine is copied from the
                // row.
                loScriptTask = new ServerTask_ScriptExecution(_dataRow.TaskID);

                loScriptTask.ExecutionOrder = _dataRow.ExecutionOrder;
                loScriptTask.ScriptID = _dataRow.ScriptID;
                loScriptTask.ScriptingEngine = _dataRow.ScriptingEngine;
                loScriptTask.ScriptFilePath = _dataRow.ScriptFilePath;
                loScriptTask.ExcludeItemExecution = _dataRow.ExcludeItemExecution;
                loList.Add(_dataRow.TaskID, loScriptTask);
            }
            loSQLCommandTask = null;
            loSQLScriptTask = null;
            loScriptTask = null;
        }

        #endregion Class Properties

        #region Collection methods

        /// <summary>
        /// Only a non-empty ID, after NullObjToString, is removed, and exceptions are swallowed.
        /// </summary>
        public void Remove(string _taskID)
        {
            try
            {
                if (ZHelperRoutines.NullObjToString(_taskID).Length > 0)
                    loList.Remove(_taskID);
            }
            catch
            {}
        }

        /// <summary>
        /// Linear key scan that returns the stored task as object, or null when no key matches.
        /// </summary>
        public object Item(string _taskID)
        {
            object loTask = null;
            foreach (string key in loList.Keys)
            {
                if (ZHelperRoutines.NullObjToString(_taskID) == key)
                {
                    loTask = loList[key];
                    break;
                }
            }
            return loTask;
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

        #endregion Collection methods

        #region  Data Bindings

        /// <summary>
        /// Gives one more than the highest ExecutionOrder, so a new task runs last. Example: orders
        /// {1, 2, 5} give 6, and an empty list gives 1.
        /// </summary>
        public int NewTaskExecutionOrder
        {
            get
            {
                ServerTask_Abstract loTask = null;
                try
                {
                    int li_Count = 0;
                    foreach (string key in innerList.Keys)
                    {
                        loTask = (ServerTask_Abstract)innerList[key];

                        if (loTask.ExecutionOrder > li_Count)
                            li_Count = loTask.ExecutionOrder;
                    }
                    li_Count += 1;
                    return li_Count;
                }
                catch (Exception)
                {
                    // Any exception, such as a null table after Dispose or a non-task entry, gives
                    // 0.
                    return 0;
                }
                finally
                {
                    loTask = null;
                }
            }
        }
        #endregion  Data Bindings
	}

	/// <summary>
	/// Task type for executing a SQL script file on a DB server
	/// </summary>
	public class ServerTask_SQLScriptExecution : ServerTask_Abstract
	{
		
		/// <summary>
		/// A new task has ExecutionOrder 0 until it is set, and DBServer's ordered loops skip order
		/// 0.
		/// </summary>
		public ServerTask_SQLScriptExecution(string _taskID)
		{
			TaskID = _taskID;
		}
		
		#region ** Non-relevant properties from UserControl 

        private int	lnExecutionOrder;
		private bool lbExcludeItemExecution;

        [Browsable(false), Category("Others")]
        public override bool ExcludeItemExecution
        {
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }

        /// <summary>
        /// The getter always returns true.
        /// </summary>
        [Browsable(false)]
        [Category("Others")]
        [Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        public override bool PropertiesViewCompatibleWithIM
        {
            get { return true; }
        }

		[Browsable(false)]
		[Category("Others")]
		public override string TaskTypePrefixForUIDisplay
		{
			get { return "SQL Script Execution";}
		}

		/// <summary>
		/// The enum is converted to its int value so that it can be compared with the task type
		/// codes DBServer uses for counting and parsing.
		/// </summary>
		[Browsable(false)]
		[Category("Others")]
		public override int TaskTypeIdentifier
		{
			get 
			{
                try
                {
                    return System.Convert.ToInt32(DBServerTasks.SQLScriptExecution);
                }
                catch (Exception)
                {
                    return 0;
                }
			}
		}

		[Browsable(false)]
		[Category("Others")]
        public DBServerTasks TaskType
		{
			get { return DBServerTasks.SQLScriptExecution; }
		}

		private string ltTaskID = "";
		[Browsable(false)]
		[Category("Others")]
		public override string TaskID
		{
			get { return ltTaskID; }
			set { ltTaskID = value;}
		}

		/// <summary>
		/// The script ID serves as the description in DBServer's log messages.
		/// </summary>
		[Browsable(false)]
		[Category("Others")]
		public override string TaskDescription
		{
			get { return ScriptID;}
		}

		[Browsable(false)]
		[Category("Others")]
		public override int ExecutionOrder
		{
			get { return lnExecutionOrder;}
			set { lnExecutionOrder = value;}
		}
		#endregion

		#region  SQL Script Execution
  
        private string ltScriptID = "";
        [Category("SQL Script Execution")]
        [Description("Task Identifier for the SQL script execution task")]
        public string ScriptID
        {
            get { return ltScriptID; }
            set { ltScriptID = value; }
        }

        /// <summary>
        /// Stored for the property grid and copied from data rows; Execute below takes parse-only
        /// mode from _data, not from this property.
        /// </summary>
        private bool _ParseSQLBeforeExecution;
        [Category("SQL Script Execution")]
		[Description("Validate SQL Script for correct syntax on start of installation. Actual installtion will be terminated if Parsing failed.")]
        public bool ParseSQLBeforeExecution
        {
            get { return _ParseSQLBeforeExecution; }
            set { _ParseSQLBeforeExecution = value; }
        }

        /// <summary>
        /// Passed to ExecuteScript so that one failing statement does not have to end the script.
        /// </summary>
        bool _ContinueOnError;
        [Category("SQL Script Execution")]
        [Description("Continue Script Execution on error")]
        public bool ContinueOnError
        {
            get { return _ContinueOnError; }
            set { _ContinueOnError = value; }
        }

        private string ltScriptFilePath = "";
		[Editor(typeof(System.Windows.Forms.Design.FileNameEditor),typeof(System.Drawing.Design.UITypeEditor))] 
        [Category("SQL Script Execution")]
        [Description("Full path of the script file. \r\ne.g. C:\\My App\\DefaultScript.sql")]
        public string ScriptFilePath
        {
            get { return ltScriptFilePath; }
            // A blank path is stored as is. A path is refused with a message box when the file is
            // missing, or when the trimmed, lower-cased name doesn't end in ".sql". A refused path
            // leaves the previous value unchanged.
            set
            {
                try
                {
                    bool lbPathValid = true;
                    string ls_msg;
                    string ls_title;

                    // Clearing the path skips all checks; a null value throws here and is logged
                    // by the catch below without being stored.
                    if (value.Trim().Length == 0)
                    {
                        ltScriptFilePath = value;
                        return;
                    }

                    if (!System.IO.File.Exists(value))
                    {
                        lbPathValid = false;
                        ls_msg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_FileNotExists);
                        ls_title = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);
                        // The resource text's "$$$" placeholder is replaced with the path that was
                        // given.
                        System.Windows.Forms.MessageBox.Show(ls_msg.Replace("$$$", value), ls_title);
                    }
                    else if (!value.Trim().ToLower().EndsWith(".sql"))
                    {
                        ls_msg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_IncorrectFileExt_SQL);
                        ls_title = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);
                        System.Windows.Forms.MessageBox.Show(ls_msg.Replace("$$$", value), ls_title);
                        lbPathValid = false;
                    }

                    // Only a path that passed both checks is stored, and it is stored untrimmed.
                    if (lbPathValid)
                        ltScriptFilePath = value;
                }
                catch (Exception _e)
                {
                    ZHelperRoutines.LogError(this.ToString() + ".ScriptFilePath", _e);
                }
            }
        }

        public override bool ValidateForInstallation(ref System.Collections.Generic.List<CompilationException> _exceptionList)
        {
            bool lb_success = true;
            try
            {
                System.Windows.Forms.MessageBox.Show("Implementation Pending: DBServer_ConfigStore.ServerTask_SQLScriptExecution.ValidateForInstallation()");
            }
            catch
            {
                lb_success = false;
            }
            return lb_success;
        }

		#endregion

		#region Meltator methods

		/// <summary>
		/// Runs or parses this task's script through the shared SQL helper. It needs the temp
		/// folder path and the helper in _data, and returns false with an exception when the helper
		/// reports one.
		/// </summary>
		public override bool Execute(System.Collections.Hashtable _data, out System.Exception _exception)
		{
			SQLHelperSMO loHelper = null;
			bool lb_parseOnly = false;
			string ls_path = "";
			bool lb_success = true;
			string ls_script = "";

			_exception = null;

			try
			{
				// Without a temp folder path the script can't be found, so the task fails and logs
				// why.
				if (_data == null || !_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath))
				{
					_exception = new System.Exception("Failed to locate Script files and execute Server Task: " + ScriptID);
					ZHelperRoutines.LogException(_exception);
					return false;
				}

				// A missing helper fails the task with _exception left null and nothing logged.
				if (!_data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_SQLHelperInstanceRef))
					return false;

				// The ParseSQL flag is read into lb_parseOnly and passed to
				// ExecuteScript as its last argument.
				if (_data != null && _data.ContainsKey(GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode))
					lb_parseOnly = (bool)_data[GlobalTypes.ZP_TaskExecutionDataElement_ParsingMode];
					
                loHelper = (SQLHelperSMO)_data[GlobalTypes.ZP_TaskExecutionDataElement_SQLHelperInstanceRef];
					
				// The script is read from the temp folder under its TaskID, not from
				// ScriptFilePath. Example: "C:\Temp" becomes "C:\Temp\" and then "C:\Temp\"
				// followed by the TaskID.
				ls_path = _data[GlobalTypes.ZP_TaskExecutionDataElement_TempFilesStoragePath].ToString();
				ls_path = ls_path.EndsWith(@"\") ? ls_path : ls_path + @"\";
				ls_script = ls_path + TaskID; 
					
				lb_success = loHelper.ExecuteScript(ls_script, ContinueOnError, out _exception, lb_parseOnly);
				
				// A reported exception counts as failure even when ExecuteScript returned true.
				if (!lb_success || _exception != null)
					return false;
			}
			catch (System.Exception _e)
			{
				// Any exception becomes the task's result, so DBServer counts it as a failure and
				// can log it.
				_exception = _e;
				lb_success = false;
			}
			finally
			{
				loHelper = null;
			}

			return lb_success;
		}
		#endregion Meltator methods
	}	
}
