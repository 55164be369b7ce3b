/*
 * Console driver that launches a script through SimpleLaunchWsh and prints its exit code.
 */
using System;
using System.Threading;

namespace TestClasses
{
	class TestDriver
	{
		[STAThread]
		static void Main(string[] args)
		{
			string scriptfile = "TestCScript.vbs";
			string scriptArguments = "arg1 arg2 arg3";
			bool DoNotWait = true;

			ILaunchScript Lwscript = null;


			Lwscript = new SimpleLaunchWsh(scriptfile,scriptArguments);

			Lwscript.Launch();
				string resultstr = "{0} returned an Exit Code of {1}";
			string result = String.Format(resultstr, scriptfile, Lwscript.ExitCode);
				Console.WriteLine(result);

				// DoNotWait is true, so the second exit-code read after an 11-second sleep is
				// skipped.
				if (!DoNotWait == true)
				{
					Thread.Sleep(11000);
					result = String.Format(resultstr, scriptfile, Lwscript.ExitCode);
					Console.WriteLine(result);
				}

		}
	}
}
