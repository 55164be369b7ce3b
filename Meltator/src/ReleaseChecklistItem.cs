/*
 * Holds one release checklist entry's id, description, verification flag, display order and
 * completion state as unvalidated get/set values.
 */
namespace Meltator
{
	/// <summary>
	/// A single release checklist item.
	/// </summary> 
	public class ReleaseChecklistItem
	{
		//class variables
		private string ltItemId = "";
		private string ltItemDescription = "";
		/// <summary>
		/// New items require verification before deployment unless the caller clears it.
		/// </summary>
		private bool lbVerifyBeforeDeployment = true;
		private int lnDisplayOrder = 0;
		private bool lbTaskCompleted = false;  //checked or unchecked
		//constructor

		public ReleaseChecklistItem(string ItemId)
		{
			this.ItemID = ItemId;
		}
		/// <summary>
		/// ReleaseChecklistItems keys its hashtable by this value when adding, so changing it
		/// afterwards leaves the item under the old key.
		/// </summary>
		public string ItemID 
		{
			get 
			{
				return ltItemId;
			}
			set 
			{
				ltItemId = value;
			}
		}
		public string ItemDescription
		{
			get 
			{
				return ltItemDescription;
			}
			set 
			{
				ltItemDescription = value;
			}
		}
		public bool VerifyBeforeDeployment
		{
			get 
			{
				return lbVerifyBeforeDeployment;
			}
			set 
			{
				lbVerifyBeforeDeployment = value;
			}
		}
		public int DisplayOrder
		{
			get 
			{
				return lnDisplayOrder;
			}
			set 
			{
				lnDisplayOrder = value;
			}
		}
		public bool TaskCompleted
		{
			get 
			{
				return lbTaskCompleted;
			}
			set 
			{
				lbTaskCompleted = value;
			}
		}
	}
}
