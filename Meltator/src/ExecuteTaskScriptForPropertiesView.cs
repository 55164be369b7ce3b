using System;
using System.Collections.Generic;

namespace Meltator
{
	/// <summary>
	/// Read-only view of one script task for a property grid. Every property has only a getter, so
	/// the grid shows the values but cannot edit them.
	/// </summary>
	public class DummayScriptTaskForPropertiesView
	{
		private bool lbNoWait;
		private long lnTimeout;
		private string ltScriptDescription = "";
		private string ltScriptFileName = "";
		private string ltScriptText = "";
		private string ltScriptArguments = "";

		/// <summary>
		/// Text and arguments stay empty, Timeout stays 0 and NoWait stays false.
		/// </summary>
		public DummayScriptTaskForPropertiesView(string _scriptDescription, string _scriptFileName)
		{
			ltScriptDescription = _scriptDescription;
			ltScriptFileName = _scriptFileName;
		}
		public DummayScriptTaskForPropertiesView(string _scriptDescription, string _scriptFileName, string _scriptText,string _scriptArguments, bool _noWait,long _timeOut)
		{
			ltScriptDescription = _scriptDescription;
			ltScriptFileName = _scriptFileName;
			ltScriptArguments = _scriptArguments;
			ltScriptText = _scriptText;
			lbNoWait = _noWait;
			lnTimeout = _timeOut;
		}
		[System.ComponentModel.Description("Script Id")
		, System.ComponentModel.Category("Script")]
		public string ScriptId
		{
			get { return ltScriptDescription; }
		}
		[System.ComponentModel.Category("Script")
		, System.ComponentModel.Description("Script File Name. If ScriptText is provided then the Script file will not be executed.")]
		public string ScriptFile
		{
			get { return ltScriptFileName; }
		}
		[System.ComponentModel.Description("Script Command; If ScriptText is provided then the Script file will not be executed."),
		System.ComponentModel.Category("Script")]
		public string ScriptText
		{
			get { return ltScriptText; }
		}
		[System.ComponentModel.Category("Script")
		, System.ComponentModel.Description("Provide script arguments seperated by Semicolon(;) example arg1;arg2;arg3")]
		public string ScriptArguments
		{
			get { return ltScriptArguments; }
		}
		/// <summary>
		/// The value is only held here. Nothing in this class enforces it.
		/// </summary>
		[System.ComponentModel.Category("Advance Settings"),
			System.ComponentModel.Description("Time out in seconds:  Maximum time script is permitted to run; Property setting is only applicable to VBScript.")]
		public long Timeout
		{
			get { return lnTimeout; }
		}

		[System.ComponentModel.Category("Advance Settings"),
			System.ComponentModel.Description("True: Trigger next event without waiting for task completion.")]
		public bool NoWait
		{
			get { return lbNoWait; }
		}
	}

	/// <summary>
	/// The machine component binding collection.
	/// </summary>
	public class TMachineBindingItems
	{
		#region Class Variables
		/// <summary>
		/// Table (collection) holding all machine info and binding instances.
		/// </summary>
		private System.Collections.Hashtable loList;
		#endregion

		#region Object Initialization
		/// <summary>
		/// Constructor for machine binding collection.
		/// </summary>
		public TMachineBindingItems()
		{
			loList = new System.Collections.Hashtable();
		}

		#endregion

		#region Object Methods
		/// <summary>
		/// Inner Collection
		/// </summary>
		public System.Collections.Hashtable innerList
		{
			// Exposes the live table. Entries written through it skip the null check in Add, and
			// IsServerBindingDone expects string keys and TMachineBindingItem values.
			get
			{
				return loList;
			}
		}

		/// <summary>
		/// Binding Collection ItemId
		/// </summary>
		public System.Collections.ICollection ItemKeys
		{
			get
			{
				// This is a live view of the table. Adding or removing items while enumerating it
				// throws InvalidOperationException.
				return loList.Keys;
			}
		}

		/// <summary>
		/// Add a machine binding item to the collection.
		/// </summary>
		public void Add(TMachineBindingItem _tMachineBindingItem)
		{
			// A null item is ignored. A duplicate ItemId makes Hashtable.Add throw, and that
			// exception reaches the caller.
			if (_tMachineBindingItem != null)
			{
				loList.Add(_tMachineBindingItem.ItemId, _tMachineBindingItem);
			}
		}

		/// <summary>
		/// Add a machine binding item to the collection from data row.
		/// </summary>
		public void Add(SolutionData.TMachineBindingRow _data)
		{
			TMachineBindingItem loItem = null;
			// Any failure, such as a BindingId that is already present, is swallowed. The row is
			// then dropped without any sign to the caller.
			try
			{
				if (_data == null)
				{
					return;
				}
				loItem = new TMachineBindingItem(_data.BindingId);
				loItem.ServerId = _data.ServerId;
				loItem.ComputerName = _data.ComputerName;
				loItem.ComputerFullPath = _data.ComputerFullPath;
				loItem.DomainName = _data.DomainName;

				loList.Add(loItem.ItemId, loItem);
			}
			catch (Exception ex)
			{
			}
			
		}
		/// <summary>
		/// Add a machine binding item to the collection.
		/// </summary>
		public TMachineBindingItem Add()
		{
			// A fresh GUID key makes a collision with an existing entry practically impossible.
			string lcItemId = Guid.NewGuid().ToString();
			loList.Add(lcItemId, new TMachineBindingItem(lcItemId));

			return (TMachineBindingItem)loList[lcItemId];
		}

		/// <summary>
		/// Add a machine binding item to the collection.
		/// </summary>
		public TMachineBindingItem Add(string _serverId, string _computerName, string _domainName,string _computerFullPath)
		{
			string lcItemId = Guid.NewGuid().ToString();
			TMachineBindingItem loMachineBindingItem = new TMachineBindingItem(lcItemId);
			loMachineBindingItem.ServerId = _serverId;
			loMachineBindingItem.ComputerName = _computerName;
			loMachineBindingItem.DomainName = _domainName;
			loMachineBindingItem.ComputerFullPath=_computerFullPath;

			loList.Add(lcItemId, loMachineBindingItem);

			return (TMachineBindingItem)loList[lcItemId];
		}

		/// <summary>
		/// Remove a machine binding item from the collection.
		/// </summary>
		/// <param name="_tMachineBindingItem">TMachineBindingItem value.
		/// <returns>None.
		public void Remove(TMachineBindingItem _tMachineBindingItem)
		{
			try
			{
				if (_tMachineBindingItem != null)
				{
					loList.Remove(_tMachineBindingItem.ItemId);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Remove a machine binding item from the collection.
		/// </summary>
		/// <param name="_itemid">Collection Item Id.
		/// <returns>None.
		public void Remove(string _itemID)
		{
			try
			{
				// An empty id is skipped. Removing a key that is not present does nothing.
				if (_itemID.NullObjToString().Length > 0)
				{
					loList.Remove(_itemID);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Retrieve the specified machine binding from the collection.
		/// </summary>

		public TMachineBindingItem Item(string _itemID)
		{
			TMachineBindingItem retVal = null;
			try
			{
				// The Hashtable indexer returns null for a missing key, so a missing id gives
				// null. Any exception also gives null.
				if ((TMachineBindingItem)loList[_itemID.NullObjToString()] != null)
				{
					retVal = (TMachineBindingItem)loList[_itemID];
				}
				return retVal;
			}
			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// Remove all items in the collection.
		/// </summary>
		public void Clear()
		{
			loList.Clear();
		}

		/// <summary>
		/// Return the number of items stored in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return loList.Count;
			}
		}
		/// <summary>
		/// Checks wheather no of bindings for a server has been done
		/// </summary>
		public bool IsServerBindingDone(string serverId)
		{
			// Linear scan that returns true at the first binding whose ServerId equals serverId
			// (ordinal, case-sensitive). It returns false when the table is empty, and also when
			// any exception occurs.
			TMachineBindingItem loBinding = null;
			try
			{
				foreach (string ltKey in this.ItemKeys)
				{
					loBinding = null;
					loBinding = (TMachineBindingItem)this.innerList[ltKey];
					if (loBinding.ServerId == serverId)
					{
						return true;
					}
				}
				return false;
			}
			catch (Exception ex)
			{
				return false;
			}
			finally
			{
				loBinding = null;
			}
		}
		#endregion
	}

	/// <summary>
	/// Machine component info and binding.
	/// </summary>
	public class TMachineBindingItem
	{
		#region Class Variables

		/// <summary>
		/// The unique creation id of this machine component info and binding item (ItemId).
		/// </summary>
		private string ltItemId = "";

		/// <summary>
		/// Server Id.
		/// </summary>
		private string ltServerId = "";

		/// <summary>
		/// Computer Name as typed by user.
		/// </summary>
		private string ltComputerName = "";

		/// <summary>
		/// Computer Name with domain
		/// </summary>
		private string ltComputerFullPath = "";

		/// <summary>
		/// Active Directory name.
		/// </summary>
		private string ltDomainName = "";
		#endregion

		#region Object Initialization
		/// <summary>
		/// Constructor for machine component info and binding.
		/// </summary>
		public TMachineBindingItem(string ItemId)
		{
			ltItemId = ItemId;
		}

		
		#endregion
		#region Object Methods
		/// <summary>
		/// Gets/Sets the unique creation id of this machine binding. (BindingId)
		/// </summary>
		public string ItemId
		{
			get { return ltItemId; }
			// The table key is fixed when the item is added. Changing ItemId afterwards means
			// Remove(item) and Item(id) look up the new value and no longer find the entry.
			set { ltItemId = value; }
		}

		/// <summary>
		/// Gets/Sets the name of MachineId. (ServerId)
		/// </summary>
		public string ServerId
		{
			get { return ltServerId; }
			set { ltServerId = value; }
		}

		/// <summary>
		/// Gets/Sets the name of MachineName. (MachineName)
		/// </summary>
		public string ComputerName
		{
			get { return ltComputerName; }
			set { ltComputerName = value; }
		}

		/// <summary>
		/// Gets/Sets the MachineName with its full path. (ComputerFullPath)
		/// </summary>
		public string ComputerFullPath
		{
			get { return ltComputerFullPath; }
			set { ltComputerFullPath = value; }
		}

		/// <summary>
		/// Gets/Sets the Active Directory domain name. (DomainName)
		/// </summary>
		public string DomainName
		{
			get { return ltDomainName; }
			set { ltDomainName = value; }
		}
		#endregion
	}
}
