// Stand-in for the PowerShell hosting API (System.Management.Automation) that runs the pipeline in
// an out-of-process pwsh: the runspace holds no engine, each pipeline starts its own pwsh.
namespace System.Management.Automation.Runspaces
{
	public static class RunspaceFactory
	{
		public static Runspace CreateRunspace()
		{
			return new Runspace();
		}
	}

	public class Runspace
	{
		internal Runspace()
		{
		}

		public void Open()
		{
		}

		public Pipeline CreatePipeline()
		{
			return new Pipeline();
		}

		public void Close()
		{
		}
	}
}
