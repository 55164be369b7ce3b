namespace Meltator
{
	partial class IM_ConfigFilesSettings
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
			this.lblConfigItems = new System.Windows.Forms.Label();
			this.lblConfigItemProperties = new System.Windows.Forms.Label();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStrip_RestoreSettings = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip_Save = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_Close = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.cboServerList = new System.Windows.Forms.ComboBox();
			this.groupBox_MainContainer = new System.Windows.Forms.GroupBox();
			this.splitContainer_SettingView = new System.Windows.Forms.SplitContainer();
			this.BCommand_MoveItemDown = new System.Windows.Forms.Button();
			this.BCommand_MoveItemUp = new System.Windows.Forms.Button();
			this.lvwConfigItems = new System.Windows.Forms.ListView();
			this.ColHeader_Task = new System.Windows.Forms.ColumnHeader();
			this.ColHeader_ExecutionOrder = new System.Windows.Forms.ColumnHeader();
			this.BCommand_UserInstructions = new System.Windows.Forms.Button();
			this.configItemProperties = new System.Windows.Forms.PropertyGrid();
			this.File = new System.Windows.Forms.ColumnHeader();
			this.Version = new System.Windows.Forms.ColumnHeader();
			this.DeploymentInstruction = new System.Windows.Forms.ColumnHeader();
			this.ModifiedOn = new System.Windows.Forms.ColumnHeader();
			this.ColHeaderTask = new System.Windows.Forms.ColumnHeader();
			this.ColExecutionOrder = new System.Windows.Forms.ColumnHeader();
			this.label4 = new System.Windows.Forms.Label();
			this.cboConfigFiles = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			this.toolStrip.SuspendLayout();
			this.groupBox_MainContainer.SuspendLayout();
			this.splitContainer_SettingView.Panel1.SuspendLayout();
			this.splitContainer_SettingView.Panel2.SuspendLayout();
			this.splitContainer_SettingView.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.ForeColor = System.Drawing.Color.Black;
			label1.Location = new System.Drawing.Point(306, 103);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(46, 14);
			label1.TabIndex = 11;
			label1.Text = "Server :";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblConfigItems
			// 
			this.lblConfigItems.AutoSize = true;
			this.lblConfigItems.BackColor = System.Drawing.Color.Transparent;
			this.lblConfigItems.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConfigItems.Location = new System.Drawing.Point(6, 10);
			this.lblConfigItems.Name = "lblConfigItems";
			this.lblConfigItems.Size = new System.Drawing.Size(117, 14);
			this.lblConfigItems.TabIndex = 71;
			this.lblConfigItems.Text = "Configuration Items";
			this.lblConfigItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblConfigItemProperties
			// 
			this.lblConfigItemProperties.AutoSize = true;
			this.lblConfigItemProperties.BackColor = System.Drawing.Color.Transparent;
			this.lblConfigItemProperties.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConfigItemProperties.ForeColor = System.Drawing.Color.Black;
			this.lblConfigItemProperties.Location = new System.Drawing.Point(334, 11);
			this.lblConfigItemProperties.Name = "lblConfigItemProperties";
			this.lblConfigItemProperties.Size = new System.Drawing.Size(66, 14);
			this.lblConfigItemProperties.TabIndex = 72;
			this.lblConfigItemProperties.Text = "Properties";
			this.lblConfigItemProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStrip
			// 
			this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
			this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStrip_RestoreSettings,
			this.toolStripSeparator1,
			this.toolStrip_Save,
			this.toolStrip_Close,
			this.toolStripSeparator3});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip.Size = new System.Drawing.Size(731, 25);
			this.toolStrip.TabIndex = 9;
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
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// cboServerList
			// 
			this.cboServerList.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cboServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboServerList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboServerList.ForeColor = System.Drawing.Color.Black;
			this.cboServerList.FormattingEnabled = true;
			this.cboServerList.Location = new System.Drawing.Point(351, 100);
			this.cboServerList.Name = "cboServerList";
			this.cboServerList.Size = new System.Drawing.Size(363, 22);
			this.cboServerList.TabIndex = 1;
			this.cboServerList.SelectedIndexChanged += new System.EventHandler(this.cboServerList_SelectedIndexChanged);
			// 
			// groupBox_MainContainer
			// 
			this.groupBox_MainContainer.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_MainContainer.Controls.Add(this.splitContainer_SettingView);
			this.groupBox_MainContainer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox_MainContainer.ForeColor = System.Drawing.Color.Black;
			this.groupBox_MainContainer.Location = new System.Drawing.Point(18, 158);
			this.groupBox_MainContainer.Name = "groupBox_MainContainer";
			this.groupBox_MainContainer.Size = new System.Drawing.Size(696, 475);
			this.groupBox_MainContainer.TabIndex = 3;
			this.groupBox_MainContainer.TabStop = false;
			this.groupBox_MainContainer.Text = "Config Settings";
			// 
			// splitContainer_SettingView
			// 
			this.splitContainer_SettingView.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer_SettingView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer_SettingView.Location = new System.Drawing.Point(6, 34);
			this.splitContainer_SettingView.Name = "splitContainer_SettingView";
			// 
			// splitContainer_SettingView.Panel1
			// 
			this.splitContainer_SettingView.Panel1.AutoScroll = true;
			this.splitContainer_SettingView.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer_SettingView.Panel1.Controls.Add(this.lblConfigItems);
			this.splitContainer_SettingView.Panel1.Controls.Add(this.BCommand_MoveItemDown);
			this.splitContainer_SettingView.Panel1.Controls.Add(this.BCommand_MoveItemUp);
			this.splitContainer_SettingView.Panel1.Controls.Add(this.lvwConfigItems);
			this.splitContainer_SettingView.Panel1MinSize = 130;
			// 
			// splitContainer_SettingView.Panel2
			// 
			this.splitContainer_SettingView.Panel2.AutoScroll = true;
			this.splitContainer_SettingView.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer_SettingView.Panel2.Controls.Add(this.lblConfigItemProperties);
			this.splitContainer_SettingView.Panel2.Controls.Add(this.BCommand_UserInstructions);
			this.splitContainer_SettingView.Panel2.Controls.Add(this.configItemProperties);
			this.splitContainer_SettingView.Panel2MinSize = 140;
			this.splitContainer_SettingView.Size = new System.Drawing.Size(684, 432);
			this.splitContainer_SettingView.SplitterDistance = 273;
			this.splitContainer_SettingView.SplitterWidth = 3;
			this.splitContainer_SettingView.TabIndex = 72;
			this.splitContainer_SettingView.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SettingView_SplitterMoved);
			// 
			// BCommand_MoveItemDown
			// 
			this.BCommand_MoveItemDown.BackColor = System.Drawing.Color.Gainsboro;
			this.BCommand_MoveItemDown.BackgroundImage = Meltator.Properties.Resources.arrow_down_48;
			this.BCommand_MoveItemDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BCommand_MoveItemDown.FlatAppearance.BorderSize = 0;
			this.BCommand_MoveItemDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.BCommand_MoveItemDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BCommand_MoveItemDown.Location = new System.Drawing.Point(236, 51);
			this.BCommand_MoveItemDown.Name = "BCommand_MoveItemDown";
			this.BCommand_MoveItemDown.Size = new System.Drawing.Size(21, 23);
			this.BCommand_MoveItemDown.TabIndex = 7;
			this.BCommand_MoveItemDown.UseVisualStyleBackColor = false;
			this.BCommand_MoveItemDown.Click += new System.EventHandler(this.BCommand_MoveItemDown_Click);
			// 
			// BCommand_MoveItemUp
			// 
			this.BCommand_MoveItemUp.BackColor = System.Drawing.Color.Gainsboro;
			this.BCommand_MoveItemUp.BackgroundImage = Meltator.Properties.Resources.arrow_up_48;
			this.BCommand_MoveItemUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BCommand_MoveItemUp.FlatAppearance.BorderSize = 0;
			this.BCommand_MoveItemUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.BCommand_MoveItemUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BCommand_MoveItemUp.Location = new System.Drawing.Point(236, 27);
			this.BCommand_MoveItemUp.Name = "BCommand_MoveItemUp";
			this.BCommand_MoveItemUp.Size = new System.Drawing.Size(21, 23);
			this.BCommand_MoveItemUp.TabIndex = 6;
			this.BCommand_MoveItemUp.UseVisualStyleBackColor = false;
			this.BCommand_MoveItemUp.Click += new System.EventHandler(this.BCommand_MoveItemUp_Click);
			// 
			// lvwConfigItems
			// 
			this.lvwConfigItems.BackColor = System.Drawing.Color.White;
			this.lvwConfigItems.BackgroundImage = Meltator.Properties.Resources.WorkspaceBG;
			this.lvwConfigItems.BackgroundImageTiled = true;
			this.lvwConfigItems.CheckBoxes = true;
			this.lvwConfigItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColHeader_Task,
			this.ColHeader_ExecutionOrder});
			this.lvwConfigItems.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwConfigItems.ForeColor = System.Drawing.Color.Black;
			this.lvwConfigItems.FullRowSelect = true;
			this.lvwConfigItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvwConfigItems.HideSelection = false;
			this.lvwConfigItems.LabelWrap = false;
			this.lvwConfigItems.Location = new System.Drawing.Point(5, 27);
			this.lvwConfigItems.MultiSelect = false;
			this.lvwConfigItems.Name = "lvwConfigItems";
			this.lvwConfigItems.Size = new System.Drawing.Size(229, 396);
			this.lvwConfigItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvwConfigItems.TabIndex = 4;
			this.lvwConfigItems.UseCompatibleStateImageBehavior = false;
			this.lvwConfigItems.View = System.Windows.Forms.View.Details;
			this.lvwConfigItems.SelectedIndexChanged += new System.EventHandler(this.lvwConfigItems_SelectedIndexChanged);
			this.lvwConfigItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwConfigItems_ItemCheck);
			// 
			// ColHeader_Task
			// 
			this.ColHeader_Task.Width = 400;
			// 
			// ColHeader_ExecutionOrder
			// 
			this.ColHeader_ExecutionOrder.Width = 0;
			// 
			// BCommand_UserInstructions
			// 
			this.BCommand_UserInstructions.BackColor = System.Drawing.Color.Transparent;
			this.BCommand_UserInstructions.BackgroundImage = Meltator.Properties.Resources.lightbulb_48;
			this.BCommand_UserInstructions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.BCommand_UserInstructions.FlatAppearance.BorderSize = 0;
			this.BCommand_UserInstructions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BCommand_UserInstructions.Location = new System.Drawing.Point(59, 6);
			this.BCommand_UserInstructions.Name = "BCommand_UserInstructions";
			this.BCommand_UserInstructions.Size = new System.Drawing.Size(21, 23);
			this.BCommand_UserInstructions.TabIndex = 9;
			this.BCommand_UserInstructions.TabStop = false;
			this.BCommand_UserInstructions.UseVisualStyleBackColor = false;
			this.BCommand_UserInstructions.Visible = false;
			this.BCommand_UserInstructions.Click += new System.EventHandler(this.BCommand_UserInstructions_Click);
			// 
			// configItemProperties
			// 
			this.configItemProperties.BackColor = System.Drawing.Color.WhiteSmoke;
			this.configItemProperties.CategoryForeColor = System.Drawing.Color.Black;
			this.configItemProperties.CommandsBackColor = System.Drawing.Color.DimGray;
			this.configItemProperties.CommandsForeColor = System.Drawing.Color.White;
			this.configItemProperties.Font = new System.Drawing.Font("Calibri", 8.25F);
			this.configItemProperties.HelpBackColor = System.Drawing.Color.LightGray;
			this.configItemProperties.HelpForeColor = System.Drawing.Color.Black;
			this.configItemProperties.LineColor = System.Drawing.Color.Silver;
			this.configItemProperties.Location = new System.Drawing.Point(6, 6);
			this.configItemProperties.Name = "configItemProperties";
			this.configItemProperties.Size = new System.Drawing.Size(395, 416);
			this.configItemProperties.TabIndex = 5;
			this.configItemProperties.ViewBackColor = System.Drawing.Color.WhiteSmoke;
			this.configItemProperties.ViewForeColor = System.Drawing.Color.Black;
			this.configItemProperties.Click += new System.EventHandler(this.configItemProperties_Click);
			this.configItemProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.configItemProperties_PropertyValueChanged);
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
			// ColHeaderTask
			// 
			this.ColHeaderTask.Width = 400;
			// 
			// ColExecutionOrder
			// 
			this.ColExecutionOrder.Width = 0;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(0, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(731, 22);
			this.label4.TabIndex = 71;
			this.label4.Text = "Select targer server && configuration file and verify settings in the below secti" +
				"on";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboConfigFiles
			// 
			this.cboConfigFiles.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cboConfigFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboConfigFiles.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboConfigFiles.ForeColor = System.Drawing.Color.Black;
			this.cboConfigFiles.FormattingEnabled = true;
			this.cboConfigFiles.Location = new System.Drawing.Point(351, 129);
			this.cboConfigFiles.Name = "cboConfigFiles";
			this.cboConfigFiles.Size = new System.Drawing.Size(363, 22);
			this.cboConfigFiles.TabIndex = 2;
			this.cboConfigFiles.SelectedIndexChanged += new System.EventHandler(this.cboConfigFiles_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(288, 132);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 14);
			this.label2.TabIndex = 72;
			this.label2.Text = "Config File :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// IM_ConfigFilesSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.cboConfigFiles);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBox_MainContainer);
			this.Controls.Add(this.cboServerList);
			this.Controls.Add(label1);
			this.Controls.Add(this.toolStrip);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "IM_ConfigFilesSettings";
			this.Size = new System.Drawing.Size(731, 697);
			this.Load += new System.EventHandler(this.IM_ConfigFilesSettings_Load);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.groupBox_MainContainer.ResumeLayout(false);
			this.splitContainer_SettingView.Panel1.ResumeLayout(false);
			this.splitContainer_SettingView.Panel1.PerformLayout();
			this.splitContainer_SettingView.Panel2.ResumeLayout(false);
			this.splitContainer_SettingView.Panel2.PerformLayout();
			this.splitContainer_SettingView.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStrip_RestoreSettings;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStrip_Save;
		private System.Windows.Forms.ToolStripButton toolStrip_Close;
		private System.Windows.Forms.ComboBox cboServerList;
		private System.Windows.Forms.GroupBox groupBox_MainContainer;
		private System.Windows.Forms.ColumnHeader File;
		private System.Windows.Forms.ColumnHeader Version;
		private System.Windows.Forms.ColumnHeader DeploymentInstruction;
		private System.Windows.Forms.ColumnHeader ModifiedOn;
		private System.Windows.Forms.ColumnHeader ColHeaderTask;
		private System.Windows.Forms.ColumnHeader ColExecutionOrder;
		private System.Windows.Forms.SplitContainer splitContainer_SettingView;
		private System.Windows.Forms.Button BCommand_MoveItemDown;
		private System.Windows.Forms.Button BCommand_MoveItemUp;
		private System.Windows.Forms.ListView lvwConfigItems;
		private System.Windows.Forms.ColumnHeader ColHeader_Task;
		private System.Windows.Forms.ColumnHeader ColHeader_ExecutionOrder;
		private System.Windows.Forms.PropertyGrid configItemProperties;
		private System.Windows.Forms.Label lblConfigItems;
		private System.Windows.Forms.Label lblConfigItemProperties;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cboConfigFiles;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button BCommand_UserInstructions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private ListViewColumnSorter loColumnSorter;
		private System.Windows.Forms.ToolTip loToolTip;
	}
}
