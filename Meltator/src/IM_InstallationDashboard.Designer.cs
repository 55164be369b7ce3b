namespace Meltator
{
    partial class IM_InstallationDashboard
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
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IM_InstallationDashboard));
            this.groupBox_ExceptionDetails = new System.Windows.Forms.GroupBox();
            this.Scheduler = new TimerHelper();
            this.lblTaskStatus = new System.Windows.Forms.LinkLabel();
            this.lblOverallStatus = new System.Windows.Forms.LinkLabel();
            this.progressBar_OverallStatus = new System.Windows.Forms.ProgressBar();
            this.progressBar_TaskStatus = new System.Windows.Forms.ProgressBar();
            this.Command_CopyExceptionsToClipboard = new System.Windows.Forms.LinkLabel();
            this.Command_DisplayWarnings = new System.Windows.Forms.LinkLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Command_DisplayErrors = new System.Windows.Forms.LinkLabel();
            this.lvwInstallationItems = new System.Windows.Forms.ListView();
            this.columnServer = new System.Windows.Forms.ColumnHeader();
            this.columnTargetComputer = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.columnTargetAvailable = new System.Windows.Forms.ColumnHeader();
            this.columnServerID = new System.Windows.Forms.ColumnHeader();
            this.columnStatusID = new System.Windows.Forms.ColumnHeader();
            this.columnTargetIP = new System.Windows.Forms.ColumnHeader();
            this.groupBox_AgentResponseLog = new System.Windows.Forms.GroupBox();
            this.txtAgentResponse = new System.Windows.Forms.TextBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStrip_StartInstallation = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_CancelInstallation = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Close = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_ScheduleInstallation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_UpdateListnerPort = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_UpdatePortForRemoteConnection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_OpenLogFilesDir = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SetLogFilePath = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_SetSolutionFilePath = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.chkToggleServerSelection = new System.Windows.Forms.CheckBox();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox_ExceptionDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox_AgentResponseLog.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // groupBox_ExceptionDetails
            // 
            this.groupBox_ExceptionDetails.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_ExceptionDetails.Controls.Add(this.Scheduler);
            this.groupBox_ExceptionDetails.Controls.Add(this.lblTaskStatus);
            this.groupBox_ExceptionDetails.Controls.Add(this.lblOverallStatus);
            this.groupBox_ExceptionDetails.Controls.Add(this.progressBar_OverallStatus);
            this.groupBox_ExceptionDetails.Controls.Add(this.progressBar_TaskStatus);
            this.groupBox_ExceptionDetails.Controls.Add(this.Command_CopyExceptionsToClipboard);
            this.groupBox_ExceptionDetails.Controls.Add(this.Command_DisplayWarnings);
            this.groupBox_ExceptionDetails.Controls.Add(this.pictureBox3);
            this.groupBox_ExceptionDetails.Controls.Add(this.pictureBox2);
            this.groupBox_ExceptionDetails.Controls.Add(this.Command_DisplayErrors);
            this.groupBox_ExceptionDetails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_ExceptionDetails.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ExceptionDetails.Location = new System.Drawing.Point(0, 67);
            this.groupBox_ExceptionDetails.Name = "groupBox_ExceptionDetails";
            this.groupBox_ExceptionDetails.Size = new System.Drawing.Size(728, 104);
            this.groupBox_ExceptionDetails.TabIndex = 5;
            this.groupBox_ExceptionDetails.TabStop = false;
            this.groupBox_ExceptionDetails.Text = "Installation Status";
            // 
            // Scheduler
            // 
            this.Scheduler.BackColor = System.Drawing.Color.Transparent;
            this.Scheduler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Scheduler.Location = new System.Drawing.Point(560, 24);
            this.Scheduler.Name = "Scheduler";
            this.Scheduler.SchedulerEnabled = false;
            this.Scheduler.Size = new System.Drawing.Size(158, 71);
            this.Scheduler.TabIndex = 51;
            this.Scheduler.Visible = false;
            // 
            // lblTaskStatus
            // 
            this.lblTaskStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblTaskStatus.LinkColor = System.Drawing.Color.Black;
            this.lblTaskStatus.Location = new System.Drawing.Point(626, 42);
            this.lblTaskStatus.Name = "lblTaskStatus";
            this.lblTaskStatus.Size = new System.Drawing.Size(92, 16);
            this.lblTaskStatus.TabIndex = 50;
            this.lblTaskStatus.TabStop = true;
            this.lblTaskStatus.Text = "Task Status";
            this.lblTaskStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTaskStatus.Visible = false;
            // 
            // lblOverallStatus
            // 
            this.lblOverallStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblOverallStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverallStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblOverallStatus.LinkColor = System.Drawing.Color.Black;
            this.lblOverallStatus.Location = new System.Drawing.Point(475, 43);
            this.lblOverallStatus.Name = "lblOverallStatus";
            this.lblOverallStatus.Size = new System.Drawing.Size(110, 16);
            this.lblOverallStatus.TabIndex = 49;
            this.lblOverallStatus.TabStop = true;
            this.lblOverallStatus.Text = "File Transfer Status";
            this.lblOverallStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOverallStatus.Visible = false;
            // 
            // progressBar_OverallStatus
            // 
            this.progressBar_OverallStatus.Location = new System.Drawing.Point(477, 80);
            this.progressBar_OverallStatus.MarqueeAnimationSpeed = 50;
            this.progressBar_OverallStatus.Name = "progressBar_OverallStatus";
            this.progressBar_OverallStatus.Size = new System.Drawing.Size(241, 15);
            this.progressBar_OverallStatus.Step = 1;
            this.progressBar_OverallStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_OverallStatus.TabIndex = 48;
            // 
            // progressBar_TaskStatus
            // 
            this.progressBar_TaskStatus.Location = new System.Drawing.Point(477, 61);
            this.progressBar_TaskStatus.MarqueeAnimationSpeed = 50;
            this.progressBar_TaskStatus.Name = "progressBar_TaskStatus";
            this.progressBar_TaskStatus.Size = new System.Drawing.Size(241, 15);
            this.progressBar_TaskStatus.Step = 1;
            this.progressBar_TaskStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_TaskStatus.TabIndex = 47;
            // 
            // Command_CopyExceptionsToClipboard
            // 
            this.Command_CopyExceptionsToClipboard.AutoSize = true;
            this.Command_CopyExceptionsToClipboard.BackColor = System.Drawing.Color.Transparent;
            this.Command_CopyExceptionsToClipboard.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command_CopyExceptionsToClipboard.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Command_CopyExceptionsToClipboard.LinkColor = System.Drawing.Color.Black;
            this.Command_CopyExceptionsToClipboard.Location = new System.Drawing.Point(126, 81);
            this.Command_CopyExceptionsToClipboard.Name = "Command_CopyExceptionsToClipboard";
            this.Command_CopyExceptionsToClipboard.Size = new System.Drawing.Size(92, 14);
            this.Command_CopyExceptionsToClipboard.TabIndex = 46;
            this.Command_CopyExceptionsToClipboard.TabStop = true;
            this.Command_CopyExceptionsToClipboard.Text = "Copy to Clipboard";
            this.Command_CopyExceptionsToClipboard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Command_CopyExceptionsToClipboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_CopyExceptionsToClipboard_LinkClicked);
            // 
            // Command_DisplayWarnings
            // 
            this.Command_DisplayWarnings.AutoSize = true;
            this.Command_DisplayWarnings.BackColor = System.Drawing.Color.Transparent;
            this.Command_DisplayWarnings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command_DisplayWarnings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Command_DisplayWarnings.LinkColor = System.Drawing.Color.Black;
            this.Command_DisplayWarnings.Location = new System.Drawing.Point(28, 81);
            this.Command_DisplayWarnings.Name = "Command_DisplayWarnings";
            this.Command_DisplayWarnings.Size = new System.Drawing.Size(62, 14);
            this.Command_DisplayWarnings.TabIndex = 45;
            this.Command_DisplayWarnings.TabStop = true;
            this.Command_DisplayWarnings.Text = "0 Warnings";
            this.Command_DisplayWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Command_DisplayWarnings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_DisplayWarnings_LinkClicked);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::Meltator.Properties.Resources.warning_48;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(4, 74);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 23);
            this.pictureBox3.TabIndex = 43;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::Meltator.Properties.Resources.cancel_48;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(6, 33);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 23);
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // Command_DisplayErrors
            // 
            this.Command_DisplayErrors.AutoSize = true;
            this.Command_DisplayErrors.BackColor = System.Drawing.Color.Transparent;
            this.Command_DisplayErrors.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command_DisplayErrors.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Command_DisplayErrors.LinkColor = System.Drawing.Color.Black;
            this.Command_DisplayErrors.Location = new System.Drawing.Point(30, 38);
            this.Command_DisplayErrors.Name = "Command_DisplayErrors";
            this.Command_DisplayErrors.Size = new System.Drawing.Size(46, 14);
            this.Command_DisplayErrors.TabIndex = 44;
            this.Command_DisplayErrors.TabStop = true;
            this.Command_DisplayErrors.Text = "0 Errors";
            this.Command_DisplayErrors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Command_DisplayErrors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Command_DisplayErrors_LinkClicked);
            // 
            // lvwInstallationItems
            // 
            this.lvwInstallationItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvwInstallationItems.BackgroundImageTiled = true;
            this.lvwInstallationItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwInstallationItems.CheckBoxes = true;
            this.lvwInstallationItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnServer,
            this.columnTargetComputer,
            this.columnStatus,
            this.columnTargetAvailable,
            this.columnServerID,
            this.columnStatusID,
            this.columnTargetIP});
            this.lvwInstallationItems.FullRowSelect = true;
            this.lvwInstallationItems.Location = new System.Drawing.Point(0, 171);
            this.lvwInstallationItems.MultiSelect = false;
            this.lvwInstallationItems.Name = "lvwInstallationItems";
            this.lvwInstallationItems.Size = new System.Drawing.Size(728, 286);
            this.lvwInstallationItems.TabIndex = 6;
            this.lvwInstallationItems.UseCompatibleStateImageBehavior = false;
            this.lvwInstallationItems.View = System.Windows.Forms.View.Details;
            this.lvwInstallationItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwInstallationItems_ItemCheck);
            this.lvwInstallationItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwInstallationItems_ColumnClick);
            // 
            // columnServer
            // 
            this.columnServer.Text = "     Server - Installation Components";
            this.columnServer.Width = 200;
            // 
            // columnTargetComputer
            // 
            this.columnTargetComputer.Text = "Target Computer";
            this.columnTargetComputer.Width = 200;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.Width = 250;
            // 
            // columnTargetAvailable
            // 
            this.columnTargetAvailable.Text = "Available";
            this.columnTargetAvailable.Width = 70;
            // 
            // columnServerID
            // 
            this.columnServerID.Text = "Server ID";
            this.columnServerID.Width = 0;
            // 
            // columnStatusID
            // 
            this.columnStatusID.Text = "Status ID";
            this.columnStatusID.Width = 0;
            // 
            // columnTargetIP
            // 
            this.columnTargetIP.Text = "Target IP";
            this.columnTargetIP.Width = 0;
            // 
            // groupBox_AgentResponseLog
            // 
            this.groupBox_AgentResponseLog.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_AgentResponseLog.Controls.Add(this.txtAgentResponse);
            this.groupBox_AgentResponseLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox_AgentResponseLog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_AgentResponseLog.ForeColor = System.Drawing.Color.Black;
            this.groupBox_AgentResponseLog.Location = new System.Drawing.Point(3, 466);
            this.groupBox_AgentResponseLog.Name = "groupBox_AgentResponseLog";
            this.groupBox_AgentResponseLog.Size = new System.Drawing.Size(725, 185);
            this.groupBox_AgentResponseLog.TabIndex = 73;
            this.groupBox_AgentResponseLog.TabStop = false;
            this.groupBox_AgentResponseLog.Text = "Status Request Log";
            // 
            // txtAgentResponse
            // 
            this.txtAgentResponse.BackColor = System.Drawing.Color.LightGray;
            this.txtAgentResponse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgentResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAgentResponse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAgentResponse.ForeColor = System.Drawing.Color.Black;
            this.txtAgentResponse.Location = new System.Drawing.Point(3, 16);
            this.txtAgentResponse.MaxLength = 2147480000;
            this.txtAgentResponse.Multiline = true;
            this.txtAgentResponse.Name = "txtAgentResponse";
            this.txtAgentResponse.ReadOnly = true;
            this.txtAgentResponse.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAgentResponse.Size = new System.Drawing.Size(719, 166);
            this.txtAgentResponse.TabIndex = 52;
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_StartInstallation,
            this.toolStrip_CancelInstallation,
            toolStripSeparator1,
            this.toolStrip_Close,
            this.toolStripSeparator2,
            this.toolStrip_ScheduleInstallation,
            toolStripSeparator3,
            this.toolStripButton_UpdateListnerPort,
            this.toolStripButton_UpdatePortForRemoteConnection,
            this.toolStripSeparator4,
            this.toolStripButton_OpenLogFilesDir,
            this.toolStripButton_SetLogFilePath,
            this.toolStripSeparator5,
            this.toolStripButton_SetSolutionFilePath,
            this.toolStripSeparator6});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip.Size = new System.Drawing.Size(732, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // toolStrip_StartInstallation
            // 
            this.toolStrip_StartInstallation.Image = global::Meltator.Properties.Resources.accepted_48;
            this.toolStrip_StartInstallation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_StartInstallation.Name = "toolStrip_StartInstallation";
            this.toolStrip_StartInstallation.Size = new System.Drawing.Size(109, 22);
            this.toolStrip_StartInstallation.Text = "Start Installation";
            this.toolStrip_StartInstallation.ToolTipText = "Start Installation";
            this.toolStrip_StartInstallation.Click += new System.EventHandler(this.toolStrip_StartInstallation_Click);
            // 
            // toolStrip_CancelInstallation
            // 
            this.toolStrip_CancelInstallation.Enabled = false;
            this.toolStrip_CancelInstallation.Image = global::Meltator.Properties.Resources.cross_48;
            this.toolStrip_CancelInstallation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_CancelInstallation.Name = "toolStrip_CancelInstallation";
            this.toolStrip_CancelInstallation.Size = new System.Drawing.Size(107, 22);
            this.toolStrip_CancelInstallation.Text = "Stop Installation";
            this.toolStrip_CancelInstallation.ToolTipText = "Cancel Installation";
            this.toolStrip_CancelInstallation.Click += new System.EventHandler(this.toolStrip_CancelInstallation_Click);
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
            // toolStrip_ScheduleInstallation
            // 
            this.toolStrip_ScheduleInstallation.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_ScheduleInstallation.Image")));
            this.toolStrip_ScheduleInstallation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_ScheduleInstallation.Name = "toolStrip_ScheduleInstallation";
            this.toolStrip_ScheduleInstallation.Size = new System.Drawing.Size(128, 22);
            this.toolStrip_ScheduleInstallation.Text = "Schedule Installation";
            this.toolStrip_ScheduleInstallation.ToolTipText = "Schedule for later installation";
            this.toolStrip_ScheduleInstallation.Click += new System.EventHandler(this.toolStrip_ScheduleInstallation_Click);
            // 
            // toolStripButton_UpdateListnerPort
            // 
            this.toolStripButton_UpdateListnerPort.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_UpdateListnerPort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_UpdateListnerPort.Image = global::Meltator.Properties.Resources.box_download_48;
            this.toolStripButton_UpdateListnerPort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_UpdateListnerPort.Name = "toolStripButton_UpdateListnerPort";
            this.toolStripButton_UpdateListnerPort.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_UpdateListnerPort.Text = "Set Port";
            this.toolStripButton_UpdateListnerPort.Click += new System.EventHandler(this.toolStripButton_UpdateListnerPort_Click);
            // 
            // toolStripButton_UpdatePortForRemoteConnection
            // 
            this.toolStripButton_UpdatePortForRemoteConnection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_UpdatePortForRemoteConnection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_UpdatePortForRemoteConnection.Image = global::Meltator.Properties.Resources.box_upload_48;
            this.toolStripButton_UpdatePortForRemoteConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_UpdatePortForRemoteConnection.Name = "toolStripButton_UpdatePortForRemoteConnection";
            this.toolStripButton_UpdatePortForRemoteConnection.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_UpdatePortForRemoteConnection.Text = "Set Port";
            this.toolStripButton_UpdatePortForRemoteConnection.Click += new System.EventHandler(this.toolStripButton_UpdatePortForRemoteConnection_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_OpenLogFilesDir
            // 
            this.toolStripButton_OpenLogFilesDir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_OpenLogFilesDir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_OpenLogFilesDir.Image = global::Meltator.Properties.Resources.search_48;
            this.toolStripButton_OpenLogFilesDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_OpenLogFilesDir.Name = "toolStripButton_OpenLogFilesDir";
            this.toolStripButton_OpenLogFilesDir.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_OpenLogFilesDir.Text = "Show Log Files Dir";
            this.toolStripButton_OpenLogFilesDir.Click += new System.EventHandler(this.toolStripButton_OpenLogFilesDir_Click);
            // 
            // toolStripButton_SetLogFilePath
            // 
            this.toolStripButton_SetLogFilePath.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_SetLogFilePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_SetLogFilePath.Image = global::Meltator.Properties.Resources.folder_add_48;
            this.toolStripButton_SetLogFilePath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SetLogFilePath.Name = "toolStripButton_SetLogFilePath";
            this.toolStripButton_SetLogFilePath.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_SetLogFilePath.Text = "Log File Dir";
            this.toolStripButton_SetLogFilePath.Click += new System.EventHandler(this.toolStripButton_SetLogFilePath_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_SetSolutionFilePath
            // 
            this.toolStripButton_SetSolutionFilePath.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_SetSolutionFilePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_SetSolutionFilePath.Image = global::Meltator.Properties.Resources.cd_48;
            this.toolStripButton_SetSolutionFilePath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SetSolutionFilePath.Name = "toolStripButton_SetSolutionFilePath";
            this.toolStripButton_SetSolutionFilePath.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_SetSolutionFilePath.Text = "Set Build Files Location";
            this.toolStripButton_SetSolutionFilePath.Click += new System.EventHandler(this.toolStripButton_SetSolutionFilePath_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // chkToggleServerSelection
            // 
            this.chkToggleServerSelection.Checked = true;
            this.chkToggleServerSelection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkToggleServerSelection.ForeColor = System.Drawing.Color.Transparent;
            this.chkToggleServerSelection.Location = new System.Drawing.Point(7, 175);
            this.chkToggleServerSelection.Name = "chkToggleServerSelection";
            this.chkToggleServerSelection.Size = new System.Drawing.Size(13, 14);
            this.chkToggleServerSelection.TabIndex = 88;
            this.chkToggleServerSelection.TabStop = false;
            this.chkToggleServerSelection.UseVisualStyleBackColor = true;
            this.chkToggleServerSelection.CheckedChanged += new System.EventHandler(this.chkToggleServerSelection_CheckedChanged);
            // 
            // IM_InstallationDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkToggleServerSelection);
            this.Controls.Add(this.groupBox_AgentResponseLog);
            this.Controls.Add(this.groupBox_ExceptionDetails);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.lvwInstallationItems);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IM_InstallationDashboard";
            this.Size = new System.Drawing.Size(732, 652);
            this.Load += new System.EventHandler(this.IM_InstallationDashboard_Load);
            this.Resize += new System.EventHandler(this.IM_InstallationDashboard_Resize);
            this.groupBox_ExceptionDetails.ResumeLayout(false);
            this.groupBox_ExceptionDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox_AgentResponseLog.ResumeLayout(false);
            this.groupBox_AgentResponseLog.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStrip_StartInstallation;
        private System.Windows.Forms.ToolStripButton toolStrip_Close;
        private System.Windows.Forms.ListView lvwInstallationItems;
        private System.Windows.Forms.ToolStripButton toolStrip_CancelInstallation;
        private System.Windows.Forms.LinkLabel Command_CopyExceptionsToClipboard;
        private System.Windows.Forms.LinkLabel Command_DisplayWarnings;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.LinkLabel Command_DisplayErrors;
        private System.Windows.Forms.ToolStripButton toolStrip_ScheduleInstallation;
        private System.Windows.Forms.LinkLabel lblOverallStatus;
        private System.Windows.Forms.ProgressBar progressBar_OverallStatus;
        private System.Windows.Forms.ProgressBar progressBar_TaskStatus;
        private System.Windows.Forms.ColumnHeader columnTargetComputer;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.ColumnHeader columnServer;
        private System.Windows.Forms.ColumnHeader columnTargetAvailable;
        private System.Windows.Forms.ColumnHeader columnServerID;
        private System.Windows.Forms.ColumnHeader columnStatusID;
        private System.Windows.Forms.GroupBox groupBox_AgentResponseLog;
        private System.Windows.Forms.TextBox txtAgentResponse;
        private System.Windows.Forms.GroupBox groupBox_ExceptionDetails;
        private TimerHelper Scheduler;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.LinkLabel lblTaskStatus;
        private System.Windows.Forms.ToolStripButton toolStripButton_UpdateListnerPort;
        private System.Windows.Forms.ToolStripButton toolStripButton_UpdatePortForRemoteConnection;
        private System.Windows.Forms.ToolStripButton toolStripButton_OpenLogFilesDir;
        private System.Windows.Forms.ToolStripButton toolStripButton_SetLogFilePath;
        private System.Windows.Forms.ToolStripButton toolStripButton_SetSolutionFilePath;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ColumnHeader columnTargetIP;
        private System.Windows.Forms.CheckBox chkToggleServerSelection;
    }
}
