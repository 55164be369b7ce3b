// Stand-in for SQL Server Management Objects (SMO) that runs the SQL on PostgreSQL through Npgsql:
// the server object and the object types its callers name.
using System;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
	public class Server
	{
		private ServerConnection _connectionContext;

		public Server(ServerConnection _serverConnection)
		{
			_connectionContext = _serverConnection;
		}

		public ServerConnection ConnectionContext
		{
			get { return _connectionContext; }
		}

		/// <summary>
		/// SMO preloads these properties when it reads the objects of the type. This stand-in reads no
		/// server objects, so there is nothing to preload.
		/// </summary>
		public void SetDefaultInitFields(Type _typeObject, params string[] _fields)
		{
		}
	}

	public sealed class Table { }

	public sealed class StoredProcedure { }

	public sealed class UserDefinedFunction { }

	public sealed class View { }

	public sealed class Column { }

	public sealed class Index { }
}
