/*
 * Keeps a set of AppServer objects in a Hashtable keyed by server ID, with add, remove, lookup and
 * count helpers. Servers are added directly, created with a new GUID as their ID, or loaded
 * through the DataSource setter. That setter replaces the whole set with the app-server rows of a
 * ServerDataTable. Dispose disposes each contained server, then drops the table.
 */
#region "Using .."

using System;
using System.Collections.Generic;

#endregion

namespace Meltator
{
    /*Web App servers list*/
    public class AppServers : IDisposable
    {

        #region "Variables.."
        /// <summary>
        /// Values must be AppServer instances, because disposeMe and Item cast every value they
        /// read.
        /// </summary>
        private System.Collections.Hashtable loList;
        bool lb_disposed = false;


        #endregion

        #region "Constructor, Destructor and related functions"
        public AppServers()
        {
            loList = new System.Collections.Hashtable();
        }

        public void Dispose()
        {
            disposeMe(true);
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// An exception from one server's Dispose ends the loop and is swallowed. The finally block
        /// still nulls the table and sets the flag, so the object cannot be used after any call.
        /// </summary>
        private void disposeMe(bool _disposing)
        {
            AppServer loAppServer = null;
            try
            {
                if (!lb_disposed)
                {
                    if (_disposing)
                    {
                        foreach (string lsKey in loList.Keys)
                        {
                            loAppServer = (AppServer)loList[lsKey];

                            loAppServer.Dispose();
                        }
                    }
                }
            }
            catch { }
            finally
            {
                loAppServer = null;
                loList = null;
                lb_disposed = true;
            }
        }
        #endregion

        public System.Collections.Hashtable innerList
        {
            get
            {
                return loList;
            }
        }

        public void Add(AppServer _appServer)
        {
            if (_appServer != null)
            {
                // The server's current ServerID becomes the key, so changing ServerID after adding
                // does not re-key the entry, and Remove(AppServer) then looks under the new ID. A
                // duplicate ID throws ArgumentException.
                loList.Add(_appServer.ServerID, _appServer);
            }
        }

        /// <summary>
        /// Returns the stored instance itself, so changes made through the result are seen through
        /// the list.
        /// </summary>
        public AppServer Add()
        {
            string lsServerID = Guid.NewGuid().ToString();

            loList.Add(lsServerID, new AppServer(lsServerID));

            return (AppServer)loList[lsServerID];
        }


        public void Remove(AppServer _appServer)
        {
            try
            {
                if (_appServer != null)
                {
                    loList.Remove(_appServer.ServerID);
                }
            }
            catch { }

        }


        public void Remove(string _serverID)
        {
            try
            {
                if (ZHelperRoutines.NullObjToString(_serverID).Length > 0)
                {
                    loList.Remove(_serverID);
                }
            }
            catch { }
        }


        public AppServer Item(string _serverID)
        {
            AppServer loAppServer = null;

            foreach (string lsKey in loList.Keys)
            {
                if (ZHelperRoutines.NullObjToString(_serverID) == lsKey)
                {
                    loAppServer = (AppServer)loList[lsKey];
                    break;
                }
            }
            return loAppServer;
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

        /// <summary>
        /// The getter returns null; only the setter does work.
        /// </summary>
        public SolutionData.ServerDataTable DataSource
        {
            get
            {
                return null;
            }
            // Clears the current servers without disposing them. It then adds an AppServer for
            // each row whose ServerType equals ServerType.AppServer, copying only the ID, name and
            // instructions; tasks are not loaded here. A null table throws, and a duplicate server
            // ID throws after the earlier rows are already added.
            set
            {
                AppServer loWebAppServer = null;
                Clear();

                foreach (SolutionData.ServerRow loRow in value.Rows)
                {
                    if (loRow.ServerType == ((int)ServerType.AppServer))
                    {
                        loWebAppServer = new AppServer(loRow.ServerID);
                        loWebAppServer.ServerName = loRow.ServerName;
                        loWebAppServer.UserInstructions = loRow.UserInstructions;
                        Add(loWebAppServer);
                    }
                }
            }
        }
    }
}
