/*
 * Lets the user build a new file-bound custom action from a template, and view, reorder, enable,
 * disable and remove the actions stored in FileStructure.CustomActionInstances. InitializeMe
 * creates the definitions object and, when new-action setup is enabled, fills the template combo
 * box, whose selection rebuilds the new-action grid. RefreshActiveConfigurationList fills the
 * action list. Selecting an item loads its instance into the lower grid and its linked files into
 * the file list. The m_Control_Initialization_Finished flag and the "Initializing" tag on the
 * action list keep event handlers from acting while the control fills itself. Saving builds a
 * fresh instance, hides the control and passes the instance to the host through
 * OnRequestToSaveConfiguration.
 */
namespace Meltator
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ConfigCustomAction : UserControl
    {
        /// <summary>
        /// Name of the table in the loaded action dataset whose rows are filtered and bound to the
        /// template combo box.
        /// </summary>
        internal const string Schema_CustomAction_Tables_ActionDefinition = "ActionDefinition";
        /// <summary>
        /// Marker written to lvwActiveConfigItems.Tag while the list is rebuilt.
        /// lvwActiveConfigItems_ItemCheck compares the tag with it and returns, so setting Checked
        /// on new rows neither prompts nor changes ExcludeExecution.
        /// </summary>
        internal const string Text_Initializing = "Initializing";

        /// <summary>
        /// Called by Command_SaveConfiguration_LinkClicked with the newly built instance, after the
        /// control has hidden itself. The call has no null check, so a handler must be assigned
        /// before the save link is used.
        /// </summary>
        public ControlRequestToHostDelegate OnRequestToSaveConfiguration;

        public ControlRequestToHostDelegate OnRequestToUnload;

		/// <summary>
		/// Null until InitializeMe runs its first full pass. The new-action tab reads template data
		/// and the template file path from here.
		/// </summary>
		public ZPCustomActionDefinitions CustomActionDefinitions
		{
			get { return _CustomActionDefinitions; }
		}

		/// <summary>
		/// Supplies the instances listed on the current-configuration tab and the file lookups. The
		/// list only reflects a newly assigned structure after RefreshActiveConfigurationList runs
		/// again.
		/// </summary>
		public ZPFileStructure FileStructure
		{
			get { return _FileStructure; }
			set { _FileStructure = value; }
		}	//Property End


        /// <summary>
        /// Set on the first InitializeMe. Later calls never rebuild the tabs; they only force a
        /// new-action grid refresh when new-action setup is requested.
        /// </summary>
        private bool m_InitializedOnce = false;
        /// <summary>
        /// Starts true so that refreshes raised by user events run. InitializeMe clears it while it
        /// binds the combo box, then sets it back in finally, even when the setup throws.
        /// </summary>
        private bool m_Control_Initialization_Finished = true;


        /// <summary>
        /// Created on the first sort and reused for every sort after that.
        /// </summary>
        private ListViewColumnSorter m_ListViewColumnSorter;
        /// <summary>
        /// Holds the "Template file:" text set in FillCustomActionList_NewConfigurationTab.
        /// BCommand_TemplatePathToolTip_Click reads it back to show in a message box.
        /// </summary>
        private ToolTip m_ToolTip = new ToolTip();
        /// <summary>
        /// Holds the selected template's help text. It is cleared on every template refresh.
        /// </summary>
        private ToolTip m_ToolTip_HelpText = new ToolTip();


        private ZPFileStructure _FileStructure = new ZPFileStructure();
        /// <summary>
        /// Set to the instance that RefreshPropertyView_CurrentConfigurationTab looks up for the
        /// selected row and shows in PropGrid_CurrentConfig.
        /// </summary>
        public ZPCustomActionInstance CustomActionInstance_ActiveConfig;
        /// <summary>
        /// Bound to PropGrid_ActionProperties and recreated on each template change. A save
        /// replaces it with the instance built from its edited values.
        /// </summary>
        public ZPCustomActionInstance CustomActionInstance_NewConfig;

        private ZPCustomActionDefinitions _CustomActionDefinitions;		


        //************************************
        public ConfigCustomAction()
        {
            // Leaves FileStructure as the empty structure from its field initializer.
            InitializeComponent();
        }

        //************************************
        public ConfigCustomAction(ZPFileStructure _fileStructure)
        {
            InitializeComponent();
            // Only stores the structure. No list is filled until RefreshActiveConfigurationList is
            // called.
            FileStructure = _fileStructure;
        }

        //************************************
        private void ConfigCustomAction_Load(object sender, EventArgs e)
        {
        }


        //************************************
        public void InitializeMe(Boolean _enableNewActionConfiguration)
        {
            try
            {
                // On repeat calls, true forces the grid to rebuild for the current template. False
                // does nothing.
                if (m_InitializedOnce)
                {
                    if (_enableNewActionConfiguration)
                    {
                        RefreshPropertyView_NewConfigurationTab(true);
                        return;     // Just refresh the view
                    }
                    else
                    {
                        return;
                    }
                }

                m_InitializedOnce = true;
                // Cleared so that the SelectedIndexChanged raised while the combo box is
                // data-bound returns early instead of rebuilding the grid.
                m_Control_Initialization_Finished = false;

                this._CustomActionDefinitions = new ZPCustomActionDefinitions();

                // With new-action setup disabled, the control shows only existing actions. The new
                // tab is removed, the tab strip switches to normal tabs with a blank caption, and
                // the remove button and switch link are hidden. Reordering and checking still
                // work.
                if (_enableNewActionConfiguration)
                {
                    FillCustomActionList_NewConfigurationTab();
                }
                else
                {
                    tabPage_ExistingConfiguration.Text = "";
                    tabControl.Appearance = TabAppearance.Normal;
                    tabControl.TabPages.Remove(tabPage_NewActionConfig);
                    this.BCommand_RemoveExistingAction.Visible = false;
                    this.Command_SwitchToFileView.Visible = false;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                m_Control_Initialization_Finished = true;
            }
        }

        //************************************
        private void BCommand_TemplatePathToolTip_Click(object sender, EventArgs e)
        {
            try
            {
                string m_Tip = "";
                string m_Text = "";

                // NullObjToString covers a button with no tooltip yet, so a message appears only
                // after templates have loaded and set the path.
                m_Tip = ZHelperRoutines.NullObjToString(m_ToolTip.GetToolTip(BCommand_TemplatePathToolTip));

                if (m_Tip.Trim().Length > 0)
                {
                    m_Text = m_Tip;
                    MessageBox.Show(m_Text, "Template File Location");
                }
            }
            catch (System.Exception)
            {
            }
        }

        //************************************
        public void RefreshActiveConfigurationList()
        {
            ListViewItem _item = null;

            try
            {
                // Setting this flag will prevent the "ItemCheck" event from triggering
                lvwActiveConfigItems.Tag = Text_Initializing;
                // Both lists and the details grid are emptied before the null checks, so a missing
                // structure leaves an empty view rather than stale rows. The finally clears the
                // tag again, even on an early return.
                lvwActiveConfigItems.Items.Clear();
                lvwActiveConfigFiles.Items.Clear();
                PropGrid_CurrentConfig.SelectedObject = null;

                if (FileStructure == null || FileStructure.CustomActionInstances == null)
                    return;

                // For Active Configs, Add only those that are accociated with File(s); skip others
                foreach (ZPCustomActionInstance m_customAction in FileStructure.CustomActionInstances)
                {
                    // Each row's Tag holds the InstanceID that the other handlers use to look up
                    // the instance. Subitem 1 holds the execution order, which is the sort key.
                    if (m_customAction.ApplyActionOn == "ApplyOnFile" && m_customAction.LinkedFilesID.Count > 0)
                    {
                        _item = new ListViewItem(m_customAction.ActionName);
                        _item.Tag = m_customAction.InstanceID;
                        _item.SubItems.Add(m_customAction.ExecutionOrder.ToString());
                        // The check box shows the inverse of ExcludeExecution, and excluded rows
                        // are drawn red. This matches the colouring lvwActiveConfigItems_ItemCheck
                        // applies.
                        _item.Checked = !m_customAction.ExcludeExecution;
                        _item.ForeColor = m_customAction.ExcludeExecution ? Color.Red : Color.Black;

                        lvwActiveConfigItems.Items.Add(_item);
                    }
                }

                // Sorts on column 1, the execution-order column, which the designer sets to zero
                // width so it stays hidden.
                SortActiveConfigurationList(1, SortOrder.Ascending);

                // Selecting the first row raises ItemSelectionChanged. That fills the details grid
                // and the linked-file list for it.
                if (lvwActiveConfigItems.Items.Count > 0)
                    lvwActiveConfigItems.Items[0].Selected = true;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                _item = null;
                lvwActiveConfigItems.Tag = "";
            }
        }


        //************************************
        private void FillCustomActionList_NewConfigurationTab()
        {
            string m_ErrMessage = "";
            Schema_CustomActions m_ActionDataSet = null;
            DataView m_DataView = null;

            try
            {
                // Templates are loaded only into an empty combo box, so repeated calls keep the
                // existing binding.
                if (cboActionTemplate.Items.Count > 0)
                    return;

                // Load Action Definitions from the template file
                m_ActionDataSet = CustomActionDefinitions.LoadSettings("", true, out m_ErrMessage);

                // A non-empty error message stops the load before the tooltip or combo box is
                // touched, leaving the tab empty.
                if (m_ErrMessage.Length > 0)
                {
                    MessageBox.Show(m_ErrMessage, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (m_ActionDataSet == null)
                    return;

                m_ToolTip.SetToolTip(BCommand_TemplatePathToolTip, "Template file: " + CustomActionDefinitions.TemplateFilePath);

                cboActionTemplate.Items.Clear();

                // Keeps only definition rows whose AllowApplicationOnFile column is true, ordered
                // by DisplayOrder. The combo box shows ActionName, and its SelectedValue is the
                // ActionID, used later as the definition key and as the saved ActionTemplateID.
                m_DataView = m_ActionDataSet.DefaultViewManager.CreateDataView(m_ActionDataSet.Tables[Schema_CustomAction_Tables_ActionDefinition]);
                m_DataView.RowFilter = "(AllowApplicationOnFile)";
                m_DataView.Sort = "DisplayOrder";

                cboActionTemplate.BeginUpdate();
                cboActionTemplate.DataSource = m_DataView;
                cboActionTemplate.DisplayMember = "ActionName";
                cboActionTemplate.ValueMember = "ActionID";
                cboActionTemplate.EndUpdate();

                if (cboActionTemplate.Items.Count == 0)
                    return;

                cboActionTemplate.SelectedIndex = 0;    // cboActionTemplate_SelectedIndexChanged event will take care of loading the values to the PropertyGrid_Add
                // A forced refresh is needed here because the flag is still false during
                // InitializeMe. That makes the SelectedIndexChanged raised by the line above
                // return without loading the grid.
                RefreshPropertyView_NewConfigurationTab(true);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZHelperRoutines.LogException(ex);
            }
            finally
            {
                m_ActionDataSet = null;
                m_DataView = null;
            }
        }


        //************************************
        private void cboActionTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes false so that nothing happens while InitializeMe is binding the data source.
            RefreshPropertyView_NewConfigurationTab(false);
        }


        //************************************
        private void BCommand_DisplayHelpText_Click(object sender, EventArgs e)
        {
            // Shows the help text stored in m_ToolTip_HelpText for the current template.
            ZHelperRoutines.DisplayToolTipText(this.BCommand_DisplayHelpText, m_ToolTip_HelpText, "Action Details");
        }


        //************************************
        private void RefreshPropertyView_NewConfigurationTab(Boolean _forceRefresh)
        {
            ZPCustomActionDefinition m_CustomActionDefinition = null;

            try
            {
                // This flag is used to prevent events so that the tab is loaded faster.
                if (!m_Control_Initialization_Finished && !_forceRefresh)
                    return;

                // The help tooltip and the grid are cleared first, so an empty combo box leaves no
                // stale help or instance behind.
                m_ToolTip_HelpText.RemoveAll();

                PropGrid_ActionProperties.SelectedObject = null;

                if (cboActionTemplate.Items.Count == 0)
                    return;

                // SelectedValue is the ActionID set through ValueMember, and it is the lookup key
                // for the definition.
                m_CustomActionDefinition = CustomActionDefinitions.Item(cboActionTemplate.SelectedValue.ToString());

                if (m_CustomActionDefinition != null)
                    m_ToolTip_HelpText.SetToolTip(this.BCommand_DisplayHelpText, m_CustomActionDefinition.HelpText);

                // Builds a fresh instance from the template's name, utility path and command
                // format. Both wait times start at 0. The trigger defaults to "After Build Files
                // Deployed", one of the five values PropGrid_CurrentConfig_PropertyValueChanged
                // accepts.
                this.CustomActionInstance_NewConfig = new ZPCustomActionInstance();
                this.CustomActionInstance_NewConfig.ActionName = m_CustomActionDefinition.ActionName;
                this.CustomActionInstance_NewConfig.CommandLineUtilFullPath = m_CustomActionDefinition.CommandLineUtilFullPath;
                this.CustomActionInstance_NewConfig.CommandLineFormat = m_CustomActionDefinition.CommandLineFormat;
                this.CustomActionInstance_NewConfig.PostExecution_WaitTime = 0;
                this.CustomActionInstance_NewConfig.PreExecution_WaitTime = 0;
                CustomActionInstance_NewConfig.WhenToTrigger = "After Build Files Deployed";

                PropGrid_ActionProperties.SelectedObject = this.CustomActionInstance_NewConfig;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                m_CustomActionDefinition = null;
            }
        }


        //************************************
        private void RefreshPropertyView_CurrentConfigurationTab(Boolean _forceRefresh)
        {
            string m_ID = "";
            ZPFile m_LinkedFile = null;
            ListViewItem _item = null;

            try
            {
                // This flag is used to prevent an extra OnAfterSelect event during initialization
                if (!m_Control_Initialization_Finished && !_forceRefresh)
                    return;

                PropGrid_CurrentConfig.SelectedObject = null;
                lvwActiveConfigFiles.Items.Clear();

                if (lvwActiveConfigItems.Items.Count == 0)
                    return;   // Nothing on the list

                // Makes sure SelectedItems[0] exists for the lookup below. The selection also
                // raises ItemSelectionChanged, which calls this method again.
                if (this.lvwActiveConfigItems.SelectedItems.Count == 0)
                    lvwActiveConfigItems.Items[0].Selected = true;

                // The tag is the InstanceID stored by RefreshActiveConfigurationList.
                m_ID = ZHelperRoutines.NullObjToString(lvwActiveConfigItems.SelectedItems[0].Tag);

                CustomActionInstance_ActiveConfig = FileStructure.CustomActionInstances.Item(m_ID);

                PropGrid_CurrentConfig.SelectedObject = CustomActionInstance_ActiveConfig;

                // Each linked file ID is resolved through SearchFilebyID. Empty IDs and IDs with
                // no matching file are skipped. Each remaining file adds a row with its name and
                // full path, tagged with the file ID.
                foreach (object m_File in CustomActionInstance_ActiveConfig.LinkedFilesID)
                {
                    if (!string.IsNullOrEmpty(m_File.ToString()))
                    {
                        m_LinkedFile = FileStructure.SearchFilebyID(m_File.ToString());

                        if (m_LinkedFile != null)
                        {
                            _item = new ListViewItem(m_LinkedFile.Name);
                            _item.Tag = m_LinkedFile.ID;
                            _item.SubItems.Add(m_LinkedFile.FullPath);
                            lvwActiveConfigFiles.Items.Add(_item);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                m_LinkedFile = null;
                _item = null;
            }
        }


        //************************************
        private void Command_HideUControl_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The save link is disabled when SetDefaultTab received zero selected files. In
                // that case nothing can be saved, so the control hides without asking.
                if (!Command_SaveConfiguration.Enabled)
                {
                    this.Visible = false;
                    return;
                }

                // Otherwise the user confirms discarding the unsaved settings. Answering No keeps
                // the control visible.
                if (MessageBox.Show("Are you sure you want to return to File view without saving Command settings?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Visible = false;
                }
            }
            catch (System.Exception)
            {
            }
        }


        //************************************
        private void Command_SaveConfiguration_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ZPCustomActionInstance m_customAction = null;
            string m_Message = "";

            try
            {
                // Rejects the save only when both the format and the utility path are blank after
                // trimming. Either one alone is enough.
                if (CustomActionInstance_NewConfig.CommandLineFormat.Trim().Length == 0 && CustomActionInstance_NewConfig.CommandLineUtilFullPath.Trim().Length == 0)
                {
                    MessageBox.Show("Please provide valid command options under CommandLineFormat or CommandLineUtilFullPath settings.", "Invalid Command...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The instance's own environment-variable check must pass. Its message is shown on
                // failure.
                if (!CustomActionInstance_NewConfig.ValidateEnvironmentVariables(out m_Message))
                {
                    MessageBox.Show(m_Message, "Invalid Command...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A new instance is built instead of handing over the grid-bound one.
                // ApplyActionOn is fixed to "ApplyOnFile" and ExcludeExecution to false, so it
                // qualifies for the active list once files are linked to it, and it starts
                // enabled.
                m_customAction = new ZPCustomActionInstance();

                m_customAction.ActionTemplateID = cboActionTemplate.SelectedValue.ToString();
                m_customAction.ApplyActionOn = "ApplyOnFile";
                m_customAction.ExcludeExecution = false;
                m_customAction.PreExecution_WaitTime = CustomActionInstance_NewConfig.PreExecution_WaitTime;
                m_customAction.PostExecution_WaitTime = CustomActionInstance_NewConfig.PostExecution_WaitTime;
                m_customAction.WhenToTrigger = CustomActionInstance_NewConfig.WhenToTrigger;
                m_customAction.CommandLineFormat = CustomActionInstance_NewConfig.CommandLineFormat;
                m_customAction.CommandLineUtilFullPath = CustomActionInstance_NewConfig.CommandLineUtilFullPath;
                m_customAction.ExecutionOrder = CustomActionInstance_NewConfig.ExecutionOrder;

                // A blank or whitespace ActionName falls back to the template's display text in
                // the combo box.
                if (CustomActionInstance_NewConfig.ActionName.Trim().Length == 0)
                    m_customAction.ActionName = cboActionTemplate.Text;
                else
                    m_customAction.ActionName = CustomActionInstance_NewConfig.ActionName;

                CustomActionInstance_NewConfig = m_customAction;

                // The control is hidden before the host is notified, and the host receives the
                // built instance through CustomActionInstance_NewConfig.
                this.Visible = false;
                OnRequestToSaveConfiguration(CustomActionInstance_NewConfig);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                m_customAction = null;
            }
        }


        //************************************
        private void CurrentConfigurationTab_RepositionControlsOnResizeMainPanel()
        {
            try
            {
                // Keeps the buttons 10 px left of the splitter, with the list ending 5 px before
                // them. For example, SplitterDistance 257 and width 21 give Left 226 and list
                // width 221.
                BCommand_MoveItemDown.Left = this.splitContainer_Main.SplitterDistance - BCommand_MoveItemDown.Width - 10;
                BCommand_MoveItemUp.Left = BCommand_MoveItemDown.Left;
                BCommand_RemoveExistingAction.Left = BCommand_MoveItemDown.Left;

                lvwActiveConfigItems.Width = BCommand_MoveItemUp.Left - 5;
            }
            catch (System.Exception)
            {
            }
        }


        //************************************
        private void splitContainer_Main_SplitterMoved(object sender, SplitterEventArgs e)
        {
            CurrentConfigurationTab_RepositionControlsOnResizeMainPanel();
        }


        //************************************
        public void SetDefaultTab(int _selectedFilesCount)
        {
            try
            {
                // With files selected, the new-action tab opens with saving enabled. Otherwise the
                // existing-configuration tab opens with saving disabled, which also lets the hide
                // link skip its confirmation.
                if (_selectedFilesCount > 0)
                {
                    this.tabControl.SelectedTab = this.tabPage_NewActionConfig;
                    this.Command_SaveConfiguration.Enabled = true;
                }
                else
                {
                    this.tabControl.SelectedTab = this.tabPage_ExistingConfiguration;
                    this.Command_SaveConfiguration.Enabled = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        //************************************
        private void Command_SwitchToFileView_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.Visible = false;
            }
            catch (System.Exception)
            {
            }
        }


        //************************************
        private void lvwActiveConfigItems_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Deselecting the old row raises this event too. Acting only on IsSelected keeps it to
            // one reload per selection change.
            if (e.IsSelected)
                RefreshPropertyView_CurrentConfigurationTab(false);
        }


        //************************************
        private void BCommand_MoveItemUp_Click(object sender, EventArgs e)
        {
            // Moves the selected action up by swapping its ExecutionOrder with the row above, then
            // writing both values into subitem 1 and re-sorting. For example, the row at index 2
            // with order 5 and the row above with order 3 swap to 3 and 5, and the sort moves the
            // selected row to index 1.
            int _selectedIndex = 0;
            string m_ID = "";
            int _currentExecOrder = 0;

            ZPCustomActionInstance m_CustomActionInstance_current = null;
            ZPCustomActionInstance m_CustomActionInstance_previous = null;

            try
            {
                if (this.lvwActiveConfigItems.SelectedItems.Count == 0)
                    return;

                _selectedIndex = lvwActiveConfigItems.SelectedItems[0].Index;

                if (_selectedIndex == 0)
                    return;    // Already at top


                m_ID = this.lvwActiveConfigItems.SelectedItems[0].Tag.ToString();
                m_CustomActionInstance_current = FileStructure.CustomActionInstances.Item(m_ID);

                m_ID = this.lvwActiveConfigItems.Items[_selectedIndex - 1].Tag.ToString();
                m_CustomActionInstance_previous = FileStructure.CustomActionInstances.Item(m_ID);

                // If either instance cannot be found, neither order is changed.
                if (m_CustomActionInstance_previous == null || m_CustomActionInstance_current == null)
                    return;

                // Switch the Execution Orders			
                _currentExecOrder = m_CustomActionInstance_current.ExecutionOrder;
                m_CustomActionInstance_current.ExecutionOrder = m_CustomActionInstance_previous.ExecutionOrder;
                m_CustomActionInstance_previous.ExecutionOrder = _currentExecOrder;

                this.lvwActiveConfigItems.Items[_selectedIndex].SubItems[1].Text = m_CustomActionInstance_current.ExecutionOrder.ToString();
                this.lvwActiveConfigItems.Items[_selectedIndex - 1].SubItems[1].Text = m_CustomActionInstance_previous.ExecutionOrder.ToString();

                SortActiveConfigurationList(1, SortOrder.Ascending);
            }
            catch (System.Exception _e)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveItemUp", _e);
            }
            finally
            {
                m_CustomActionInstance_current = null;
                m_CustomActionInstance_previous = null;
            }
        }


        //************************************
        private void BCommand_MoveItemDown_Click(object sender, EventArgs e)
        {
            int _selectedIndex = 0;
            string m_ID = "";
            int _currentExecOrder = 0;

            ZPCustomActionInstance m_CustomActionInstance_current = null;
            ZPCustomActionInstance m_CustomActionInstance_next = null;

            try
            {
                if (this.lvwActiveConfigItems.SelectedItems.Count == 0)
                    return;

                _selectedIndex = this.lvwActiveConfigItems.SelectedItems[0].Index;

                // The last row has index Count - 1, so there is no next row to swap with.
                if (_selectedIndex + 1 == lvwActiveConfigItems.Items.Count)
                    return;  // Already at end

                m_ID = this.lvwActiveConfigItems.SelectedItems[0].Tag.ToString();
                m_CustomActionInstance_current = FileStructure.CustomActionInstances.Item(m_ID);

                m_ID = this.lvwActiveConfigItems.Items[_selectedIndex + 1].Tag.ToString();
                m_CustomActionInstance_next = FileStructure.CustomActionInstances.Item(m_ID);

                if (m_CustomActionInstance_next == null || m_CustomActionInstance_current == null)
                    return;

                // Switch the Execution Orders			
                _currentExecOrder = m_CustomActionInstance_current.ExecutionOrder;
                m_CustomActionInstance_current.ExecutionOrder = m_CustomActionInstance_next.ExecutionOrder;
                m_CustomActionInstance_next.ExecutionOrder = _currentExecOrder;

                this.lvwActiveConfigItems.Items[_selectedIndex].SubItems[1].Text = m_CustomActionInstance_current.ExecutionOrder.ToString();
                this.lvwActiveConfigItems.Items[_selectedIndex + 1].SubItems[1].Text = m_CustomActionInstance_next.ExecutionOrder.ToString();

                SortActiveConfigurationList(1, SortOrder.Ascending);
            }
            catch (System.Exception _e)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_MoveItemDown", _e);
            }
            finally
            {
                m_CustomActionInstance_current = null;
                m_CustomActionInstance_next = null;
            }
        }

        //************************************
        private void SortActiveConfigurationList(int _sortColumn, SortOrder _sortOrder)
        {
            try
            {
                // Created once; after that only the column and order are updated.
                if (m_ListViewColumnSorter == null)
                    m_ListViewColumnSorter = new ListViewColumnSorter(true);

                m_ListViewColumnSorter.SortColumn = _sortColumn;
                m_ListViewColumnSorter.Order = _sortOrder;

                lvwActiveConfigItems.ListViewItemSorter = m_ListViewColumnSorter;
                lvwActiveConfigItems.Sort();
            }
            catch (System.Exception)
            {
            }
        }


        //************************************
        private void BCommand_RemoveExistingAction_Click(object sender, EventArgs e)
        {
            int _selectedIndex = 0;
            string m_ID = "";

            try
            {
                if (this.lvwActiveConfigItems.SelectedItems.Count == 0)
                    return;

                _selectedIndex = lvwActiveConfigItems.SelectedItems[0].Index;

                m_ID = ZHelperRoutines.NullObjToString(this.lvwActiveConfigItems.SelectedItems[0].Tag);

                // An empty tag skips the confirmation and the removal, but the details pane is
                // still cleared below.
                if (m_ID.Trim().Length > 0)
                {
                    DialogResult _result = MessageBox.Show("Remove Action item '" + lvwActiveConfigItems.SelectedItems[0].Text + "'?",
                       "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (_result != DialogResult.Yes)
                        return;

                    // The row is removed only when the collection reports that it removed the
                    // instance, so the list and the structure stay in step.
                    if (FileStructure.CustomActionInstances.Remove(m_ID))
                        lvwActiveConfigItems.Items.RemoveAt(_selectedIndex);
                }

                PropGrid_CurrentConfig.SelectedObject = null;
                lvwActiveConfigFiles.Items.Clear();

                // Selects the row that moved into the removed row's place, or the new last row.
                // For example, with 3 rows and index 2 removed, Count is 2, so index 1 is
                // selected. Each selection reloads the details through ItemSelectionChanged.
                if (_selectedIndex < lvwActiveConfigItems.Items.Count)
                    lvwActiveConfigItems.Items[_selectedIndex].Selected = true;
                else if (lvwActiveConfigItems.Items.Count > 0)
                    lvwActiveConfigItems.Items[lvwActiveConfigItems.Items.Count - 1].Selected = true;
            }
            catch (System.Exception _e)
            {
                ZHelperRoutines.LogError(this.Name + ".BCommand_RemoveExistingAction", _e);
            }
        }


        //************************************
        private void lvwActiveConfigItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListViewItem _item = null;
            ZPCustomActionInstance m_CustomActionInstance = null;
            string m_ID = "";
            string m_ConfirmMessage = "";

            try
            {
                // Check changes made while the list is rebuilt are ignored.
                if (ZHelperRoutines.NullObjToString(lvwActiveConfigItems.Tag) == Text_Initializing)
                    return;


                _item = this.lvwActiveConfigItems.Items[e.Index];

                m_ID = ZHelperRoutines.NullObjToString(_item.Tag);

                if (m_ID.Trim().Length == 0)
                    return;

                m_CustomActionInstance = FileStructure.CustomActionInstances.Item(m_ID);

                // Only unchecking an included action asks for confirmation. Answering No puts
                // CurrentValue back into NewValue, so the box and the instance stay unchanged.
                // Checking needs no prompt.
                if (e.NewValue == CheckState.Unchecked && !m_CustomActionInstance.ExcludeExecution)
                {
                    m_ConfirmMessage = "Exclude Action item '" + _item.Text + "' during solution deployment?";

                    if (MessageBox.Show(m_ConfirmMessage, "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.NewValue = e.CurrentValue;
                        return;
                    }
                }

                // Sets the exclusion flag to match the new check state, and the row colour
                // follows: red when excluded, black when included.
                m_CustomActionInstance.ExcludeExecution = (e.NewValue == CheckState.Unchecked);

                if (e.NewValue == CheckState.Checked)
                    _item.ForeColor = System.Drawing.Color.Black;
                else
                    _item.ForeColor = System.Drawing.Color.Red;
            }
            catch (System.Exception _e)
            {
                ZHelperRoutines.LogException(_e);
            }
            finally
            {
                _item = null;
                m_CustomActionInstance = null;
            }
        }


        //************************************
        private void PropGrid_CurrentConfig_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                // Only property rows are handled; category and other grid items are ignored.
                if (e.ChangedItem.GridItemType != GridItemType.Property)
                    return;

                // Labels are compared in lower case. A changed ActionName is copied to the
                // matching row's text in the action list.
                if (e.ChangedItem.Label.ToLower() == "actionname")
                    CurrentConfig_ActionList_RefreshActionName((ZPCustomActionInstance)this.PropGrid_CurrentConfig.SelectedObject);
                else if (e.ChangedItem.Label.ToLower() == "whentotrigger")
                {
                    // WhenToTrigger accepts these five values only. Any other value is reported
                    // and reset on the instance to e.OldValue.
                    if (e.ChangedItem.Value.ToString() != "After Server Tasks Execution"
                    && e.ChangedItem.Value.ToString() != "On Solution Build"
                    && e.ChangedItem.Value.ToString() != "Before Server Tasks Execution"
                    && e.ChangedItem.Value.ToString() != "Before Build Files Deployed"
                    && e.ChangedItem.Value.ToString() != "After Build Files Deployed")
                    {
                        MessageBox.Show("Property value cannot be changed to '" + e.ChangedItem.Value.ToString() + "'. If you want to disable this Action then Uncheck this item in the Action list.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ZPCustomActionInstance m_CustomAction = (ZPCustomActionInstance)this.PropGrid_CurrentConfig.SelectedObject;
                        m_CustomAction.WhenToTrigger = e.OldValue.ToString();
                    }
                }

            }
            catch (System.Exception)
            {
            }
        }


        //************************************
        private void CurrentConfig_ActionList_RefreshActionName(ZPCustomActionInstance _actionInstance)
        {
            try
            {
                foreach (ListViewItem m_item in lvwActiveConfigItems.Items)
                {
                    // Rows are matched by the InstanceID in their tag, so renaming never depends
                    // on the row position.
                    if (ZHelperRoutines.NullObjToString(m_item.Tag) == _actionInstance.InstanceID)
                        m_item.Text = _actionInstance.ActionName;
                }
            }
            catch (System.Exception)
            {
            }
        }


        //************************************
        private void BCommand_HideUControl_Click(object sender, EventArgs e)
        {
            // These wrappers pass null sender and arguments, which the link handlers never read.
            Command_HideUControl_LinkClicked(null, null);
        }
        private void BCommand_SaveConfiguration_Click(object sender, EventArgs e)
        {
            Command_SaveConfiguration_LinkClicked(null, null);
        }
        private void BCommand_SwitchToFileView_Click(object sender, EventArgs e)
        {
            Command_SwitchToFileView_LinkClicked(null, null);
        }

        //************************************
        private void splitContainer_Main_Resize(object sender, EventArgs e)
        {
            try
            {
                lvwActiveConfigItems.Left = 1;
                // Keeps the list 22 px shorter than the split container, leaving room for the
                // label docked above it. For example, a height of 448 gives 426.
                lvwActiveConfigItems.Height = this.splitContainer_Main.Height - 22;
            }
            catch (System.Exception)
            {
            }
        }

        //************************************
        private void ConfigCustomAction_Resize(object sender, EventArgs e)
        {
            // Below 515 px wide, the controls keep their current positions.
            if (this.Width < 515)
                return;

            // Right-aligns both switch links 4 px from the tab page edge, with the save link 4 px
            // to their left. The help button's right edge lines up with the link's right edge. The
            // combo box, label and lightbulb button then chain leftwards with 2, 1 and 1 px gaps.
            // For example, a width of 620 and a link width of 96 put the links at 520 and the save
            // link at 379.
            Command_SwitchToFileView.Left = this.tabPage_NewActionConfig.Width - Command_SwitchToFileView.Width - 4;
            Command_SwitchToFileView_NewActionTab.Left = Command_SwitchToFileView.Left;

            Command_SaveConfiguration.Left = Command_SwitchToFileView_NewActionTab.Left - Command_SaveConfiguration.Width - 4;

            BCommand_DisplayHelpText.Left = Command_SwitchToFileView_NewActionTab.Left + Command_SwitchToFileView_NewActionTab.Width - BCommand_DisplayHelpText.Width;
            cboActionTemplate.Left = BCommand_DisplayHelpText.Left - 2 - cboActionTemplate.Width;
            lblSelectActionTemplate.Left = cboActionTemplate.Left - 1 - lblSelectActionTemplate.Width;
            BCommand_TemplatePathToolTip.Left = lblSelectActionTemplate.Left - 1 - this.BCommand_TemplatePathToolTip.Width;

            // Stretches the new-action grid to 1 px narrower than its tab page.
            this.PropGrid_ActionProperties.Width = this.tabPage_NewActionConfig.Width - 1;
        }

        private void lblSelectActionTemplate_Click(object sender, EventArgs e)
        {

        }
    }
}
