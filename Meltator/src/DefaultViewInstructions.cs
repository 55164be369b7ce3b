/*
 * A borderless control that fills its host area and, once loaded, puts three fixed lines of
 * guidance into its labels, about server properties, configuration file settings and building the
 * solution.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Management.Automation;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.DirectoryServices;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace Meltator
{
    public partial class DefaultViewInstructions : UserControl
    {
        public DefaultViewInstructions()
        {
            InitializeComponent();
        }

        private void DefaultViewInstructions_Load(object sender, EventArgs e)
        {
            // The designer gives the control a FixedSingle border and a fixed 654x130 size; Load
            // replaces both so the control spans the whole host.
            this.BorderStyle = BorderStyle.None;
            this.Dock = DockStyle.Fill;

            // Until Load runs, the labels show the designer placeholders, which are their own
            // names.
            lblMsg.Text = "To change configuration of any existing server, please select target server in the left pane and click on 'Properties' option.";
            lblMsgLine2.Text = "To add or update configuration settings, please click on the 'Configuration Files Settings' link.";
            lblMsgLine3.Text = "To compile and package solution contents for deployment purpose, please click on 'Build Solution' link.";

        }
    }
}
