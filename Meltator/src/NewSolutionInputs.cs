/*
 * Collects the name, version, directory and optional password for a new solution and hands them on
 * through OnFormSubmitEvent. On Load the directory box is filled with the user's Personal folder,
 * and the folder button can replace it. Clicking Next runs ProcessFormData. It first checks the
 * directory and the target XML file, then checks the tagged text boxes. Only when both pass does
 * it build a SolutionInfo row, raise the event and record the solution file as a last-accessed
 * item.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace Meltator
{
    public partial class NewSolutionInputs : UserControl
    {
        // declare delegate holding method
        public event ActionRequest OnFormSubmitEvent;

        //Constructor
        public NewSolutionInputs()
        {
            InitializeComponent();
        }

        //Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Form Events..."
        private void chkEnablePassword_CheckedChanged(object sender, EventArgs e)
        {
            // Both password boxes follow the checkbox state, and their background colour is
            // switched with it, so disabled boxes look disabled.
            txtPassword.Enabled = chkEnablePassword.Checked;
            txtConfirmPassword.Enabled = chkEnablePassword.Checked;
            if (txtPassword.Enabled == true)
            {
                this.txtPassword.BackColor = GlobalTypes.ZP_Color_TextBoxBackround;
                this.txtConfirmPassword.BackColor = this.txtPassword.BackColor;
            }
            else
            {
                this.txtPassword.BackColor = GlobalTypes.ZP_Color_DisableTextBoxBackround;
                this.txtConfirmPassword.BackColor = this.txtPassword.BackColor;
            }
        }

        private void NewSolutionInputs_Load(object sender, EventArgs e)
        {
            try
            {
                this.Dock = DockStyle.Fill;
                // The Personal folder is the default, so the directory check normally starts with
                // a non-empty path.
                txtDirectory.Text= Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                txtAppName.Focus();
            }
            catch (Exception)  
            {
            }
        }
        
        private void cmdFolderBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
                folderBrowserDialog1.ShowNewFolderButton = true;
                folderBrowserDialog1.ShowDialog();
                // The path is copied only when the dialog holds a non-empty SelectedPath.
                if (folderBrowserDialog1.SelectedPath.Length > 0)
                {
                    txtDirectory.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError("New Solution Inputs", ex);
            }
        }

        #endregion

        #region "Form Validation Event..."

        private void ProcessFormData()
        {
            // If the directory or file check returns false, ProcessFormData stops there. This
            // happens when the user declines or an exception was caught. The field checks are
            // skipped and the error label is left unchanged.
            if (ValidateFileNDirLocation() == true)
            {
                if (ValidateUserInputs() == true)
                {
                    lblMsgToHighlight.Visible = false;
                    SubmitUserInputs();
                }
                else
                    lblMsgToHighlight.Visible = true;
            }
        }

        /// <summary>
        /// Returns true for an empty directory or an empty app name, so those fields are reported
        /// later by the tag-based checks. A missing directory is created here, before the app name
        /// is looked at. For example, directory C:\Work and name Demo check for C:\Work\Demo.xml.
        /// </summary>
        private bool ValidateFileNDirLocation()
        {
            String msg = "";
            String fPath = "";
            try
            {
                //Validate directory existence...
                if (txtDirectory.Text.Trim().Length == 0)
                    return true;

                if (Directory.Exists(txtDirectory.Text) == false)
                {
                    msg = "Directory '" + txtDirectory.Text + "' does not exists. Do you want to create a new directory?";
                    if (MessageBox.Show(msg, "Please Confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Directory.CreateDirectory(txtDirectory.Text);
                    else
                        return false;
                }

                if (txtAppName.Text.Trim().Length == 0)
                    return true;
                
                //Validate file existence...
                fPath = Path.Combine(txtDirectory.Text.Trim(), txtAppName.Text.Trim() + ".xml");
                if (File.Exists(fPath))
                {
                    msg = "A file already exists at location '" + fPath + "'. Do you want to overwrite existing file?";
                    // OK keeps going and accepts the existing file at that path; Cancel makes the
                    // check fail.
                    if (MessageBox.Show(msg, "Please Confirm...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZHelperRoutines.LogException(ex);
                return false;
            }
        }

        private bool ValidateUserInputs()
        {
            Boolean IsValid=true;
            try
            {
                lblMsgToHighlight.Text = "";
                // Only child controls whose name starts with TXT and that have a Tag are checked.
                // The two password boxes also match, whatever the checkbox state.
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl.Name.ToUpper().Substring(0, 3) == "TXT" && ctrl.Tag != null)
                    {
                        if (ZHelperRoutines.ValidateElementByTag_Text(ctrl, true) > 0)
                            IsValid = false;

                        // Global text item 1 is written after every matching control, whether or
                        // not that control failed. The label is only shown if IsValid ends up
                        // false.
                        lblMsgToHighlight.Text = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global,1);
                    }
                }

                if (chkEnablePassword.CheckState == CheckState.Checked)
                {
                    // The two failure counts are added, so a failure in either box marks the form
                    // invalid. The mismatch test runs only when both boxes passed.
                    if (ZHelperRoutines.ValidateElementByTag_Text(txtPassword, true) + ZHelperRoutines.ValidateElementByTag_Text(txtConfirmPassword, true) > 0)
                        IsValid = false;
                    else
                    {
                        if (this.txtPassword.Text != this.txtConfirmPassword.Text)
                        {
                            // If an earlier failure already set the message, the mismatch text is
                            // appended after it; otherwise it replaces the message.
                            if (IsValid == true)
                                lblMsgToHighlight.Text = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 2);
                            else
                                lblMsgToHighlight.Text += " " + ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 2);
                            IsValid = false;
                        }
                    }
                }

                return IsValid;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZHelperRoutines.LogException(ex);
                return false;
            }
        }

        private void SubmitUserInputs()
        {
            // Create hashtable and pass it to event for next activity
            Hashtable ht = new Hashtable(1);
            String solutionFilePath = "";

            //Prepare Solution Info
            SolutionData.SolutionInfoDataTable dtSol = new SolutionData.SolutionInfoDataTable();
            // Every value is trimmed. The password is stored as an empty string when protection is
            // unchecked, even if text was typed.
            SolutionData.SolutionInfoRow row = dtSol.NewSolutionInfoRow();
            row.SolutionName = txtAppName.Text.Trim();
            row.BaseVersion = txtAppVersion.Text.Trim();
            row.SolutionDir = txtDirectory.Text.Trim();
            if (chkEnablePassword.CheckState == CheckState.Checked)
                row.SolutionAccessPassword = txtPassword.Text.Trim();
            else
                row.SolutionAccessPassword = "";

            dtSol.Rows.Add(row);
            // The event subscriber finds the table under the key "data" in the Hashtable. It is
            // passed with ActionRequestType.takeNewSolutionDetails.
            ht.Add("data", dtSol);

            //Submit the event...
            OnFormSubmitEvent(ActionRequestType.takeNewSolutionDetails, null, ht);

            //Keep last access item...
            solutionFilePath = Path.Combine(txtDirectory.Text.Trim(), txtAppName.Text.Trim() + ".xml");
            // The last-accessed path is recorded after the event handler returns. It is built the
            // same way as the path checked in ValidateFileNDirLocation.
            UserPrefrencesHelper.AddLastAccessedItem(LastAccessItemTypes.SolutionFile, solutionFilePath);

         }
        #endregion

        #region "Form Validation Event with Buttons..."
        //Next Record
        private void toolStrip_Next_Click(object sender, EventArgs e)
        {
            // The Next button is the only caller of ProcessFormData, so validation and submission
            // happen only from here.
            ProcessFormData();
        }
        #endregion

    }
}
