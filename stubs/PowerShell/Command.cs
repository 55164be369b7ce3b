// Stand-in for the PowerShell hosting API (System.Management.Automation) that runs the pipeline in
// an out-of-process pwsh: a command of the pipeline (a cmdlet, function or script path) and its
// named parameters.
using System.Collections.ObjectModel;

namespace System.Management.Automation.Runspaces
{
	public class Command
	{
		private CommandParameterCollection _parameters = new CommandParameterCollection();

		public Command(string _command)
		{
			CommandText = _command;
		}

		public string CommandText { get; private set; }

		public CommandParameterCollection Parameters
		{
			get { return _parameters; }
		}
	}

	public sealed class CommandCollection : Collection<Command>
	{
		public void Add(string _command)
		{
			Add(new Command(_command));
		}
	}

	public sealed class CommandParameter
	{
		public CommandParameter(string _name, object _value)
		{
			Name = _name;
			Value = _value;
		}

		public string Name { get; private set; }

		public object Value { get; private set; }
	}

	public sealed class CommandParameterCollection : Collection<CommandParameter>
	{
		public void Add(string _name, object _value)
		{
			Add(new CommandParameter(_name, _value));
		}
	}
}
