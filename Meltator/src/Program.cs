/*
 * Starts the Windows Forms designer. It sets visual styles, resolves the log directory from the
 * LogFilesPath app setting into ZHelperRoutines.LogFilesDir, and then runs the SDesignerMain form.
 * Any exception thrown during startup or the message loop is shown in a message box.
 */
using System;
using System.Windows.Forms;

namespace Meltator
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				//Direct System to Point Log File to AppSettings LofFiles Key.
				InitializeMe();


				Application.Run(new SDesignerMain());
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error...");
			}
		}

		private static void InitializeMe()
		{
			string ltLogFilePath="";
			string[] allKeys= System.Configuration.ConfigurationSettings.AppSettings.AllKeys;
			
			foreach (string item in allKeys)
			{
				// The key match ignores case, and a later matching key overwrites an earlier one.
				if (item.ToLower() == "LogFilesPath".ToLower())
				{
					ltLogFilePath = System.Configuration.ConfigurationSettings.AppSettings[item].NullObjToString();
				}
			}
			// A missing, empty or nonexistent directory falls back to the current directory with a
			// trailing backslash, so C:\App becomes C:\App\.
			if (ltLogFilePath.Length == 0)
			{
				ltLogFilePath = System.Environment.CurrentDirectory;
				ltLogFilePath += ltLogFilePath.EndsWith("\\") ? "" : @"\";
				MessageBox.Show("Log File Path not defined in the App.Config. Default path set to '" + ltLogFilePath + "'.", "Config Key Missing:LogFilesPath");			
			}
			else if (ltLogFilePath.Length > 0 && !System.IO.Directory.Exists(ltLogFilePath))
			{
				ltLogFilePath = System.Environment.CurrentDirectory;
				ltLogFilePath += ltLogFilePath.EndsWith("\\")?"":@"\";
				MessageBox.Show("Log File diretory does not exists. Default path set to '" + ltLogFilePath + "'.", "Check Config Setting:LogFilesPath");
			}

			ZHelperRoutines.LogFilesDir = ltLogFilePath;
		}
	}
}
