using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NetHelper;
using Xunit;

namespace Meltator.Tests
{
	public class NetHelperTests
	{
		// The listener binds to the first address this machine's name resolves to.
		static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "mt_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		static SocketHelper StartListener(int port, string storage)
		{
			SocketHelper server = new SocketHelper(true, port);
			server.TempFilesStoragePath = storage;
			server.StartListener();
			return server;
		}

		[Fact]
		public void SendFile_ArrivesByteForByteInTheListenersStorage()
		{
			int port = FreePort();
			string storage = NewFolder();
			SocketHelper server = StartListener(port, storage);
			try {
				string source = Path.Combine(NewFolder(), "payload");
				byte[] data = new byte[5000];
				new Random(7).NextBytes(data);
				File.WriteAllBytes(source, data);

				bool disconnected;
				Assert.True(new SocketHelper().SendFile(Dns.GetHostName(), port, false, new FileInfo(source), out disconnected));
				Assert.Equal(data, File.ReadAllBytes(Path.Combine(storage, "payload")));

				// stopped, the port takes no client; started again, it takes files again
				server.StopListner();
				Assert.Throws<SocketException>(() => new TcpClient(Dns.GetHostName(), port).Close());
				server.StartListener();
				Assert.True(new SocketHelper().SendFile(Dns.GetHostName(), port, true, new FileInfo(source), out disconnected));

				// a listener that reads the request and closes the connection unanswered fails the send
				TcpListener quiet = new TcpListener(IPAddress.Any, 0);
				quiet.Start();
				ThreadPool.QueueUserWorkItem(delegate {
					Socket peer = quiet.AcceptSocket();
					peer.Receive(new byte[4000]);
					peer.Close();
				});
				Task<bool> send = Task.Run(() =>
					new SocketHelper().SendFile(Dns.GetHostName(), ((IPEndPoint)quiet.LocalEndpoint).Port, true, new FileInfo(source), out disconnected));
				Assert.True(send.Wait(10000));
				Assert.False(send.Result);
				quiet.Stop();
			} finally {
				server.StopListner();
			}
		}

		[Fact]
		public void FileDemand_AnswersAvailableOrNotFound_AndSendsOnlyWholeFilesOfItsStorage()
		{
			int port = FreePort();
			string storage = NewFolder();
			SocketHelper server = StartListener(port, storage);
			try {
				string existing = Path.Combine(NewFolder(), "here.txt");
				File.WriteAllText(existing, "outside");
				Assert.Equal(SocketHelper.SocketTalkRequestType.FILE_AVAILABLE, Demand(port, existing));
				Assert.Equal(SocketHelper.SocketTalkRequestType.FILE_NOT_FOUND, Demand(port, existing + ".missing"));

				// the copy itself: a file outside the storage is refused, one shorter than asked fails
				string failed = Message(SocketHelper.SocketTalkRequestType.FILE_UPLOAD_FAILED);
				string answer = Exchange(port, new SocketHelper().BuildCommandMsg(SocketHelper.SocketTalkRequestType.BEGIN_FILE_COPY, 7, "f", existing), failed);
				Assert.Contains(failed, answer);
				Assert.DoesNotContain("outside", answer);
				string inside = Path.Combine(storage, "short");
				File.WriteAllText(inside, "inside");
				Assert.StartsWith("inside" + failed, Exchange(port, new SocketHelper().BuildCommandMsg(SocketHelper.SocketTalkRequestType.BEGIN_FILE_COPY, 5000, "f", inside), failed));
			} finally {
				server.StopListner();
			}
		}

		[Fact]
		public void Listener_EndsASessionOrAFileThatThePeerClosesEarly()
		{
			int port = FreePort();
			string storage = NewFolder();
			SocketHelper server = StartListener(port, storage);
			try {
				// a client that closes without a word is closed too
				Assert.Equal("", Exchange(port, "", null, null, true));

				// a file announced with 5000 bytes, of which 100 arrive
				string failed = Message(SocketHelper.SocketTalkRequestType.FILE_DOWNLOAD_FAILED);
				string announce = new SocketHelper().BuildCommandMsg_RECEIVE(SocketHelper.SocketTalkRequestType.RECEIVE_FILE, 5000, "part", "/src/part", DateTime.UtcNow.ToString(), "Y", "");
				Assert.Contains(failed, Exchange(port, announce, failed, new byte[100], true));
			} finally {
				server.StopListner();
			}
		}

		static string Message(SocketHelper.SocketTalkRequestType type)
		{
			return SocketHelper.COMMAND_PREFIX + ((int)type).ToString();
		}

		/// <summary>
		/// Sends the message on a new connection, then the data after a pause, and closes the sending side
		/// when asked; returns what arrives until the expected text, the listener's close or 10 s (null).
		/// </summary>
		static string Exchange(int port, string message, string expected, byte[] data = null, bool close = false)
		{
			using (TcpClient client = new TcpClient(Dns.GetHostName(), port)) {
				Socket socket = client.Client;
				if (message.Length > 0) socket.Send(Encoding.ASCII.GetBytes(message));
				if (data != null) { Thread.Sleep(500); socket.Send(data); }
				if (close) socket.Shutdown(SocketShutdown.Send);
				string received = "";
				byte[] buffer = new byte[8192];
				int n;
				while (expected == null || !received.Contains(expected)) {
					// Poll, as Mono's receive timeout does not end a wait on a listener that spins
					if (!socket.Poll(10000000, SelectMode.SelectRead)) return null;
					if ((n = socket.Receive(buffer)) == 0) break;
					received += Encoding.ASCII.GetString(buffer, 0, n);
				}
				return received;
			}
		}

		static SocketHelper.SocketTalkRequestType Demand(int port, string path)
		{
			SocketHelper client = new SocketHelper();
			Assert.True(client.Connect(Dns.GetHostName(), port, "", false));
			client.SendMessage(client.BuildCommandMsg(SocketHelper.SocketTalkRequestType.FILE_DEMAND, 1, "f", path));
			SocketHelper.SocketTalkRequestType reply;
			string data;
			string[] items;
			Assert.True(client.ReceiveMessage(10000, out reply, out data, out items));
			return reply;
		}

		[Fact]
		public void Licence_MissingOrInvalidFileFailsAndReportsNotLicensed()
		{
			string dir = NewFolder();
			string invalid = Path.Combine(dir, "invalid.lic");
			File.WriteAllText(invalid, "not a licence");
			foreach (string path in new[] { Path.Combine(dir, "missing.lic"), invalid }) {
				CompatibilityHelper helper = new CompatibilityHelper();
				Exception error;
				Assert.False(helper.Load(path, out error));
				Assert.NotNull(error);
				Assert.False(helper.IRV);
				Assert.Equal(-1, helper.IEV);
			}
		}
	}
}
