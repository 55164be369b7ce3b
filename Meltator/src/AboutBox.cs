using System;
using System.IO;
using System.Windows.Forms;

namespace ZCustomFunctions
{
    /// <summary>
    /// The Help > About dialog: product, module and version, and the registration details of the
    /// license file that the license check loads (in the working directory).
    /// </summary>
    public class AboutBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtLicenseDetails;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// The labels exist only after InitializeComponent, so the title and texts are set after
        /// it. The version shown is the running application's product version.
        /// </summary>
        public AboutBox(string _productName, string _moduleName)
        {
            InitializeComponent();
            this.Text = "About " + _productName;
            lblProduct.Text = _productName + " - " + _moduleName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtLicenseDetails = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(320, 20);
            this.lblProduct.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 36);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(320, 16);
            this.lblVersion.TabIndex = 1;
            // 
            // txtLicenseDetails
            // 
            this.txtLicenseDetails.Location = new System.Drawing.Point(12, 60);
            this.txtLicenseDetails.Multiline = true;
            this.txtLicenseDetails.Name = "txtLicenseDetails";
            this.txtLicenseDetails.ReadOnly = true;
            this.txtLicenseDetails.Size = new System.Drawing.Size(320, 90);
            this.txtLicenseDetails.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(257, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(344, 195);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.txtLicenseDetails);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AboutBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AboutBox_Load(object sender, EventArgs e)
        {
            // Read here, inside the caller's ShowDialog try block. A missing or bad file is told by
            // ProductRegistrationDetails itself.
            NetHelper.CompatibilityHelper c = new NetHelper.CompatibilityHelper();
            Exception _ex;
            // The license file is looked up in the current working directory, which can differ
            // from the executable's folder. The out exception is not read here.
            c.Load(Path.Combine(Environment.CurrentDirectory, NetHelper.CompatibilityHelper.DefaultLicenseFileName), out _ex);
            txtLicenseDetails.Text = c.ProductRegistrationDetails;
        }
    }
}
