using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NetHelper;
using Xunit;

namespace Meltator.Tests
{
	public class NetHelperTests
	{
		// The listener binds to the first address this machine's name resolves to.
		static int FreePort()
		{
			// Port 0 lets the OS choose a free port; stopping the listener frees it again for the
			// SocketHelper server to bind.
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
				// The fixed seed gives the same payload on every run, so a failure can be
				// reproduced.
				new Random(7).NextBytes(data);
				File.WriteAllBytes(source, data);

				bool disconnected;
				Assert.True(new SocketHelper().SendFile(Dns.GetHostName(), port, false, new FileInfo(source), out disconnected));
				// The server is expected to store the file under its source name, directly in its
				// storage folder.
				Assert.Equal(data, File.ReadAllBytes(Path.Combine(storage, "payload")));
			} finally {
				// Stopping in finally releases the port even when an assertion fails.
				server.StopListner();
			}
		}

		[Fact]
		public void FileDemand_AnswersAvailableOrNotFound()
		{
			int port = FreePort();
			SocketHelper server = StartListener(port, NewFolder());
			try {
				string existing = Path.Combine(NewFolder(), "here.txt");
				File.WriteAllText(existing, "x");
				Assert.Equal(SocketHelper.SocketTalkRequestType.FILE_AVAILABLE, Demand(port, existing));
				Assert.Equal(SocketHelper.SocketTalkRequestType.FILE_NOT_FOUND, Demand(port, existing + ".missing"));
			} finally {
				server.StopListner();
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
				// A new helper for each path keeps state from the first failed load from affecting
				// the second.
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
