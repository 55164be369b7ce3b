using System.Windows.Forms;

namespace Meltator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            System.ServiceProcess.ServiceBase[] ServicesToRun;
            ServicesToRun = new System.ServiceProcess.ServiceBase[] 
			{ 
				new ZPInstallerService() 
			};
            // Hosts the installer as a Windows service; Run blocks until the service stops.
            System.ServiceProcess.ServiceBase.Run(ServicesToRun);
        }
    }
}
