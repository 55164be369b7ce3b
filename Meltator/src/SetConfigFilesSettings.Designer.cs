namespace Meltator
{
    partial class SetConfigFilesSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetConfigFilesSettings));
            this.ColHeader_Task = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.cboServers = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboConfigFiles = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.BCommand_RemoveConfigTask = new System.Windows.Forms.Button();
            this.BCommand_MoveTaskDown = new System.Windows.Forms.Button();
            this.BCommand_MoveTaskUp = new System.Windows.Forms.Button();
            this.TaskList = new System.Windows.Forms.ListView();
            this.ColHeaderTask = new System.Windows.Forms.ColumnHeader();
            this.ColExecutionOrder = new System.Windows.Forms.ColumnHeader();
            this.Column_HeaderTask = new System.Windows.Forms.ColumnHeader();
            this.Column_ExecutionOrder = new System.Windows.Forms.ColumnHeader();
            this.BCommand_AddConfigTask = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cboConfigTasks = new System.Windows.Forms.ComboBox();
            this.toolStripNavigationLinks = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Back = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_PostBack = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator_BeforeNext = new System.Windows.Forms.ToolStripSeparator();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStrip_ServerOptions = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Home = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1.SuspendLayout();
            this.toolStripNavigationLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip_ServerOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // ColHeader_Task
            // 
            this.ColHeader_Task.Text = "Task";
            this.ColHeader_Task.Width = 400;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(321, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 14);
            this.label1.TabIndex = 64;
            this.label1.Text = "Server Name: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboServers
            // 
            this.cboServers.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServers.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboServers.FormattingEnabled = true;
            this.cboServers.Items.AddRange(new object[] {
            "<Set Deployment Instruction>",
            "No Action",
            "File must pre-exist at the target folder"});
            this.cboServers.Location = new System.Drawing.Point(392, 54);
            this.cboServers.Name = "cboServers";
            this.cboServers.Size = new System.Drawing.Size(273, 21);
            this.cboServers.TabIndex = 63;
            this.cboServers.SelectedIndexChanged += new System.EventHandler(this.cboServers_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(333, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 14);
            this.label2.TabIndex = 68;
            this.label2.Text = "Config File:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboConfigFiles
            // 
            this.cboConfigFiles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboConfigFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConfigFiles.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConfigFiles.FormattingEnabled = true;
            this.cboConfigFiles.Items.AddRange(new object[] {
            "<Set Deployment Instruction>",
            "No Action",
            "File must pre-exist at the target folder"});
            this.cboConfigFiles.Location = new System.Drawing.Point(392, 79);
            this.cboConfigFiles.Name = "cboConfigFiles";
            this.cboConfigFiles.Size = new System.Drawing.Size(273, 21);
            this.cboConfigFiles.TabIndex = 69;
            this.cboConfigFiles.SelectedIndexChanged += new System.EventHandler(this.cboConfigFiles_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(0, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(668, 22);
            this.label4.TabIndex = 70;
            this.label4.Text = "Select Server and Configuration File for that you want to define settings";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.PropertyGrid);
            this.panel1.Controls.Add(this.BCommand_RemoveConfigTask);
            this.panel1.Controls.Add(this.BCommand_MoveTaskDown);
            this.panel1.Controls.Add(this.BCommand_MoveTaskUp);
            this.panel1.Controls.Add(this.TaskList);
            this.panel1.Location = new System.Drawing.Point(7, 147);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(658, 332);
            this.panel1.TabIndex = 76;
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
            this.PropertyGrid.Size = new System.Drawing.Size(368, 314);
            this.PropertyGrid.TabIndex = 45;
            this.PropertyGrid.ViewBackColor = System.Drawing.Color.WhiteSmoke;
            this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
            // 
            // BCommand_RemoveConfigTask
            // 
            this.BCommand_RemoveConfigTask.BackColor = System.Drawing.Color.Silver;
            this.BCommand_RemoveConfigTask.BackgroundImage = global::Meltator.Properties.Resources.cancel_48;
            this.BCommand_RemoveConfigTask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_RemoveConfigTask.FlatAppearance.BorderSize = 0;
            this.BCommand_RemoveConfigTask.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_RemoveConfigTask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_RemoveConfigTask.Location = new System.Drawing.Point(239, 62);
            this.BCommand_RemoveConfigTask.Name = "BCommand_RemoveConfigTask";
            this.BCommand_RemoveConfigTask.Size = new System.Drawing.Size(21, 23);
            this.BCommand_RemoveConfigTask.TabIndex = 44;
            this.BCommand_RemoveConfigTask.UseVisualStyleBackColor = false;
            this.BCommand_RemoveConfigTask.Click += new System.EventHandler(this.BCommand_RemoveConfigTask_Click);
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
            this.BCommand_MoveTaskDown.TabIndex = 43;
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
            this.BCommand_MoveTaskUp.TabIndex = 42;
            this.BCommand_MoveTaskUp.UseVisualStyleBackColor = false;
            this.BCommand_MoveTaskUp.Click += new System.EventHandler(this.BCommand_MoveTaskUp_Click);
            // 
            // TaskList
            // 
            this.TaskList.BackColor = System.Drawing.Color.White;
            this.TaskList.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.TaskList.BackgroundImageTiled = true;
            this.TaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColHeaderTask,
            this.ColExecutionOrder});
            this.TaskList.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TaskList.FullRowSelect = true;
            this.TaskList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TaskList.HideSelection = false;
            this.TaskList.LabelWrap = false;
            this.TaskList.Location = new System.Drawing.Point(4, 10);
            this.TaskList.MultiSelect = false;
            this.TaskList.Name = "TaskList";
            this.TaskList.Size = new System.Drawing.Size(234, 314);
            this.TaskList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.TaskList.TabIndex = 38;
            this.TaskList.UseCompatibleStateImageBehavior = false;
            this.TaskList.View = System.Windows.Forms.View.Details;
            this.TaskList.SelectedIndexChanged += new System.EventHandler(this.TaskList_SelectedIndexChanged);
            // 
            // ColHeaderTask
            // 
            this.ColHeaderTask.Width = 400;
            // 
            // ColExecutionOrder
            // 
            this.ColExecutionOrder.Width = 0;
            // 
            // Column_HeaderTask
            // 
            this.Column_HeaderTask.Width = 400;
            // 
            // Column_ExecutionOrder
            // 
            this.Column_ExecutionOrder.Width = 0;
            // 
            // BCommand_AddConfigTask
            // 
            this.BCommand_AddConfigTask.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BCommand_AddConfigTask.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BCommand_AddConfigTask.Location = new System.Drawing.Point(599, 112);
            this.BCommand_AddConfigTask.Name = "BCommand_AddConfigTask";
            this.BCommand_AddConfigTask.Size = new System.Drawing.Size(66, 22);
            this.BCommand_AddConfigTask.TabIndex = 75;
            this.BCommand_AddConfigTask.Text = "Add";
            this.BCommand_AddConfigTask.UseVisualStyleBackColor = false;
            this.BCommand_AddConfigTask.Click += new System.EventHandler(this.BCommand_AddConfigTask_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(288, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 14);
            this.label3.TabIndex = 74;
            this.label3.Text = "Configuration Tasks:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboConfigTasks
            // 
            this.cboConfigTasks.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboConfigTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConfigTasks.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConfigTasks.FormattingEnabled = true;
            this.cboConfigTasks.Items.AddRange(new object[] {
            "<Set Deployment Instruction>",
            "No Action",
            "File must pre-exist at the target folder"});
            this.cboConfigTasks.Location = new System.Drawing.Point(392, 112);
            this.cboConfigTasks.Name = "cboConfigTasks";
            this.cboConfigTasks.Size = new System.Drawing.Size(207, 21);
            this.cboConfigTasks.TabIndex = 73;
            // 
            // toolStripNavigationLinks
            // 
            this.toolStripNavigationLinks.BackColor = System.Drawing.Color.LightSlateGray;
            this.toolStripNavigationLinks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripNavigationLinks.BackgroundImage")));
            this.toolStripNavigationLinks.CanOverflow = false;
            this.toolStripNavigationLinks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripNavigationLinks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.toolStripNavigationLinks.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripNavigationLinks.Size = new System.Drawing.Size(668, 25);
            this.toolStripNavigationLinks.TabIndex = 77;
            // 
            // toolStrip_Back
            // 
            this.toolStrip_Back.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.toolStrip_Next.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.pictureBox1.Location = new System.Drawing.Point(7, 145);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(658, 1);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 78;
            this.pictureBox1.TabStop = false;
            // 
            // toolStrip_ServerOptions
            // 
            this.toolStrip_ServerOptions.AllowItemReorder = true;
            this.toolStrip_ServerOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip_ServerOptions.BackgroundImage")));
            this.toolStrip_ServerOptions.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip_ServerOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_ServerOptions.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip_ServerOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Home,
            this.toolStripSeparator2});
            this.toolStrip_ServerOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_ServerOptions.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_ServerOptions.Margin = new System.Windows.Forms.Padding(1000, 0, 0, 0);
            this.toolStrip_ServerOptions.Name = "toolStrip_ServerOptions";
            this.toolStrip_ServerOptions.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip_ServerOptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip_ServerOptions.Size = new System.Drawing.Size(668, 25);
            this.toolStrip_ServerOptions.TabIndex = 79;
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
            // SetConfigFilesSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.Controls.Add(this.toolStrip_ServerOptions);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolStripNavigationLinks);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.BCommand_AddConfigTask);
            this.Controls.Add(this.cboConfigTasks);
            this.Controls.Add(this.cboServers);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboConfigFiles);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SetConfigFilesSettings";
            this.Size = new System.Drawing.Size(668, 512);
            this.Load += new System.EventHandler(this.SetConfigFilesSettings_Load);
            this.panel1.ResumeLayout(false);
            this.toolStripNavigationLinks.ResumeLayout(false);
            this.toolStripNavigationLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip_ServerOptions.ResumeLayout(false);
            this.toolStrip_ServerOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColumnHeader ColHeader_Task;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboServers;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboConfigFiles;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PropertyGrid PropertyGrid;
        private System.Windows.Forms.Button BCommand_RemoveConfigTask;
        private System.Windows.Forms.Button BCommand_MoveTaskDown;
        private System.Windows.Forms.Button BCommand_MoveTaskUp;
        private System.Windows.Forms.ListView TaskList;
        private System.Windows.Forms.ColumnHeader Column_HeaderTask;
        private System.Windows.Forms.ColumnHeader Column_ExecutionOrder;
        private System.Windows.Forms.Button BCommand_AddConfigTask;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboConfigTasks;
        private System.Windows.Forms.ColumnHeader ColHeaderTask;
        private System.Windows.Forms.ColumnHeader ColExecutionOrder;
        private System.Windows.Forms.ToolStrip toolStripNavigationLinks;
        private System.Windows.Forms.ToolStripButton toolStrip_Back;
        private System.Windows.Forms.ToolStripButton toolStrip_Next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_PostBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_BeforeNext;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip toolStrip_ServerOptions;
        private System.Windows.Forms.ToolStripButton toolStripButton_Home;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
