using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Meltator.Tests
{
	/// <summary>
	/// Each program starts: the two windows behind the licence check, the script-launch driver.
	/// </summary>
	public class ProgramsTests
	{
		internal static readonly string BinFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

		/// <summary>
		/// Shows a main window from a folder that holds no licence file, answering No to the offer to
		/// copy one, and returns the window's title.
		/// </summary>
		static string StartWithoutLicence(Func<Form> create, out Dialogs dialogs)
		{
			string previous = Environment.CurrentDirectory;
			Environment.CurrentDirectory = Path.GetTempPath();
			try {
				using (dialogs = new Dialogs(f => f.Text == "Please confirm..." ? DialogResult.No : (DialogResult?)null))
				using (Form main = create()) {
					main.Show();
					Application.DoEvents();
					Assert.True(main.Visible);
					return main.Text;
				}
			} finally {
				Environment.CurrentDirectory = previous;
			}
		}

		[Fact]
		public void SolutionDesigner_StartsInEvaluationModeWithoutALicence()
		{
			Dialogs dialogs;
			Assert.Equal("InstallAce - Solution Designer (Evaluation)", StartWithoutLicence(() => new SDesignerMain(), out dialogs));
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
		public void TestDriver_PrintsTheExitCodeOfItsScript()
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "TestDriver.exe");
			start.WorkingDirectory = BinFolder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			using (Process driver = Process.Start(start)) {
				string output = driver.StandardOutput.ReadToEnd();
				driver.WaitForExit();
				Assert.Contains("TestCScript.vbs returned an Exit Code of 3", output);
			}
		}
	}
}
