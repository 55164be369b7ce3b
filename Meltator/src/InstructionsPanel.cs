/*
 * A docked instruction bar keeps all of its state in the Text and Tag of its three link buttons.
 * Setting link text, through SetDefaults or the link properties, runs that button's TextChanged
 * handler, which sets its visibility and icon and then calls SetToolBarVisibility, which calls
 * ResizeControls to lay out the strip, label and star. A click checks the button's Tag and raises
 * the matching event with that Tag. Resizing the panel also runs ResizeControls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Meltator
{
    /// <summary>
    /// Docked panel showing an instruction line beside a star icon, with up to three links. A link
    /// is shown only while its text is non-blank, and clicking it reports the action stored in its
    /// Tag.
    /// </summary>
    public class InstructionsPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each event receives the clicked button's Tag cast to ActionRequestType, with null for
        /// both other arguments.
        /// </summary>
        public event ActionRequest RightLink_Click;
        public event ActionRequest LeftLink_Click;
        public event ActionRequest MiddleLink_Click;
        private System.Windows.Forms.ToolStrip toolStripNavigationLinks;
        private System.Windows.Forms.ToolStripButton toolStrip_Back;
        private System.Windows.Forms.ToolStripButton toolStrip_MiddleButton;
        private System.Windows.Forms.ToolStripButton toolStrip_Next;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_BeforeNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_PostBack;
        private System.Windows.Forms.ToolStripButton toolStripButton_ImageContainer_Back;
        private System.Windows.Forms.ToolStripButton toolStripButton_ImageContainer_Next;
        private System.Windows.Forms.ToolStripButton toolStripButton_ImageContainer_Skip;
        private System.Windows.Forms.PictureBox pictureBoxStar;
        /// <summary>
        /// Shows the instruction text; ResizeControls sets its width, height and top.
        /// </summary>
        private System.Windows.Forms.Label lblMsg;

        public InstructionsPanel()
        {
            InitializeComponent();
            // Fill makes the panel cover its container's client area; Load sets it again, so a
            // Dock change made between construction and Load is overridden.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void InstructionsPanel_Load(object sender, System.EventArgs e)
        {
            // Next gets its arrow only here, because its TextChanged handler changes visibility
            // but never the image. The hidden ImageContainer buttons exist only to hold the icons.
            toolStrip_Next.Image = toolStripButton_ImageContainer_Next.Image;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        /// <summary>
        /// Passing empty or whitespace text for a link hides it, and its separator where it has
        /// one, through the TextChanged handlers.
        /// </summary>
        public void SetDefaults(string _textInstruction, string _textLeftLink, string _textMiddleLink, string _textRightLink)
        {
            // Clearing first makes the next assignment a change even when the instruction text is
            // the same as before.
            lblMsg.Text = "";
            lblMsg.Text = _textInstruction;
            // The designer assigns link text before wiring the TextChanged handlers, so visibility
            // and icons follow the text only once a caller changes it; setting a link to the text
            // it already has raises no TextChanged and changes nothing.
            toolStrip_Back.Text = _textLeftLink;
            toolStrip_MiddleButton.Text = _textMiddleLink;
            toolStrip_Next.Text = _textRightLink;
        }


        /// <summary>
        /// Callers set Text and Tag through these properties, and a Text change reruns the
        /// visibility and icon logic.
        /// </summary>
        public System.Windows.Forms.ToolStripButton RightLink
        {
            get
            {
                return toolStrip_Next;
            }
        }

        public System.Windows.Forms.ToolStripButton MiddleLink
        {
            get
            {
                return toolStrip_MiddleButton;
            }
        }

        public System.Windows.Forms.ToolStripButton LeftLink
        {
            get
            {
                return toolStrip_Back;
            }
        }

        private void toolStrip_Next_Click(object sender, System.EventArgs e)
        {
            // A null or blank Tag makes the click do nothing. Any other Tag must be an
            // ActionRequestType, or the cast throws.
            if (ZHelperRoutines.NullObjToString(toolStrip_Next.Tag).Trim().Length>0)
            RightLink_Click((ActionRequestType)toolStrip_Next.Tag, null, null);
        }

        /// <summary>
        /// Same Tag rule as the right link.
        /// </summary>
        private void toolStrip_Back_Click(object sender, System.EventArgs e)
        {
            if (ZHelperRoutines.NullObjToString(toolStrip_Back.Tag).Trim().Length > 0)
                LeftLink_Click((ActionRequestType)toolStrip_Back.Tag, null, null);
        }

        private void toolStrip_MiddleButton_Click(object sender, System.EventArgs e)
        {
            if (ZHelperRoutines.NullObjToString(toolStrip_MiddleButton.Tag).Trim().Length > 0)
                MiddleLink_Click((ActionRequestType)toolStrip_MiddleButton.Tag, null, null);
        }

        private void InstructionsPanel_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }
        private void toolStrip_MiddleButton_TextChanged(object sender, System.EventArgs e)
        {
            // Whitespace-only text counts as blank, so "  " hides the link.
            toolStrip_MiddleButton.Visible =  toolStrip_MiddleButton.Text.Trim().Length > 0;

            // Matching ignores case and surrounding spaces. "skip" or "finish" picks the skip
            // icon, and any other text picks the right arrow.
            string middleLinkText = toolStrip_MiddleButton.Text.Trim().ToLower();
            // A hidden link keeps whatever image it had before.
            if (toolStrip_MiddleButton.Visible)
                if (middleLinkText== "skip" || middleLinkText == "finish")
                    toolStrip_MiddleButton.Image = toolStripButton_ImageContainer_Skip.Image;
                else
                    if (toolStrip_MiddleButton.Visible)
                        toolStrip_MiddleButton.Image = toolStripButton_ImageContainer_Next.Image;
            // Each TextChanged handler ends this way, so the strip and the layout follow every
            // link change.
            SetToolBarVisibility();
        }
        /// <summary>
        /// Available reads the visibility set on each button, not whether it is on screen, so a
        /// strip hidden earlier is shown again once any link gets text.
        /// </summary>
        void SetToolBarVisibility()
        {
            // The strip is hidden only when all three links are hidden, and the label then moves
            // up into its space.
            toolStripNavigationLinks.Visible = toolStrip_Next.Available |
               toolStrip_MiddleButton.Available | toolStrip_Back.Available;
            ResizeControls();
        }

        void ResizeControls()
        {
            // Any exception thrown while sizing is caught and ignored, and the controls stay as
            // the failed step left them.
            try
            {
                int toolBarHeight = 0;
                // A hidden strip takes up no height, so the label can use the full panel height.
                if (toolStripNavigationLinks.Visible)
                    toolBarHeight = toolStripNavigationLinks.Height;
                else
                    toolBarHeight = 0;
                // The label keeps a 2 px right margin and sits 3 px below the strip, with the star
                // 1 px higher. With a 25 px strip, the label top is 28 and the star top is 27.
                // With the strip hidden, they are 3 and 2.
                lblMsg.Width = this.Width - lblMsg.Left - 2;
                // With the designer size of 90 px and a 25 px strip, the label gets 65 px; with
                // the strip hidden, 90 px.
                lblMsg.Height = this.Height - toolBarHeight;
                lblMsg.Top = toolBarHeight + 3;
                pictureBoxStar.Top = lblMsg.Top - 1;
            }
            catch (Exception)
            {
            }
        }

        private void toolStrip_Next_TextChanged(object sender, EventArgs e)
        {
            toolStrip_Next.Visible = toolStrip_Next.Text.Trim().Length > 0;
            // The right-aligned separator before Next is shown and hidden together with Next, so
            // no separator is left at the edge alone.
            toolStripSeparator_BeforeNext.Visible = toolStrip_Next.Visible;

            SetToolBarVisibility();
        }

        private void toolStrip_Back_TextChanged(object sender, System.EventArgs e)
        {
            // The Back separator follows Back's visibility for the same reason.
            toolStrip_Back.Visible = toolStrip_Back.Text.Trim().Length > 0;
            toolStripSeparator_PostBack.Visible = toolStrip_Back.Visible;

            // Only "skip", ignoring case and surrounding spaces, picks the skip icon here;
            // "finish" and any other text give the left arrow, unlike the middle link.
            if (toolStrip_Back.Visible)
                if (toolStrip_Back.Text.Trim().ToLower() == "skip")
                    toolStrip_Back.Image = toolStripButton_ImageContainer_Skip.Image;
                else
                    toolStrip_Back.Image = toolStripButton_ImageContainer_Back.Image;
            SetToolBarVisibility();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call; base.Dispose runs on both
            // the explicit and the finalizer path.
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
            this.toolStripSeparator_BeforeNext = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator_PostBack = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripNavigationLinks = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Back = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_MiddleButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ImageContainer_Back = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ImageContainer_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ImageContainer_Skip = new System.Windows.Forms.ToolStripButton();
            this.pictureBoxStar = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.toolStripNavigationLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator_BeforeNext
            // 
            this.toolStripSeparator_BeforeNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator_BeforeNext.ForeColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator_BeforeNext.Name = "toolStripSeparator_BeforeNext";
            this.toolStripSeparator_BeforeNext.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator_PostBack
            // 
            this.toolStripSeparator_PostBack.Name = "toolStripSeparator_PostBack";
            this.toolStripSeparator_PostBack.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripNavigationLinks
            // 
            this.toolStripNavigationLinks.BackColor = System.Drawing.Color.Black;
            this.toolStripNavigationLinks.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.toolStripNavigationLinks.CanOverflow = false;
            this.toolStripNavigationLinks.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.toolStripNavigationLinks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNavigationLinks.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStripNavigationLinks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_Back,
            this.toolStrip_Next,
            this.toolStripSeparator_PostBack,
            this.toolStripSeparator_BeforeNext,
            this.toolStrip_MiddleButton,
            this.toolStripButton_ImageContainer_Back,
            this.toolStripButton_ImageContainer_Next,
            this.toolStripButton_ImageContainer_Skip});
            this.toolStripNavigationLinks.Location = new System.Drawing.Point(0, 0);
            this.toolStripNavigationLinks.Name = "toolStripNavigationLinks";
            this.toolStripNavigationLinks.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripNavigationLinks.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripNavigationLinks.Size = new System.Drawing.Size(626, 25);
            this.toolStripNavigationLinks.TabIndex = 10;
            // 
            // toolStrip_Back
            // 
            this.toolStrip_Back.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip_Back.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip_Back.ForeColor = System.Drawing.Color.Black;
            this.toolStrip_Back.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Back.Name = "toolStrip_Back";
            this.toolStrip_Back.Size = new System.Drawing.Size(33, 22);
            this.toolStrip_Back.Text = "Back";
            this.toolStrip_Back.TextChanged += new System.EventHandler(this.toolStrip_Back_TextChanged);
            this.toolStrip_Back.Click += new System.EventHandler(this.toolStrip_Back_Click);
            // 
            // toolStrip_Next
            // 
            this.toolStrip_Next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStrip_Next.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip_Next.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip_Next.ForeColor = System.Drawing.Color.Black;
            this.toolStrip_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Next.Name = "toolStrip_Next";
            this.toolStrip_Next.Size = new System.Drawing.Size(34, 22);
            this.toolStrip_Next.Text = "Next";
            this.toolStrip_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStrip_Next.TextChanged += new System.EventHandler(this.toolStrip_Next_TextChanged);
            this.toolStrip_Next.Click += new System.EventHandler(this.toolStrip_Next_Click);
            // 
            // toolStrip_MiddleButton
            // 
            this.toolStrip_MiddleButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStrip_MiddleButton.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip_MiddleButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip_MiddleButton.ForeColor = System.Drawing.Color.Black;
            this.toolStrip_MiddleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_MiddleButton.Name = "toolStrip_MiddleButton";
            this.toolStrip_MiddleButton.Size = new System.Drawing.Size(23, 22);
            this.toolStrip_MiddleButton.Text = "..";
            this.toolStrip_MiddleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStrip_MiddleButton.TextChanged += new System.EventHandler(this.toolStrip_MiddleButton_TextChanged);
            this.toolStrip_MiddleButton.Click += new System.EventHandler(this.toolStrip_MiddleButton_Click);
            // 
            // toolStripButton_ImageContainer_Back
            // 
            this.toolStripButton_ImageContainer_Back.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_ImageContainer_Back.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_ImageContainer_Back.Image = global::Meltator.Properties.Resources.arrow_left_48;
            this.toolStripButton_ImageContainer_Back.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ImageContainer_Back.Name = "toolStripButton_ImageContainer_Back";
            this.toolStripButton_ImageContainer_Back.Size = new System.Drawing.Size(105, 22);
            this.toolStripButton_ImageContainer_Back.Text = "Image Container";
            this.toolStripButton_ImageContainer_Back.Visible = false;
            // 
            // toolStripButton_ImageContainer_Next
            // 
            this.toolStripButton_ImageContainer_Next.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_ImageContainer_Next.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_ImageContainer_Next.Image = global::Meltator.Properties.Resources.arrow_right_48;
            this.toolStripButton_ImageContainer_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ImageContainer_Next.Name = "toolStripButton_ImageContainer_Next";
            this.toolStripButton_ImageContainer_Next.Size = new System.Drawing.Size(130, 22);
            this.toolStripButton_ImageContainer_Next.Text = "ImageContainer_Next";
            this.toolStripButton_ImageContainer_Next.Visible = false;
            // 
            // toolStripButton_ImageContainer_Skip
            // 
            this.toolStripButton_ImageContainer_Skip.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_ImageContainer_Skip.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_ImageContainer_Skip.Image = global::Meltator.Properties.Resources.refresh_48;
            this.toolStripButton_ImageContainer_Skip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ImageContainer_Skip.Name = "toolStripButton_ImageContainer_Skip";
            this.toolStripButton_ImageContainer_Skip.Size = new System.Drawing.Size(127, 22);
            this.toolStripButton_ImageContainer_Skip.Text = "ImageContainer_Skip";
            this.toolStripButton_ImageContainer_Skip.Visible = false;
            // 
            // pictureBoxStar
            // 
            this.pictureBoxStar.BackgroundImage = global::Meltator.Properties.Resources.star_48;
            this.pictureBoxStar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxStar.Location = new System.Drawing.Point(3, 28);
            this.pictureBoxStar.Name = "pictureBoxStar";
            this.pictureBoxStar.Size = new System.Drawing.Size(13, 13);
            this.pictureBoxStar.TabIndex = 12;
            this.pictureBoxStar.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblMsg.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Location = new System.Drawing.Point(17, 27);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(603, 29);
            this.lblMsg.TabIndex = 11;
            this.lblMsg.Text = "lblMsg";
            // 
            // InstructionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Meltator.Properties.Resources.WorkspaceBG;
            this.Controls.Add(this.pictureBoxStar);
            this.Controls.Add(this.toolStripNavigationLinks);
            this.Controls.Add(this.lblMsg);
            this.DoubleBuffered = true;
            this.Name = "InstructionsPanel";
            this.Size = new System.Drawing.Size(626, 90);
            this.Load += new System.EventHandler(this.InstructionsPanel_Load);
            this.Resize += new System.EventHandler(this.InstructionsPanel_Resize);
            this.toolStripNavigationLinks.ResumeLayout(false);
            this.toolStripNavigationLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
