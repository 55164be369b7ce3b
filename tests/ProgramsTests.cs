/*
 * Starts each program and checks what it shows or answers. The two main windows are created with
 * the working directory pointed at the temp folder, and a dialog handler declines the licence-copy
 * offer. The agent is checked for availability, then sent a verification request and a separate
 * progress query. The driver runs under mono from BinFolder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NetHelper;
using Xunit;

namespace Meltator.Tests
{
	/// <summary>
	/// Each program starts: the two windows behind the licence check, the agent service, the
	/// script-launch driver.
	/// </summary>
	public class ProgramsTests
	{
		/// <summary>
		/// Climbs four levels from the base directory, then adds "bin". For example,
		/// "/r/tests/bin/Debug/x/" resolves to "/r/bin".
		/// </summary>
		internal static readonly string BinFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

		/// <summary>
		/// Shows a main window from a folder that holds no licence file, answering No to the offer to
		/// copy one, and returns the window's title.
		/// </summary>
		static string StartWithoutLicence(Func<Form> create, out Dialogs dialogs)
		{
			string previous = Environment.CurrentDirectory;
			// The window looks for its licence in the working directory, and the temp folder holds
			// none.
			Environment.CurrentDirectory = Path.GetTempPath();
			try {
				// Only the "Please confirm..." dialog is answered, with No; every other title gets
				// null.
				using (dialogs = new Dialogs(f => f.Text == "Please confirm..." ? DialogResult.No : (DialogResult?)null))
				using (Form main = create()) {
					main.Show();
					// Lets queued window messages run, including any dialogs raised by Show,
					// before visibility is checked.
					Application.DoEvents();
					Assert.True(main.Visible);
					return main.Text;
				}
			} finally {
				// Restored in finally so that later tests keep the original directory even when an
				// assertion fails.
				Environment.CurrentDirectory = previous;
			}
		}

		[Fact]
		public void SolutionDesigner_StartsInEvaluationModeWithoutALicence()
		{
			Dialogs dialogs;
			Assert.Equal("InstallAce - Solution Designer (Evaluation)", StartWithoutLicence(() => new SDesignerMain(), out dialogs));
			// The confirm dialog should be the only one seen.
			Assert.Single(dialogs.Seen);
		}

		[Fact]
		public void InstallationManager_StartsInEvaluationModeWithoutALicence()
		{
			Dialogs dialogs;
			Assert.EndsWith("(Evaluation)", StartWithoutLicence(() => new InstallationManager_Main(), out dialogs));
			Assert.Single(dialogs.Seen);
		}

		[Fact]
		public void Agent_ListensOnItsPortAndAnswersAStatusQuery()
		{
			using (DeployTests.Agent agent = DeployTests.Agent.Start()) {
				string host = Environment.MachineName;
				Assert.NotNull(new SocketHelper().CheckRemoteServerAvailablity(host, agent.Port));

				// A verification of a solution the agent never received leaves an error in its status.
				SocketHelper client = new SocketHelper();
				Assert.True(client.Connect(host, agent.Port, host, false));
				client.SendMessage(client.BuildCommandMsg(SocketHelper.SocketTalkRequestType.MsgStartLocalFileCopyForVerification, "missing.xml", "binding1"));
				client.ListnerSocket.Close();
				// Gives the agent time to act on the request before its status is queried.
				Thread.Sleep(3000);
				SocketHelper query = new SocketHelper();
				Assert.True(query.Connect(host, agent.Port, host, false));
				query.SendMessage(query.BuildCommandMsg(SocketHelper.SocketTalkRequestType.MsgGetProgress, "binding1"));
				SocketHelper.SocketTalkRequestType code;
				string data;
				string[] fields;
				Assert.True(query.ReceiveMessage(10000, out code, out data, out fields));
				Assert.Equal(SocketHelper.SocketTalkRequestType.MsgErrorReportedByAgent, code);
				Assert.Equal("binding1", fields[1]);
			}
		}

		[Fact]
		public void TestDriver_PrintsTheExitCodeOfItsScript()
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "TestDriver.exe");
			start.WorkingDirectory = BinFolder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			using (Process driver = Process.Start(start)) {
				// Reads all output before waiting, so a full pipe cannot stall the driver.
				string output = driver.StandardOutput.ReadToEnd();
				driver.WaitForExit();
				Assert.Contains("TestCScript.vbs returned an Exit Code of 3", output);
			}
		}
	}
}
