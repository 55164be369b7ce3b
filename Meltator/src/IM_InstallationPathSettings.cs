/*
 * Lets the user pick a server, browse its folder tree, see the files in a selected folder and set
 * an installation path on eligible root folders. The same group box can be swapped for an embedded
 * custom-action configuration view. ConfigStore.ServersList fills the server combo. The selected
 * key is resolved against WebServers first and then AppServers. RefreshFoldersView builds the tree
 * from that server's FileStructure and stores each folder's ID, path and editability in the node
 * Tag string. Selecting a node refreshes the file list and the path box from that Tag, and setting
 * a path writes it to the ZPFolder, rewrites the node and raises OnFolderPathUpdate. ConfigStore
 * must be set before Load, and InitializeMe needs Parent to be set.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Meltator
{
    public partial class IM_InstallationPathSettings : UserControl
    {
        /// <summary>
        /// Indexes into imgList. Index 1 is keyed folder.png and index 3 folders.png; the root node
        /// uses index 0, keyed computer.png.
        /// </summary>
        private const int cImageIndex_Folder = 1;
        private const int cImageIndex_SystemFolder = 3;

        /// <summary>
        /// Marker appended to the ID of a folder whose path may not be edited, e.g. "F3;?;".
        /// RefreshCurrentFolderPathDetails disables editing when a Tag contains it, and both Tag
        /// parsers strip it before splitting.
        /// </summary>
        private const string cNonCompatibleFoldersTag = ";?;";
        /// <summary>
        /// Separates folder ID from path inside a node Tag, e.g. "F1;*;D:\Web" yields ID "F1" and
        /// path "D:\Web".
        /// </summary>
        private const string cTagItemsDelimiter = ";*;";

        /// <summary>
        /// Created lazily by RefreshFilesList or SortCurrentBindingList. lvwFiles_ColumnClick reads
        /// it directly, so it relies on one of those having run; otherwise the exception is caught
        /// and logged there.
        /// </summary>
        private ListViewColumnSorter loColumnSorter;
        /// <summary>
        /// Backing delegate for ControlUnloadRequestToHost. UnloadMe invokes it without a null
        /// check, so the host must subscribe before Close is clicked.
        /// </summary>
        private ControlUnloadRequestToHostDelegate UnloadRequestToHost;
        /// <summary>
        /// Carries the edited folder's ID and the node's new display text.
        /// </summary>
        public delegate void OnFolderPathUpdateDelegate(string _folderId, string _newNodeText);
        /// <summary>
        /// Invoked by SaveFolderPath after a successful save, with no null check, so a subscriber
        /// is required before any path is set.
        /// </summary>
        private OnFolderPathUpdateDelegate FolderPathUpdateHandler;

        #region "     Control Events     "
        
        /// <summary>
        /// Explicit accessors forward to the private field so this class can invoke the delegate
        /// directly.
        /// </summary>
        public event ControlUnloadRequestToHostDelegate ControlUnloadRequestToHost
        {
            add { UnloadRequestToHost += value; }
            remove { UnloadRequestToHost -= value; }
        }

        /// <summary>
        /// Forwards subscriptions to FolderPathUpdateHandler, which SaveFolderPath calls directly.
        /// </summary>
        public event OnFolderPathUpdateDelegate OnFolderPathUpdate
        {
            add { FolderPathUpdateHandler += value; }
            remove { FolderPathUpdateHandler -= value; }
        }

        #endregion


        private IMConfigStore _ConfigStore;
        /// <summary>
        /// Supplies ServersList, WebServers and AppServers. Only Initialize_FillServerList guards
        /// against null; the other lookups dereference it directly.
        /// </summary>
        public IMConfigStore ConfigStore
        {
            get { return _ConfigStore; }
            set { _ConfigStore = value; }
        }


        /// <summary>
        /// Only builds the designer controls and stores the store; the server list and tree are
        /// filled later, on Load.
        /// </summary>
        public IM_InstallationPathSettings(IMConfigStore _ConfigStore)
        {
            InitializeComponent();

            this.ConfigStore = _ConfigStore;
        }

        private void IM_InstallationPathSettings_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }

        /// <summary>
        /// Removes the border, sizes to the parent and fills the server list, which also builds the
        /// tree. It then focuses the combo and, if a server resolves, hands its FileStructure to
        /// the custom-action control. Any exception is logged and the remaining steps are skipped.
        /// </summary>
        public void InitializeMe()
        {
            Server_Abstract oServer = null;

            try
            {
                this.BorderStyle = BorderStyle.None;
                // Requires Parent to be non-null. The 2 pixels leave room for the parent's border.
                this.Width = this.Parent.Width - 2; // For the border

                Initialize_FillServerList();
                this.ActiveControl = cboServerList;

                // Each call adds another subscription, so calling InitializeMe more than once
                // makes the handler run once per call.
                configCustomAction.OnRequestToUnload += new ControlRequestToHostDelegate(OnConfigCustomActionRequestToUnload);
                oServer = GetSelectedServerInstance();
                if (oServer != null)
                {
                    // FileStructure is assigned before InitializeMe and
                    // RefreshActiveConfigurationList so both work on this server's structure.
                    configCustomAction.FileStructure = oServer.FileStructure;
                    configCustomAction.InitializeMe(false);
                    configCustomAction.RefreshActiveConfigurationList();
                    configCustomAction.SetDefaultTab(0);
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
            }
            finally
            {
                oServer = null;
            }
        }

        private void Initialize_FillServerList()
        {
            // DataSource is cleared first because WinForms does not allow Items to be modified
            // while the combo is data-bound.
            cboServerList.DataSource = null;
            cboServerList.Items.Clear();
            if (this.ConfigStore == null)
            {
                return;
            }

            System.Collections.ArrayList osTemplateServers = ConfigStore.ServersList;
            // Each ArrayList entry must expose Key and Value properties, which are used as
            // ValueMember and DisplayMember.
            cboServerList.DataSource = osTemplateServers;
            cboServerList.ValueMember = "Key";
            cboServerList.DisplayMember = "Value";

            // Assumes at least one server. On an empty list, setting index 0 throws, and
            // InitializeMe catches and logs it.
            cboServerList.SelectedIndex = 0;
            // Runs after the selection is set because RefreshFoldersView reads SelectedValue.
            RefreshFoldersView();
        }


        #region "     Control Events     "

        /// <summary>
        /// The custom-action control's unload request returns this control to the file-structure
        /// view.
        /// </summary>
        private void OnConfigCustomActionRequestToUnload(object _data)
        {
            SwitchCustomActionConfiguration(false);
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user changes, not for the programmatic
        /// SelectedIndex set during initialization.
        /// </summary>
        private void cboServerList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Server_Abstract oServer = null;

            try
            {
                // Text and Tag are both cleared; Tag holds the pre-edit path that SaveFolderPath
                // uses to rewrite node text, so it must not carry over to another server.
                txtPath.Text = "";
                txtPath.Tag = "";

                RefreshFoldersView();
                oServer = GetSelectedServerInstance();

                if (oServer != null)
                {
                    configCustomAction.FileStructure = oServer.FileStructure;
                    configCustomAction.RefreshActiveConfigurationList();
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
            }
            finally
            {
                oServer = null;
            }
        }

        #endregion


        #region "     Files and folders view     "

        /// <summary>
        /// The root node is keyed by the server key, shows the combo text and has an empty Tag.
        /// That Tag makes RefreshCurrentFolderPathDetails disable editing for it without showing
        /// the warning.
        /// </summary>
        private void RefreshFoldersView()
        {
            TreeNode oRootBranch;
            string sRootNodeKey = "";
            Server_Abstract oServer = null;

            tvFolders.Nodes.Clear();
            // Read before the server null check, so a selected value is required here.
            sRootNodeKey = cboServerList.SelectedValue.ToString();

            oServer = GetSelectedServerInstance();
            if (oServer == null)
            {
                return;
            }

            oRootBranch = tvFolders.Nodes.Add(sRootNodeKey, cboServerList.Text, 0);
            oRootBranch.Tag = "";

            RefreshFoldersView_AddFolders(oServer, oRootBranch, "", false);
            oRootBranch.Expand();
            RefreshFilesList();
        }

        /// <summary>
        /// Called with an empty subFolderId, it adds every folder without a parent plus every
        /// system folder regardless of parent. Called with an ID, it adds only that folder, then
        /// recurses into its sub-folder IDs. The flag passed down is only the direct parent's
        /// IsFixedNameFolder.
        /// </summary>
        private void RefreshFoldersView_AddFolders(Server_Abstract _server, TreeNode rootNode, string subFolderId, bool _isParentFolderFixedName)
        {
            TreeNode oBranchCh = null;
            ZPFolder oFolder = null;
            ArrayList alSubFoldersId = null;

            foreach (string sFolderId in _server.FileStructure.Folders.innerList.Keys)
            {
                oFolder = (ZPFolder)_server.FileStructure.Folders.innerList[sFolderId];

                // With subFolderId "F2", every folder except F2 is skipped, so each child lookup
                // scans the whole folder list.
                if (subFolderId.Trim().Length > 0 && oFolder.ID != subFolderId)
                {
                    continue;
                }
                if (oFolder.ParentId.Trim().Length > 0 && subFolderId.Trim().Length == 0 && oFolder.IsSystemFolder == false)
                {
                    continue;
                }

                // The "Name [Path]" format is what SaveFolderPath later edits by replacing or
                // appending the bracketed path.
                if (oFolder.Path.Trim().Length > 0)
                {
                    oBranchCh = new TreeNode(oFolder.Name + " [" + oFolder.Path + "]");
                }
                else
                {
                    oBranchCh = new TreeNode(oFolder.Name);
                }

                // Only root-level folders that are neither fixed-name nor system get an editable
                // Tag, e.g. "F1" or "F1;*;D:\Web". Every other folder gets the marker, e.g.
                // "F3;?;".
                if (oFolder.IsRootLevelFolder == true && oFolder.IsFixedNameFolder == false && oFolder.IsSystemFolder == false)
                {
                    if (oFolder.Path.Trim().Length > 0)
                    {
                        oBranchCh.Tag = oFolder.ID + cTagItemsDelimiter + oFolder.Path;
                    }
                    else
                    {
                        oBranchCh.Tag = oFolder.ID;
                    }
                }
                else
                {
                    oBranchCh.Tag = oFolder.ID + cNonCompatibleFoldersTag;
                }

                // Children of a fixed-name folder get the system icon. A grandchild gets it only
                // if its own parent is fixed-name or it is itself system or fixed-name.
                if (oFolder.IsSystemFolder == true || oFolder.IsFixedNameFolder == true || _isParentFolderFixedName == true)
                {
                    oBranchCh.ImageIndex = cImageIndex_SystemFolder;
                    oBranchCh.SelectedImageIndex = cImageIndex_SystemFolder;
                }
                else
                {
                    oBranchCh.ImageIndex = cImageIndex_Folder;
                    oBranchCh.SelectedImageIndex = cImageIndex_Folder;
                }

                alSubFoldersId = _server.FileStructure.SubFoldersId(oFolder.ID);
                // A system folder with no sub-folders and no files is dropped before its node is
                // attached. Empty non-system folders are still shown.
                if (alSubFoldersId.Count == 0 && oFolder.Files.Count == 0 && oFolder.IsSystemFolder == true)
                {
                    continue;
                }

                // Children are attached to the new node before that node joins the tree.
                foreach (string sSubFolderId in alSubFoldersId)
                {
                    RefreshFoldersView_AddFolders(_server, oBranchCh, sSubFolderId, oFolder.IsFixedNameFolder);
                }

                rootNode.Nodes.Add(oBranchCh);
            }

            oFolder = null;
            oBranchCh = null;
        }

        /// <summary>
        /// Resolves the server the same way as GetSelectedServerInstance and takes the folder ID
        /// from the selected node's Tag. It adds one row per file with Tag set to the file ID, and
        /// keeps the raw DeploymentInstruction as the Tag of the third sub-item. When no folder
        /// matches the ID, the list stays empty.
        /// </summary>
        private void RefreshFilesList()
        {
            ZPFile oFile;
            ListViewItem oItem;
            ListViewItem.ListViewSubItem oSItem;

            Server_Abstract oServer = null;
            ZPFolder oCurrFolder = null;
            
            string sCurrFolderId = "";
            string sKey = "";

            lvwFiles.Items.Clear();
            sKey = cboServerList.SelectedValue.ToString();

            if (ConfigStore.WebServers.Item(sKey) != null)
            {
                oServer = ConfigStore.WebServers.Item(sKey);
            }
            else if (ConfigStore.AppServers.Item(sKey) != null)
            {
                oServer = ConfigStore.AppServers.Item(sKey);
            }

            if (oServer == null || tvFolders.SelectedNode == null)
            {
                return;
            }

            sCurrFolderId = GetFolderIdFromTreeNodeTag(tvFolders.SelectedNode.Tag);
            oCurrFolder = oServer.FileStructure.Folders.Item(sCurrFolderId);

            if (oCurrFolder == null)
            {
                return;
            }

            foreach (string sFileId in oCurrFolder.Files.innerList.Keys)
            {
                oFile = (ZPFile)oCurrFolder.Files.innerList[sFileId];

                oItem = new ListViewItem(oFile.Name);
                oItem.Tag = oFile.ID;
                oItem.SubItems.Add(oFile.Version);

                oSItem = new ListViewItem.ListViewSubItem(oItem, oFile.GetDeploymentAcionTextByID(oFile.DeploymentInstruction));
                oSItem.Tag = oFile.DeploymentInstruction.ToString();
                oItem.SubItems.Add(oSItem);

                oItem.SubItems.Add(oFile.ModifiedOn);
                lvwFiles.Items.Add(oItem);
            }

            if (loColumnSorter == null)
            {
                loColumnSorter = new ListViewColumnSorter();
            }
            // Column 2 is Deployment Instruction. The sorter stays attached after this sort,
            // whereas SortCurrentBindingList detaches it.
            loColumnSorter.SortColumn = 2;
            loColumnSorter.Order = SortOrder.Ascending;

            lvwFiles.ListViewItemSorter = loColumnSorter;
            lvwFiles.Sort();
        }

        /// <summary>
        /// Files are listed first, then the path box and buttons are set for the new node.
        /// </summary>
        private void tvFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshFilesList();
            RefreshCurrentFolderPathDetails(e.Node);
        }

        /// <summary>
        /// Enables editing only when the Tag is non-empty and has no marker. It copies the Tag's
        /// path into both Text and Tag of txtPath, where Tag keeps the pre-edit value. The warning
        /// shows only for disabled nodes that are not the root.
        /// </summary>
        private void RefreshCurrentFolderPathDetails(TreeNode _currentnode)
        {
            string sFolderTag = "";
            string sCurrFolderPath = "";

            if (_currentnode == null)
            {
                return;
            }

            if (_currentnode.Tag != null)
            {
                sFolderTag = _currentnode.Tag.ToString();
            }

            // Examples: "F3;?;" disables editing with a warning; the root's "" disables editing
            // without one; "F1" enables editing with an empty path; "F1;*;D:\Web" enables editing
            // with D:\Web.
            if (sFolderTag.Contains(cNonCompatibleFoldersTag) || sFolderTag.Trim().Length == 0)    // - Not compatible folder
            {
                txtPath.Enabled = false;
                BCommand_BrowseFolder.Enabled = false;

                BCommand_SetFolderPath.Enabled = false;
            }
            else   // - Compatible folder: Could be a valid custom folder or any root folder
            {
                txtPath.Enabled = true;
                BCommand_BrowseFolder.Enabled = true;

                BCommand_SetFolderPath.Enabled = true;
                sCurrFolderPath = GetPathFromTreeNodeTag(_currentnode.Tag);
            }

            txtPath.Tag = sCurrFolderPath;
            txtPath.Text = sCurrFolderPath;

            BCommand_Msg_PathChangeDisallowed.Visible = (!txtPath.Enabled && _currentnode.Parent != null);
            lblMsg_PathChangeDisallowed.Visible = (!txtPath.Enabled && _currentnode.Parent != null);
        }

        #endregion


        #region "     Other Events     "

        /// <summary>
        /// A blank path is ignored silently. Otherwise IsValidDirPath returns a non-empty message
        /// on failure, which is shown and blocks the save.
        /// </summary>
        private void BCommand_SetFolderPath_Click(object sender, EventArgs e)
        {
            string sErrorMsg = "";

            if (txtPath.Text.Trim().Length > 0)
            {
                sErrorMsg = ZHelperRoutines.IsValidDirPath(txtPath.Text.Trim());
                if (sErrorMsg.Trim().Length > 0)
                {
                    MessageBox.Show(sErrorMsg, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                this.ActiveControl = tvFolders;                
                SaveFolderPath();
            }
        }

        /// <summary>
        /// Writes the path to the model first, and only on success updates the Tag, the node text
        /// and txtPath.Tag, then raises the event. It does not check the marker itself and relies
        /// on the button being disabled for locked folders.
        /// </summary>
        private void SaveFolderPath()
        {
            TreeNode oCurrTreeNode = null;
            string sUpdatedTag = "";
            string sCurrFolderId = "";
            string sCurrNodeTagText = "";
            string sCurrNodeText = "";
            string sOldFolderPath = "";
            string sNewFolderPath = "";

            oCurrTreeNode = tvFolders.SelectedNode;
            if (oCurrTreeNode == null || txtPath.Text.Trim().Length == 0)
            {
                return;
            }

            sUpdatedTag = oCurrTreeNode.Tag.ToString();

            sCurrFolderId = GetFolderIdFromTreeNodeTag(oCurrTreeNode.Tag);
            sNewFolderPath = txtPath.Text.Trim();
            // The rebuilt Tag drops any marker and any previous path, e.g. "F1;*;E:\Site".
            sUpdatedTag = sCurrFolderId + cTagItemsDelimiter + sNewFolderPath;                

            if (SaveFolderPath_UpdateSolutionContents(sCurrFolderId, sNewFolderPath) == true)
            {
                oCurrTreeNode.Tag = sUpdatedTag;
                
                sOldFolderPath = ZHelperRoutines.NullObjToString(txtPath.Tag).Trim();
                if (sOldFolderPath.Length > 0)
                {
                    // Example: text "Bin [D:\Web]" with old path "D:\Web" and new path "E:\Site"
                    // becomes "Bin [E:\Site]". Replace changes every occurrence, including any
                    // inside the name.
                    oCurrTreeNode.Text = oCurrTreeNode.Text.Replace(sOldFolderPath, sNewFolderPath);
                }
                else
                {
                    oCurrTreeNode.Text = oCurrTreeNode.Text + " [" + sNewFolderPath + "]";
                }

                // Updating Tag lets a second save in a row replace the path just written rather
                // than append again.
                txtPath.Tag = sNewFolderPath;
                FolderPathUpdateHandler(sCurrFolderId, oCurrTreeNode.Text);
            }
        }
    
        /// <summary>
        /// Sets Path on the matching ZPFolder of the selected server's FileStructure. Returns false
        /// when no server is selected or no folder has that ID.
        /// </summary>
        private bool SaveFolderPath_UpdateSolutionContents(string _folderId, string _folderPath)
        {
            bool bStatus = false;

            Server_Abstract oServer = null;
            ZPFolder oFolder = null;

            oServer = GetSelectedServerInstance();
            if (oServer == null)
            {
                return bStatus;
            }

            oFolder = oServer.FileStructure.Folders.Item(_folderId);
            if (oFolder == null)
            {
                return bStatus;
            }
            oFolder.Path = _folderPath;
            
            oServer = null;
            oFolder = null;

            return true;
        }
    
        /// <summary>
        /// Seeds the dialog with the current text and keeps it when the result is blank. Choosing a
        /// folder only fills the box; Set Folder Path still has to be clicked.
        /// </summary>
        private void BCommand_BrowseFolder_Click(object sender, EventArgs e)
        {
            string sCurr = "";
            string sNew = "";

            sCurr = txtPath.Text;
            sNew = ZHelperRoutines.ShowDialog_Directory(sCurr, "Provide a full directory path that would be used for installation on target server machine");
            if (sNew.Trim().Length > 0)
            {
                txtPath.Text = sNew;
            }
        }

        /// <summary>
        /// Strips the marker, then takes the text before the first delimiter. "F3;?;" gives "F3",
        /// "F1;*;D:\Web" gives "F1", and null gives "".
        /// </summary>
        private string GetFolderIdFromTreeNodeTag(Object _tag)
        {
            string sFolderId = "";
            string sBuff = "";

            try
            {
                if (_tag == null)
                {
                    return "";
                }

                sBuff = _tag.ToString().Replace(cNonCompatibleFoldersTag, "");   // - This line makes it compatible
                if (sBuff.Contains(cTagItemsDelimiter) == true)
                {
                    sFolderId = sBuff.Substring(0, sBuff.IndexOf(cTagItemsDelimiter));
                }
                else
                {
                    sFolderId = sBuff;
                }

                return sFolderId;
            }
            catch (Exception Ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Strips the marker and returns the text after the first delimiter, e.g. "D:\Web" from
        /// "F1;*;D:\Web". A Tag with no delimiter, such as "F1", gives "".
        /// </summary>
        private string GetPathFromTreeNodeTag(Object _tag)
        {
            string sFolderPath = "";
            string sBuff = "";

            if (_tag == null)
            {
                return "";
            }

            sBuff = _tag.ToString().Replace(cNonCompatibleFoldersTag, "");   // - This line makes it compatible
            if (sBuff.Contains(cTagItemsDelimiter) == false)
            {
                return "";
            }

            sFolderPath = sBuff.Substring(sBuff.IndexOf(cTagItemsDelimiter) + cTagItemsDelimiter.Length);
            return sFolderPath;
        }

        /// <summary>
        /// Returns null when nothing is selected or the key is in neither collection. A key present
        /// in both resolves to the web server.
        /// </summary>
        private Server_Abstract GetSelectedServerInstance()
        {
            string sKey = "";
            Server_Abstract oServer = null;
            
            if (cboServerList.SelectedValue == null)
            {
                return null;
            }

            sKey = cboServerList.SelectedValue.ToString();

            if (ConfigStore.WebServers.Item(sKey) != null)
            {
                oServer = ConfigStore.WebServers.Item(sKey);
            }
            else if (ConfigStore.AppServers.Item(sKey) != null)
            {
                oServer = ConfigStore.AppServers.Item(sKey);
            }
            
            return oServer;
        }

        #endregion



        private void toolStrip_Close_Click(object sender, EventArgs e)
        {
            UnloadMe();
        }

        /// <summary>
        /// Passes null as the data; the host decides how to unload this control.
        /// </summary>
        private void UnloadMe()
        {
            UnloadRequestToHost(null);
        }

        /// <summary>
        /// Sets the sorting order or sorting column of the file list
        /// </summary>
        private void lvwFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current column while it is ascending flips it to descending; any other
            // click sorts ascending. E.g. sorted on 2 ascending: clicking 2 gives descending,
            // clicking 0 gives ascending.
            try
            {
                if (e.Column == loColumnSorter.SortColumn && loColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                {
                    SortCurrentBindingList(e.Column, System.Windows.Forms.SortOrder.Descending);
                }
                else
                {
                    SortCurrentBindingList(e.Column, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.Name + ".lvwFiles_ColumnClick", ex);
            }
        }

        /// <summary>
        /// Sorts the files list by current sorting column ID and current sorting order.
        /// </summary>
        private void SortCurrentBindingList(int _sortColumnIndex, SortOrder _sortOrder)
        {
            if (loColumnSorter == null)
            {
                loColumnSorter = new ListViewColumnSorter();
            }

            // The sorter is attached only for this sort and then detached, so later row additions
            // are not auto-sorted. SortColumn and Order stay in the sorter for the next toggle.
            lvwFiles.ListViewItemSorter = loColumnSorter;

            loColumnSorter.SortColumn = _sortColumnIndex;
            loColumnSorter.Order = _sortOrder;

            lvwFiles.Sort();
            lvwFiles.ListViewItemSorter = null;
        }

        private void toolStrip_ConfigureCustomAction_Click(object sender, EventArgs e)
        {
            SwitchCustomActionConfiguration(true);
        }

        /// <summary>
        /// Toggles every group-box child and the toolstrip buttons, title and group caption between
        /// the two views. Exceptions are swallowed without logging.
        /// </summary>
        private void SwitchCustomActionConfiguration(bool _activateCustomActionView)
        {
            try
            {
                // The loop also sets configCustomAction, so the assignment after it must come last
                // to give that control the opposite visibility.
                foreach (Control oCtl in groupBox_FileStructure.Controls)
                {
                    oCtl.Visible = !_activateCustomActionView;
                }
                configCustomAction.Visible = _activateCustomActionView;
                toolStrip_ConfigureCustomAction.Visible = !_activateCustomActionView;
                toolStrip_FileStructureView.Visible = _activateCustomActionView;

                // This label's visibility follows only the view here, not the selected node's Tag;
                // the warning icon button is not changed.
                lblMsg_PathChangeDisallowed.Visible = !(_activateCustomActionView);
                groupBox_FileStructure.Text = (_activateCustomActionView ? "Custom Action Configuration" : "Resolve Installation Path");
                lblTitle.Text = (_activateCustomActionView ? "Select Server and configure Custom File Action(s) in below section" : "Select Server and set the installation path in below section");

                if (_activateCustomActionView)
                {
                    configCustomAction.Focus();
                }
                else
                {
                    txtPath.Focus();
                }
            }
            catch(Exception Ex)
            { }
        }

        /// <summary>
        /// Same as the custom-action control's unload request: returns to the file-structure view.
        /// </summary>
        private void toolStrip_FileStructureView_Click(object sender, EventArgs e)
        {
            SwitchCustomActionConfiguration(false);
        }

        private void configCustomAction_Load(object sender, EventArgs e)
        {

        }
    }
}
