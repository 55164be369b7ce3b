namespace Meltator {
	partial class InstallationManager_Main {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.Windows.Forms.ToolStripSeparator toolStripSeparator;
			System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
			System.Windows.Forms.ToolStripMenuItem ToolStripMenuEdit;
			System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
			System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
			System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
			System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallationManager_Main));
			this.ToolStripMenuItem_LaunchDesigner = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_VerifyTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_StartDeployment = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_ReportTargetVersionCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_ReportExecutionHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_OnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_RecentSolutions = new System.Windows.Forms.ToolStripSeparator();
			this.SplitContainer_Main = new System.Windows.Forms.SplitContainer();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_LoadSolution = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_SaveSolution = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_SaveSolutionAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_RecentSolutions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_RecentSolutions_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_RecentSolutions_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_RecentSolutions_3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_RecentSolutions_4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_RecentSolutions_5 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.ToolStripButton_Open = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripButton_SaveSettings = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
			undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem ToolStripMenuTools = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Options = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem ToolStripMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripButton ToolStripButton_New = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripButton ToolStripButton_Print = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripButton cutToolStripButton = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripButton copyToolStripButton = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripButton pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripButton ToolStripButton_Help = new System.Windows.Forms.ToolStripButton();
			this.SplitContainer_Main.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripSeparator
			// 
			toolStripSeparator.Name = "toolStripSeparator";
			toolStripSeparator.Size = new System.Drawing.Size(162, 6);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
			// 
			// ToolStripMenuEdit
			// 
			ToolStripMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				undoToolStripMenuItem,
				redoToolStripMenuItem,
				toolStripSeparator3,
				copyToolStripMenuItem,
				pasteToolStripMenuItem,
				toolStripSeparator4,
				selectAllToolStripMenuItem});
			ToolStripMenuEdit.Name = "ToolStripMenuEdit";
			ToolStripMenuEdit.Size = new System.Drawing.Size(37, 20);
			ToolStripMenuEdit.Text = "&Edit";
			ToolStripMenuEdit.Visible = false;
			// 
			// undoToolStripMenuItem
			// 
			undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			undoToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			undoToolStripMenuItem.Text = "&Undo";
			// 
			// redoToolStripMenuItem
			// 
			redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			redoToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			redoToolStripMenuItem.Text = "&Redo";
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(125, 6);
			// 
			// copyToolStripMenuItem
			// 
			copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
			copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			copyToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			copyToolStripMenuItem.Text = "&Copy";
			// 
			// pasteToolStripMenuItem
			// 
			pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
			pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			pasteToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			pasteToolStripMenuItem.Text = "&Paste";
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(125, 6);
			// 
			// selectAllToolStripMenuItem
			// 
			selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			selectAllToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			selectAllToolStripMenuItem.Text = "Select &All";
			// 
			// ToolStripMenuTools
			// 
			ToolStripMenuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ToolStripMenuItem_LaunchDesigner,
				this.toolStripSeparator10,
				this.ToolStripMenuItem_VerifyTarget,
				this.ToolStripMenuItem_StartDeployment,
				toolStripSeparator8,
				this.toolStripMenuItem1,
				toolStripSeparator9,
				ToolStripMenuItem_Options});
			ToolStripMenuTools.Name = "ToolStripMenuTools";
			ToolStripMenuTools.Size = new System.Drawing.Size(44, 20);
			ToolStripMenuTools.Text = "&Tools";
			// 
			// ToolStripMenuItem_LaunchDesigner
			// 
			this.ToolStripMenuItem_LaunchDesigner.Name = "ToolStripMenuItem_LaunchDesigner";
			this.ToolStripMenuItem_LaunchDesigner.Size = new System.Drawing.Size(237, 22);
			this.ToolStripMenuItem_LaunchDesigner.Text = "Solution Designer";
			this.ToolStripMenuItem_LaunchDesigner.Visible = false;
			this.ToolStripMenuItem_LaunchDesigner.Click += new System.EventHandler(this.ToolStripMenuItem_LaunchDesigner_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(234, 6);
			this.toolStripSeparator10.Visible = false;
			// 
			// ToolStripMenuItem_VerifyTarget
			// 
			this.ToolStripMenuItem_VerifyTarget.Name = "ToolStripMenuItem_VerifyTarget";
			this.ToolStripMenuItem_VerifyTarget.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.ToolStripMenuItem_VerifyTarget.Size = new System.Drawing.Size(237, 22);
			this.ToolStripMenuItem_VerifyTarget.Text = "Target Verification Test";
			this.ToolStripMenuItem_VerifyTarget.Visible = false;
			// 
			// ToolStripMenuItem_StartDeployment
			// 
			this.ToolStripMenuItem_StartDeployment.Image = global::Meltator.Properties.Resources.color_swatch_2;
			this.ToolStripMenuItem_StartDeployment.Name = "ToolStripMenuItem_StartDeployment";
			this.ToolStripMenuItem_StartDeployment.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
			this.ToolStripMenuItem_StartDeployment.Size = new System.Drawing.Size(237, 22);
			this.ToolStripMenuItem_StartDeployment.Text = "Installation Dashboard";
			this.ToolStripMenuItem_StartDeployment.Click += new System.EventHandler(this.ToolStripMenuItem_StartDeployment_Click);
			// 
			// toolStripSeparator8
			// 
			toolStripSeparator8.Name = "toolStripSeparator8";
			toolStripSeparator8.Size = new System.Drawing.Size(234, 6);
			toolStripSeparator8.Visible = false;
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ToolStripMenuItem_ReportTargetVersionCheck,
				this.ToolStripMenuItem_ReportExecutionHistory});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
			this.toolStripMenuItem1.Text = "Reports";
			this.toolStripMenuItem1.Visible = false;
			// 
			// ToolStripMenuItem_ReportTargetVersionCheck
			// 
			this.ToolStripMenuItem_ReportTargetVersionCheck.Name = "ToolStripMenuItem_ReportTargetVersionCheck";
			this.ToolStripMenuItem_ReportTargetVersionCheck.Size = new System.Drawing.Size(187, 22);
			this.ToolStripMenuItem_ReportTargetVersionCheck.Text = "Target Version Check";
			// 
			// ToolStripMenuItem_ReportExecutionHistory
			// 
			this.ToolStripMenuItem_ReportExecutionHistory.Name = "ToolStripMenuItem_ReportExecutionHistory";
			this.ToolStripMenuItem_ReportExecutionHistory.Size = new System.Drawing.Size(187, 22);
			this.ToolStripMenuItem_ReportExecutionHistory.Text = "Execution History";
			// 
			// toolStripSeparator9
			// 
			toolStripSeparator9.Name = "toolStripSeparator9";
			toolStripSeparator9.Size = new System.Drawing.Size(234, 6);
			toolStripSeparator9.Visible = false;
			// 
			// ToolStripMenuItem_Options
			// 
			ToolStripMenuItem_Options.Name = "ToolStripMenuItem_Options";
			ToolStripMenuItem_Options.Size = new System.Drawing.Size(237, 22);
			ToolStripMenuItem_Options.Text = "&Options";
			ToolStripMenuItem_Options.Visible = false;
			// 
			// ToolStripMenuHelp
			// 
			ToolStripMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem_OnlineHelp,
				indexToolStripMenuItem,
				searchToolStripMenuItem,
				toolStripSeparator5,
				aboutToolStripMenuItem});
			ToolStripMenuHelp.Name = "ToolStripMenuHelp";
			ToolStripMenuHelp.Size = new System.Drawing.Size(40, 20);
			ToolStripMenuHelp.Text = "&Help";
			// 
			// toolStripMenuItem_OnlineHelp
			// 
			this.toolStripMenuItem_OnlineHelp.Image = global::Meltator.Properties.Resources.world;
			this.toolStripMenuItem_OnlineHelp.Name = "toolStripMenuItem_OnlineHelp";
			this.toolStripMenuItem_OnlineHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.toolStripMenuItem_OnlineHelp.Size = new System.Drawing.Size(158, 22);
			this.toolStripMenuItem_OnlineHelp.Text = "&Online Help";
			this.toolStripMenuItem_OnlineHelp.Click += new System.EventHandler(this.toolStripMenuItem_OnlineHelp_Click);
			// 
			// indexToolStripMenuItem
			// 
			indexToolStripMenuItem.Name = "indexToolStripMenuItem";
			indexToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			indexToolStripMenuItem.Text = "&Index";
			indexToolStripMenuItem.Visible = false;
			// 
			// searchToolStripMenuItem
			// 
			searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			searchToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			searchToolStripMenuItem.Text = "&Search";
			searchToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new System.Drawing.Size(155, 6);
			// 
			// aboutToolStripMenuItem
			// 
			aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			aboutToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			aboutToolStripMenuItem.Text = "&About...";
			aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// ToolStripButton_New
			// 
			ToolStripButton_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ToolStripButton_New.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton_New.Image")));
			ToolStripButton_New.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton_New.Name = "ToolStripButton_New";
			ToolStripButton_New.Size = new System.Drawing.Size(23, 22);
			ToolStripButton_New.Text = "&New";
			ToolStripButton_New.Visible = false;
			// 
			// ToolStripButton_Print
			// 
			ToolStripButton_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ToolStripButton_Print.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton_Print.Image")));
			ToolStripButton_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton_Print.Name = "ToolStripButton_Print";
			ToolStripButton_Print.Size = new System.Drawing.Size(23, 22);
			ToolStripButton_Print.Text = "&Print";
			ToolStripButton_Print.Visible = false;
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			toolStripSeparator6.Visible = false;
			// 
			// cutToolStripButton
			// 
			cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			cutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripButton.Image")));
			cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			cutToolStripButton.Name = "cutToolStripButton";
			cutToolStripButton.Size = new System.Drawing.Size(23, 22);
			cutToolStripButton.Text = "C&ut";
			cutToolStripButton.Visible = false;
			// 
			// copyToolStripButton
			// 
			copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
			copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			copyToolStripButton.Name = "copyToolStripButton";
			copyToolStripButton.Size = new System.Drawing.Size(23, 22);
			copyToolStripButton.Text = "&Copy";
			copyToolStripButton.Visible = false;
			// 
			// pasteToolStripButton
			// 
			pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			pasteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripButton.Image")));
			pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			pasteToolStripButton.Name = "pasteToolStripButton";
			pasteToolStripButton.Size = new System.Drawing.Size(23, 22);
			pasteToolStripButton.Text = "&Paste";
			pasteToolStripButton.Visible = false;
			// 
			// toolStripSeparator7
			// 
			toolStripSeparator7.Name = "toolStripSeparator7";
			toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripButton_Help
			// 
			ToolStripButton_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ToolStripButton_Help.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton_Help.Image")));
			ToolStripButton_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton_Help.Name = "ToolStripButton_Help";
			ToolStripButton_Help.Size = new System.Drawing.Size(23, 22);
			ToolStripButton_Help.Text = "He&lp";
			ToolStripButton_Help.Click += new System.EventHandler(this.ToolStripButton_Help_Click);
			// 
			// toolStripSeparator_RecentSolutions
			// 
			this.toolStripSeparator_RecentSolutions.Name = "toolStripSeparator_RecentSolutions";
			this.toolStripSeparator_RecentSolutions.Size = new System.Drawing.Size(162, 6);
			// 
			// SplitContainer_Main
			// 
			this.SplitContainer_Main.BackColor = System.Drawing.SystemColors.ControlLight;
			this.SplitContainer_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SplitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer_Main.Location = new System.Drawing.Point(0, 49);
			this.SplitContainer_Main.Name = "SplitContainer_Main";
			// 
			// SplitContainer_Main.Panel1
			// 
			this.SplitContainer_Main.Panel1.AutoScroll = true;
			this.SplitContainer_Main.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.SplitContainer_Main.Panel1.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
			this.SplitContainer_Main.Panel1MinSize = 200;
			// 
			// SplitContainer_Main.Panel2
			// 
			this.SplitContainer_Main.Panel2.AutoScroll = true;
			this.SplitContainer_Main.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.SplitContainer_Main.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.SplitContainer_Main.Size = new System.Drawing.Size(1019, 695);
			this.SplitContainer_Main.SplitterDistance = 278;
			this.SplitContainer_Main.SplitterWidth = 2;
			this.SplitContainer_Main.TabIndex = 2;
			this.SplitContainer_Main.Visible = false;
			this.SplitContainer_Main.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer_Main_SplitterMoved);
			// 
			// menuStrip
			// 
			this.menuStrip.BackgroundImage = global::Meltator.Properties.Resources.Copy_of_WorkspaceBG;
			this.menuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ToolStripMenuFile,
				ToolStripMenuTools,
				ToolStripMenuHelp,
				ToolStripMenuEdit});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip.Size = new System.Drawing.Size(1019, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip";
			// 
			// ToolStripMenuFile
			// 
			this.ToolStripMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ToolStripMenuItem_LoadSolution,
				toolStripSeparator,
				this.ToolStripMenuItem_SaveSolution,
				this.ToolStripMenuItem_SaveSolutionAs,
				toolStripSeparator1,
				this.toolStripMenuItem_RecentSolutions,
				this.toolStripSeparator_RecentSolutions,
				this.ToolStripMenuItem_Exit});
			this.ToolStripMenuFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ToolStripMenuFile.Name = "ToolStripMenuFile";
			this.ToolStripMenuFile.Size = new System.Drawing.Size(35, 20);
			this.ToolStripMenuFile.Text = "&File";
			// 
			// ToolStripMenuItem_LoadSolution
			// 
			this.ToolStripMenuItem_LoadSolution.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_LoadSolution.Image")));
			this.ToolStripMenuItem_LoadSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripMenuItem_LoadSolution.Name = "ToolStripMenuItem_LoadSolution";
			this.ToolStripMenuItem_LoadSolution.Size = new System.Drawing.Size(165, 22);
			this.ToolStripMenuItem_LoadSolution.Text = "&Load Solution ";
			this.ToolStripMenuItem_LoadSolution.Click += new System.EventHandler(this.ToolStripMenuItem_LoadSolution_Click);
			// 
			// ToolStripMenuItem_SaveSolution
			// 
			this.ToolStripMenuItem_SaveSolution.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_SaveSolution.Image")));
			this.ToolStripMenuItem_SaveSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripMenuItem_SaveSolution.Name = "ToolStripMenuItem_SaveSolution";
			this.ToolStripMenuItem_SaveSolution.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.ToolStripMenuItem_SaveSolution.Size = new System.Drawing.Size(165, 22);
			this.ToolStripMenuItem_SaveSolution.Text = "&Save";
			this.ToolStripMenuItem_SaveSolution.Click += new System.EventHandler(this.ToolStripMenuItem_SaveSolution_Click);
			// 
			// ToolStripMenuItem_SaveSolutionAs
			// 
			this.ToolStripMenuItem_SaveSolutionAs.Name = "ToolStripMenuItem_SaveSolutionAs";
			this.ToolStripMenuItem_SaveSolutionAs.Size = new System.Drawing.Size(165, 22);
			this.ToolStripMenuItem_SaveSolutionAs.Text = "Save As";
			this.ToolStripMenuItem_SaveSolutionAs.Visible = false;
			this.ToolStripMenuItem_SaveSolutionAs.Click += new System.EventHandler(this.ToolStripMenuItem_SaveSolutionAs_Click);
			// 
			// toolStripMenuItem_RecentSolutions
			// 
			this.toolStripMenuItem_RecentSolutions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem_RecentSolutions_1,
				this.toolStripMenuItem_RecentSolutions_2,
				this.toolStripMenuItem_RecentSolutions_3,
				this.toolStripMenuItem_RecentSolutions_4,
				this.toolStripMenuItem_RecentSolutions_5});
			this.toolStripMenuItem_RecentSolutions.Name = "toolStripMenuItem_RecentSolutions";
			this.toolStripMenuItem_RecentSolutions.Size = new System.Drawing.Size(165, 22);
			this.toolStripMenuItem_RecentSolutions.Text = "Recent Solutions";
			// 
			// toolStripMenuItem_RecentSolutions_1
			// 
			this.toolStripMenuItem_RecentSolutions_1.Image = global::Meltator.Properties.Resources.doc_stand;
			this.toolStripMenuItem_RecentSolutions_1.Name = "toolStripMenuItem_RecentSolutions_1";
			this.toolStripMenuItem_RecentSolutions_1.Size = new System.Drawing.Size(91, 22);
			this.toolStripMenuItem_RecentSolutions_1.Text = "1";
			this.toolStripMenuItem_RecentSolutions_1.Visible = false;
			this.toolStripMenuItem_RecentSolutions_1.Click += new System.EventHandler(this.StripMenuItem_RecentSolutions_Click);
			// 
			// toolStripMenuItem_RecentSolutions_2
			// 
			this.toolStripMenuItem_RecentSolutions_2.Image = global::Meltator.Properties.Resources.doc_stand;
			this.toolStripMenuItem_RecentSolutions_2.Name = "toolStripMenuItem_RecentSolutions_2";
			this.toolStripMenuItem_RecentSolutions_2.Size = new System.Drawing.Size(91, 22);
			this.toolStripMenuItem_RecentSolutions_2.Text = "2";
			this.toolStripMenuItem_RecentSolutions_2.Visible = false;
			this.toolStripMenuItem_RecentSolutions_2.Click += new System.EventHandler(this.StripMenuItem_RecentSolutions_Click);
			// 
			// toolStripMenuItem_RecentSolutions_3
			// 
			this.toolStripMenuItem_RecentSolutions_3.Image = global::Meltator.Properties.Resources.doc_stand;
			this.toolStripMenuItem_RecentSolutions_3.Name = "toolStripMenuItem_RecentSolutions_3";
			this.toolStripMenuItem_RecentSolutions_3.Size = new System.Drawing.Size(91, 22);
			this.toolStripMenuItem_RecentSolutions_3.Text = "3";
			this.toolStripMenuItem_RecentSolutions_3.Visible = false;
			this.toolStripMenuItem_RecentSolutions_3.Click += new System.EventHandler(this.StripMenuItem_RecentSolutions_Click);
			// 
			// toolStripMenuItem_RecentSolutions_4
			// 
			this.toolStripMenuItem_RecentSolutions_4.Image = global::Meltator.Properties.Resources.doc_stand;
			this.toolStripMenuItem_RecentSolutions_4.Name = "toolStripMenuItem_RecentSolutions_4";
			this.toolStripMenuItem_RecentSolutions_4.Size = new System.Drawing.Size(91, 22);
			this.toolStripMenuItem_RecentSolutions_4.Text = "4";
			this.toolStripMenuItem_RecentSolutions_4.Visible = false;
			this.toolStripMenuItem_RecentSolutions_4.Click += new System.EventHandler(this.StripMenuItem_RecentSolutions_Click);
			// 
			// toolStripMenuItem_RecentSolutions_5
			// 
			this.toolStripMenuItem_RecentSolutions_5.Image = global::Meltator.Properties.Resources.doc_stand;
			this.toolStripMenuItem_RecentSolutions_5.Name = "toolStripMenuItem_RecentSolutions_5";
			this.toolStripMenuItem_RecentSolutions_5.Size = new System.Drawing.Size(91, 22);
			this.toolStripMenuItem_RecentSolutions_5.Text = "5";
			this.toolStripMenuItem_RecentSolutions_5.Visible = false;
			this.toolStripMenuItem_RecentSolutions_5.Click += new System.EventHandler(this.StripMenuItem_RecentSolutions_Click);
			// 
			// ToolStripMenuItem_Exit
			// 
			this.ToolStripMenuItem_Exit.Name = "ToolStripMenuItem_Exit";
			this.ToolStripMenuItem_Exit.Size = new System.Drawing.Size(165, 22);
			this.ToolStripMenuItem_Exit.Text = "E&xit";
			this.ToolStripMenuItem_Exit.Click += new System.EventHandler(this.ToolStripMenuItem_Exit_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.Color.LightGray;
			this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
			this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ToolStripButton_New,
				this.ToolStripButton_Open,
				this.toolStripSeparator2,
				this.ToolStripButton_SaveSettings,
				this.toolStripSeparator11,
				ToolStripButton_Print,
				toolStripSeparator6,
				cutToolStripButton,
				copyToolStripButton,
				pasteToolStripButton,
				toolStripSeparator7,
				ToolStripButton_Help});
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(1019, 25);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "toolStrip1";
			// 
			// ToolStripButton_Open
			// 
			this.ToolStripButton_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_Open.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton_Open.Image")));
			this.ToolStripButton_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_Open.Name = "ToolStripButton_Open";
			this.ToolStripButton_Open.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_Open.Text = "&Open";
			this.ToolStripButton_Open.Click += new System.EventHandler(this.ToolStripButton_LoadSolution_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripButton_SaveSettings
			// 
			this.ToolStripButton_SaveSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_SaveSettings.Enabled = false;
			this.ToolStripButton_SaveSettings.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton_SaveSettings.Image")));
			this.ToolStripButton_SaveSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_SaveSettings.Name = "ToolStripButton_SaveSettings";
			this.ToolStripButton_SaveSettings.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_SaveSettings.Text = "&Save";
			this.ToolStripButton_SaveSettings.Click += new System.EventHandler(this.ToolStripButton_SaveSettings_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator11.Visible = false;
			// 
			// InstallationManager_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(1019, 744);
			this.Controls.Add(this.SplitContainer_Main);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InstallationManager_Main";
			this.Text = "Installation Manager";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.InstallationManager_Main_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InstallationManager_Main_FormClosing);
			this.SplitContainer_Main.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuFile;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LoadSolution;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SaveSolution;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Exit;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton ToolStripButton_Open;
		private System.Windows.Forms.ToolStripButton ToolStripButton_SaveSettings;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_StartDeployment;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_VerifyTarget;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReportTargetVersionCheck;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReportExecutionHistory;
		private System.Windows.Forms.SplitContainer SplitContainer_Main;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SaveSolutionAs;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LaunchDesigner;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_RecentSolutions;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_OnlineHelp;
	}
}
