/*
 * Edits a ZPFileStructure through a two-pane form: a tree of folders on the left and a checked
 * list of the selected folder's files on the right. Each tree node's Tag holds a folder ID and
 * each list item's Tag holds a file ID. Most actions read the selected node's Tag, look the folder
 * up in FileStructure.Folders, and then change both the on-screen controls and the structure.
 * FileStructure is assigned before the form loads, and Load runs InitializeMe, which creates an
 * empty structure if none was given, rebuilds the tree and adds a virtual "$GAC$" node. Files come
 * in from a file dialog or by drag and drop, and a dropped directory is added with all its
 * subfolders. A custom-action panel, shown in place of the file list, links the checked files to a
 * custom action instance.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Configuration;
using System.Management.Automation;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

using System.Runtime;
namespace Meltator
{
	#region Files Solutions Data

	/// <summary>
	/// The form holds no persistent state of its own apart from the file structure reference, the
	/// root folder key/value and the column sorter. Everything else lives in the controls. Because
	/// of this, the tree and the list must be kept in step with FileStructure by the methods below.
	/// </summary>
	public class FileManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for the non-visual components (context menus and tool tip) created in
		/// InitializeComponent. Dispose releases them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.ContextMenuStrip ContextMenu_FileList;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_AddFile;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_RemoveFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_Explorer;
		private System.Windows.Forms.ToolTip ToolTip_FolderList;
		private System.Windows.Forms.ToolStripStatusLabel statusStripLabel;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStrip_Save;
		private System.Windows.Forms.ToolStripButton toolStrip_Close;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem getAssemblyVersionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem defineCustomActionToolStripMenuItem;
		private System.Windows.Forms.ToolStripDropDownButton toolStrip_RestoreSettings;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem addFixedPathFolderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setFixedFolderPathToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem1;
		private System.Windows.Forms.ToolStrip toolStripMain;
		private System.Windows.Forms.ToolStripButton toolStripButton_AddFolder;
		private System.Windows.Forms.ToolStripButton toolStripButton_AddFixedFolder;
		private System.Windows.Forms.ToolStripButton toolStripButton_SetInstallationPath;
		private System.Windows.Forms.ToolStripButton toolStripButton_AddFile;
		private System.Windows.Forms.ToolStripButton toolStripButton_LaunchExplorer;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripButton toolStripButton_ConfigCustomAction;
		private System.Windows.Forms.ToolStripButton toolStripButton_RemoveFile;
		private System.Windows.Forms.ToolStripButton toolStripButton_GetAssemblyVersion;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ConfigureCustomAction;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CollapseAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_AddFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_AddFixedFolder;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_SetFixedPathFolder;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_ShowCurrentPath;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_RemoveFolder;
		private System.Windows.Forms.ContextMenuStrip ContextMenu_FolderList;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		/// <summary>
		/// Folder tree. Node Tag is the folder ID used as the key into FileStructure.Folders. A
		/// node's ForeColor equal to lc_FixedFolderColor is also how fixed-path folders are
		/// recognised in AfterSelect and MouseMove.
		/// </summary>
		private System.Windows.Forms.TreeView FolderList;
		private System.Windows.Forms.SplitContainer splitContainerDetailedView;
		private System.Windows.Forms.Button BCommand_SetDINstructions;
		/// <summary>
		/// Its designer items are replaced in InitializeMe by a data-bound list in which Key is a
		/// FileDeploymentAction name and Value is the display text. SelectedValue is therefore an
		/// enum name string.
		/// </summary>
		private System.Windows.Forms.ComboBox cboDeploymentInstruction;
		/// <summary>
		/// Custom action panel. It is hidden until UpdateUI_OnControlStateChange_ConfigCustomAction
		/// activates it, and it reports a finished configuration back through
		/// OnRequestToSaveConfiguration.
		/// </summary>
		private ConfigCustomAction UC_ConfigCustomAction;
		/// <summary>
		/// Checked file list for the selected folder. Item Tag is the file ID, and the Deployment
		/// Instruction subitem's Tag is the FileDeploymentAction name. Most file commands act on
		/// checked items, not on selected ones.
		/// </summary>
		private System.Windows.Forms.ListView FileList;
		private System.Windows.Forms.ColumnHeader CHFileName;
		private System.Windows.Forms.ColumnHeader CHVersion;
		private System.Windows.Forms.ColumnHeader CHDeploymentInstruction;
		private System.Windows.Forms.ColumnHeader CHModifiedOn;
		private System.Windows.Forms.ColumnHeader CHFilePath;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SelectAllFiles;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_UnCheckAllFiles;
		private System.Windows.Forms.ToolStripButton toolStripButton_DisplayTips;
		private System.Windows.Forms.RichTextBox richTextBoxTips;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton toolStripButton_GoHome;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;

		/// <summary>
		/// RTF text loaded into richTextBoxTips by InitializeMe. The tips box is toggled from the
		/// toolbar and hidden on Escape or when it loses focus.
		/// </summary>
		private const string lc_InstructionsText = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fswiss\fprq2\fcharset0 Calibri;}{\f1\fnil\fcharset2 Symbol;}}{\colortbl ;\red0\green0\blue0;\red128\green0\blue0;}{\*\generator Msftedit 5.41.15.1515;}\viewkind4\uc1\pard\cf1\ul\b\f0\fs20 Tips:\ulnone\b0\par\par\pard{\pntext\f1\'B7\tab}{\*\pn\pnlvlblt\pnf1\pnindent0{\pntxtb\'B7}}\fi-720\li720 You can drag & drop any files from Windows Explorer into File List View to quickly add files to the solution. All files would be associated with the Folder selected in the left pane. \par{\pntext\f1\'B7\tab}You can drag & drop any files and Folders from Windows Explorer into Folder pane to quickly add files and complete Folder structure.\par\pard  \par\pard{\pntext\f1\'B7\tab}{\*\pn\pnlvlblt\pnf1\pnindent0{\pntxtb\'B7}}\fi-720\li720 You can add a 'Fixed Path Folder' to restrict target folder location during the installation. Unlike a nomal 'Folder', the location of 'Fixed Path Folder' can not be changed by the user at runtime and all files asociated with this folder shall be copied to the same folder location as you specify in the Solution Designer. \par\pard\par\pard{\pntext\f1\'B7\tab}{\*\pn\pnlvlblt\pnf1\pnindent0{\pntxtb\'B7}}\fi-720\li720 You can define Custiom Action(s) for file(s) that may be executed at various stages as you specify with the 'WhenToTrigger' property setting. \par{\pntext\f1\'B7\tab}You can add your own Custom Action Settings by adding Custom Action Configuration into Custom Action Template configuration file. The Custom Action template file location is defined in the configuration file of the application.\par\pard\par\cf2\i\tab ***Press <Escape> key to hide this window.*** \cf1\par}";

		public string RootFolderText = "Server File Structure";

		/// <summary>
		/// These are the column indexes of FileList.
		/// </summary>
		private enum FileListView_Columns
		{
			/// <summary>
			/// Index 0 is the ListViewItem's own text, which counts as SubItems[0]. Subitems are
			/// then added in this order by RefreshFileListView and AddFileIntoFileListView, so
			/// reordering these values means reordering those Add calls and the designer columns.
			/// </summary>
			FileName = 0,
			Version = 1,
			DeploymentInstruction = 2,
			ModifiedOn = 3,
			FullPath = 4,
		}

		//Fixed Folder Text Color = System.Drawing.Color.Chocolate
		//, Tag of Folder starting with this tag shall be considered as fixed named folder
		private const string lc_KeyPreFix_NewFixedFolder = "#";

		//Tag of Folder starting with this tag shall be considered as normal folder
		private const string lc_KeyPreFix_NewFolder = "$";

		/// <summary>
		/// Serves both as a colour and as a marker. Fixed-path folder nodes and the GAC node get
		/// this ForeColor, and other code tests node.ForeColor against it, so that code must
		/// exclude GAC by its Tag.
		/// </summary>
		private System.Drawing.Color lc_FixedFolderColor = System.Drawing.Color.Chocolate;
		private System.Drawing.Color lc_FileItemColor_NoAction = System.Drawing.Color.DarkGray;
		/// <summary>
		/// Item colours per deployment action, applied in RefreshFileListView and in
		/// BCommaned_SetDINstructions_Click. Those two methods must map the same actions to the
		/// same colours.
		/// </summary>
		private System.Drawing.Color lc_FileItemColor_Action_RemoveIfExists = System.Drawing.Color.Red;
		private System.Drawing.Color lc_FileItemColor_Action_CopyIfNotExists = System.Drawing.Color.DarkGreen;
		private System.Drawing.Color lc_FileItemColor_Action_ReplaceIfExist = System.Drawing.Color.DarkBlue;
		private System.Drawing.Color lc_FileItemColor_Condition_MustPreExist = System.Drawing.Color.Brown;
		private System.Drawing.Color lc_FileItemColor_Condition_MustNotPreExist = System.Drawing.Color.Chocolate;

		/// <summary>
		/// Backing field for FileStructure. FileManager_FormClosing sets it to null.
		/// </summary>
		private ZPFileStructure loFileStructure;
		/// <summary>
		/// Key and Value given to the constructor. InitializeMe puts Key in the root node's Tag and
		/// Value in its text, so top-level folders get Key as their ParentId.
		/// </summary>
		private ZPItemWithKeyValue loRootFolder;
		/// <summary>
		/// Created in InitializeMe and attached as FileList's sorter. FileList_ColumnClick changes
		/// its column and order before calling Sort.
		/// </summary>
		private ListViewColumnSorter loColumnSorter;

		/// <summary>
		/// The controls are built first so that the root folder data can later be applied to
		/// FolderList.Nodes[0] on Load. Nothing is read from the structure here.
		/// </summary>
		public FileManager(string _rootFolderID, string _rootFolderDesc)
		{
			InitializeComponent();
			loRootFolder = new ZPItemWithKeyValue(_rootFolderID, _rootFolderDesc);
		}

		/// <summary>
		/// Releases the component container only on explicit disposal; the base class then handles
		/// the form's controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout and event wiring. The "Server" tree node created here is the
		/// root that InitializeMe renames and tags with loRootFolder. Handlers named here must
		/// exist with matching signatures.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileManager));
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Server");
			this.ContextMenu_FileList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem_SelectAllFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_UnCheckAllFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItem_AddFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_RemoveFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_ConfigureCustomAction = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItem_Explorer = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolTip_FolderList = new System.Windows.Forms.ToolTip(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.getAssemblyVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defineCustomActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_RestoreSettings = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.addFixedPathFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setFixedFolderPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip_Save = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_Close = new System.Windows.Forms.ToolStripButton();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolStripMain = new System.Windows.Forms.ToolStrip();
			this.toolStripButton_AddFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_AddFixedFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_SetInstallationPath = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_AddFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_RemoveFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_GoHome = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_DisplayTips = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_LaunchExplorer = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_GetAssemblyVersion = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_ConfigCustomAction = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItem_AddFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItem_AddFixedFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_SetFixedPathFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_ShowCurrentPath = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItem_RemoveFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_FolderList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.FolderList = new System.Windows.Forms.TreeView();
			this.splitContainerDetailedView = new System.Windows.Forms.SplitContainer();
			this.BCommand_SetDINstructions = new System.Windows.Forms.Button();
			this.cboDeploymentInstruction = new System.Windows.Forms.ComboBox();
			this.richTextBoxTips = new System.Windows.Forms.RichTextBox();
			this.UC_ConfigCustomAction = new ConfigCustomAction();
			this.FileList = new System.Windows.Forms.ListView();
			this.CHFileName = new System.Windows.Forms.ColumnHeader();
			this.CHVersion = new System.Windows.Forms.ColumnHeader();
			this.CHDeploymentInstruction = new System.Windows.Forms.ColumnHeader();
			this.CHModifiedOn = new System.Windows.Forms.ColumnHeader();
			this.CHFilePath = new System.Windows.Forms.ColumnHeader();
			toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.ContextMenu_FileList.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.toolStripMain.SuspendLayout();
			this.ContextMenu_FolderList.SuspendLayout();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.splitContainerDetailedView.Panel1.SuspendLayout();
			this.splitContainerDetailedView.Panel2.SuspendLayout();
			this.splitContainerDetailedView.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripSeparator17
			// 
			toolStripSeparator17.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			toolStripSeparator17.Name = "toolStripSeparator17";
			toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
			// 
			// ContextMenu_FileList
			// 
			this.ContextMenu_FileList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem_SelectAllFiles,
			this.toolStripMenuItem_UnCheckAllFiles,
			this.toolStripSeparator2,
			this.MenuItem_AddFile,
			this.MenuItem_RemoveFile,
			this.toolStripSeparator1,
			this.toolStripMenuItem_ConfigureCustomAction,
			this.toolStripSeparator15,
			this.MenuItem_Explorer});
			this.ContextMenu_FileList.Name = "ContextMenu_FileList";
			this.ContextMenu_FileList.Size = new System.Drawing.Size(223, 154);
			// 
			// toolStripMenuItem_SelectAllFiles
			// 
			this.toolStripMenuItem_SelectAllFiles.Name = "toolStripMenuItem_SelectAllFiles";
			this.toolStripMenuItem_SelectAllFiles.Size = new System.Drawing.Size(222, 22);
			this.toolStripMenuItem_SelectAllFiles.Text = "Select All";
			this.toolStripMenuItem_SelectAllFiles.Click += new System.EventHandler(this.toolStripMenuItem_SelectAllFiles_Click);
			// 
			// toolStripMenuItem_UnCheckAllFiles
			// 
			this.toolStripMenuItem_UnCheckAllFiles.Name = "toolStripMenuItem_UnCheckAllFiles";
			this.toolStripMenuItem_UnCheckAllFiles.Size = new System.Drawing.Size(222, 22);
			this.toolStripMenuItem_UnCheckAllFiles.Text = "Clear All";
			this.toolStripMenuItem_UnCheckAllFiles.Click += new System.EventHandler(this.toolStripMenuItem_UnCheckAllFiles_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(219, 6);
			// 
			// MenuItem_AddFile
			// 
			this.MenuItem_AddFile.Image = global::Meltator.Properties.Resources.add_48;
			this.MenuItem_AddFile.Name = "MenuItem_AddFile";
			this.MenuItem_AddFile.Size = new System.Drawing.Size(222, 22);
			this.MenuItem_AddFile.Text = "Add Files";
			this.MenuItem_AddFile.Click += new System.EventHandler(this.MenuItem_AddFile_Click);
			// 
			// MenuItem_RemoveFile
			// 
			this.MenuItem_RemoveFile.Image = global::Meltator.Properties.Resources.cancel_48;
			this.MenuItem_RemoveFile.Name = "MenuItem_RemoveFile";
			this.MenuItem_RemoveFile.Size = new System.Drawing.Size(222, 22);
			this.MenuItem_RemoveFile.Text = "Remove Selected Files";
			this.MenuItem_RemoveFile.Click += new System.EventHandler(this.MenuItem_RemoveFile_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
			// 
			// toolStripMenuItem_ConfigureCustomAction
			// 
			this.toolStripMenuItem_ConfigureCustomAction.Image = global::Meltator.Properties.Resources.page_white_wrench;
			this.toolStripMenuItem_ConfigureCustomAction.Name = "toolStripMenuItem_ConfigureCustomAction";
			this.toolStripMenuItem_ConfigureCustomAction.Size = new System.Drawing.Size(222, 22);
			this.toolStripMenuItem_ConfigureCustomAction.Text = "Custom Action Configuration";
			this.toolStripMenuItem_ConfigureCustomAction.Click += new System.EventHandler(this.toolStripMenuItem_ConfigureCustomAction_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(219, 6);
			// 
			// MenuItem_Explorer
			// 
			this.MenuItem_Explorer.Image = global::Meltator.Properties.Resources.search_48;
			this.MenuItem_Explorer.Name = "MenuItem_Explorer";
			this.MenuItem_Explorer.Size = new System.Drawing.Size(222, 22);
			this.MenuItem_Explorer.Text = "Launch Windows Explorer";
			this.MenuItem_Explorer.Click += new System.EventHandler(this.MenuItem_Explorer_Click);
			// 
			// ToolTip_FolderList
			// 
			this.ToolTip_FolderList.AutoPopDelay = 5000;
			this.ToolTip_FolderList.InitialDelay = 100;
			this.ToolTip_FolderList.ReshowDelay = 50;
			// 
			// statusStrip
			// 
			this.statusStrip.BackColor = System.Drawing.Color.WhiteSmoke;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusStripLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 537);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(886, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 42;
			this.statusStrip.Text = "statusStrip";
			// 
			// statusStripLabel
			// 
			this.statusStripLabel.BackColor = System.Drawing.Color.Transparent;
			this.statusStripLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusStripLabel.ForeColor = System.Drawing.Color.Black;
			this.statusStripLabel.Name = "statusStripLabel";
			this.statusStripLabel.Size = new System.Drawing.Size(43, 17);
			this.statusStripLabel.Text = "Ready";
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripDropDownButton1,
			this.toolStrip_RestoreSettings,
			this.toolStripSeparator4,
			this.toolStrip_Save,
			this.toolStrip_Close});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolStrip.Size = new System.Drawing.Size(886, 25);
			this.toolStrip.TabIndex = 44;
			this.toolStrip.Visible = false;
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addToolStripMenuItem,
			this.removeToolStripMenuItem,
			this.toolStripSeparator5,
			this.getAssemblyVersionToolStripMenuItem,
			this.defineCustomActionToolStripMenuItem});
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(36, 22);
			this.toolStripDropDownButton1.Text = "File";
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.addToolStripMenuItem.Text = "Add";
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.removeToolStripMenuItem.Text = "Remove";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(185, 6);
			// 
			// getAssemblyVersionToolStripMenuItem
			// 
			this.getAssemblyVersionToolStripMenuItem.Name = "getAssemblyVersionToolStripMenuItem";
			this.getAssemblyVersionToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.getAssemblyVersionToolStripMenuItem.Text = "Get Assembly Version";
			// 
			// defineCustomActionToolStripMenuItem
			// 
			this.defineCustomActionToolStripMenuItem.Name = "defineCustomActionToolStripMenuItem";
			this.defineCustomActionToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.defineCustomActionToolStripMenuItem.Text = "Define Custom Action";
			// 
			// toolStrip_RestoreSettings
			// 
			this.toolStrip_RestoreSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_RestoreSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1,
			this.toolStripSeparator6,
			this.addFixedPathFolderToolStripMenuItem,
			this.setFixedFolderPathToolStripMenuItem,
			this.toolStripSeparator7,
			this.removeToolStripMenuItem1});
			this.toolStrip_RestoreSettings.Image = global::Meltator.Properties.Resources.refresh_48;
			this.toolStrip_RestoreSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_RestoreSettings.Name = "toolStrip_RestoreSettings";
			this.toolStrip_RestoreSettings.Size = new System.Drawing.Size(50, 22);
			this.toolStrip_RestoreSettings.Text = "Folder";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItem1.Text = "Add Folder";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(188, 6);
			// 
			// addFixedPathFolderToolStripMenuItem
			// 
			this.addFixedPathFolderToolStripMenuItem.Name = "addFixedPathFolderToolStripMenuItem";
			this.addFixedPathFolderToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.addFixedPathFolderToolStripMenuItem.Text = "Add Fixed Path Folder";
			// 
			// setFixedFolderPathToolStripMenuItem
			// 
			this.setFixedFolderPathToolStripMenuItem.Image = global::Meltator.Properties.Resources.tabs_48;
			this.setFixedFolderPathToolStripMenuItem.Name = "setFixedFolderPathToolStripMenuItem";
			this.setFixedFolderPathToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.setFixedFolderPathToolStripMenuItem.Text = "Set Installation Path";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(188, 6);
			// 
			// removeToolStripMenuItem1
			// 
			this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
			this.removeToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.removeToolStripMenuItem1.Text = "Remove Folder";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator4.Visible = false;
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
			this.toolStrip_Close.Image = global::Meltator.Properties.Resources.cancel_48;
			this.toolStrip_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_Close.Name = "toolStrip_Close";
			this.toolStrip_Close.Size = new System.Drawing.Size(55, 22);
			this.toolStrip_Close.Text = "Close";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(-3, 0);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(895, 1);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 32;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(-4, 573);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(893, 1);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 11;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Image = global::Meltator.Properties.Resources.Line_Black;
			this.pictureBox1.Location = new System.Drawing.Point(1, 1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(888, 1);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 12;
			this.pictureBox1.TabStop = false;
			// 
			// toolStripMain
			// 
			this.toolStripMain.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.toolStripMain.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
			this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMain.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton_AddFolder,
			this.toolStripSeparator9,
			this.toolStripButton_AddFixedFolder,
			this.toolStripButton_SetInstallationPath,
			this.toolStripSeparator18,
			this.toolStripButton_AddFile,
			this.toolStripButton_RemoveFile,
			this.toolStripSeparator12,
			this.toolStripButton_GoHome,
			this.toolStripSeparator14,
			this.toolStripButton_DisplayTips,
			toolStripSeparator17,
			this.toolStripButton_LaunchExplorer,
			this.toolStripSeparator10,
			this.toolStripButton_GetAssemblyVersion,
			this.toolStripSeparator13,
			this.toolStripButton_ConfigCustomAction,
			this.toolStripSeparator11});
			this.toolStripMain.Location = new System.Drawing.Point(0, 0);
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStripMain.Size = new System.Drawing.Size(886, 25);
			this.toolStripMain.TabIndex = 45;
			// 
			// toolStripButton_AddFolder
			// 
			this.toolStripButton_AddFolder.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButton_AddFolder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_AddFolder.ForeColor = System.Drawing.SystemColors.MenuText;
			this.toolStripButton_AddFolder.Image = global::Meltator.Properties.Resources.folder;
			this.toolStripButton_AddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_AddFolder.Name = "toolStripButton_AddFolder";
			this.toolStripButton_AddFolder.Size = new System.Drawing.Size(83, 22);
			this.toolStripButton_AddFolder.Text = "New Folder";
			this.toolStripButton_AddFolder.ToolTipText = "Add New Folder";
			this.toolStripButton_AddFolder.Click += new System.EventHandler(this.toolStripButton_AddFolder_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_AddFixedFolder
			// 
			this.toolStripButton_AddFixedFolder.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButton_AddFixedFolder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_AddFixedFolder.ForeColor = System.Drawing.SystemColors.MenuText;
			this.toolStripButton_AddFixedFolder.Image = global::Meltator.Properties.Resources.FixedFolder;
			this.toolStripButton_AddFixedFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_AddFixedFolder.Name = "toolStripButton_AddFixedFolder";
			this.toolStripButton_AddFixedFolder.Size = new System.Drawing.Size(137, 22);
			this.toolStripButton_AddFixedFolder.Text = "New Fixed Path Folder";
			this.toolStripButton_AddFixedFolder.ToolTipText = "Add New Fixed Path Folder";
			this.toolStripButton_AddFixedFolder.Click += new System.EventHandler(this.toolStripButton_AddFixedFolder_Click);
			// 
			// toolStripButton_SetInstallationPath
			// 
			this.toolStripButton_SetInstallationPath.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButton_SetInstallationPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_SetInstallationPath.ForeColor = System.Drawing.SystemColors.MenuText;
			this.toolStripButton_SetInstallationPath.Image = global::Meltator.Properties.Resources.drive_link;
			this.toolStripButton_SetInstallationPath.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_SetInstallationPath.Name = "toolStripButton_SetInstallationPath";
			this.toolStripButton_SetInstallationPath.Size = new System.Drawing.Size(107, 22);
			this.toolStripButton_SetInstallationPath.Text = "Installation Path";
			this.toolStripButton_SetInstallationPath.ToolTipText = "Set Installation Path for Fixed Path Folder";
			this.toolStripButton_SetInstallationPath.Click += new System.EventHandler(this.toolStripButton_SetInstallationPath_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_AddFile
			// 
			this.toolStripButton_AddFile.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButton_AddFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_AddFile.ForeColor = System.Drawing.SystemColors.MenuText;
			this.toolStripButton_AddFile.Image = global::Meltator.Properties.Resources.add_48;
			this.toolStripButton_AddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_AddFile.Name = "toolStripButton_AddFile";
			this.toolStripButton_AddFile.Size = new System.Drawing.Size(72, 22);
			this.toolStripButton_AddFile.Text = "Add Files";
			this.toolStripButton_AddFile.ToolTipText = "Add File(s) to the Selected Folder";
			this.toolStripButton_AddFile.Click += new System.EventHandler(this.toolStripButton_AddFile_Click);
			// 
			// toolStripButton_RemoveFile
			// 
			this.toolStripButton_RemoveFile.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButton_RemoveFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_RemoveFile.ForeColor = System.Drawing.SystemColors.MenuText;
			this.toolStripButton_RemoveFile.Image = global::Meltator.Properties.Resources.cancel_48;
			this.toolStripButton_RemoveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_RemoveFile.Name = "toolStripButton_RemoveFile";
			this.toolStripButton_RemoveFile.Size = new System.Drawing.Size(92, 22);
			this.toolStripButton_RemoveFile.Text = "Remove Files";
			this.toolStripButton_RemoveFile.ToolTipText = "Remove Selected File(s)";
			this.toolStripButton_RemoveFile.Click += new System.EventHandler(this.toolStripButton_RemoveFile_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_GoHome
			// 
			this.toolStripButton_GoHome.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton_GoHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_GoHome.Image = global::Meltator.Properties.Resources.home_48;
			this.toolStripButton_GoHome.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_GoHome.Name = "toolStripButton_GoHome";
			this.toolStripButton_GoHome.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_GoHome.Text = "toolStripButton1";
			this.toolStripButton_GoHome.ToolTipText = "Go Back";
			this.toolStripButton_GoHome.Click += new System.EventHandler(this.toolStripButton_GoHome_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_DisplayTips
			// 
			this.toolStripButton_DisplayTips.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton_DisplayTips.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_DisplayTips.Image = global::Meltator.Properties.Resources.comment;
			this.toolStripButton_DisplayTips.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_DisplayTips.Name = "toolStripButton_DisplayTips";
			this.toolStripButton_DisplayTips.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_DisplayTips.Text = "Tips";
			this.toolStripButton_DisplayTips.ToolTipText = "Show Tips";
			this.toolStripButton_DisplayTips.Click += new System.EventHandler(this.toolStripButton_DisplayTips_Click);
			// 
			// toolStripButton_LaunchExplorer
			// 
			this.toolStripButton_LaunchExplorer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton_LaunchExplorer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_LaunchExplorer.Image = global::Meltator.Properties.Resources.search_48;
			this.toolStripButton_LaunchExplorer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_LaunchExplorer.Name = "toolStripButton_LaunchExplorer";
			this.toolStripButton_LaunchExplorer.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_LaunchExplorer.Text = "Launch Windows Explorer";
			this.toolStripButton_LaunchExplorer.Click += new System.EventHandler(this.toolStripButton_LaunchExplorer_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_GetAssemblyVersion
			// 
			this.toolStripButton_GetAssemblyVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton_GetAssemblyVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_GetAssemblyVersion.Image = global::Meltator.Properties.Resources.release_checklist;
			this.toolStripButton_GetAssemblyVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_GetAssemblyVersion.Name = "toolStripButton_GetAssemblyVersion";
			this.toolStripButton_GetAssemblyVersion.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_GetAssemblyVersion.Text = "Get Assembly Version";
			this.toolStripButton_GetAssemblyVersion.ToolTipText = "Load Assembly Version for Selected File(s)";
			this.toolStripButton_GetAssemblyVersion.Click += new System.EventHandler(this.toolStripButton_GetAssemblyVersion_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_ConfigCustomAction
			// 
			this.toolStripButton_ConfigCustomAction.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButton_ConfigCustomAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButton_ConfigCustomAction.ForeColor = System.Drawing.SystemColors.MenuText;
			this.toolStripButton_ConfigCustomAction.Image = global::Meltator.Properties.Resources.page_white_wrench;
			this.toolStripButton_ConfigCustomAction.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_ConfigCustomAction.Name = "toolStripButton_ConfigCustomAction";
			this.toolStripButton_ConfigCustomAction.Size = new System.Drawing.Size(117, 22);
			this.toolStripButton_ConfigCustomAction.Text = "Custom File Action";
			this.toolStripButton_ConfigCustomAction.ToolTipText = "Custom Action Configuration";
			this.toolStripButton_ConfigCustomAction.Click += new System.EventHandler(this.toolStripButton_ConfigCustomAction_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripMenuItem_CollapseAll
			// 
			this.toolStripMenuItem_CollapseAll.Name = "toolStripMenuItem_CollapseAll";
			this.toolStripMenuItem_CollapseAll.Size = new System.Drawing.Size(192, 22);
			this.toolStripMenuItem_CollapseAll.Text = "Collapse";
			this.toolStripMenuItem_CollapseAll.Click += new System.EventHandler(this.toolStripMenuItem_CollapseAll_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(189, 6);
			// 
			// MenuItem_AddFolder
			// 
			this.MenuItem_AddFolder.Image = global::Meltator.Properties.Resources.folder;
			this.MenuItem_AddFolder.Name = "MenuItem_AddFolder";
			this.MenuItem_AddFolder.Size = new System.Drawing.Size(192, 22);
			this.MenuItem_AddFolder.Text = "Add Folder";
			this.MenuItem_AddFolder.Click += new System.EventHandler(this.MenuItem_AddFolder_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(189, 6);
			// 
			// MenuItem_AddFixedFolder
			// 
			this.MenuItem_AddFixedFolder.Image = global::Meltator.Properties.Resources.FixedFolder;
			this.MenuItem_AddFixedFolder.Name = "MenuItem_AddFixedFolder";
			this.MenuItem_AddFixedFolder.Size = new System.Drawing.Size(192, 22);
			this.MenuItem_AddFixedFolder.Text = "Add Fixed Path Folder";
			this.MenuItem_AddFixedFolder.Click += new System.EventHandler(this.MenuItem_AddFixedFolder_Click);
			// 
			// MenuItem_SetFixedPathFolder
			// 
			this.MenuItem_SetFixedPathFolder.Enabled = false;
			this.MenuItem_SetFixedPathFolder.Image = global::Meltator.Properties.Resources.drive_link;
			this.MenuItem_SetFixedPathFolder.Name = "MenuItem_SetFixedPathFolder";
			this.MenuItem_SetFixedPathFolder.Size = new System.Drawing.Size(192, 22);
			this.MenuItem_SetFixedPathFolder.Text = "Set Installation Path";
			this.MenuItem_SetFixedPathFolder.Click += new System.EventHandler(this.MenuItem_SetFixedPathFolder_Click);
			// 
			// MenuItem_ShowCurrentPath
			// 
			this.MenuItem_ShowCurrentPath.Enabled = false;
			this.MenuItem_ShowCurrentPath.Image = global::Meltator.Properties.Resources.lightbulb_48;
			this.MenuItem_ShowCurrentPath.Name = "MenuItem_ShowCurrentPath";
			this.MenuItem_ShowCurrentPath.Size = new System.Drawing.Size(192, 22);
			this.MenuItem_ShowCurrentPath.Text = "Show Installation Path";
			this.MenuItem_ShowCurrentPath.Click += new System.EventHandler(this.MenuItem_ShowCurrentPath_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);
			// 
			// MenuItem_RemoveFolder
			// 
			this.MenuItem_RemoveFolder.Image = global::Meltator.Properties.Resources.cross_octagon_fram;
			this.MenuItem_RemoveFolder.Name = "MenuItem_RemoveFolder";
			this.MenuItem_RemoveFolder.Size = new System.Drawing.Size(192, 22);
			this.MenuItem_RemoveFolder.Text = "Remove Folder";
			this.MenuItem_RemoveFolder.Click += new System.EventHandler(this.MenuItem_RemoveFolder_Click);
			// 
			// ContextMenu_FolderList
			// 
			this.ContextMenu_FolderList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem_CollapseAll,
			this.toolStripSeparator16,
			this.MenuItem_AddFolder,
			this.toolStripSeparator8,
			this.MenuItem_AddFixedFolder,
			this.MenuItem_SetFixedPathFolder,
			this.MenuItem_ShowCurrentPath,
			this.toolStripSeparator3,
			this.MenuItem_RemoveFolder});
			this.ContextMenu_FolderList.Name = "ContextMenu_FolderList";
			this.ContextMenu_FolderList.Size = new System.Drawing.Size(193, 154);
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.AllowDrop = true;
			this.splitContainerMain.BackColor = System.Drawing.Color.DarkSlateGray;
			this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMain.Location = new System.Drawing.Point(0, 25);
			this.splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.AllowDrop = true;
			this.splitContainerMain.Panel1.Controls.Add(this.FolderList);
			this.splitContainerMain.Panel1MinSize = 10;
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.AllowDrop = true;
			this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.DarkSlateGray;
			this.splitContainerMain.Panel2.Controls.Add(this.splitContainerDetailedView);
			this.splitContainerMain.Panel2MinSize = 100;
			this.splitContainerMain.Size = new System.Drawing.Size(886, 512);
			this.splitContainerMain.SplitterDistance = 257;
			this.splitContainerMain.SplitterWidth = 1;
			this.splitContainerMain.TabIndex = 46;
			// 
			// FolderList
			// 
			this.FolderList.AllowDrop = true;
			this.FolderList.BackColor = System.Drawing.Color.WhiteSmoke;
			this.FolderList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FolderList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FolderList.FullRowSelect = true;
			this.FolderList.HideSelection = false;
			this.FolderList.Indent = 15;
			this.FolderList.LabelEdit = true;
			this.FolderList.Location = new System.Drawing.Point(0, 0);
			this.FolderList.Name = "FolderList";
			treeNode1.Name = "Node0";
			treeNode1.Text = "Server";
			this.FolderList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			treeNode1});
			this.FolderList.ShowNodeToolTips = true;
			this.FolderList.Size = new System.Drawing.Size(255, 510);
			this.FolderList.TabIndex = 2;
			this.FolderList.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.FolderList_AfterLabelEdit);
			this.FolderList.DragDrop += new System.Windows.Forms.DragEventHandler(this.FolderList_DragDrop);
			this.FolderList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.FolderList_AfterSelect);
			this.FolderList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FolderList_MouseMove);
			this.FolderList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FolderList_KeyUp);
			this.FolderList.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.FolderList_BeforeLabelEdit);
			this.FolderList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FolderList_KeyDown);
			this.FolderList.DragOver += new System.Windows.Forms.DragEventHandler(this.FolderList_DragOver);
			// 
			// splitContainerDetailedView
			// 
			this.splitContainerDetailedView.AllowDrop = true;
			this.splitContainerDetailedView.BackColor = System.Drawing.Color.WhiteSmoke;
			this.splitContainerDetailedView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDetailedView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDetailedView.IsSplitterFixed = true;
			this.splitContainerDetailedView.Location = new System.Drawing.Point(0, 0);
			this.splitContainerDetailedView.Name = "splitContainerDetailedView";
			this.splitContainerDetailedView.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDetailedView.Panel1
			// 
			this.splitContainerDetailedView.Panel1.AllowDrop = true;
			this.splitContainerDetailedView.Panel1.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
			this.splitContainerDetailedView.Panel1.Controls.Add(this.BCommand_SetDINstructions);
			this.splitContainerDetailedView.Panel1.Controls.Add(this.cboDeploymentInstruction);
			this.splitContainerDetailedView.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainerDetailedView.Panel1MinSize = 22;
			// 
			// splitContainerDetailedView.Panel2
			// 
			this.splitContainerDetailedView.Panel2.Controls.Add(this.richTextBoxTips);
			this.splitContainerDetailedView.Panel2.Controls.Add(this.UC_ConfigCustomAction);
			this.splitContainerDetailedView.Panel2.Controls.Add(this.FileList);
			this.splitContainerDetailedView.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainerDetailedView.Size = new System.Drawing.Size(626, 510);
			this.splitContainerDetailedView.SplitterDistance = 22;
			this.splitContainerDetailedView.SplitterWidth = 1;
			this.splitContainerDetailedView.TabIndex = 0;
			// 
			// BCommand_SetDINstructions
			// 
			this.BCommand_SetDINstructions.BackColor = System.Drawing.Color.Transparent;
			this.BCommand_SetDINstructions.BackgroundImage = global::Meltator.Properties.Resources.application_put;
			this.BCommand_SetDINstructions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BCommand_SetDINstructions.FlatAppearance.BorderSize = 0;
			this.BCommand_SetDINstructions.Location = new System.Drawing.Point(366, 1);
			this.BCommand_SetDINstructions.Name = "BCommand_SetDINstructions";
			this.BCommand_SetDINstructions.Size = new System.Drawing.Size(22, 21);
			this.BCommand_SetDINstructions.TabIndex = 13;
			this.BCommand_SetDINstructions.UseVisualStyleBackColor = false;
			this.BCommand_SetDINstructions.Click += new System.EventHandler(this.BCommaned_SetDINstructions_Click);
			// 
			// cboDeploymentInstruction
			// 
			this.cboDeploymentInstruction.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cboDeploymentInstruction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDeploymentInstruction.FormattingEnabled = true;
			this.cboDeploymentInstruction.Items.AddRange(new object[] {
			"<Set Deployment Instruction>",
			"No Action",
			"File must pre-exist at the target folder"});
			this.cboDeploymentInstruction.Location = new System.Drawing.Point(1, 1);
			this.cboDeploymentInstruction.Name = "cboDeploymentInstruction";
			this.cboDeploymentInstruction.Size = new System.Drawing.Size(365, 21);
			this.cboDeploymentInstruction.TabIndex = 12;
			// 
			// richTextBoxTips
			// 
			this.richTextBoxTips.BackColor = System.Drawing.Color.LightYellow;
			this.richTextBoxTips.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxTips.ForeColor = System.Drawing.Color.Black;
			this.richTextBoxTips.Location = new System.Drawing.Point(62, 117);
			this.richTextBoxTips.Name = "richTextBoxTips";
			this.richTextBoxTips.ReadOnly = true;
			this.richTextBoxTips.Size = new System.Drawing.Size(295, 127);
			this.richTextBoxTips.TabIndex = 3;
			this.richTextBoxTips.TabStop = false;
			this.richTextBoxTips.Text = "";
			this.richTextBoxTips.Visible = false;
			this.richTextBoxTips.Leave += new System.EventHandler(this.richTextBoxTips_Leave);
			this.richTextBoxTips.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBoxTips_KeyUp);
			// 
			// UC_ConfigCustomAction
			// 
			this.UC_ConfigCustomAction.AutoScroll = true;
			this.UC_ConfigCustomAction.AutoSize = true;
			this.UC_ConfigCustomAction.BackColor = System.Drawing.Color.WhiteSmoke;
			this.UC_ConfigCustomAction.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
			this.UC_ConfigCustomAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.UC_ConfigCustomAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UC_ConfigCustomAction.FileStructure = null;
			this.UC_ConfigCustomAction.Location = new System.Drawing.Point(0, 0);
			this.UC_ConfigCustomAction.Name = "UC_ConfigCustomAction";
			this.UC_ConfigCustomAction.Size = new System.Drawing.Size(626, 487);
			this.UC_ConfigCustomAction.TabIndex = 51;
			this.UC_ConfigCustomAction.Visible = false;
			this.UC_ConfigCustomAction.Leave += new System.EventHandler(this.UC_ConfigCustomAction_Leave);
			// 
			// FileList
			// 
			this.FileList.AllowColumnReorder = true;
			this.FileList.AllowDrop = true;
			this.FileList.BackColor = System.Drawing.Color.WhiteSmoke;
			this.FileList.BackgroundImageTiled = true;
			this.FileList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FileList.CheckBoxes = true;
			this.FileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.CHFileName,
			this.CHVersion,
			this.CHDeploymentInstruction,
			this.CHModifiedOn,
			this.CHFilePath});
			this.FileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FileList.FullRowSelect = true;
			this.FileList.Location = new System.Drawing.Point(0, 0);
			this.FileList.MultiSelect = false;
			this.FileList.Name = "FileList";
			this.FileList.Size = new System.Drawing.Size(626, 487);
			this.FileList.TabIndex = 50;
			this.FileList.UseCompatibleStateImageBehavior = false;
			this.FileList.View = System.Windows.Forms.View.Details;
			this.FileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.FileList_DragDrop);
			this.FileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.FileList_ColumnClick);
			this.FileList.DragOver += new System.Windows.Forms.DragEventHandler(this.FileList_DragOver);
			// 
			// CHFileName
			// 
			this.CHFileName.Text = "     File";
			this.CHFileName.Width = 190;
			// 
			// CHVersion
			// 
			this.CHVersion.Text = "Version";
			this.CHVersion.Width = 50;
			// 
			// CHDeploymentInstruction
			// 
			this.CHDeploymentInstruction.Text = "Deployment Instruction";
			this.CHDeploymentInstruction.Width = 167;
			// 
			// CHModifiedOn
			// 
			this.CHModifiedOn.Text = "Modified On";
			this.CHModifiedOn.Width = 70;
			// 
			// CHFilePath
			// 
			this.CHFilePath.Text = "Source Location";
			this.CHFilePath.Width = 800;
			// 
			// FileManager
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBlack;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(886, 559);
			this.Controls.Add(this.splitContainerMain);
			this.Controls.Add(this.toolStripMain);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.toolStrip);
			this.DoubleBuffered = true;
			this.MinimizeBox = false;
			this.Name = "FileManager";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FileManager_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileManager_FormClosing);
			this.ContextMenu_FileList.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.ContextMenu_FolderList.ResumeLayout(false);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.ResumeLayout(false);
			this.splitContainerDetailedView.Panel1.ResumeLayout(false);
			this.splitContainerDetailedView.Panel2.ResumeLayout(false);
			this.splitContainerDetailedView.Panel2.PerformLayout();
			this.splitContainerDetailedView.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Assign before the form is shown. InitializeMe builds the tree from this structure and
		/// creates a new empty one when it is null. Callers read it back after editing, until the
		/// form closes.
		/// </summary>
		public ZPFileStructure FileStructure
		{
			get { return loFileStructure; }
			set { loFileStructure = value; }
		}

		/// <summary>
		/// Adds a folder under the selected node, or under the root when _IsFixedFolder is true. It
		/// registers the folder in FileStructure and starts label editing, so the user can rename
		/// the placeholder at once.
		/// </summary>
		private void AddNewFolder(bool _IsFixedFolder)
		{
			System.Windows.Forms.TreeNode newNode;

			string newFolderID;
			string newFolderName;
			string newFolderPath = "";
			string parentFolderID = "";
			string strErrMsg = "";

			//Do not allow Folder to add under 'GAC' folder
			if (_IsFixedFolder == false
				&& ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag) == "$GAC$")
			{
				// Normal folders may not be nested inside the virtual GAC node, so the command
				// stops with a message.
				strErrMsg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 45);
				MessageBox.Show(strErrMsg);
				return;
			}

			if (_IsFixedFolder)
			{
				// The ID is "#" followed by a new GUID. The "#" prefix marks a fixed-path folder,
				// and a normal folder gets "$" plus a GUID instead.
				newFolderID = lc_KeyPreFix_NewFixedFolder + System.Guid.NewGuid().ToString();
				newFolderName = "$New Fixed Folder$";
				// A fixed folder starts with an empty installation path, which is set later
				// through SetFixedFolderPath.
				newFolderPath = "";

				//Add New Fixed Fodler only under Root node
				this.FolderList.SelectedNode = this.FolderList.Nodes[0];
			}
			else
			{
				newFolderID = lc_KeyPreFix_NewFolder + System.Guid.NewGuid().ToString();
				newFolderName = "$New Folder$";
			}

			// The parent ID comes from the selected node's Tag. For the root node this is
			// loRootFolder.Key, which RefreshFoldersList later matches against ParentId.
			if (this.FolderList.SelectedNode != null)
			{
				if (this.FolderList.SelectedNode.Tag != null)
				{
					parentFolderID = this.FolderList.SelectedNode.Tag.ToString();
				}

				// Nodes.Add(key, text) also sets the node's Name to the folder ID.
				newNode = this.FolderList.SelectedNode.Nodes.Add(newFolderID, newFolderName);
			}
			else
			{
				newNode = this.FolderList.Nodes.Add(newFolderID, newFolderName);
			}


			// Tag is the value every other method reads to find this folder in FileStructure.
			newNode.Tag = newFolderID;


			// An empty parentFolderID leaves ParentId unset in AddFolderToFileStructure.
			AddFolderToFileStructure(newFolderID, newFolderName, _IsFixedFolder, newFolderPath, parentFolderID);


			if (_IsFixedFolder)
			{
				// Setting the colour here is what marks the node as fixed for AfterSelect and
				// FolderList_MouseMove.
				newNode.ForeColor = lc_FixedFolderColor;
			}

			// The parent is expanded and the node selected before BeginEdit, because the edit box
			// only opens on a visible node. FolderList_AfterLabelEdit then copies the new name
			// into the structure.
			newNode.Parent.Expand();
			newNode.EnsureVisible();
			this.FolderList.SelectedNode = newNode;
			this.FolderList.Select();
			this.FolderList.SelectedNode.BeginEdit();
		}

		/// <summary>
		/// Overload used when importing dropped directories. It adds a normal folder named
		/// _folderName under _parentNode without the GAC check, selection or label editing, and
		/// returns the node so its files and subfolders can be attached.
		/// </summary>
		private System.Windows.Forms.TreeNode AddNewFolder(ref
			System.Windows.Forms.TreeNode _parentNode, string _folderName)
		{
			System.Windows.Forms.TreeNode newNode = null;

			string newFolderID = "";
			string newFolderName = "";
			string parentFolderID = "";

			newFolderID = lc_KeyPreFix_NewFolder + System.Guid.NewGuid().ToString();
			newFolderName = _folderName;
			
			// _parentNode.Tag must be set, because its text becomes the new folder's ParentId.
			parentFolderID = _parentNode.Tag.ToString();

			newNode = _parentNode.Nodes.Add(newFolderID, newFolderName);
			newNode.Tag = newFolderID;

			AddFolderToFileStructure(newFolderID, newFolderName, false, "", parentFolderID);

			return newNode;
		}

		/// <summary>
		/// Creates a ZPFolder and adds it to FileStructure.Folders. Any exception is logged and
		/// swallowed, so callers get no signal that the add failed.
		/// </summary>
		private void AddFolderToFileStructure(string _folderID, string _newFolderName,
			bool _IsFixedFolder, string _folderPath, string _parentFolderID)
		{
			try
			{
				if (_folderID == null)
				{
					// A null ID is replaced by a bare GUID, without the "#" or "$" prefix used by
					// AddNewFolder.
					_folderID = System.Guid.NewGuid().ToString();
				}

				ZPFolder newFolder = new ZPFolder(_folderID, _newFolderName, _folderPath, _IsFixedFolder);

				// ParentId is only set for a non-empty parent ID.
				if (_parentFolderID.Length > 0)
				{
					newFolder.ParentId = _parentFolderID;
				}

				this.FileStructure.Folders.Add(newFolder);

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".AddFolderToFileStructure", ex);
			}
		}

		/// <summary>
		/// Creates a ZPFile and adds it to the files of the folder with _folderID. An empty folder
		/// ID returns without adding anything.
		/// </summary>
		private void AddFileToFileStructure(string _fileID, string _fileName, string _version,
			string _modifiedOn, FileDeploymentAction _deploymentAction,
			string _fullPath, string _folderID)
		{
			try
			{
				if (_folderID == "")
				{
					return;
				}

				if (_fileID == null)
				{
					// A null file ID is replaced with a new GUID. Callers here always pass one
					// they also store in the list item Tag.
					_fileID = System.Guid.NewGuid().ToString();
				}

				ZPFile newFile = new ZPFile(_fileID, _fileName, _fullPath, _deploymentAction,
					_version, _modifiedOn, _folderID);

				// If no folder has this ID, the Add on the next line throws, and the catch below
				// logs the error.
				ZPFolder folderToUpdate = this.FileStructure.Folders.Item(_folderID);

				folderToUpdate.Files.Add(newFile);

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".AddFileToFileStructure", ex);
			}
		}

		/// <summary>
		/// Copies the deployment instruction and the version text from each checked list item back
		/// to the matching ZPFile in the selected folder. Unchecked items and IDs not found in the
		/// folder are skipped. It is called after the list has been changed in place.
		/// </summary>
		private void SyncFileStructureForCheckedFiles()
		{
			string strFileID = "";
			string strFolderID = "";

			try
			{
				strFolderID = ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag);
				ZPFolder selectedFolder = this.FileStructure.Folders.Item(strFolderID);
				ZPFile aFile;

				foreach (ListViewItem item in this.FileList.Items)
				{
					if (item.Checked == true)
					{
						strFileID = ZHelperRoutines.NullObjToString(item.Tag);

						aFile = selectedFolder.Files.Item(strFileID);
						if (aFile != null)
						{

							// The subitem Tag holds the FileDeploymentAction name, for example
							// "Action_ReplaceIfExist", which GetDeploymentAcionByID turns back
							// into the enum value.
							aFile.DeploymentInstruction = aFile.GetDeploymentAcionByID(ZHelperRoutines.NullObjToString(item.SubItems[(int)FileListView_Columns.DeploymentInstruction].Tag));
							aFile.Version = item.SubItems[(int)FileListView_Columns.Version].Text;
						}
					}
				}

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".SyncFileStructureForCheckedFiles", ex);
			}
		}

		/// <summary>
		/// Removes every checked file from the selected folder and unlinks those IDs from all
		/// custom action instances. It reads CheckedItems, so it must run before the list items are
		/// removed.
		/// </summary>
		private void RemoveCheckedFilesFromFileStructure()
		{
			System.Collections.ArrayList arrFileID = null;

			try
			{
				string strFileID = "";
				string strFolderID = "";

				strFolderID = ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag);
				ZPFolder selectedFolder = this.FileStructure.Folders.Item(strFolderID);

				arrFileID = new System.Collections.ArrayList();

				foreach (ListViewItem item in this.FileList.CheckedItems)
				{
					strFileID = ZHelperRoutines.NullObjToString(item.Tag);
					selectedFolder.Files.Remove(strFileID);
					arrFileID.Add(strFileID);
				}

				// Removing the files alone would leave custom action instances still pointing at
				// their IDs.
				FileStructure.CustomActionInstances.RemoveFilesMapping(arrFileID);

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".RemoveCheckedFilesFromFileStructure", ex);
			}
			finally
			{
				arrFileID = null;
			}
		}

		/// <summary>
		/// Label editing is refused for the root node, which has no parent, and for the virtual GAC
		/// node.
		/// </summary>
		private void FolderList_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			//Allow editing non-Root Node only
			if (e.Node.Parent == null || ZHelperRoutines.NullObjToString(e.Node.Tag) == "$GAC$")
			{
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// After a Yes/No confirmation, deletes the selected folder and its subfolders from
		/// FileStructure, unlinks their files from custom actions, removes the node, and selects a
		/// neighbour. The root and GAC nodes are never deleted.
		/// </summary>
		private void DeleteSelectedFolder()
		{
			string strErrMsg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 34);
			string strCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);

			int selectedNodeIndex = 0;
			System.Windows.Forms.TreeNode nodeToBeSelected = null;

			string strFolderID = "";
			ZPFolder aFolder = null;

			try
			{
				//Do not allow Root Node delete
				if (this.FolderList.SelectedNode.Parent == null)
				{
					return;
				}

				strFolderID = ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag);

				if (strFolderID == "$GAC$")
				{
					return;
				}

				if (MessageBox.Show(strErrMsg, strCaption, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}

				selectedNodeIndex = this.FolderList.SelectedNode.Index;

				// The node to select next is chosen before removal. For example, deleting the
				// child at index 2 selects the sibling at index 1, while deleting the child at
				// index 0 selects the parent.
				if (selectedNodeIndex == 0)
				{
					nodeToBeSelected = this.FolderList.SelectedNode.Parent;
				}
				else
				{
					nodeToBeSelected = this.FolderList.SelectedNode.Parent.Nodes[selectedNodeIndex - 1];
				}

				//Remove Files and Folder From FileStructure
				if (strFolderID.Length > 0)
				{
					aFolder = FileStructure.Folders.Item(strFolderID);

					// The files are unlinked before the folder is removed, because GetAllFilesID
					// needs the folder object.
					if (aFolder != null)
					{
						//First Remove all linked file(s) from existing custom action instances
						FileStructure.CustomActionInstances.RemoveFilesMapping(aFolder.GetAllFilesID());
					}

					// Subfolders are deleted before the folder itself is removed from the
					// collection.
					FileStructure.Delete_SubFolders(strFolderID, false);
					FileStructure.Folders.Remove(strFolderID);
				}


				// Changing SelectedNode raises AfterSelect, which reloads the file list for the
				// new selection.
				this.FolderList.SelectedNode.Remove();
				this.FolderList.SelectedNode = nodeToBeSelected;
				this.FolderList.SelectedNode.EnsureVisible();
			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".DeleteSelectedFolder", ex);
			}
			finally
			{
				nodeToBeSelected = null;
				aFolder = null;
			}
		}

		/// <summary>
		/// Rebuilds FileList from the ZPFile objects of the selected folder. When the folder is not
		/// found in FileStructure, for example for the root node, the list is left empty.
		/// </summary>
		private void RefreshFileListView()
		{
			try
			{
				ZPFolder aFolder = this.FileStructure.Folders.Item(ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag));

				this.FileList.Items.Clear();
				if (aFolder == null)
				{
					return;
				}

				string key = "";

				ZPFile aFile;
				System.Windows.Forms.ListViewItem newFileItem;
				System.Windows.Forms.ListViewItem.ListViewSubItem deploymentInstruction;

				// Items appear in the key order of the folder's file collection; any column sort
				// is applied by the attached sorter.
				foreach (string loopVariable in aFolder.Files.innerList.Keys)
				{
					key = loopVariable;
					aFile = aFolder.Files.Item(key);

					newFileItem = new System.Windows.Forms.ListViewItem(aFile.Name);
					newFileItem.Tag = aFile.ID;
					newFileItem.SubItems.Add(aFile.Version);

					// The displayed text comes from the enum value, while the Tag keeps the enum
					// name that SyncFileStructureForCheckedFiles and the custom action check read.
					deploymentInstruction = new System.Windows.Forms.ListViewItem.ListViewSubItem(newFileItem, aFile.GetDeploymentAcionTextByID(aFile.DeploymentInstruction));
					deploymentInstruction.Tag = aFile.DeploymentInstruction.ToString();

					newFileItem.SubItems.Add(deploymentInstruction);
					newFileItem.SubItems.Add(aFile.ModifiedOn);
					newFileItem.SubItems.Add(aFile.FullPath);

					// The colour chain matches the one in BCommaned_SetDINstructions_Click. An
					// action not listed keeps the default colour.
					if (aFile.DeploymentInstruction == FileDeploymentAction.NoAction)
					{
						newFileItem.ForeColor = System.Drawing.Color.DarkGray;
					}
					else if (aFile.DeploymentInstruction == FileDeploymentAction.Action_RemoveIfExists)
					{
						newFileItem.ForeColor = lc_FileItemColor_Action_RemoveIfExists;
					}
					else if (aFile.DeploymentInstruction == FileDeploymentAction.Action_CopyIfNotExists)
					{
						newFileItem.ForeColor = lc_FileItemColor_Action_CopyIfNotExists;
					}
					else if (aFile.DeploymentInstruction == FileDeploymentAction.Action_ReplaceIfExist)
					{
						newFileItem.ForeColor = lc_FileItemColor_Action_ReplaceIfExist;
					}
					else if (aFile.DeploymentInstruction == FileDeploymentAction.Condition_MustPreExist)
					{
						newFileItem.ForeColor = lc_FileItemColor_Condition_MustPreExist;
					}
					else if (aFile.DeploymentInstruction == FileDeploymentAction.Condition_MustNotPreExist)
					{
						newFileItem.ForeColor = lc_FileItemColor_Condition_MustNotPreExist;
					}

					this.FileList.Items.Add(newFileItem);

				}
			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".RefreshFileListView", ex);
			}
		}

		/// <summary>
		/// The Delete key goes through the same confirmation and root/GAC guards as the context
		/// menu item.
		/// </summary>
		private void FolderList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				//Delete Away!
				DeleteSelectedFolder();
			}
		}

		/// <summary>
		/// Adds files dropped onto the file list to the selected folder. The root folder is
		/// rejected with a message, and dropped directories are ignored here; FolderList_DragDrop
		/// handles those.
		/// </summary>
		private void FileList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				string strErrMsg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 41);
				string strCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);

				//Selected Folder MUST Be a non-root node
				if (this.FolderList.SelectedNode.Parent == null)
				{
					MessageBox.Show(strErrMsg, strCaption);
					return;
				}

				// Only Explorer-style file drops (DataFormats.FileDrop, an array of paths) are
				// handled.
				if (!e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					return;
				}

				var source = (Array)e.Data.GetData(DataFormats.FileDrop);

				//Add only files
				bool isDir;
				bool isFile;
				bool breakOperation = false;
				foreach (string item in source)
				{
					isDir = Directory.Exists(item);
					isFile = File.Exists(item);

					breakOperation = false;
					if (isFile)
					{
						breakOperation = false;
						AddFileIntoFileListView(item, out breakOperation);
						// A break request from AddFileIntoFileListView, given when the user
						// declines to continue after a duplicate, stops the rest of the batch.
						if (breakOperation == true)
						{
							break;
						}
					}
				}

				this.FileList.Refresh();

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.ToString() + ".FileList_DragDrop", ex);
			}

			// The effect is reset once the drop has been processed.
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Copy is shown only for file drops, which is the only data the DragDrop handler accepts.
		/// </summary>
		private void FileList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Clicking the sorted column flips its direction, and clicking another column sorts it
		/// ascending. For example, clicking column 1 twice gives ascending and then descending, and
		/// clicking column 3 next sorts column 3 ascending.
		/// </summary>
		private void FileList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{

				// Determine if clicked column is already the column that is being sorted.
				if (e.Column == this.loColumnSorter.SortColumn)
				{
					// Reverse the current sort direction for this column.
					if (this.loColumnSorter.Order == SortOrder.Ascending)
					{
						this.loColumnSorter.Order = SortOrder.Descending;
					}
					else
					{
						this.loColumnSorter.Order = SortOrder.Ascending;
					}
				}
				else
				{
					// Set the column number that is to be sorted; default to ascending.
					this.loColumnSorter.SortColumn = e.Column;
					this.loColumnSorter.Order = SortOrder.Ascending;
				}

				// Perform the sort with these new sort options.
				this.FileList.Sort();

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".FileList_ColumnClick", ex);
			}
		}

		/// <summary>
		/// All runtime setup waits for Load, so FileStructure must be assigned before the form is
		/// shown.
		/// </summary>
		private void FileManager_Load(object sender, System.EventArgs e)
		{
			InitializeMe();
		}


		/// <summary>
		/// Command wrappers shared by the toolbar buttons and the context menus, so both paths
		/// behave the same.
		/// </summary>
		private void Command_AddFolder()
		{
			AddNewFolder(false);
		}
		private void Command_AddFixedFolder()
		{
			AddNewFolder(true);
		}
		private void Command_RemoveSelectedFiles()
		{
			// The structure is updated first, because it reads the checked items that the next
			// call deletes from the list.
			RemoveCheckedFilesFromFileStructure();
			ZHelperRoutines.ListView_RemoveCheckedItems(this.FileList);
		}
		/// <summary>
		/// Opens a multi-select file dialog and adds each chosen file to the selected folder. The
		/// GAC folder restricts the dialog filter to .exe and .dll files, and the root folder is
		/// rejected.
		/// </summary>
		private void Command_AddFiles()
		{
			System.Collections.ArrayList fileList;
			string strErrMsg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 41);
			string strCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);
			bool breakOperation;

			//Selected Folder MUST Be a non-root node
			if (this.FolderList.SelectedNode.Parent == null)
			{
				MessageBox.Show(strErrMsg, strCaption);
				return;
			}


			if (ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag) == "$GAC$")
			{
				fileList = ZHelperRoutines.FileDialog_GetFilesList("", true, true, "Assembly Files(Exe, DLL)|*.Exe;*.DLL");
			}
			else
			{
				fileList = ZHelperRoutines.FileDialog_GetFilesList("", true, true, "");
			}

			if (fileList == null)
			{
				return;
			}

			if (fileList.Capacity <= 0)
			{
				return;
			}

			// Each path is added through AddFileIntoFileListView, and a break request from a
			// duplicate prompt stops the remaining files.
			foreach (object aFile in fileList)
			{
				breakOperation = false;
				AddFileIntoFileListView((string) aFile, out breakOperation);
				if (breakOperation == true)
				{
					break;
				}
			}

			this.FileList.Refresh();
		}

		/// <summary>
		/// Adds one file to both FileStructure and FileList under the selected folder, using a new
		/// GUID as its ID. Missing paths return quietly. _BreakOperation tells the caller to stop
		/// the batch.
		/// </summary>
		private void AddFileIntoFileListView(string _file, out bool _BreakOperation)
		{
			ListViewItem newItem;
			ListViewItem.ListViewSubItem deploymentInstruction;

			string strWarningMsg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 35);
			string strCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.MiscMsg_PleaseConfirm);
			string strUniqueFileID = System.Guid.NewGuid().ToString();

			string fileName = System.IO.Path.GetFileName(_file);
			bool isFile = File.Exists(_file);

			_BreakOperation = false;
			try
			{
				if (isFile == false)
				{
					return;
				}
				else
				{
					// Duplicates are detected by file name among the items in the list. Yes skips
					// only this file, and No sets the break flag so the caller stops adding.
					if (ZHelperRoutines.ListView_Contains(this.FileList, fileName) == true)
					{
						// "$$$" in the resource text is replaced by the file name.
						if (MessageBox.Show(strWarningMsg.Replace("$$$", fileName), strCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							return;
						}
						else
						{
							_BreakOperation = true;
							return;
						}
					}

					if (ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag) == "$GAC$")
					{
						// The extension check is case-insensitive. For example, "Lib.dll" gives
						// ".DLL" and passes, while "readme.txt" returns without adding.
						if ((System.IO.Path.GetExtension(_file).Trim()).ToUpper() == ".EXE"
							|| (System.IO.Path.GetExtension(_file).Trim()).ToUpper() == ".DLL"
							) { }

						else
						{
							return;
						}
					}

					// The structure entry is created before the list item, and both use
					// strUniqueFileID so list actions can find the ZPFile later.
					AddFileToFileStructure(strUniqueFileID, fileName,
						ZHelperRoutines.GetFileVersion(_file),
						ZHelperRoutines.GetFileModificationDateTime(_file),
						FileDeploymentAction.Action_ReplaceIfExist,
						_file,
						ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag));

					newItem = new ListViewItem(fileName);
					newItem.Tag = strUniqueFileID;
					newItem.SubItems.Add(ZHelperRoutines.GetFileVersion(_file));


					//Deployment ins.
					deploymentInstruction = new ListViewItem.ListViewSubItem(newItem,
						ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 12));
					// New files default to Action_ReplaceIfExist. The Tag stores the enum name,
					// and the text uses the same resource item InitializeMe uses for that action.
					deploymentInstruction.Tag = FileDeploymentAction.Action_ReplaceIfExist.ToString();

					newItem.SubItems.Add(deploymentInstruction);

					newItem.SubItems.Add(ZHelperRoutines.GetFileModificationDateTime(_file));
					newItem.SubItems.Add(_file);

					// New items start checked, so the next deployment or custom-action command
					// applies to them.
					newItem.Checked = true;
					this.FileList.Items.Add(newItem);
				}
			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.ToString() + ".AddFileIntoFileListView", ex);
			}
		}

		/// <summary>
		/// Runtime setup run from Load: it prepares the tips box, subscribes to the custom action
		/// panel, ensures a file structure exists, attaches menus and the sorter, sets up the root
		/// and GAC nodes, rebuilds the tree, and binds the deployment instruction list.
		/// </summary>
		private void InitializeMe()
		{
			System.Collections.ArrayList arrList;
			string strGACFolderDesc = "";

			try
			{
				//Tips
				this.richTextBoxTips.Visible = false;
				this.richTextBoxTips.Rtf = lc_InstructionsText;
				this.richTextBoxTips.Dock = DockStyle.Fill;

				//************************************************
				//Configure Custom Actions For Selected File(s)
				//************************************************
				this.UC_ConfigCustomAction.OnRequestToSaveConfiguration += new ControlRequestToHostDelegate(UC_ConfigCustomAction_OnControlRequestToSaveSettings);


				// Without a structure supplied by the caller, the form edits a new empty one,
				// which callers can read through FileStructure.
				if (loFileStructure == null)
				{
					loFileStructure = new ZPFileStructure();
				}

				//Initialize Controls
				this.FolderList.ContextMenuStrip = this.ContextMenu_FolderList;
				this.FileList.ContextMenuStrip = this.ContextMenu_FileList;



				//Initialize Column Sorter
				this.loColumnSorter = new ListViewColumnSorter();
				this.FileList.ListViewItemSorter = this.loColumnSorter;

				//Set the Root Folder
				this.FolderList.Nodes[0].Tag = loRootFolder.Key;
				// The root Tag, set just above, is the key that top-level folders store as
				// ParentId.
				this.FolderList.Nodes[0].Text = loRootFolder.Value;

				//Create a new Virtual folder called 'GAC'
				strGACFolderDesc = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 44);
				// The GAC node is created on every load. Its "$GAC$" tag is what all the GAC
				// checks in this form compare against.
				System.Windows.Forms.TreeNode newNode = this.FolderList.Nodes[0].Nodes.Add("$GAC$", strGACFolderDesc);
				newNode.Tag = "$GAC$";
				newNode.ForeColor = lc_FixedFolderColor;


				// The GAC folder is added to the structure only when the structure has no folders.
				// It is marked IsSystemFolder so that RefreshFoldersList does not add a second GAC
				// node.
				if (loFileStructure.Folders.Count == 0)
				{
					this.AddFolderToFileStructure("$GAC$", strGACFolderDesc, true, "", ZHelperRoutines.NullObjToString(this.FolderList.Nodes[0].Tag));
					this.FileStructure.Folders.Item("$GAC$").IsSystemFolder = true;
				}

				// The tree is rebuilt recursively from the root, then sorted and expanded, and the
				// root is selected, which raises AfterSelect.
				this.RefreshFoldersList(this.FolderList.Nodes[0]);
				this.FolderList.Sort();
				this.FolderList.ExpandAll();
				this.FolderList.SelectedNode = this.FolderList.Nodes[0];
				System.Windows.Forms.ToolTip newToolTip = new System.Windows.Forms.ToolTip();
				newToolTip.SetToolTip(this.BCommand_SetDINstructions, "Set Deployment Action");

				cboDeploymentInstruction.Items.Clear();
				arrList = new System.Collections.ArrayList();
				// Each entry pairs a FileDeploymentAction name (Key) with its display text
				// (Value). The binding below makes SelectedValue that name.
				arrList.Add(new ZPItemWithKeyValue(FileDeploymentAction.NoAction.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 0)));

				arrList.Add(new ZPItemWithKeyValue(FileDeploymentAction.Action_CopyIfNotExists.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 11)));
				arrList.Add(new ZPItemWithKeyValue(FileDeploymentAction.Action_ReplaceIfExist.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 12)));

				arrList.Add(new ZPItemWithKeyValue(FileDeploymentAction.Condition_MustPreExist.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 1)));
				arrList.Add(new ZPItemWithKeyValue(FileDeploymentAction.Condition_MustNotPreExist.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 2)));

				arrList.Add(new ZPItemWithKeyValue(FileDeploymentAction.Action_RemoveIfExists.ToString(), ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 13)));

				// Binding replaces the designer items cleared above.
				cboDeploymentInstruction.DataSource = arrList;
				cboDeploymentInstruction.DisplayMember = "Value";
				cboDeploymentInstruction.ValueMember = "Key";
			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".InitializeMe", ex);
			}
		}

		/// <summary>
		/// Adds a node under _parentNode for each stored folder whose ParentId equals the parent's
		/// Tag, then recurses into it, building the tree depth-first. System folders are skipped,
		/// and fixed-name folders get the fixed-folder colour.
		/// </summary>
		private void RefreshFoldersList(System.Windows.Forms.TreeNode _parentNode)
		{
			System.Windows.Forms.TreeNode newNode;

			string key = "";
			string parentFolderID = "";

			parentFolderID = ZHelperRoutines.NullObjToString(_parentNode.Tag);


			foreach (string loopVariable in this.FileStructure.Folders.innerList.Keys)
			{
				key = loopVariable;

				if (this.FileStructure.Folders.Item(key).ParentId == parentFolderID
					&& this.FileStructure.Folders.Item(key).IsSystemFolder == false)
				{
					newNode = new System.Windows.Forms.TreeNode(this.FileStructure.Folders.Item(key).Name);
					newNode.Tag = this.FileStructure.Folders.Item(key).ID;
					if (this.FileStructure.Folders.Item(key).IsFixedNameFolder == true)
					{
						newNode.ForeColor = lc_FixedFolderColor;
					}

					_parentNode.Nodes.Add(newNode);
					RefreshFoldersList(newNode);
					newNode = null;
				}
			}
		}

		/// <summary>
		/// Applies the chosen deployment instruction to every checked list item (Tag, text and
		/// colour) and then writes the changes into FileStructure. With nothing checked, only the
		/// sync step runs.
		/// </summary>
		private void BCommaned_SetDINstructions_Click(object sender, System.EventArgs e)
		{
			string strTemp;

			foreach (ListViewItem item in this.FileList.Items)
			{
				if (item.Checked == true)
				{
					// SelectedValue is the enum name string from the bound ZPItemWithKeyValue.Key,
					// which is the form SyncFileStructureForCheckedFiles expects.
					item.SubItems[(int)FileListView_Columns.DeploymentInstruction].Tag = cboDeploymentInstruction.SelectedValue;
					item.SubItems[(int)FileListView_Columns.DeploymentInstruction].Text = cboDeploymentInstruction.Text;

					strTemp = cboDeploymentInstruction.SelectedValue.ToString();
					if (strTemp == FileDeploymentAction.NoAction.ToString())
					{
						item.ForeColor = System.Drawing.Color.DarkGray;
					}
					else if (strTemp == FileDeploymentAction.Action_RemoveIfExists.ToString())
					{
						item.ForeColor = lc_FileItemColor_Action_RemoveIfExists;
					}
					else if (strTemp == FileDeploymentAction.Action_CopyIfNotExists.ToString())
					{
						item.ForeColor = lc_FileItemColor_Action_CopyIfNotExists;
					}
					else if (strTemp == FileDeploymentAction.Action_ReplaceIfExist.ToString())
					{
						item.ForeColor = lc_FileItemColor_Action_ReplaceIfExist;
					}
					else if (strTemp == FileDeploymentAction.Condition_MustPreExist.ToString())
					{
						item.ForeColor = lc_FileItemColor_Condition_MustPreExist;
					}
					else if (strTemp == FileDeploymentAction.Condition_MustNotPreExist.ToString())
					{
						item.ForeColor = lc_FileItemColor_Condition_MustNotPreExist;
					}
				}
			}

			// The list is updated first, because the sync reads its values from the checked items.
			SyncFileStructureForCheckedFiles();
		}

		/// <summary>
		/// For each checked item, reads the assembly version of the file in the Source Location
		/// column and shows it in the Version column, then syncs it into FileStructure. An empty
		/// result leaves the old version, and exceptions are swallowed silently.
		/// </summary>
		private void LoadAssemblyVersion()
		{
			string assemblyVersion = "";

			try
			{
				foreach (ListViewItem item in this.FileList.Items)
				{
					if (item.Checked)
					{
						assemblyVersion = ZHelperRoutines.GetAssemblyVersion(item.SubItems[(int)FileListView_Columns.FullPath].Text);

						if (assemblyVersion.Length > 0)
						{
							item.SubItems[(int)FileListView_Columns.Version].Text = assemblyVersion;
						}
					}
				}

				SyncFileStructureForCheckedFiles();

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Starts a plain Explorer window, for example as a source for drag and drop. A failure to
		/// start it is ignored.
		/// </summary>
		private void LaunchExplorer()
		{
			try
			{
				System.Diagnostics.Process.Start("explorer.exe");
			}
			catch (Exception)
			{
			}
		}

		private void MenuItem_AddFolder_Click(object sender, System.EventArgs e)
		{
			Command_AddFolder();
		}

		private void MenuItem_AddFixedFolder_Click(object sender, System.EventArgs e)
		{
			Command_AddFixedFolder();
		}


		private void MenuItem_RemoveFolder_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedFolder();
		}

		private void MenuItem_AddFile_Click(object sender, System.EventArgs e)
		{
			Command_AddFiles();
		}

		private void MenuItem_RemoveFile_Click(object sender, System.EventArgs e)
		{
			Command_RemoveSelectedFiles();
		}

		private void MenuItem_Explorer_Click(object sender, System.EventArgs e)
		{
			LaunchExplorer();
		}

		/// <summary>
		/// Only the form's reference is cleared. A caller holding its own reference keeps the
		/// structure, but FileStructure returns null afterwards.
		/// </summary>
		private void FileManager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				loFileStructure = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// A null Label means the user left the text unchanged, and a blank label is rejected.
		/// Otherwise the new name is copied to the matching folder, if one exists.
		/// </summary>
		private void FolderList_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			if (e.Label == null || e.Label.Trim().Length == 0)
			{
				e.CancelEdit = true;
				return;
			}

			if (FileStructure.Folders.Item(ZHelperRoutines.NullObjToString(e.Node.Tag)) != null)
			{
				FileStructure.Folders.Item(ZHelperRoutines.NullObjToString(e.Node.Tag)).Name = e.Label;
			}
		}

		/// <summary>
		/// F2 starts renaming any non-root node. The GAC node is still refused by
		/// FolderList_BeforeLabelEdit.
		/// </summary>
		private void FolderList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2 &&
				this.FolderList.SelectedNode != null &&
				this.FolderList.SelectedNode.Parent != null)
			{
				this.FolderList.SelectedNode.BeginEdit();
			}
		}

		/// <summary>
		/// Reloads the file list for the new folder and enables the installation-path commands only
		/// for fixed-path folders. Removal is disabled for the root.
		/// </summary>
		private void FolderList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{

			bool bIsFixedFolder = false;
			bool bIsGACFolder = false ;

			RefreshFileListView();

			bIsGACFolder = ZHelperRoutines.NullObjToString(e.Node.Tag) == "$GAC$";

			// A fixed folder is recognised by colour, and GAC shares that colour, so it is
			// excluded by its tag.
			if (e.Node.ForeColor == lc_FixedFolderColor && bIsGACFolder == false)
			{
				bIsFixedFolder = true;
			}

			toolStripButton_SetInstallationPath.Enabled = bIsFixedFolder;
			this.MenuItem_SetFixedPathFolder.Enabled = bIsFixedFolder;
			this.MenuItem_ShowCurrentPath.Enabled = bIsFixedFolder;

			this.MenuItem_RemoveFolder.Enabled = e.Node.Parent == null ? false : true;
		}

		private void FolderList_AddChildNodes(System.Windows.Forms.TreeNode _parentNode)
		{
			System.Windows.Forms.TreeNode newNode = null;
			string strNodeID = "";

			ZPFolder aFolder;
			string aKey = "";

			//get key of _parentNode;
			strNodeID = ZHelperRoutines.NullObjToString(_parentNode.Tag);

			//Add child nodes
			foreach (string loopVariable in FileStructure.Folders.innerList.Keys)
			{
				aKey = loopVariable;
				aFolder = ((ZPFolder) (FileStructure.Folders.innerList[aKey]));

				if (aFolder.ParentId == strNodeID)
				{
					newNode = new System.Windows.Forms.TreeNode(aFolder.Name);
					newNode.Tag = aFolder.ID;
					_parentNode.Nodes.Add(newNode);

					//If any child folder exists, add its child nodes by way of recursive call to this function
					FolderList_AddChildNodes(newNode);
				}

			}
		}

		/// <summary>
		/// Shows the selected folder's installation path if one is set. Otherwise it asks whether
		/// to set one now, with Cancel as the default button, and calls SetFixedFolderPath on OK.
		/// </summary>
		private void ShowFixedFolderPath()
		{
			string selectedFolderID = "";
			string installationPath = "";
			string strMessage = "";

			//Currently selected folder
			if (this.FolderList.SelectedNode == null)
			{
				return;
			}
			selectedFolderID = ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag);

			//Check ID of the selected folder
			if (selectedFolderID.Length == 0)
			{
				return;
			}

			//Show the Installation path, if any defined
			installationPath = FileStructure.Folders.Item(selectedFolderID).Path;
			if (installationPath.Trim().Length > 0)
			{
				strMessage = "The current installation path specified for '" + this.FolderList.SelectedNode.Text + "' folder is '" + installationPath + "'.";
				MessageBox.Show(strMessage);
				return;
			}

			//Otherwise Ask user to define path
			strMessage = "No installation path is currently specified for '" + this.FolderList.SelectedNode.Text + "' folder. Do you want to set installation path now?";

			if (MessageBox.Show(strMessage, "Show Installation Path...",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.OK)
			{
				SetFixedFolderPath();
			}
		}


		/// <summary>
		/// Asks for a new installation path for the selected folder, prefilled with the current
		/// one. A blank answer keeps the old path.
		/// </summary>
		private void SetFixedFolderPath()
		{
			string selectedFolderID = "";
			string aFolderPath = "";

			//Currently selected folder
			selectedFolderID = ZHelperRoutines.NullObjToString(this.FolderList.SelectedNode.Tag);

			//Check ID of the selected folder
			if (selectedFolderID.Length == 0)
			{
				return;
			}

			aFolderPath = FileStructure.Folders.Item(selectedFolderID).Path;

			//Get user input for the installation path
			aFolderPath = ZHelperRoutines.GetAFolderPathInputFromUser(aFolderPath);

			//Register installation path of the selected fixed folder
			if (aFolderPath.Trim().Length > 0)
			{
				FileStructure.Folders.Item(selectedFolderID).Path = aFolderPath;
			}
		}


		/// <summary>
		/// Shows a fixed folder's installation path as the tree's tool tip while the mouse is over
		/// it. The tool tip is cleared on every move, so other nodes show none.
		/// </summary>
		private void FolderList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.TreeNode node = this.FolderList.GetNodeAt(e.X, e.Y);
			string toolTipString = "";

            this.ToolTip_FolderList.SetToolTip(this.FolderList, "");

			try
			{
				if (node != null)
				{
					if (ZHelperRoutines.NullObjToString(node.Tag) == "$GAC$")
					{
						// GAC carries the fixed-folder colour but is not handled as a fixed
						// folder, so it gets no tool tip.
						return;
					}

					if (node.ForeColor == this.lc_FixedFolderColor)
					{
						toolTipString = FileStructure.Folders.Item(ZHelperRoutines.NullObjToString(node.Tag)).Path;
						this.ToolTip_FolderList.SetToolTip(this.FolderList, toolTipString);
					}
				}

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.Name + ".FolderList_NodeMouseHover", ex);
			}

		}

		private void MenuItem_SetFixedPathFolder_Click(object sender, System.EventArgs e)
		{
			SetFixedFolderPath();
		}

		private void MenuItem_ShowCurrentPath_Click(object sender, System.EventArgs e)
		{
			ShowFixedFolderPath();
		}

		/// <summary>
		/// Adds dropped directories as folder trees and dropped files as list entries under the
		/// selected node, or under the root when nothing is selected. Drops onto GAC are rejected,
		/// and a single confirmation covers the whole drop.
		/// </summary>
		private void FolderList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			System.Windows.Forms.TreeNode currentNode = null;
			bool isDir = false;
			bool isFile = false;
			bool breakOperation = false;

			DialogResult chkResult = DialogResult.No;
			try
			{
				//Determine the folder where we have to add the files or folder
				if (this.FolderList.SelectedNode == null)
				{
					currentNode = this.FolderList.Nodes[0];
					this.FolderList.SelectedNode = currentNode;
				}
				else
				{
					currentNode = this.FolderList.SelectedNode;
				}

				string strMsg;
				if (ZHelperRoutines.NullObjToString(currentNode.Tag) == "$GAC$")
				{
					strMsg = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 45);
					MessageBox.Show(strMsg);
					return;
				}


				//Add Drag and Drop Items
				if (!e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					return;
				}

				var source = (Array)e.Data.GetData(DataFormats.FileDrop);


				foreach (string item in source)
				{
					isDir = Directory.Exists(item);
					isFile = File.Exists(item);

					breakOperation = false;


					// chkResult starts as No, so the first item asks for confirmation. A Yes
					// answer is kept, so later items skip the prompt, while any other answer
					// returns before anything is added.
					if (chkResult == DialogResult.No)
					{
						chkResult = MessageBox.Show("Add selected contents to the '" + currentNode.Text + "'?",
							"Please confirm...",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question);

						if (chkResult != DialogResult.Yes)
						{
							return;
						}
					}


					//If a folder has been dropped, .............................
					if (isDir == true)
					{
						// A dropped directory can be added even under the root, since
						// AddFolderContents creates its own child folder.
						AddFolderContents(item, ref currentNode, out breakOperation);
					}

					//If file(s) has been dropped, .............................
					//Do not allow file addition to the root folder
					else if (isFile == true && currentNode.Parent != null)
					{
						// Dropped files may not go directly into the root, so files dropped on the
						// root are skipped without a message.
						AddFileIntoFileListView(item, out breakOperation);
					}

					if (breakOperation == true)
					{
						break;
					}
				}

				this.FileList.Refresh();
				currentNode.Expand();
				currentNode.EnsureVisible();

			}
			catch (Exception ex)
			{
				ZHelperRoutines.LogError(this.ToString() + ".FolderList_DragDrop", ex);
			}
			finally
			{
				// Runs on every exit path, including the early returns, so the status text set
				// during folder import is always cleared.
				this.statusStripLabel.Text = "Ready";
				currentNode = null;
				e.Effect = DragDropEffects.None;
			}
		}

		private void FolderList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Creates a folder node named after the last part of _folderPath under _parentNode,
		/// registers the directory's top-level files in FileStructure only, then recurses into each
		/// subdirectory. A failure sets _breakOperation, which stops the recursion at every level.
		/// </summary>
		private void AddFolderContents(string _folderPath, ref System.Windows.Forms.TreeNode _parentNode, out bool _breakOperation)
		{
			System.Windows.Forms.TreeNode thisFolderNode = null;

			string folderName = "";
			string uniqueID = "";
			string strFileName = "";

			int lastSeparatorIndex = 0;
			_breakOperation = false;

			try
			{
				// The folder name is the part after the last directory separator: "C:\Data\Logs"
				// gives "Logs". With no separator, LastIndexOf returns -1 and the whole path is used.
				lastSeparatorIndex = _folderPath.LastIndexOf(Path.DirectorySeparatorChar);
				folderName = _folderPath.Substring(lastSeparatorIndex + 1);

				statusStripLabel.Text = "Adding folder contents: " + _folderPath;
				statusStrip.Refresh();
				// DoEvents lets the status label repaint during a long recursive import, but it
				// also processes other pending UI messages in the middle of the operation.
				Application.DoEvents();

				thisFolderNode = AddNewFolder(ref _parentNode, folderName);

				// A null node means the folder could not be created, so the whole import is
				// stopped.
				if (thisFolderNode == null)
				{
					_breakOperation = true;
					return;
				}

				//Add Files into thisFolderNode
				foreach (string item in Directory.GetFiles(_folderPath))
				{
					uniqueID = System.Guid.NewGuid().ToString();
					strFileName = System.IO.Path.GetFileName(item);

					// The files go into the structure but not into FileList. They appear when the
					// new folder is selected and RefreshFileListView runs.
					AddFileToFileStructure(uniqueID, strFileName,
						ZHelperRoutines.GetFileVersion(item), ZHelperRoutines.GetFileModificationDateTime(item),
						FileDeploymentAction.Action_ReplaceIfExist, item,
						ZHelperRoutines.NullObjToString(thisFolderNode.Tag));
				}

				//Process each sub folder
				foreach (string item in Directory.GetDirectories(_folderPath))
				{
					AddFolderContents(item, ref thisFolderNode, out _breakOperation);

					// The break flag from a nested call stops the remaining sibling subdirectories
					// and is passed up to the caller.
					if (_breakOperation == true) break;
				}

			}
			catch (Exception ex)
			{
				_breakOperation = true;
				ZHelperRoutines.LogError(this.ToString() + ".AddFolderContents", ex);
			}
			finally
			{
				thisFolderNode = null;
			}
		}

		/// <summary>
		/// Called by the custom action panel with a ZPCustomActionInstance when it asks to save.
		/// Null data is ignored, and failures are shown to the user and logged.
		/// </summary>
		private void UC_ConfigCustomAction_OnControlRequestToSaveSettings(object _data)
		{
			ZPCustomActionInstance aCustomActionInstance = null;

			try
			{
				if (_data == null) return;

				aCustomActionInstance = ((ZPCustomActionInstance) _data);

				//Define Custom Action and apply on Selected Files
				DefineCustomActionForSelectedFiles(aCustomActionInstance);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZHelperRoutines.LogException(ex);
			}
			finally
			{
				aCustomActionInstance = null;
			}
		}

		/// <summary>
		/// Links every checked file ID to the given custom action instance and appends the instance
		/// to FileStructure at the end of the execution order. With no checked files it shows an
		/// error and adds nothing.
		/// </summary>
		private void DefineCustomActionForSelectedFiles(ZPCustomActionInstance _customActionInstance)
		{
			string fileID = "";

			try
			{
				if (this.FileList.CheckedItems.Count == 0)
				{
					MessageBox.Show("Error... No files selected in File List view.", "Update File(s) Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				foreach (ListViewItem aFileItem in this.FileList.CheckedItems)
				{
					fileID = ZHelperRoutines.NullObjToString(aFileItem.Tag).Trim();

					if (fileID.Length != 0)
					{
						_customActionInstance.LinkedFilesID.Add(fileID);
					}
				}

				_customActionInstance.ApplyActionOn = "ApplyOnFile";
				_customActionInstance.ExcludeExecution = false;
				// The new instance runs after all existing ones. For example, if MaxExecutionOrder
				// is 3, it gets 4.
				_customActionInstance.ExecutionOrder = FileStructure.CustomActionInstances.MaxExecutionOrder + 1;

				// The instance is stored only when at least one non-blank file ID was linked.
				if (_customActionInstance.LinkedFilesID.Count > 0)
				{
					FileStructure.CustomActionInstances.Add(_customActionInstance);
				}

				MessageBox.Show("Custom action '" + _customActionInstance.ActionName + "' configured for selected files#" + this.FileList.CheckedItems.Count.ToString(),
					"Custom Action Configuration");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZHelperRoutines.LogException(ex);
			}
		}

		/// <summary>
		/// Collapses the tree, selects the root, and disables the folder commands directly, since
		/// they do not apply to the root. The file list is then reloaded for the root.
		/// </summary>
		private void toolStripMenuItem_CollapseAll_Click(object sender, EventArgs e)
		{
			this.FolderList.CollapseAll();
			this.FolderList.SelectedNode = this.FolderList.Nodes[0];

			toolStripButton_SetInstallationPath.Enabled = false;
			this.MenuItem_SetFixedPathFolder.Enabled = false;
			this.MenuItem_ShowCurrentPath.Enabled = false;
			this.MenuItem_RemoveFolder.Enabled = false;

			RefreshFileListView();
			this.FolderList.Select();
		}

		private void toolStripButton_AddFolder_Click(object sender, EventArgs e)
		{
			Command_AddFolder();
		}

		private void toolStripButton_AddFixedFolder_Click(object sender, EventArgs e)
		{
			Command_AddFixedFolder();
		}

		private void toolStripButton_SetInstallationPath_Click(object sender, EventArgs e)
		{
			SetFixedFolderPath();
		}

		/// <summary>
		/// Opening the custom action panel from the menu goes through the same checks as the
		/// toolbar button.
		/// </summary>
		private void toolStripMenuItem_ConfigureCustomAction_Click(object sender, EventArgs e)
		{
			UpdateUI_OnControlStateChange_ConfigCustomAction(true);
		}

		private void toolStripButton_AddFile_Click(object sender, EventArgs e)
		{
			Command_AddFiles();
		}

		private void toolStripButton_ConfigCustomAction_Click(object sender, EventArgs e)
		{
			UpdateUI_OnControlStateChange_ConfigCustomAction(true);
		}

		private void toolStripButton_RemoveFile_Click(object sender, EventArgs e)
		{
			Command_RemoveSelectedFiles();
		}

		private void toolStripButton_LaunchExplorer_Click(object sender, EventArgs e)
		{
			LaunchExplorer();
		}

		private void toolStripButton_GetAssemblyVersion_Click(object sender, EventArgs e)
		{
			LoadAssemblyVersion();
		}

		/// <summary>
		/// Leaving the panel runs the same method with false, which restores the file list and
		/// toolbar.
		/// </summary>
		private void UC_ConfigCustomAction_Leave(object sender, EventArgs e)
		{
			UpdateUI_OnControlStateChange_ConfigCustomAction(false);
		}

		/// <summary>
		/// Checks every file item, so the next command applies to the whole list.
		/// </summary>
		private void toolStripMenuItem_SelectAllFiles_Click(object sender, EventArgs e)
		{
			ZHelperRoutines.ListView_ChnageCheckedState(this.FileList, true);
		}

		private void toolStripMenuItem_UnCheckAllFiles_Click(object sender, EventArgs e)
		{
			ZHelperRoutines.ListView_ChnageCheckedState(this.FileList, false);
		}

		/// <summary>
		/// Shows (true) or hides (false) the custom action panel and toggles the file commands.
		/// Showing is refused for the GAC folder. Every checked file must have CopyIfNotExists or
		/// ReplaceIfExist, otherwise a warning is shown and nothing changes. Exceptions are
		/// swallowed.
		/// </summary>
		private void UpdateUI_OnControlStateChange_ConfigCustomAction(bool _controlActivated)
		{
			try
			{
				System.Windows.Forms.TreeNode selectedFolder = null;
				int totalSelectedFiles = 0;

				if (_controlActivated && this.FolderList.SelectedNode != null)
				{
					selectedFolder = this.FolderList.SelectedNode;

					//Custom action is not permitted for files stored in GAC folder.
					if (ZHelperRoutines.NullObjToString(selectedFolder.Tag) == "$GAC$")
					{
						MessageBox.Show("Custom action is not permitted for files stored in GAC folder.", "Custom Action Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}


				string deploymentIns = "";

				string strMessage = "To define custom action, the deployment instruction for selected file(s) must be one of following: "
					+ Environment.NewLine + "     1) "
					+ ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 11)
					+ Environment.NewLine + "     2) " + ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, 12)
					+ Environment.NewLine + Environment.NewLine
					+ "Please change deployment instruction of selected files or select valid files to continue.";

				// This check runs for both true and false, so with an invalid checked file the
				// panel state is left as it is.
				foreach (ListViewItem aFileItem in this.FileList.Items)
				{
					if (aFileItem.Checked == true)
					{
						deploymentIns = ZHelperRoutines.NullObjToString(aFileItem.SubItems[(int)FileListView_Columns.DeploymentInstruction].Tag);
						if (deploymentIns != FileDeploymentAction.Action_CopyIfNotExists.ToString()
							&& deploymentIns != FileDeploymentAction.Action_ReplaceIfExist.ToString()
							)
						{
							MessageBox.Show(strMessage, "Invalid file(s) selection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
				}

				//changing UI
				this.UC_ConfigCustomAction.Visible = _controlActivated;
				// Collapsing the top panel hides the deployment instruction bar while the custom
				// action panel fills the view.
				this.splitContainerDetailedView.Panel1Collapsed = _controlActivated;
				this.toolStripButton_AddFile.Enabled = !_controlActivated;
				this.toolStripButton_RemoveFile.Enabled = !_controlActivated;
				this.toolStripButton_GetAssemblyVersion.Enabled = !_controlActivated;
				this.toolStripButton_ConfigCustomAction.Enabled = !_controlActivated;

				//Configure Custom Action UI
				if (_controlActivated)
				{
					// The panel is reinitialised and given the current FileStructure before its
					// configuration list is refreshed and its default tab is chosen from the
					// checked file count.
					this.UC_ConfigCustomAction.InitializeMe(true);
					UC_ConfigCustomAction.FileStructure = this.FileStructure;
					UC_ConfigCustomAction.RefreshActiveConfigurationList();
					UC_ConfigCustomAction.Focus();

					totalSelectedFiles = this.FileList.CheckedItems.Count;
					UC_ConfigCustomAction.SetDefaultTab(totalSelectedFiles);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The tips box hides itself as soon as focus moves elsewhere.
		/// </summary>
		private void richTextBoxTips_Leave(object sender, EventArgs e)
		{
			this.richTextBoxTips.Visible = false;
		}

		/// <summary>
		/// Focus is moved into the tips box when it is shown, so the Leave and Escape handlers can
		/// hide it again.
		/// </summary>
		private void toolStripButton_DisplayTips_Click(object sender, EventArgs e)
		{
			this.richTextBoxTips.Visible = !this.richTextBoxTips.Visible;

			if (this.richTextBoxTips.Visible == true) this.richTextBoxTips.Focus();
		}

		/// <summary>
		/// Escape hides the tips, as the tips text tells the user.
		/// </summary>
		private void richTextBoxTips_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				this.richTextBoxTips.Visible = false;
			}
		}

		/// <summary>
		/// Closes the form, which raises FormClosing and clears the form's FileStructure reference.
		/// </summary>
		private void toolStripButton_GoHome_Click(object sender, EventArgs e)
		{
			this.Close();
		}

	}

	#endregion Files Solutions Data

}
