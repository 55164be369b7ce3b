namespace Meltator
{
    partial class ConfigWebServer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblAppName = new System.Windows.Forms.Label();
            this.cboWebServerTasks = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BCommand_AddServerTask = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.BCommand_RemoveServerTask = new System.Windows.Forms.Button();
            this.BCommand_MoveTaskDown = new System.Windows.Forms.Button();
            this.BCommand_MoveTaskUp = new System.Windows.Forms.Button();
            this.TaskList = new System.Windows.Forms.ListView();
            this.ColHeader_Tasks = new System.Windows.Forms.ColumnHeader();
            this.ColHeader_ExecutionOrder = new System.Windows.Forms.ColumnHeader();
            this.toolStrip_ServerOptions = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_FileStructureConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Home = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_UserInstructions = new System.Windows.Forms.ToolStripButton();
            this.toolStripNavigationLinks = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Back = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_PostBack = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator_BeforeNext = new System.Windows.Forms.ToolStripSeparator();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1.SuspendLayout();
            this.toolStrip_ServerOptions.SuspendLayout();
            this.toolStripNavigationLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripSeparator1.ForeColor = System.Drawing.Color.Black;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // txtServerName
            // 
            this.txtServerName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtServerName.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerName.Location = new System.Drawing.Point(392, 46);
            this.txtServerName.MaxLength = 200;
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(273, 21);
            this.txtServerName.TabIndex = 1;
            this.txtServerName.Tag = "Y__________";
            this.txtServerName.TextChanged += new System.EventHandler(this.txtServerName_TextChanged);
            this.txtServerName.Leave += new System.EventHandler(this.txtServerName_Leave);
            this.txtServerName.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerName_Validating);
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.BackColor = System.Drawing.Color.Transparent;
            this.lblAppName.Location = new System.Drawing.Point(321, 51);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(73, 14);
            this.lblAppName.TabIndex = 17;
            this.lblAppName.Text = "Server Name:";
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboWebServerTasks
            // 
            this.cboWebServerTasks.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboWebServerTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWebServerTasks.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboWebServerTasks.FormattingEnabled = true;
            this.cboWebServerTasks.Items.AddRange(new object[] {
            "<Set Deployment Instruction>",
            "No Action",
            "File must pre-exist at the target folder"});
            this.cboWebServerTasks.Location = new System.Drawing.Point(392, 76);
            this.cboWebServerTasks.Name = "cboWebServerTasks";
            this.cboWebServerTasks.Size = new System.Drawing.Size(207, 21);
            this.cboWebServerTasks.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(300, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 14);
            this.label1.TabIndex = 34;
            this.label1.Text = "Deployment Task:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BCommand_AddServerTask
            // 
            this.BCommand_AddServerTask.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BCommand_AddServerTask.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BCommand_AddServerTask.Location = new System.Drawing.Point(599, 76);
            this.BCommand_AddServerTask.Name = "BCommand_AddServerTask";
            this.BCommand_AddServerTask.Size = new System.Drawing.Size(66, 22);
            this.BCommand_AddServerTask.TabIndex = 7;
            this.BCommand_AddServerTask.Text = "Add";
            this.BCommand_AddServerTask.UseVisualStyleBackColor = false;
            this.BCommand_AddServerTask.Click += new System.EventHandler(this.BCommand_AddServerTask_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.PropertyGrid);
            this.panel1.Controls.Add(this.BCommand_RemoveServerTask);
            this.panel1.Controls.Add(this.BCommand_MoveTaskDown);
            this.panel1.Controls.Add(this.BCommand_MoveTaskUp);
            this.panel1.Controls.Add(this.TaskList);
            this.panel1.Location = new System.Drawing.Point(7, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(658, 372);
            this.panel1.TabIndex = 46;
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.BackColor = System.Drawing.Color.DarkGray;
            this.PropertyGrid.CategoryForeColor = System.Drawing.Color.Black;
            this.PropertyGrid.CommandsBackColor = System.Drawing.Color.DimGray;
            this.PropertyGrid.CommandsForeColor = System.Drawing.Color.White;
            this.PropertyGrid.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PropertyGrid.HelpBackColor = System.Drawing.Color.DarkGray;
            this.PropertyGrid.LineColor = System.Drawing.Color.Silver;
            this.PropertyGrid.Location = new System.Drawing.Point(282, 10);
            this.PropertyGrid.Name = "PropertyGrid";
            this.PropertyGrid.Size = new System.Drawing.Size(368, 355);
            this.PropertyGrid.TabIndex = 9;
            this.PropertyGrid.ViewBackColor = System.Drawing.Color.WhiteSmoke;
            this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
            // 
            // BCommand_RemoveServerTask
            // 
            this.BCommand_RemoveServerTask.BackColor = System.Drawing.Color.Silver;
            this.BCommand_RemoveServerTask.BackgroundImage = global::Meltator.Properties.Resources.cancel_48;
            this.BCommand_RemoveServerTask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_RemoveServerTask.FlatAppearance.BorderSize = 0;
            this.BCommand_RemoveServerTask.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_RemoveServerTask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_RemoveServerTask.Location = new System.Drawing.Point(239, 62);
            this.BCommand_RemoveServerTask.Name = "BCommand_RemoveServerTask";
            this.BCommand_RemoveServerTask.Size = new System.Drawing.Size(21, 23);
            this.BCommand_RemoveServerTask.TabIndex = 12;
            this.BCommand_RemoveServerTask.UseVisualStyleBackColor = false;
            this.BCommand_RemoveServerTask.Click += new System.EventHandler(this.BCommand_RemoveServerTask_Click);
            // 
            // BCommand_MoveTaskDown
            // 
            this.BCommand_MoveTaskDown.BackColor = System.Drawing.Color.Silver;
            this.BCommand_MoveTaskDown.BackgroundImage = global::Meltator.Properties.Resources.arrow_down_48;
            this.BCommand_MoveTaskDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_MoveTaskDown.FlatAppearance.BorderSize = 0;
            this.BCommand_MoveTaskDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_MoveTaskDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_MoveTaskDown.Location = new System.Drawing.Point(239, 34);
            this.BCommand_MoveTaskDown.Name = "BCommand_MoveTaskDown";
            this.BCommand_MoveTaskDown.Size = new System.Drawing.Size(21, 23);
            this.BCommand_MoveTaskDown.TabIndex = 11;
            this.BCommand_MoveTaskDown.UseVisualStyleBackColor = false;
            this.BCommand_MoveTaskDown.Click += new System.EventHandler(this.BCommand_MoveTaskDown_Click);
            // 
            // BCommand_MoveTaskUp
            // 
            this.BCommand_MoveTaskUp.BackColor = System.Drawing.Color.Silver;
            this.BCommand_MoveTaskUp.BackgroundImage = global::Meltator.Properties.Resources.arrow_up_48;
            this.BCommand_MoveTaskUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_MoveTaskUp.FlatAppearance.BorderSize = 0;
            this.BCommand_MoveTaskUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_MoveTaskUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_MoveTaskUp.Location = new System.Drawing.Point(239, 10);
            this.BCommand_MoveTaskUp.Name = "BCommand_MoveTaskUp";
            this.BCommand_MoveTaskUp.Size = new System.Drawing.Size(21, 23);
            this.BCommand_MoveTaskUp.TabIndex = 10;
            this.BCommand_MoveTaskUp.UseVisualStyleBackColor = false;
            this.BCommand_MoveTaskUp.Click += new System.EventHandler(this.BCommand_MoveTaskUp_Click);
            // 
            // TaskList
            // 
            this.TaskList.BackColor = System.Drawing.Color.White;
            this.TaskList.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.TaskList.BackgroundImageTiled = true;
            this.TaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColHeader_Tasks,
            this.ColHeader_ExecutionOrder});
            this.TaskList.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TaskList.FullRowSelect = true;
            this.TaskList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TaskList.HideSelection = false;
            this.TaskList.LabelWrap = false;
            this.TaskList.Location = new System.Drawing.Point(4, 10);
            this.TaskList.MultiSelect = false;
            this.TaskList.Name = "TaskList";
            this.TaskList.Size = new System.Drawing.Size(234, 355);
            this.TaskList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.TaskList.TabIndex = 8;
            this.TaskList.UseCompatibleStateImageBehavior = false;
            this.TaskList.View = System.Windows.Forms.View.Details;
            this.TaskList.SelectedIndexChanged += new System.EventHandler(this.TaskList_SelectedIndexChanged);
            // 
            // ColHeader_Tasks
            // 
            this.ColHeader_Tasks.Text = "Task";
            this.ColHeader_Tasks.Width = 400;
            // 
            // ColHeader_ExecutionOrder
            // 
            this.ColHeader_ExecutionOrder.Text = "Execution Order";
            this.ColHeader_ExecutionOrder.Width = 20;
            // 
            // toolStrip_ServerOptions
            // 
            this.toolStrip_ServerOptions.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip_ServerOptions.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip_ServerOptions.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStrip_ServerOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_ServerOptions.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip_ServerOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_FileStructureConfig,
            toolStripSeparator3,
            this.toolStripButton_Home,
            this.toolStripSeparator2,
            this.toolStripButton_UserInstructions,
            toolStripSeparator1});
            this.toolStrip_ServerOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_ServerOptions.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_ServerOptions.Name = "toolStrip_ServerOptions";
            this.toolStrip_ServerOptions.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip_ServerOptions.Size = new System.Drawing.Size(668, 25);
            this.toolStrip_ServerOptions.TabIndex = 48;
            // 
            // toolStripButton_FileStructureConfig
            // 
            this.toolStripButton_FileStructureConfig.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_FileStructureConfig.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_FileStructureConfig.Image = global::Meltator.Properties.Resources.folder_add_48;
            this.toolStripButton_FileStructureConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_FileStructureConfig.Name = "toolStripButton_FileStructureConfig";
            this.toolStripButton_FileStructureConfig.Size = new System.Drawing.Size(93, 22);
            this.toolStripButton_FileStructureConfig.Text = "File Structure";
            this.toolStripButton_FileStructureConfig.ToolTipText = "File Structure Configuration";
            this.toolStripButton_FileStructureConfig.Click += new System.EventHandler(this.toolStripButton_FileStructureConfig_Click);
            // 
            // toolStripButton_Home
            // 
            this.toolStripButton_Home.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Home.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Home.Image = global::Meltator.Properties.Resources.home_48;
            this.toolStripButton_Home.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Home.Name = "toolStripButton_Home";
            this.toolStripButton_Home.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Home.Text = "Home";
            this.toolStripButton_Home.Click += new System.EventHandler(this.toolStripButton_Home_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_UserInstructions
            // 
            this.toolStripButton_UserInstructions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_UserInstructions.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton_UserInstructions.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_UserInstructions.Image = global::Meltator.Properties.Resources.lightbulb_48;
            this.toolStripButton_UserInstructions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_UserInstructions.Name = "toolStripButton_UserInstructions";
            this.toolStripButton_UserInstructions.Size = new System.Drawing.Size(105, 22);
            this.toolStripButton_UserInstructions.Text = "Set Instructions";
            this.toolStripButton_UserInstructions.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton_UserInstructions.ToolTipText = "Set User Instructions";
            this.toolStripButton_UserInstructions.Click += new System.EventHandler(this.toolStripButton_UserInstructions_Click);
            // 
            // toolStripNavigationLinks
            // 
            this.toolStripNavigationLinks.BackColor = System.Drawing.Color.Transparent;
            this.toolStripNavigationLinks.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStripNavigationLinks.CanOverflow = false;
            this.toolStripNavigationLinks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripNavigationLinks.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripNavigationLinks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNavigationLinks.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStripNavigationLinks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_Back,
            this.toolStrip_Next,
            this.toolStripSeparator_PostBack,
            this.toolStripSeparator_BeforeNext});
            this.toolStripNavigationLinks.Location = new System.Drawing.Point(0, 487);
            this.toolStripNavigationLinks.Name = "toolStripNavigationLinks";
            this.toolStripNavigationLinks.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripNavigationLinks.Size = new System.Drawing.Size(668, 25);
            this.toolStripNavigationLinks.TabIndex = 47;
            // 
            // toolStrip_Back
            // 
            this.toolStrip_Back.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStrip_Back.ForeColor = System.Drawing.Color.Black;
            this.toolStrip_Back.Image = global::Meltator.Properties.Resources.arrow_left_48;
            this.toolStrip_Back.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Back.Name = "toolStrip_Back";
            this.toolStrip_Back.Size = new System.Drawing.Size(51, 22);
            this.toolStrip_Back.Text = "Back";
            this.toolStrip_Back.VisibleChanged += new System.EventHandler(this.toolStrip_Back_VisibleChanged);
            this.toolStrip_Back.Click += new System.EventHandler(this.toolStrip_Back_Click);
            // 
            // toolStrip_Next
            // 
            this.toolStrip_Next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStrip_Next.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStrip_Next.ForeColor = System.Drawing.Color.Black;
            this.toolStrip_Next.Image = global::Meltator.Properties.Resources.arrow_right_48;
            this.toolStrip_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Next.Name = "toolStrip_Next";
            this.toolStrip_Next.Size = new System.Drawing.Size(52, 22);
            this.toolStrip_Next.Text = "Next";
            this.toolStrip_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStrip_Next.VisibleChanged += new System.EventHandler(this.toolStrip_Next_VisibleChanged);
            this.toolStrip_Next.Click += new System.EventHandler(this.toolStrip_Next_Click);
            // 
            // toolStripSeparator_PostBack
            // 
            this.toolStripSeparator_PostBack.Name = "toolStripSeparator_PostBack";
            this.toolStripSeparator_PostBack.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator_BeforeNext
            // 
            this.toolStripSeparator_BeforeNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator_BeforeNext.ForeColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator_BeforeNext.Name = "toolStripSeparator_BeforeNext";
            this.toolStripSeparator_BeforeNext.Size = new System.Drawing.Size(6, 25);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::Meltator.Properties.Resources.Line_Black;
            this.pictureBox1.Location = new System.Drawing.Point(7, 112);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(658, 1);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // 
            // ConfigWebServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.Controls.Add(this.toolStrip_ServerOptions);
            this.Controls.Add(this.toolStripNavigationLinks);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.BCommand_AddServerTask);
            this.Controls.Add(this.cboWebServerTasks);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblAppName);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigWebServer";
            this.Size = new System.Drawing.Size(668, 512);
            this.Load += new System.EventHandler(this.ConfigWebServer_Load);
            this.panel1.ResumeLayout(false);
            this.toolStrip_ServerOptions.ResumeLayout(false);
            this.toolStrip_ServerOptions.PerformLayout();
            this.toolStripNavigationLinks.ResumeLayout(false);
            this.toolStripNavigationLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.ComboBox cboWebServerTasks;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BCommand_AddServerTask;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PropertyGrid PropertyGrid;
        private System.Windows.Forms.Button BCommand_RemoveServerTask;
        private System.Windows.Forms.Button BCommand_MoveTaskDown;
        private System.Windows.Forms.Button BCommand_MoveTaskUp;
        private System.Windows.Forms.ListView TaskList;
        private System.Windows.Forms.ColumnHeader ColHeader_Tasks;
        private System.Windows.Forms.ColumnHeader ColHeader_ExecutionOrder;
        private System.Windows.Forms.ToolStrip toolStripNavigationLinks;
        private System.Windows.Forms.ToolStripButton toolStrip_Back;
        private System.Windows.Forms.ToolStripButton toolStrip_Next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_PostBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_BeforeNext;
        private System.Windows.Forms.ToolStrip toolStrip_ServerOptions;
        private System.Windows.Forms.ToolStripButton toolStripButton_FileStructureConfig;
        private System.Windows.Forms.ToolStripButton toolStripButton_UserInstructions;
        private System.Windows.Forms.ToolStripButton toolStripButton_Home;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
