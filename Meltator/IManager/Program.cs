using System;
using System.Configuration;
using System.Windows.Forms;

namespace Meltator
{
	static class Program
	{
		/// <summary>
		/// The main entry point of the Installation Manager.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				// Log files go to the LogFilesPath app setting when it is set.
				ZHelperRoutines.LogFilesDir = ConfigurationManager.AppSettings["LogFilesPath"] ?? ZHelperRoutines.LogFilesDir;

				Application.Run(new InstallationManager_Main());
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error...");
			}
		}
	}
}
