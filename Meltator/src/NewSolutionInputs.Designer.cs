namespace Meltator
{
    partial class NewSolutionInputs
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.Label lblPassword;
            System.Windows.Forms.Label label4;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewSolutionInputs));
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblAppVer = new System.Windows.Forms.Label();
            this.txtAppVersion = new System.Windows.Forms.TextBox();
            this.txtAppName = new System.Windows.Forms.TextBox();
            this.lblSolutionDir = new System.Windows.Forms.Label();
            this.txtDirectory = new System.Windows.Forms.TextBox();
            this.cmdFolderBrowser = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkEnablePassword = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.MaskedTextBox();
            this.txtConfirmPassword = new System.Windows.Forms.MaskedTextBox();
            this.lblMsgToHighlight = new System.Windows.Forms.Label();
            this.toolStripNavigationLinks = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_BeforeNext = new System.Windows.Forms.ToolStripSeparator();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            lblPassword = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            this.toolStripNavigationLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.BackColor = System.Drawing.Color.Transparent;
            lblPassword.Location = new System.Drawing.Point(46, 152);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(88, 14);
            lblPassword.TabIndex = 11;
            lblPassword.Text = "Enter Password:";
            lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPassword.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(36, 178);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(100, 14);
            label4.TabIndex = 15;
            label4.Text = "Confirm Password:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label4.Visible = false;
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.BackColor = System.Drawing.Color.Transparent;
            this.lblAppName.Location = new System.Drawing.Point(67, 26);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(63, 14);
            this.lblAppName.TabIndex = 0;
            this.lblAppName.Text = "App. Name:";
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAppVer
            // 
            this.lblAppVer.AutoSize = true;
            this.lblAppVer.BackColor = System.Drawing.Color.Transparent;
            this.lblAppVer.Location = new System.Drawing.Point(360, 26);
            this.lblAppVer.Name = "lblAppVer";
            this.lblAppVer.Size = new System.Drawing.Size(74, 14);
            this.lblAppVer.TabIndex = 1;
            this.lblAppVer.Text = "App. Version:";
            this.lblAppVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAppVersion
            // 
            this.txtAppVersion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAppVersion.Location = new System.Drawing.Point(432, 24);
            this.txtAppVersion.MaxLength = 10;
            this.txtAppVersion.Name = "txtAppVersion";
            this.txtAppVersion.Size = new System.Drawing.Size(74, 20);
            this.txtAppVersion.TabIndex = 2;
            this.txtAppVersion.Tag = "Y__________";
            this.txtAppVersion.Text = "1.0.0";
            // 
            // txtAppName
            // 
            this.txtAppName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAppName.Location = new System.Drawing.Point(128, 24);
            this.txtAppName.MaxLength = 200;
            this.txtAppName.Name = "txtAppName";
            this.txtAppName.Size = new System.Drawing.Size(216, 20);
            this.txtAppName.TabIndex = 1;
            this.txtAppName.Tag = "Y__________";
            // 
            // lblSolutionDir
            // 
            this.lblSolutionDir.AutoSize = true;
            this.lblSolutionDir.BackColor = System.Drawing.Color.Transparent;
            this.lblSolutionDir.Location = new System.Drawing.Point(37, 52);
            this.lblSolutionDir.Name = "lblSolutionDir";
            this.lblSolutionDir.Size = new System.Drawing.Size(95, 14);
            this.lblSolutionDir.TabIndex = 4;
            this.lblSolutionDir.Text = "Solution Directory:";
            this.lblSolutionDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDirectory
            // 
            this.txtDirectory.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDirectory.Location = new System.Drawing.Point(128, 50);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.Size = new System.Drawing.Size(350, 20);
            this.txtDirectory.TabIndex = 3;
            this.txtDirectory.Tag = "Y_Y________";
            // 
            // cmdFolderBrowser
            // 
            this.cmdFolderBrowser.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmdFolderBrowser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdFolderBrowser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdFolderBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFolderBrowser.Location = new System.Drawing.Point(479, 49);
            this.cmdFolderBrowser.Name = "cmdFolderBrowser";
            this.cmdFolderBrowser.Size = new System.Drawing.Size(27, 22);
            this.cmdFolderBrowser.TabIndex = 4;
            this.cmdFolderBrowser.Text = "...";
            this.cmdFolderBrowser.UseVisualStyleBackColor = false;
            this.cmdFolderBrowser.Click += new System.EventHandler(this.cmdFolderBrowser_Click);
            // 
            // chkEnablePassword
            // 
            this.chkEnablePassword.AutoSize = true;
            this.chkEnablePassword.BackColor = System.Drawing.Color.Transparent;
            this.chkEnablePassword.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnablePassword.Location = new System.Drawing.Point(33, 122);
            this.chkEnablePassword.Name = "chkEnablePassword";
            this.chkEnablePassword.Size = new System.Drawing.Size(113, 18);
            this.chkEnablePassword.TabIndex = 5;
            this.chkEnablePassword.Text = "Password Protect";
            this.chkEnablePassword.UseVisualStyleBackColor = false;
            this.chkEnablePassword.Visible = false;
            this.chkEnablePassword.CheckedChanged += new System.EventHandler(this.chkEnablePassword_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(132, 149);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(210, 20);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.Tag = "Y__________";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.Visible = false;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfirmPassword.Enabled = false;
            this.txtConfirmPassword.Location = new System.Drawing.Point(132, 174);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(210, 20);
            this.txtConfirmPassword.TabIndex = 7;
            this.txtConfirmPassword.Tag = "Y__________";
            this.txtConfirmPassword.UseSystemPasswordChar = true;
            this.txtConfirmPassword.Visible = false;
            // 
            // lblMsgToHighlight
            // 
            this.lblMsgToHighlight.BackColor = System.Drawing.Color.Transparent;
            this.lblMsgToHighlight.ForeColor = System.Drawing.Color.Red;
            this.lblMsgToHighlight.Location = new System.Drawing.Point(7, 429);
            this.lblMsgToHighlight.Name = "lblMsgToHighlight";
            this.lblMsgToHighlight.Size = new System.Drawing.Size(529, 83);
            this.lblMsgToHighlight.TabIndex = 16;
            this.lblMsgToHighlight.Text = "lblError";
            this.lblMsgToHighlight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMsgToHighlight.Visible = false;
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
            this.toolStrip_Next,
            this.toolStripSeparator_BeforeNext});
            this.toolStripNavigationLinks.Location = new System.Drawing.Point(0, 487);
            this.toolStripNavigationLinks.Name = "toolStripNavigationLinks";
            this.toolStripNavigationLinks.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripNavigationLinks.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripNavigationLinks.Size = new System.Drawing.Size(668, 25);
            this.toolStripNavigationLinks.TabIndex = 78;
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
            this.toolStrip_Next.Click += new System.EventHandler(this.toolStrip_Next_Click);
            // 
            // toolStripSeparator_BeforeNext
            // 
            this.toolStripSeparator_BeforeNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator_BeforeNext.ForeColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator_BeforeNext.Name = "toolStripSeparator_BeforeNext";
            this.toolStripSeparator_BeforeNext.Size = new System.Drawing.Size(6, 25);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Image = global::Meltator.Properties.Resources.Line_Black;
            this.pictureBox2.Location = new System.Drawing.Point(5, 110);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(658, 1);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 79;
            this.pictureBox2.TabStop = false;
            // 
            // NewSolutionInputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.toolStripNavigationLinks);
            this.Controls.Add(this.lblMsgToHighlight);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(label4);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkEnablePassword);
            this.Controls.Add(lblPassword);
            this.Controls.Add(this.cmdFolderBrowser);
            this.Controls.Add(this.txtDirectory);
            this.Controls.Add(this.lblSolutionDir);
            this.Controls.Add(this.txtAppName);
            this.Controls.Add(this.txtAppVersion);
            this.Controls.Add(this.lblAppVer);
            this.Controls.Add(this.lblAppName);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NewSolutionInputs";
            this.Size = new System.Drawing.Size(668, 512);
            this.Load += new System.EventHandler(this.NewSolutionInputs_Load);
            this.toolStripNavigationLinks.ResumeLayout(false);
            this.toolStripNavigationLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblAppVer;
        private System.Windows.Forms.TextBox txtAppVersion;
        private System.Windows.Forms.TextBox txtAppName;
        private System.Windows.Forms.Label lblSolutionDir;
        private System.Windows.Forms.TextBox txtDirectory;
        private System.Windows.Forms.Button cmdFolderBrowser;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox chkEnablePassword;
        private System.Windows.Forms.MaskedTextBox txtPassword;
        private System.Windows.Forms.MaskedTextBox txtConfirmPassword;
        private System.Windows.Forms.Label lblMsgToHighlight;
        private System.Windows.Forms.ToolStrip toolStripNavigationLinks;
        private System.Windows.Forms.ToolStripButton toolStrip_Next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_BeforeNext;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
