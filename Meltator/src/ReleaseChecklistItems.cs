using System;
using System.Collections;
namespace Meltator
{
	/// <summary>
	/// Collection of release checklist items keyed by item id.
	/// </summary>
	public class ReleaseChecklistItems
	{
		//class variables
		private System.Collections.Hashtable loList;
		
		//constructor
		public ReleaseChecklistItems()
		{
			loList = new System.Collections.Hashtable();
		}
		//property (return the inner list)
		public System.Collections.Hashtable innerList
		{
			get 
			{
				return loList;
			}
		}
		//properties
		public System.Collections.ICollection ItemKeys 
		{
			get 
			{
				return loList.Keys;
			}
		}
		/// <summary>
		/// Items are keyed by ItemID; Hashtable.Add throws on a duplicate key, and a null item is
		/// ignored without error.
		/// </summary>
		public void Add(ReleaseChecklistItem _releaseChecklistItem) 
		{
			if (_releaseChecklistItem != null)
			{
				loList.Add (_releaseChecklistItem.ItemID, _releaseChecklistItem);
			}
		}
		/// <summary>
		/// Builds an item from a stored row; a null row, a duplicate ItemId or any failure while
		/// reading the row is swallowed and nothing is added.
		/// </summary>
		public void Add(SolutionData.ReleaseChecklistItemRow _data) 
		{
            ReleaseChecklistItem _releaseChecklistItem = null;
            try
            {
                if (_data == null)
                {
                    return;
                }
                //Create an instance of ReleaseChecklistItem from the data row
                _releaseChecklistItem = new ReleaseChecklistItem(_data.ItemId);
                _releaseChecklistItem.DisplayOrder = _data.DisplayOrder;
                _releaseChecklistItem.ItemDescription = _data.ItemDescription;
                _releaseChecklistItem.VerifyBeforeDeployment = _data.VerifiyBeforeDeployment;
                _releaseChecklistItem.TaskCompleted = _data.TaskCompleted;
                // A failure here leaves the built item unused, so the collection is never partly
                // updated by this overload.
                loList.Add(_releaseChecklistItem.ItemID, _releaseChecklistItem);
            }
            catch (System.Exception)
            {
            }
		}
		/// <summary>
		/// Generates a Guid string as the key, so duplicate-key failures cannot occur in practice;
		/// DisplayOrder stays 0.
		/// </summary>
		public ReleaseChecklistItem Add() 
		{
			string loCheckListItemID = System.Guid.NewGuid().ToString(); //new id generated;
			loList.Add(loCheckListItemID, new ReleaseChecklistItem(loCheckListItemID));
			return (ReleaseChecklistItem)loList[loCheckListItemID];		
		}
		public ReleaseChecklistItem Add(string _itemDescription, bool _verifyBeforeDeployment) 
		{
			string loCheckListItemID = System.Guid.NewGuid().ToString(); //new id generated
			ReleaseChecklistItem _releaseChecklistItem = new ReleaseChecklistItem(loCheckListItemID);
			// Appends at the end: with 3 items already stored the new one gets DisplayOrder 3.
			// After removals this can repeat an existing order value.
			_releaseChecklistItem.DisplayOrder = this.loList.Count;
			_releaseChecklistItem.ItemDescription = _itemDescription;
			_releaseChecklistItem.VerifyBeforeDeployment     = _verifyBeforeDeployment;
			loList.Add(loCheckListItemID, _releaseChecklistItem);
			return (ReleaseChecklistItem)loList[loCheckListItemID];		
		}
		public void Remove(ReleaseChecklistItem _releaseChecklistItem)
		{
			//The ReleaseChecklistItem.ItemID is the key
			try
			{
				if (_releaseChecklistItem != null)
				{
					loList.Remove (_releaseChecklistItem.ItemID);  //key
				}
			}
			catch
			{
				//ignore cause the key is either not there or object reference not set
			}
		}
		public void Remove(string _itemID)
		{
			//The ReleaseChecklistItem.ItemID string
			try
			{
				// Null or empty ids are skipped; Hashtable.Remove on a missing key does nothing.
				if (ZHelperRoutines.NullObjToString(_itemID).Length > 0)
				{
					loList.Remove (_itemID);  //key
				}
			}
			catch
			{
				//ignore cause the key is either not there or object reference not set
			}
		}

		public ReleaseChecklistItem Item (string _itemID)
		{
			ReleaseChecklistItem _releaseChecklistItem = null;

			try
			{
				// A null id is turned into a string before lookup because a Hashtable indexer
				// throws on a null key; a missing key yields null.
				if(loList[ZHelperRoutines.NullObjToString(_itemID)] != null ) 
				{
					_releaseChecklistItem = (ReleaseChecklistItem) loList[_itemID];  //no error check for performance
				}
				return _releaseChecklistItem;
			}
            catch (System.Exception)
            {
                return null;
            }
		}
		public void Clear()
		{
			loList.Clear();
		}
		public int Count
		{
			get 
			{
				return (loList.Count); 
			}
		}
	}
}
