using System;
using System.Collections;

namespace Meltator
{
	/// <summary>
	/// Describes properties that should be defined in Server classes
	/// </summary>
	/// <remarks>Describes properties that should be defined in Server classes</remarks>
	public abstract class Server_Abstract
	{
		/// <summary>
		/// Executes server tasks
		/// </summary>
		/// <param name="_data">_data</param>
		/// <param name="_exception">Exception</param>
		/// <returns>true/false</returns>
		public abstract bool ExecuteServerTasks(Hashtable _data, out Exception _exception);

		/// <summary>
		/// Returns server type
		/// </summary>
		/// <remarks>Returns server type</remarks>
		public abstract ServerType ServerType
		{
			// Callers branch on this value, for example when handing control on or when choosing
			// whether SQL parsing applies.
			get;
		}

		/// <summary>
		/// ServerID
		/// </summary>
		/// <remarks>ServerID</remarks>
		public abstract string ServerID
		{
			set;
			get;
		}

		/// <summary>
		/// Returns server name
		/// </summary>
		/// <remarks>Returns server name</remarks>
		public abstract string ServerName
		{
			get;
			set;
		}

		/// <summary>
		/// Returns server user instructions
		/// </summary>
		/// <remarks>Returns server user instructions</remarks>
		public abstract string UserInstructions
		{
			get;
			set;
		}

		/// <summary>
		/// ZPFileStructure instance keeps all files and folders
		/// </summary>
		/// <remarks>ZPFileStructure instance keeps all files and folders</remarks>
		public abstract ZPFileStructure FileStructure
		{
			get;
			set;
		}

		/// <summary>
		/// Returns list of tasks by type
		/// </summary>
		/// <param name="_taskType">task type</param>
		/// <param name="_countDisabledTasks">flag to count disabled tasks</param>
		/// <returns>int</returns>
		/// <remarks>Returns list of tasks by type</remarks>
		public abstract int CountTaskByType(int _taskType, bool _countDisabledTasks);

		/// <summary>
		///  keeps all the tasks that needs to be performed against application's configuration file
		/// </summary>
		/// <remarks> keeps all the tasks that needs to be performed against application's configuration file</remarks>
		public abstract ConfigFileTasksList ConfigSettings
		{
			get;
			set;
		}
	}
}
