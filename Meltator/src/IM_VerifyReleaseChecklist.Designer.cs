namespace Meltator
{
    partial class IM_VerifyReleaseChecklist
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

        private void InitializeComponent()
        {
            System.Windows.Forms.Label label1;
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStrip_RestoreSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Close = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox_FileStructure = new System.Windows.Forms.GroupBox();
            this.chkToggleItemsSelection = new System.Windows.Forms.CheckBox();
            this.BCommand_SaveVerificationState = new System.Windows.Forms.Button();
            this.lvwChecklistItems = new System.Windows.Forms.ListView();
            this.Column_Verified = new System.Windows.Forms.ColumnHeader();
            this.Column_ChecklistItem = new System.Windows.Forms.ColumnHeader();
            this.ColumnDisplayOrder = new System.Windows.Forms.ColumnHeader();
            this.BCommand_HideNetworkTree = new System.Windows.Forms.Button();
            this.ServerName = new System.Windows.Forms.ColumnHeader();
            this.ComputerName = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.groupBox_FileStructure.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.DarkRed;
            label1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            label1.Location = new System.Drawing.Point(157, 560);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(561, 14);
            label1.TabIndex = 85;
            label1.Text = "*Solution can not be deployed until checklist item marked as verified.";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_RestoreSettings,
            this.toolStripSeparator1,
            this.toolStrip_Save,
            this.toolStrip_Close,
            this.toolStripSeparator2});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip.Size = new System.Drawing.Size(731, 25);
            this.toolStrip.TabIndex = 74;
            // 
            // toolStrip_RestoreSettings
            // 
            this.toolStrip_RestoreSettings.Image = global::Meltator.Properties.Resources.refresh_48;
            this.toolStrip_RestoreSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_RestoreSettings.Name = "toolStrip_RestoreSettings";
            this.toolStrip_RestoreSettings.Size = new System.Drawing.Size(109, 22);
            this.toolStrip_RestoreSettings.Text = "Restore Settings";
            this.toolStrip_RestoreSettings.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStrip_Save
            // 
            this.toolStrip_Save.Image = global::Meltator.Properties.Resources.floppy_disk_48;
            this.toolStrip_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Save.Name = "toolStrip_Save";
            this.toolStrip_Save.Size = new System.Drawing.Size(53, 22);
            this.toolStrip_Save.Text = "Save";
            this.toolStrip_Save.Visible = false;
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
            // groupBox_FileStructure
            // 
            this.groupBox_FileStructure.Controls.Add(this.chkToggleItemsSelection);
            this.groupBox_FileStructure.Controls.Add(this.BCommand_SaveVerificationState);
            this.groupBox_FileStructure.Controls.Add(this.lvwChecklistItems);
            this.groupBox_FileStructure.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_FileStructure.ForeColor = System.Drawing.Color.Black;
            this.groupBox_FileStructure.Location = new System.Drawing.Point(3, 69);
            this.groupBox_FileStructure.Name = "groupBox_FileStructure";
            this.groupBox_FileStructure.Size = new System.Drawing.Size(721, 483);
            this.groupBox_FileStructure.TabIndex = 81;
            this.groupBox_FileStructure.TabStop = false;
            this.groupBox_FileStructure.Text = "Release Checklist Items";
            // 
            // chkToggleItemsSelection
            // 
            this.chkToggleItemsSelection.Location = new System.Drawing.Point(13, 23);
            this.chkToggleItemsSelection.Name = "chkToggleItemsSelection";
            this.chkToggleItemsSelection.Size = new System.Drawing.Size(13, 14);
            this.chkToggleItemsSelection.TabIndex = 92;
            this.chkToggleItemsSelection.UseVisualStyleBackColor = true;
            this.chkToggleItemsSelection.CheckedChanged += new System.EventHandler(this.chkToggleItemsSelection_CheckedChanged);
            // 
            // BCommand_SaveVerificationState
            // 
            this.BCommand_SaveVerificationState.Location = new System.Drawing.Point(623, 485);
            this.BCommand_SaveVerificationState.Name = "BCommand_SaveVerificationState";
            this.BCommand_SaveVerificationState.Size = new System.Drawing.Size(76, 23);
            this.BCommand_SaveVerificationState.TabIndex = 10;
            this.BCommand_SaveVerificationState.TabStop = false;
            this.BCommand_SaveVerificationState.Text = "Save";
            this.BCommand_SaveVerificationState.UseVisualStyleBackColor = true;
            this.BCommand_SaveVerificationState.Visible = false;
            this.BCommand_SaveVerificationState.Click += new System.EventHandler(this.BCommand_SaveVerificationState_Click);
            // 
            // lvwChecklistItems
            // 
            this.lvwChecklistItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvwChecklistItems.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.lvwChecklistItems.BackgroundImageTiled = true;
            this.lvwChecklistItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwChecklistItems.CheckBoxes = true;
            this.lvwChecklistItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Column_Verified,
            this.Column_ChecklistItem,
            this.ColumnDisplayOrder});
            this.lvwChecklistItems.ForeColor = System.Drawing.Color.Black;
            this.lvwChecklistItems.FullRowSelect = true;
            this.lvwChecklistItems.Location = new System.Drawing.Point(6, 19);
            this.lvwChecklistItems.MultiSelect = false;
            this.lvwChecklistItems.Name = "lvwChecklistItems";
            this.lvwChecklistItems.Size = new System.Drawing.Size(709, 460);
            this.lvwChecklistItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwChecklistItems.TabIndex = 7;
            this.lvwChecklistItems.UseCompatibleStateImageBehavior = false;
            this.lvwChecklistItems.View = System.Windows.Forms.View.Details;
            this.lvwChecklistItems.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwChecklistItems_ItemChecked);
            this.lvwChecklistItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwChecklistItems_ColumnClick);
            // 
            // Column_Verified
            // 
            this.Column_Verified.Text = "     Verified";
            this.Column_Verified.Width = 70;
            // 
            // Column_ChecklistItem
            // 
            this.Column_ChecklistItem.Text = "Item/Task";
            this.Column_ChecklistItem.Width = 600;
            // 
            // ColumnDisplayOrder
            // 
            this.ColumnDisplayOrder.Width = 0;
            // 
            // BCommand_HideNetworkTree
            // 
            this.BCommand_HideNetworkTree.Location = new System.Drawing.Point(197, 436);
            this.BCommand_HideNetworkTree.Name = "BCommand_HideNetworkTree";
            this.BCommand_HideNetworkTree.Size = new System.Drawing.Size(84, 23);
            this.BCommand_HideNetworkTree.TabIndex = 84;
            this.BCommand_HideNetworkTree.Text = "Hide";
            this.BCommand_HideNetworkTree.UseVisualStyleBackColor = true;
            // 
            // ServerName
            // 
            this.ServerName.Text = "Server Name";
            this.ServerName.Width = 300;
            // 
            // ComputerName
            // 
            this.ComputerName.Text = "Computer Name";
            this.ComputerName.Width = 300;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(0, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(731, 20);
            this.label4.TabIndex = 75;
            this.label4.Text = "Please verify Release Checklist items in below list for completion of pre-deployment tasks";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IM_VerifyReleaseChecklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox_FileStructure);
            this.Controls.Add(this.BCommand_HideNetworkTree);
            this.Controls.Add(this.toolStrip);
            this.Name = "IM_VerifyReleaseChecklist";
            this.Size = new System.Drawing.Size(731, 647);
            this.Load += new System.EventHandler(this.IM_VerifyReleaseChecklist_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox_FileStructure.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStrip_RestoreSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStrip_Save;
        private System.Windows.Forms.ToolStripButton toolStrip_Close;
        private System.Windows.Forms.GroupBox groupBox_FileStructure;
        private System.Windows.Forms.Button BCommand_SaveVerificationState;
        private System.Windows.Forms.ListView lvwChecklistItems;
        private System.Windows.Forms.Button BCommand_HideNetworkTree;
        private System.Windows.Forms.ColumnHeader ServerName;
        private System.Windows.Forms.ColumnHeader ComputerName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader Column_Verified;
        private System.Windows.Forms.ColumnHeader Column_ChecklistItem;
        private System.Windows.Forms.ColumnHeader ColumnDisplayOrder;
        private System.Windows.Forms.CheckBox chkToggleItemsSelection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
