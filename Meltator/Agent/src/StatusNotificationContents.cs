/*
 * Holds a file-operation status, a completion percentage and a message passed to status-change
 * handlers.
 */
namespace Meltator
{
	public class StatusNotificationContents
	{
		public enum FSOperationStatusFlag
		{
			NoProgress = 0,
			InProgress,
			Completed,
			Failed
		}

		public FSOperationStatusFlag CurrentStatus;

		private int _PCompleted = 0;
		public int PCompleted
		{
			get
			{
				return _PCompleted;
			}
			set
			{
				// Keeps the percentage within 0 to 100: 150 becomes 100, and -5 or 0 become 0.
				if(value > 100)
				{
					this._PCompleted = 100;
					return;
				}
				if(value <= 0)
				{
					this._PCompleted = 0;
					return;
				}
				this._PCompleted = value;
			}
		}

		public string ProgressNotificationMsg = "";
	}
}
