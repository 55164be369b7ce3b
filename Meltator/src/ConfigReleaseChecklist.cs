/*
 * Provides an editor for a release checklist. The user types a description and ticks whether the
 * item needs verification, and Add stores it in the ReleaseChecklistItems collection passed to the
 * constructor while also adding a row to the list view. Load rebuilds the rows from that
 * collection. Double-click copies a row's values back into the editor and then removes the row,
 * and Remove deletes the selected row from both the collection and the list. The Finish button
 * calls the subscribed ActionRequest callback with CurrentActionMode, so the parent can take over.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Meltator
{
    public partial class ConfigReleaseChecklist : UserControl
    {
        // define an event which is triggered when the .Next button receives a click
        public event ActionRequest OnFormSubmitEvent
        {
            // Synchronized on an instance accessor locks the control instance, so concurrent
            // subscribe and unsubscribe calls on ac do not interleave.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ac += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ac -= value;
            }
        }

        #region Class Member Variables
        // call back routine to let parent know that we are done and our ActionRequestType(_caller,true,CurrentActionMode)
        private ActionRequest ac;

        //defines what kind of action the dialog control should be performing currently is it performing
        // ActionRequestType.SaveData or is it performing ActionRequestType.GettingData?
        private ActionRequestType lCurrentActionMode = ActionRequestType.UndefinedActionRequest;

        //The collection of items of Checlist
        private ReleaseChecklistItems loReleaseChecklistItems;
        #endregion

        #region Class Properties
        public ReleaseChecklistItems ReleaseChecklistItems
        {
            get
            {
                return loReleaseChecklistItems;
            }
            set
            {
                loReleaseChecklistItems = value;
            }
        }

        public ActionRequestType CurrentActionMode
        {
            get
            {
                return lCurrentActionMode;
            }
            set
            {
                lCurrentActionMode = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The collection is kept by reference, so every add and remove made here changes the
        /// caller's object; InitializeComponent must run first because the load and button handlers
        /// use the controls it creates.
        /// </summary>
        public ConfigReleaseChecklist(ReleaseChecklistItems _solutionCheckListItems)
        {
            InitializeComponent();
            //defaults...
            ReleaseChecklistItems = _solutionCheckListItems;
        }

        #endregion

        private void BCommand_AddItem_Click(object sender, EventArgs e)
        {
            try
            {
                AddCheckListItemList();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_AddItem_Click", ex);
            }
        }
        private void AddCheckListItemList()
        {
            ListViewItem lviNew = null;
            ReleaseChecklistItem lrc;
            // Display order is one past the current row count, so with three rows the new item
            // gets 4; checked makes an int overflow throw instead of wrapping, and
            // BCommand_AddItem_Click logs that throw.
            int liDisplayOrder = checked(ItemList.Items.Count + 1);
            string lsItemDesc = txtItemDescription.Text.Trim();
            bool lbVerifyItemBeforeDeployment = chkVerifyItemBeforeDeployment.Checked;

            // A description that is empty or only whitespace adds nothing and leaves the text box
            // as it was.
            if (lsItemDesc.Length == 0)
                return;

            lrc = ReleaseChecklistItems.Add(lsItemDesc, lbVerifyItemBeforeDeployment);
            // A null result from Add leaves the list view and text box unchanged, keeping the rows
            // in step with the collection.
            if (lrc == null)
                return;

            lrc.DisplayOrder = liDisplayOrder;

            lviNew = new ListViewItem(lrc.ItemDescription);
            // The row Tag holds the item ID, which RemoveCheckListItem later reads to remove the
            // same item from the collection.
            lviNew.Tag = lrc.ItemID;
            // SubItems[1] holds Yes or No, which ItemList_DoubleClick reads back to restore the
            // check box; SubItems[2] holds the display order in a zero-width column.
            lviNew.SubItems.Add(lbVerifyItemBeforeDeployment ? "Yes" : "No");
            lviNew.SubItems.Add(liDisplayOrder.ToString());
            ItemList.Items.Add(lviNew);

            // Only the text is cleared; the check box keeps its state for the next item.
            txtItemDescription.Text = "";
        }
        private void txtItemDescription_Enter(object sender, EventArgs e)
        {
            txtItemDescription.SelectAll();
        }
        private void RemoveCheckListItem()
        {
            int liSelIndex = 0;
            string lsItemID = "";

            try
            {
                if (ItemList.SelectedItems.Count == 0)
                    return;

                liSelIndex = ItemList.SelectedItems[0].Index;
                // NullObjToString turns the Tag into the ID string; a row whose ID is blank stays
                // in both the list and the collection.
                lsItemID = ZHelperRoutines.NullObjToString(ItemList.SelectedItems[0].Tag);

                if (lsItemID.Trim().Length > 0)
                {
                    // The index was read before either removal, so RemoveAt drops the same row
                    // that was selected.
                    ReleaseChecklistItems.Remove(lsItemID);
                    ItemList.Items.RemoveAt(liSelIndex);
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_RemoveServerTask_Click", ex);
            }
        }

        private void BCommand_RemoveCheckListItem_Click(object sender, EventArgs e)
        {
            RemoveCheckListItem();
        }

        private void ItemList_DoubleClick(object sender, EventArgs e)
        {
            // Values are copied into the editor before RemoveCheckListItem runs, because the
            // removal drops the selected row; pressing Add afterwards stores the edited text as a
            // new item with a new display order.
            txtItemDescription.Tag = ItemList.SelectedItems[0].Tag;
            txtItemDescription.Text = ItemList.SelectedItems[0].Text;
            chkVerifyItemBeforeDeployment.Checked = ItemList.SelectedItems[0].SubItems[1].Text.ToLower() == "yes";
            txtItemDescription.Focus();
            RemoveCheckListItem();
        }

        private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ConfigReleaseChecklist_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }
        private void InitializeMe()
        {
            ReleaseChecklistItem lrc = null;
            ListViewItem lviNew = null;

            try
            {
                // The control fills its parent whenever it loads.
                this.Dock = DockStyle.Fill;

                ItemList.Items.Clear();
                // Rows follow the order of ItemKeys, and each Tag is the key, which
                // RemoveCheckListItem later passes to ReleaseChecklistItems.Remove; a key that
                // returns null adds no row.
                foreach (string lsKey in ReleaseChecklistItems.ItemKeys)
                {
                    lrc = ReleaseChecklistItems.Item(lsKey);
                    if (lrc != null)
                    {
                        lviNew = new ListViewItem(lrc.ItemDescription);
                        lviNew.Tag = lsKey;

                        lviNew.SubItems.Add(lrc.VerifyBeforeDeployment ? "Yes" : "No");
                        lviNew.SubItems.Add(lrc.DisplayOrder.ToString());

                        ItemList.Items.Add(lviNew);
                    }
                }
                txtItemDescription.Focus();
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".InitializeMe", ex);
            }
        }

        private void toolStrip_Next_Click(object sender, EventArgs e)
        {
            // Passes CurrentActionMode to the parent with both other arguments null; the parent
            // reads the edited collection itself.
            ac(CurrentActionMode, null, null);
        }
    }
}
