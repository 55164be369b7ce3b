namespace Meltator
{
    partial class SolutionDesignerForm_LeftPane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionDesignerForm_LeftPane));
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tvSolutionItems = new System.Windows.Forms.TreeView();
            this.imgList_SolutionExplorer = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip_SloutionExplorer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_expand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_collapse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_RemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_RefreshSolutionExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_SolutionOptions = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_AddWebServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AddAppServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AddDBServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ConfigFilesSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_InstallationChcklist = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_BuildSolution = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_FindItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_RemoveItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Properties = new System.Windows.Forms.ToolStripButton();
            this.panel_CompilationErrors = new System.Windows.Forms.Panel();
            this.pictureBox_BlackLine = new System.Windows.Forms.PictureBox();
            this.Command_CopyExceptionsToClipboard = new System.Windows.Forms.LinkLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Command_DisplayErrors = new System.Windows.Forms.LinkLabel();
            this.Command_DisplayWarnings = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip_SloutionExplorer.SuspendLayout();
            this.toolStrip_SolutionOptions.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel_CompilationErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BlackLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // tvSolutionItems
            // 
            this.tvSolutionItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvSolutionItems.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.tvSolutionItems.ForeColor = System.Drawing.Color.Black;
            this.tvSolutionItems.HideSelection = false;
            this.tvSolutionItems.ImageIndex = 0;
            this.tvSolutionItems.ImageList = this.imgList_SolutionExplorer;
            this.tvSolutionItems.LineColor = System.Drawing.Color.Blue;
            this.tvSolutionItems.Location = new System.Drawing.Point(0, 25);
            this.tvSolutionItems.Name = "tvSolutionItems";
            this.tvSolutionItems.SelectedImageIndex = 0;
            this.tvSolutionItems.ShowNodeToolTips = true;
            this.tvSolutionItems.Size = new System.Drawing.Size(258, 213);
            this.tvSolutionItems.TabIndex = 5;
            this.tvSolutionItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSolutionItems_AfterSelect);
            this.tvSolutionItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvSolutionItems_KeyUp);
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
            this.toolStripMenuItem_Properties,
            this.toolStripSeparator5,
            this.toolStripMenuItem_RemoveItem,
            this.toolStripSeparator6,
            this.toolStripMenuItem_RefreshSolutionExplorer});
            this.contextMenuStrip_SloutionExplorer.Name = "contextMenuStrip_SloutionExplorer";
            this.contextMenuStrip_SloutionExplorer.Size = new System.Drawing.Size(154, 132);
            // 
            // toolStripMenuItem_expand
            // 
            this.toolStripMenuItem_expand.Image = global::Meltator.Properties.Resources.plus_blue;
            this.toolStripMenuItem_expand.Name = "toolStripMenuItem_expand";
            this.toolStripMenuItem_expand.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem_expand.Text = "Expand";
            this.toolStripMenuItem_expand.Click += new System.EventHandler(this.toolStripMenuItem_expand_Click);
            // 
            // toolStripMenuItem_collapse
            // 
            this.toolStripMenuItem_collapse.Image = global::Meltator.Properties.Resources.minus_blue;
            this.toolStripMenuItem_collapse.Name = "toolStripMenuItem_collapse";
            this.toolStripMenuItem_collapse.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem_collapse.Text = "Collapse";
            this.toolStripMenuItem_collapse.Click += new System.EventHandler(this.toolStripMenuItem_collapse_Click);
            // 
            // toolStripMenuItem_Properties
            // 
            this.toolStripMenuItem_Properties.Image = global::Meltator.Properties.Resources.properties_blue;
            this.toolStripMenuItem_Properties.Name = "toolStripMenuItem_Properties";
            this.toolStripMenuItem_Properties.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.toolStripMenuItem_Properties.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem_Properties.Text = "Properties";
            this.toolStripMenuItem_Properties.Click += new System.EventHandler(this.toolStripMenuItem_Properties_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(150, 6);
            // 
            // toolStripMenuItem_RemoveItem
            // 
            this.toolStripMenuItem_RemoveItem.Image = global::Meltator.Properties.Resources.cancel_48;
            this.toolStripMenuItem_RemoveItem.Name = "toolStripMenuItem_RemoveItem";
            this.toolStripMenuItem_RemoveItem.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem_RemoveItem.Text = "Remove";
            this.toolStripMenuItem_RemoveItem.Click += new System.EventHandler(this.toolStripMenuItem_RemoveItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(150, 6);
            // 
            // toolStripMenuItem_RefreshSolutionExplorer
            // 
            this.toolStripMenuItem_RefreshSolutionExplorer.Image = global::Meltator.Properties.Resources.refresh_48;
            this.toolStripMenuItem_RefreshSolutionExplorer.Name = "toolStripMenuItem_RefreshSolutionExplorer";
            this.toolStripMenuItem_RefreshSolutionExplorer.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripMenuItem_RefreshSolutionExplorer.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem_RefreshSolutionExplorer.Text = "Refresh";
            this.toolStripMenuItem_RefreshSolutionExplorer.Click += new System.EventHandler(this.toolStripMenuItem_RefreshSolutionExplorer_Click);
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
            this.toolStripButton_AddWebServer,
            this.toolStripSeparator10,
            this.toolStripButton_AddAppServer,
            this.toolStripSeparator7,
            this.toolStripButton_AddDBServer,
            this.toolStripSeparator9,
            this.toolStripButton_ConfigFilesSettings,
            this.toolStripSeparator11,
            this.toolStripButton_InstallationChcklist,
            this.toolStripSeparator12,
            this.toolStripButton_BuildSolution});
            this.toolStrip_SolutionOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip_SolutionOptions.Location = new System.Drawing.Point(0, 302);
            this.toolStrip_SolutionOptions.Margin = new System.Windows.Forms.Padding(1000, 0, 0, 0);
            this.toolStrip_SolutionOptions.Name = "toolStrip_SolutionOptions";
            this.toolStrip_SolutionOptions.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip_SolutionOptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip_SolutionOptions.Size = new System.Drawing.Size(346, 170);
            this.toolStrip_SolutionOptions.TabIndex = 20;
            // 
            // toolStripButton_AddWebServer
            // 
            this.toolStripButton_AddWebServer.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_AddWebServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButton_AddWebServer.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_AddWebServer.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_AddWebServer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AddWebServer.Image")));
            this.toolStripButton_AddWebServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_AddWebServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AddWebServer.Name = "toolStripButton_AddWebServer";
            this.toolStripButton_AddWebServer.Size = new System.Drawing.Size(339, 20);
            this.toolStripButton_AddWebServer.Text = "Add Web Server";
            this.toolStripButton_AddWebServer.ToolTipText = "Add New Web Server";
            this.toolStripButton_AddWebServer.Click += new System.EventHandler(this.toolStripButton_AddWebServer_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator10.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripButton_AddAppServer
            // 
            this.toolStripButton_AddAppServer.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_AddAppServer.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_AddAppServer.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_AddAppServer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AddAppServer.Image")));
            this.toolStripButton_AddAppServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_AddAppServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AddAppServer.Name = "toolStripButton_AddAppServer";
            this.toolStripButton_AddAppServer.Size = new System.Drawing.Size(339, 20);
            this.toolStripButton_AddAppServer.Text = "Add Application Server";
            this.toolStripButton_AddAppServer.ToolTipText = "Add New Application Server";
            this.toolStripButton_AddAppServer.Click += new System.EventHandler(this.toolStripButton_AddAppServer_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator7.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripButton_AddDBServer
            // 
            this.toolStripButton_AddDBServer.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_AddDBServer.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_AddDBServer.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_AddDBServer.Image = global::Meltator.Properties.Resources.server;
            this.toolStripButton_AddDBServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_AddDBServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AddDBServer.Name = "toolStripButton_AddDBServer";
            this.toolStripButton_AddDBServer.Size = new System.Drawing.Size(339, 20);
            this.toolStripButton_AddDBServer.Text = "Add Database Server";
            this.toolStripButton_AddDBServer.ToolTipText = "Add New Database Server";
            this.toolStripButton_AddDBServer.Click += new System.EventHandler(this.toolStripButton_AddDBServer_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator9.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripButton_ConfigFilesSettings
            // 
            this.toolStripButton_ConfigFilesSettings.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_ConfigFilesSettings.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_ConfigFilesSettings.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_ConfigFilesSettings.Image = global::Meltator.Properties.Resources.hammer_screwdriver;
            this.toolStripButton_ConfigFilesSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_ConfigFilesSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ConfigFilesSettings.Name = "toolStripButton_ConfigFilesSettings";
            this.toolStripButton_ConfigFilesSettings.Size = new System.Drawing.Size(339, 20);
            this.toolStripButton_ConfigFilesSettings.Text = "Configuration Files Settings";
            this.toolStripButton_ConfigFilesSettings.Click += new System.EventHandler(this.toolStripButton_ConfigFilesSettings_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator11.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripButton_InstallationChcklist
            // 
            this.toolStripButton_InstallationChcklist.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_InstallationChcklist.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_InstallationChcklist.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_InstallationChcklist.Image = global::Meltator.Properties.Resources.ruler_crop;
            this.toolStripButton_InstallationChcklist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_InstallationChcklist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_InstallationChcklist.Name = "toolStripButton_InstallationChcklist";
            this.toolStripButton_InstallationChcklist.Size = new System.Drawing.Size(339, 20);
            this.toolStripButton_InstallationChcklist.Text = "Installation Checklist";
            this.toolStripButton_InstallationChcklist.ToolTipText = "Installation Checklist";
            this.toolStripButton_InstallationChcklist.Click += new System.EventHandler(this.toolStripButton_InstallationChcklist_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator12.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripButton_BuildSolution
            // 
            this.toolStripButton_BuildSolution.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_BuildSolution.Font = new System.Drawing.Font("Calibri", 8.5F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_BuildSolution.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_BuildSolution.Image = global::Meltator.Properties.Resources.drive_disk;
            this.toolStripButton_BuildSolution.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_BuildSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_BuildSolution.Name = "toolStripButton_BuildSolution";
            this.toolStripButton_BuildSolution.Size = new System.Drawing.Size(339, 20);
            this.toolStripButton_BuildSolution.Text = "Build Solution";
            this.toolStripButton_BuildSolution.Click += new System.EventHandler(this.toolStripButton_BuildSolution_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.AllowItemReorder = true;
            this.toolStrip.BackColor = System.Drawing.Color.Black;
            this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.Enabled = false;
            this.toolStrip.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ExpandAll,
            this.toolStripButton_CollapseAll,
            this.toolStripButton_FindItem,
            this.toolStripButton_RemoveItem,
            this.toolStripSeparator4,
            this.toolStripButton_Properties});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Margin = new System.Windows.Forms.Padding(1000, 0, 0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip.Size = new System.Drawing.Size(346, 25);
            this.toolStrip.TabIndex = 4;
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
            // toolStripButton_FindItem
            // 
            this.toolStripButton_FindItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_FindItem.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_FindItem.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripButton_FindItem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_FindItem.Image")));
            this.toolStripButton_FindItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_FindItem.Name = "toolStripButton_FindItem";
            this.toolStripButton_FindItem.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_FindItem.Text = "Find";
            this.toolStripButton_FindItem.ToolTipText = "Find Solution Item";
            this.toolStripButton_FindItem.Click += new System.EventHandler(this.toolStripButton_FindItem_Click);
            // 
            // toolStripButton_RemoveItem
            // 
            this.toolStripButton_RemoveItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_RemoveItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton_RemoveItem.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_RemoveItem.Image = global::Meltator.Properties.Resources.cancel_48;
            this.toolStripButton_RemoveItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_RemoveItem.Name = "toolStripButton_RemoveItem";
            this.toolStripButton_RemoveItem.Size = new System.Drawing.Size(68, 22);
            this.toolStripButton_RemoveItem.Text = "Remove";
            this.toolStripButton_RemoveItem.Click += new System.EventHandler(this.toolStripButton_RemoveItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Properties
            // 
            this.toolStripButton_Properties.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Properties.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton_Properties.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_Properties.Image = global::Meltator.Properties.Resources.properties_blue;
            this.toolStripButton_Properties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Properties.Name = "toolStripButton_Properties";
            this.toolStripButton_Properties.Size = new System.Drawing.Size(78, 22);
            this.toolStripButton_Properties.Text = "Properties";
            this.toolStripButton_Properties.ToolTipText = "Properties";
            this.toolStripButton_Properties.Click += new System.EventHandler(this.toolStripButton_Properties_Click);
            // 
            // panel_CompilationErrors
            // 
            this.panel_CompilationErrors.BackColor = System.Drawing.Color.LightGray;
            this.panel_CompilationErrors.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.panel_CompilationErrors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_CompilationErrors.Controls.Add(this.pictureBox_BlackLine);
            this.panel_CompilationErrors.Controls.Add(this.Command_CopyExceptionsToClipboard);
            this.panel_CompilationErrors.Controls.Add(this.pictureBox3);
            this.panel_CompilationErrors.Controls.Add(this.pictureBox2);
            this.panel_CompilationErrors.Controls.Add(this.Command_DisplayErrors);
            this.panel_CompilationErrors.Controls.Add(this.Command_DisplayWarnings);
            this.panel_CompilationErrors.Location = new System.Drawing.Point(0, 244);
            this.panel_CompilationErrors.Name = "panel_CompilationErrors";
            this.panel_CompilationErrors.Size = new System.Drawing.Size(346, 35);
            this.panel_CompilationErrors.TabIndex = 21;
            // 
            // pictureBox_BlackLine
            // 
            this.pictureBox_BlackLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_BlackLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox_BlackLine.Image = global::Meltator.Properties.Resources.Line_Black;
            this.pictureBox_BlackLine.Location = new System.Drawing.Point(0, 34);
            this.pictureBox_BlackLine.Name = "pictureBox_BlackLine";
            this.pictureBox_BlackLine.Size = new System.Drawing.Size(346, 1);
            this.pictureBox_BlackLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_BlackLine.TabIndex = 47;
            this.pictureBox_BlackLine.TabStop = false;
            // 
            // Command_CopyExceptionsToClipboard
            // 
            this.Command_CopyExceptionsToClipboard.AutoSize = true;
            this.Command_CopyExceptionsToClipboard.BackColor = System.Drawing.Color.Transparent;
            this.Command_CopyExceptionsToClipboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command_CopyExceptionsToClipboard.ForeColor = System.Drawing.Color.Black;
            this.Command_CopyExceptionsToClipboard.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Command_CopyExceptionsToClipboard.LinkColor = System.Drawing.Color.Black;
            this.Command_CopyExceptionsToClipboard.Location = new System.Drawing.Point(207, 9);
            this.Command_CopyExceptionsToClipboard.Name = "Command_CopyExceptionsToClipboard";
            this.Command_CopyExceptionsToClipboard.Size = new System.Drawing.Size(90, 13);
            this.Command_CopyExceptionsToClipboard.TabIndex = 46;
            this.Command_CopyExceptionsToClipboard.TabStop = true;
            this.Command_CopyExceptionsToClipboard.Text = "Copy to Clipboard";
            this.Command_CopyExceptionsToClipboard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Command_CopyExceptionsToClipboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_CopyExceptionsToClipboard_LinkClicked);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::Meltator.Properties.Resources.warning_48;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(94, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 21);
            this.pictureBox3.TabIndex = 43;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::Meltator.Properties.Resources.cancel_48;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 21);
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // Command_DisplayErrors
            // 
            this.Command_DisplayErrors.AutoSize = true;
            this.Command_DisplayErrors.BackColor = System.Drawing.Color.Transparent;
            this.Command_DisplayErrors.DisabledLinkColor = System.Drawing.Color.Gray;
            this.Command_DisplayErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Command_DisplayErrors.ForeColor = System.Drawing.Color.Black;
            this.Command_DisplayErrors.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Command_DisplayErrors.LinkColor = System.Drawing.Color.Black;
            this.Command_DisplayErrors.Location = new System.Drawing.Point(24, 9);
            this.Command_DisplayErrors.Name = "Command_DisplayErrors";
            this.Command_DisplayErrors.Size = new System.Drawing.Size(43, 13);
            this.Command_DisplayErrors.TabIndex = 44;
            this.Command_DisplayErrors.TabStop = true;
            this.Command_DisplayErrors.Text = "0 Errors";
            this.Command_DisplayErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Command_DisplayErrors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_DisplayErrors_LinkClicked);
            // 
            // Command_DisplayWarnings
            // 
            this.Command_DisplayWarnings.AutoSize = true;
            this.Command_DisplayWarnings.BackColor = System.Drawing.Color.Transparent;
            this.Command_DisplayWarnings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Command_DisplayWarnings.ForeColor = System.Drawing.Color.Black;
            this.Command_DisplayWarnings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Command_DisplayWarnings.LinkColor = System.Drawing.Color.Black;
            this.Command_DisplayWarnings.Location = new System.Drawing.Point(118, 9);
            this.Command_DisplayWarnings.Name = "Command_DisplayWarnings";
            this.Command_DisplayWarnings.Size = new System.Drawing.Size(61, 13);
            this.Command_DisplayWarnings.TabIndex = 45;
            this.Command_DisplayWarnings.TabStop = true;
            this.Command_DisplayWarnings.Text = "0 Warnings";
            this.Command_DisplayWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Command_DisplayWarnings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_DisplayWarnings_LinkClicked);
            // 
            // SolutionDesignerForm_LeftPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.toolStrip_SolutionOptions);
            this.Controls.Add(this.tvSolutionItems);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.panel_CompilationErrors);
            this.Name = "SolutionDesignerForm_LeftPane";
            this.Size = new System.Drawing.Size(346, 472);
            this.Load += new System.EventHandler(this.SolutionDesignerForm_LeftPane_Load);
            this.contextMenuStrip_SloutionExplorer.ResumeLayout(false);
            this.toolStrip_SolutionOptions.ResumeLayout(false);
            this.toolStrip_SolutionOptions.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_CompilationErrors.ResumeLayout(false);
            this.panel_CompilationErrors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BlackLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Properties;
        private System.Windows.Forms.TreeView tvSolutionItems;
        private System.Windows.Forms.ImageList imgList_SolutionExplorer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_collapse;
        private System.Windows.Forms.ToolStripButton toolStripButton_FindItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_CollapseAll;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_ExpandAll;
        private System.Windows.Forms.ToolStripButton toolStripButton_Properties;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_SloutionExplorer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_expand;
        private System.Windows.Forms.LinkLabel Command_CopyExceptionsToClipboard;
        private System.Windows.Forms.LinkLabel Command_DisplayWarnings;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.LinkLabel Command_DisplayErrors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton_RemoveItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RemoveItem;
        private System.Windows.Forms.Panel panel_CompilationErrors;
        private System.Windows.Forms.PictureBox pictureBox_BlackLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RefreshSolutionExplorer;
        private System.Windows.Forms.ToolStripButton toolStripButton_AddWebServer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton_AddAppServer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton_AddDBServer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton_ConfigFilesSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolStripButton_InstallationChcklist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolStripButton_BuildSolution;
        private System.Windows.Forms.ToolStrip toolStrip_SolutionOptions;
    }
}
