/*
 * Holds the control's shared state: the loaded config store, the tag-prefix lists that gate
 * Properties and Remove, and the workflow event raised by the handlers. Setting ConfigStore
 * recalculates which add and build buttons can be used. SetErrorWarningsData updates the error and
 * warning links, and the display and copy handlers read their Tag values back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Meltator
{
    #region " General Declarations "
    public partial class SolutionDesignerForm_LeftPane : UserControl
    {
        private SDesigner_ConfigStore _ConfigStore;
        private List<string> ItemTypesToEnablePropertyView;
        private List<string> ItemTypesToEnableRemoveOption;

        public delegate void WorkflowActionRequestDelegate(ActionRequestType _action, Hashtable _data);
        public event WorkflowActionRequestDelegate OnWorkflowActionRequest;

        public SDesigner_ConfigStore ConfigStore
        {
            set
            {
                _ConfigStore = value;
                // Servers can be added only when the store exists and both SolutionId and
                // SolutionDirctory are non-blank; a null store or blank values disable the add
                // buttons.
                RefreshUIStateOnSolutionLoad((_ConfigStore != null && _ConfigStore.SolutionId.Trim().Length > 0 && _ConfigStore.SolutionDirctory.Trim().Length > 0));
            }
            get { return _ConfigStore; }
        }

        public void RefreshUIStateOnSolutionLoad(bool _allowServersAddition)
        {
            try
            {
                toolStripButton_AddAppServer.Enabled = _allowServersAddition;
                toolStripButton_AddDBServer.Enabled = _allowServersAddition;
                toolStripButton_AddWebServer.Enabled = _allowServersAddition;
                toolStripButton_InstallationChcklist.Enabled = _allowServersAddition;
                // Build and config buttons start disabled and are re-enabled below only when
                // additions are allowed and the store holds servers.
                toolStripButton_BuildSolution.Enabled = false;
                toolStripButton_ConfigFilesSettings.Enabled = false;

                if (_allowServersAddition && ConfigStore != null)
                {
                    if ((ConfigStore.WebServers.Count + ConfigStore.AppServers.Count + ConfigStore.DBServers.Count) > 0)
                    {
                        toolStripButton_BuildSolution.Enabled = true;
                    }
                    // Config file settings need a web or application server; database servers
                    // alone do not count. Example: 0 web, 0 app and 2 database servers enable
                    // Build but not Configuration Files Settings.
                    if ((ConfigStore.WebServers.Count + ConfigStore.AppServers.Count) > 0)
                    {
                        toolStripButton_ConfigFilesSettings.Enabled = true;
                    }
                }
            }
            catch (Exception) { }
        }

        public void SetErrorWarningsData(int _errorCount, int _warningCount, string _errorDetails, string _warningDetails)
        {
            try
            {
                Command_DisplayErrors.Text = _errorCount.ToString() + " Errors";
                Command_DisplayErrors.LinkColor = (_errorCount == 0) ? Color.Black : Color.Red;
                // With a nonzero count the Tag holds the full details. With a zero count it
                // repeats the label text, which the tooltip and message then show, and the copy
                // handler skips it as equal to the label.
                Command_DisplayErrors.Tag = (_errorCount == 0) ? _errorCount.ToString() + " Errors" : _errorDetails;

                Command_DisplayWarnings.Text = _warningCount.ToString() + " Warnings";
                Command_DisplayWarnings.LinkColor = (_warningCount == 0) ? Color.Black : Color.Red;
                Command_DisplayWarnings.Tag = (_warningCount == 0) ? _warningCount.ToString() + " Warnings" : _warningDetails;

                // Tooltips are cleared first so earlier text does not remain.
                oToolTipExceptionDetails.RemoveAll();
                oToolTipExceptionDetails.SetToolTip(Command_DisplayErrors, Command_DisplayErrors.Tag.ToString());
                oToolTipExceptionDetails.SetToolTip(Command_DisplayWarnings, Command_DisplayWarnings.Tag.ToString());

                Command_CopyExceptionsToClipboard.Enabled = ((_errorCount + _warningCount) > 0);
            }
            catch (Exception) { }
        }
    }
    #endregion " General Declarations "
}
