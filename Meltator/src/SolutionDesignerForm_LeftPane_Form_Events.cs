/*
 * Builds and drives the solution explorer tree. LoadSolutionContents rebuilds every node from a
 * config store and tags each node with a ';'-separated string of item type and IDs. The selection,
 * find, properties and remove handlers later parse those tags back. Actions the control does not
 * perform itself go to the host through OnWorkflowActionRequest or OnCustomActionRequest, after
 * which removal and file editing rebuild the tree from ConfigStore. The type lists filled on Load
 * decide which tag prefixes enable the Properties and Remove options, so Load must run before a
 * selection change can enable them.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Meltator
{
    public partial class SolutionDesignerForm_LeftPane : UserControl
    {
        public SolutionDesignerForm_LeftPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// By Load the control normally has a Parent, which ReSizeUIControls reads; in the
        /// constructor Parent is still null and the resize would be skipped by its catch.
        /// </summary>
        private void SolutionDesignerForm_LeftPane_Load(object sender, EventArgs e)
        {
            InitializeMe();
        }

        private void InitializeMe()
        {
            try
            {
                // Tag prefixes whose nodes get Properties enabled. The matching code appends ';',
                // so an entry such as WebServer does not match WebServerFile tags.
                ItemTypesToEnablePropertyView = new List<string>();
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.WebServer.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.AppServer.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.DBServer.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.AppServerFile.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.AppServerFolder.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.WebServerFile.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.WebServerFolder.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.AppServerFSRoot.ToString());
                ItemTypesToEnablePropertyView.Add(IM_SolutionExplorerItemTypes.WebServerFSRoot.ToString());

                // Only the three server node types can be removed; folders, files, tasks and group
                // nodes cannot.
                ItemTypesToEnableRemoveOption = new List<string>();
                ItemTypesToEnableRemoveOption.Add(IM_SolutionExplorerItemTypes.AppServer.ToString());
                ItemTypesToEnableRemoveOption.Add(IM_SolutionExplorerItemTypes.DBServer.ToString());
                ItemTypesToEnableRemoveOption.Add(IM_SolutionExplorerItemTypes.WebServer.ToString());

                ReSizeUIControls();
            }
            catch (Exception) { }
        }

        private void toolStripButton_ExpandAll_Click(object sender, EventArgs e)
        {
            tvSolutionItems.ExpandAll();
        }

        private void toolStripButton_CollapseAll_Click(object sender, EventArgs e)
        {
            tvSolutionItems.CollapseAll();
        }

        //Expand/Collapse Menu - TV
        private void toolStripMenuItem_expand_Click(object sender, EventArgs e)
        {
            if (tvSolutionItems.SelectedNode != null)
            {
                tvSolutionItems.SelectedNode.ExpandAll();
            }
        }

        private void toolStripMenuItem_collapse_Click(object sender, EventArgs e)
        {
            if (tvSolutionItems.SelectedNode != null)
            {
                tvSolutionItems.SelectedNode.Collapse();
            }
        }

        public void ReSizeUIControls()
        {
            try
            {
                // Fills the parent less a 2-pixel margin. With no Parent the
                // NullReferenceException is caught and nothing is resized.
                this.Width = this.Parent.Width - 2;
                this.Height = this.Parent.Height - 2;

                tvSolutionItems.Width = this.Width - 3;
                // The tree takes whatever height the two strips and the error panel leave.
                // Example: a parent of 350x480 makes this control 348x478, so the tree height is
                // 478 - 25 - 170 - 35 - 3 = 245.
                tvSolutionItems.Height = this.Height - toolStrip.Height - toolStrip_SolutionOptions.Height - panel_CompilationErrors.Height - 3;

                panel_CompilationErrors.Width = tvSolutionItems.Width - 1;
                // Places the error panel directly under the tree (25 + 245 = 270 in the example
                // above). The options strip docks itself to the bottom, so only the tree and the
                // panel are positioned by hand.
                panel_CompilationErrors.Top = tvSolutionItems.Top + tvSolutionItems.Height;

                //Align each Control
                tvSolutionItems.Left = 0;
                panel_CompilationErrors.Left = 0;
            }
            catch (Exception) { }
        }

        public void LoadSolutionContents(SDesigner_ConfigStore _configStore)
        {
            TreeNode rootNode = null;
            TreeNode ServersRootNode = null;
            TreeNode ServerNode = null;

            TreeNode nTNode = null;

            TreeNode nTNode_FS_Root = null;

            TreeNode nTNode_TasksRoot = null;

            Server_Abstract oSrv = null;
            ServerTask_Abstract oTask = null;

            WebServer oWebSrv = null;
            AppServer oAppSrv = null;
            DBServer oDBSrv = null;

            try
            {
                // Assigning through the ConfigStore property also runs its setter, which refreshes
                // the add and build button states.
                ConfigStore = _configStore;
                // Clearing first makes every call a full rebuild. Removal, the file manager and
                // Refresh all show their changes this way.
                tvSolutionItems.Nodes.Clear();

                rootNode = new TreeNode(_configStore.SolutionName + " " + _configStore.SolutionVersion);
                // The root tag has no delimiter and no ID, so neither Properties nor Remove can be
                // enabled for it.
                rootNode.Tag = IM_SolutionExplorerItemTypes.SolutionRoot.ToString();
                rootNode.ImageIndex = cImageIndex_Solution;
                rootNode.SelectedImageIndex = cImageIndex_Solution; ;
                tvSolutionItems.Nodes.Add(rootNode);

                {
                    //Web Servers
                    ServersRootNode = new TreeNode("Web Servers");
                    ServersRootNode.Tag = IM_SolutionExplorerItemTypes.WebServersRoot.ToString();
                    ServersRootNode.ImageIndex = cImageIndex_Computers;
                    ServersRootNode.SelectedImageIndex = cImageIndex_Computers;
                    rootNode.Nodes.Add(ServersRootNode);

                    // Called while the root has only this child, this expands the root itself;
                    // each server group is expanded separately after it is filled.
                    rootNode.ExpandAll();
                    foreach (string strKey in _configStore.WebServers.innerList.Keys)
                    {
                        // Servers appear in the key order of innerList. The key is also the ID in
                        // the File Structure tag below, while the other tags use ServerID.
                        oSrv = (Server_Abstract)_configStore.WebServers.innerList[strKey];

                        ServerNode = new TreeNode(oSrv.ServerName);
                        // Tag example: a web server with ServerID S1 gets 'WebServer;S1', which
                        // GetItemIDOfSelectedSolutionItem turns back into S1.
                        ServerNode.Tag = IM_SolutionExplorerItemTypes.WebServer.ToString() + cTagItemsDelimiter + oSrv.ServerID;
                        ServerNode.ImageIndex = cImageIndex_Computer;
                        ServerNode.SelectedImageIndex = cImageIndex_Computer;
                        ServersRootNode.Nodes.Add(ServerNode);

                        //File Structure
                        if (oSrv.FileStructure.Folders.Count > 0)
                        {
                            // The File Structure node is added only when the server has at least
                            // one folder; the tasks and configuration nodes are always added.
                            nTNode_FS_Root = new TreeNode("File Structure");
                            nTNode_FS_Root.Tag = IM_SolutionExplorerItemTypes.WebServerFSRoot.ToString() + cTagItemsDelimiter + strKey;
                            nTNode_FS_Root.ImageIndex = cImageIndex_FileStructure;
                            nTNode_FS_Root.SelectedImageIndex = cImageIndex_FileStructure;
                            ServerNode.Nodes.Add(nTNode_FS_Root);
                            // An empty subFolderId starts at the top level, and false means no
                            // fixed-name parent affects the icons of these folders.
                            LoadSolutionContents_FileStructure(oSrv, nTNode_FS_Root, IM_SolutionExplorerItemTypes.WebServerFolder.ToString(), IM_SolutionExplorerItemTypes.WebServerFile.ToString(), "", false);
                        }

                        //Tasks
                        nTNode_TasksRoot = new TreeNode("Server Tasks");
                        nTNode_TasksRoot.Tag = IM_SolutionExplorerItemTypes.WebServerTaskRoot.ToString() + cTagItemsDelimiter + oSrv.ServerID;
                        nTNode_TasksRoot.ImageIndex = cImageIndex_ServerTasksRoot;
                        nTNode_TasksRoot.SelectedImageIndex = cImageIndex_ServerTasksRoot;
                        ServerNode.Nodes.Add(nTNode_TasksRoot);

                        // The cast reaches Tasks. An object of another type throws
                        // InvalidCastException, which the outer catch logs, leaving the tree
                        // partly built and the toolbar still disabled.
                        oWebSrv = (WebServer)oSrv;
                        foreach (string strKey1 in oWebSrv.Tasks.innerList.Keys)
                        {
                            oTask = (ServerTask_Abstract)oWebSrv.Tasks.innerList[strKey1];
                            nTNode = new TreeNode(oTask.TaskTypePrefixForUIDisplay + " (" + oTask.TaskDescription + ")");
                            // A task tag carries three fields, for example 'WebServerTask;S1;T7';
                            // only the server ID is read back by GetItemIDOfSelectedSolutionItem.
                            nTNode.Tag = IM_SolutionExplorerItemTypes.WebServerTask.ToString() + cTagItemsDelimiter + oSrv.ServerID + cTagItemsDelimiter + oTask.TaskID;
                            nTNode.ImageIndex = cImageIndex_ServerTask;
                            nTNode.SelectedImageIndex = cImageIndex_ServerTask;
                            nTNode_TasksRoot.Nodes.Add(nTNode);
                        }

                        oWebSrv = null;
                        oTask = null;

                        //Config Files Settings
                        LoadSolutionContents_ConfigFilesSettings(oSrv, ServerNode);
                    }
                }
                // Expands the web servers group only after its servers are added, so its children
                // are shown.
                ServersRootNode.Expand();

                {
                    //Application Servers
                    ServersRootNode = new TreeNode("Application Servers");
                    ServersRootNode.Tag = IM_SolutionExplorerItemTypes.AppServersRoot.ToString();
                    ServersRootNode.ImageIndex = cImageIndex_Computers;
                    ServersRootNode.SelectedImageIndex = cImageIndex_Computers;
                    rootNode.Nodes.Add(ServersRootNode);

                    // Application servers repeat the web server layout with the AppServer item
                    // types.
                    foreach (string strKey in _configStore.AppServers.innerList.Keys)
                    {
                        oSrv = (Server_Abstract)_configStore.AppServers.innerList[strKey];

                        ServerNode = new TreeNode(oSrv.ServerName);
                        ServerNode.Tag = IM_SolutionExplorerItemTypes.AppServer.ToString() + cTagItemsDelimiter + oSrv.ServerID;
                        ServerNode.ImageIndex = cImageIndex_Computer;
                        ServerNode.SelectedImageIndex = cImageIndex_Computer;
                        ServersRootNode.Nodes.Add(ServerNode);

                        //File Structure
                        if (oSrv.FileStructure.Folders.Count > 0)
                        {
                            nTNode_FS_Root = new TreeNode("File Structure");
                            nTNode_FS_Root.Tag = IM_SolutionExplorerItemTypes.AppServerFSRoot.ToString() + cTagItemsDelimiter + strKey;
                            nTNode_FS_Root.ImageIndex = cImageIndex_FileStructure;
                            nTNode_FS_Root.SelectedImageIndex = cImageIndex_FileStructure;
                            ServerNode.Nodes.Add(nTNode_FS_Root);
                            LoadSolutionContents_FileStructure(oSrv, nTNode_FS_Root, IM_SolutionExplorerItemTypes.AppServerFolder.ToString(), IM_SolutionExplorerItemTypes.AppServerFile.ToString(), "", false);
                        }

                        //Tasks
                        nTNode_TasksRoot = new TreeNode("Server Tasks");
                        nTNode_TasksRoot.Tag = IM_SolutionExplorerItemTypes.AppServerTaskRoot.ToString() + cTagItemsDelimiter + oSrv.ServerID;
                        nTNode_TasksRoot.ImageIndex = cImageIndex_ServerTasksRoot;
                        nTNode_TasksRoot.SelectedImageIndex = cImageIndex_ServerTasksRoot;
                        ServerNode.Nodes.Add(nTNode_TasksRoot);

                        oAppSrv = (AppServer)oSrv;
                        foreach (string strKey1 in oAppSrv.Tasks.innerList.Keys)
                        {
                            oTask = (ServerTask_Abstract)oAppSrv.Tasks.innerList[strKey1];
                            nTNode = new TreeNode(oTask.TaskTypePrefixForUIDisplay + " (" + oTask.TaskDescription + ")");
                            nTNode.Tag = IM_SolutionExplorerItemTypes.AppServerTask.ToString() + cTagItemsDelimiter + oSrv.ServerID + cTagItemsDelimiter + oTask.TaskID;
                            nTNode.ImageIndex = cImageIndex_ServerTask;
                            nTNode.SelectedImageIndex = cImageIndex_ServerTask;
                            nTNode_TasksRoot.Nodes.Add(nTNode);
                        }

                        oAppSrv = null;
                        oTask = null;

                        //Config Files Settings
                        LoadSolutionContents_ConfigFilesSettings(oSrv, ServerNode);
                    }
                }
                ServersRootNode.Expand();
                //Database server Node
                {
                    // Database servers get only a tasks node: no file structure and no
                    // configuration tasks are built for them, and they use their own icon indexes.
                    ServersRootNode = new TreeNode("Database Servers");
                    ServersRootNode.Tag = IM_SolutionExplorerItemTypes.DBServersRoot.ToString();
                    ServersRootNode.ImageIndex = cImageIndex_DBServersRoot;
                    ServersRootNode.SelectedImageIndex = cImageIndex_DBServersRoot;
                    rootNode.Nodes.Add(ServersRootNode);

                    foreach (string strKey in _configStore.DBServers.innerList.Keys)
                    {
                        oSrv = (Server_Abstract)_configStore.DBServers.innerList[strKey];

                        ServerNode = new TreeNode(oSrv.ServerName);
                        ServerNode.Tag = IM_SolutionExplorerItemTypes.DBServer.ToString() + cTagItemsDelimiter + oSrv.ServerID;
                        ServerNode.ImageIndex = cImageIndex_DBServer;
                        ServerNode.SelectedImageIndex = cImageIndex_DBServer;
                        ServersRootNode.Nodes.Add(ServerNode);

                        //Tasks
                        nTNode_TasksRoot = new TreeNode("Server Tasks");
                        nTNode_TasksRoot.Tag = IM_SolutionExplorerItemTypes.DBServerTaskRoot.ToString() + cTagItemsDelimiter + oSrv.ServerID;
                        nTNode_TasksRoot.ImageIndex = cImageIndex_ServerTasksRoot;
                        nTNode_TasksRoot.SelectedImageIndex = cImageIndex_ServerTasksRoot;
                        ServerNode.Nodes.Add(nTNode_TasksRoot);

                        oDBSrv = (DBServer)oSrv;
                        foreach (string strKey1 in oDBSrv.Tasks.innerList.Keys)
                        {
                            oTask = (ServerTask_Abstract)oDBSrv.Tasks.innerList[strKey1];
                            nTNode = new TreeNode(oTask.TaskTypePrefixForUIDisplay + " (" + oTask.TaskDescription + ")");
                            nTNode.Tag = IM_SolutionExplorerItemTypes.DBServerTask.ToString() + cTagItemsDelimiter + oSrv.ServerID + cTagItemsDelimiter + oTask.TaskID;
                            nTNode.ImageIndex = cImageIndex_ServerTask;
                            nTNode.SelectedImageIndex = cImageIndex_ServerTask;
                            nTNode_TasksRoot.Nodes.Add(nTNode);
                        }

                        oDBSrv = null;
                        oTask = null;
                    }
                    ServersRootNode.Expand();

                    // The context menu and toolbar are switched on only here, at the end of a
                    // build that did not throw; InitializeComponent leaves the toolbar disabled.
                    tvSolutionItems.ContextMenuStrip = contextMenuStrip_SloutionExplorer;
                    toolStrip.Enabled = true;

                    // Selecting the root fires AfterSelect, which leaves Remove and Properties
                    // disabled because the root tag has no delimiter.
                    tvSolutionItems.SelectedNode = tvSolutionItems.Nodes[0];
                }

            }
            catch (Exception ex)
            {
                // Errors are logged with the control and method name and are not shown to the
                // user.
                ZHelperRoutines.LogError(this.Name + ".LoadSolutionContents", ex);
            }
        }

        /// <summary>
        /// Adds folder nodes under rootNode and recurses into subfolders. At the top level, where
        /// subFolderId is blank, it keeps folders with no ParentId plus any system folder. On
        /// recursion it handles only the folder whose ID equals subFolderId, scanning all folders
        /// to find it.
        /// </summary>
        private void LoadSolutionContents_FileStructure(Server_Abstract _server, TreeNode rootNode, string _folderItemType, string _fileItemType, string subFolderId, bool _isParentFolderFixedName)
        {
            TreeNode tNode = null;
            TreeNode fNode = null;
            ZPFolder oFolder = null;
            ZPFile oFile = null;
            ArrayList strArrTemp = null;
            foreach (string strKey in _server.FileStructure.Folders.innerList.Keys)
            {
                oFolder = (ZPFolder)_server.FileStructure.Folders.innerList[strKey];
                // With a subFolderId every other folder is skipped, so each recursive call adds at
                // most one node.
                if (subFolderId.Trim().Length > 0)
                {
                    if (oFolder.ID != subFolderId)
                    {
                        continue;
                    }
                }
                else
                {
                    // At the top level a folder that has a parent is skipped unless it is a system
                    // folder.
                    if (oFolder.ParentId.Trim().Length > 0)
                    {
                        if (!oFolder.IsSystemFolder)
                        {
                            continue;
                        }
                    }
                }

                // Example: Name 'bin' with Path 'C:\app' shows as 'bin [C:\app]'; a blank Path
                // shows only the name.
                if (oFolder.Path.Trim().Length > 0)
                {
                    tNode = new TreeNode(oFolder.Name + " [" + oFolder.Path + "]");
                }
                else
                {
                    tNode = new TreeNode(oFolder.Name);
                }
                // Folder tag is type;serverID;folderID, so GetItemIDOfSelectedSolutionItem still
                // yields the server ID.
                tNode.Tag = _folderItemType + cTagItemsDelimiter + _server.ServerID + cTagItemsDelimiter + oFolder.ID;
                // _isParentFolderFixedName affects only the direct children of a fixed-name
                // folder: the recursive call passes the current folder's own flag, not the
                // inherited one.
                if (oFolder.IsSystemFolder || oFolder.IsFixedNameFolder || _isParentFolderFixedName)
                {
                    tNode.ImageIndex = cImageIndex_SystemFolder;
                    tNode.SelectedImageIndex = cImageIndex_SystemFolder;
                }
                else
                {
                    tNode.ImageIndex = cImageIndex_Folder;
                    tNode.SelectedImageIndex = cImageIndex_Folder;
                }
                strArrTemp = _server.FileStructure.SubFoldersId(oFolder.ID);
                // A system folder with no subfolders and no files is dropped, and the node already
                // created is never added. Empty folders that are not system folders are still
                // shown.
                if ((strArrTemp.Count == 0) && (oFolder.Files.Count == 0) && oFolder.IsSystemFolder)
                {
                    continue;
                }
                foreach (string strKey1 in strArrTemp)
                {
                    // Subfolders are attached before files, so each folder lists its child folders
                    // first.
                    LoadSolutionContents_FileStructure(_server, tNode, _folderItemType, _fileItemType, strKey1, oFolder.IsFixedNameFolder);
                }

                foreach (string strKey1 in oFolder.Files.innerList.Keys)
                {
                    oFile = (ZPFile)oFolder.Files.innerList[strKey1];
                    fNode = new TreeNode(oFile.Name);
                    fNode.Tag = _fileItemType + cTagItemsDelimiter + _server.ServerID + cTagItemsDelimiter + oFolder.ID + cTagItemsDelimiter + oFile.ID;
                    fNode.ImageIndex = cImageIndex_File;
                    fNode.SelectedImageIndex = cImageIndex_File;
                    tNode.Nodes.Add(fNode);
                }

                // The folder node joins its parent only after its whole subtree is built.
                rootNode.Nodes.Add(tNode);
            }
            oFolder = null;
            tNode = null;
            oFile = null;
            fNode = null;
        }

        /// <summary>
        /// Adds a Configurations Tasks node under the server, plus one child for each config task
        /// whose FileID is found in the server's file structure. Tasks that point to a file not
        /// found there are left out of the tree.
        /// </summary>
        private void LoadSolutionContents_ConfigFilesSettings(Server_Abstract _server, TreeNode serverNode)
        {
            TreeNode node, node1;
            ConfigFileTask_Abstract oTask;
            ZPFile oFile = null;

            node = new TreeNode("Configurations Tasks");
            // Here the second tag field is ServerType, not ServerID, so
            // GetItemIDOfSelectedSolutionItem returns the server type for these nodes. They are in
            // neither enable list.
            node.Tag = IM_SolutionExplorerItemTypes.ConfigTasksRoot + cTagItemsDelimiter + _server.ServerType + cTagItemsDelimiter + _server.ServerID;
            node.ImageIndex = cImageIndex_ConfigTasksRoot;
            node.SelectedImageIndex = cImageIndex_ConfigTasksRoot;
            serverNode.Nodes.Add(node);
            foreach (string strKey in _server.ConfigSettings.innerList.Keys)
            {
                oTask = (ConfigFileTask_Abstract)_server.ConfigSettings.innerList[strKey];
                oFile = _server.FileStructure.SearchFilebyID(oTask.FileID);
                if (oFile != null)
                {
                    node1 = new TreeNode(oTask.TaskTypeDesc + " (" + oTask.TaskIdentifier + ")");
                    // Five fields: type;serverType;serverID;fileID;taskID.
                    node1.Tag = IM_SolutionExplorerItemTypes.ConfigTask + cTagItemsDelimiter + _server.ServerType + cTagItemsDelimiter + _server.ServerID + cTagItemsDelimiter + oTask.FileID + cTagItemsDelimiter + oTask.TaskID;
                    node1.ImageIndex = cImageIndex_ConfigTask;
                    node1.SelectedImageIndex = cImageIndex_ConfigTask;
                    node.Nodes.Add(node1);
                }
            }
        }

        #region " Find "

        private void toolStripButton_FindItem_Click(object sender, EventArgs e)
        {
            FindSolutionItem();
        }

        /// <summary>
        /// Asks for a term and searches the descendants of the selected node, or of the root when
        /// nothing is selected. If nothing matches, it retries from the root unless the start
        /// node's tag equals the root's tag.
        /// </summary>
        private void FindSolutionItem()
        {
            TreeNode oParentNode = null;
            TreeNode oNodeFound = null;
            string strTerm = "";
            try
            {
                strTerm = ZHelperRoutines.GetUserInput("Enter search text", "Tip: If selected category does not contain a matching item then search will be started from solution root.", "", false);
                // Blank or whitespace input cancels without a message.
                if (strTerm.Trim().Length == 0)
                {
                    return;
                }
                if (tvSolutionItems.SelectedNode == null)
                {
                    // With an empty tree Nodes[0] throws, and the catch shows the exception
                    // message.
                    oParentNode = tvSolutionItems.Nodes[0];
                }
                else
                {
                    // Both branches use the selected node. Starting from a leaf finds nothing, so
                    // the search falls through to the root retry.
                    if (tvSolutionItems.SelectedNode.GetNodeCount(true) > 0)
                    {
                        oParentNode = tvSolutionItems.SelectedNode;
                    }
                    else
                    {
                        oParentNode = tvSolutionItems.SelectedNode;
                    }
                }
                oNodeFound = FindSolutionItem_SearchTextInChildNodes(oParentNode, strTerm);
                if (oNodeFound != null)
                {
                    oNodeFound.EnsureVisible();
                    tvSolutionItems.SelectedNode = oNodeFound;
                }
                else
                {
                    //Start once more from root
                    if(ZHelperRoutines.NullObjToString(oParentNode.Tag) != ZHelperRoutines.NullObjToString(tvSolutionItems.Nodes[0].Tag))
                    {
                        // The root retry is skipped when the start node's tag text equals the
                        // root's tag text, which is true when the root was the start. The
                        // comparison is by tag, not by node.
                        oNodeFound = FindSolutionItem_SearchTextInChildNodes(tvSolutionItems.Nodes[0], strTerm);
                        if (oNodeFound != null)
                        {
                            oNodeFound.EnsureVisible();
                            tvSolutionItems.SelectedNode = oNodeFound;
                        }
                    }
                }
                // Reached both when the first search from the root failed and when the root retry
                // also failed.
                if (oNodeFound == null)
                {
                    MessageBox.Show("No matching item found in the solution.", "Search results...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Depth-first, pre-order search of descendants only; the start node's own text is not
        /// tested. The match is a case-sensitive substring check, and the first hit in child order
        /// wins. Example: searching 'Servers' from the solution root returns the 'Web Servers'
        /// group, its first child.
        /// </summary>
        private TreeNode FindSolutionItem_SearchTextInChildNodes(TreeNode _parentNode, string _searchItemText)
        {
            TreeNode oRetNode = null;
            foreach (TreeNode childNode in _parentNode.Nodes)
            {
                if (childNode.Text.Contains(_searchItemText))
                {
                    oRetNode = childNode;
                    break;
                }
                else
                {
                    // GetNodeCount(true) counts all descendants, so a leaf is not recursed into.
                    if (childNode.GetNodeCount(true) > 0)
                    {
                        oRetNode = FindSolutionItem_SearchTextInChildNodes(childNode, _searchItemText);
                        if(oRetNode != null)
                        {
                            break;
                        }
                    }
                }
            }
            return oRetNode;
        }

        private void tvSolutionItems_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+F on the tree opens the same search as the Find button.
            if (e.Control && e.KeyCode == Keys.F)
            {
                FindSolutionItem();
            }
        }

        #endregion " Find "

        private void Command_DisplayErrors_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Tag holds the details text, or the same 'N Errors' text as the label when the count
            // is zero, as SetErrorWarningsData sets it.
            MessageBox.Show(ZHelperRoutines.NullObjToString(Command_DisplayErrors.Tag), "Error(s)...");
        }

        private void Command_DisplayWarnings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(ZHelperRoutines.NullObjToString(Command_DisplayWarnings.Tag), "Warning(s)...");
        }

        /// <summary>
        /// Builds the clipboard text from the error and warning labels and adds each Tag only when
        /// it differs from its label. Example: 2 errors and 0 warnings give '2 Errors', a blank
        /// line, the error details, a blank line, then '0 Warnings'.
        /// </summary>
        private void Command_CopyExceptionsToClipboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strExceptionDetails = "";
            try
            {
                strExceptionDetails = Command_DisplayErrors.Text;
                if (Command_DisplayErrors.Text != ZHelperRoutines.NullObjToString(Command_DisplayErrors.Tag))
                {
                    strExceptionDetails = strExceptionDetails + "\r\n\r\n" + ZHelperRoutines.NullObjToString(Command_DisplayErrors.Tag);
                }
                strExceptionDetails = strExceptionDetails + "\r\n\r\n" + Command_DisplayWarnings.Text;
                if (Command_DisplayWarnings.Text != ZHelperRoutines.NullObjToString(Command_DisplayWarnings.Tag))
                {
                    strExceptionDetails = strExceptionDetails + "\r\n\r\n" + ZHelperRoutines.NullObjToString(Command_DisplayWarnings.Tag);
                }
                // Clipboard calls can throw when another process holds the clipboard; any failure
                // here is swallowed and no confirmation is shown.
                Clipboard.Clear();
                Clipboard.SetText(strExceptionDetails);
                MessageBox.Show("The exception details have been copied to the Clipboard.", "Copy to Clipboard...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception) { }
        }

        //Take new input
        private void command_addWebServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Raises the same request as the Add Web Server toolbar button.
            OnWorkflowActionRequest(ActionRequestType.takeNewWebServerDetails, null);
        }

        private void command_addAppServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnWorkflowActionRequest(ActionRequestType.takeNewAppServerDetails, null);
        }

        private void command_addDBServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnWorkflowActionRequest(ActionRequestType.takeNewDBServerDetails, null);
        }

        private void toolStripButton_Properties_Click(object sender, EventArgs e)
        {
            ShowPropertiesOfSelectedSolutionItem();
        }

        private void toolStripMenuItem_Properties_Click(object sender, EventArgs e)
        {
            ShowPropertiesOfSelectedSolutionItem();
        }

        private void toolStripButton_RemoveItem_Click(object sender, EventArgs e)
        {
            RemoveSelectedItemFromSolution();
        }

        private void toolStripMenuItem_RemoveItem_Click(object sender, EventArgs e)
        {
            RemoveSelectedItemFromSolution();
        }

        /// <summary>
        /// Resolves the selected node's server ID and raises the delete request that matches its
        /// tag prefix, with the ID under the key 'data'. It then rebuilds the tree from ConfigStore
        /// and asks the host to compile.
        /// </summary>
        private void RemoveSelectedItemFromSolution()
        {
            string strRowId = "";
            string strRowTag = "";
            Hashtable htbl = new Hashtable(1);
            try
            {
                strRowId = GetItemIDOfSelectedSolutionItem();
                // No selection or an empty tag gives an empty ID and stops here.
                if (strRowId.Trim().Length == 0)
                {
                    return;
                }

                strRowTag = ZHelperRoutines.NullObjToString(tvSolutionItems.SelectedNode.Tag);
                htbl.Add("data", strRowId);
                // The prefix check includes ';', so 'WebServerTask;...' does not match
                // 'WebServer;'. A tag that matches none of the three still reaches the rebuild and
                // the compile request.
                if (strRowTag.StartsWith(IM_SolutionExplorerItemTypes.WebServer.ToString() + ";"))
                {
                    OnWorkflowActionRequest(ActionRequestType.deleteWebServer, htbl);
                }
                else if (strRowTag.StartsWith(IM_SolutionExplorerItemTypes.AppServer.ToString() + ";"))
                {
                    OnWorkflowActionRequest(ActionRequestType.deleteAppServer, htbl);
                }
                else if (strRowTag.StartsWith(IM_SolutionExplorerItemTypes.DBServer.ToString() + ";"))
                {
                    OnWorkflowActionRequest(ActionRequestType.deleteDBServer, htbl);
                }
                // Event handlers run synchronously, so anything they changed in ConfigStore shows
                // in the rebuilt tree. Reassigning ConfigStore inside the rebuild also refreshes
                // the toolbar buttons.
                LoadSolutionContents(ConfigStore);

                OnCustomActionRequest(Custom_ActionRequestType.CompileSolution, null);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Server nodes raise a configure request with the server ID. File-structure nodes open the
        /// file manager for the ID taken from the tag. Any other tag does nothing.
        /// </summary>
        private void ShowPropertiesOfSelectedSolutionItem()
        {
            string strRowId = "";
            string strRowTag = "";
            Hashtable htbl = new Hashtable(1);
            try
            {
                strRowId = GetItemIDOfSelectedSolutionItem();
                if (strRowId.Trim().Length == 0)
                {
                    return;
                }

                strRowTag = ZHelperRoutines.NullObjToString(tvSolutionItems.SelectedNode.Tag);
                htbl.Add("data", strRowId);
                if (strRowTag.StartsWith(IM_SolutionExplorerItemTypes.WebServer.ToString() + ";"))
                {
                    OnWorkflowActionRequest(ActionRequestType.configureWebServer, htbl);
                }
                else if (strRowTag.StartsWith(IM_SolutionExplorerItemTypes.AppServer.ToString() + ";"))
                {
                    OnWorkflowActionRequest(ActionRequestType.configureAppServer, htbl);
                }
                else if (strRowTag.StartsWith(IM_SolutionExplorerItemTypes.DBServer.ToString() + ";"))
                {
                    OnWorkflowActionRequest(ActionRequestType.configureDBServer, htbl);
                }
                else if (strRowTag.StartsWith(IM_SolutionExplorerItemTypes.WebServerFSRoot.ToString() + ";") || strRowTag.StartsWith(IM_SolutionExplorerItemTypes.WebServerFolder.ToString() + ";") || strRowTag.StartsWith(IM_SolutionExplorerItemTypes.WebServerFile.ToString() + ";") || strRowTag.StartsWith(IM_SolutionExplorerItemTypes.AppServerFolder.ToString() + ";") || strRowTag.StartsWith(IM_SolutionExplorerItemTypes.AppServerFSRoot.ToString() + ";") || strRowTag.StartsWith(IM_SolutionExplorerItemTypes.AppServerFile.ToString() + ";"))
                {
                    // For folder and file tags strRowId is the server ID; for FSRoot tags it is
                    // the store key used when the node was built.
                    LaunchFileManager(strRowId);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens FileManager modally on the server's FileStructure and rebuilds the tree once the
        /// dialog closes. An unknown ID or a null FileStructure returns without opening anything.
        /// </summary>
        private void LaunchFileManager(string _serverId)
        {
            FileManager frmFileManager = null;
            Server_Abstract oServer = null;
            try
            {
                oServer = ConfigStore.FindServerById(_serverId);
                if (oServer == null)
                {
                    return;
                }
                if(oServer.FileStructure == null)
                {
                    return;
                }
                frmFileManager = new FileManager("", oServer.ServerName.Trim());
                frmFileManager.FileStructure = oServer.FileStructure;
                frmFileManager.ShowDialog(this);
                LoadSolutionContents(ConfigStore);
            }
            catch (Exception) { }
            finally {
                frmFileManager = null;
                oServer = null;
            }
        }

        /// <summary>
        /// Returns the second ';' field of the selected node's tag. Examples: 'WebServer;S1' gives
        /// 'S1', and 'WebServerFile;S1;F2;X3' also gives 'S1'. A tag with no ';', such as the
        /// root's, comes back whole, because IndexOf gives -1 and Substring(0) keeps everything.
        /// </summary>
        private string GetItemIDOfSelectedSolutionItem()
        {
            string strRowId = "";
            string strRowTag = "";
            int intPos = 0;
            try
            {
                if (tvSolutionItems.SelectedNode == null)
                {
                    return "";
                }
                strRowTag = ZHelperRoutines.NullObjToString(tvSolutionItems.SelectedNode.Tag);
                if (strRowTag.Trim().Length == 0)
                {
                    return "";
                }
                intPos = strRowTag.IndexOf(";");
                strRowId = strRowTag.Substring(intPos + 1);
                intPos = strRowId.IndexOf(";");
                if(intPos > 0)
                {
                    strRowId = strRowId.Substring(0, intPos);
                }
                return strRowId;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// AfterSelect fires on every selection change, including the one LoadSolutionContents
        /// makes, so the toolbar and menu options follow the selected node.
        /// </summary>
        private void tvSolutionItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EnableDisableTreeViewMenuOptionOnSelectionChange(e.Node);
        }

        private void EnableDisableTreeViewMenuOptionOnSelectionChange(TreeNode _selectedNode)
        {
            try
            {
                //Check if some item is selected
                toolStripButton_RemoveItem.Enabled = false;
                // All four options are disabled first, so an early return or an exception leaves
                // them off.
                toolStripButton_Properties.Enabled = false;
                toolStripMenuItem_RemoveItem.Enabled = false;
                toolStripMenuItem_Properties.Enabled = false;
                // The IsSelected check ignores a node that is no longer the current selection.
                if (_selectedNode == null || !_selectedNode.IsSelected || ZHelperRoutines.NullObjToString(_selectedNode.Tag).Length == 0)
                {
                    return;
                }
                string strTag = "";
                strTag = ZHelperRoutines.NullObjToString(_selectedNode.Tag);
                // If InitializeMe has not run, this list is null; the foreach throws and the catch
                // leaves the options disabled.
                foreach (string strItem in ItemTypesToEnablePropertyView)
                {
                    if (strTag.StartsWith(strItem + ";"))
                    {
                        toolStripButton_Properties.Enabled = true;
                        toolStripMenuItem_Properties.Enabled = true;
                        break;
                    }
                }
                foreach (string strItem in ItemTypesToEnableRemoveOption)
                {
                    if (strTag.StartsWith(strItem + ";"))
                    {
                        toolStripButton_RemoveItem.Enabled = true;
                        toolStripMenuItem_RemoveItem.Enabled = true;
                        break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds from the current ConfigStore and asks the host to recompile. With no store
        /// loaded, LoadSolutionContents clears the tree, then logs the NullReferenceException it
        /// hits.
        /// </summary>
        private void toolStripMenuItem_RefreshSolutionExplorer_Click(object sender, EventArgs e)
        {
            LoadSolutionContents(ConfigStore);
            OnCustomActionRequest(Custom_ActionRequestType.CompileSolution, null);
        }

        #region " Button Workflow actions "
        private void toolStripButton_AddWebServer_Click(object sender, EventArgs e)
        {
            OnWorkflowActionRequest(ActionRequestType.takeNewWebServerDetails, null);
        }

        private void toolStripButton_AddAppServer_Click(object sender, EventArgs e)
        {
            OnWorkflowActionRequest(ActionRequestType.takeNewAppServerDetails, null);
        }

        private void toolStripButton_AddDBServer_Click(object sender, EventArgs e)
        {
            OnWorkflowActionRequest(ActionRequestType.takeNewDBServerDetails, null);
        }

        private void toolStripButton_ConfigFilesSettings_Click(object sender, EventArgs e)
        {
            OnWorkflowActionRequest(ActionRequestType.updateConfigFilesData, null);
        }

        private void toolStripButton_InstallationChcklist_Click(object sender, EventArgs e)
        {
            OnWorkflowActionRequest(ActionRequestType.configureReleaseCheckList, null);
        }

        private void toolStripButton_BuildSolution_Click(object sender, EventArgs e)
        {
            // Build is the only toolbar button that goes through OnCustomActionRequest; the others
            // use OnWorkflowActionRequest.
            OnCustomActionRequest(Custom_ActionRequestType.BuildSolution, null);

        }
        #endregion " Button Workflow actions "
    }
}
