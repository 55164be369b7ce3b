using System;
using System.Collections;
using System.Net.Sockets;

namespace NetHelper
{
	/// <summary>
	/// Holds the sockets of the clients connected to the listener.
	/// </summary>
	public class SocketConnections : CollectionBase
	{
		public void Add(Socket _socket)
		{
			if (_socket != null) {
				List.Add(_socket);
			}
		}

		/// <summary>
		/// Returns the socket at the index, or null when the index is outside the list.
		/// </summary>
		public Socket Item(int _index)
		{
			try {
				return (Socket)List[_index];
			} catch (Exception) {
				return null;
			}
		}
	}
}
