using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Threading;

namespace NetHelper
{
	public class SocketHelper
	{
		// following delegate event provides the notification of commands recived between
		// clients and server
		public event DelegateNotifyOnCommandReceived OnCommandReceived;

		// following delegate events provide the connection notification
		public event DelegateSimpleNotification OnConnectSuccessToRemoteMachine;
		public event DelegateSimpleNotification OnConnectFailToRemoteMachine;
		public event DelegateNotifyOnConnectionStateChange OnConnectionStateChange;

		public event DelegateNotifyOnException OnError;
		public event DelegateNotifyOnSocketException OnSocketError;

		// following events are to provide the progress indication notifications
		public event DelegateProgressNotification OnFileCopyProgress;
		public event DelegateSimpleNotification OnFileCopyCompleted;


		// events for local jobs processing
		public event DelegateSimpleNotification OnCommandReceived_InitiateLocalFileCopyVerification;
		public event DelegateSimpleNotification OnCommandReceived_InitiateLocalFileCopy;
		

		#region " Private/Public variables for properties "

		private SocketConnections _clientSocketsCollection = new SocketConnections();
		private SocketConnections ClientSockets {
			get { return _clientSocketsCollection; }
			set { _clientSocketsCollection = value; }
		}


		private Socket _ListnerSocket = null;
		public Socket ListnerSocket {
			get { return _ListnerSocket; }
			set { _ListnerSocket = value; }
		}

		
		private int _listenerPort = DEFAULT_PORT_NO;
		private int ListnerPort {
			get { return _listenerPort; }
			set { _listenerPort = value; }
		}


		private string _preferredIPMask = "";
		public string PreferredIPMask { 
			get { return _preferredIPMask; }
			set { _preferredIPMask = value; }
		}


		private string _listenerIDOnClientSide = "";
		public string ListenerIDOnClientSide { 
			get { return _listenerIDOnClientSide; }
			set { _listenerIDOnClientSide = value; }
		}


		private string _remoteMachineName = "";
		public string RemoteMachineName { 
			get { return _remoteMachineName; }
			set { _remoteMachineName = value; }
		}


		private IPAddress _remoteMachineEndPointIP = null;
		public IPAddress RemoteMachineEndPointIP { 
			get { return _remoteMachineEndPointIP; }
			set { _remoteMachineEndPointIP = value; }
		}


		private bool _allowMultiThreadMessaging = true;
		public bool AllowMultiThreadMessaging { 
			get { return _allowMultiThreadMessaging; }
			set { _allowMultiThreadMessaging = value; }
		}


		private bool _checkForDuplicationBeforeFileReceive = true;
		public bool CheckForDuplicationBeforeFileReceive { 
			get { return _checkForDuplicationBeforeFileReceive; }
			set { _checkForDuplicationBeforeFileReceive = value; }
		}


		private long _minFileSizeToApplyDuplicateFileCheck = 102400;
		public long MinFileSizeToApplyDuplicateFileCheck { 
			get { return _minFileSizeToApplyDuplicateFileCheck; }
			set { 
				if (value > 0) {
					_minFileSizeToApplyDuplicateFileCheck = value;
				} else {
					_minFileSizeToApplyDuplicateFileCheck = 0;
				}
			}
		}

		
		private bool _canRaiseEvents = false;
		public bool CanRaiseEvents {
			get { return _canRaiseEvents; }
			set { _canRaiseEvents = value; }
		}


		private bool _loggingEnabled = true;
		public bool LoggingEnabled {
			get { return _loggingEnabled; }
			set { _loggingEnabled = value; }
		}


		private int _msgReceiveTimeOut = 0;
		public int MsgReceiveTimeOut { 
			get { return _msgReceiveTimeOut;}
			set { 
				if (value > 0) {
					_msgReceiveTimeOut = value;
				} else {
					_msgReceiveTimeOut = 0;
				}
			}
		}


		private int _fileCopyTimeout = 0;
		public int FileCopyTimeout { 
			get { return _fileCopyTimeout;}
			set { 
				if (value > 0) {
					_fileCopyTimeout = value;
				} else {
					_fileCopyTimeout = 0;
				}
			}
		}


		private bool _connectionTerminationRequested = false;
		public bool ConnectionTerminationRequested { 
			get { return _connectionTerminationRequested;}
			set { _connectionTerminationRequested = value;}
		}


		private bool _connectedToRemoteServer = false;
		public bool ConnectedToRemoteServer { 
			get { return _connectedToRemoteServer;}
			set { _connectedToRemoteServer = value;}
		}


		private int _clientSocketIndexOnListnerSide = 0;
		public int ClientSocketIndexOnListnerSide { 
			get { return _clientSocketIndexOnListnerSide;}
			set { _clientSocketIndexOnListnerSide = value;}
		}


		private string _tempFilesStoragePath = "C:\\";
		public string TempFilesStoragePath
		{
			get { return _tempFilesStoragePath; }
			set { 
				try {
					if (Directory.Exists(value) == false) { Directory.CreateDirectory(value); }
					_tempFilesStoragePath = value;
				} catch (Exception e_dummy) { };
			}
		}


		private string _logFilesDir = "C:\\";
		public string LogFilesDir
		{
			get { return _logFilesDir; }
			set { 
				try {
					if (Directory.Exists(value) == false) { Directory.CreateDirectory(value); }
					_logFilesDir = value; 
					ZHelperRoutines.LogFilesDir = _logFilesDir;
				} catch (Exception e_dummy) { };
			}
		}

		#endregion


		#region " Shared Global Var (Constants) "


		public const int DEFAULT_PORT_NO = 8090;

		private const int
			MSG_DATA_BUFFER_LENGTH = 4000, 
			FILE_DATA_BUFFER_LENGTH = 1024;

		private const string TRACE_PREFIX_ONCOMMAND = "CR :";
		public const string COMMAND_PREFIX = "*%#__1029_plm*";

		// times define char
		private char[] INFO_CONCATENATION_CHAR = {'?'};


		public string ProgressNotificationMsgForClient = "";

		public enum SocketTalkRequestType
		{
			INVALID_COMMAND_FORMAT = 0
			, RECEIVE_FILE
			, FILE_DEMAND 
			, BEGIN_FILE_COPY
			, FILE_AVAILABLE = 5
			, FILE_NOT_FOUND
			, FILE_DOWNLOAD_COMPLETED
			, FILE_DOWNLOAD_FAILED
			, FILE_UPLOAD_COMPLETED 
			, FILE_UPLOAD_FAILED 
			, OK
			, CLIENT_DISCONNECTING
			, CLIENT_CLOSE
			, CLIENT_TIMEOUT
			, CONNECTION_ACCEPTED
			, FILE_ALREADY_EXISTS
			, INITIATE_LOCAL_FILE_COPY_VERIFICAION
            , INITIATE_LOCAL_FILE_COPY
            , TERMINATE_LOCAL_FILE_COPY
			, QUERY_ON_CURRENT_STATUS
			, QUERY_STATUS_RESPONSE
			, QUERY_STATUS_ERR_RESPONSE
			, QUERY_STATUS_RESPONSE_ACCESS_VERIFICATION_DONE
			, QUERY_STATUS_RESPONSE_LOCAL_FILE_COPY_DONE
			, QUERY_STATUS_RESPONSE_ALL_SERVER_TASKS_DONE

			// names the dashboard (client) uses for the codes above
			, UndefinedNULL = -1
			, MsgStartLocalFileCopyForVerification = INITIATE_LOCAL_FILE_COPY_VERIFICAION
			, MsgStartLocalFileCopy = INITIATE_LOCAL_FILE_COPY
			, MsgGetProgress = QUERY_ON_CURRENT_STATUS
			, MsgServerRunningState = QUERY_STATUS_RESPONSE
			, MsgErrorReportedByAgent = QUERY_STATUS_ERR_RESPONSE
			, MsgVerificationCopyProcessCompletedAtAgent = QUERY_STATUS_RESPONSE_ACCESS_VERIFICATION_DONE
			, MsgUpdateLocalFileCopyCompletelAtAgent = QUERY_STATUS_RESPONSE_LOCAL_FILE_COPY_DONE
			, MsgUpdateTaskExecutionCompletelAtAgent = QUERY_STATUS_RESPONSE_ALL_SERVER_TASKS_DONE

			// names the agent (listener) uses for the status it reports
			, Generic = QUERY_STATUS_RESPONSE
			, PublishProgressMessage = QUERY_STATUS_RESPONSE
			, ErrorInSolutionContents = QUERY_STATUS_ERR_RESPONSE
			, FailureMessage = QUERY_STATUS_ERR_RESPONSE
			, SolutionContentsAccessVerificationCompleted = QUERY_STATUS_RESPONSE_ACCESS_VERIFICATION_DONE
			, SolutionContentsCopied = QUERY_STATUS_RESPONSE_LOCAL_FILE_COPY_DONE
			, ImDoneWIthServerTasksSkipVerification = QUERY_STATUS_RESPONSE_ALL_SERVER_TASKS_DONE
		}


		public delegate void DelegateSimpleNotification(string _msg);
		public delegate void DelegateNotifyOnCommandReceived(SocketTalkRequestType _cmdReceived);
		public delegate void DelegateNotifyOnException(Exception e);
		public delegate void DelegateNotifyOnSocketException(SocketException e);
		public delegate void DelegateNotifyOnConnectionStateChange(string _msg, bool Connected);
		public delegate void DelegateProgressNotification(int pcomplete, string itemId);

		#endregion



		#region " Constructors "

		public SocketHelper(){}

		public SocketHelper
		(
			bool _allowMultiThreadMessaging
			, int _listnerPort
		) {
			AllowMultiThreadMessaging = _allowMultiThreadMessaging;
			if (_listnerPort > 0) { ListnerPort = _listnerPort; }
		}


		public SocketHelper
		(
			bool _allowMultiThreadMessaging
			, int _listnerPort
			, int _MsgReceiveTimeOut
		) {
			AllowMultiThreadMessaging = _allowMultiThreadMessaging;
			if (_listnerPort > 0) { ListnerPort = _listnerPort; }
			MsgReceiveTimeOut = _MsgReceiveTimeOut;
		}


		public SocketHelper
		(
			bool _allowMultiThreadMessaging
			, int _listnerPort
			, string _remoteMachineName
		) {
			AllowMultiThreadMessaging = _allowMultiThreadMessaging;
			if (_listnerPort > 0) { ListnerPort = _listnerPort; }
			RemoteMachineName = _remoteMachineName;
		}


		#endregion


		#region " Public Methods: Connect/Disconnect "

		public bool Connect()
		{
			return Connect(RemoteMachineName, ListnerPort, "", true);
		}


		public bool Connect
		(
			string _remoteMachineName
			, int _port
			, string _data
			, bool _startListnerOnConnect
		) {
			Thread _thread = null;
			string _msg = "";
			try {
	
				if (ListnerSocket != null && ListnerSocket.Connected)
					ListnerSocket.Close();

				ConnectedToRemoteServer = true;
				ConnectionTerminationRequested = false;

				RemoteMachineName = _remoteMachineName;
				ListnerPort = _port;
				if (ResolveDNS() == false) {
					_msg = "Connection failed becasue DSN name can't be resolved for " + RemoteMachineName;
					ZHelperRoutines.LogException(new Exception(_msg));
					if(CanRaiseEvents) {
						OnConnectFailToRemoteMachine(_data);	
					}
					return false;
				}
				
				// get endpoint details for remote machine
				IPEndPoint _ipEndPoint = new IPEndPoint(RemoteMachineEndPointIP, ListnerPort);
				
				// create Socket 
				ListnerSocket 
					= new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				ListnerSocket.Blocking = true;
	
				for (int i = 0; i < 3; i++) {
					if (TryConnect(ref _ListnerSocket, ref _ipEndPoint)) {
						break;
					}
					Thread.Sleep(1000);
				}

				if (ListnerSocket.Connected == false) {
					return false;
				}
				ClientSockets.Add(ListnerSocket);
	
				_msg = "Connected to server: " + RemoteMachineName;
				if (CanRaiseEvents) OnConnectSuccessToRemoteMachine(_data);

				if (_startListnerOnConnect == true && AllowMultiThreadMessaging == true) {
					_thread = new Thread(new ThreadStart(StartListenerThreadOnNewClientConnect));
					_thread.Start();
				} else if (_startListnerOnConnect == true) {
					StartListenerThreadOnNewClientConnect();
				}

				return true;

			} catch (SocketException se) {	
				ZHelperRoutines.LogSocketException(se);
				if(CanRaiseEvents) {
					OnSocketError(se);	
				}
				return false;
	
			} catch (Exception e) {
				ZHelperRoutines.LogException(e);
				if(CanRaiseEvents) {
					OnError(e);	
				}
				return false;
			}
	
		} // Connect


		private bool TryConnect
		(
			ref Socket _socketToConnect
			, ref IPEndPoint _IPEndPoint
		) {
			try {
	
				if (_socketToConnect != null) {
					_socketToConnect.Connect(_IPEndPoint);
				}
	
				return true;
	
			} catch (SocketException se2) {	
				ZHelperRoutines.LogSocketException(se2);
				return false;
	
			} catch (Exception e2) {
				ZHelperRoutines.LogException(e2);
				return false;
			}
	
		}



		public bool IsRemoteServerListeningEx
		(
			string _remoteMachineName
			, int _port
		) {
			IPAddress _remoteMachineEndPointIP = null;
			IPHostEntry _iPHostEntry = null;
			IPAddress[] _IPAddressArray = null;
			IPEndPoint _ipEndPoint = null;
			Socket _serverSocket = null;

			try {
				_iPHostEntry = Dns.Resolve(_remoteMachineName);
				_IPAddressArray = _iPHostEntry.AddressList;
				_remoteMachineEndPointIP = _IPAddressArray[0];

				// get endpoint details for remote machine
				_ipEndPoint = new IPEndPoint(_remoteMachineEndPointIP, _port);
				_serverSocket 
					= new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				_serverSocket.Blocking = true;
				_serverSocket.Connect(_ipEndPoint);

				if (_serverSocket.Connected) {
					// reset cnections established previously
					string _data = BuildCommandMsg(SocketTalkRequestType.CLIENT_DISCONNECTING, ClientSocketIndexOnListnerSide);
					byte[] _dataBuffer = GetByteArray(_data);
					_serverSocket.SendTimeout = 5000;
					_serverSocket.Send(_dataBuffer);
					Thread.Sleep(2000);
					_serverSocket.Close(5000);
					return true;
				} else {
					return false;
				}

			} catch (SocketException se) {	
				ZHelperRoutines.LogSocketException(se);
				if(CanRaiseEvents) {
					OnSocketError(se);	
				}
				return false;
	
			} catch (Exception e) {
				ZHelperRoutines.LogException(e);
				if(CanRaiseEvents) {
					OnError(e);	
				}
				return false;

			} finally {
				_remoteMachineEndPointIP = null;
				_iPHostEntry = null;
				_IPAddressArray = null;
				_ipEndPoint = null;
				_serverSocket = null;
			}
	
		} // IsRemoteServerListeningEx


		public IPAddress CheckRemoteServerAvailablity
			(
				string _remoteMachineName
				, int _port
			) 
		{
			IPAddress _remoteMachineEndPointIP = null,
				_gotMachineEndPointIP = null;
			IPHostEntry _iPHostEntry = null;
			IPAddress[] _IPAddressArray = null;
			IPEndPoint _ipEndPoint = null;
			Socket _serverSocket = null;

			try {
				_iPHostEntry = Dns.Resolve(_remoteMachineName);
				_IPAddressArray = _iPHostEntry.AddressList;
				_gotMachineEndPointIP = null;

				foreach (IPAddress _ip in _IPAddressArray) {
					_ipEndPoint = new IPEndPoint(_ip, _port);
					_serverSocket 
						= new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					_serverSocket.Blocking = true;
					try {
						_serverSocket.Connect(_ipEndPoint);
						if (_serverSocket.Connected) {
							_gotMachineEndPointIP = _ip;
							break;
						}
					} catch (SocketException) {
					}
				} // foreach

				if (_gotMachineEndPointIP == null) {
					return null;
				}

				if (_serverSocket.Connected) {
					// reset cnections established previously
					string _data = BuildCommandMsg(SocketTalkRequestType.CLIENT_DISCONNECTING, ClientSocketIndexOnListnerSide);
					byte[] _dataBuffer = GetByteArray(_data);
					_serverSocket.SendTimeout = 5000;
					_serverSocket.Send(_dataBuffer);
					Thread.Sleep(2000);
					_serverSocket.Close(5000);
					return _gotMachineEndPointIP;
				} else {
					return null;
				}

			} catch (SocketException se) {	
				ZHelperRoutines.LogSocketException(se);
				if(CanRaiseEvents) {
					OnSocketError(se);	
				}
				return null;
	
			} catch (Exception e) {
				ZHelperRoutines.LogException(e);
				if(CanRaiseEvents) {
					OnError(e);	
				}
				return null;

			} finally {
				_remoteMachineEndPointIP = null;
				_iPHostEntry = null;
				_IPAddressArray = null;
				_ipEndPoint = null;
				_serverSocket = null;
			}

		} // CheckRemoteServerAvailablity


		public void StopListner()
		{
			try {

				ConnectionTerminationRequested = true;

				// release the port, so that no client is accepted any more and StartListener can run again
				if (ListnerSocket != null) {
					Socket _listner = ListnerSocket;
					ListnerSocket = null;
					_listner.Close();
				}

			} catch (Exception e) {

				// No need to log this error
			}
		} // StopListner()


		private void NullifySockets() {

			Socket _clientToClose = null;
			string _msg = "";
			int _sockCount = 0;
			
			try {

				// Reset cnections
				if (ListnerSocket == null || ListnerSocket.Connected == false) { return; }

				_sockCount = ClientSockets.Count;
				for (int i = 0; i < _sockCount; i++) {
				
					_clientToClose = ClientSockets.Item(i);

					if (_clientToClose != null && _clientToClose.Connected) {
						_clientToClose.Shutdown(SocketShutdown.Both);
						_clientToClose.Close();
						_clientToClose = null;
					}
				} // for

				ClientSockets.Clear();

				_msg = "All connections closed.";
				if (LoggingEnabled) ZHelperRoutines.LogTrace(_msg);
	
			} catch (SocketException se) {	
				if (LoggingEnabled) ZHelperRoutines.LogSocketException(se);
				if (CanRaiseEvents) {
					OnSocketError(se);	
				}
	
			} catch (Exception e) {
				if (LoggingEnabled) ZHelperRoutines.LogException(e);
				if (CanRaiseEvents) {
					OnError(e);	
				}

			} finally {

				ListnerSocket = null;
			}
		
		} // NullifySockets()

		#endregion


		#region " Public Methods: Common: Server/Listner Sides "

		public void StartListener()
		{
			// This method starts the Server (Remote machine) listner thread
			// and waits for client connection.
			// This also starts a thread which listens for any incoming data
			// if connection is successful
			// end thread is reterminated in case all clients terminates connction or
			// ClientClose request receives

			try {

				string _msg = "";

				// Reset previous connections
				if (ListnerSocket != null && ListnerSocket.IsBound) {

					ZHelperRoutines.LogException(new Exception("Listner already running while another request received to start listner"));
					ZHelperRoutines.WriteToEventLog("Listner already running while another request received to start listner");
					return;
				}

				if (LoggingEnabled) 
					ZHelperRoutines.LogTrace("Starting Listner");

				ConnectedToRemoteServer = false;
				ConnectionTerminationRequested = false;
			
				// Create Socket
				ListnerSocket 
					= new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				
				ListnerSocket.Blocking = true;

				IPHostEntry _IPHost = Dns.Resolve(Dns.GetHostName());
				string[] _aliases = _IPHost.Aliases;
				IPAddress[] _addressList = _IPHost.AddressList;
					
				// Get the exact IP End Point
				IPAddress _ipAdd = GetPreferredIP(_addressList);
				IPEndPoint _ipEnd = new IPEndPoint(_ipAdd, ListnerPort);

				// Bind Socket with TCP/IP Port End Point - 
				// this opens the TCP/IP connection and ready to receive the client requests 
				ListnerSocket.Bind(_ipEnd);

				ListnerSocket.Listen(-1);

				// this will send the End Point detals (IP address and Port No)
				// to the Client (when client makes connection to it)
				_msg = "Installer Service started at IP End Point [" 
					+ _ipAdd.ToString() + ": " + ListnerPort.ToString() + "]";
				if (LoggingEnabled) ZHelperRoutines.LogTrace(_msg);

				if (LoggingEnabled) ZHelperRoutines.WriteToEventLog(_msg);

				if (CanRaiseEvents) OnConnectionStateChange(_msg, true);					

				ListnerSocket.BeginAccept(new AsyncCallback(Listner_OnClientConnect), null);


			} catch (SocketException se) {

				ZHelperRoutines.LogSocketException(se);
				if(CanRaiseEvents) {
					OnSocketError(se);	
				}

			} catch (Exception e) {

				ZHelperRoutines.LogException(e);
				if(CanRaiseEvents) {
					OnError(e);	
				}
			}
		} // StartListner



		public void Listner_OnClientConnect(IAsyncResult _asyncResult) 
		{
				// this will raise an event when client tries to connect to 
				// IP + Port provided by the server (on starting the service)
			Socket _connectedClient = null;
			Thread _threadOnConnect = null;
			int _socketArrayIndex = 0;
			string _msg = "";
			try {


				if (ListnerSocket == null || IsSocketThrowingDisposedError(ListnerSocket)) {
					return;
				}

				// This is to check whether Listener is still connected with Socket
				// if connection close closing connection checking if connection is closed due to
				// closing of listner socket or some other error
				_connectedClient = ListnerSocket.EndAccept(_asyncResult);


				if (_connectedClient != null && _connectedClient.Connected)
				{

					// once connection is received, add the connection to 
					// the collection of connected clients and start the listner
					// to receive any incoming message from the connected client

					// This rule applies to both, Client and Listner Side
					ClientSockets.Add(_connectedClient);

					_threadOnConnect = new Thread(new ThreadStart(StartListenerThreadOnNewClientConnect));
					_threadOnConnect.Start();

					_socketArrayIndex = ClientSockets.Count;
					_msg = "New client session [" + _socketArrayIndex.ToString() + "] started";

				}

				// raise new begining connection event only if termination is not requested
				if (ConnectionTerminationRequested == false) {
					if (ListnerSocket != null && ListnerSocket.IsBound) 
					ListnerSocket.BeginAccept(new AsyncCallback(Listner_OnClientConnect), null);
				}


			} catch (SocketException se) {	
				ZHelperRoutines.LogSocketException(se);
				if(CanRaiseEvents) {
					OnSocketError(se);	
				}
	
			} catch (Exception e) {
				ZHelperRoutines.LogException(e);
				if(CanRaiseEvents) {
					OnError(e);	
				}
			}

		} // Listner_OnClientConnect


		private void StartListenerThreadOnNewClientConnect()
		{
			// This method receives any incoming message from the connected client
			// On receiving any incoming message, a message receive event will be raised 
			// This threas is terminated as sson as any client disconnects or
			// or close the connection with the remote machine


			Socket _connectedClient = null;
			int 
				_dataLeangth = 0
				, _tempClientSocketIndex = 0
				, _socketArrayIndex = 0;
			string 
				_traceMsg = "";
			SocketTalkRequestType _cmdReceived 
				= SocketTalkRequestType.INVALID_COMMAND_FORMAT;

			// This string will store the response send to the Client
			// this is set only to that response, which is sent immediately
			string _LastItemSend = "";

			// These strings will store the incoming message/command and other
			// important data (file path/file length) from the client 
			string _fileName = ""; 
			string _receivedCommand = ""; 
			string _forceFileDownload = ""; 
			string _uploadFileFullPath = ""; 
			string _fileModificationDate = "";
			string _fileHash = "";
			string[] _receivedCommandEx = null;

			// These variables are used to send confirmation command
			// and file as a byte array to the client
			byte[] _writeBuffer = null; 
			long _fileLen = 0;


			// get index of the socket used in reverse going order
			_socketArrayIndex = ClientSockets.Count;
			_connectedClient 
				= ClientSockets.Item(_socketArrayIndex - 1);



			try {
				// Listen again and again, if connection is not terminated explicitely
				// close the socket if termination request is made by the client 
				// (and not by service termination or by any other socket request)
				while (_connectedClient != null 
					&& ConnectionTerminationRequested == false
					&& _connectedClient.Connected) {

					_LastItemSend = "";
					_receivedCommandEx = null;

					_writeBuffer = new Byte[MSG_DATA_BUFFER_LENGTH];
					if (MsgReceiveTimeOut > 0) {
						_connectedClient.ReceiveTimeout = MsgReceiveTimeOut;
					}
					_dataLeangth = _connectedClient.Receive(_writeBuffer, _writeBuffer.Length,
						SocketFlags.None);					
					if (_dataLeangth == 0) {
						// the client closed the connection
						Listner_CloseClientSocket(_connectedClient, _socketArrayIndex, "", false);
						break;
					}
					_receivedCommand = GetDataFromBuffer(_writeBuffer);
					_receivedCommand = _receivedCommand.Substring(0, _dataLeangth);

					if (_receivedCommand.StartsWith(COMMAND_PREFIX) == false) {
						// data is of other type
						continue;
					}
					_receivedCommandEx = null;
					_receivedCommand = _receivedCommand.Substring(COMMAND_PREFIX.Length);
					// Now split the _receivedCommand at ?|?, the first item will be 
					// command, which is stored in _cmdReceived
					if (_receivedCommand.Contains(new string(INFO_CONCATENATION_CHAR))) {
						_receivedCommandEx = _receivedCommand.Split(INFO_CONCATENATION_CHAR); 
					} else {
						_receivedCommandEx = new string[1];
						_receivedCommandEx[0] = _receivedCommand; 
					}
					_cmdReceived = (SocketTalkRequestType) Convert.ToInt32(_receivedCommandEx[0].Trim());

					if (LoggingEnabled) {
						_traceMsg = "";
						foreach (string _item in _receivedCommandEx) {
							if (_traceMsg.Length == 0) {
								_traceMsg = TRACE_PREFIX_ONCOMMAND + _item;
							} else {
								_traceMsg += ";" + _item;
							}
						}
						ZHelperRoutines.LogTrace(_traceMsg);
					}

					if (CanRaiseEvents) OnCommandReceived(_cmdReceived);

					// Re create buffer
					_writeBuffer = null;
					_writeBuffer = new Byte[MSG_DATA_BUFFER_LENGTH];

					// based on the request command, start next process
					switch (_cmdReceived)	{

						case SocketTalkRequestType.QUERY_ON_CURRENT_STATUS	: {

							_writeBuffer = GetByteArray(ProgressNotificationMsgForClient);
							_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
								SocketFlags.None);

							Listner_CloseClientSocket(_connectedClient, _socketArrayIndex, "", false);
							break;

						} case SocketTalkRequestType.INITIATE_LOCAL_FILE_COPY_VERIFICAION	: {

							// call event module through OnCommandReceived
							OnCommandReceived_InitiateLocalFileCopyVerification(_receivedCommand);

							// delay for 2 seconds and then terminate connection with client
							System.Threading.Thread.Sleep(2000);

							// reset cnections established previously
							Listner_CloseClientSocket(_connectedClient, _socketArrayIndex, "", false);
							
							// and terminate thread
							return;

						}  case SocketTalkRequestType.INITIATE_LOCAL_FILE_COPY	: {

							// call event module through OnCommandReceived
							OnCommandReceived_InitiateLocalFileCopy(_receivedCommand);

							// delay for 2 seconds and then terminate connection with client
							System.Threading.Thread.Sleep(2000);

							// reset cnections established previously
							Listner_CloseClientSocket(_connectedClient, _socketArrayIndex, "", false);
							
							// and terminate thread
							return;
						}
						
						case SocketTalkRequestType.CONNECTION_ACCEPTED	: {

							//////////////////////////////////////////////////
							//
							// new connection accepted
							// send command back to client with client 
							// ser index in the clientsocket array at the machine
							// this is explicitely used by the listner to detect its own 
							// connection index
							//
							//////////////////////////////////////////////////


							_tempClientSocketIndex = 0;
							_uploadFileFullPath = "";
							if (GetFileDetailsFrom_CommandMsg(_receivedCommand,
								out _tempClientSocketIndex, out _uploadFileFullPath)) 
							{

								ClientSocketIndexOnListnerSide 
									= _tempClientSocketIndex;

							} else {

								ClientSocketIndexOnListnerSide = 0;
							}
							break;

						} case SocketTalkRequestType.RECEIVE_FILE	: {

							//////////////////////////////////////////////////
							//
							// This command is received for those 
							// Commands, which received, a File from the 
							// Client.
							// The _receivedCommandEx string varible stores the command-request, 
							// seperated by the ?|? string, so extract the 
							// _receivedCommandEx and pass on the remaining 
							// string to populate the the Uploading File's length.
							// File length is stored in _fileLen required to specify 
							// the End Of File and the the file name, which is 
							// stored in _uploadFileFullPath
							//
							// start the process, when file is received from


							_fileModificationDate = ""; 
							_fileHash = ""; 
							if (GetFileDetailsFrom_CommandMsg(_receivedCommand,
								out _fileLen, out _fileName, out _forceFileDownload, 
								out _uploadFileFullPath, out _fileModificationDate, 
								out _fileHash)) {

								// intact immidiate previously copied file if being copied
								// to same pathname
								_LastItemSend = TempFilesStoragePath;
								if (_LastItemSend.EndsWith("\\") == false) 
									_LastItemSend += "\\";
								_LastItemSend += _fileName;

								if (IsFileInsideFolder(TempFilesStoragePath, _fileName)
									&& File.Exists(_LastItemSend)) {

									FileInfo _fi = new FileInfo(_LastItemSend);
									if (CheckForDuplicationBeforeFileReceive == true 
										&& _fi.Length == _fileLen 
										&& _forceFileDownload != "Y"
										&& _fi.Extension.Length == 0
										&& _fileHash == GetMD5HashCode(_fi.FullName)) {

										_fi = null;

										_LastItemSend 
											= BuildCommandMsg(SocketTalkRequestType.FILE_ALREADY_EXISTS,
											_fileLen, _fileName, _uploadFileFullPath);
										_writeBuffer = GetByteArray(_LastItemSend);
										_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
											SocketFlags.None);

										// disconnect
										Listner_CloseClientSocket(_connectedClient,
											_socketArrayIndex, "", false);
										return;
									}
								}


								// acknowledgemnet received and file confirmation received
								// begin file download
								_LastItemSend 
									= BuildCommandMsg(SocketTalkRequestType.BEGIN_FILE_COPY,
									_fileLen, _fileName, _uploadFileFullPath);
								_writeBuffer = GetByteArray(_LastItemSend);
								_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
									SocketFlags.None);

								if (Start_File_Transfer_Download(_connectedClient, 
									_fileName, _fileLen)) {

									_LastItemSend 
										= BuildCommandMsg(SocketTalkRequestType.FILE_DOWNLOAD_COMPLETED,
										0, _fileName, _uploadFileFullPath);
								} else {

									_LastItemSend 
										= BuildCommandMsg(SocketTalkRequestType.FILE_DOWNLOAD_FAILED,
										_fileLen, _fileName, _uploadFileFullPath);
								}

								_writeBuffer = GetByteArray(_LastItemSend);
								_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
										SocketFlags.None);

								System.Threading.Thread.Sleep(2000);

								// disconnect
								Listner_CloseClientSocket(_connectedClient, 
									_socketArrayIndex, "", false);

								return;

							} else {

								_LastItemSend = "INVALID_COMMAND_FORMAT";
								_writeBuffer = GetByteArray(_LastItemSend);
								_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
									SocketFlags.None);
							}
						
							break;

						} case SocketTalkRequestType.FILE_DEMAND	: {

							//////////////////////////////////////////////////
							//
							// This command is received for those 
							// Commands, which received a file to be asked
							// by the client
							//
							// The _receivedCommandEx string varible stores the 
							// Command-request, 
							// seperated by the ?|? string, so extract the 
							// _receivedCommandEx and pass on the remaining 
							// string to populate the the Uploading File's id/name
							//
							// start the process, when file detail is received from client

							if (GetFileDetailsFrom_CommandMsg(_receivedCommand,
								out _fileLen, out _fileName, out _uploadFileFullPath)) {

								// send acknowledgement to client if file exist
								if (File.Exists(_uploadFileFullPath)) {

									_LastItemSend = BuildCommandMsg(
										SocketTalkRequestType.FILE_AVAILABLE
										, _fileLen, _fileName, _uploadFileFullPath);

								} else {

									_LastItemSend = BuildCommandMsg(
										SocketTalkRequestType.FILE_NOT_FOUND
										, _fileLen, _fileName
										, _uploadFileFullPath);
								}

							} else {

								_LastItemSend = BuildCommandMsg(
									SocketTalkRequestType.FILE_NOT_FOUND
									, _fileLen, _fileName
									, _uploadFileFullPath);
							}
							_writeBuffer = GetByteArray(_LastItemSend);
							_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
								SocketFlags.None);

							break;

						} case SocketTalkRequestType.FILE_AVAILABLE	: {

							//////////////////////////////////////////////////
							//
							// This command is received, when request made to obtain
							// a file is confirmed and file is receivable
							//
							// The _receivedCommandEx string varible stores the command-request, 
							// seperated by the ?|? string, so extract the 
							// _receivedCommandEx and pass on the remaining 
							// string to populate the the Uploading File's length.
							// File length is stored in _fileLen required to specify 
							// the End Of File and the the file name, which is 
							// stored in _uploadFileFullPath
							//
							// start the process, when file is received from

							if (GetFileDetailsFrom_CommandMsg(_receivedCommand,
								out _fileLen, out _fileName, out _uploadFileFullPath)) {

								// acknowledgemnet received and file confirmation received
								// send confirmation
								// begin file download
								_LastItemSend 
									= BuildCommandMsg(SocketTalkRequestType.BEGIN_FILE_COPY,
									_fileLen, _fileName, _uploadFileFullPath);
								_writeBuffer = GetByteArray(_LastItemSend);
								_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
									SocketFlags.None);

								if (Start_File_Transfer_Download(_connectedClient, _fileName, _fileLen)) {

									_LastItemSend 
										= BuildCommandMsg(SocketTalkRequestType.FILE_DOWNLOAD_COMPLETED,
										_fileLen, _fileName, _uploadFileFullPath);
								} else {

									_LastItemSend 
										= BuildCommandMsg(SocketTalkRequestType.FILE_DOWNLOAD_FAILED,
										_fileLen, _fileName, _uploadFileFullPath);
								}

								_writeBuffer = GetByteArray(_LastItemSend);
								_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
										SocketFlags.None);
							}

							break;

						} case SocketTalkRequestType.BEGIN_FILE_COPY	: {

							//////////////////////////////////////////////////
							//
							// This command is received, when previous senders
							// command is received back to confirm starting file 
							// upload
							//
							// The _receivedCommandEx string varible stores the command-request, 
							// seperated by the ?|? string, so extract the 
							// _receivedCommandEx and pass on the remaining 
							// string to populate the the Uploading File's length.
							// File length is stored in _fileLen required to specify 
							// the End Of File and the the file name, which is 
							// stored in _uploadFileFullPath
							//
							// start the process, when file is received from

							if (GetFileDetailsFrom_CommandMsg(_receivedCommand,
								out _fileLen, out _fileName, out _uploadFileFullPath)) {

								// only a file inside the storage folder is sent
								if (IsFileInsideFolder(TempFilesStoragePath, _uploadFileFullPath)
									&& Start_File_Transfer_Upload(_connectedClient, _fileLen,
									_uploadFileFullPath, _fileName)) {
	
									_LastItemSend 
										= BuildCommandMsg(SocketTalkRequestType.FILE_UPLOAD_COMPLETED,
										_fileLen, _fileName, _uploadFileFullPath);
	
								} else {

									_LastItemSend 
										= BuildCommandMsg(SocketTalkRequestType.FILE_UPLOAD_FAILED,
										_fileLen, _fileName, _uploadFileFullPath);
								}

								_writeBuffer = GetByteArray(_LastItemSend);
								_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
									SocketFlags.None);
							}
							break;

						} case SocketTalkRequestType.CLIENT_DISCONNECTING	: {

							//////////////////////////////////////////////////
							//
							// This command is received when any client disconnects
							//
							// close the connection with the client on getting this request 
							// from the client

							_tempClientSocketIndex = 0;
							GetFileDetailsFrom_CommandMsg(_receivedCommand,
									out _tempClientSocketIndex);

							if (_tempClientSocketIndex != _socketArrayIndex 
								&& _tempClientSocketIndex > 0) {
								_traceMsg = "Client Index ID conflicted [" 
									+ _socketArrayIndex.ToString() + "/" 
									+ _tempClientSocketIndex.ToString() + "] while closing client connection.";
								ZHelperRoutines.LogSocketException(_traceMsg);
							}
							Listner_CloseClientSocket(_connectedClient, _socketArrayIndex,
								SocketTalkRequestType.CLIENT_CLOSE.ToString(), false);
							break;
						}
					}
				} // Loop

				// close the listner if termination has been requested
				if (ConnectionTerminationRequested == true && this.ListnerSocket != null) {
					ListnerSocket.Close();
				}


			} catch (SocketException se) {

				if (se.SocketErrorCode == SocketError.TimedOut) {
					// do nothing - on timeout just close socket

					Listner_CloseClientSocket(_connectedClient,
						_socketArrayIndex, SocketTalkRequestType.CLIENT_TIMEOUT.ToString(), true);

				} else {
					ZHelperRoutines.LogSocketException(se);
					if (se.SocketErrorCode != SocketError.ConnectionAborted) {
						if (CanRaiseEvents) {
							OnSocketError(se);	
						}
					} 
				}

			} catch (Exception e) {

				ZHelperRoutines.LogException(e);
				if (CanRaiseEvents) {
					OnError(e);	
				}
			} 

		} // StartListenerThreadOnNewClientConnect()


		private bool Start_File_Transfer_Download(Socket _clientSocket, 
			string _fileNameOrId, long _fileSize)
		{

			Socket _connectedClient = _clientSocket;
			FileStream _myFileStream = null;
			NetworkStream _streamOverClientSocket = null;

			long 
				_bytesRead = 0, 
				_readSize = 0, 
				_readTodo = 0,
				_perComplete = 0;
				
			string _fullFilePathAtIncomingSide = "";
			try {

				if (IsFileInsideFolder(TempFilesStoragePath, _fileNameOrId) == false) {
					if (LoggingEnabled) ZHelperRoutines.LogException(
						new Exception("Invalid incoming file name: " + _fileNameOrId));
					return false;
				}

				_fullFilePathAtIncomingSide = TempFilesStoragePath;
				if (_fullFilePathAtIncomingSide.EndsWith("\\") == false) 
					_fullFilePathAtIncomingSide += "\\";
				_fullFilePathAtIncomingSide += _fileNameOrId;

				// open file for creation and writing
				_myFileStream 
					= new FileStream(_fullFilePathAtIncomingSide, 
						FileMode.Create, FileAccess.Write);


				_streamOverClientSocket = new NetworkStream(_connectedClient);

				// set the file copy timeout for large file copy task
				if(_streamOverClientSocket.CanTimeout && FileCopyTimeout > 0) {
					_streamOverClientSocket.ReadTimeout = FileCopyTimeout;
				} else {
					_streamOverClientSocket.ReadTimeout = -1;
				}

				while (_bytesRead < _fileSize) {
					byte[] _readBuffer = new Byte[FILE_DATA_BUFFER_LENGTH];
					_readSize = 0;
					_readSize 
						= _streamOverClientSocket.Read(_readBuffer, 0, _readBuffer.Length);
					if (_readSize == 0) {
						_myFileStream.Close();
						throw new IOException("Connection closed after " + _bytesRead.ToString() 
							+ " of " + _fileSize.ToString() + " bytes of " + _fileNameOrId);
					}

					if (_bytesRead + _readSize > _fileSize) {
						_readTodo = _fileSize - _bytesRead;
					} else {
						_readTodo = _readSize; 
					}

					_myFileStream.Write(_readBuffer, 0, (int)_readTodo);
					_bytesRead += _readTodo;

					// raise notification
					_perComplete = (long)((double)_bytesRead / (double)_fileSize * 100);
					if (CanRaiseEvents) {
						OnFileCopyProgress((int)_perComplete, _fileNameOrId);
					}

				} // while

				_myFileStream.Close();

				// raise download complete event
				if (CanRaiseEvents) {
					OnFileCopyCompleted(_fileNameOrId);
				}

				return true;


			} catch (SocketException se) {

				if (LoggingEnabled) ZHelperRoutines.LogSocketException(se);
				if (CanRaiseEvents) {
					OnSocketError(se);	
				}
				return false;

			} catch (Exception e) {

				if (LoggingEnabled) ZHelperRoutines.LogException(e);
				if (CanRaiseEvents) {
					OnError(e);	
				}
				return false;
			}
		} // Start_File_Transfer_Download()


		private bool Start_File_Transfer_Upload(
			Socket _clientSocket, long _fileSize,  
			string _uploadFileFullPath, string _fileObjectID
		)
		{

			FileStream _thisFileStream = null;
			NetworkStream _streamOverClientSocket = null;
			Socket _connectedClient = _clientSocket;
			long _bytesRead = 0,
				_readSize = 0;

			try {

				if (_uploadFileFullPath.Length < 4) return false;
			
				_bytesRead = 0;

				// Read files in chunks & open file stream to read 
				// file into chunks of bytes

				byte[] _myReadbuffer = new Byte[FILE_DATA_BUFFER_LENGTH];

				_thisFileStream 
					= new FileStream(_uploadFileFullPath, 
						FileMode.Open, FileAccess.Read);


				// set timeout for the file upload stream
				_streamOverClientSocket = new NetworkStream(_connectedClient);

				// set the file copy timeout for large file copy task
				if(_streamOverClientSocket.CanTimeout && FileCopyTimeout > 0) {
					_streamOverClientSocket.WriteTimeout = FileCopyTimeout;
				} else {
					_streamOverClientSocket.WriteTimeout = -1;
				}

				while (_bytesRead < _fileSize && _streamOverClientSocket.CanWrite) {
					
					_readSize = 0;
					_readSize = _thisFileStream.Read(_myReadbuffer, 0, _myReadbuffer.Length);
					if (_readSize == 0) {
						_thisFileStream.Close();
						throw new IOException("File " + _uploadFileFullPath + " holds fewer than " 
							+ _fileSize.ToString() + " bytes");
					}
					_streamOverClientSocket.Write(_myReadbuffer, 0, (int)_readSize);
					_bytesRead += _readSize;

					// raise notification
					long _pComplete = (long) ((double)_bytesRead / (double)_fileSize * 100);
					if (CanRaiseEvents) {
						OnFileCopyProgress((int)_pComplete, _fileObjectID);
					}

				}

				// Close the file
				_thisFileStream.Close();

				// raise upload complete event
				if (CanRaiseEvents) {
					OnFileCopyCompleted(_fileObjectID);
				}

				return true;



			} catch (SocketException se) {

				ZHelperRoutines.LogSocketException(se);
				if (CanRaiseEvents) {
					OnSocketError(se);	
				}
				return false;

			} catch (Exception e) {

				ZHelperRoutines.LogException(e);
				if (CanRaiseEvents) {
					OnError(e);	
				}
				return false;
			}
		} // Start_File_Transfer_Upload()


		private void Listner_CloseClientSocket(
			Socket _clientSocket,
			int _itemIndex,
			string _msgForClient, 
			bool _timeoutOccured)
		{

			try {

				Socket _clientToClose = _clientSocket;
				int _clientSockItemIndex = _itemIndex;
				byte[] _dataBuffer = GetByteArray(_msgForClient);

				if (_clientSocket.Connected) {

					if (_msgForClient.Length > 0) {

						_clientToClose.Send(_dataBuffer, _dataBuffer.Length,
							SocketFlags.None);
						// this is to ensure that message is delivered
						System.Threading.Thread.Sleep(2000);
					}

					_clientToClose.Shutdown(SocketShutdown.Both);
					_clientToClose.Close(60);
				}

				if (_timeoutOccured && LoggingEnabled) {
					ZHelperRoutines.LogTrace("Closing Client connection["
						+ _clientSockItemIndex.ToString() + "] due to timeout.");
				}


				if (CanRaiseEvents & _timeoutOccured) {
					OnConnectionStateChange("Client ["
						+ _clientSockItemIndex.ToString() 
						+ "] disconnected due to timeout.", false);
				} else if (CanRaiseEvents) {
					OnConnectionStateChange("Client ["
						+ _clientSockItemIndex.ToString() 
						+ "] disconnected", false);
				}

			} catch (Exception e) {
				
			}

		} // Listner_CloseClientSocket(Socket clientSocket)


		#endregion



		#region " Public Methods: Client Side "


		public bool SendMessage(string _msgToDeliver, bool _connect) 
		{

			// This function sends message to connected Listner (wherether it
			// is remote machine or same machine)
			// if _connect is true, it create new connection
			try {
				if (_connect == true)
				{
					Connect();
				}

				return SendMessage(_msgToDeliver);

			} catch (SocketException se) {	
				if (LoggingEnabled) ZHelperRoutines.LogSocketException(se);
				if(CanRaiseEvents) {
					OnSocketError(se);	
				}
				return false;
	
			} catch (Exception e) {
				if (LoggingEnabled) ZHelperRoutines.LogException(e);
				if(CanRaiseEvents) {
					OnError(e);	
				}
				return false;
			}
		} // SendMessage(string _msgToDeliver, bool _connect) 


		public bool SendMessage(string _msgToDeliver) 
		{
			Socket _connectedClient = null;

			try 
			{
				if (!ListnerSocket.Connected || ClientSockets.Count == 0) 
				{
					return false;
				}

				_connectedClient 
					= ClientSockets.Item(ClientSockets.Count - 1);

				if (_connectedClient == null || !_connectedClient.Connected) return false;

				byte[] _dataBuffer = GetByteArray(_msgToDeliver);
				_connectedClient.Send(_dataBuffer, _dataBuffer.Length,
					SocketFlags.None);


				return true; 



			} catch (SocketException se) {
				if (LoggingEnabled) ZHelperRoutines.LogSocketException(se);
				if (CanRaiseEvents) {
					OnSocketError(se);	
				}
				return false;
	
			} catch (Exception e) {
				if (LoggingEnabled) ZHelperRoutines.LogException(e);
				if(CanRaiseEvents) {
					OnError(e);	
				}
				return false;

			} finally {
				_connectedClient = null;
			}
		} // SendMessage(string _msgToDeliver)


		public bool SendFile
		(
			string _remoteMachineName
			, int _remoteMachinePort
			, bool _forceFileOverWrite
			, FileInfo _fileInfo
			, out bool _clientDisconnected
		)
		{
			string _uploadCmd = "";
			string _sourceFileHash = "";
			byte[] _writeBuffer = null;
			bool _overallSuccess = false;

			_clientDisconnected = false;

			try {

				if (Connect(_remoteMachineName, _remoteMachinePort, "", false) == false) {
					return false;
				}

				if (_fileInfo.Length > 0 && _forceFileOverWrite == false) {
					_sourceFileHash = GetMD5HashCode(_fileInfo.FullName);
				}

				if (_forceFileOverWrite == true) {
					_uploadCmd = BuildCommandMsg_RECEIVE(
						SocketTalkRequestType.RECEIVE_FILE,
						_fileInfo.Length,
						_fileInfo.Name,
						_fileInfo.FullName,
						_fileInfo.LastWriteTimeUtc.ToString(),
						"Y", _sourceFileHash);

				} else {

					_uploadCmd = BuildCommandMsg_RECEIVE(
						SocketTalkRequestType.RECEIVE_FILE,
						_fileInfo.Length,
						_fileInfo.Name,
						_fileInfo.FullName,
						_fileInfo.LastWriteTimeUtc.ToString(),
						"N", _sourceFileHash);
				}

					
				_writeBuffer = GetByteArray(_uploadCmd);
				ListnerSocket.Send(_writeBuffer);
					
					
					
				// Start listner to receive reply from the server

				//Get Response again from Client
				if (_fileInfo.Length > 0) {
					_overallSuccess = SendFile_StartListner();
				} else {
					_overallSuccess = true;
				}

				// Explicitely set avribables so that socket doesn't sends anymore
				// deleting explicit client session
				// this is done to stop listner queue to increment index of 
				// connect request
				ConnectionTerminationRequested = true;
				ListnerSocket.Shutdown(SocketShutdown.Both);
				ListnerSocket.Close(60);
				_clientDisconnected = true;

				if (_overallSuccess == false) {
					return _overallSuccess;
				}
				return true;

			} catch (SocketException se) {	
				ZHelperRoutines.LogSocketException(se);
				if (CanRaiseEvents) {
					OnSocketError(se);	
				}
				return false;
	
			} catch (Exception e) {
				ZHelperRoutines.LogException(e);
				if (CanRaiseEvents) {
					OnError(e);	
				}
				return false;
			}


		} // Send_File



		private bool SendFile_StartListner()
		{

			// This method receives any incoming message from the connected server
			// and performs the file upload when the server confirms it


			Socket _connectedClient = null;
			int 
				_dataLeangth = 0;
			bool _success = false;
			string 
				_traceMsg = "";
			SocketTalkRequestType _cmdReceived 
				= SocketTalkRequestType.INVALID_COMMAND_FORMAT;

			// This string will store the response send to the Client
			// this is set only to that response, which is sent immediately
			string _LastItemSend = "";

			// These strings will store the incoming message/command and other
			// important data (file path/file length) from the client 
			string _fileName = ""; 
			string _receivedCommand = ""; 
			string _uploadFileFullPath = ""; 
			string[] _receivedCommandEx = null;

			// These variables are used to send confirmation command
			// and file as a byte array to the client
			byte[] _writeBuffer = null; 
			long _fileLen = 0;


			_connectedClient = ListnerSocket;
			_LastItemSend = "";
			_receivedCommandEx = null;

			while (_connectedClient != null 
				&& _connectedClient.Connected
				&& ConnectionTerminationRequested == false) {

				_LastItemSend = "";
				_receivedCommandEx = null;

				// Listen again and again, if connection is not terminated explicitely
				// close the socket if termination request is made by the client 
				// (and not by service termination or by any other socket request)
				_writeBuffer = new Byte[MSG_DATA_BUFFER_LENGTH];
				if (MsgReceiveTimeOut > 0) {
					_connectedClient.ReceiveTimeout = MsgReceiveTimeOut;
				}
				_dataLeangth = _connectedClient.Receive(_writeBuffer, _writeBuffer.Length,
					SocketFlags.None);					
				if (_dataLeangth == 0) {
					// the server closed the connection
					break;
				}
				_receivedCommand = GetDataFromBuffer(_writeBuffer);
				_receivedCommand = _receivedCommand.Substring(0, _dataLeangth);

				if (_receivedCommand.StartsWith(COMMAND_PREFIX) == false) {
					// data is of other type
					continue;
				}
				_receivedCommandEx = null;
				_receivedCommand = _receivedCommand.Substring(COMMAND_PREFIX.Length);
				// Now split the _receivedCommand at ?|?, the first item will be 
				// command, which is stored in _cmdReceived
				if (_receivedCommand.Contains(new string(INFO_CONCATENATION_CHAR))) {
					_receivedCommandEx = _receivedCommand.Split(INFO_CONCATENATION_CHAR); 
				} else {
					_receivedCommandEx = new string[1];
					_receivedCommandEx[0] = _receivedCommand; 
				}
				_cmdReceived = (SocketTalkRequestType) Convert.ToInt32(_receivedCommandEx[0].Trim());

				if (LoggingEnabled) {
					_traceMsg = "";
					foreach (string _item in _receivedCommandEx) {
						if (_traceMsg.Length == 0) {
							_traceMsg = TRACE_PREFIX_ONCOMMAND + _item;
						} else {
							_traceMsg += ";" + _item;
						}
					}
					ZHelperRoutines.LogTrace(_traceMsg);
				}

				if (CanRaiseEvents) OnCommandReceived(_cmdReceived);

				// Re create buffer
				_writeBuffer = null;
				_writeBuffer = new Byte[MSG_DATA_BUFFER_LENGTH];

				// based on the request command, start next process
				switch (_cmdReceived)	{

					case SocketTalkRequestType.FILE_ALREADY_EXISTS	: {

						//////////////////////////////////////////////////
						//
						// This command is received, when transfered file
						// already exists of same size at the server side

						return true;
					}
					case SocketTalkRequestType.BEGIN_FILE_COPY	: {

						//////////////////////////////////////////////////
						//
						// This command is received, when previous senders
						// command is received back to confirm starting file 
						// upload
						//
						// The _receivedCommandEx string varible stores the command-request, 
						// seperated by the ?|? string, so extract the 
						// _receivedCommandEx and pass on the remaining 
						// string to populate the the Uploading File's length.
						// File length is stored in _fileLen required to specify 
						// the End Of File and the the file name, which is 
						// stored in _uploadFileFullPath
						//
						// start the process, when file is received from

						if (GetFileDetailsFrom_CommandMsg(_receivedCommand,
							out _fileLen, out _fileName, out _uploadFileFullPath)) {

							if (Start_File_Transfer_Upload(_connectedClient, _fileLen,
								_uploadFileFullPath, _fileName)) {
	
								_LastItemSend 
									= BuildCommandMsg(SocketTalkRequestType.FILE_UPLOAD_COMPLETED,
									_fileLen, _fileName, _uploadFileFullPath);
								_success = true;
	
							} else {

								_LastItemSend 
									= BuildCommandMsg(SocketTalkRequestType.FILE_UPLOAD_FAILED,
									_fileLen, _fileName, _uploadFileFullPath);
								_success = false;
							}

							_writeBuffer = GetByteArray(_LastItemSend);
							_connectedClient.Send(_writeBuffer, _writeBuffer.Length,
								SocketFlags.None);
							System.Threading.Thread.Sleep(500);
						}

						return _success;
					}
					case SocketTalkRequestType.FILE_DOWNLOAD_COMPLETED	: {

						//////////////////////////////////////////////////
						//
						// This command is received when server has received the
						// file and closes the connection

						return true;

					}
					case SocketTalkRequestType.CLIENT_DISCONNECTING	: {

						//////////////////////////////////////////////////
						//
						// This command is received when server disconnects

						return false;

					}
				}
			} // Loop

			return false;

		} // SendFile_StartListner()


		public bool ReceiveMessage
		(
			int _receiveTimeOut, 
			out SocketTalkRequestType _commandReceived, 
			out string _dataReceived,
			out string[] _dataItems
		)
		{

			_dataReceived = "";
			_dataItems = null;
			_commandReceived = SocketTalkRequestType.INVALID_COMMAND_FORMAT;

			try {
				
				// Receives the information/data broadcasted by the server
				if (ListnerSocket == null || ListnerSocket.Connected == false) {
					return false;
				}

				if (_receiveTimeOut > 0) {
					ListnerSocket.ReceiveTimeout = _receiveTimeOut;
				}
				byte[] _readBuffer = new Byte[MSG_DATA_BUFFER_LENGTH];
				int _dataLeangth = ListnerSocket.Receive(_readBuffer, _readBuffer.Length,
					SocketFlags.None);
				String _message = GetDataFromBuffer(_readBuffer);
				_message = _message.Substring(0, _dataLeangth);

				if (_message.StartsWith(COMMAND_PREFIX) == false) {
					// data is of other type
					return false;
				}
				_message = _message.Substring(COMMAND_PREFIX.Length);
				_dataReceived = _message;

				// Now split the _message at ?|?, the first item will be 
				// command, which is stored in _cmdReceived
				if (_message.Contains(new string(INFO_CONCATENATION_CHAR))) {
					_dataItems = _message.Split(INFO_CONCATENATION_CHAR); 
				} else {
					_dataItems = new string[1];
					_dataItems[0] = _message; 
				}
				_commandReceived = (SocketTalkRequestType) Convert.ToInt32(_dataItems[0].Trim());

				return true;


			} catch (SocketException se) {

				if (se.SocketErrorCode == SocketError.TimedOut) {
					return true;
				} else {
					// maintain current value without logging exception
					return false;
				}

			} catch (Exception e) {
				// maintain current value without logging exception
				return false;
			}

		} // ReceiveMessage()

		#endregion public Methods(CLient Side)


		#region " Public Methods: helper routines "

		public string BuildCommandMsg(SocketTalkRequestType _requestCommand,
			long _fileSize, string _fileObjectID, string _localFileFullPath)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();

				if (_fileSize > 0) { 
					_message += _delTermChar + _fileSize.ToString();
				}
				if (_fileObjectID.Length > 0) { 
					_message += _delTermChar + _fileObjectID;
				}
				if (_localFileFullPath.Length > 0) { 
					_message += _delTermChar + _localFileFullPath;
				}

				return _message;

			} catch (Exception e) {
				return "";
			}
		}


		public string BuildCommandMsg(SocketTalkRequestType _requestCommand,
			int _intData)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				_message += _delTermChar + _intData.ToString();

				return _message;

			} catch (Exception e) {
				return "";
			}
		}


		public string BuildCommandMsg(SocketTalkRequestType _requestCommand,
			int _intData, string _textData)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				_message += _delTermChar + _intData.ToString();
				_message += _delTermChar + _textData;

				return _message;

			} catch (Exception e) {
				return "";
			}
		}


		public string BuildCommandMsg(SocketTalkRequestType _requestCommand,
			int _intData, string _textData_1, string _textData_2)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				_message += _delTermChar + _intData.ToString();
				_message += _delTermChar + _textData_1;
				_message += _delTermChar + _textData_2;

				return _message;

			} catch (Exception e) {
				return "";
			}
		}


		public string BuildCommandMsg_RECEIVE(SocketTalkRequestType _requestCommand,
			long _fileSize, string _fileObjectID, string _localFileFullPath, 
			string _dateFileCreated, string _forceFileOverWrite)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				_message += _delTermChar + _fileSize.ToString();
				_message += _delTermChar + _fileObjectID;
				_message += _delTermChar + _forceFileOverWrite;
				_message += _delTermChar + _localFileFullPath;
				_message += _delTermChar + _dateFileCreated;

				return _message;

			} catch (Exception e) {
				return "";
			}
		}


		public string BuildCommandMsg_RECEIVE(SocketTalkRequestType _requestCommand,
			long _fileSize, string _fileObjectID, string _localFileFullPath, 
			string _dateFileCreated, string _forceFileOverWrite, string _fileHash)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				_message += _delTermChar + _fileSize.ToString();
				_message += _delTermChar + _fileObjectID;
				_message += _delTermChar + _forceFileOverWrite;
				_message += _delTermChar + _localFileFullPath;
				_message += _delTermChar + _dateFileCreated;
				_message += _delTermChar + _fileHash;

				return _message;

			} catch (Exception e) {
				return "";
			}
		}


		public string BuildCommandMsg(SocketTalkRequestType _requestCommand,
			string _textData)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				_message += _delTermChar + _textData;

				return _message;

			} catch (Exception e) {
				return "";
			}
		}

		public string BuildCommandMsg(SocketTalkRequestType _requestCommand,
			string _textData_1, string _textData_2)
		{
			string _message = "";
			string _delTermChar = new string(INFO_CONCATENATION_CHAR);
			try {

				_message = COMMAND_PREFIX + Convert.ToInt32(_requestCommand).ToString();
				_message += _delTermChar + _textData_1;
				_message += _delTermChar + _textData_2;

				return _message;

			} catch (Exception e) {
				return "";
			}
		}

		#endregion


		#region " Private Methods "

		private bool ResolveDNS()
		{
			try 
			{
				IPHostEntry _iPHostEntry = Dns.Resolve(RemoteMachineName);
				IPAddress[] _IPAddressArray = _iPHostEntry.AddressList;
				RemoteMachineEndPointIP = _IPAddressArray[0];

				return true;


			} catch (Exception e) {
				return false;							
			}
		}


		private IPAddress GetPreferredIP(IPAddress[] aAddressList) 
		{
			string _prefixIPNo = "";

			// return null in case array is empty
			if(aAddressList == null || aAddressList.GetLength(0) == 0) {
				return null;
			}

			try {
				// if mask is not defined then return first address in the list
				if(PreferredIPMask.Trim().Length == 0 ) { return aAddressList[0];}

				// else return ip address witch matches with the preferred IP mask
				_prefixIPNo = PreferredIPMask.Trim().Replace(".*", "");
				foreach(IPAddress _ip in aAddressList) {
					if(_ip.ToString().StartsWith(_prefixIPNo)) {
						return _ip;
					}					
				}

				// return first address in the list if mask doesnot matches with configuring mask
				return aAddressList[0];

			} catch (Exception e) {
				// on error just return first address
				return aAddressList[0];
			}
		}

		


		private string GetDataFromBuffer(byte[] _dataBuffer, int _lenOfBytesReceived)
		{	
			// This function converts a (byte) buffer array to String
			try {
				char[] CharArray = new char[_lenOfBytesReceived];
				System.Text.Decoder d = System.Text.Encoding.ASCII.GetDecoder();
				d.GetChars(_dataBuffer, 0, _lenOfBytesReceived, CharArray, 0);
				String message = new string(CharArray);
				return message;
			} catch (Exception e) {
				return null;
			}
		} // GetDataFromBuffer(byte[] dataBuffer, int lenOfBytesReceived)



		private string GetDataFromBuffer(byte[] _dataBuffer)
		{
			// this function converts the whole data buffer passed to String
			try {

				return System.Text.Encoding.ASCII.GetString(_dataBuffer);

			} catch (Exception e) {
				return null;
			}

		} // GetDataFromBuffer(byte[] dataBuffer)



		private byte[] GetByteArray(string _msgToConvert)
		{
			// this function receives (string) message and convert it 
			// to bytearray
			try {
				return Encoding.ASCII.GetBytes(_msgToConvert);
			} catch (Exception e) {
				return null;
			}
		}



		private bool GetFileDetailsFrom_CommandMsg(string _commandText,
			out long _fileLen, out string _fileNameOrID, 
			out string _uploadFileFullPath) 
		{
			string[] _cmdItems;
			long _myFileLen = 0;
			string _myFileName = "", _myFilePath = "";

			_fileLen = 0;
			_fileNameOrID = "";
			_uploadFileFullPath = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 4) {
					return false;
				}
				_myFileLen = Convert.ToInt64(_cmdItems[1]);
				_myFileName = _cmdItems[2];
				_myFilePath = _cmdItems[3];

				_fileLen = _myFileLen;
				_fileNameOrID = _myFileName;
				_uploadFileFullPath = _myFilePath;

				return _fileLen > 0 && _myFileName.Length > 0 
					&& _myFilePath.Length > 0;


			} catch (Exception e) {
				_fileLen = 0;
				_fileNameOrID = "";
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, out long _fileLen, 
		// out string _fileNameOrID, out string _uploadFileFullPath) 



		private bool GetFileDetailsFrom_CommandMsgX(
			string _commandText,
			out long _fileLen, 
			out string _fileNameOrID, 
			out string _uploadFileFullPath,
			out string _fileModificationDate)
		{
			string[] _cmdItems;
			long _myFileLen = 0;
			string _myFileName = "", _myFilePath = ""; 
			string _fileModDate = "";

			_fileLen = 0;
			_fileNameOrID = "";
			_uploadFileFullPath = "";
			_fileModificationDate = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 5) {
					return false;
				}
				_myFileLen = Convert.ToInt64(_cmdItems[1]);
				_myFileName = _cmdItems[2];
				_myFilePath = _cmdItems[3];
				_fileModDate = _cmdItems[4];

				_fileLen = _myFileLen;
				_fileNameOrID = _myFileName;
				_uploadFileFullPath = _myFilePath;
				_fileModificationDate = _fileModDate;

				return _fileLen > 0 && _myFileName.Length > 0 
					&& _myFilePath.Length > 0 && _fileModDate.Length > 0;


			} catch (Exception e) {
				_fileLen = 0;
				_fileNameOrID = "";
				return false;
			}
		} // GetFileDetailsFrom_CommandMsgX(string _commandText, 
		// out long _fileLen, out string _fileNameOrID, 
		// out string _uploadFileFullPath,
		// out string _fileModificationDate)


		private bool GetFileDetailsFrom_CommandMsg(
			string _commandText,
			out long _fileLen, 
			out string _fileNameOrID, 
			out string _forceFileDownload,
			out string _uploadFileFullPath,
			out string _fileModificationDate,
			out string _fileHash)
		{
			string[] _cmdItems;
			long _myFileLen = 0;
			string _myFileName = "", _myFilePath = "", _myFileModDate = "",
				_myFileFD = "";

			_fileLen = 0;
			_fileNameOrID = "";
			_uploadFileFullPath = "";
			_fileModificationDate = "";
			_forceFileDownload = "";
			_fileHash = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 6) {
					return false;
				}
				_myFileLen = Convert.ToInt64(_cmdItems[1]);
				_myFileName = _cmdItems[2];
				_myFileFD = _cmdItems[3];
				_myFilePath = _cmdItems[4];
				_myFileModDate = _cmdItems[5];

				if (_cmdItems.Length == 7) {
					_fileHash = _cmdItems[6];
				}

				_fileLen = _myFileLen;
				_fileNameOrID = _myFileName;
				_forceFileDownload = _myFileFD;
				_uploadFileFullPath = _myFilePath;
				_fileModificationDate = _myFileModDate;

				return _myFileName.Length > 0 
					&& _myFileFD.Length > 0
					&& _myFilePath.Length > 0 && _myFileModDate.Length > 0;


			} catch (Exception e) {
				_fileLen = 0;
				_fileNameOrID = "";
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, 
		// out long _fileLen, out string _fileNameOrID, 
		// out string _forceFileDownload,
		// out string _uploadFileFullPath,
		// out string _fileModificationDate,
		// out string _fileHash)


		private bool GetFileDetailsFrom_CommandMsg(string _commandText,
			out long _fileLen, out string _fileNameOrID, 
			out string _forceFileDownload, out string _uploadFileFullPath,
			out string _fileModificationDate) 
		{
			string[] _cmdItems;
			long _myFileLen = 0;
			string _myFileName = "", _myFilePath = "", 
				_myFileModDate = "", _myFileFD = ""; 

			_fileLen = 0;
			_fileNameOrID = "";
			_uploadFileFullPath = "";
			_fileModificationDate = "";
			_forceFileDownload = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 6) {
					return false;
				}
				_myFileLen = Convert.ToInt64(_cmdItems[1]);
				_myFileName = _cmdItems[2];
				_myFileFD = _cmdItems[3];
				_myFilePath = _cmdItems[4];
				_myFileModDate = _cmdItems[5];

				_fileLen = _myFileLen;
				_fileNameOrID = _myFileName;
				_forceFileDownload = _myFileFD;
				_uploadFileFullPath = _myFilePath;
				_fileModificationDate = _myFileModDate;

				return _myFileName.Length > 0 
					&& _myFileFD.Length > 0
					&& _myFilePath.Length > 0 && _myFileModDate.Length > 0;


			} catch (Exception e) {
				_fileLen = 0;
				_fileNameOrID = "";
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, 
		// out long _fileLen, out string _fileNameOrID, 
		// out string _forceFileDownload,
		// out string _uploadFileFullPath,
		// out string _fileModificationDate)



		private bool GetFileDetailsFrom_CommandMsg(string _commandText,
			out long _fileLen, out string _fileNameOrID) 
		{
			string[] _cmdItems;
			long _myFileLen = 0;
			string _myFileName = "";

			_fileLen = 0;
			_fileNameOrID = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 3) {
					return false;
				}
				_myFileLen = Convert.ToInt64(_cmdItems[1]);
				_myFileName = _cmdItems[2];

				_fileLen = _myFileLen;
				_fileNameOrID = _myFileName;

				return _fileLen > 0 && _myFileName.Length > 0;


			} catch (Exception e) {
				_fileLen = 0;
				_fileNameOrID = "";
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, out long _fileLen, 
		// out string _fileNameOrID) 



		private bool GetFileDetailsFrom_CommandMsg(string _commandText,
			out int _intData) 
		{
			string[] _cmdItems;
			int _myIntData = 0;

			_intData = 0;

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 2) {
					return false;
				}
				_myIntData = Convert.ToInt32(_cmdItems[1]);

				_intData = _myIntData;

				return true;


			} catch (Exception e) {
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, out int _intData) 



		private bool GetFileDetailsFrom_CommandMsg(string _commandText,
			out string _textData) 
		{
			string[] _cmdItems;
			string _myStrData = "";

			_textData = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 2) {
					return false;
				}
				_myStrData = _cmdItems[1] ?? "";

				_textData = _myStrData;

				return true;


			} catch (Exception e) {
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, out string _textData) 



		private bool GetFileDetailsFrom_CommandMsg(string _commandText,
			out int _intData, out string _textData) 
		{
			string[] _cmdItems;
			int _myIntData = 0;
			string _myStrData = "";

			_intData = 0;
			_textData = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 3) {
					return false;
				}
				_myIntData = Convert.ToInt32(_cmdItems[1]);
				_myStrData = _cmdItems[2];

				_intData = _myIntData;
				_textData = _myStrData;

				return true;


			} catch (Exception e) {
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, out int _intData, out string _textData) 



		public bool GetFileDetailsFrom_CommandMsg
			(
				string _commandText, 
				out string _textData_1, out string _textData_2
			) 
		{
			string[] _cmdItems;
			string _myStrData_1 = "";
			string _myStrData_2 = "";

			_textData_1 = "";
			_textData_2 = "";

			try {

				_cmdItems = _commandText.Split(INFO_CONCATENATION_CHAR, 
					StringSplitOptions.RemoveEmptyEntries);
				if (_cmdItems == null || _cmdItems.Length < 3) {
					return false;
				}
				_myStrData_1 = _cmdItems[1] ?? "";
				_myStrData_2 = _cmdItems[2] ?? "";

				_textData_1 = _myStrData_1;
				_textData_2 = _myStrData_2;

				return true;

			} catch (Exception e) {
				return false;
			}
		} // GetFileDetailsFrom_CommandMsg(string _commandText, out string _textData_1, out string _textData_2) 


		private string GetMD5HashCode(string _filePath)
		{

			System.Security.Cryptography.MD5CryptoServiceProvider _md5Provider;
			System.IO.FileStream _fileStream = null;
			byte[] _hash = null;
			string _hashString = "";

			try
			{
				_fileStream = File.OpenRead(_filePath); 
				// Always make sure to start 
				// at the first pos. of the file.
				_fileStream.Position = 0;

				_md5Provider = new System.Security.Cryptography.MD5CryptoServiceProvider(); 
				// Compute the hash value of the file
				_hash = _md5Provider.ComputeHash(_fileStream); 

				
				// Revert it back to string -- This is the hash string
				if(_hash != null)
				{
					_hashString = BitConverter.ToString(_hash).Replace("-","").ToLower() ; 
				}
				_fileStream.Close();
				_fileStream.Dispose();

				return _hashString; 
			}
			finally
			{
				_fileStream = null;
				_md5Provider = null;
			}
		} // GetMD5HashCode(string _filePath)

		private bool IsFileInsideFolder(string _folder, string _fileName)
		{
			try {
				string _baseFolder = _folder;
				if (_baseFolder.EndsWith("\\") == false) _baseFolder += "\\";
				string _baseFull = Path.GetFullPath(_baseFolder);
				string _fileFull = Path.GetFullPath(Path.IsPathRooted(_fileName) ? _fileName : _baseFolder + _fileName);
				return _fileFull.Length > _baseFull.Length
					&& _fileFull.StartsWith(_baseFull, StringComparison.OrdinalIgnoreCase);
			} catch (Exception) {
				return false;
			}
		}

		private bool IsSocketThrowingDisposedError(Socket _socket)
		{
			try {
				_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.AcceptConnection);
				return false;

			} catch (ObjectDisposedException obEx)	{
				return true;

			} catch (Exception e) {
				return false;				
			}
		}


		#endregion
		
	} // cls
} // ns
