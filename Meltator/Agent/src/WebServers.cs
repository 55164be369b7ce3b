using System;
using System.Collections;

namespace Meltator
{
	/// <summary>
	/// This object stores list of Web Servers
	/// </summary>
	public class WebServers : IDisposable
	{
		/// <summary>
		/// Collection of WebServer objects
		/// </summary>
		private Hashtable loList;

		/// <summary>
		/// Object constructor
		/// </summary>
		/// <remarks>Object constructor</remarks>
		public WebServers()
		{
			// Keyed by ServerID, so each id may appear only once.
			loList = new Hashtable();
		}

		private bool lb_disposed = false;

		/// <summary>
		/// Implementing Dispose Pattern
		/// </summary>
		/// <remarks>Implementing Dispose Pattern</remarks>
		public void Dispose()
		{
 			// Disposes every contained WebServer, then drops the list; afterwards the list is null
 			// and every other member throws.
 			disposeMe(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Implementing Dispose Pattern, disposes object
		/// </summary>
		/// <param name="_disposing">flag for managed resources disposal</param>
		/// <remarks>Implementing Dispose Pattern, disposes object</remarks>
		private void disposeMe(bool _disposing)
		{
			WebServer loServer = null;

			try
			{
				if(!lb_disposed)
				{
					if(_disposing)
					{
						// Free other state (managed objects).
						foreach(string ti in this.loList.Keys)
						{
							// The finally block clears the list and marks disposal even when a
							// server's Dispose throws, so servers after the failing one are never
							// disposed.
							loServer = (WebServer)loList[ti];
							loServer.Dispose();
						}
					}
				}
			}
			catch{}
			finally
			{
				loServer = null;
				loList = null;
				lb_disposed = true;
			}
		}
		
		/// <summary>
		/// Returns information server references
		/// </summary>
		/// <remarks>Returns information server references</remarks>
		public Hashtable innerList
		{
			get
			{
				return this.loList;
			}
		}

		/// <summary>
		/// Adds new WebServer
		/// </summary>
		/// <param name="_webServer">WebServer reference</param>
		/// <remarks>Adds new WebServer</remarks>
		public void Add(WebServer _webServer)
		{
			if(_webServer != null)
			{
				// Hashtable.Add throws on a duplicate ServerID and on a null ServerID; a null
				// server is silently ignored.
				loList.Add(_webServer.ServerID, _webServer);
			}
		}
		
		/// <summary>
		/// Creates and adds new WebServer
		/// </summary>
		/// <remarks>Creates and adds new WebServer</remarks>
		public WebServer Add()
		{
			// A fresh GUID string is the key and the server id, so the created server cannot
			// collide with an existing entry.
			string ls_ID = System.Guid.NewGuid().ToString();
			loList.Add(ls_ID, new WebServer(ls_ID));
			
			return (WebServer)loList[ls_ID];
		}
		
		/// <summary>
		/// Removes WebServer from the list
		/// </summary>
		/// <param name="_webServer">WebServer</param>
		/// <remarks>Removes WebServer from the list</remarks>
		public void Remove(WebServer _webServer)
		{
			try
			{
				if(_webServer != null)
				{
					loList.Remove(_webServer.ServerID);
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Removes object by it's ID
		/// </summary>
		/// <param name="_serverID">Server ID</param>
		/// <remarks>Removes object by it's ID</remarks>
		public void Remove(string _serverID)
		{
			try
			{
				// Null or empty ids are skipped because a Hashtable rejects a null key.
				if(ZHelperRoutines.NullObjToString(_serverID).Length > 0)
				{
					loList.Remove(_serverID);
				}
			}
			catch{}
		}

		/// <summary>
		/// Returns WebServer object
		/// </summary>
		/// <param name="_serverID">WebServer name</param>
		/// <returns>WebServer</returns>
		/// <remarks>Returns WebServer object</remarks>
		public WebServer Item(string _serverID)
		{
			WebServer loServer = null;

			// Linear scan comparing keys as strings; a null id becomes empty and matches only an
			// entry stored under the empty string. Returns null when nothing matches.
			foreach(string ti in this.loList.Keys)
			{
				if(ZHelperRoutines.NullObjToString(_serverID) == ti)
				{
					loServer = (WebServer)loList[ti];
					break;
				}
			}

			return loServer;
		}
		
		/// <summary>
		/// Clears the list
		/// </summary>
		/// <remarks>Clears the list</remarks>
		public void Clear()
		{
			loList.Clear();
		}

		/// <summary>
		/// Property returns number of objects in the list
		/// </summary>
		/// <remarks>Property returns number of objects in the list</remarks>
		public int Count
		{
			get
			{
				return this.loList.Count;
			}
		}

		/// <summary>
		/// Loads list from DataTable
		/// </summary>
		/// <remarks>Loads list from DataTable</remarks>
		public SolutionData.ServerDataTable DataSource
		{
			// Write-only in practice: the getter always returns null.
			get{return null;}
			set
			{
				WebServer loServer = null;

				// Assigning replaces the whole list; rows of any other server type are skipped,
				// and a duplicate ServerID among the rows throws from Add, leaving the list partly
				// filled.
				this.Clear();

				foreach(SolutionData.ServerRow loRow in value.Rows)
				{
					if(loRow.ServerType == (int)ServerType.WebServer)
					{
						loServer = new WebServer(loRow.ServerID);
						loServer.RestartIISAfterDeployment = loRow.RestartIISAfter;
						loServer.RestartIISBeforeDeployment = loRow.RestartIISBefore;
						loServer.ServerName = loRow.ServerName;
						loServer.UserInstructions = loRow.UserInstructions;
						Add(loServer);
					}
				}
			}
		}

		/// <summary>
		/// Validates web server tasks for installation
		/// </summary>
		/// <param name="_exceptionList">List of exceptions</param>
		/// <returns>true/false</returns>
		public bool ValidateServerTasksForInstallation(ref System.Collections.Generic.List<CompilationException> _exceptionList)
		{
			WebServer loServer = null;
			ServerTask_Abstract loTask = null;
			bool lb_return = true;

			try
			{
				// Every task of every server is validated even after a failure, so the exception
				// list collects all problems in one pass.
				foreach(string ls_key in this.innerList.Keys)
				{
					loServer = (WebServer)this.innerList[ls_key];
					foreach(string ls_key_task in loServer.Tasks.innerList.Keys)
					{
						loTask = (ServerTask_Abstract)loServer.Tasks.innerList[ls_key_task];

						if(!loTask.ValidateForInstallation(ref _exceptionList))
						{
							lb_return = false;
						}
					}
				}

				return lb_return;
			}
			catch
			{
				// Any unexpected exception makes the whole validation fail without adding to the
				// exception list.
				return false;
			}
			finally
			{
				loServer = null;
				loTask = null;
			}
		}
	}
}
