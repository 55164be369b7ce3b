/*
 * Shows the release checklist items held by ConfigStore as a list of checkbox rows, and writes
 * each tick back to the matching item's TaskCompleted flag. On Load the control sizes itself to
 * its parent, installs a column sorter and fills the list, ordering rows by a hidden display-order
 * column. Ticking a row, or using the header checkbox that ticks every row, updates the stored
 * item through the key kept in the row's Tag. The hidden Save button runs the same update over all
 * rows. Close asks the host to remove the control through ControlUnloadRequestToHost.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.DirectoryServices;

namespace Meltator
{
    public partial class IM_VerifyReleaseChecklist : UserControl
    {
        /// <summary>
        /// UnloadMe invokes this directly with null, so a host must subscribe before Close is
        /// clicked.
        /// </summary>
        public event ControlUnloadRequestToHostDelegate ControlUnloadRequestToHost;
        /// <summary>
        /// Created in InitializeMe, and RefreshChecklistItemsList sets its column and order, so
        /// Load must run before any refresh.
        /// </summary>
        private ListViewColumnSorter loColumnSorter;
        private IMConfigStore _ConfigStore;
        public IMConfigStore ConfigStore
        {
            get { return _ConfigStore; }
            set { _ConfigStore = value; }
        }
        public IM_VerifyReleaseChecklist(IMConfigStore _ConfigStore)
        {
            InitializeComponent();
            ConfigStore = _ConfigStore;
        }

        private void toolStrip_Close_Click(object sender, EventArgs e)
        {
            UnloadMe();
        }

        private void UnloadMe()
        {
            ControlUnloadRequestToHost(null);
        }

        private void IM_VerifyReleaseChecklist_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }

        private void InitializeMe()
        {
            this.BorderStyle = BorderStyle.None;
            // Parent must already be set when Load fires. The control is made 2 pixels narrower
            // than its parent.
            this.Width = this.Parent.Width - 2;
            loColumnSorter = new ListViewColumnSorter();
            lvwChecklistItems.ListViewItemSorter = loColumnSorter;

            RefreshChecklistItemsList();

            this.ActiveControl = lvwChecklistItems;
        }

        private void RefreshChecklistItemsList()
        {
            ListViewItem loListItem=null;
            ReleaseChecklistItem loReleaseChecklistItem=null;
            try
            {
                lvwChecklistItems.Items.Clear();
                // Entries that are null are skipped. Column 0 stays empty for the checkbox. Column
                // 1 holds the description, with a "*" prefix when VerifyBeforeDeployment is set,
                // matching the designer's footnote. Column 2 holds the display order.
                foreach (String loKey in ConfigStore.ReleaseChecklistItems.innerList.Keys)
                {
                    loReleaseChecklistItem = (ReleaseChecklistItem)ConfigStore.ReleaseChecklistItems.innerList[loKey];
                    if (loReleaseChecklistItem != null)
                    {
                        loListItem = new ListViewItem("");
                        if (loReleaseChecklistItem.VerifyBeforeDeployment)
                        {
                            loListItem.SubItems.Add("*" + ZHelperRoutines.NullObjToString(loReleaseChecklistItem.ItemDescription));
                        }
                        else
                        {
                            loListItem.SubItems.Add(ZHelperRoutines.NullObjToString(loReleaseChecklistItem.ItemDescription));
                        }
                        loListItem.SubItems.Add(loReleaseChecklistItem.DisplayOrder.ToString());
                        // Tag is assigned only after Add, and the ItemChecked handler ignores rows
                        // with a null Tag, so a check event raised while a row is being added is
                        // not written back to the store.
                        loListItem.Checked = loReleaseChecklistItem.TaskCompleted;
                        lvwChecklistItems.Items.Add(loListItem);
                        loListItem.Tag = loReleaseChecklistItem.ItemID;
                    }
                }
                // Rows are sorted ascending on column 2, the zero-width display-order column,
                // through loColumnSorter.
                loColumnSorter.SortColumn = 2;
                loColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                lvwChecklistItems.Sort();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the list may be left partly filled.
                ZHelperRoutines.LogError(this.Name + ".RefreshChecklistItemsList", ex);
            }
        }
        
        /// <summary>
        /// Copies every row's Checked state into the store, then confirms. It is reached only from
        /// the Save button.
        /// </summary>
        private void UpdateVerificationStatus()
        {
            foreach (ListViewItem loListViewItem in lvwChecklistItems.Items)
            {
                UpdateVerificationStatus(loListViewItem);
            }
            MessageBox.Show("Updation completed.", "Verify Release Checklist....",MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void UpdateVerificationStatus(ListViewItem _listViewItem)
        {
            ReleaseChecklistItem loReleaseChecklistItem = null;
            String lsVerificationItemKey = "";
            try
            {
                // Tag holds the item's ItemID, which is the innerList key. When the lookup yields
                // null, nothing changes.
                lsVerificationItemKey = ZHelperRoutines.NullObjToString(_listViewItem.Tag);
                loReleaseChecklistItem=(ReleaseChecklistItem)ConfigStore.ReleaseChecklistItems.innerList[lsVerificationItemKey];
                if (loReleaseChecklistItem != null)
                {
                    // This method only changes the in-memory flag and does not persist the store.
                    loReleaseChecklistItem.TaskCompleted      = _listViewItem.Checked;
                }
                loReleaseChecklistItem = null;
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".UpdateVerificationStatus", ex);
            }

        }


        private void lvwChecklistItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
      
        }

        private void BCommand_SaveVerificationState_Click(object sender, EventArgs e)
        {
            UpdateVerificationStatus();
        }

        private void lvwChecklistItems_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Rows still being loaded have no Tag yet and are skipped.
            if (e.Item.Tag!=null)
            {
                UpdateVerificationStatus(e.Item);
            }
            
        }

        /// <summary>
        /// Setting Checked raises ItemChecked for each row whose state changes, so each of those
        /// stored items is updated in turn. Exceptions are swallowed, so a failure partway through
        /// leaves the earlier rows changed.
        /// </summary>
        private void chkToggleItemsSelection_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach(ListViewItem loListViewItem in lvwChecklistItems.Items )
                {
                    loListViewItem.Checked=chkToggleItemsSelection.Checked;
                }
            }
            catch { }
        }
    }

}
