namespace Meltator
{
    partial class ConfigCustomAction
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
            this.lblSelectActionTemplate = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_NewActionConfig = new System.Windows.Forms.TabPage();
            this.BCommand_TemplatePathToolTip = new System.Windows.Forms.Button();
            this.BCommand_DisplayHelpText = new System.Windows.Forms.Button();
            this.cboActionTemplate = new System.Windows.Forms.ComboBox();
            this.Command_SaveConfiguration = new System.Windows.Forms.LinkLabel();
            this.PropGrid_ActionProperties = new System.Windows.Forms.PropertyGrid();
            this.Command_SwitchToFileView_NewActionTab = new System.Windows.Forms.LinkLabel();
            this.tabPage_ExistingConfiguration = new System.Windows.Forms.TabPage();
            this.Command_SwitchToFileView = new System.Windows.Forms.LinkLabel();
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.BCommand_RemoveExistingAction = new System.Windows.Forms.Button();
            this.BCommand_MoveItemDown = new System.Windows.Forms.Button();
            this.BCommand_MoveItemUp = new System.Windows.Forms.Button();
            this.lvwActiveConfigItems = new System.Windows.Forms.ListView();
            this.ColHeader_ActionName = new System.Windows.Forms.ColumnHeader();
            this.ColHeader_ExecutionOrder = new System.Windows.Forms.ColumnHeader();
            this.lblConfigItems = new System.Windows.Forms.Label();
            this.splitContainer_ConfigurationDetails = new System.Windows.Forms.SplitContainer();
            this.PropGrid_CurrentConfig = new System.Windows.Forms.PropertyGrid();
            this.lvwActiveConfigFiles = new System.Windows.Forms.ListView();
            this.columnHeader_FileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_FilePath = new System.Windows.Forms.ColumnHeader();
            this.tabControl.SuspendLayout();
            this.tabPage_NewActionConfig.SuspendLayout();
            this.tabPage_ExistingConfiguration.SuspendLayout();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            this.splitContainer_ConfigurationDetails.Panel1.SuspendLayout();
            this.splitContainer_ConfigurationDetails.Panel2.SuspendLayout();
            this.splitContainer_ConfigurationDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectActionTemplate
            // 
            this.lblSelectActionTemplate.AutoSize = true;
            this.lblSelectActionTemplate.BackColor = System.Drawing.Color.DarkGray;
            this.lblSelectActionTemplate.Location = new System.Drawing.Point(218, 40);
            this.lblSelectActionTemplate.Name = "lblSelectActionTemplate";
            this.lblSelectActionTemplate.Size = new System.Drawing.Size(87, 13);
            this.lblSelectActionTemplate.TabIndex = 1;
            this.lblSelectActionTemplate.Text = "Action Template:";
            this.lblSelectActionTemplate.Click += new System.EventHandler(this.lblSelectActionTemplate_Click);
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tabPage_NewActionConfig);
            this.tabControl.Controls.Add(this.tabPage_ExistingConfiguration);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(628, 483);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage_NewActionConfig
            // 
            this.tabPage_NewActionConfig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_NewActionConfig.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.tabPage_NewActionConfig.Controls.Add(this.BCommand_TemplatePathToolTip);
            this.tabPage_NewActionConfig.Controls.Add(this.BCommand_DisplayHelpText);
            this.tabPage_NewActionConfig.Controls.Add(this.cboActionTemplate);
            this.tabPage_NewActionConfig.Controls.Add(this.lblSelectActionTemplate);
            this.tabPage_NewActionConfig.Controls.Add(this.Command_SaveConfiguration);
            this.tabPage_NewActionConfig.Controls.Add(this.PropGrid_ActionProperties);
            this.tabPage_NewActionConfig.Controls.Add(this.Command_SwitchToFileView_NewActionTab);
            this.tabPage_NewActionConfig.Location = new System.Drawing.Point(4, 25);
            this.tabPage_NewActionConfig.Name = "tabPage_NewActionConfig";
            this.tabPage_NewActionConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NewActionConfig.Size = new System.Drawing.Size(620, 454);
            this.tabPage_NewActionConfig.TabIndex = 0;
            this.tabPage_NewActionConfig.Text = "New Action Configuration";
            // 
            // BCommand_TemplatePathToolTip
            // 
            this.BCommand_TemplatePathToolTip.BackColor = System.Drawing.Color.DarkGray;
            this.BCommand_TemplatePathToolTip.BackgroundImage = global::Meltator.Properties.Resources.lightbulb_48;
            this.BCommand_TemplatePathToolTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BCommand_TemplatePathToolTip.FlatAppearance.BorderSize = 0;
            this.BCommand_TemplatePathToolTip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_TemplatePathToolTip.Location = new System.Drawing.Point(200, 35);
            this.BCommand_TemplatePathToolTip.Name = "BCommand_TemplatePathToolTip";
            this.BCommand_TemplatePathToolTip.Size = new System.Drawing.Size(20, 20);
            this.BCommand_TemplatePathToolTip.TabIndex = 10;
            this.BCommand_TemplatePathToolTip.TabStop = false;
            this.BCommand_TemplatePathToolTip.UseVisualStyleBackColor = false;
            this.BCommand_TemplatePathToolTip.Click += new System.EventHandler(this.BCommand_TemplatePathToolTip_Click);
            // 
            // BCommand_DisplayHelpText
            // 
            this.BCommand_DisplayHelpText.BackColor = System.Drawing.Color.DarkGray;
            this.BCommand_DisplayHelpText.BackgroundImage = global::Meltator.Properties.Resources.comment;
            this.BCommand_DisplayHelpText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_DisplayHelpText.FlatAppearance.BorderSize = 0;
            this.BCommand_DisplayHelpText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_DisplayHelpText.Location = new System.Drawing.Point(595, 37);
            this.BCommand_DisplayHelpText.Name = "BCommand_DisplayHelpText";
            this.BCommand_DisplayHelpText.Size = new System.Drawing.Size(14, 17);
            this.BCommand_DisplayHelpText.TabIndex = 48;
            this.BCommand_DisplayHelpText.TabStop = false;
            this.BCommand_DisplayHelpText.UseVisualStyleBackColor = false;
            this.BCommand_DisplayHelpText.Click += new System.EventHandler(this.BCommand_DisplayHelpText_Click);
            // 
            // cboActionTemplate
            // 
            this.cboActionTemplate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboActionTemplate.FormattingEnabled = true;
            this.cboActionTemplate.Location = new System.Drawing.Point(304, 36);
            this.cboActionTemplate.Name = "cboActionTemplate";
            this.cboActionTemplate.Size = new System.Drawing.Size(287, 21);
            this.cboActionTemplate.TabIndex = 1;
            this.cboActionTemplate.SelectedIndexChanged += new System.EventHandler(this.cboActionTemplate_SelectedIndexChanged);
            // 
            // Command_SaveConfiguration
            // 
            this.Command_SaveConfiguration.AutoSize = true;
            this.Command_SaveConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.Command_SaveConfiguration.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.Command_SaveConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command_SaveConfiguration.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.Command_SaveConfiguration.Location = new System.Drawing.Point(371, 10);
            this.Command_SaveConfiguration.Name = "Command_SaveConfiguration";
            this.Command_SaveConfiguration.Size = new System.Drawing.Size(137, 13);
            this.Command_SaveConfiguration.TabIndex = 3;
            this.Command_SaveConfiguration.TabStop = true;
            this.Command_SaveConfiguration.Text = "Update File(s) Configuration";
            this.Command_SaveConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Command_SaveConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_SaveConfiguration_LinkClicked);
            // 
            // PropGrid_ActionProperties
            // 
            this.PropGrid_ActionProperties.BackColor = System.Drawing.Color.DarkGray;
            this.PropGrid_ActionProperties.CategoryForeColor = System.Drawing.Color.Black;
            this.PropGrid_ActionProperties.CommandsBackColor = System.Drawing.Color.DimGray;
            this.PropGrid_ActionProperties.CommandsForeColor = System.Drawing.Color.White;
            this.PropGrid_ActionProperties.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PropGrid_ActionProperties.HelpBackColor = System.Drawing.Color.DarkGray;
            this.PropGrid_ActionProperties.LineColor = System.Drawing.Color.Silver;
            this.PropGrid_ActionProperties.Location = new System.Drawing.Point(4, 35);
            this.PropGrid_ActionProperties.Name = "PropGrid_ActionProperties";
            this.PropGrid_ActionProperties.Size = new System.Drawing.Size(612, 416);
            this.PropGrid_ActionProperties.TabIndex = 2;
            this.PropGrid_ActionProperties.ViewBackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // Command_SwitchToFileView_NewActionTab
            // 
            this.Command_SwitchToFileView_NewActionTab.AutoSize = true;
            this.Command_SwitchToFileView_NewActionTab.BackColor = System.Drawing.Color.Transparent;
            this.Command_SwitchToFileView_NewActionTab.DisabledLinkColor = System.Drawing.Color.Silver;
            this.Command_SwitchToFileView_NewActionTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command_SwitchToFileView_NewActionTab.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.Command_SwitchToFileView_NewActionTab.Location = new System.Drawing.Point(514, 10);
            this.Command_SwitchToFileView_NewActionTab.Name = "Command_SwitchToFileView_NewActionTab";
            this.Command_SwitchToFileView_NewActionTab.Size = new System.Drawing.Size(96, 13);
            this.Command_SwitchToFileView_NewActionTab.TabIndex = 4;
            this.Command_SwitchToFileView_NewActionTab.TabStop = true;
            this.Command_SwitchToFileView_NewActionTab.Text = "Switch to File View";
            this.Command_SwitchToFileView_NewActionTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Command_SwitchToFileView_NewActionTab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_HideUControl_LinkClicked);
            // 
            // tabPage_ExistingConfiguration
            // 
            this.tabPage_ExistingConfiguration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_ExistingConfiguration.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.tabPage_ExistingConfiguration.Controls.Add(this.Command_SwitchToFileView);
            this.tabPage_ExistingConfiguration.Controls.Add(this.splitContainer_Main);
            this.tabPage_ExistingConfiguration.Location = new System.Drawing.Point(4, 25);
            this.tabPage_ExistingConfiguration.Name = "tabPage_ExistingConfiguration";
            this.tabPage_ExistingConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ExistingConfiguration.Size = new System.Drawing.Size(620, 454);
            this.tabPage_ExistingConfiguration.TabIndex = 1;
            this.tabPage_ExistingConfiguration.Text = "Current Configuration";
            // 
            // Command_SwitchToFileView
            // 
            this.Command_SwitchToFileView.AutoSize = true;
            this.Command_SwitchToFileView.BackColor = System.Drawing.Color.DarkGray;
            this.Command_SwitchToFileView.DisabledLinkColor = System.Drawing.Color.Silver;
            this.Command_SwitchToFileView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command_SwitchToFileView.ForeColor = System.Drawing.Color.White;
            this.Command_SwitchToFileView.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.Command_SwitchToFileView.Location = new System.Drawing.Point(514, 10);
            this.Command_SwitchToFileView.Name = "Command_SwitchToFileView";
            this.Command_SwitchToFileView.Size = new System.Drawing.Size(96, 13);
            this.Command_SwitchToFileView.TabIndex = 8;
            this.Command_SwitchToFileView.TabStop = true;
            this.Command_SwitchToFileView.Text = "Switch to File View";
            this.Command_SwitchToFileView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Command_SwitchToFileView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_SwitchToFileView_LinkClicked);
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.BackColor = System.Drawing.Color.DarkSlateGray;
            this.splitContainer_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.Location = new System.Drawing.Point(3, 3);
            this.splitContainer_Main.Name = "splitContainer_Main";
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer_Main.Panel1.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.splitContainer_Main.Panel1.Controls.Add(this.BCommand_RemoveExistingAction);
            this.splitContainer_Main.Panel1.Controls.Add(this.BCommand_MoveItemDown);
            this.splitContainer_Main.Panel1.Controls.Add(this.BCommand_MoveItemUp);
            this.splitContainer_Main.Panel1.Controls.Add(this.lvwActiveConfigItems);
            this.splitContainer_Main.Panel1.Controls.Add(this.lblConfigItems);
            this.splitContainer_Main.Panel1MinSize = 150;
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.Controls.Add(this.splitContainer_ConfigurationDetails);
            this.splitContainer_Main.Panel2MinSize = 140;
            this.splitContainer_Main.Size = new System.Drawing.Size(614, 448);
            this.splitContainer_Main.SplitterDistance = 257;
            this.splitContainer_Main.SplitterWidth = 2;
            this.splitContainer_Main.TabIndex = 55;
            this.splitContainer_Main.Resize += new System.EventHandler(this.splitContainer_Main_Resize);
            this.splitContainer_Main.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_Main_SplitterMoved);
            // 
            // BCommand_RemoveExistingAction
            // 
            this.BCommand_RemoveExistingAction.BackColor = System.Drawing.Color.Silver;
            this.BCommand_RemoveExistingAction.BackgroundImage = global::Meltator.Properties.Resources.cancel_48;
            this.BCommand_RemoveExistingAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_RemoveExistingAction.FlatAppearance.BorderSize = 0;
            this.BCommand_RemoveExistingAction.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_RemoveExistingAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_RemoveExistingAction.Location = new System.Drawing.Point(219, 75);
            this.BCommand_RemoveExistingAction.Name = "BCommand_RemoveExistingAction";
            this.BCommand_RemoveExistingAction.Size = new System.Drawing.Size(21, 23);
            this.BCommand_RemoveExistingAction.TabIndex = 11;
            this.BCommand_RemoveExistingAction.UseVisualStyleBackColor = false;
            this.BCommand_RemoveExistingAction.Click += new System.EventHandler(this.BCommand_RemoveExistingAction_Click);
            // 
            // BCommand_MoveItemDown
            // 
            this.BCommand_MoveItemDown.BackColor = System.Drawing.Color.Silver;
            this.BCommand_MoveItemDown.BackgroundImage = global::Meltator.Properties.Resources.arrow_down_48;
            this.BCommand_MoveItemDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_MoveItemDown.FlatAppearance.BorderSize = 0;
            this.BCommand_MoveItemDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_MoveItemDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_MoveItemDown.Location = new System.Drawing.Point(219, 45);
            this.BCommand_MoveItemDown.Name = "BCommand_MoveItemDown";
            this.BCommand_MoveItemDown.Size = new System.Drawing.Size(21, 23);
            this.BCommand_MoveItemDown.TabIndex = 10;
            this.BCommand_MoveItemDown.UseVisualStyleBackColor = false;
            this.BCommand_MoveItemDown.Click += new System.EventHandler(this.BCommand_MoveItemDown_Click);
            // 
            // BCommand_MoveItemUp
            // 
            this.BCommand_MoveItemUp.BackColor = System.Drawing.Color.Silver;
            this.BCommand_MoveItemUp.BackgroundImage = global::Meltator.Properties.Resources.arrow_up_48;
            this.BCommand_MoveItemUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BCommand_MoveItemUp.FlatAppearance.BorderSize = 0;
            this.BCommand_MoveItemUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.BCommand_MoveItemUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BCommand_MoveItemUp.Location = new System.Drawing.Point(219, 20);
            this.BCommand_MoveItemUp.Name = "BCommand_MoveItemUp";
            this.BCommand_MoveItemUp.Size = new System.Drawing.Size(21, 23);
            this.BCommand_MoveItemUp.TabIndex = 9;
            this.BCommand_MoveItemUp.UseVisualStyleBackColor = false;
            this.BCommand_MoveItemUp.Click += new System.EventHandler(this.BCommand_MoveItemUp_Click);
            // 
            // lvwActiveConfigItems
            // 
            this.lvwActiveConfigItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvwActiveConfigItems.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.lvwActiveConfigItems.BackgroundImageTiled = true;
            this.lvwActiveConfigItems.CheckBoxes = true;
            this.lvwActiveConfigItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColHeader_ActionName,
            this.ColHeader_ExecutionOrder});
            this.lvwActiveConfigItems.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwActiveConfigItems.FullRowSelect = true;
            this.lvwActiveConfigItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwActiveConfigItems.HideSelection = false;
            this.lvwActiveConfigItems.LabelWrap = false;
            this.lvwActiveConfigItems.Location = new System.Drawing.Point(2, 20);
            this.lvwActiveConfigItems.MultiSelect = false;
            this.lvwActiveConfigItems.Name = "lvwActiveConfigItems";
            this.lvwActiveConfigItems.ShowItemToolTips = true;
            this.lvwActiveConfigItems.Size = new System.Drawing.Size(214, 390);
            this.lvwActiveConfigItems.TabIndex = 5;
            this.lvwActiveConfigItems.UseCompatibleStateImageBehavior = false;
            this.lvwActiveConfigItems.View = System.Windows.Forms.View.Details;
            this.lvwActiveConfigItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwActiveConfigItems_ItemCheck);
            this.lvwActiveConfigItems.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwActiveConfigItems_ItemSelectionChanged);
            // 
            // ColHeader_ActionName
            // 
            this.ColHeader_ActionName.Width = 300;
            // 
            // ColHeader_ExecutionOrder
            // 
            this.ColHeader_ExecutionOrder.Width = 0;
            // 
            // lblConfigItems
            // 
            this.lblConfigItems.AutoSize = true;
            this.lblConfigItems.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblConfigItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigItems.Location = new System.Drawing.Point(0, 0);
            this.lblConfigItems.Name = "lblConfigItems";
            this.lblConfigItems.Size = new System.Drawing.Size(128, 13);
            this.lblConfigItems.TabIndex = 72;
            this.lblConfigItems.Text = "Active Configurations";
            this.lblConfigItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer_ConfigurationDetails
            // 
            this.splitContainer_ConfigurationDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_ConfigurationDetails.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_ConfigurationDetails.Name = "splitContainer_ConfigurationDetails";
            this.splitContainer_ConfigurationDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_ConfigurationDetails.Panel1
            // 
            this.splitContainer_ConfigurationDetails.Panel1.Controls.Add(this.PropGrid_CurrentConfig);
            // 
            // splitContainer_ConfigurationDetails.Panel2
            // 
            this.splitContainer_ConfigurationDetails.Panel2.Controls.Add(this.lvwActiveConfigFiles);
            this.splitContainer_ConfigurationDetails.Size = new System.Drawing.Size(353, 446);
            this.splitContainer_ConfigurationDetails.SplitterDistance = 173;
            this.splitContainer_ConfigurationDetails.SplitterWidth = 2;
            this.splitContainer_ConfigurationDetails.TabIndex = 0;
            // 
            // PropGrid_CurrentConfig
            // 
            this.PropGrid_CurrentConfig.BackColor = System.Drawing.Color.DarkGray;
            this.PropGrid_CurrentConfig.CategoryForeColor = System.Drawing.Color.Black;
            this.PropGrid_CurrentConfig.CommandsBackColor = System.Drawing.Color.DimGray;
            this.PropGrid_CurrentConfig.CommandsForeColor = System.Drawing.Color.White;
            this.PropGrid_CurrentConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropGrid_CurrentConfig.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PropGrid_CurrentConfig.HelpBackColor = System.Drawing.Color.DarkGray;
            this.PropGrid_CurrentConfig.HelpVisible = false;
            this.PropGrid_CurrentConfig.LineColor = System.Drawing.Color.Silver;
            this.PropGrid_CurrentConfig.Location = new System.Drawing.Point(0, 0);
            this.PropGrid_CurrentConfig.Name = "PropGrid_CurrentConfig";
            this.PropGrid_CurrentConfig.Size = new System.Drawing.Size(353, 173);
            this.PropGrid_CurrentConfig.TabIndex = 6;
            this.PropGrid_CurrentConfig.ViewBackColor = System.Drawing.Color.WhiteSmoke;
            this.PropGrid_CurrentConfig.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropGrid_CurrentConfig_PropertyValueChanged);
            // 
            // lvwActiveConfigFiles
            // 
            this.lvwActiveConfigFiles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvwActiveConfigFiles.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.lvwActiveConfigFiles.BackgroundImageTiled = true;
            this.lvwActiveConfigFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwActiveConfigFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_FileName,
            this.columnHeader_FilePath});
            this.lvwActiveConfigFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwActiveConfigFiles.FullRowSelect = true;
            this.lvwActiveConfigFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwActiveConfigFiles.Location = new System.Drawing.Point(0, 0);
            this.lvwActiveConfigFiles.MultiSelect = false;
            this.lvwActiveConfigFiles.Name = "lvwActiveConfigFiles";
            this.lvwActiveConfigFiles.Size = new System.Drawing.Size(353, 271);
            this.lvwActiveConfigFiles.TabIndex = 7;
            this.lvwActiveConfigFiles.UseCompatibleStateImageBehavior = false;
            this.lvwActiveConfigFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_FileName
            // 
            this.columnHeader_FileName.Text = "Target File";
            this.columnHeader_FileName.Width = 170;
            // 
            // columnHeader_FilePath
            // 
            this.columnHeader_FilePath.Text = "Source Location";
            this.columnHeader_FilePath.Width = 500;
            // 
            // ConfigCustomAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabControl);
            this.Name = "ConfigCustomAction";
            this.Size = new System.Drawing.Size(628, 483);
            this.Load += new System.EventHandler(this.ConfigCustomAction_Load);
            this.Resize += new System.EventHandler(this.ConfigCustomAction_Resize);
            this.tabControl.ResumeLayout(false);
            this.tabPage_NewActionConfig.ResumeLayout(false);
            this.tabPage_NewActionConfig.PerformLayout();
            this.tabPage_ExistingConfiguration.ResumeLayout(false);
            this.tabPage_ExistingConfiguration.PerformLayout();
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel1.PerformLayout();
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            this.splitContainer_Main.ResumeLayout(false);
            this.splitContainer_ConfigurationDetails.Panel1.ResumeLayout(false);
            this.splitContainer_ConfigurationDetails.Panel2.ResumeLayout(false);
            this.splitContainer_ConfigurationDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_NewActionConfig;
        private System.Windows.Forms.TabPage tabPage_ExistingConfiguration;
        private System.Windows.Forms.ComboBox cboActionTemplate;
        private System.Windows.Forms.Button BCommand_TemplatePathToolTip;
        private System.Windows.Forms.PropertyGrid PropGrid_ActionProperties;
        private System.Windows.Forms.LinkLabel Command_SaveConfiguration;
        private System.Windows.Forms.Button BCommand_DisplayHelpText;
        private System.Windows.Forms.LinkLabel Command_SwitchToFileView_NewActionTab;
        private System.Windows.Forms.LinkLabel Command_SwitchToFileView;
        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.SplitContainer splitContainer_ConfigurationDetails;
        private System.Windows.Forms.Label lblConfigItems;
        private System.Windows.Forms.ListView lvwActiveConfigItems;
        private System.Windows.Forms.ColumnHeader ColHeader_ActionName;
        private System.Windows.Forms.ColumnHeader ColHeader_ExecutionOrder;
        private System.Windows.Forms.Button BCommand_MoveItemUp;
        private System.Windows.Forms.Button BCommand_MoveItemDown;
        private System.Windows.Forms.PropertyGrid PropGrid_CurrentConfig;
        private System.Windows.Forms.ListView lvwActiveConfigFiles;
        private System.Windows.Forms.ColumnHeader columnHeader_FileName;
        private System.Windows.Forms.ColumnHeader columnHeader_FilePath;
        private System.Windows.Forms.Button BCommand_RemoveExistingAction;
        private System.Windows.Forms.Label lblSelectActionTemplate;
    }
}
