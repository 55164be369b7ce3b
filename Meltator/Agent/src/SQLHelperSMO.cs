/*
 * Wraps a SQL Server Management Objects connection. The caller opens it with one of the Connect
 * overloads, runs single batches with ExecuteCommand or script files with ExecuteScript, and then
 * disposes the helper to disconnect. Every member works on the one Server object held in the
 * Server property, and a second Connect replaces the object held there. Failures are reported
 * rather than thrown: Connect returns the exception, and the execution methods return false, hand
 * back an Exception through an out parameter and log it through ZHelperRoutines. Connection
 * strings from the application configuration are loaded in the constructor so that Connect can
 * take a configured name instead of a full string.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.IO;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

using System.Configuration;

namespace Meltator
{
    public class SQLHelperSMO : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call so the disconnect step runs at most once.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Stays null until a Connect overload creates the Server. ExecuteCommand and ExecuteScript
        /// check it, and whether its connection is open, before each run.
        /// </summary>
        private Server _Server;

        public Microsoft.SqlServer.Management.Smo.Server Server
        {
            get { return _Server; }
            set { _Server = value; }
        }

        /// <summary>
        /// Starts as an empty collection so ConnectionStrings is not null even when reading the
        /// configuration fails in the constructor.
        /// </summary>
        private ConnectionStringSettingsCollection _connectionStrings = new ConnectionStringSettingsCollection();

        private ConnectionStringSettingsCollection ConnectionStrings
        {
            get
            {
                return _connectionStrings;
            }
        }


        /// <summary>
        /// Disconnects an open connection and then clears Server. A repeated call leaves the flag
        /// set and only assigns null again.
        /// </summary>
        public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Errors while disconnecting are swallowed, and the finally block clears Server in every
        /// case. After disposal, the execution methods report a connection that is not initialized.
        /// </summary>
        protected virtual void Dispose(bool disposeManagedResources)
        {
            try
            {
                // process only if mananged and unmanaged resources have not been disposed. 
                if (!this.disposed)
                {
                    if (disposeManagedResources)
                    {
                        if (Server != null && Server.ConnectionContext.IsOpen)
                        {
                            Server.ConnectionContext.Disconnect();
                        }
                    }
                }
                this.disposed = true;
            }
            catch (Exception)
            {}
            finally
            {
                Server = null;
            }

        }

        /// <summary>
        /// Errors while reading the configuration are ignored, so the helper can still connect with
        /// a full connection string or explicit credentials.
        /// </summary>
        public SQLHelperSMO()
        {
            try
            {
                LoadConnectionStrings();
            }
            catch (Exception)
            { }
        }

        private void LoadConnectionStrings()
        {
            // Replaces the empty default with the application's configured connection strings.
            _connectionStrings = ConfigurationManager.ConnectionStrings;
        }

        /// <summary>
        /// Opens a SQL Server authenticated connection to the given database; with LoginSecure
        /// false, the user name and password are used instead of Windows credentials. Returns null
        /// on success, or the exception raised while building or opening the connection.
        /// </summary>
        public Exception Connect(string _serverInstanceName, string _dataBasename, string _userName, string _password)
        {
            try
            {
                ServerConnection _connection = null;
                _connection = new ServerConnection(_serverInstanceName, _userName, _password);
                _connection.LoginSecure = false;

                _connection.DatabaseName = _dataBasename;

                Server = new Server(_connection);
                Server.ConnectionContext.Connect();

                return null;
            }
            catch (Exception _ex)
            {
                return _ex;
            }
        }

        /// <summary>
        /// Accepts either a configured connection string name or a literal connection string. The
        /// name is compared trimmed and lower-cased, so " MainDb " matches an entry named "maindb".
        /// The first match with a non-blank string replaces the argument; with no match, the
        /// argument itself is used as the connection string.
        /// </summary>
        public Exception Connect(string _connectionString)
        {
            try
            {
                string _nm =  _connectionString.Trim().ToLower();

                if (ConnectionStrings != null)
                {
                    foreach (ConnectionStringSettings _settings in ConnectionStrings)
                    {
                        if (_settings.Name.Trim().ToLower() == _nm && _settings.ConnectionString.Trim().Length > 0)
                        {
                            _connectionString = _settings.ConnectionString;
                            break;
                        }
                    }
                }

                SqlConnection _sqlConnection = new System.Data.SqlClient.SqlConnection(_connectionString);
                ServerConnection _connection = new ServerConnection(_sqlConnection);
                
                Server = new Server(_connection);
                Server.ConnectionContext.Connect();

                return null;
            }
            catch (Exception _ex)
            {
                return _ex;
            }
        }

        /// <summary>
        /// Tells SMO which properties to fetch up front when it loads tables, procedures,
        /// functions, views, columns and indexes, so that reading those properties on each object
        /// needs no extra round trip. Logs the error and returns false if Server is not set or a
        /// call fails.
        /// </summary>
        private bool InitializeMe()
        {
            try
            {
                Server.SetDefaultInitFields(typeof(Table), "IsSystemObject", "CreateDate");
                Server.SetDefaultInitFields(typeof(StoredProcedure), "IsSystemObject", "CreateDate");
                Server.SetDefaultInitFields(typeof(UserDefinedFunction), "IsSystemObject", "CreateDate", "FunctionType");
                Server.SetDefaultInitFields(typeof(View), "IsSystemObject", "CreateDate");
                Server.SetDefaultInitFields(typeof(Column), "Identity");
                Server.SetDefaultInitFields(typeof(Index), "IndexKeyType");

                return true;
            }
            catch (Exception _ex)
            {
                ZHelperRoutines.LogException(_ex);

                return false;
            }
        }


        /// <summary>
        /// Runs one batch and reports the affected row count through _effectedRows. With
        /// _continueOnError, ContinueOnError is passed so a failing statement does not stop the
        /// rest of the batch. Returns true on success; otherwise returns false with _exception set.
        /// </summary>
        public bool ExecuteCommand(string _sqlCommand, bool _continueOnError, out Exception _exception, out int _effectedRows)
        {
            _exception = null;
            _effectedRows = 0;
            string _errMsg = "";

            try
            {
                // Guards against use before Connect or after Dispose. This path returns without
                // logging.
                if (Server == null || !Server.ConnectionContext.IsOpen)
                {
                    _exception = new Exception("Error...Can not execute SQL Command becasue connection not initialized yet.");
                    return false;
                }

                if (_continueOnError)
                {
                    _effectedRows = Server.ConnectionContext.ExecuteNonQuery(_sqlCommand, ExecutionTypes.ContinueOnError);
                }
                else
                {
                    _effectedRows = Server.ConnectionContext.ExecuteNonQuery(_sqlCommand);
                }
                
                return true;
            }
            catch (ExecutionFailureException _ex)
            {
                // SMO wraps the server error, so the inner message is appended for the caller: an
                // outer message "A" with inner message "B" becomes "A (B)".
                _errMsg = _ex.Message;

                if (_ex.InnerException != null && _ex.InnerException.Message.Length > 0)
                {
                    _errMsg += " (" + _ex.InnerException.Message + ")";
                }

                _exception = new Exception(_errMsg);

                ZHelperRoutines.LogException(_ex);

                return false;
            }
            catch (Exception _ex)
            {
                _exception = _ex;

                ZHelperRoutines.LogException(_ex);

                return false;
            }
        }



        /// <summary>
        /// Variant that ExecuteScript uses for parse-only runs. With _parseOnly, the batch is
        /// passed with ExecutionTypes.NoExec so its statements are not executed; otherwise it runs
        /// normally. No row count is reported, and errors are flattened and logged as in the other
        /// overload.
        /// </summary>
        public bool ExecuteCommand(string _sqlCommand,  out Exception _exception, bool _parseOnly)
        {
            _exception = null;
            string _errMsg = "";
            
            try
            {
                if (Server == null || !Server.ConnectionContext.IsOpen)
                {
                    _exception = new Exception("Error...Can not execute SQL Command becasue connection not initialized yet.");
                    return false;
                }

                if (_parseOnly)
                {
                    Server.ConnectionContext.ExecuteNonQuery(_sqlCommand, ExecutionTypes.NoExec);
                }
                else
                {
                    Server.ConnectionContext.ExecuteNonQuery(_sqlCommand);
                }

                return true;
            }
            catch (ExecutionFailureException _ex)
            {
                _errMsg = _ex.Message;

                if (_ex.InnerException != null && _ex.InnerException.Message.Length > 0)
                {
                    _errMsg += " (" + _ex.InnerException.Message + ")";
                }

                _exception = new Exception(_errMsg);

                ZHelperRoutines.LogException(_ex);

                return false;
            }
            catch (Exception _ex)
            {
                _exception = _ex;

                ZHelperRoutines.LogException(_ex);
                return false;
            }
        }

        /// <summary>
        /// Splits the file into batches at lines that are exactly GO (any case, surrounding spaces
        /// ignored) and sends the batches in file order, stopping at the first one that fails. A
        /// line such as "GO 5" is not a separator and stays in the batch. In parse-only mode,
        /// _continueOnError has no effect.
        /// </summary>
        public bool ExecuteScript(string _scriptFilePath, bool _continueOnError, out Exception _exception, bool _parseOnly)
        {
            int _effectedRows = 0;

            _exception = null; 

            try
            {
                if (Server == null || !Server.ConnectionContext.IsOpen)
                {
                    _exception = new Exception("Error...Can not run SQL Script becasue connection not initialized yet.");
                    return false;
                }

                if (!File.Exists(_scriptFilePath))
                {
                    _exception = new Exception("Error...SQL Script file not found at '" + _scriptFilePath + "'!");
                    return false;
                }

                // The whole file is read into memory before any batch is sent.
                string[] _sqlScript = File.ReadAllLines(_scriptFilePath);

                StringBuilder _sqlCommand = new StringBuilder();

                foreach (string line in _sqlScript)
                {
                    // A GO with no text before it sends an empty batch.
                    if (line.Trim().ToLower() == "go")
                    {
                        if(_parseOnly)
                        {
                            if (ExecuteCommand(_sqlCommand.ToString(), out _exception, true) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (ExecuteCommand(_sqlCommand.ToString(), _continueOnError, out _exception, out _effectedRows) == false)
                            {
                                return false;
                            }
                        }

                        // Starts a new batch; the GO line itself is never sent.
                        _sqlCommand = new StringBuilder();
                    }
                    else
                    {
                        _sqlCommand.AppendLine(line);
                    }
                }

                // Sends the text after the last GO. AppendLine adds a line break for each line, so
                // even blank lines here make a non-empty batch.
                if (_sqlCommand.Length > 0)
                {
                    if (_parseOnly)
                    {
                        return ExecuteCommand(_sqlCommand.ToString(), out _exception,true);
                    }
                    else
                    {
                        return ExecuteCommand(_sqlCommand.ToString(), _continueOnError, out _exception, out _effectedRows);
                    }
                }

                return true;

            }
            catch (Exception _ex)
            {
                _exception = _ex;
                ZHelperRoutines.LogException(_ex);

                return false;
            }
        }

    }
}
