/*
 * Shows one deployment solution as a tree of servers, file structures, server tasks and
 * configuration-file tasks, with a top toolbar for tree navigation and a bottom toolbar of
 * workflow buttons. LoadSolutionContents clears the tree and rebuilds it from an IMConfigStore.
 * For each web and application server it calls LoadSolutionContents_FileStructure and
 * LoadSolutionContents_ConfigFilesSettings to fill that server's branches. Every node gets a Tag
 * string: a type name from IM_SolutionExplorerItemTypes followed by ids, joined with ";". The
 * refresh methods match on that string to rename nodes after edits, while the find routine
 * searches node text instead. The control acts on the solution only through its two public events:
 * Properties raises LaunchSolutionItemPropertiesView with the selected Tag, and each workflow
 * button raises WorkflowActionRequest. A host therefore needs to subscribe to both events and call
 * LoadSolutionContents before the user works with the tree.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace Meltator { 
    /// <summary>
    /// Holds no solution data of its own. Everything shown comes from the store passed to
    /// LoadSolutionContents, and the only link from a node back to its data is the Tag string. At
    /// designer size (273x477) the top toolStrip is 25 high at (0,0), the tree starts at (0,25),
    /// and the bottom strip is docked with a height of 189.
    /// </summary>
    public class IM_SolutionItemsList : UserControl
    {
        // Constants - Solution Explorer ImageList
        private const int cImageIndex_WBlank = 0;
        /// <summary>
        /// These values index imgList_SolutionExplorer in the order given by SetKeyName in
        /// InitializeComponent (0 blank through 11 server). Reordering the images there changes
        /// every node icon.
        /// </summary>
        private const int cImageIndex_Folder = 1;
        private const int cImageIndex_Computer = 2;
        private const int cImageIndex_File = 3;
        private const int cImageIndex_Solution = 4;
        private const int cImageIndex_Computers = 5;
        /// <summary>
        /// Used for the "File Structure" node under each web and application server. Database
        /// servers never get one.
        /// </summary>
        private const int cImageIndex_FileStructure = 6;
        /// <summary>
        /// Given to system folders, to fixed-name folders, and to folders directly beneath a
        /// fixed-name folder. LoadSolutionContents_FileStructure picks between this and
        /// cImageIndex_Folder.
        /// </summary>
        private const int cImageIndex_SystemFolder = 7;
        private const int cImageIndex_FixedNameFolder = 8;
        private const int cImageIndex_ServerTasksRoot = 9;
        private const int cImageIndex_ServerTask = 10;
        /// <summary>
        /// Config-task roots and items reuse images 9 and 10, the same as server-task roots and
        /// items, so both kinds of node show the same icons.
        /// </summary>
        private const int cImageIndex_ConfigTasksRoot = 9;
        private const int cImageIndex_ConfigTask = 10;
        private const int cImageIndex_DBServer = 11;

        /// <summary>
        /// Joins a type name and ids into node tags, e.g.
        /// "WebServerTask;&lt;serverId&gt;;&lt;taskId&gt;". An id that itself contains ";" cannot
        /// be told apart from the field after it.
        /// </summary>
        private const string cTagItemsDelimiter = ";";

        /// <summary>
        /// Both the image list and the context menu are created with this container, so Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgList_SolutionExplorer;
        private System.Windows.Forms.ToolStripButton toolStripButton_ExpandAll;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_CollapseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Properties;
        /// <summary>
        /// Set as the tree's ContextMenuStrip only near the end of a LoadSolutionContents that
        /// succeeds. Until then a right-click on the tree shows no menu.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_SloutionExplorer;
        private ToolStripMenuItem toolStripMenuItem_expand;
        private ToolStripMenuItem toolStripMenuItem_collapse;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem_properties;
        private ToolStripButton toolStripButton_FindItem;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Each node's Tag is a delimited string built in the load methods. Properties, the refresh
        /// methods and Find all work from this tree.
        /// </summary>
        private TreeView tvSolutionItems;
        /// <summary>
        /// Holds the six workflow buttons. The designer leaves this strip enabled, so unlike the
        /// top toolStrip these buttons can be clicked before any load.
        /// </summary>
        private ToolStrip toolStrip_SolutionOptions;
        private ToolStripButton toolStripButton_addTargetServer;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton_resolveInstalationPath;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton_verifyServerTasks;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButton_configSettings;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolStripButton_verifyReleaseChecklist;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton toolStripButton_startDeployment;

        #region LaunchSolutionItemPropertiesViewDelegate event
        // Declare the delegate type:
        public delegate void LaunchSolutionItemPropertiesViewDelegate(object tagValue, Hashtable _data);
        /// <summary>
        /// The handler receives the selected node's Tag as an object holding a ";"-joined string,
        /// such as "WebServer;&lt;ServerID&gt;". It must split that string itself to learn which
        /// item was chosen.
        /// </summary>
        public event LaunchSolutionItemPropertiesViewDelegate LaunchSolutionItemPropertiesView;
        #endregion
        #region WorkflowActionRequestDelegate event
        // Declare the delegate type:
        public delegate void WorkflowActionRequestDelegate(IM_WorkflowActionRequestTypes _action, Hashtable _data);
        /// <summary>
        /// Carries one IM_WorkflowActionRequestTypes value and always null data. The host decides
        /// what each action does.
        /// </summary>
        public event WorkflowActionRequestDelegate WorkflowActionRequest;
        #endregion

        // Constructor
        public IM_SolutionItemsList()
        {
            // Only builds the controls. The tree stays empty and the top toolbar stays disabled
            // until LoadSolutionContents runs.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the components container, which holds the image list and context menu, and then
        /// the base control, which disposes the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires every control. The handlers attached here are the only entry points
        /// from the UI: Click on each button and menu item, KeyUp on the tree, and Load on the
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IM_SolutionItemsList));
            this.imgList_SolutionExplorer = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip_SloutionExplorer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tvSolutionItems = new System.Windows.Forms.TreeView();
            this.toolStrip_SolutionOptions = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_addTargetServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_resolveInstalationPath = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_verifyServerTasks = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_configSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_verifyReleaseChecklist = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_startDeployment = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_FindItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Properties = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItem_expand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_collapse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_SloutionExplorer.SuspendLayout();
            this.toolStrip_SolutionOptions.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList_SolutionExplorer
            // 
            this.imgList_SolutionExplorer.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_SolutionExplorer.ImageStream")));
            this.imgList_SolutionExplorer.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList_SolutionExplorer.Images.SetKeyName(0, "Wblank.bmp");
            this.imgList_SolutionExplorer.Images.SetKeyName(1, "folder.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(2, "computer.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(3, "doc_shred.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(4, "application_home.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(5, "chart_organisation.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(6, "drawer.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(7, "folder.gif");
            this.imgList_SolutionExplorer.Images.SetKeyName(8, "folderf.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(9, "hammer_screwdriver.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(10, "hammer.png");
            this.imgList_SolutionExplorer.Images.SetKeyName(11, "server.png");
            // 
            // contextMenuStrip_SloutionExplorer
            // 
            this.contextMenuStrip_SloutionExplorer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_expand,
            this.toolStripMenuItem_collapse,
            this.toolStripSeparator2,
            this.toolStripMenuItem_properties});
            this.contextMenuStrip_SloutionExplorer.Name = "contextMenuStrip_SloutionExplorer";
            this.contextMenuStrip_SloutionExplorer.Size = new System.Drawing.Size(135, 76);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(131, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // tvSolutionItems
            // 
            this.tvSolutionItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvSolutionItems.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.tvSolutionItems.HideSelection = false;
            this.tvSolutionItems.ImageIndex = 0;
            this.tvSolutionItems.ImageList = this.imgList_SolutionExplorer;
            this.tvSolutionItems.LineColor = System.Drawing.Color.Blue;
            this.tvSolutionItems.Location = new System.Drawing.Point(0, 25);
            this.tvSolutionItems.Name = "tvSolutionItems";
            this.tvSolutionItems.SelectedImageIndex = 0;
            this.tvSolutionItems.ShowNodeToolTips = true;
            this.tvSolutionItems.Size = new System.Drawing.Size(240, 259);
            this.tvSolutionItems.TabIndex = 2;
            this.tvSolutionItems.KeyUp += new KeyEventHandler(tvSolutionItems_KeyUp);
            // 
            // toolStrip_SolutionOptions
            // 
            this.toolStrip_SolutionOptions.AllowItemReorder = true;
            this.toolStrip_SolutionOptions.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip_SolutionOptions.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip_SolutionOptions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_SolutionOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_SolutionOptions.Font = new System.Drawing.Font("Calibri", 8.75F);
            this.toolStrip_SolutionOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_SolutionOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_addTargetServer,
            this.toolStripSeparator10,
            this.toolStripButton_resolveInstalationPath,
            this.toolStripSeparator7,
            this.toolStripButton_verifyServerTasks,
            this.toolStripSeparator9,
            this.toolStripButton_configSettings,
            this.toolStripSeparator11,
            this.toolStripButton_verifyReleaseChecklist,
            this.toolStripSeparator12,
            this.toolStripButton_startDeployment});
            this.toolStrip_SolutionOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip_SolutionOptions.Location = new System.Drawing.Point(0, 288);
            this.toolStrip_SolutionOptions.Margin = new System.Windows.Forms.Padding(1000, 0, 0, 0);
            this.toolStrip_SolutionOptions.Name = "toolStrip_SolutionOptions";
            this.toolStrip_SolutionOptions.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip_SolutionOptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip_SolutionOptions.Size = new System.Drawing.Size(273, 189);
            this.toolStrip_SolutionOptions.TabIndex = 21;
            // 
            // toolStripButton_addTargetServer
            // 
            this.toolStripButton_addTargetServer.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_addTargetServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButton_addTargetServer.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_addTargetServer.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_addTargetServer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_addTargetServer.Image")));
            this.toolStripButton_addTargetServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_addTargetServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_addTargetServer.Name = "toolStripButton_addTargetServer";
            this.toolStripButton_addTargetServer.Size = new System.Drawing.Size(266, 20);
            this.toolStripButton_addTargetServer.Text = "Set Target Environment";
            this.toolStripButton_addTargetServer.ToolTipText = "Define target environment settings";
            this.toolStripButton_addTargetServer.Click += new System.EventHandler(this.toolStripButton_addTargetServer_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator10.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(266, 6);
            // 
            // toolStripButton_resolveInstalationPath
            // 
            this.toolStripButton_resolveInstalationPath.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_resolveInstalationPath.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_resolveInstalationPath.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_resolveInstalationPath.Image = global::Meltator.Properties.Resources.application_link;
            this.toolStripButton_resolveInstalationPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_resolveInstalationPath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_resolveInstalationPath.Name = "toolStripButton_resolveInstalationPath";
            this.toolStripButton_resolveInstalationPath.Size = new System.Drawing.Size(266, 20);
            this.toolStripButton_resolveInstalationPath.Text = "File Structure Configuration";
            this.toolStripButton_resolveInstalationPath.ToolTipText = "Resolve folder locations and verify custom file actions";
            this.toolStripButton_resolveInstalationPath.Click += new System.EventHandler(this.toolStripButton_resolveInstalationPath_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator7.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(266, 6);
            // 
            // toolStripButton_verifyServerTasks
            // 
            this.toolStripButton_verifyServerTasks.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_verifyServerTasks.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_verifyServerTasks.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_verifyServerTasks.Image = global::Meltator.Properties.Resources.anchor;
            this.toolStripButton_verifyServerTasks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_verifyServerTasks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_verifyServerTasks.Name = "toolStripButton_verifyServerTasks";
            this.toolStripButton_verifyServerTasks.Size = new System.Drawing.Size(266, 20);
            this.toolStripButton_verifyServerTasks.Text = "Verify Server Tasks";
            this.toolStripButton_verifyServerTasks.ToolTipText = "Verify Server Tasks settings";
            this.toolStripButton_verifyServerTasks.Click += new System.EventHandler(this.toolStripButton_verifyServerTasks_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator9.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(266, 6);
            // 
            // toolStripButton_configSettings
            // 
            this.toolStripButton_configSettings.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_configSettings.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_configSettings.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_configSettings.Image = global::Meltator.Properties.Resources.hammer_screwdriver;
            this.toolStripButton_configSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_configSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_configSettings.Name = "toolStripButton_configSettings";
            this.toolStripButton_configSettings.Size = new System.Drawing.Size(266, 20);
            this.toolStripButton_configSettings.Text = "Configuration Files Settings";
            this.toolStripButton_configSettings.ToolTipText = "Verify Configuration files settings";
            this.toolStripButton_configSettings.Click += new System.EventHandler(this.toolStripButton_configSettings_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator11.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(266, 6);
            // 
            // toolStripButton_verifyReleaseChecklist
            // 
            this.toolStripButton_verifyReleaseChecklist.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_verifyReleaseChecklist.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_verifyReleaseChecklist.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_verifyReleaseChecklist.Image = global::Meltator.Properties.Resources.ruler_crop;
            this.toolStripButton_verifyReleaseChecklist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_verifyReleaseChecklist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_verifyReleaseChecklist.Name = "toolStripButton_verifyReleaseChecklist";
            this.toolStripButton_verifyReleaseChecklist.Size = new System.Drawing.Size(266, 20);
            this.toolStripButton_verifyReleaseChecklist.Text = "Installation Checklist";
            this.toolStripButton_verifyReleaseChecklist.ToolTipText = "Verify Pre-installation checklist items";
            this.toolStripButton_verifyReleaseChecklist.Click += new System.EventHandler(this.toolStripButton_verifyReleaseChecklist_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator12.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(266, 6);
            // 
            // toolStripButton_startDeployment
            // 
            this.toolStripButton_startDeployment.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_startDeployment.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_startDeployment.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_startDeployment.Image = global::Meltator.Properties.Resources.color_swatch_2;
            this.toolStripButton_startDeployment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_startDeployment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_startDeployment.Name = "toolStripButton_startDeployment";
            this.toolStripButton_startDeployment.Size = new System.Drawing.Size(266, 20);
            this.toolStripButton_startDeployment.Text = "Installation Dashboard";
            this.toolStripButton_startDeployment.ToolTipText = "Open Installation Dashboard";
            this.toolStripButton_startDeployment.Click += new System.EventHandler(this.toolStripButton_startDeployment_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.AllowItemReorder = true;
            this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip.Enabled = false;
            this.toolStrip.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ExpandAll,
            this.toolStripButton_CollapseAll,
            this.toolStripSeparator3,
            this.toolStripButton_FindItem,
            this.toolStripSeparator1,
            this.toolStripButton_Properties});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Margin = new System.Windows.Forms.Padding(1000, 0, 0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip.Size = new System.Drawing.Size(273, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // toolStripButton_ExpandAll
            // 
            this.toolStripButton_ExpandAll.AutoSize = false;
            this.toolStripButton_ExpandAll.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_ExpandAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButton_ExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ExpandAll.Font = new System.Drawing.Font("Arial Black", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))));
            this.toolStripButton_ExpandAll.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButton_ExpandAll.Image = global::Meltator.Properties.Resources.plus_blue;
            this.toolStripButton_ExpandAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_ExpandAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_ExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ExpandAll.Name = "toolStripButton_ExpandAll";
            this.toolStripButton_ExpandAll.Size = new System.Drawing.Size(20, 20);
            this.toolStripButton_ExpandAll.Text = "+";
            this.toolStripButton_ExpandAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButton_ExpandAll.ToolTipText = "Expand All";
            this.toolStripButton_ExpandAll.Click += new System.EventHandler(this.toolStripButton_ExpandAll_Click);
            // 
            // toolStripButton_CollapseAll
            // 
            this.toolStripButton_CollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_CollapseAll.Image = global::Meltator.Properties.Resources.minus_blue;
            this.toolStripButton_CollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CollapseAll.Name = "toolStripButton_CollapseAll";
            this.toolStripButton_CollapseAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_CollapseAll.Text = "Collapse";
            this.toolStripButton_CollapseAll.ToolTipText = "Collapse All";
            this.toolStripButton_CollapseAll.Click += new System.EventHandler(this.toolStripButton_CollapseAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator3.Visible = false;
            // 
            // toolStripButton_FindItem
            // 
            this.toolStripButton_FindItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_FindItem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_FindItem.Image")));
            this.toolStripButton_FindItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_FindItem.Name = "toolStripButton_FindItem";
            this.toolStripButton_FindItem.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_FindItem.Text = "Find";
            this.toolStripButton_FindItem.ToolTipText = "Find Solution Item";
            this.toolStripButton_FindItem.Click += new System.EventHandler(this.toolStripButton_FindItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripButton_Properties
            // 
            this.toolStripButton_Properties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Properties.Image = global::Meltator.Properties.Resources.properties_blue;
            this.toolStripButton_Properties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Properties.Name = "toolStripButton_Properties";
            this.toolStripButton_Properties.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Properties.ToolTipText = "Properties";
            this.toolStripButton_Properties.Click += new System.EventHandler(this.toolStripButton_Properties_Click);
            // 
            // toolStripMenuItem_expand
            // 
            this.toolStripMenuItem_expand.Image = global::Meltator.Properties.Resources.plus_blue;
            this.toolStripMenuItem_expand.Name = "toolStripMenuItem_expand";
            this.toolStripMenuItem_expand.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItem_expand.Text = "Expand";
            this.toolStripMenuItem_expand.Click += new System.EventHandler(this.toolStripMenuItem_expand_Click);
            // 
            // toolStripMenuItem_collapse
            // 
            this.toolStripMenuItem_collapse.Image = global::Meltator.Properties.Resources.minus_blue;
            this.toolStripMenuItem_collapse.Name = "toolStripMenuItem_collapse";
            this.toolStripMenuItem_collapse.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItem_collapse.Text = "Collapse";
            this.toolStripMenuItem_collapse.Click += new System.EventHandler(this.toolStripMenuItem_collapse_Click);
            // 
            // toolStripMenuItem_properties
            // 
            this.toolStripMenuItem_properties.Image = global::Meltator.Properties.Resources.properties_blue;
            this.toolStripMenuItem_properties.Name = "toolStripMenuItem_properties";
            this.toolStripMenuItem_properties.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItem_properties.Text = "Properties";
            this.toolStripMenuItem_properties.Click += new System.EventHandler(this.toolStripMenuItem_properties_Click);
            // 
            // IM_SolutionItemsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.toolStrip_SolutionOptions);
            this.Controls.Add(this.tvSolutionItems);
            this.Controls.Add(this.toolStrip);
            this.Name = "IM_SolutionItemsList";
            this.Size = new System.Drawing.Size(273, 477);
            this.Load += new System.EventHandler(this.IM_SolutionItemsList_Load);
            this.contextMenuStrip_SloutionExplorer.ResumeLayout(false);
            this.toolStrip_SolutionOptions.ResumeLayout(false);
            this.toolStrip_SolutionOptions.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Hands the selected node's Tag string (e.g. "AppServer;&lt;id&gt;") to the listener with
        /// null data. Does nothing when no node is selected.
        /// </summary>
        private void OnPropertiesViewRequest()
        {
            if (tvSolutionItems.SelectedNode != null)
            {
                // Raised with no handler check, so LaunchSolutionItemPropertiesView must have a
                // subscriber before Properties is used from the toolbar or the context menu.
                LaunchSolutionItemPropertiesView(tvSolutionItems.SelectedNode.Tag, null);
            }
            
        }

        /// <summary>
        /// The context-menu item and the toolbar button share this one path, so both pass the same
        /// Tag.
        /// </summary>
        private void toolStripMenuItem_properties_Click(object sender, EventArgs e)
        {
            OnPropertiesViewRequest();
        }

        private void toolStripButton_Properties_Click(object sender, EventArgs e)
        {
            OnPropertiesViewRequest();
        }

        /// <summary>
        /// Opens every node in the whole tree. The context-menu Expand opens only the selected
        /// node's subtree.
        /// </summary>
        private void toolStripButton_ExpandAll_Click(object sender, EventArgs e)
        {
            tvSolutionItems.ExpandAll();
        }

        /// <summary>
        /// Closes every node in the whole tree, regardless of the selection.
        /// </summary>
        private void toolStripButton_CollapseAll_Click(object sender, EventArgs e)
        {
            tvSolutionItems.CollapseAll();
        }

        /// <summary>
        /// ExpandAll on the node opens the selected node and all of its descendants, not only one
        /// level.
        /// </summary>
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

        /// <summary>
        /// Fits the control to its parent once, when it first loads. Nothing in this control
        /// handles later resizes, so a host has to call ReSizeUIControls again when the parent
        /// changes size.
        /// </summary>
        private void IM_SolutionItemsList_Load(object sender, EventArgs e)
        {
            this.ReSizeUIControls();
        }

        /// <summary>
        /// Fits the control 2 pixels inside its parent and the tree into the space between the two
        /// toolbars. With the designer heights, a 300x500 parent gives a 298x498 control and a tree
        /// 295 wide and 498 - 25 - 189 - 4 = 280 high. Without a parent the exception is swallowed
        /// and nothing is resized.
        /// </summary>
        public void ReSizeUIControls()
        {
            try
            {
                this.Width = this.Parent.Width - 2;
                this.Height = this.Parent.Height - 2;
                // Only the tree's size is changed. Its Location stays at (0,25), just under the
                // 25-high top toolbar, so the height below subtracts both toolbars.
                this.tvSolutionItems.Width = this.Width - 3;
                this.tvSolutionItems.Height = this.Height - this.toolStrip.Height - this.toolStrip_SolutionOptions.Height - 4;
            }
            catch (Exception) { }
        }     
        
        /// <summary>
        /// Rebuilds the whole tree: the solution root, then Web, Application and Database Servers
        /// in that order. Any exception is logged and swallowed. The tree then keeps whatever nodes
        /// were added so far, and the toolbars keep their prior state. The designer starts the top
        /// toolStrip disabled, so it stays disabled until a load completes.
        /// </summary>
        [System.ComponentModel.Description("Load Tree view and other UI controls to display Solution items")]
        public void LoadSolutionContents(IMConfigStore _configStore)
        {
            // These locals are reused for all three server categories, so one catch block covers
            // the whole build.
            TreeNode solutionRootNode = null;
            TreeNode webServersNode = null;
            TreeNode wsNodeRoot = null;
            TreeNode wsNodeItem = null;
            TreeNode wsNodeHighLightItem = null;
            TreeNode serverNode = null;
            Server_Abstract _tempServer = null;
            ServerTask_Abstract _tempTask = null;
            WebServer _tWebServer = null;
            AppServer _tAppServer = null;
            DBServer _tDBServer = null;

            
            try
            {
                // Clearing first makes a reload replace the previous solution rather than add a
                // second root.
                tvSolutionItems.Nodes.Clear();

                // The root text is the name and version joined by one space, for example "Portal
                // 2.1".
                solutionRootNode = new TreeNode(_configStore.SolutionName + " " + _configStore.SolutionVersion);
                // The root tag is the bare type name with no id. FindSolutionItem compares tags
                // against it to tell whether a search started at the root.
                solutionRootNode.Tag = IM_SolutionExplorerItemTypes.SolutionRoot.ToString();
                solutionRootNode.ImageIndex = cImageIndex_Solution;
                solutionRootNode.SelectedImageIndex = cImageIndex_Solution;

                // Added to the tree before any children, so Nodes[0] is always this root after a
                // load. The refresh and find methods rely on that.
                tvSolutionItems.Nodes.Add(solutionRootNode);

                // Web Servers
                webServersNode = new TreeNode("Web Servers");
                webServersNode.Tag = IM_SolutionExplorerItemTypes.WebServersRoot.ToString();
                webServersNode.ImageIndex = cImageIndex_Computers;
                webServersNode.SelectedImageIndex = cImageIndex_Computers;
                solutionRootNode.Nodes.Add(webServersNode);
                // At this point only Web Servers exists under the root, so this opens the root and
                // that one category. The other categories are expanded one by one below.
                solutionRootNode.ExpandAll();
                // Server nodes appear in the order innerList yields its keys. The loop itself does
                // no sorting.
                foreach (string _nodeName in _configStore.WebServers.innerList.Keys)
                {
                    _tempServer = (Server_Abstract)_configStore.WebServers.innerList[_nodeName];
                    serverNode = new TreeNode(_tempServer.ServerName);
                    // Server tags have two fields, for example "WebServer;<ServerID>". This is the
                    // form the Properties event passes on when a server is selected.
                    serverNode.Tag = IM_SolutionExplorerItemTypes.WebServer.ToString() + cTagItemsDelimiter + _tempServer.ServerID;
                    serverNode.ImageIndex = cImageIndex_Computer;
                    serverNode.SelectedImageIndex = cImageIndex_Computer;

                    webServersNode.Nodes.Add(serverNode);
                    // The File Structure node is added only when the server has folders. Server
                    // Tasks is always added, even when the server has no tasks.
                    if (_tempServer.FileStructure.Folders.Count > 0)
                    {
                        wsNodeRoot = new TreeNode("File Structure");
                        wsNodeRoot.Tag = IM_SolutionExplorerItemTypes.WebServerFSRoot.ToString();
                        wsNodeRoot.ImageIndex = cImageIndex_FileStructure;
                        wsNodeRoot.SelectedImageIndex = cImageIndex_FileStructure;

                        serverNode.Nodes.Add(wsNodeRoot);
                        // An empty subFolderId makes the helper emit the top-level folders.
                        // Passing false means there is no fixed-name folder above them.
                        this.LoadSolutionContents_FileStructure(_tempServer, wsNodeRoot,
                                    IM_SolutionExplorerItemTypes.WebServerFolder.ToString(),
                                    IM_SolutionExplorerItemTypes.WebServerFile.ToString(), "", false);
                    }

                    // Server Tasks
                    wsNodeRoot = new TreeNode("Server Tasks");
                    // This tag carries the server id, for example "WebServerTaskRoot;<ServerID>".
                    // The File Structure root tag above has no id.
                    wsNodeRoot.Tag = IM_SolutionExplorerItemTypes.WebServerTaskRoot.ToString() + cTagItemsDelimiter + _tempServer.ServerID;
                    wsNodeRoot.ImageIndex = cImageIndex_ServerTasksRoot;
                    wsNodeRoot.SelectedImageIndex = cImageIndex_ServerTasksRoot;

                    serverNode.Nodes.Add(wsNodeRoot);

                    // Every entry in WebServers must be a WebServer. Any other type throws here,
                    // and the load ends in the catch below.
                    _tWebServer = (WebServer)_tempServer;
                    foreach (string _taskitemId in _tWebServer.Tasks.innerList.Keys)
                    {
                        _tempTask = (ServerTask_Abstract)_tWebServer.Tasks.innerList[_taskitemId];
                        // Node text is the task's display prefix followed by its description in
                        // parentheses, for example "Copy (stop service)". Find searches this text.
                        wsNodeItem = new TreeNode(_tempTask.TaskTypePrefixForUIDisplay +
                                    " (" + _tempTask.TaskDescription + ")");
                        // Task tags carry type, server id and task id.
                        // RefreshContentsOnChange_ServerTask matches on the task id inside this
                        // string.
                        wsNodeItem.Tag = IM_SolutionExplorerItemTypes.WebServerTask.ToString() + cTagItemsDelimiter +
                                        _tempServer.ServerID + cTagItemsDelimiter +_tempTask.TaskID;
                        wsNodeItem.ImageIndex = cImageIndex_ServerTask;
                        wsNodeItem.SelectedImageIndex = cImageIndex_ServerTask;
                        wsNodeRoot.Nodes.Add(wsNodeItem);
                    }
                    _tWebServer = null;
                    _tempTask = null;
                    // Server Tasks

                    this.LoadSolutionContents_ConfigFilesSettings(_tempServer, serverNode);
                }
                // Opens only the Web Servers category. The new server nodes under it start
                // collapsed.
                webServersNode.Expand();
                // Web Servers


                // Application Servers
                webServersNode = new TreeNode("Application Servers");
                // The same variable now holds the Application Servers category node.
                webServersNode.Tag = IM_SolutionExplorerItemTypes.AppServersRoot.ToString();
                webServersNode.ImageIndex = cImageIndex_Computers;
                webServersNode.SelectedImageIndex = cImageIndex_Computers;
                solutionRootNode.Nodes.Add(webServersNode);


                // Application servers get the same three branches as web servers. Only the tag
                // type names differ: AppServerFSRoot, AppServerTaskRoot, AppServerTask,
                // AppServerFolder and AppServerFile.
                foreach (string _nodeName in _configStore.AppServers.innerList.Keys)
                {
                    _tempServer = (Server_Abstract)_configStore.AppServers.innerList[_nodeName];
                    serverNode = new TreeNode(_tempServer.ServerName);
                    serverNode.Tag = IM_SolutionExplorerItemTypes.AppServer.ToString() + cTagItemsDelimiter + _tempServer.ServerID;
                    serverNode.ImageIndex = cImageIndex_Computer;
                    serverNode.SelectedImageIndex = cImageIndex_Computer;

                    webServersNode.Nodes.Add(serverNode);
                    if (_tempServer.FileStructure.Folders.Count > 0)
                    {
                        wsNodeRoot = new TreeNode("File Structure");
                        wsNodeRoot.Tag = IM_SolutionExplorerItemTypes.AppServerFSRoot.ToString();
                        wsNodeRoot.ImageIndex = cImageIndex_FileStructure;
                        wsNodeRoot.SelectedImageIndex = cImageIndex_FileStructure;

                        serverNode.Nodes.Add(wsNodeRoot);
                        this.LoadSolutionContents_FileStructure(_tempServer, wsNodeRoot,
                                    IM_SolutionExplorerItemTypes.AppServerFolder.ToString(),
                                    IM_SolutionExplorerItemTypes.AppServerFile.ToString(),
                                    "", false);
                    }

                    // Server Tasks
                    wsNodeRoot = new TreeNode("Server Tasks");
                    wsNodeRoot.Tag = IM_SolutionExplorerItemTypes.AppServerTaskRoot.ToString() + cTagItemsDelimiter + _tempServer.ServerID;
                    wsNodeRoot.ImageIndex = cImageIndex_ServerTasksRoot;
                    wsNodeRoot.SelectedImageIndex = cImageIndex_ServerTasksRoot;

                    serverNode.Nodes.Add(wsNodeRoot);

                    // As in the web case, an entry in AppServers that is not an AppServer throws
                    // on this cast, and the load ends in the catch below.
                    _tAppServer = (AppServer)_tempServer;
                    foreach (string _taskitemId in _tAppServer.Tasks.innerList.Keys)
                    {
                        _tempTask = (ServerTask_Abstract)_tAppServer.Tasks.innerList[_taskitemId];
                        wsNodeItem = new TreeNode(_tempTask.TaskTypePrefixForUIDisplay +
                                       " (" + _tempTask.TaskDescription + ")");
                        wsNodeItem.Tag = IM_SolutionExplorerItemTypes.AppServerTask.ToString() + cTagItemsDelimiter +
                                        _tempServer.ServerID + cTagItemsDelimiter + _tempTask.TaskID;
                        wsNodeItem.ImageIndex = cImageIndex_ServerTask;
                        wsNodeItem.SelectedImageIndex = cImageIndex_ServerTask;
                        wsNodeRoot.Nodes.Add(wsNodeItem);
                    }
                    _tAppServer = null;
                    _tempTask = null;
                    // Server Tasks


                    this.LoadSolutionContents_ConfigFilesSettings(_tempServer, serverNode);

                }
                webServersNode.Expand();
                // Application Servers

                // Database Servers
                webServersNode = new TreeNode("Database Servers");
                webServersNode.Tag = IM_SolutionExplorerItemTypes.DBServersRoot.ToString();
                webServersNode.ImageIndex = cImageIndex_Computers;
                webServersNode.SelectedImageIndex = cImageIndex_Computers;
                solutionRootNode.Nodes.Add(webServersNode);

                // Database servers get only a Server Tasks node, with no File Structure or
                // Configurations Tasks node, and show the server image (11).
                foreach (string _nodeName in _configStore.DBServers.innerList.Keys)
                {
                    // The node keeps the server name as its text but gets its own image (11),
                    // while web and application servers use image 2.
                    _tempServer = (Server_Abstract)_configStore.DBServers.innerList[_nodeName];
                    serverNode = new TreeNode(_tempServer.ServerName);
                    serverNode.Tag = IM_SolutionExplorerItemTypes.DBServer.ToString() + cTagItemsDelimiter + _tempServer.ServerID;
                    serverNode.ImageIndex = cImageIndex_DBServer;
                    serverNode.SelectedImageIndex = cImageIndex_DBServer;

                    webServersNode.Nodes.Add(serverNode);

                    // Server Tasks
                    wsNodeRoot = new TreeNode("Server Tasks");
                    wsNodeRoot.Tag = IM_SolutionExplorerItemTypes.DBServerTaskRoot.ToString() + cTagItemsDelimiter + _tempServer.ServerID;
                    wsNodeRoot.ImageIndex = cImageIndex_ServerTasksRoot;
                    wsNodeRoot.SelectedImageIndex = cImageIndex_ServerTasksRoot;

                    serverNode.Nodes.Add(wsNodeRoot);

                    // An entry in DBServers that is not a DBServer throws here and stops the load
                    // at this server.
                    _tDBServer = (DBServer)_tempServer;
                    foreach (string _taskitemId in _tDBServer.Tasks.innerList.Keys)
                    {
                        _tempTask = (ServerTask_Abstract)_tDBServer.Tasks.innerList[_taskitemId];
                        wsNodeItem = new TreeNode(_tempTask.TaskTypePrefixForUIDisplay +
                                     " (" + _tempTask.TaskDescription + ")");
                        wsNodeItem.Tag = IM_SolutionExplorerItemTypes.DBServerTask.ToString() + cTagItemsDelimiter +
                                        _tempServer.ServerID + cTagItemsDelimiter +_tempTask.TaskID; 
                        ;
                        wsNodeItem.ImageIndex = cImageIndex_ServerTask;
                        wsNodeItem.SelectedImageIndex = cImageIndex_ServerTask;
                        wsNodeRoot.Nodes.Add(wsNodeItem);
                    }
                    _tDBServer = null;
                    _tempTask = null;
                    // Server Tasks
                }
                webServersNode.Expand();
                // Database Servers

                // Assign context menu
                tvSolutionItems.ContextMenuStrip = contextMenuStrip_SloutionExplorer;
                // Reached only after every category was built without an exception.
                this.toolStrip.Enabled = true;
                // These six lines run only after all three categories are built. A load that fails
                // part way leaves these buttons as they were before.
                this.toolStripButton_addTargetServer.Enabled = true;
                this.toolStripButton_configSettings.Enabled = true;
                this.toolStripButton_resolveInstalationPath.Enabled = true;
                this.toolStripButton_startDeployment.Enabled = true;
                this.toolStripButton_verifyReleaseChecklist.Enabled = true;
                this.toolStripButton_verifyServerTasks.Enabled = true;

                // Selecting the root gives Find and Properties a starting node right after a load.
                tvSolutionItems.SelectedNode = tvSolutionItems.Nodes[0];


            }
            catch (Exception ex)
            {
                // The entry is logged under the control's Name plus ".LoadSolutionContents". No
                // message box is shown, so a failed load is seen only as a partial or empty tree.
                ZHelperRoutines.LogError(this.Name + ".LoadSolutionContents", ex);
            }
        }

        /// <summary>
        /// Adds one server's folders and files under rootNode and recurses into subfolders. Folder
        /// tags use _folderItemType and file tags use _fileItemType, for example
        /// "WebServerFolder;&lt;folderId&gt;" and "WebServerFile;&lt;fileId&gt;".
        /// _isParentFolderFixedName changes only the folder icon.
        /// </summary>
        private void LoadSolutionContents_FileStructure(Server_Abstract _server, TreeNode rootNode, string _folderItemType,
                        string _fileItemType, string subFolderId, bool _isParentFolderFixedName)
        {

            TreeNode subNode = null;
            TreeNode fileNode  = null;
            ZPFolder _tempF = null;
            ZPFile _tempFile = null;
            ArrayList _subFoldersIds = null;

            // Each call walks the whole folder list. With subFolderId empty it emits the top-level
            // entries: folders without a parent, plus system folders even when they have one. With
            // subFolderId set it emits only that one folder, so every nested level rescans the
            // full list to find a single id.
            foreach (string _itemId in _server.FileStructure.Folders.innerList.Keys)
            {
                _tempF = (ZPFolder)_server.FileStructure.Folders.innerList[_itemId];

                // In a nested call, every folder except the requested one is skipped, so each
                // recursive call adds at most one folder node.
                if (subFolderId.Trim().Length > 0 && _tempF.ID != subFolderId)
                {
                    continue;
                }

                // In a top-level call, a folder with a non-blank ParentId is skipped unless it is
                // a system folder. A blank or whitespace ParentId counts as no parent.
                if (_tempF.ParentId.Trim().Length > 0 && subFolderId.Trim().Length == 0 && !_tempF.IsSystemFolder)
                {
                    continue;
                }

           
                // Add parent node - folder
                if (_tempF.Path.Trim().Length > 0)
                {
                    // For example, Name "bin" with Path "D:\App\bin" gives "bin [D:\App\bin]". An
                    // empty or whitespace Path shows only the name.
                    subNode = new TreeNode(_tempF.Name + " [" + _tempF.Path + "]");
                }
                else 
                {
                    subNode = new TreeNode(_tempF.Name);
                }
                // Folder and file tags hold only the item id, not the server id.
                subNode.Tag = _folderItemType + cTagItemsDelimiter + _tempF.ID;
                // assign specific image for folder
                if (_tempF.IsSystemFolder || _tempF.IsFixedNameFolder || _isParentFolderFixedName)
                {
                    subNode.ImageIndex = cImageIndex_SystemFolder;
                    subNode.SelectedImageIndex = cImageIndex_SystemFolder;
                }
                else
                {
                    subNode.ImageIndex = cImageIndex_Folder;
                    subNode.SelectedImageIndex = cImageIndex_Folder;
                }

                // Each id returned by SubFoldersId becomes one recursive call below, with this
                // folder's node as the new parent.
                _subFoldersIds = _server.FileStructure.SubFoldersId(_tempF.ID);
           
                // A non-system folder is always shown. A system folder is shown only when it has
                // subfolders or files, so an empty system folder is left out of the tree.
                if (_subFoldersIds.Count > 0 || _tempF.Files.Count > 0 || !_tempF.IsSystemFolder)
                {
                    // The flag passed down is this folder's own IsFixedNameFolder, not the value
                    // it inherited. The system-folder icon therefore reaches only one level below
                    // a fixed-name folder.
                    foreach (string subFolderIdItem in _subFoldersIds)
                    {
                        // Add sub folders
                        LoadSolutionContents_FileStructure(_server, subNode, _folderItemType, _fileItemType, subFolderIdItem, _tempF.IsFixedNameFolder);
                    }

                    // Files are added after the recursive subfolder calls, so inside a folder node
                    // the subfolders come before its files.
                    foreach (string _fileItemId in _tempF.Files.innerList.Keys)
                    {
                        _tempFile = (ZPFile)_tempF.Files.innerList[_fileItemId];
                        fileNode = new TreeNode(_tempFile.Name);
                        fileNode.Tag = _fileItemType + cTagItemsDelimiter + _tempFile.ID;
                        fileNode.ImageIndex = cImageIndex_File;
                        fileNode.SelectedImageIndex = cImageIndex_File;

                        subNode.Nodes.Add(fileNode);
                    }

                    // Add the folder with its contents to the parent node
                    rootNode.Nodes.Add(subNode);
                }
            }
          
            _tempF = null;
            subNode = null;
            _tempFile = null;
            fileNode = null;


        }

        /// <summary>
        /// The Configurations Tasks root is always added, even when the server has no config
        /// settings. A task is listed only when SearchFilebyID finds its FileID in this server's
        /// file structure; other tasks are left out. Item tags carry five fields:
        /// "ConfigTask;&lt;ServerType&gt;;&lt;ServerID&gt;;&lt;FileID&gt;;&lt;TaskID&gt;".
        /// </summary>
        private void LoadSolutionContents_ConfigFilesSettings(Server_Abstract _server, TreeNode serverNode)
        {
            TreeNode subNode = null, fileSettingsNode = null;
            ConfigFileTask_Abstract _tempConfig = null;
            ZPFile _tempConfigFile = null;

            subNode = new TreeNode("Configurations Tasks");
            // The enum is concatenated without an explicit ToString. String concatenation still
            // produces its member name, for example "ConfigTasksRoot;<ServerType>;<ServerID>".
            subNode.Tag = IM_SolutionExplorerItemTypes.ConfigTasksRoot + cTagItemsDelimiter
                                + _server.ServerType + cTagItemsDelimiter + _server.ServerID;
            subNode.ImageIndex = cImageIndex_ConfigTasksRoot;
            subNode.SelectedImageIndex = cImageIndex_ConfigTasksRoot;

            serverNode.Nodes.Add(subNode);

            foreach (string _taskId in _server.ConfigSettings.innerList.Keys)
            {
                _tempConfig = (ConfigFileTask_Abstract)_server.ConfigSettings.innerList[_taskId];
                // The file returned is used only to decide whether to add a node. Its own data
                // does not appear in the node.
                _tempConfigFile = _server.FileStructure.SearchFilebyID(_tempConfig.FileID);
                if (_tempConfigFile != null)
                {
                    // The text is the task type description with the identifier in parentheses.
                    // RefreshContentsOnChange_ConfigSetting later replaces this whole text.
                    fileSettingsNode = new TreeNode(_tempConfig.TaskTypeDesc + " (" + _tempConfig.TaskIdentifier + ")");
                    fileSettingsNode.Tag = IM_SolutionExplorerItemTypes.ConfigTask + cTagItemsDelimiter +
                                _server.ServerType + cTagItemsDelimiter + _server.ServerID + cTagItemsDelimiter +
                                _tempConfig.FileID + cTagItemsDelimiter + _tempConfig.TaskID;

                    fileSettingsNode.ImageIndex = cImageIndex_ConfigTask;
                    fileSettingsNode.SelectedImageIndex = cImageIndex_ConfigTask;

                    subNode.Nodes.Add(fileSettingsNode);
                }

            }

        }

        /// <summary>
        /// All three refresh methods start at Nodes[0], so they need a loaded tree. On an empty
        /// tree the index throws.
        /// </summary>
        public void RefreshContentsOnChange_FolderPath(string _folderId, string _newNodeText)
        {
            // Web server folders are tried first, and application server folders only when none
            // matched. The new text replaces the whole node text, which a load builds as "Name
            // [Path]" or just Name.
            if (this.RefreshNodeText(tvSolutionItems.Nodes[0], IM_SolutionExplorerItemTypes.WebServerFolder, _folderId, _newNodeText))
            {
                return;
            }

            // The result is ignored. If no application server folder matches either, the tree is
            // left unchanged and the caller is not told.
            this.RefreshNodeText(tvSolutionItems.Nodes[0], IM_SolutionExplorerItemTypes.AppServerFolder, _folderId, _newNodeText);
        }

        public void RefreshContentsOnChange_ConfigSetting(string _configSettingId, string _newNodeText)
        {
            // The id can match anywhere in the five-field ConfigTask tag, including the server
            // type, server id and file id fields, because RefreshNodeText matches by substring.
            this.RefreshNodeText(tvSolutionItems.Nodes[0], IM_SolutionExplorerItemTypes.ConfigTask, _configSettingId, _newNodeText);
        }

        public void RefreshContentsOnChange_ServerTask(string _taskId, string _newNodeText)
        {
            // Tries web, then application, then database task nodes, and stops at the first
            // rename.
            if (this.RefreshNodeText(tvSolutionItems.Nodes[0], IM_SolutionExplorerItemTypes.WebServerTask, _taskId, _newNodeText))
            {
                return;
            }

            if (this.RefreshNodeText(tvSolutionItems.Nodes[0], IM_SolutionExplorerItemTypes.AppServerTask, _taskId, _newNodeText))
            {
                return;
            }
            this.RefreshNodeText(tvSolutionItems.Nodes[0], IM_SolutionExplorerItemTypes.DBServerTask, _taskId, _newNodeText);
        }

        /// <summary>
        /// Matching is by substring. A node counts when its tag contains both the type name and the
        /// id anywhere in it. The first such node in depth-first order, the node itself before its
        /// children, gets the new text, and the walk stops there. Returns true once a node has been
        /// renamed.
        /// </summary>
        private bool RefreshNodeText(TreeNode _rootNode, IM_SolutionExplorerItemTypes _itemType, 
                string _itemId, string _itemDescription)
        {
            string currentNodeTag = "";
            bool _found = false;

            // Tag is an object, so it is turned into a string before the two Contains checks.
            currentNodeTag = ZHelperRoutines.NullObjToString(_rootNode.Tag);
            // For example, type WebServerTask with id "T7" matches the tag "WebServerTask;S1;T7".
            // The node's whole text is then replaced.
            if (currentNodeTag.Contains(_itemType.ToString()) && currentNodeTag.Contains(_itemId))
            {
                _rootNode.Text = _itemDescription;
                return true;
            }

            // Children are visited only when this node did not match. The first true from a child
            // ends the loop, and that true is returned up through every caller.
            if (_rootNode.Nodes.Count > 0)
            {
                foreach (TreeNode _childNode in _rootNode.Nodes)
                {
                    if (this.RefreshNodeText(_childNode, _itemType, _itemId, _itemDescription))
                    {
                        _found = true;
                        break;
                    }
                }
            }

            return _found;
        }

        private void toolStripButton_FindItem_Click(object sender, EventArgs e)
        {
            this.FindSolutionItem();           
        }

        /// <summary>
        /// Searches the descendants of the selected node, not the node itself. With nothing
        /// selected the search starts at the root. If nothing matches and the start was not the
        /// root, the whole tree is searched again from the root. Errors are shown in a message box,
        /// not rethrown.
        /// </summary>
        private void FindSolutionItem()
        {
            TreeNode currentNode = null, childNode = null;
            string searchText = "";

            try
            {
                // The tip shown to the user describes the fallback to the solution root that
                // happens further down.
                searchText = ZHelperRoutines.GetUserInput("Enter search text", 
                    "Tip: If selected category does not contain a matching item then search will be started from solution root.", "", false);

                // Empty or whitespace-only input ends the search without a message.
                if (searchText.Trim().Length == 0)
                {
                    return;
                }

                // With nothing selected the search starts at the root. On an empty tree Nodes[0]
                // throws, and the catch turns that into an error box.
                if (tvSolutionItems.SelectedNode == null)
                {
                    currentNode = tvSolutionItems.Nodes[0];
                }
                else if (tvSolutionItems.SelectedNode.GetNodeCount(true) > 0)
                {
                    currentNode = tvSolutionItems.SelectedNode;
                }
                else
                {
                    currentNode = tvSolutionItems.SelectedNode;
                }

                // Only descendants are tested, so the start node's own text can never be the
                // match.
                childNode = this.FindSolutionItem_SearchTextInChildNodes(currentNode, searchText);

                if (childNode != null)
                {
                    // EnsureVisible expands the hit's ancestors and scrolls so the node is on
                    // screen before it becomes the selection.
                    childNode.EnsureVisible();
                    tvSolutionItems.SelectedNode = childNode;

                }
                else if (ZHelperRoutines.NullObjToString(currentNode.Tag) != ZHelperRoutines.NullObjToString(tvSolutionItems.Nodes[0].Tag))
                {
                    // A selected leaf always ends up here, since it has no children to search.
                    childNode = this.FindSolutionItem_SearchTextInChildNodes(tvSolutionItems.Nodes[0], searchText);
                    if (childNode != null)
                    {
                        // The fallback hit may lie in a different category than the one the user
                        // had selected. Selecting it moves the selection there.
                        childNode.EnsureVisible();
                        tvSolutionItems.SelectedNode = childNode;
                    }
                }

                // childNode is null both when the search from the root failed and when the
                // fallback after a failed category search also failed, so one message covers both
                // cases.
                if (childNode == null)
                {
                    MessageBox.Show("No matching item found in the solution.", "Search results...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }         

            }
            catch (Exception ex)
            {
                // Any exception, including the one from an empty tree, is shown with its message
                // and not rethrown.
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Depth-first pre-order: each child's text is tested before its subtree. Contains is
        /// ordinal and case-sensitive, so "web" does not match "Web Servers". Returns the first
        /// hit, or null when nothing matches.
        /// </summary>
        private TreeNode FindSolutionItem_SearchTextInChildNodes(TreeNode _parentNode, String _searchItemText)
        {
            TreeNode foundNode = null;
            foreach (TreeNode child in _parentNode.Nodes)
            {              
                // Matching is on display text, so folder paths inside "[...]" and task
                // descriptions inside parentheses can be found as well as names.
                if (child.Text.Contains(_searchItemText))
                {
                    foundNode = child;
                    break;
                }

                // GetNodeCount(true) counts all descendants, so leaf nodes are not descended into.
                if (child.GetNodeCount(true) > 0)
                {
                    foundNode = this.FindSolutionItem_SearchTextInChildNodes(child, _searchItemText);
                    if (foundNode != null)
                    {
                        break;
                    }
                }
            }
            return foundNode;

        }

        private void tvSolutionItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void tvSolutionItems_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+F while the tree has focus runs the same search as the Find button.
            if(e.Control && e.KeyCode == Keys.F)
            {
                this.FindSolutionItem();
            }
        }

        /// <summary>
        /// Each workflow button raises WorkflowActionRequest with its own action and null data; the
        /// tree selection is not passed.
        /// </summary>
        private void toolStripButton_addTargetServer_Click(object sender, EventArgs e)
        {
            // Raised without a handler check, so the host must subscribe to WorkflowActionRequest
            // before any of these six buttons is clicked.
            WorkflowActionRequest(IM_WorkflowActionRequestTypes.addTargetServer, null);
        }

        private void toolStripButton_resolveInstalationPath_Click(object sender, EventArgs e)
        {
            // The button labelled "File Structure Configuration" raises resolveInstallationPath.
            WorkflowActionRequest(IM_WorkflowActionRequestTypes.resolveInstallationPath, null);
        }

        private void toolStripButton_verifyServerTasks_Click(object sender, EventArgs e)
        {
            // The button labelled "Verify Server Tasks" raises verifyServerTasks. The tree's
            // current selection plays no part.
            WorkflowActionRequest(IM_WorkflowActionRequestTypes.verifyServerTasks, null);
        }

        private void toolStripButton_configSettings_Click(object sender, EventArgs e)
        {
            // The button labelled "Configuration Files Settings" raises verifyConfigFilesSettings,
            // so the button name and the action name differ.
            WorkflowActionRequest(IM_WorkflowActionRequestTypes.verifyConfigFilesSettings, null);

        }

        private void toolStripButton_verifyReleaseChecklist_Click(object sender, EventArgs e)
        {
            // The button labelled "Installation Checklist" raises verifyReleaseCheckslist.
            WorkflowActionRequest(IM_WorkflowActionRequestTypes.verifyReleaseCheckslist, null);
        }

        private void toolStripButton_startDeployment_Click(object sender, EventArgs e)
        {
            // The button labelled "Installation Dashboard" raises startDeployment.
            WorkflowActionRequest(IM_WorkflowActionRequestTypes.startDeployment, null);
        }

    }
}
