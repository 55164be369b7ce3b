/*
 * Main window of a Windows Forms designer for solutions. On load it checks for a license file,
 * creates an SDesigner_Controller bound to this form and starts a new solution. Menu items,
 * toolbar buttons and the left-pane explorer's events all pass through ActionRequest to the
 * controller's ProcessOnUserRequest. The controller gets a reference to this form and can push
 * data back through the public SyncUIwithSolutionData, OnSulutionLaunched and
 * RefreshRecentFilesList. Compiling and building read the controller's ConfigStore. Three fields
 * are shared by these paths: lo_Controller, lbSomeSolutionLoaded and lbAppExitAlreadyConfirmed.
 * The controller must exist before any ActionRequest call, because ActionRequest dereferences it
 * without a check.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Security.Principal;
using System.DirectoryServices;
using System.Diagnostics;
using System.Management.Automation; 

using ZCustomFunctions;

using NetHelper;



namespace Meltator
{
    /// <summary>
    /// Top-level form hosting the explorer pane on the left and the two workspace hosts on the
    /// right, plus the menu, toolbar and status bar.
    /// </summary>
    public class SDesignerMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container the designer code may register components in; Dispose releases it when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showTest1FormToolStripMenuItem;
        /// <summary>
        /// Status strip whose only added item is SDesignerMain_StatusBar_StatusLabel;
        /// UpdateStatusMessage_OnProgressNotification writes build progress into that label.
        /// </summary>
        private System.Windows.Forms.StatusStrip SDesignerMain_StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel SDesignerMain_StatusBar_Status;
        private System.Windows.Forms.ToolStripProgressBar SDesignerMain_StatusBar_PBar;

        private ToolTip loToolTipSolutionFilePath = new ToolTip();
        private ToolTip loToolTipSolutionDir = new ToolTip();
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tryCodeBlockToolStripMenuItem;



        /// <summary>
        /// Menu strip actually added to the form's Controls; its File, Tools, Help and Edit items
        /// carry the click handlers this class implements.
        /// </summary>
        private System.Windows.Forms.MenuStrip SDesignerMainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem_CompileSolution;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_OnlineHelp;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CompileSolution;
        
        
        
        private System.Windows.Forms.ToolStripStatusLabel SDesignerMain_StatusBar_StatusLabel;

        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_BuildSolution;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton ToolStripButton_NewSolution;
        private System.Windows.Forms.ToolStripButton ToolStripButton_Open;
        private System.Windows.Forms.ToolStripButton ToolStripButton_SaveSettings;
        /// <summary>
        /// Panel1 (at least 280 pixels wide) receives the solution explorer; Panel2 holds
        /// splitContainer_WorkSpace. It starts hidden and is shown once the controller is created.
        /// </summary>
        internal System.Windows.Forms.SplitContainer SplitContainer_Main;
        /// <summary>
        /// Horizontally split workspace: Panel1 is exposed as HostControlBigger and Panel2 as
        /// HostControlSmaller for the controller to place editors in.
        /// </summary>
        internal System.Windows.Forms.SplitContainer splitContainer_WorkSpace;

        /// <summary>
        /// Set by CloseApplicationRequest just before Close, so SDesignerMain_FormClosing does not
        /// ask the exit question a second time.
        /// </summary>
        private bool lbAppExitAlreadyConfirmed = false;
        /// <summary>
        /// True once a solution has been started or opened; it gates the exit and new-solution
        /// prompts and whether save, compile and build commands may be enabled.
        /// </summary>
        private bool lbSomeSolutionLoaded = false;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Submenu listing up to five recent solution files; RefreshRecentFilesList hides it when
        /// there is nothing to list.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions;
        /// <summary>
        /// The five numbered slots each hold a full file path as Text.
        /// StripMenuItem_RecentSolutions_Click reads that path back through sender.ToString(),
        /// which returns a ToolStripItem's Text.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_RecentSolutions;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RecentSolutions_5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInstallationManager;
        private System.Windows.Forms.ToolStripButton toolStripButton_CompileSolution;
        
        /// <summary>
        /// Current controller. It is created in Load and again for every new solution, and disposed
        /// and cleared when the window closes.
        /// </summary>
        SDesigner_Controller lo_Controller;
        /// <summary>
        /// Left-pane explorer, created once on the first SyncUIwithSolutionData call and then
        /// reused; null until then.
        /// </summary>
        private SolutionDesignerForm_LeftPane lo_SolutionExplorer;


        /// <summary>
        /// Standard form disposal: releases the designer component container when disposing, then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDesignerMain));
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showTest1FormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tryCodeBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SDesignerMain_StatusBar = new System.Windows.Forms.StatusStrip();
            SDesignerMain_StatusBar_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            SDesignerMain_StatusBar_Status = new System.Windows.Forms.ToolStripStatusLabel();
            SDesignerMain_StatusBar_PBar = new System.Windows.Forms.ToolStripProgressBar();
            SplitContainer_Main = new System.Windows.Forms.SplitContainer();
            splitContainer_WorkSpace = new System.Windows.Forms.SplitContainer();
            toolStrip = new System.Windows.Forms.ToolStrip();
            ToolStripButton_NewSolution = new System.Windows.Forms.ToolStripButton();
            ToolStripButton_Open = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            ToolStripButton_SaveSettings = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton_CompileSolution = new System.Windows.Forms.ToolStripButton();
            cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            ToolStripButton_Help = new System.Windows.Forms.ToolStripButton();
            SDesignerMainMenu = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem_RecentSolutions = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem_RecentSolutions_1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem_RecentSolutions_2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem_RecentSolutions_3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem_RecentSolutions_4 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem_RecentSolutions_5 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator_RecentSolutions = new System.Windows.Forms.ToolStripSeparator();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolsToolStripMenuItem_CompileSolution = new System.Windows.Forms.ToolStripMenuItem();
            customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_CompileSolution = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_BuildSolution = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItemInstallationManager = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem_OnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            indexToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            searchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SDesignerMain_StatusBar.SuspendLayout();
            SplitContainer_Main.Panel2.SuspendLayout();
            SplitContainer_Main.SuspendLayout();
            splitContainer_WorkSpace.SuspendLayout();
            toolStrip.SuspendLayout();
            SDesignerMainMenu.SuspendLayout();
            SuspendLayout();
            //
            //fileToolStripMenuItem
            //
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { newToolStripMenuItem, openToolStripMenuItem, toolStripSeparator, saveToolStripMenuItem, saveAsToolStripMenuItem, toolStripSeparator2, toolStripMenuItem1 });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            fileToolStripMenuItem.Text = "&File";
            //
            //newToolStripMenuItem
            //
            newToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("newToolStripMenuItem.Image");
            newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N);
            newToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            newToolStripMenuItem.Text = "&New";
            //
            //openToolStripMenuItem
            //
            openToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("openToolStripMenuItem.Image");
            openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O);
            openToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            openToolStripMenuItem.Text = "&Open";
            //
            //toolStripSeparator
            //
            toolStripSeparator.Name = "toolStripSeparator";
            toolStripSeparator.Size = new System.Drawing.Size(148, 6);
            //
            //saveToolStripMenuItem
            //
            saveToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("saveToolStripMenuItem.Image");
            saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
            saveToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            saveToolStripMenuItem.Text = "&Save";
            //
            //saveAsToolStripMenuItem
            //
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            saveAsToolStripMenuItem.Text = "Save &As";
            //
            //toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(148, 6);
            //
            //toolStripMenuItem1
            //
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
            toolStripMenuItem1.Text = "E&xit";
            //
            //toolsToolStripMenuItem
            //
            toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { optionsToolStripMenuItem, createToolStripMenuItem });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            toolsToolStripMenuItem.Text = "&Tools";
            //
            //optionsToolStripMenuItem
            //
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            optionsToolStripMenuItem.Text = "&Options";
            //
            //createToolStripMenuItem
            //
            createToolStripMenuItem.Name = "createToolStripMenuItem";
            createToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            createToolStripMenuItem.Text = "Import Solution";
            //
            //helpToolStripMenuItem
            //
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { contentsToolStripMenuItem, indexToolStripMenuItem, searchToolStripMenuItem, aboutToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            helpToolStripMenuItem.Text = "&Help";
            //
            //contentsToolStripMenuItem
            //
            contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            contentsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            contentsToolStripMenuItem.Text = "&Contents";
            contentsToolStripMenuItem.Visible = false;
            //
            //indexToolStripMenuItem
            //
            indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            indexToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            indexToolStripMenuItem.Text = "&Index";
            indexToolStripMenuItem.Visible = false;
            //
            //searchToolStripMenuItem
            //
            searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            searchToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            searchToolStripMenuItem.Text = "&Search";
            //
            //aboutToolStripMenuItem
            //
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            aboutToolStripMenuItem.Text = "&About...";
            //
            //testToolStripMenuItem
            //
            testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { showTest1FormToolStripMenuItem, tryCodeBlockToolStripMenuItem });
            testToolStripMenuItem.Name = "testToolStripMenuItem";
            testToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            testToolStripMenuItem.Text = "Test";
            //
            //showTest1FormToolStripMenuItem
            //
            showTest1FormToolStripMenuItem.Name = "showTest1FormToolStripMenuItem";
            showTest1FormToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            showTest1FormToolStripMenuItem.Text = "Show Test1 Form";
            //
            //tryCodeBlockToolStripMenuItem
            //
            tryCodeBlockToolStripMenuItem.Name = "tryCodeBlockToolStripMenuItem";
            tryCodeBlockToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            tryCodeBlockToolStripMenuItem.Text = "Try Code Block";
            //
            //SDesignerMain_StatusBar
            //
            SDesignerMain_StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { SDesignerMain_StatusBar_StatusLabel });
            SDesignerMain_StatusBar.Location = new System.Drawing.Point(0, 724);
            SDesignerMain_StatusBar.Name = "SDesignerMain_StatusBar";
            SDesignerMain_StatusBar.Size = new System.Drawing.Size(935, 22);
            SDesignerMain_StatusBar.TabIndex = 3;
            SDesignerMain_StatusBar.Text = "Ready";
            //
            //SDesignerMain_StatusBar_StatusLabel
            //
            SDesignerMain_StatusBar_StatusLabel.BackColor = System.Drawing.Color.Transparent;
            SDesignerMain_StatusBar_StatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            SDesignerMain_StatusBar_StatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SDesignerMain_StatusBar_StatusLabel.Name = "SDesignerMain_StatusBar_StatusLabel";
            SDesignerMain_StatusBar_StatusLabel.Size = new System.Drawing.Size(43, 17);
            SDesignerMain_StatusBar_StatusLabel.Text = "Ready";
            //
            //SDesignerMain_StatusBar_Status
            //
            SDesignerMain_StatusBar_Status.Name = "SDesignerMain_StatusBar_Status";
            SDesignerMain_StatusBar_Status.Size = new System.Drawing.Size(38, 17);
            SDesignerMain_StatusBar_Status.Text = "Ready";
            //
            //SDesignerMain_StatusBar_PBar
            //
            SDesignerMain_StatusBar_PBar.Name = "SDesignerMain_StatusBar_PBar";
            SDesignerMain_StatusBar_PBar.Size = new System.Drawing.Size(100, 16);
            //
            //SplitContainer_Main
            //
            SplitContainer_Main.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            SplitContainer_Main.BackColor = System.Drawing.SystemColors.ControlLight;
            SplitContainer_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SplitContainer_Main.Location = new System.Drawing.Point(0, 49);
            SplitContainer_Main.Name = "SplitContainer_Main";
            //
            //SplitContainer_Main.Panel1
            //
            SplitContainer_Main.Panel1.BackgroundImage = Meltator.Properties.Resources.WorkspaceBG;
            SplitContainer_Main.Panel1.SizeChanged += new System.EventHandler(SplitContainer_Main_Panel1_SizeChanged);
            SplitContainer_Main.Panel1MinSize = 280;
            //
            //SplitContainer_Main.Panel2
            //
            SplitContainer_Main.Panel2.AutoScroll = true;
            SplitContainer_Main.Panel2.BackColor = System.Drawing.Color.White;
            SplitContainer_Main.Panel2.Controls.Add(splitContainer_WorkSpace);
            SplitContainer_Main.Size = new System.Drawing.Size(932, 675);
            SplitContainer_Main.SplitterDistance = 280;
            SplitContainer_Main.SplitterWidth = 2;
            SplitContainer_Main.TabIndex = 10;
            SplitContainer_Main.Visible = false;
            //
            //splitContainer_WorkSpace
            //
            splitContainer_WorkSpace.BackColor = System.Drawing.SystemColors.ScrollBar;
            splitContainer_WorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer_WorkSpace.Location = new System.Drawing.Point(0, 0);
            splitContainer_WorkSpace.Name = "splitContainer_WorkSpace";
            splitContainer_WorkSpace.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //splitContainer_WorkSpace.Panel1
            //
            splitContainer_WorkSpace.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            splitContainer_WorkSpace.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            //
            //splitContainer_WorkSpace.Panel2
            //
            splitContainer_WorkSpace.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            splitContainer_WorkSpace.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            splitContainer_WorkSpace.Size = new System.Drawing.Size(648, 673);
            splitContainer_WorkSpace.SplitterDistance = 542;
            splitContainer_WorkSpace.SplitterWidth = 2;
            splitContainer_WorkSpace.TabIndex = 0;
            //
            //toolStrip
            //
            toolStrip.BackColor = System.Drawing.Color.LightGray;
            toolStrip.BackgroundImage = Meltator.Properties.Resources.WorkspaceBG;
            toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripButton_NewSolution, ToolStripButton_Open, toolStripSeparator10, ToolStripButton_SaveSettings, toolStripSeparator8, toolStripButton_CompileSolution, cutToolStripButton, copyToolStripButton, pasteToolStripButton, toolStripSeparator9, ToolStripButton_Help });
            toolStrip.Location = new System.Drawing.Point(0, 24);
            toolStrip.Name = "toolStrip";
            toolStrip.Padding = new System.Windows.Forms.Padding(3, 0, 0, 1);
            toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip.Size = new System.Drawing.Size(935, 25);
            toolStrip.TabIndex = 9;
            toolStrip.Text = "toolStrip1";
            //
            //ToolStripButton_NewSolution
            //
            ToolStripButton_NewSolution.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolStripButton_NewSolution.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton_NewSolution.Image");
            ToolStripButton_NewSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripButton_NewSolution.Name = "ToolStripButton_NewSolution";
            ToolStripButton_NewSolution.Size = new System.Drawing.Size(23, 21);
            ToolStripButton_NewSolution.Text = "&New Solultion";
            ToolStripButton_NewSolution.Click += new System.EventHandler(ToolStripButton_NewSolution_Click);
            //
            //ToolStripButton_Open
            //
            ToolStripButton_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolStripButton_Open.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton_Open.Image");
            ToolStripButton_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripButton_Open.Name = "ToolStripButton_Open";
            ToolStripButton_Open.Size = new System.Drawing.Size(23, 21);
            ToolStripButton_Open.Text = "&Open";
            ToolStripButton_Open.Click += new System.EventHandler(ToolStripButton_Open_Click);
            //
            //toolStripSeparator10
            //
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(6, 24);
            //
            //ToolStripButton_SaveSettings
            //
            ToolStripButton_SaveSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolStripButton_SaveSettings.Enabled = false;
            ToolStripButton_SaveSettings.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton_SaveSettings.Image");
            ToolStripButton_SaveSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripButton_SaveSettings.Name = "ToolStripButton_SaveSettings";
            ToolStripButton_SaveSettings.Size = new System.Drawing.Size(23, 21);
            ToolStripButton_SaveSettings.Text = "&Save";
            ToolStripButton_SaveSettings.Click += new System.EventHandler(ToolStripButton_SaveSettings_Click);
            //
            //toolStripSeparator8
            //
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(6, 24);
            //
            //toolStripButton_CompileSolution
            //
            toolStripButton_CompileSolution.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton_CompileSolution.Image = Meltator.Properties.Resources.shape_flip_horizontal;
            toolStripButton_CompileSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_CompileSolution.Name = "toolStripButton_CompileSolution";
            toolStripButton_CompileSolution.Size = new System.Drawing.Size(23, 21);
            toolStripButton_CompileSolution.Text = "Compile Solution";
            toolStripButton_CompileSolution.Click += new System.EventHandler(toolStripButton_CompileSolution_Click);
            //
            //cutToolStripButton
            //
            cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            cutToolStripButton.Image = (System.Drawing.Image)resources.GetObject("cutToolStripButton.Image");
            cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            cutToolStripButton.Name = "cutToolStripButton";
            cutToolStripButton.Size = new System.Drawing.Size(23, 21);
            cutToolStripButton.Text = "C&ut";
            cutToolStripButton.Visible = false;
            //
            //copyToolStripButton
            //
            copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            copyToolStripButton.Image = (System.Drawing.Image)resources.GetObject("copyToolStripButton.Image");
            copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            copyToolStripButton.Name = "copyToolStripButton";
            copyToolStripButton.Size = new System.Drawing.Size(23, 21);
            copyToolStripButton.Text = "&Copy";
            copyToolStripButton.Visible = false;
            //
            //pasteToolStripButton
            //
            pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            pasteToolStripButton.Image = (System.Drawing.Image)resources.GetObject("pasteToolStripButton.Image");
            pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            pasteToolStripButton.Name = "pasteToolStripButton";
            pasteToolStripButton.Size = new System.Drawing.Size(23, 21);
            pasteToolStripButton.Text = "&Paste";
            pasteToolStripButton.Visible = false;
            //
            //toolStripSeparator9
            //
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(6, 24);
            //
            //ToolStripButton_Help
            //
            ToolStripButton_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolStripButton_Help.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton_Help.Image");
            ToolStripButton_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripButton_Help.Name = "ToolStripButton_Help";
            ToolStripButton_Help.Size = new System.Drawing.Size(23, 21);
            ToolStripButton_Help.Text = "He&lp";
            ToolStripButton_Help.Click += new System.EventHandler(ToolStripButton_Help_Click);
            //
            //SDesignerMainMenu
            //
            SDesignerMainMenu.BackgroundImage = Meltator.Properties.Resources.Copy_of_WorkspaceBG;
            SDesignerMainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            SDesignerMainMenu.GripMargin = new System.Windows.Forms.Padding(2);
            SDesignerMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem1, toolsToolStripMenuItem_CompileSolution, helpToolStripMenuItem1, editToolStripMenuItem });
            SDesignerMainMenu.Location = new System.Drawing.Point(0, 0);
            SDesignerMainMenu.Name = "SDesignerMainMenu";
            SDesignerMainMenu.Size = new System.Drawing.Size(935, 24);
            SDesignerMainMenu.TabIndex = 8;
            SDesignerMainMenu.Text = "menuStrip1";
            //
            //fileToolStripMenuItem1
            //
            fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { newToolStripMenuItem1, openToolStripMenuItem1, toolStripSeparator1, saveToolStripMenuItem1, saveAsToolStripMenuItem1, toolStripSeparator3, printToolStripMenuItem, printPreviewToolStripMenuItem, toolStripSeparator4, toolStripMenuItem_RecentSolutions, toolStripSeparator_RecentSolutions, exitToolStripMenuItem });
            fileToolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            fileToolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
            fileToolStripMenuItem1.Text = "&File";
            //
            //newToolStripMenuItem1
            //
            newToolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("newToolStripMenuItem1.Image");
            newToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            newToolStripMenuItem1.Name = "newToolStripMenuItem1";
            newToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            newToolStripMenuItem1.Text = "&New";
            newToolStripMenuItem1.Click += new System.EventHandler(newToolStripMenuItem1_Click);
            //
            //openToolStripMenuItem1
            //
            openToolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("openToolStripMenuItem1.Image");
            openToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            openToolStripMenuItem1.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O);
            openToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            openToolStripMenuItem1.Text = "&Open";
            openToolStripMenuItem1.Click += new System.EventHandler(openToolStripMenuItem1_Click);
            //
            //toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            //
            //saveToolStripMenuItem1
            //
            saveToolStripMenuItem1.Enabled = false;
            saveToolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("saveToolStripMenuItem1.Image");
            saveToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            saveToolStripMenuItem1.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
            saveToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            saveToolStripMenuItem1.Text = "&Save";
            saveToolStripMenuItem1.Click += new System.EventHandler(saveToolStripMenuItem1_Click);
            //
            //saveAsToolStripMenuItem1
            //
            saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            saveAsToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            saveAsToolStripMenuItem1.Text = "Save &As";
            saveAsToolStripMenuItem1.Visible = false;
            //
            //toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(162, 6);
            toolStripSeparator3.Visible = false;
            //
            //printToolStripMenuItem
            //
            printToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("printToolStripMenuItem.Image");
            printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            printToolStripMenuItem.Name = "printToolStripMenuItem";
            printToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P);
            printToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            printToolStripMenuItem.Text = "&Print";
            printToolStripMenuItem.Visible = false;
            //
            //printPreviewToolStripMenuItem
            //
            printPreviewToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("printPreviewToolStripMenuItem.Image");
            printPreviewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            printPreviewToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            printPreviewToolStripMenuItem.Text = "Print Pre&view";
            printPreviewToolStripMenuItem.Visible = false;
            //
            //toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(162, 6);
            //
            //toolStripMenuItem_RecentSolutions
            //
            toolStripMenuItem_RecentSolutions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem_RecentSolutions_1, toolStripMenuItem_RecentSolutions_2, toolStripMenuItem_RecentSolutions_3, toolStripMenuItem_RecentSolutions_4, toolStripMenuItem_RecentSolutions_5 });
            toolStripMenuItem_RecentSolutions.Name = "toolStripMenuItem_RecentSolutions";
            toolStripMenuItem_RecentSolutions.Size = new System.Drawing.Size(165, 22);
            toolStripMenuItem_RecentSolutions.Text = "Recent Solutions";
            //
            //toolStripMenuItem_RecentSolutions_1
            //
            toolStripMenuItem_RecentSolutions_1.Image = Meltator.Properties.Resources.doc_stand;
            toolStripMenuItem_RecentSolutions_1.Name = "toolStripMenuItem_RecentSolutions_1";
            toolStripMenuItem_RecentSolutions_1.Size = new System.Drawing.Size(91, 22);
            toolStripMenuItem_RecentSolutions_1.Text = "1";
            toolStripMenuItem_RecentSolutions_1.Visible = false;
            toolStripMenuItem_RecentSolutions_1.Click += new System.EventHandler(StripMenuItem_RecentSolutions_Click);
            //
            //toolStripMenuItem_RecentSolutions_2
            //
            toolStripMenuItem_RecentSolutions_2.Image = Meltator.Properties.Resources.doc_stand;
            toolStripMenuItem_RecentSolutions_2.Name = "toolStripMenuItem_RecentSolutions_2";
            toolStripMenuItem_RecentSolutions_2.Size = new System.Drawing.Size(91, 22);
            toolStripMenuItem_RecentSolutions_2.Text = "2";
            toolStripMenuItem_RecentSolutions_2.Visible = false;
            toolStripMenuItem_RecentSolutions_2.Click += new System.EventHandler(StripMenuItem_RecentSolutions_Click);
            //
            //toolStripMenuItem_RecentSolutions_3
            //
            toolStripMenuItem_RecentSolutions_3.Image = Meltator.Properties.Resources.doc_stand;
            toolStripMenuItem_RecentSolutions_3.Name = "toolStripMenuItem_RecentSolutions_3";
            toolStripMenuItem_RecentSolutions_3.Size = new System.Drawing.Size(91, 22);
            toolStripMenuItem_RecentSolutions_3.Text = "3";
            toolStripMenuItem_RecentSolutions_3.Visible = false;
            toolStripMenuItem_RecentSolutions_3.Click += new System.EventHandler(StripMenuItem_RecentSolutions_Click);
            //
            //toolStripMenuItem_RecentSolutions_4
            //
            toolStripMenuItem_RecentSolutions_4.Image = Meltator.Properties.Resources.doc_stand;
            toolStripMenuItem_RecentSolutions_4.Name = "toolStripMenuItem_RecentSolutions_4";
            toolStripMenuItem_RecentSolutions_4.Size = new System.Drawing.Size(91, 22);
            toolStripMenuItem_RecentSolutions_4.Text = "4";
            toolStripMenuItem_RecentSolutions_4.Visible = false;
            toolStripMenuItem_RecentSolutions_4.Click += new System.EventHandler(StripMenuItem_RecentSolutions_Click);
            //
            //toolStripMenuItem_RecentSolutions_5
            //
            toolStripMenuItem_RecentSolutions_5.Image = Meltator.Properties.Resources.doc_stand;
            toolStripMenuItem_RecentSolutions_5.Name = "toolStripMenuItem_RecentSolutions_5";
            toolStripMenuItem_RecentSolutions_5.Size = new System.Drawing.Size(91, 22);
            toolStripMenuItem_RecentSolutions_5.Text = "5";
            toolStripMenuItem_RecentSolutions_5.Visible = false;
            toolStripMenuItem_RecentSolutions_5.Click += new System.EventHandler(StripMenuItem_RecentSolutions_Click);
            //
            //toolStripSeparator_RecentSolutions
            //
            toolStripSeparator_RecentSolutions.Name = "toolStripSeparator_RecentSolutions";
            toolStripSeparator_RecentSolutions.Size = new System.Drawing.Size(162, 6);
            //
            //exitToolStripMenuItem
            //
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += new System.EventHandler(exitToolStripMenuItem_Click);
            //
            //toolsToolStripMenuItem_CompileSolution
            //
            toolsToolStripMenuItem_CompileSolution.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { customizeToolStripMenuItem, optionsToolStripMenuItem1, ToolStripMenuItem_CompileSolution, ToolStripMenuItem_BuildSolution, toolStripSeparator11, toolStripMenuItemInstallationManager });
            toolsToolStripMenuItem_CompileSolution.ForeColor = System.Drawing.Color.Black;
            toolsToolStripMenuItem_CompileSolution.Name = "toolsToolStripMenuItem_CompileSolution";
            toolsToolStripMenuItem_CompileSolution.Size = new System.Drawing.Size(44, 20);
            toolsToolStripMenuItem_CompileSolution.Text = "&Tools";
            toolsToolStripMenuItem_CompileSolution.Click += new System.EventHandler(toolsToolStripMenuItem_CompileSolution_Click);
            //
            //customizeToolStripMenuItem
            //
            customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            customizeToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            customizeToolStripMenuItem.Text = "&Customize";
            customizeToolStripMenuItem.Visible = false;
            //
            //optionsToolStripMenuItem1
            //
            optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            optionsToolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            optionsToolStripMenuItem1.Text = "&Options";
            optionsToolStripMenuItem1.Visible = false;
            //
            //ToolStripMenuItem_CompileSolution
            //
            ToolStripMenuItem_CompileSolution.Image = Meltator.Properties.Resources.shape_flip_horizontal;
            ToolStripMenuItem_CompileSolution.Name = "ToolStripMenuItem_CompileSolution";
            ToolStripMenuItem_CompileSolution.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5);
            ToolStripMenuItem_CompileSolution.Size = new System.Drawing.Size(212, 22);
            ToolStripMenuItem_CompileSolution.Text = "Compile Solution";
            ToolStripMenuItem_CompileSolution.Click += new System.EventHandler(compileSolutionToolStripMenuItem_Click);
            //
            //ToolStripMenuItem_BuildSolution
            //
            ToolStripMenuItem_BuildSolution.Image = Meltator.Properties.Resources.drive_disk;
            ToolStripMenuItem_BuildSolution.Name = "ToolStripMenuItem_BuildSolution";
            ToolStripMenuItem_BuildSolution.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5);
            ToolStripMenuItem_BuildSolution.Size = new System.Drawing.Size(212, 22);
            ToolStripMenuItem_BuildSolution.Text = "Build Solution";
            ToolStripMenuItem_BuildSolution.Click += new System.EventHandler(buildSolutionToolStripMenuItem_Click);
            //
            //toolStripSeparator11
            //
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(209, 6);
            //
            //toolStripMenuItemInstallationManager
            //
            toolStripMenuItemInstallationManager.Name = "toolStripMenuItemInstallationManager";
            toolStripMenuItemInstallationManager.Size = new System.Drawing.Size(212, 22);
            toolStripMenuItemInstallationManager.Text = "Installation Manager";
            toolStripMenuItemInstallationManager.Visible = false;
            toolStripMenuItemInstallationManager.Click += new System.EventHandler(toolStripMenuItemInstallationManager_Click);
            //
            //helpToolStripMenuItem1
            //
            helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem_OnlineHelp, indexToolStripMenuItem1, searchToolStripMenuItem1, toolStripSeparator7, aboutToolStripMenuItem1 });
            helpToolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            helpToolStripMenuItem1.Size = new System.Drawing.Size(40, 20);
            helpToolStripMenuItem1.Text = "&Help";
            //
            //toolStripMenuItem_OnlineHelp
            //
            toolStripMenuItem_OnlineHelp.Image = Meltator.Properties.Resources.world;
            toolStripMenuItem_OnlineHelp.Name = "toolStripMenuItem_OnlineHelp";
            toolStripMenuItem_OnlineHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            toolStripMenuItem_OnlineHelp.Size = new System.Drawing.Size(158, 22);
            toolStripMenuItem_OnlineHelp.Text = "&Online Help";
            toolStripMenuItem_OnlineHelp.Click += new System.EventHandler(toolStripMenuItem_OnlineHelp_Click);
            //
            //indexToolStripMenuItem1
            //
            indexToolStripMenuItem1.Name = "indexToolStripMenuItem1";
            indexToolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            indexToolStripMenuItem1.Text = "&Index";
            indexToolStripMenuItem1.Visible = false;
            //
            //searchToolStripMenuItem1
            //
            searchToolStripMenuItem1.Name = "searchToolStripMenuItem1";
            searchToolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            searchToolStripMenuItem1.Text = "&Search";
            searchToolStripMenuItem1.Visible = false;
            //
            //toolStripSeparator7
            //
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(155, 6);
            //
            //aboutToolStripMenuItem1
            //
            aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            aboutToolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            aboutToolStripMenuItem1.Text = "&About...";
            aboutToolStripMenuItem1.Click += new System.EventHandler(aboutToolStripMenuItem1_Click);
            //
            //editToolStripMenuItem
            //
            editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { undoToolStripMenuItem, redoToolStripMenuItem, toolStripSeparator5, cutToolStripMenuItem, copyToolStripMenuItem, pasteToolStripMenuItem, toolStripSeparator6, selectAllToolStripMenuItem });
            editToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            editToolStripMenuItem.Text = "&Edit";
            editToolStripMenuItem.Visible = false;
            //
            //undoToolStripMenuItem
            //
            undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            undoToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z);
            undoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            undoToolStripMenuItem.Text = "&Undo";
            //
            //redoToolStripMenuItem
            //
            redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            redoToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y);
            redoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            redoToolStripMenuItem.Text = "&Redo";
            //
            //toolStripSeparator5
            //
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(147, 6);
            //
            //cutToolStripMenuItem
            //
            cutToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("cutToolStripMenuItem.Image");
            cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X);
            cutToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            cutToolStripMenuItem.Text = "Cu&t";
            //
            //copyToolStripMenuItem
            //
            copyToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("copyToolStripMenuItem.Image");
            copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C);
            copyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            copyToolStripMenuItem.Text = "&Copy";
            //
            //pasteToolStripMenuItem
            //
            pasteToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("pasteToolStripMenuItem.Image");
            pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V);
            pasteToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            pasteToolStripMenuItem.Text = "&Paste";
            //
            //toolStripSeparator6
            //
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(147, 6);
            //
            //selectAllToolStripMenuItem
            //
            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            selectAllToolStripMenuItem.Text = "Select &All";
            //
            //SDesignerMain
            //
            AutoScroll = true;
            BackColor = System.Drawing.Color.WhiteSmoke;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(935, 746);
            Controls.Add(toolStrip);
            Controls.Add(SDesignerMain_StatusBar);
            Controls.Add(SDesignerMainMenu);
            Controls.Add(SplitContainer_Main);
            DoubleBuffered = true;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "SDesignerMain";
            Text = "Solution Designer";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(SDesignerMain_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(SDesignerMain_FormClosing);
            SDesignerMain_StatusBar.ResumeLayout(false);
            SDesignerMain_StatusBar.PerformLayout();
            SplitContainer_Main.Panel2.ResumeLayout(false);
            SplitContainer_Main.ResumeLayout(false);
            splitContainer_WorkSpace.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            SDesignerMainMenu.ResumeLayout(false);
            SDesignerMainMenu.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// Only builds the controls; license check, controller creation and the first solution all
        /// wait for the Load event.
        /// </summary>
        public SDesignerMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup sequence: validate license, disable solution commands, create the controller,
        /// reveal the main split, start a new solution, then fill the recent-files menu.
        /// </summary>
        private void SDesignerMain_Load(object sender, System.EventArgs e)
        {
            this.Text = "InstallAce - Solution Designer";
            // Modeless prompt shown while ValidateLicense runs; it is closed on both the failure
            // and success paths.
            MessagePrompt loMessagePromptControl = new ZCustomFunctions.MessagePrompt("Please wait...validating product license.");
            loMessagePromptControl.Show(this);
            string lsMessage = "";
            // ValidateLicense returns false with an empty message when the user declines to copy a
            // license or picks no valid file. In that case the app keeps running and only the
            // title gains " (Evaluation)". A non-empty message ends the app instead.
            if (!ValidateLicense(out lsMessage))
            {
                loMessagePromptControl.Close();
                if (lsMessage.Length > 0)
                {
                    MessageBox.Show(lsMessage, "InstallAce", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Exit is queued and the return stops the rest of Load, so no controller is
                    // created on this path.
                    Application.Exit();
                    return;
                }
                else
                    this.Text = this.Text + " (Evaluation)";
            }
            
            loMessagePromptControl.Close();
            loMessagePromptControl = null;
            
            // Runs while lbSomeSolutionLoaded is still false, so save, compile and build start
            // disabled.
            SetUIStateonAppLaunce();
            // The controller must exist before the ActionRequest below, which calls it
            // unconditionally.
            lo_Controller = new SDesigner_Controller(this);
            SplitContainer_Main.Visible = true;
            // Asks the controller to begin a fresh solution; the menu and toolbar "New" go through
            // takeNewSolutionDetails instead.
            ActionRequest(ActionRequestType.startNewSolution, null, null);
            RefreshRecentFilesList();
        }

        /// <summary>
        /// Returns true when the license file loads and either IRV is true or IEV equals 1. On
        /// false, _msg explains why; an empty _msg means the user chose not to supply a file.
        /// </summary>
        private bool ValidateLicense(out string _msg)
        {
            _msg = "";
            CompatibilityHelper lo_CompatibilityHelper = null;
            try
            {
                // The file is looked for in the process's current working directory, which need
                // not be the executable's folder.
                string lsLFP = System.IO.Path.Combine(System.Environment.CurrentDirectory, "InstallAce.lic");
                string lsMsg;
                if (!System.IO.File.Exists(lsLFP))
                {
                    // When the file is missing, the user is offered a chance to pick one
                    // elsewhere; answering anything but Yes returns false with an empty message.
                    lsMsg = "Failed to load license file from '" + lsLFP + "'. Would you like to copy License file from some other location?";
                    if (MessageBox.Show(lsMsg, "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return false;

                    lsLFP = "";
                    lsLFP = ZHelperRoutines.AskUserForFilePath("License Files(*.lic)|*.lic");
                    if (lsLFP.Trim().Length == 0 || !System.IO.File.Exists(lsLFP))
                        return false;

                    // The picked file is copied under the expected name, without overwriting.
                    // lsLFP still points at the picked file, so that original is what gets loaded
                    // next.
                    System.IO.File.Copy(lsLFP, System.IO.Path.Combine(System.Environment.CurrentDirectory, "InstallAce.lic"), false);
                }

                lo_CompatibilityHelper = new NetHelper.CompatibilityHelper();
                Exception loException = null;
                // Load reports failure through its out exception, and that exception's message
                // becomes the text Load shows before exiting.
                if (!lo_CompatibilityHelper.Load(lsLFP, out loException))
                {
                    _msg = loException.Message;
                    return false;
                }

                // IRV is checked first, so IEV is consulted only when IRV is false.
                if (lo_CompatibilityHelper.IRV)
                    return true;

                // IEV is read as an int code; the branches below map 1 to success, 0 to an expiry
                // message and anything else to a generic failure.
                int liIsEvaluationVersion = lo_CompatibilityHelper.IEV;
                //1 Means IEV (trial version)
                //0 Means trial license has expired
                //Any other value means some error during validation

                if (liIsEvaluationVersion == 1)
                    return true;
                else if (liIsEvaluationVersion == 0)
                {
                    _msg = "License is not valid. Evaluation period has expired.";
                    return false;
                }
                else
                {
                    _msg = "Error...Failed to validate license details.";
                    return false;
                }
            }
            catch (Exception)
            {
                _msg = "Error...Failed to validate license details.";
                return false;
            }
            finally
            {
                lo_CompatibilityHelper = null;
            }
        }

        /// <summary>
        /// Asks to save only when a solution is loaded and the exit was not already confirmed.
        /// Cancel keeps the window open, Yes saves then disposes the controller, and No disposes
        /// without saving.
        /// </summary>
        private void SDesignerMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Both prompt texts come from the global text resources, so their wording is
                // changed there rather than here.
                string lsConfirmationQuestion = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_ConfirmAppExit);
                string lsMessageBoxCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);
                if (lbAppExitAlreadyConfirmed == false && lbSomeSolutionLoaded == true)
                {
                    DialogResult liResponse = MessageBox.Show(lsConfirmationQuestion, lsMessageBoxCaption, MessageBoxButtons.YesNoCancel);
                    if (liResponse == DialogResult.Cancel) 
                    {
                        e.Cancel = true;
                        return;
                    
                    }
                    else if (lo_Controller != null && liResponse == DialogResult.Yes)
                    {
                        // Saving must run before Dispose, since ActionRequest dereferences
                        // lo_Controller.
                        ActionRequest(ActionRequestType.saveSolution, null, null);
                        lo_Controller.Dispose();
                        lo_Controller = null;
                    }
                    else if (lo_Controller != null && liResponse == DialogResult.No)
                    {
                        lo_Controller.Dispose();
                        lo_Controller = null;
                    }
                }
            }
            catch
            {
                // On any failure the controller reference is dropped without calling Dispose, and
                // the close continues because e.Cancel stays false.
                lo_Controller = null;
            }
        }

        /// <summary>
        /// Lower workspace pane. With the panel's 673-pixel height, a 542 splitter distance and a
        /// 2-pixel splitter, it starts about 129 pixels tall.
        /// </summary>
        public Control HostControlSmaller
        {
            get { return splitContainer_WorkSpace.Panel2; }
        }
        
        /// <summary>
        /// Upper, larger workspace pane, where the config editors checked by
        /// SolutionExplorer_OnWorkflowActionRequest are expected as the first child.
        /// </summary>
        public Control HostControlBigger
        {
            get { return splitContainer_WorkSpace.Panel1; }
        }

        /// <summary>
        /// Single route from UI commands to the controller. The sender argument is not forwarded
        /// (null is passed), and lo_Controller must be non-null.
        /// </summary>
        private void ActionRequest(ActionRequestType _actionRequest, object _sender, Hashtable _data)
        {
            lo_Controller.ProcessOnUserRequest(_actionRequest, null, _data);
        }

        /// <summary>
        /// Public entry for pushing a loaded config store into the UI. It creates and wires the
        /// explorer on first use, recompiles to refresh error and warning counts, loads the store
        /// into the explorer and re-evaluates command enabling. Failures are logged, not shown.
        /// </summary>
        public void SyncUIwithSolutionData(SDesigner_ConfigStore _configStore)
        {
            try
            {
                if (lo_SolutionExplorer == null)
                {
                    // The explorer is created and its two events subscribed inside the null check,
                    // so repeated syncs do not add duplicate handlers.
                    lo_SolutionExplorer = new SolutionDesignerForm_LeftPane();
                    this.SplitContainer_Main.Panel1.Controls.Add(lo_SolutionExplorer);
                    lo_SolutionExplorer.OnWorkflowActionRequest += new SolutionDesignerForm_LeftPane.WorkflowActionRequestDelegate(SolutionExplorer_OnWorkflowActionRequest);
                    lo_SolutionExplorer.OnCustomActionRequest += new SolutionDesignerForm_LeftPane.CustomActionRequestDelegate(SolutionExplorer_OnCustomActionRequest);
                }

                // Must follow explorer creation, because CompileSolution returns early when
                // lo_SolutionExplorer is null.
                this.CompileSolution();
                lo_SolutionExplorer.LoadSolutionContents(_configStore);
                // Passing true still yields disabled commands unless a solution is flagged loaded
                // and the store has a non-blank name; EnableUIElementsOnSolutionLaunch applies
                // those rules.
                EnableUIElementsOnSolutionLaunch(true);
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError(this.ToString() + ".SyncUIwithSolutionData", ex);
            }
        }

        /// <summary>
        /// Explorer's custom actions: BuildSolution and CompileSolution run locally without going
        /// through the controller; any other value is ignored.
        /// </summary>
        void SolutionExplorer_OnCustomActionRequest(SolutionDesignerForm_LeftPane.Custom_ActionRequestType _actionRequested, Hashtable _data)
        {
            if (_actionRequested == SolutionDesignerForm_LeftPane.Custom_ActionRequestType.BuildSolution)
                BuildSolution();
            else if (_actionRequested == SolutionDesignerForm_LeftPane.Custom_ActionRequestType.CompileSolution)
                CompileSolution();
        }

        /// <summary>
        /// Three steps around the controller call. First, the current upper editor (web, app or DB
        /// server config) gets the action. Then the controller processes it. Afterwards, a
        /// config-files settings editor, if now present, gets it too.
        /// </summary>
        private void SolutionExplorer_OnWorkflowActionRequest(ActionRequestType _action, Hashtable _data)
        {
            string lsControlName = "";
            try
            {
                // Only the first child of the upper pane is inspected; it is identified by its
                // lowercased control Name, not by its type.
                if (this.splitContainer_WorkSpace.Panel1.Controls.Count > 0)
                {
                    // Errors from an editor's ProcessHostMessage are swallowed here, so they
                    // cannot stop the controller call that follows.
                    try
                    {
                        lsControlName = this.splitContainer_WorkSpace.Panel1.Controls[0].Name.ToLower();
                        if (lsControlName == "configwebserver")
                            ((ConfigWebServer)this.splitContainer_WorkSpace.Panel1.Controls[0]).ProcessHostMessage(_action, _data);
                        else if (lsControlName == "configappserver")
                            ((ConfigAppServer)this.splitContainer_WorkSpace.Panel1.Controls[0]).ProcessHostMessage(_action, _data);
                        else if (lsControlName == "configdbserver")
                            ((ConfigDBServer)this.splitContainer_WorkSpace.Panel1.Controls[0]).ProcessHostMessage(_action, _data);
                    }
                    catch (Exception)
                    {
                    }
                }

                // The controller may replace the upper pane's contents, which is why the pane's
                // first child is looked up again afterwards.
                this.lo_Controller.ProcessOnUserRequest(_action, null, _data);

                if (this.splitContainer_WorkSpace.Panel1.Controls.Count > 0)
                {
                    try
                    {
                        lsControlName = this.splitContainer_WorkSpace.Panel1.Controls[0].Name.ToLower();
                        if (lsControlName == "setconfigfilessettings")
                            ((SetConfigFilesSettings)this.splitContainer_WorkSpace.Panel1.Controls[0]).ProcessHostMessage(_action, _data);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the controller call are shown to the user and also logged.
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZHelperRoutines.LogException(ex);
            }
        }

        /// <summary>
        /// Compiles the solution data and splits the results into errors and warnings, which are
        /// passed to the explorer; returns the error count. Example: results [warning A, error B,
        /// error C] give 2 errors, 1 warning, error text "B" and "C" on separate lines, warning
        /// text "A", and a return value of 2.
        /// </summary>
        private int CompileSolution()
        {
            CompilationException loCompilationException = null;
            ArrayList loArrayList = null;
            int liErrors = 0;
            int liWarnings = 0;
            string lsError = "";
            string lsWarning = "";

            // CompileSolutionData runs even when no explorer exists yet; only the reporting is
            // skipped in that case.
            loArrayList = Controller.ConfigStore.CompileSolutionData();

            // Without an explorer there is nowhere to report results, so 0 is returned without
            // counting.
            if (lo_SolutionExplorer == null)
                return 0;
            
            for (int X = 0; X < loArrayList.Count; X++)
            {
                loCompilationException = (CompilationException)loArrayList[X];
                if (loCompilationException.IsWarning)
                {
                    // A newline is added only before the second and later descriptions, so neither
                    // text starts with a blank line.
                    if (lsWarning.Length > 0)
                        lsWarning += Environment.NewLine;
                    lsWarning += loCompilationException.Description;
                    liWarnings++;
                }
                else
                {
                    if (lsError.Length > 0)
                        lsError += Environment.NewLine;
                    lsError += loCompilationException.Description;
                    liErrors++;
                }
            }
            
            lo_SolutionExplorer.SetErrorWarningsData(liErrors, liWarnings, lsError, lsWarning);
            loCompilationException = null;
            loArrayList = null;
            return liErrors;

       }

        /// <summary>
        /// Called at launch and on each new solution; it always passes false, so solution commands
        /// are disabled until a later sync enables them.
        /// </summary>
        private void SetUIStateonAppLaunce()
        {
            EnableUIElementsOnSolutionLaunch(false);
        }

        /// <summary>
        /// The requested state is forced to false when no solution is flagged loaded, the
        /// controller is null, or the solution name is blank. The main split is only ever shown
        /// here, never hidden. Save, compile and build on both the menu and the toolbar follow the
        /// same value.
        /// </summary>
        public void EnableUIElementsOnSolutionLaunch(bool _Enabled)
        {
            if (lbSomeSolutionLoaded == false || lo_Controller == null)
                _Enabled = false;
            else if (lo_Controller.ConfigStore.SolutionName.Trim().Length == 0)
                _Enabled = false;
            
            if (SplitContainer_Main.Visible == false)
            {
                if (_Enabled == true)
                    SplitContainer_Main.Visible = true;
            }

            saveToolStripMenuItem1.Enabled = _Enabled;
            ToolStripButton_SaveSettings.Enabled = _Enabled;
            ToolStripMenuItem_CompileSolution.Enabled = _Enabled;
            toolStripButton_CompileSolution.Enabled = _Enabled;
            ToolStripMenuItem_BuildSolution.Enabled = _Enabled;

        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveSolution();
        }

        #region Properties

        /// <summary>
        /// Setting this replaces the reference that ActionRequest and the close logic use.
        /// </summary>
        public SDesigner_Controller Controller
        {
            get { return lo_Controller; }
            set { lo_Controller = value; }
        }

        #endregion Properties

        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenSolutionFile();
        }

        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            NewSolutionRequest();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseApplicationRequest();
        }

        /// <summary>
        /// Confirms before discarding a loaded solution, then marks a solution as loaded, disables
        /// solution commands, creates a fresh controller and asks it for the new solution's
        /// details.
        /// </summary>
        private void NewSolutionRequest()
        {
            string lsConfirmationQuestion = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_ReconfirmNewSolutionRequest);
            string lsMessageBoxCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);
            DialogResult loDialogResult;
            if (lbSomeSolutionLoaded)
            {
                loDialogResult = MessageBox.Show(lsConfirmationQuestion, lsMessageBoxCaption, MessageBoxButtons.YesNo);
                if (loDialogResult != DialogResult.Yes)
                    return;
            }
            // Set before the controller is created, so later syncs can enable commands once a name
            // exists.
            lbSomeSolutionLoaded = true;
            SetUIStateonAppLaunce();
            lo_Controller = new SDesigner_Controller(this);
            SplitContainer_Main.Visible = true;
            ActionRequest(ActionRequestType.takeNewSolutionDetails, null, null);
        }

        /// <summary>
        /// Exit from the File menu. It prompts to save when a solution is loaded, marks the exit as
        /// confirmed so FormClosing will not prompt again, disposes the controller, then closes. An
        /// exception anywhere before Close is swallowed and the window stays open.
        /// </summary>
        private void CloseApplicationRequest()
        {
            try
            {
                string lsConfirmationQuestion = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_ConfirmAppExit);
                string lsMessageBoxCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);
                if (lbSomeSolutionLoaded == true)
                {
                    DialogResult liResponse = MessageBox.Show(lsConfirmationQuestion, lsMessageBoxCaption, MessageBoxButtons.YesNoCancel);
                    if (liResponse == DialogResult.Cancel)
                        return;
                    else if (lo_Controller != null && liResponse == DialogResult.Yes)
                        ActionRequest(ActionRequestType.saveSolution, null, null);
                }

                lbAppExitAlreadyConfirmed = true;
                lo_Controller.Dispose();
                lo_Controller = null;
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public hook that marks a solution as loaded, so exit prompts and command enabling take
        /// effect.
        /// </summary>
        public void OnSulutionLaunched()
        {
            lbSomeSolutionLoaded = true;
        }

        /// <summary>
        /// Clicking the top-level Tools menu sends compileSolution to the controller; the Compile
        /// Solution item inside it calls the local CompileSolution instead.
        /// </summary>
        private void toolsToolStripMenuItem_CompileSolution_Click(object sender, System.EventArgs e)
        {
            ActionRequest(ActionRequestType.compileSolution, null, null);
        }

        /// <summary>
        /// Build order: compile, update solution data tables, save, then package. Any error count
        /// shows a message and stops. A false result from the update, save or package steps ends
        /// the build without a message of its own here.
        /// </summary>
        private void BuildSolution()
        {
            string lsMessageCaption = "";
            string lsMessageDetail = "";
            int liErrorCount = 0;

            liErrorCount = CompileSolution();
            if (liErrorCount > 0)
            {
                MessageBox.Show(liErrorCount.ToString() + " errors found during compilation. Please refer to Error List section for details.", "Build failed...");
                return;
            }
            else if (!Controller.ConfigStore.UpdateSolutionDataTables(null))
                return;
            else if (!Controller.ConfigStore.SaveSolution())
                return;

            // Example: directory "Out", name " App " and version "1.0" give "Solution contents
            // copied to location 'Out\App v1.0'."; the name and version are trimmed, the directory
            // is not.
            lsMessageDetail = "Solution contents copied to location '" + Controller.ConfigStore.SolutionDirctory + @"\" + Controller.ConfigStore.SolutionName.Trim() + " v" + Controller.ConfigStore.SolutionVersion.Trim() + "'.";

            // Packaging progress arrives through this event and is written to the status label;
            // the label is reset to Ready afterwards on both success and failure.
            Controller.ConfigStore.OnBuildProcessNotification += new ProgressNotificationDelegate(UpdateStatusMessage_OnProgressNotification);
            if (Controller.ConfigStore.PackageSolutionContents())
            {
                UpdateStatusMessage_OnProgressNotification(null);
                lsMessageCaption = "Build Solution";
                MessageBox.Show(lsMessageDetail, lsMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                UpdateStatusMessage_OnProgressNotification(null);
        }

        [Description("Handle events raised for ProgressNotificationDelegate and update message in StatusBar")]
        private void UpdateStatusMessage_OnProgressNotification(Hashtable _data)
        {
            if (_data == null)
            {
                SDesignerMain_StatusBar_StatusLabel.Text = "Ready";
                SDesignerMain_StatusBar_StatusLabel.BackColor = Color.Transparent;
                SDesignerMain_StatusBar_StatusLabel.ForeColor = Color.Black;
                Refresh();
                return;
            }

            SDesignerMain_StatusBar_StatusLabel.BackColor = Color.White;
            SDesignerMain_StatusBar_StatusLabel.ForeColor = Color.Red;
            SDesignerMain_StatusBar_StatusLabel.Text = _data["data"].ToString();
            SDesignerMain_StatusBar.Refresh();
        }

        /// <summary>
        /// Forwards a release-checklist request to the controller.
        /// </summary>
        private void Command_ReleaseChecklist_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ActionRequest(ActionRequestType.configureReleaseCheckList, null, null);
        }

        /// <summary>
        /// Menu compile (Shift+F5) runs the local compile, which updates the explorer's error and
        /// warning lists.
        /// </summary>
        private void compileSolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CompileSolution();
        }

        /// <summary>
        /// Link-style entry to the same build sequence as the menu and the explorer.
        /// </summary>
        private void Command_BuildSolution_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuildSolution();
        }

        /// <summary>
        /// Menu build (Ctrl+F5); the command is enabled only while a named solution is loaded.
        /// </summary>
        private void buildSolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BuildSolution();
        }

        private void ToolStripButton_Open_Click(object sender, EventArgs e)
        {
            OpenSolutionFile();
        }

        /// <summary>
        /// Opening is left entirely to the controller; with no data argument, it chooses the file
        /// itself.
        /// </summary>
        private void OpenSolutionFile()
        {
            ActionRequest(ActionRequestType.openSolution, null, null);
        }

        private void ToolStripButton_NewSolution_Click(object sender, EventArgs e)
        {
            NewSolutionRequest();
        }

        /// <summary>
        /// Shared by the Save menu item and the toolbar Save button.
        /// </summary>
        private void SaveSolution()
        {
            ActionRequest(ActionRequestType.saveSolution, null, null);
        }

        private void ToolStripButton_SaveSettings_Click(object sender, EventArgs e)
        {
            SaveSolution();
        }

        /// <summary>
        /// Lets the explorer lay out its controls again when the left pane is resized; ignored
        /// before the explorer exists.
        /// </summary>
        private void SplitContainer_Main_Panel1_SizeChanged(object sender, EventArgs e)
        {
            if (lo_SolutionExplorer != null)
                lo_SolutionExplorer.ReSizeUIControls();
        }

        /// <summary>
        /// Hides all recent-file entries, then fills slots from the first five items of the stored
        /// list in its sorted order. An item whose file no longer exists leaves its slot hidden,
        /// while later slots are still filled. Example: three items with the second file missing
        /// show slots 1 and 3. The submenu and separator appear whenever the list is non-empty. Any
        /// exception leaves the entries hidden from that point on.
        /// </summary>
        public void RefreshRecentFilesList()
        {
            System.Collections.SortedList loSortedList = null;

            try
            {
                toolStripSeparator_RecentSolutions.Visible = false;
                toolStripMenuItem_RecentSolutions.Visible = false;
                toolStripMenuItem_RecentSolutions_1.Visible = false;
                toolStripMenuItem_RecentSolutions_2.Visible = false;
                toolStripMenuItem_RecentSolutions_3.Visible = false;
                toolStripMenuItem_RecentSolutions_4.Visible = false;
                toolStripMenuItem_RecentSolutions_5.Visible = false;

                loSortedList = UserPrefrencesHelper.GetLastAccessedItems(LastAccessItemTypes.SolutionFile);
                if (loSortedList == null || loSortedList.Count == 0)
                    return;

                toolStripSeparator_RecentSolutions.Visible = true;
                toolStripMenuItem_RecentSolutions.Visible = true;

                if (loSortedList.Count > 0 && System.IO.File.Exists(loSortedList.GetByIndex(0).ToString()))
                {
                    toolStripMenuItem_RecentSolutions_1.Text = loSortedList.GetByIndex(0).ToString();
                    toolStripMenuItem_RecentSolutions_1.Visible = true;
                }
                if (loSortedList.Count > 1 && System.IO.File.Exists(loSortedList.GetByIndex(1).ToString()))
                {
                    toolStripMenuItem_RecentSolutions_2.Text = loSortedList.GetByIndex(1).ToString();
                    toolStripMenuItem_RecentSolutions_2.Visible = true;
                }
                if (loSortedList.Count > 2 && System.IO.File.Exists(loSortedList.GetByIndex(2).ToString()))
                {
                    toolStripMenuItem_RecentSolutions_3.Text = loSortedList.GetByIndex(2).ToString();
                    toolStripMenuItem_RecentSolutions_3.Visible = true;
                }
                if (loSortedList.Count > 3 && System.IO.File.Exists(loSortedList.GetByIndex(3).ToString()))
                {
                    toolStripMenuItem_RecentSolutions_4.Text = loSortedList.GetByIndex(3).ToString();
                    toolStripMenuItem_RecentSolutions_4.Visible = true;
                }
                if (loSortedList.Count > 4 && System.IO.File.Exists(loSortedList.GetByIndex(4).ToString()))
                {
                    toolStripMenuItem_RecentSolutions_5.Text = loSortedList.GetByIndex(4).ToString();
                    toolStripMenuItem_RecentSolutions_5.Visible = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                loSortedList = null;
            }
        }

        /// <summary>
        /// Opens a recent solution by the path stored in the clicked item's Text. It records the
        /// access, clears both workspace hosts, passes the path to the controller under key "1",
        /// then rebuilds the menu so it reflects the new access. Missing files and any errors are
        /// ignored silently.
        /// </summary>
        private void StripMenuItem_RecentSolutions_Click(object sender, EventArgs e)
        {
            try
            {
                string lsFileName = sender.ToString();
                if (System.IO.File.Exists(lsFileName) == false)
                    return;

                Hashtable lHashtable = new Hashtable(1);
                lHashtable.Add("1", lsFileName);

                UserPrefrencesHelper.AddLastAccessedItem(LastAccessItemTypes.SolutionFile, lsFileName);
                // Both hosts are emptied before opening, so editors from the previous solution do
                // not stay on screen.
                UnloadControlsFromHost(this.HostControlSmaller);
                UnloadControlsFromHost(this.HostControlBigger);
                ActionRequest(ActionRequestType.openSolution, null, lHashtable);
                RefreshRecentFilesList();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the first child repeatedly until the host's collection is empty.
        /// </summary>
        private void UnloadControlsFromHost(Control _HostControl)
        {
            while (_HostControl.Controls.Count > 0)
                _HostControl.Controls.RemoveAt(0);
        }

        /// <summary>
        /// Opens the online help page with the Windows Forms Help class; any failure is ignored.
        /// </summary>
        private void toolStripMenuItem_OnlineHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, "http://www.product-help.example/FAQ.aspx");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts an executable in the application's startup folder. Any failure to start it,
        /// including a missing file, ends in the error dialog below.
        /// </summary>
        private void toolStripMenuItemInstallationManager_Click(object sender, EventArgs e)
        {
            try
            {
                string lsManagerFilePath = System.Windows.Forms.Application.StartupPath + @"\IManager.exe";
                System.Diagnostics.Process.Start(lsManagerFilePath);
            }
            catch (Exception)
            {
                MessageBox.Show("Can not find the Solution Designer program file. Please ensure the Solution Designer executable is existing at '" + Application.StartupPath + "'.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.ShowLicenseInfo();
        }

        /// <summary>
        /// Shows the about box modally over this form; an exception from showing it is displayed as
        /// a message.
        /// </summary>
        private void ShowLicenseInfo()
        {
            ZCustomFunctions.AboutBox aboxControl = new ZCustomFunctions.AboutBox("InstallAce", "Solution Designer");
            try
            {
                aboxControl.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error...");
            }
        }

        /// <summary>
        /// Toolbar help opens the same page as the F1 menu item; errors are ignored.
        /// </summary>
        private void ToolStripButton_Help_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, "http://www.product-help.example/FAQ.aspx");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toolbar compile; unlike the menu path, exceptions from compiling are swallowed here.
        /// </summary>
        private void toolStripButton_CompileSolution_Click(object sender, EventArgs e)
        {
            try
            {
                CompileSolution();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Further controls created and configured in InitializeComponent: separators and the
        /// hidden cut, copy and paste buttons on the toolbar, plus the help button.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton ToolStripButton_Help;
    }
}
