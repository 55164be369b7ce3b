namespace Meltator
{
    partial class IM_InstallationPathSettings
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
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IM_InstallationPathSettings));
            this.lblMsg_PathChangeDisallowed = new System.Windows.Forms.Label();
            this.BCommand_Msg_PathChangeDisallowed = new System.Windows.Forms.Button();
            this.groupBox_FileStructure = new System.Windows.Forms.GroupBox();
            this.lvwFiles = new System.Windows.Forms.ListView();
            this.File = new System.Windows.Forms.ColumnHeader();
            this.Version = new System.Windows.Forms.ColumnHeader();
            this.DeploymentInstruction = new System.Windows.Forms.ColumnHeader();
            this.ModifiedOn = new System.Windows.Forms.ColumnHeader();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.BCommand_BrowseFolder = new System.Windows.Forms.Button();
            this.BCommand_SetFolderPath = new System.Windows.Forms.Button();
            this.tvFolders = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.configCustomAction = new ConfigCustomAction();
            this.cboServerList = new System.Windows.Forms.ComboBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStrip_ConfigureCustomAction = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_FileStructureView = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Close = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblTitle = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.groupBox_FileStructure.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(282, 91);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(46, 14);
            label1.TabIndex = 5;
            label1.Text = "Server :";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(108, 34);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(150, 14);
            label2.TabIndex = 16;
            label2.Text = "Folder path on target machine";
            // 
            // lblMsg_PathChangeDisallowed
            // 
            this.lblMsg_PathChangeDisallowed.AutoSize = true;
            this.lblMsg_PathChangeDisallowed.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg_PathChangeDisallowed.ForeColor = System.Drawing.Color.Maroon;
            this.lblMsg_PathChangeDisallowed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg_PathChangeDisallowed.Location = new System.Drawing.Point(73, 630);
            this.lblMsg_PathChangeDisallowed.Name = "lblMsg_PathChangeDisallowed";
            this.lblMsg_PathChangeDisallowed.Size = new System.Drawing.Size(521, 14);
            this.lblMsg_PathChangeDisallowed.TabIndex = 17;
            this.lblMsg_PathChangeDisallowed.Text = "Note: Folder path can not be changed for Sub-folders, fixed name folders and system folders.";
            this.lblMsg_PathChangeDisallowed.Visible = false;
            // 
            // BCommand_Msg_PathChangeDisallowed
            // 
            this.BCommand_Msg_PathChangeDisallowed.BackgroundImage = global::Meltator.Properties.Resources.warning_48;
            this.BCommand_Msg_PathChangeDisallowed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BCommand_Msg_PathChangeDisallowed.FlatAppearance.BorderSize = 0;
            this.BCommand_Msg_PathChangeDisallowed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_Msg_PathChangeDisallowed.Location = new System.Drawing.Point(50, 625);
            this.BCommand_Msg_PathChangeDisallowed.Name = "BCommand_Msg_PathChangeDisallowed";
            this.BCommand_Msg_PathChangeDisallowed.Size = new System.Drawing.Size(23, 19);
            this.BCommand_Msg_PathChangeDisallowed.TabIndex = 18;
            this.BCommand_Msg_PathChangeDisallowed.TabStop = false;
            this.BCommand_Msg_PathChangeDisallowed.UseVisualStyleBackColor = true;
            this.BCommand_Msg_PathChangeDisallowed.Visible = false;
            // 
            // groupBox_FileStructure
            // 
            this.groupBox_FileStructure.Controls.Add(this.lvwFiles);
            this.groupBox_FileStructure.Controls.Add(this.txtPath);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_BrowseFolder);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_SetFolderPath);
            this.groupBox_FileStructure.Controls.Add(this.tvFolders);
            this.groupBox_FileStructure.Controls.Add(label2);
            this.groupBox_FileStructure.Controls.Add(this.configCustomAction);
            this.groupBox_FileStructure.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_FileStructure.ForeColor = System.Drawing.Color.Black;
            this.groupBox_FileStructure.Location = new System.Drawing.Point(45, 115);
            this.groupBox_FileStructure.Name = "groupBox_FileStructure";
            this.groupBox_FileStructure.Size = new System.Drawing.Size(644, 508);
            this.groupBox_FileStructure.TabIndex = 2;
            this.groupBox_FileStructure.TabStop = false;
            this.groupBox_FileStructure.Text = "File Structure";
            // 
            // lvwFiles
            // 
            this.lvwFiles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvwFiles.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.lvwFiles.BackgroundImageTiled = true;
            this.lvwFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.File,
            this.Version,
            this.DeploymentInstruction,
            this.ModifiedOn});
            this.lvwFiles.ForeColor = System.Drawing.Color.Black;
            this.lvwFiles.FullRowSelect = true;
            this.lvwFiles.GridLines = true;
            this.lvwFiles.Location = new System.Drawing.Point(4, 263);
            this.lvwFiles.MultiSelect = false;
            this.lvwFiles.Name = "lvwFiles";
            this.lvwFiles.Size = new System.Drawing.Size(636, 239);
            this.lvwFiles.TabIndex = 7;
            this.lvwFiles.UseCompatibleStateImageBehavior = false;
            this.lvwFiles.View = System.Windows.Forms.View.Details;
            this.lvwFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwFiles_ColumnClick);
            // 
            // File
            // 
            this.File.Text = "File";
            this.File.Width = 250;
            // 
            // Version
            // 
            this.Version.Text = "Version";
            // 
            // DeploymentInstruction
            // 
            this.DeploymentInstruction.Text = "Deployment Instruction";
            this.DeploymentInstruction.Width = 200;
            // 
            // ModifiedOn
            // 
            this.ModifiedOn.Text = "Modified On";
            this.ModifiedOn.Width = 120;
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPath.Location = new System.Drawing.Point(255, 32);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(357, 20);
            this.txtPath.TabIndex = 4;
            // 
            // BCommand_BrowseFolder
            // 
            this.BCommand_BrowseFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BCommand_BrowseFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BCommand_BrowseFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BCommand_BrowseFolder.Location = new System.Drawing.Point(613, 30);
            this.BCommand_BrowseFolder.Name = "BCommand_BrowseFolder";
            this.BCommand_BrowseFolder.Size = new System.Drawing.Size(27, 22);
            this.BCommand_BrowseFolder.TabIndex = 5;
            this.BCommand_BrowseFolder.TabStop = false;
            this.BCommand_BrowseFolder.Text = "...";
            this.BCommand_BrowseFolder.UseVisualStyleBackColor = false;
            this.BCommand_BrowseFolder.Click += new System.EventHandler(this.BCommand_BrowseFolder_Click);
            // 
            // BCommand_SetFolderPath
            // 
            this.BCommand_SetFolderPath.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BCommand_SetFolderPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BCommand_SetFolderPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BCommand_SetFolderPath.Location = new System.Drawing.Point(544, 54);
            this.BCommand_SetFolderPath.Name = "BCommand_SetFolderPath";
            this.BCommand_SetFolderPath.Size = new System.Drawing.Size(96, 22);
            this.BCommand_SetFolderPath.TabIndex = 6;
            this.BCommand_SetFolderPath.Text = "Set Folder Path";
            this.BCommand_SetFolderPath.UseVisualStyleBackColor = false;
            this.BCommand_SetFolderPath.Click += new System.EventHandler(this.BCommand_SetFolderPath_Click);
            // 
            // tvFolders
            // 
            this.tvFolders.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvFolders.ForeColor = System.Drawing.Color.Black;
            this.tvFolders.FullRowSelect = true;
            this.tvFolders.HideSelection = false;
            this.tvFolders.ImageIndex = 0;
            this.tvFolders.ImageList = this.imgList;
            this.tvFolders.Location = new System.Drawing.Point(4, 80);
            this.tvFolders.Name = "tvFolders";
            this.tvFolders.SelectedImageIndex = 0;
            this.tvFolders.ShowNodeToolTips = true;
            this.tvFolders.Size = new System.Drawing.Size(636, 183);
            this.tvFolders.TabIndex = 3;
            this.tvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolders_AfterSelect);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "computer.png");
            this.imgList.Images.SetKeyName(1, "folder.png");
            this.imgList.Images.SetKeyName(2, "folderf.png");
            this.imgList.Images.SetKeyName(3, "folders.png");
            // 
            // configCustomAction
            // 
            this.configCustomAction.AutoScroll = true;
            this.configCustomAction.AutoSize = true;
            this.configCustomAction.BackColor = System.Drawing.Color.Transparent;
            this.configCustomAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configCustomAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configCustomAction.FileStructure = null;
            this.configCustomAction.Location = new System.Drawing.Point(3, 16);
            this.configCustomAction.Name = "configCustomAction";
            this.configCustomAction.Size = new System.Drawing.Size(638, 489);
            this.configCustomAction.TabIndex = 17;
            this.configCustomAction.Visible = false;
            this.configCustomAction.Load += new System.EventHandler(this.configCustomAction_Load);
            // 
            // cboServerList
            // 
            this.cboServerList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServerList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboServerList.FormattingEnabled = true;
            this.cboServerList.Location = new System.Drawing.Point(326, 88);
            this.cboServerList.Name = "cboServerList";
            this.cboServerList.Size = new System.Drawing.Size(363, 22);
            this.cboServerList.TabIndex = 1;
            this.cboServerList.SelectionChangeCommitted += new System.EventHandler(this.cboServerList_SelectionChangeCommitted);
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_ConfigureCustomAction,
            this.toolStripSeparator1,
            this.toolStrip_FileStructureView,
            this.toolStrip_Close,
            this.toolStripSeparator2});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStrip.Size = new System.Drawing.Size(731, 25);
            this.toolStrip.TabIndex = 8;
            // 
            // toolStrip_ConfigureCustomAction
            // 
            this.toolStrip_ConfigureCustomAction.Image = global::Meltator.Properties.Resources.app_48;
            this.toolStrip_ConfigureCustomAction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_ConfigureCustomAction.Name = "toolStrip_ConfigureCustomAction";
            this.toolStrip_ConfigureCustomAction.Size = new System.Drawing.Size(166, 22);
            this.toolStrip_ConfigureCustomAction.Text = "Custom Action Configuration";
            this.toolStrip_ConfigureCustomAction.Click += new System.EventHandler(this.toolStrip_ConfigureCustomAction_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStrip_FileStructureView
            // 
            this.toolStrip_FileStructureView.Image = global::Meltator.Properties.Resources.folder_48;
            this.toolStrip_FileStructureView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FileStructureView.Name = "toolStrip_FileStructureView";
            this.toolStrip_FileStructureView.Size = new System.Drawing.Size(148, 22);
            this.toolStrip_FileStructureView.Text = "Resolve Installation Path";
            this.toolStrip_FileStructureView.Visible = false;
            this.toolStrip_FileStructureView.Click += new System.EventHandler(this.toolStrip_FileStructureView_Click);
            // 
            // toolStrip_Close
            // 
            this.toolStrip_Close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStrip_Close.Image = global::Meltator.Properties.Resources.cross_octagon;
            this.toolStrip_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Close.Name = "toolStrip_Close";
            this.toolStrip_Close.Size = new System.Drawing.Size(55, 22);
            this.toolStrip_Close.Text = "Close";
            this.toolStrip_Close.Click += new System.EventHandler(this.toolStrip_Close_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(731, 20);
            this.lblTitle.TabIndex = 72;
            this.lblTitle.Text = "Select Server and set the installation path in below section";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IM_InstallationPathSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.BCommand_Msg_PathChangeDisallowed);
            this.Controls.Add(this.lblMsg_PathChangeDisallowed);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.groupBox_FileStructure);
            this.Controls.Add(this.cboServerList);
            this.Controls.Add(label1);
            this.DoubleBuffered = true;
            this.Name = "IM_InstallationPathSettings";
            this.Size = new System.Drawing.Size(731, 647);
            this.Load += new System.EventHandler(this.IM_InstallationPathSettings_Load);
            this.groupBox_FileStructure.ResumeLayout(false);
            this.groupBox_FileStructure.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboServerList;
        private System.Windows.Forms.TreeView tvFolders;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button BCommand_SetFolderPath;
        private System.Windows.Forms.Button BCommand_BrowseFolder;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStrip_ConfigureCustomAction;
        private System.Windows.Forms.ToolStripButton toolStrip_FileStructureView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStrip_Close;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ColumnHeader File;
        private System.Windows.Forms.ColumnHeader Version;
        private System.Windows.Forms.ColumnHeader DeploymentInstruction;
        private System.Windows.Forms.ColumnHeader ModifiedOn;
        private System.Windows.Forms.ListView lvwFiles;
        private System.Windows.Forms.GroupBox groupBox_FileStructure;
        private System.Windows.Forms.Label lblMsg_PathChangeDisallowed;
        private System.Windows.Forms.Button BCommand_Msg_PathChangeDisallowed;
        private System.Windows.Forms.Label lblTitle;
        private ConfigCustomAction configCustomAction;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
