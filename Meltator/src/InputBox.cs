using System;
using System.Windows.Forms;

namespace Meltator
{
    /// <summary>
    /// The text input dialog behind ZHelperRoutines.GetUserInput. InputValue holds the text after
    /// OK, and stays empty after Cancel or when the window is closed.
    /// </summary>
    public class InputBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel_Buttons;

        private string _inputValue = "";

        public InputBox(string _windowCaption, string _instructions, string _defaultValue, bool _allowMultilineInput)
        {
            // Must run first, because the controls assigned below are created here.
            InitializeComponent();
            this.Text = _windowCaption;
            lblInstructions.Text = _instructions;
            txtInput.Text = _defaultValue;
            if (_allowMultilineInput)
            {
                txtInput.Multiline = true;
                // Without this, Enter would press the OK AcceptButton instead of adding a new
                // line.
                txtInput.AcceptsReturn = true;
                txtInput.ScrollBars = ScrollBars.Vertical;
                this.ClientSize = new System.Drawing.Size(400, 230);
            }
        }

        public string InputValue
        {
            get { return _inputValue; }
        }

        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.panel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Padding = new System.Windows.Forms.Padding(6);
            this.lblInstructions.Size = new System.Drawing.Size(400, 60);
            this.lblInstructions.TabIndex = 0;
            // 
            // txtInput
            // 
            this.txtInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(400, 20);
            this.txtInput.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(232, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.btnOK);
            this.panel_Buttons.Controls.Add(this.btnCancel);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(400, 35);
            this.panel_Buttons.TabIndex = 2;
            // 
            // InputBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.panel_Buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Copied only here, so clicking OK or pressing Enter through AcceptButton stores the
            // text; Cancel and closing leave the empty string.
            _inputValue = txtInput.Text;
        }
    }
}
