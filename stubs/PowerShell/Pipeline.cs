// Stand-in for the PowerShell hosting API (System.Management.Automation) that runs the pipeline in
// an out-of-process pwsh (found on PATH): each stdout line comes back as a PSObject, each stderr
// line goes into Error.
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace System.Management.Automation.Runspaces
{
	public class Pipeline
	{
		private CommandCollection _commands = new CommandCollection();
		private PipelineReader<object> _error = new PipelineReader<object>();

		internal Pipeline()
		{
		}

		public CommandCollection Commands
		{
			get { return _commands; }
		}

		public PipelineReader<object> Error
		{
			get { return _error; }
		}

		/// <summary>
		/// Runs the commands as one pipeline: "&amp; 'cmd' -name:'value' | &amp; 'cmd2'".
		/// </summary>
		public Collection<PSObject> Invoke()
		{
			StringBuilder lsScript = new StringBuilder();
			foreach (Command loCommand in Commands) {
				if (lsScript.Length > 0) {
					lsScript.Append(" | ");
				}
				lsScript.Append("& ").Append(Quote(loCommand.CommandText));
				foreach (CommandParameter loParameter in loCommand.Parameters) {
					lsScript.Append(" -").Append(loParameter.Name).Append(":").Append(Quote(Convert.ToString(loParameter.Value)));
				}
			}

			Process loProcess = new Process();
			loProcess.StartInfo.FileName = "pwsh";
			loProcess.StartInfo.Arguments = "-NoProfile -NonInteractive -OutputFormat Text -EncodedCommand " + Convert.ToBase64String(Encoding.Unicode.GetBytes(lsScript.ToString()));
			loProcess.StartInfo.CreateNoWindow = true;
			loProcess.StartInfo.UseShellExecute = false;
			loProcess.StartInfo.RedirectStandardOutput = true;
			loProcess.StartInfo.RedirectStandardError = true;
			loProcess.StartInfo.StandardOutputEncoding = Encoding.UTF8;
			loProcess.StartInfo.StandardErrorEncoding = Encoding.UTF8;
			// error text without colour codes
			loProcess.StartInfo.EnvironmentVariables["NO_COLOR"] = "1";
			loProcess.Start();

			Task<string> loErrorText = loProcess.StandardError.ReadToEndAsync();
			Collection<PSObject> loOutput = new Collection<PSObject>();
			string lsLine;
			while ((lsLine = loProcess.StandardOutput.ReadLine()) != null) {
				loOutput.Add(new PSObject(lsLine));
			}
			StringReader loErrorReader = new StringReader(loErrorText.Result);
			while ((lsLine = loErrorReader.ReadLine()) != null) {
				if (lsLine.Trim().Length > 0) {
					_error.Add(new PSObject(lsLine));
				}
			}
			loProcess.WaitForExit();
			loProcess.Close();
			return loOutput;
		}

		private static string Quote(string _text)
		{
			return "'" + _text.Replace("'", "''") + "'";
		}
	}

	/// <summary>
	/// What a pipeline wrote to one of its streams.
	/// </summary>
	public class PipelineReader<T>
	{
		private Collection<T> _items = new Collection<T>();

		internal PipelineReader()
		{
		}

		internal void Add(T _item)
		{
			_items.Add(_item);
		}

		public int Count
		{
			get { return _items.Count; }
		}

		public Collection<T> ReadToEnd()
		{
			Collection<T> loItems = _items;
			_items = new Collection<T>();
			return loItems;
		}
	}
}
