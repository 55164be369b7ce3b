/*
 * Wraps an SMO Server connection to a SQL Server instance for running T-SQL. A caller first
 * connects, either with server, database and SQL login or with a connection string or the name of
 * one from the application configuration. It then runs single commands or script files through
 * ExecuteCommand and ExecuteScript, which report failure through a bool result and an out
 * Exception rather than by throwing. ExecuteScript splits a file into GO-separated batches and
 * hands each to an ExecuteCommand overload, stopping at the first failed batch. Dispose closes an
 * open connection and clears Server.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Text;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.IO;

namespace Meltator
{
    public class SQLHelperSMO :  IDisposable
    {
        #region Member variables
        /// <summary>
        /// Starts as an empty collection, so if reading the configuration fails in the constructor,
        /// Connect(string) finds no names to match and uses its argument as a connection string.
        /// </summary>
        private ConnectionStringSettingsCollection _connectionStrings = new ConnectionStringSettingsCollection();
        /// <summary>
        /// Set once the first Dispose call finishes, so later calls skip the disconnect.
        /// </summary>
        private bool disposed = false;
        private Server _Server;

        #endregion

        #region IDisposable implementation Dispose sequence
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposeManagedResources)
        {
            // Dispose of unmanaged resources.
            // If disposing equals true, dispose all managed
            // and unmanaged resources.
            try
            {
                // Any exception while disconnecting is swallowed, and the finally block sets
                // Server to null on every call, including when disposeManagedResources is false or
                // the object was already disposed.
                if (!disposed)
                {
                    if (disposeManagedResources)
                    {
                        // Dispose managed resources.
                        if (Server != null)
                        {
                            if (Server.ConnectionContext.IsOpen)
                            {
                                Server.ConnectionContext.Disconnect();
                            }
                        }
                    }

                    // Disposing has been done.
                    disposed = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Server = null;
            }
        }

        #endregion

        public SQLHelperSMO()
        {
            try
            {
                // A failure reading the configuration is swallowed, leaving the empty collection
                // from the field initializer.
                LoadConnectionStrings();
            }
            catch (Exception) 
            { 
            }
        }

        private void LoadConnectionStrings()
        {
              _connectionStrings = ConfigurationManager.ConnectionStrings;
        }

        /// <summary>
        /// Returns null on success and the caught exception on failure, so callers must check the
        /// result instead of catching.
        /// </summary>
        public Exception Connect(string _serverInstanceName, string _dataBasename, string _userName, string _password)
        {
            try
            {
                ServerConnection sc = null;

                sc = new ServerConnection(_serverInstanceName, _userName, _password);

                sc.LoginSecure = false; //Not Using Windows Authentication Mode
                sc.DatabaseName = _dataBasename; //Set the Default Database For This Connection
                this.Server = new Server(sc);
                // The connection is opened here, so a bad server name, login or database fails
                // inside this try and is returned to the caller.
                this.Server.ConnectionContext.Connect();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public Exception Connect(string _connectionString)
        {
            try
            {
                // The argument is first treated as a configuration entry name, compared trimmed
                // and lower-cased, so "Main" matches an entry named " main "; an entry with a
                // blank connection string is skipped, and with no match the argument itself is
                // used as the connection string.
                string lsConnKey = _connectionString.Trim().ToLower();
                if (ConnectionStrings != null)
                {
                    foreach (ConnectionStringSettings oCSSettings in ConnectionStrings)
                    {
                        if (oCSSettings.Name.Trim().ToLower() == lsConnKey && oCSSettings.ConnectionString.Trim().Length > 0)
                        {
                            _connectionString = oCSSettings.ConnectionString;
                            break;
                        }
                    }
                }

                // Wrapping the SqlConnection makes SMO use the resolved connection string as
                // given.
                SqlConnection lc = new SqlConnection(_connectionString);
                ServerConnection sc = new ServerConnection(lc);
                this.Server = new Server(sc);
                this.Server.ConnectionContext.Connect();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private bool InitializeMe()
        {
            try
            {
                // SetDefaultInitFields makes SMO load these properties with each object when it
                // fills a collection, so reading them while looping over tables, procedures,
                // functions, views, columns and indexes does not fetch each object separately.
                Server.SetDefaultInitFields(typeof(Table), new string[2] { "IsSystemObject", "CreateDate" });
                Server.SetDefaultInitFields(typeof(StoredProcedure), new string[2] { "IsSystemObject", "CreateDate" });
                Server.SetDefaultInitFields(typeof(UserDefinedFunction), new string[3] { "IsSystemObject", "CreateDate", "FunctionType" });
                Server.SetDefaultInitFields(typeof(View), new string[2] { "IsSystemObject", "CreateDate" });
                Server.SetDefaultInitFields(typeof(Column), new string[1] { "Identity" });
             
                Server.SetDefaultInitFields(typeof(Index), new string[1] { "IndexKeyType" });

                return true;
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
                // Also reached when Server is null, since the call then throws and the exception
                // is logged here.
                return false;
            }
        }

        public bool ExecuteCommand(string _sqlCommand, bool _continueOnError, out Exception _exception, out int _effectedRows)
        {
            _exception = null;
            _effectedRows = 0;
            string lsErrMsg = "";

            try
            {
                // Both execute overloads refuse to run until a Connect call has opened the
                // connection, reporting that through _exception.
                if (Server == null || Server.ConnectionContext.IsOpen == false)
                {
                    _exception = new Exception("Error...Can not execute SQL Command becasue connection not initialized yet.");
                    return false;
                }

                if (_continueOnError)
                {
                    // ContinueOnError lets SMO keep going past errors in the text; the returned
                    // count is the number of rows affected as reported by the server.
                    _effectedRows = Server.ConnectionContext.ExecuteNonQuery(_sqlCommand, ExecutionTypes.ContinueOnError);
                }
                else
                {
                    _effectedRows = Server.ConnectionContext.ExecuteNonQuery(_sqlCommand);
                }
                return true;
            }
            catch (ExecutionFailureException efEx)
            {
                lsErrMsg = efEx.Message;
                if (efEx.InnerException != null && efEx.InnerException.Message.Length > 0)
                {
                    lsErrMsg += " (" + efEx.InnerException.Message + ")";
                }
                _exception = new Exception(lsErrMsg);

                ZHelperRoutines.LogException(efEx);
                return false;
            }
            catch (Exception ex)
            {
                _exception = ex;

                ZHelperRoutines.LogException(ex);
                return false;
            }
        }

        public bool ExecuteCommand(string _sqlCommand, out Exception _exception, bool _parseOnly)
        {
            _exception = null;
            string lsErrMsg = "";

            try
            {
                if (Server == null || Server.ConnectionContext.IsOpen == false)
                {
                    _exception = new Exception("Error...Can not execute SQL Command becasue connection not initialized yet.");
                    return false;
                }

                if (_parseOnly)
                {
                    // NoExec has the server compile and check the batch without running it, so
                    // nothing changes in the database.
                    Server.ConnectionContext.ExecuteNonQuery(_sqlCommand, ExecutionTypes.NoExec);
                }
                else
                {
                    Server.ConnectionContext.ExecuteNonQuery(_sqlCommand);
                }
                return true;
            }
            catch (ExecutionFailureException efEx)
            {
                lsErrMsg = efEx.Message;
                if (efEx.InnerException != null && efEx.InnerException.Message.Length > 0)
                {
                    lsErrMsg += " (" + efEx.InnerException.Message + ")";
                }
                _exception = new Exception(lsErrMsg);

                ZHelperRoutines.LogException(efEx);
                return false;
            }
            catch (Exception ex)
            {
                _exception = ex;

                ZHelperRoutines.LogException(ex);
                return false;
            }
        }

        public bool ExecuteScript(string _scriptFilePath, bool _continueOnError, out Exception _exception, bool _parseOnly)
        {
            string[] lsScriptLines;
            StringBuilder lsSQLCommand;
            int liRowsEffected = 0;
            _exception = null;

            try
            {
                if (Server == null || Server.ConnectionContext.IsOpen == false)
                {
                    _exception = new Exception("Error...Can not run SQL Script becasue connection not initialized yet.");
                    return false;
                }

                #region Validate Existense Of Script File
                if (!File.Exists(_scriptFilePath))
                {
                    _exception = new Exception("Error...SQL Script file not found at '" + _scriptFilePath + "'!");
                    return false;
                }
                #endregion

                // The whole file is read into memory before any batch runs.
                lsScriptLines = File.ReadAllLines(_scriptFilePath);
                lsSQLCommand = new StringBuilder();

                foreach (string lsScriptLine in lsScriptLines)
                {
                    // A line that reads exactly GO once trimmed, in any case, ends the current
                    // batch; that line itself is never sent.
                    if (lsScriptLine.Trim().ToLower() == "go")
                    {
                        if (_parseOnly)
                        {
                            // The first failing batch ends the script with false and its error in
                            // _exception; batches that already ran are not undone, and row counts
                            // are discarded.
                            if (!ExecuteCommand(lsSQLCommand.ToString(), out _exception, true))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (!ExecuteCommand(lsSQLCommand.ToString(), _continueOnError, out _exception, out liRowsEffected))
                            {
                                return false;
                            }
                        }
                        // A fresh builder starts the next batch.
                        lsSQLCommand = new StringBuilder();
                    }
                    else //just add this line to the command...
                    {
                        lsSQLCommand.AppendLine(lsScriptLine);
                    }
                }
                // Text after the last GO, or a whole file with no GO, runs as a final batch; for
                // the lines A, GO, B the batch A runs inside the loop and B runs here.
                if (lsSQLCommand.Length > 0)
                {
                    if (_parseOnly)
                    {
                        return ExecuteCommand(lsSQLCommand.ToString(), out _exception, true);
                    }
                    else
                    {
                        return ExecuteCommand(lsSQLCommand.ToString(), _continueOnError, out _exception, out liRowsEffected);
                    }
                }
                // Reached when the file ends with GO or is empty, since every batch has then
                // already run.
                return true; //done with the execution...
            }
            catch (Exception ex)
            {
                _exception = ex;

                ZHelperRoutines.LogException(ex);
                return false;
            }
            finally
            {
                // Both references are cleared whether the script succeeds, fails or throws.
                lsScriptLines = null;
                lsSQLCommand = null;
            }
        }

        #region Properties
        /// <summary>
        /// Set by the Connect overloads and cleared by Dispose; callers may also read it to use SMO
        /// directly.
        /// </summary>
        public Server Server
        {
            get
            {
                return _Server;
            }
            set
            {
                _Server = value;
            }
        }

        private ConnectionStringSettingsCollection ConnectionStrings
        {
            get
            {
                return _connectionStrings;
            }
        }

        #endregion
    }
}
