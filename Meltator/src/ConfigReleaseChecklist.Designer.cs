namespace Meltator
{
    partial class ConfigReleaseChecklist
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
            this.chkVerifyItemBeforeDeployment = new System.Windows.Forms.CheckBox();
            this.txtItemDescription = new System.Windows.Forms.TextBox();
            this.BCommand_AddItem = new System.Windows.Forms.Button();
            this.ItemList = new System.Windows.Forms.ListView();
            this.ColHeader_Items = new System.Windows.Forms.ColumnHeader();
            this.ColVerify = new System.Windows.Forms.ColumnHeader();
            this.ColHeader_DisplayOrder = new System.Windows.Forms.ColumnHeader();
            this.BCommand_RemoveCheckListItem = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStripNavigationLinks = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_BeforeNext = new System.Windows.Forms.ToolStripSeparator();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStripNavigationLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.LightGray;
            label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label1.Location = new System.Drawing.Point(12, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(641, 19);
            label1.TabIndex = 53;
            label1.Text = "Enter details of new verifiction item for Release Checklist";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.LightGray;
            label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label2.Location = new System.Drawing.Point(12, 154);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(641, 19);
            label2.TabIndex = 59;
            label2.Text = "Release Checklist Items";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkVerifyItemBeforeDeployment
            // 
            this.chkVerifyItemBeforeDeployment.AutoSize = true;
            this.chkVerifyItemBeforeDeployment.BackColor = System.Drawing.Color.Transparent;
            this.chkVerifyItemBeforeDeployment.Checked = true;
            this.chkVerifyItemBeforeDeployment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVerifyItemBeforeDeployment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVerifyItemBeforeDeployment.Location = new System.Drawing.Point(12, 103);
            this.chkVerifyItemBeforeDeployment.Name = "chkVerifyItemBeforeDeployment";
            this.chkVerifyItemBeforeDeployment.Size = new System.Drawing.Size(220, 18);
            this.chkVerifyItemBeforeDeployment.TabIndex = 3;
            this.chkVerifyItemBeforeDeployment.Text = "Item Must Be Verified Before Deployment";
            this.chkVerifyItemBeforeDeployment.UseVisualStyleBackColor = false;
            // 
            // txtItemDescription
            // 
            this.txtItemDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtItemDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemDescription.Location = new System.Drawing.Point(12, 24);
            this.txtItemDescription.MaxLength = 1000;
            this.txtItemDescription.Multiline = true;
            this.txtItemDescription.Name = "txtItemDescription";
            this.txtItemDescription.Size = new System.Drawing.Size(641, 77);
            this.txtItemDescription.TabIndex = 1;
            this.txtItemDescription.Tag = "Y__________";
            this.txtItemDescription.Enter += new System.EventHandler(this.txtItemDescription_Enter);
            // 
            // BCommand_AddItem
            // 
            this.BCommand_AddItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BCommand_AddItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BCommand_AddItem.Location = new System.Drawing.Point(587, 103);
            this.BCommand_AddItem.Name = "BCommand_AddItem";
            this.BCommand_AddItem.Size = new System.Drawing.Size(66, 22);
            this.BCommand_AddItem.TabIndex = 2;
            this.BCommand_AddItem.Text = "Add";
            this.BCommand_AddItem.UseVisualStyleBackColor = false;
            this.BCommand_AddItem.Click += new System.EventHandler(this.BCommand_AddItem_Click);
            // 
            // ItemList
            // 
            this.ItemList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ItemList.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.ItemList.BackgroundImageTiled = true;
            this.ItemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColHeader_Items,
            this.ColVerify,
            this.ColHeader_DisplayOrder});
            this.ItemList.FullRowSelect = true;
            this.ItemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ItemList.LabelWrap = false;
            this.ItemList.Location = new System.Drawing.Point(12, 173);
            this.ItemList.MultiSelect = false;
            this.ItemList.Name = "ItemList";
            this.ItemList.Size = new System.Drawing.Size(641, 272);
            this.ItemList.TabIndex = 4;
            this.ItemList.UseCompatibleStateImageBehavior = false;
            this.ItemList.View = System.Windows.Forms.View.Details;
            this.ItemList.SelectedIndexChanged += new System.EventHandler(this.ItemList_SelectedIndexChanged);
            this.ItemList.DoubleClick += new System.EventHandler(this.ItemList_DoubleClick);
            // 
            // ColHeader_Items
            // 
            this.ColHeader_Items.Text = "Checklist Item";
            this.ColHeader_Items.Width = 420;
            // 
            // ColVerify
            // 
            this.ColVerify.DisplayIndex = 2;
            this.ColVerify.Text = "Verify";
            this.ColVerify.Width = 50;
            // 
            // ColHeader_DisplayOrder
            // 
            this.ColHeader_DisplayOrder.DisplayIndex = 1;
            this.ColHeader_DisplayOrder.Text = "DisplayOrder";
            this.ColHeader_DisplayOrder.Width = 0;
            // 
            // BCommand_RemoveCheckListItem
            // 
            this.BCommand_RemoveCheckListItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BCommand_RemoveCheckListItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BCommand_RemoveCheckListItem.Location = new System.Drawing.Point(587, 448);
            this.BCommand_RemoveCheckListItem.Name = "BCommand_RemoveCheckListItem";
            this.BCommand_RemoveCheckListItem.Size = new System.Drawing.Size(66, 22);
            this.BCommand_RemoveCheckListItem.TabIndex = 5;
            this.BCommand_RemoveCheckListItem.Text = "Remove";
            this.BCommand_RemoveCheckListItem.UseVisualStyleBackColor = false;
            this.BCommand_RemoveCheckListItem.Click += new System.EventHandler(this.BCommand_RemoveCheckListItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::Meltator.Properties.Resources.Line_Black;
            this.pictureBox1.Location = new System.Drawing.Point(12, 131);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(641, 1);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 60;
            this.pictureBox1.TabStop = false;
            // 
            // toolStripNavigationLinks
            // 
            this.toolStripNavigationLinks.BackColor = System.Drawing.Color.LightSlateGray;
            this.toolStripNavigationLinks.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStripNavigationLinks.CanOverflow = false;
            this.toolStripNavigationLinks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripNavigationLinks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripNavigationLinks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNavigationLinks.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStripNavigationLinks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_Next,
            this.toolStripSeparator_BeforeNext});
            this.toolStripNavigationLinks.Location = new System.Drawing.Point(0, 487);
            this.toolStripNavigationLinks.Name = "toolStripNavigationLinks";
            this.toolStripNavigationLinks.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripNavigationLinks.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripNavigationLinks.Size = new System.Drawing.Size(668, 25);
            this.toolStripNavigationLinks.TabIndex = 61;
            // 
            // toolStrip_Next
            // 
            this.toolStrip_Next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStrip_Next.Image = global::Meltator.Properties.Resources.home_48;
            this.toolStrip_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Next.Name = "toolStrip_Next";
            this.toolStrip_Next.Size = new System.Drawing.Size(56, 22);
            this.toolStrip_Next.Text = "Finish";
            this.toolStrip_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStrip_Next.Click += new System.EventHandler(this.toolStrip_Next_Click);
            // 
            // toolStripSeparator_BeforeNext
            // 
            this.toolStripSeparator_BeforeNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator_BeforeNext.ForeColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator_BeforeNext.Name = "toolStripSeparator_BeforeNext";
            this.toolStripSeparator_BeforeNext.Size = new System.Drawing.Size(6, 25);
            // 
            // ConfigReleaseChecklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.Controls.Add(this.toolStripNavigationLinks);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.BCommand_RemoveCheckListItem);
            this.Controls.Add(label2);
            this.Controls.Add(this.ItemList);
            this.Controls.Add(this.BCommand_AddItem);
            this.Controls.Add(label1);
            this.Controls.Add(this.txtItemDescription);
            this.Controls.Add(this.chkVerifyItemBeforeDeployment);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigReleaseChecklist";
            this.Size = new System.Drawing.Size(668, 512);
            this.Load += new System.EventHandler(this.ConfigReleaseChecklist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStripNavigationLinks.ResumeLayout(false);
            this.toolStripNavigationLinks.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkVerifyItemBeforeDeployment;
        private System.Windows.Forms.TextBox txtItemDescription;
        private System.Windows.Forms.Button BCommand_AddItem;
        private System.Windows.Forms.ListView ItemList;
        private System.Windows.Forms.ColumnHeader ColHeader_Items;
        private System.Windows.Forms.ColumnHeader ColHeader_DisplayOrder;
        private System.Windows.Forms.ColumnHeader ColVerify;
        private System.Windows.Forms.Button BCommand_RemoveCheckListItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip toolStripNavigationLinks;
        private System.Windows.Forms.ToolStripButton toolStrip_Next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_BeforeNext;
    }
}
