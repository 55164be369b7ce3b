// Stand-in for SQL Server Management Objects (SMO) that runs the SQL on PostgreSQL through Npgsql:
// the execution options of ServerConnection.ExecuteNonQuery and the error it raises.
using System;

namespace Microsoft.SqlServer.Management.Common
{
	[Flags]
	public enum ExecutionTypes
	{
		Default = 0,
		ContinueOnError = 2,
		NoExec = 4
	}

	/// <summary>
	/// A batch failed on the server; the inner exception is the server's error.
	/// </summary>
	public class ExecutionFailureException : Exception
	{
		public ExecutionFailureException(string _message, Exception _innerException) : base(_message, _innerException)
		{
		}
	}
}
