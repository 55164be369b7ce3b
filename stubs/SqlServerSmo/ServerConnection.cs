// Stand-in for SQL Server Management Objects (SMO) that runs the SQL on PostgreSQL through Npgsql.
// Only the members Meltator calls. The SQL Server connection string names the PostgreSQL server:
// Data Source or Server (host, or "host,port"), Initial Catalog or Database, User ID and Password.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Npgsql;

namespace Microsoft.SqlServer.Management.Common
{
	/// <summary>
	/// A connection to the server that runs scripts batch by batch.
	/// </summary>
	public class ServerConnection
	{
		private string _serverInstance;
		private string _userName;
		private string _password;
		private NpgsqlConnection _connection;
		private NpgsqlTransaction _noExecTransaction;

		public ServerConnection(SqlConnection _sqlConnection)
		{
			SqlConnectionStringBuilder loBuilder = new SqlConnectionStringBuilder(_sqlConnection.ConnectionString);
			_serverInstance = loBuilder.DataSource;
			_userName = loBuilder.UserID;
			_password = loBuilder.Password;
			LoginSecure = loBuilder.IntegratedSecurity;
			DatabaseName = loBuilder.InitialCatalog;
		}

		public ServerConnection(string _serverInstance, string _userName, string _password)
		{
			this._serverInstance = _serverInstance;
			this._userName = _userName;
			this._password = _password;
		}

		/// <summary>
		/// Windows authentication on SQL Server. PostgreSQL is always logged in to with the user and password.
		/// </summary>
		public bool LoginSecure { get; set; }

		public string DatabaseName { get; set; }

		public bool IsOpen
		{
			get { return _connection != null && _connection.State == ConnectionState.Open; }
		}

		public void Connect()
		{
			NpgsqlConnectionStringBuilder loBuilder = new NpgsqlConnectionStringBuilder();
			string[] lsHostAndPort = _serverInstance.Split(',');
			loBuilder.Host = lsHostAndPort[0].Trim();
			if (lsHostAndPort.Length > 1) {
				loBuilder.Port = int.Parse(lsHostAndPort[1].Trim());
			}
			loBuilder.Username = _userName;
			loBuilder.Password = _password;
			if (!string.IsNullOrEmpty(DatabaseName)) {
				loBuilder.Database = DatabaseName;
			}
			_connection = new NpgsqlConnection(loBuilder.ConnectionString);
			_connection.Open();
		}

		public void Disconnect()
		{
			EndNoExec();
			if (_connection != null) {
				_connection.Close();
			}
		}

		public int ExecuteNonQuery(string _sqlCommand)
		{
			return ExecuteNonQuery(_sqlCommand, ExecutionTypes.Default);
		}

		/// <summary>
		/// Runs each batch of the script and returns the rows affected by all of them. With
		/// ContinueOnError a failing batch is skipped; otherwise it stops the run with an
		/// ExecutionFailureException.
		/// NoExec batches run in a transaction that the next executing call or Disconnect rolls back,
		/// so errors show and no effect is kept. It spans consecutive NoExec calls, so a batch may use
		/// what an earlier batch of the script would create, as SQL Server compiles it without the
		/// object; a failing batch is undone to its savepoint.
		/// </summary>
		public int ExecuteNonQuery(string _sqlCommand, ExecutionTypes _executionType)
		{
			int liRows = 0;
			bool lbNoExec = (_executionType & ExecutionTypes.NoExec) == ExecutionTypes.NoExec;
			if (!lbNoExec) {
				EndNoExec();
			} else if (_noExecTransaction == null) {
				_noExecTransaction = _connection.BeginTransaction();
			}
			foreach (string lsBatch in GetBatches(_sqlCommand)) {
				try {
					if (lbNoExec) {
						_noExecTransaction.Save("noexec");
					}
					using (NpgsqlCommand loCommand = new NpgsqlCommand(lsBatch, _connection, _noExecTransaction)) {
						liRows += loCommand.ExecuteNonQuery();
					}
				} catch (PostgresException ex) {
					if (lbNoExec) {
						_noExecTransaction.Rollback("noexec");
					}
					if ((_executionType & ExecutionTypes.ContinueOnError) != ExecutionTypes.ContinueOnError) {
						throw new ExecutionFailureException("An exception occurred while executing a Transact-SQL statement or batch.", ex);
					}
				}
			}
			return liRows;
		}

		private void EndNoExec()
		{
			if (_noExecTransaction != null) {
				_noExecTransaction.Rollback();
				_noExecTransaction = null;
			}
		}

		/// <summary>
		/// Splits a script on the lines that hold only GO (any case, spaces around it allowed).
		/// Blank batches are left out.
		/// </summary>
		private static List<string> GetBatches(string _sqlCommand)
		{
			List<string> loBatches = new List<string>();
			StringBuilder lsBatch = new StringBuilder();
			StringReader loReader = new StringReader(_sqlCommand);
			string lsLine;
			while ((lsLine = loReader.ReadLine()) != null) {
				if (lsLine.Trim().ToUpperInvariant() == "GO") {
					AddBatch(loBatches, lsBatch);
					lsBatch = new StringBuilder();
				} else {
					lsBatch.AppendLine(lsLine);
				}
			}
			AddBatch(loBatches, lsBatch);
			return loBatches;
		}

		private static void AddBatch(List<string> _batches, StringBuilder _batch)
		{
			if (_batch.ToString().Trim().Length > 0) {
				_batches.Add(_batch.ToString());
			}
		}
	}
}
