using System;
using System.Windows.Forms;

namespace ZCustomFunctions
{
    /// <summary>
    /// A small modeless "please wait" window. The caller shows it with Show(owner) before a long
    /// step that runs on the UI thread and closes it afterwards; a second Close() does nothing.
    /// </summary>
    public class MessagePrompt : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblMessage;

        public MessagePrompt(string _message)
        {
            InitializeComponent();
            lblMessage.Text = _message;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MessagePrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MessagePrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.VisibleChanged += new System.EventHandler(this.MessagePrompt_VisibleChanged);
            this.ResumeLayout(false);
        }

        private void MessagePrompt_VisibleChanged(object sender, EventArgs e)
        {
            // The work that follows Show() keeps the message loop busy, so the text is painted now.
            if (this.Visible)
                this.Refresh();
        }
    }
}
