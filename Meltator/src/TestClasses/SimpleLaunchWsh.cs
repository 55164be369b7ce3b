using System;
using System.Diagnostics;

namespace TestClasses
{
	/// <summary>
	/// Launches a script through the Windows Script Host console (cscript), with its arguments,
	/// the way the script task does, and waits for it to end.
	/// </summary>
	internal class SimpleLaunchWsh : ILaunchScript
	{
		private string scriptFile;
		private string scriptArguments;
		private Process scriptProcess;

		public SimpleLaunchWsh(string _scriptFile, string _scriptArguments)
		{
			scriptFile = _scriptFile;
			scriptArguments = _scriptArguments;
		}

		public int ExitCode {
			get { return scriptProcess.ExitCode; }
		}

		public bool HasExited {
			get { return scriptProcess != null && scriptProcess.HasExited; }
		}

		public void Launch()
		{
			scriptProcess = new Process();
			scriptProcess.StartInfo.FileName = "cscript";
			scriptProcess.StartInfo.Arguments = "//Nologo \"" + scriptFile + "\" " + scriptArguments;
			scriptProcess.StartInfo.UseShellExecute = false;
			scriptProcess.StartInfo.CreateNoWindow = true;
			scriptProcess.Start();
			scriptProcess.WaitForExit();
		}
	}
}
