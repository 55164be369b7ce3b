/*
 * Runs a setup wizard for the SDesignerMain window by swapping controls in its two hosts.
 * Instruction panels with up to three tagged links go into HostControlSmaller, and input forms go
 * into HostControlBigger. ProcessOnUserRequest maps each ActionRequestType to a method that builds
 * those controls. Form submits and cancels call back into it, while link clicks are raised outward
 * through UserRequestForNextAction. A new solution moves from web servers through app servers, DB
 * servers, config files and the release checklist to the default view. Server forms edit entries
 * in the controller's ConfigStore, and the main window is resynced from that store after each
 * submit or cancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Meltator
{
    /// <summary>
    /// Keeps no record of the current wizard step. The only fields are the window reference, the
    /// dispose flag and two event delegates. Each screen is built fresh on every request, and the
    /// step travels in the ActionRequestType values passed through links and form events.
    /// </summary>
    class SDesigner_UIHelper 
    {
        /// <summary>
        /// Set by disposeMe on its first call and never cleared, so a second Dispose does nothing
        /// more.
        /// </summary>
        private bool lb_disposed = false;

        /// <summary>
        /// Supplies both host controls, Controller.ConfigStore and RefreshRecentFilesList. Most
        /// methods dereference it, so this helper must not be used after Dispose sets it to null.
        /// </summary>
        private SDesignerMain lo_SDesignerMain;
        
        /// <summary>
        /// Stores the given window as is. No check is made, so a null here only surfaces on the
        /// first UI call.
        /// </summary>
        public SDesigner_UIHelper(SDesignerMain _instance)
        {
            this.lo_SDesignerMain = _instance;
        }      

        /// <summary>
        /// Dispose attached objects
        /// </summary>
        public void Dispose()
        {
            // Drops the window reference through disposeMe, then tells the runtime it need not
            // finalize this object.
            disposeMe(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Buseness logic for dispose
        /// </summary>
        /// <param name="_disposing"></param>
        private void disposeMe(bool _disposing)
        {
            // Only the first call does any work; the flag below is set either way.
            if (!this.lb_disposed)
            {
                // Only the true path releases anything, and Dispose always passes true.
                if (_disposing)
                {
                    //no need to dispose apart from attached control as this was not created by us
                    this.lo_SDesignerMain = null;
                }
            }
            this.lb_disposed = true;
        }

        /// <summary>
        /// Processes user inout and for specified activities 
        /// takes further action
        /// </summary>
        /// <param name="_nextActionRequested"></param>
        /// <param name="_sender"></param>
        /// <param name="_Data"></param>
        public void ProcessOnUserRequest(ActionRequestType _nextActionRequested,
                                           object _sender,
                                                Hashtable _Data)
        {
            // Each case builds one wizard screen, and a value without a case leaves the display
            // unchanged. Cases whose names start with take pass an empty ID, so the target method
            // creates a new entry. The configure cases pass the existing entry's ID instead.
            switch (_nextActionRequested)
            {
                #region Default
                case ActionRequestType.startNewSolution:
                    {
                        ShowWelcomeWizardMessage();
                        break;
                    }
                // Clears both hosts before building its screen, whereas startNewSolution adds its
                // panel to whatever is already shown.
                case ActionRequestType.takeNewSolutionDetails:
                    {
                        GetSolutionBaseDetails();
                        break;
                    }
                case ActionRequestType.openSolution:
                    {
                        LoadSolution();
                        break;
                    }

                case ActionRequestType.addWebServer:
                    {
                        ShowAddWebServerWizardMessage();
                        break;
                    }
                case ActionRequestType.takeNewWebServerDetails:
                    {
                        // An empty ID makes ConfigureWebServer add a new web server to the store
                        // before the form is shown.
                        ConfigureWebServer("");
                        break;
                    }
                case ActionRequestType.configureWebServer:
                    {
                        // The entry ID must be stored under the key "data". A null table skips the
                        // step, and the current screen stays as it is.
                        if (_Data != null)
                        {
                            ConfigureWebServer(_Data["data"].ToString());
                        }
                        break;
                    }
                #endregion Default
                case ActionRequestType.deleteWebServer:
                    {
                        break;
                    }
                case ActionRequestType.addAppServer:
                    {
                        ShowAddAppServerWizardMessage();
                        break;
                    }
                case ActionRequestType.takeNewAppServerDetails:
                    {
                        ConfigureAppServer("");
                        break;
                    }
                case ActionRequestType.configureAppServer:
                    {
                        // Same key rule as the web server case; a null table leaves the screen
                        // unchanged.
                        if (_Data != null)
                        {
                            ConfigureAppServer(_Data["data"].ToString());
                        }
                        break;
                    }
                case ActionRequestType.deleteAppServer:
                    {
                        break;
                    }
                case ActionRequestType.addDBServer:
                    {
                        ShowAddDBServerWizardMessage();
                        break;
                    }
                case ActionRequestType.takeNewDBServerDetails:
                    {
                        ConfigureDBServer("");
                        break;
                    }
                case ActionRequestType.configureDBServer:
                    {
                        if (_Data != null)
                        {
                            ConfigureDBServer(_Data["data"].ToString());
                        }
                        break;
                    }
                case ActionRequestType.deleteDBServer:
                    {
                        break;
                    }
                case ActionRequestType.initiateSettingConfigFilesData:
                    {
                        ShowAddConfigSettingsWizardMessage();
                        break;
                    }
                case ActionRequestType.takeConfigFilesNewData:
                    {
                        // True puts the config form in takeConfigFilesNewData mode. On submit,
                        // that mode continues the wizard to the release checklist prompt.
                        SetConfigFilesData(true);
                        break;
                    }
                case ActionRequestType.updateConfigFilesData:
                    {
                        // False uses updateConfigFilesData mode. A submit reporting that mode has
                        // no branch of its own in OnFormSubmitEvent and ends at the default view.
                        SetConfigFilesData(false);
                        break;
                    }
                case ActionRequestType.initiateReleaseCheckListConfiguration:
                    {
                        ShowAddReleaseChecklistWizardMessage();
                        break;
                    }
                case ActionRequestType.configureReleaseCheckList:
                    {
                        ConfigureReleaseChecklist();
                        break;
                    }
                case ActionRequestType.navigateToDefaultView:
                    {
                        // Passing true resyncs the main window from the store after the default
                        // screen is placed.
                        SetDefaultView(true);
                        break;
                    }             
            }
        }

        /// <summary>
        /// Get UI elements in synch with current solution data in memory
        /// </summary>
        /// <param name="_configStore"></param>
        public void SyncUIwithSolutionData(SDesigner_ConfigStore _configStore)
        {           
            // Forwards to the main window, which owns the controls that show solution data; this
            // helper only decides when to call it.
            lo_SDesignerMain.SyncUIwithSolutionData(_configStore);
        }

        /// <summary>
        /// show default informational screen
        /// </summary>
        /// <param name="_SyncUIwithSolutionData"></param>
        public void SetDefaultView(bool _SyncUIwithSolutionData)
        {
            // Both hosts are cleared but only the bigger one gets new content, so the smaller host
            // stays empty on the default view.
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            /// display default help tooltips
            DefaultViewInstructions ldt_tempCtrlLarger = new DefaultViewInstructions();
            // The control is added with its default settings; nothing from the store is passed to
            // it.
            lo_SDesignerMain.HostControlBigger.Controls.Add(ldt_tempCtrlLarger);

            //sync UI and Objects if Data in memory is updated
            if (_SyncUIwithSolutionData)
            {
                SyncUIwithSolutionData(lo_SDesignerMain.Controller.ConfigStore);
            }
        }
       
        /// <summary>
        /// Load a new or exisiting solution manifest
        /// </summary>
        /// <returns></returns>
        private bool LoadSolution()
        {
            // Returns true only when a path was chosen and the open request was raised.
            // ProcessOnUserRequest ignores the result.
            string ls_solutionFilePath = "";
            try
            {
                ls_solutionFilePath = ZHelperRoutines.AskUserForFilePath("Solution files (*.xml)|*.xml|All files (*.*)|*.*");

                // An empty path means the user chose nothing, so no state changes and false is
                // returned.
                if (ls_solutionFilePath.Length > 0)
                {
                    // The path is passed under key "1", not the "data" key used for server IDs, so
                    // subscribers must read it from there.
                    Hashtable lo_ActionData = new Hashtable(1);
                    lo_ActionData.Add("1", ls_solutionFilePath);

                    // The path is recorded as recently accessed before the open request, so the
                    // RefreshRecentFilesList call below can already show it.
                    UserPrefrencesHelper.AddLastAccessedItem(LastAccessItemTypes.SolutionFile,
                                                             ls_solutionFilePath);

                    /// remove Wizard panels from display
                    UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                    UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

                    // The actual loading is left to the UserRequestForNextAction subscriber. The
                    // same event carries openSolution with null data when the welcome panel's link
                    // is clicked. A subscriber can tell the two apart only by the data table.
                    this.lo_userRequestForNextAction.Invoke(ActionRequestType.openSolution, null, lo_ActionData);
                    lo_SDesignerMain.RefreshRecentFilesList();
                    return true;
                }
                return false;
            }

            catch (Exception loEx)
            {
                // Any failure, including one thrown inside the subscriber, is logged and reported
                // as false instead of reaching the caller.
                ZHelperRoutines.LogError("SDesigner_UIHelper.LoadSolution()", loEx);
                return false;
            }
        }

        /// <summary>
        /// shows introductional wizard message
        /// </summary>
        private void ShowWelcomeWizardMessage()
        {
            // Adds the welcome panel without clearing either host first, so anything already
            // placed there stays. Only the middle and right links are tagged and wired. They lead
            // to opening a solution or to entering new solution details.
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 1),
                                        "",
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 3),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 2));
            tempCtrlSmaller.MiddleLink.Tag = ActionRequestType.openSolution;
            tempCtrlSmaller.RightLink.Tag = ActionRequestType.takeNewSolutionDetails;
            tempCtrlSmaller.MiddleLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.RightLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);
        }

        /// <summary>
        /// Asks user for basic solution details
        /// </summary>
        private void GetSolutionBaseDetails()
        {
            // Clears both hosts, then shows an instruction panel with no link captions alongside
            // the new-solution input form.
            UnloadControlsFromHost(this.lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(this.lo_SDesignerMain.HostControlBigger);

            /// create new ctrl
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 11),
                                                        "",
                                                        "",
                                                        "");
            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);

            /// create new ctrl
            NewSolutionInputs tempCtrlBigger = new NewSolutionInputs();
            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlBigger.Controls.Add(tempCtrlBigger);
            // Only submit is wired for this form. OnFormSubmitEvent's takeNewSolutionDetails
            // branch clears the hosts and raises OnActionCompletedByUser, the only place that
            // event fires.
            tempCtrlBigger.OnFormSubmitEvent += new ActionRequest(OnFormSubmitEvent);
        }

        /// <summary>
        /// clears existing UI display controls
        /// </summary>
        /// <param name="_HostControl"></param>
        private void UnloadControlsFromHost(Control _HostControl)
        {
            // Removes from the front until the collection is empty, so it works for any count,
            // including zero. RemoveAt detaches each control without disposing it.
            while (_HostControl.Controls.Count > 0)
            {
                _HostControl.Controls.RemoveAt(0);
            }
        }

        /// <summary>
        /// show web server entry control
        /// </summary>
        /// <param name="_webServerID"></param>
        private void ConfigureWebServer(string _webServerID)
        {
            // Same layout as the other Configure methods: both hosts are cleared, an instruction
            // panel goes in the smaller host and the entry form in the bigger one.
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            /// create new ctrl
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 16),
                                        "",
                                        "",
                                        "");

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);

            /// create new ctrl
            ConfigWebServer tempCtrlBigger = new ConfigWebServer();

            // An empty or all-space ID means a new server. It is added to the store at once,
            // before the user fills anything in, and named from the count after adding. With two
            // web servers already stored, Add makes the count 3 and the name "Web Server 3". A
            // null ID would throw on Trim, so callers pass "" instead.
            if (_webServerID.Trim().Length == 0)
            {
                tempCtrlBigger.WebServerConfiguration = lo_SDesignerMain.Controller.ConfigStore.WebServers.Add();
                tempCtrlBigger.WebServerConfiguration.ServerName = "Web Server " + lo_SDesignerMain.Controller.ConfigStore.WebServers.Count.ToString();
                tempCtrlBigger.CurrentActionMode = ActionRequestType.takeNewWebServerDetails;
            }
            else
            {
                // Otherwise the form works on the stored entry found by ID. A submit in
                // configureWebServer mode ends at the default view instead of continuing the
                // wizard.
                tempCtrlBigger.WebServerConfiguration = lo_SDesignerMain.Controller.ConfigStore.WebServers.Item(_webServerID);
                tempCtrlBigger.CurrentActionMode = ActionRequestType.configureWebServer;
            }

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlBigger.Controls.Add(tempCtrlBigger);
            // Handlers are attached after the control is in its host. Both route back into this
            // class, which picks the next screen from the action the form reports.
            tempCtrlBigger.OnFormSubmitEvent += new ActionRequest(OnFormSubmitEvent);
            tempCtrlBigger.OnFormCancelEvent += new ActionRequest(OnFormCancelEvent);
        }

        /// <summary>
        /// show app server entry control
        /// </summary>
        /// <param name="_appServerID"></param>
        private void ConfigureAppServer(string _appServerID)
        {
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            /// create new ctrl
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 19),
                                        "",
                                        "",
                                        "");

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);

            /// create new ctrl
            ConfigAppServer tempCtrlBigger = new ConfigAppServer();
            // Same rule as ConfigureWebServer: a blank ID adds a provisional app server named "App
            // Server " plus the count after adding, so the first one becomes "App Server 1".
            if (_appServerID.Trim().Length == 0)
            {
                tempCtrlBigger.AppServerConfiguration = lo_SDesignerMain.Controller.ConfigStore.AppServers.Add();
                tempCtrlBigger.AppServerConfiguration.ServerName = "App Server " + lo_SDesignerMain.Controller.ConfigStore.AppServers.Count.ToString();
                tempCtrlBigger.CurrentActionMode = ActionRequestType.takeNewAppServerDetails;
            }
            else
            {
                tempCtrlBigger.AppServerConfiguration = lo_SDesignerMain.Controller.ConfigStore.AppServers.Item(_appServerID);
                tempCtrlBigger.CurrentActionMode = ActionRequestType.configureAppServer;
            }

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlBigger.Controls.Add(tempCtrlBigger);
            tempCtrlBigger.OnFormSubmitEvent += new ActionRequest(OnFormSubmitEvent);
            tempCtrlBigger.OnFormCancelEvent += new ActionRequest(OnFormCancelEvent);
        }

        /// <summary>
        /// show db server entry control
        /// </summary>
        /// <param name="_dbServerID"></param>
        private void ConfigureDBServer(string _dbServerID)
        {
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            /// create new ctrl
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 22),
                                        "",
                                        "",
                                        "");

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);

            /// create new ctrl
            ConfigDBServer tempCtrlBigger = new ConfigDBServer();
            // A blank ID adds a DB server named from the count after adding; an existing ID loads
            // that entry from the store.
            if (_dbServerID.Trim().Length == 0)
            {
                tempCtrlBigger.DBServerConfiguration = lo_SDesignerMain.Controller.ConfigStore.DBServers.Add();
                tempCtrlBigger.DBServerConfiguration.ServerName = "DB Server " + lo_SDesignerMain.Controller.ConfigStore.DBServers.Count.ToString();
                tempCtrlBigger.CurrentActionMode = ActionRequestType.takeNewDBServerDetails;
            }
            else
            {
                tempCtrlBigger.DBServerConfiguration = lo_SDesignerMain.Controller.ConfigStore.DBServers.Item(_dbServerID);
                tempCtrlBigger.CurrentActionMode = ActionRequestType.configureDBServer;
            }

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlBigger.Controls.Add(tempCtrlBigger);
            tempCtrlBigger.OnFormSubmitEvent += new ActionRequest(OnFormSubmitEvent);
            tempCtrlBigger.OnFormCancelEvent += new ActionRequest(OnFormCancelEvent);
        }

        /// <summary>
        /// show config file settings control
        /// </summary>
        /// <param name="_newSettings"></param>
        private void SetConfigFilesData(bool _newSettings)
        {
            // The settings form below takes the store's app and web server collections. This is
            // why ShowAddConfigSettingsWizardMessage disables its link when both are empty.
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            /// create new ctrl
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 25),
                                        "",
                                        "",
                                        "");

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);

            /// create new ctrl
            SetConfigFilesSettings tempCtrlBigger = new SetConfigFilesSettings(lo_SDesignerMain.Controller.ConfigStore.AppServers,
                                                                                    lo_SDesignerMain.Controller.ConfigStore.WebServers);

            // Unlike the server forms, nothing is added to the store here; the mode only decides
            // where a submit leads.
            if (_newSettings)
            {
                tempCtrlBigger.CurrentActionMode = ActionRequestType.takeConfigFilesNewData;
            }
            else
            {
                tempCtrlBigger.CurrentActionMode = ActionRequestType.updateConfigFilesData;
            }
            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlBigger.Controls.Add(tempCtrlBigger);
            tempCtrlBigger.OnFormSubmitEvent += new ActionRequest(OnFormSubmitEvent);
            tempCtrlBigger.OnFormCancelEvent += new ActionRequest(OnFormCancelEvent);
        }

        /// <summary>
        /// show release checklist entricontrol
        /// </summary>
        private void ConfigureReleaseChecklist()
        {
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            /// create new ctrl
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 28),
                                        "",
                                        "",
                                        "");

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);

            /// create new ctrl
            ConfigReleaseChecklist tempCtrlBigger = new ConfigReleaseChecklist(lo_SDesignerMain.Controller.ConfigStore.ReleaseChecklistItems);
            // The form is given the store's ReleaseChecklistItems collection, and its mode is
            // always configureReleaseCheckList.
            tempCtrlBigger.CurrentActionMode = ActionRequestType.configureReleaseCheckList;

            /// add ctrl to Controlhost
            lo_SDesignerMain.HostControlBigger.Controls.Add(tempCtrlBigger);

            // Only a submit handler is attached, so this form has no cancel path.
            // configureReleaseCheckList has no branch of its own in OnFormSubmitEvent, so a submit
            // lands in the final branch and shows the default view.
            tempCtrlBigger.OnFormSubmitEvent += new ActionRequest(OnFormSubmitEvent);
        }

        /// <summary>
        /// show wizard message asking to add web server
        /// </summary>
        private void ShowAddWebServerWizardMessage()
        {
            // Like the welcome panel, this one is added without clearing the hosts;
            // OnFormCancelEvent clears them before asking for it. The middle link skips ahead to
            // the app server prompt, and the right link opens a new web server form.
            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 14),
                                        "",
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 24),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 15));
            tempCtrlSmaller.MiddleLink.Tag = ActionRequestType.addAppServer;
            tempCtrlSmaller.RightLink.Tag = ActionRequestType.takeNewWebServerDetails;
            tempCtrlSmaller.MiddleLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.RightLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);
        }

        /// <summary>
        /// show wizard message asking to add app server
        /// </summary>
        private void ShowAddAppServerWizardMessage()
        {
            // Each step's prompt offers three choices: left skips to the next step's prompt,
            // middle adds another entry of the previous kind, right adds one of this kind. Here
            // those are the DB server prompt, a new web server and a new app server.
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 17),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 24),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 15),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 18));
            tempCtrlSmaller.LeftLink.Tag = ActionRequestType.addDBServer;
            tempCtrlSmaller.MiddleLink.Tag = ActionRequestType.takeNewWebServerDetails;
            tempCtrlSmaller.RightLink.Tag = ActionRequestType.takeNewAppServerDetails;
            tempCtrlSmaller.LeftLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.MiddleLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.RightLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);
        }

        /// <summary>
        /// show wizard message asking to configure db server
        /// </summary>
        private void ShowAddDBServerWizardMessage()
        {
            // Same pattern one step later: left goes on to the config settings prompt, middle adds
            // another app server, right adds a new DB server.
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 20),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 24),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 18),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 21));
            tempCtrlSmaller.LeftLink.Tag = ActionRequestType.initiateSettingConfigFilesData;
            tempCtrlSmaller.MiddleLink.Tag = ActionRequestType.takeNewAppServerDetails;
            tempCtrlSmaller.RightLink.Tag = ActionRequestType.takeNewDBServerDetails;
            tempCtrlSmaller.LeftLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.MiddleLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.RightLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);
        }

        /// <summary>
        /// show wizard message asking to setup configuration settings
        /// </summary>
        private void ShowAddConfigSettingsWizardMessage()
        {
            // Left moves on to the release checklist prompt, middle adds another DB server, right
            // starts new config file settings.
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 23),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 24),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 21),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 24));
            tempCtrlSmaller.LeftLink.Tag = ActionRequestType.initiateReleaseCheckListConfiguration;
            tempCtrlSmaller.MiddleLink.Tag = ActionRequestType.takeNewDBServerDetails;
            tempCtrlSmaller.RightLink.Tag = ActionRequestType.takeConfigFilesNewData;
            tempCtrlSmaller.LeftLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.MiddleLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.RightLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            // The config settings form is built from the web and app server collections, so its
            // link is disabled when both are empty. One server of either kind is enough to enable
            // it.
            if (lo_SDesignerMain.Controller.ConfigStore.WebServers.Count == 0
                && lo_SDesignerMain.Controller.ConfigStore.AppServers.Count == 0)
            {
                tempCtrlSmaller.RightLink.Enabled = false;
            }
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);
        }

        /// <summary>
        /// show wizard message asking to configure release check list
        /// </summary>
        private void ShowAddReleaseChecklistWizardMessage()
        {
            // This is the last wizard prompt: middle finishes at the default view, and right opens
            // the checklist form. The left link gets an empty tag and no handler, so it triggers
            // nothing from here.
            UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
            UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);

            InstructionsPanel tempCtrlSmaller = new InstructionsPanel();
            tempCtrlSmaller.SetDefaults(ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 26),
                                        "",
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 26),
                                        ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.SDesigner_WorkFlow_Wizard, 27));
            tempCtrlSmaller.LeftLink.Tag = "";
            tempCtrlSmaller.MiddleLink.Tag = ActionRequestType.navigateToDefaultView;
            tempCtrlSmaller.RightLink.Tag = ActionRequestType.configureReleaseCheckList;
            tempCtrlSmaller.MiddleLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            tempCtrlSmaller.RightLink_Click += new ActionRequest(InstructionPanel_LinkClick);
            lo_SDesignerMain.HostControlSmaller.Controls.Add(tempCtrlSmaller);
        }

        #region events

        /// <summary>
        /// Backing delegate for UserRequestForNextAction, raised by LoadSolution and by each
        /// instruction-panel link click.
        /// </summary>
        private event ActionRequest lo_userRequestForNextAction;
        /// <summary>
        /// tells external program when to take new action relative to current state
        /// </summary>
        public event ActionRequest UserRequestForNextAction
        {
            add
            {
                lo_userRequestForNextAction += value;
            }
            remove
            {
                lo_userRequestForNextAction -= value;
            }
        }

        /// <summary>
        /// triggered when user clicks a instrutions panel links
        /// </summary>
        /// <param name="_action"></param>
        /// <param name="_sender"></param>
        /// <param name="_data"></param>
        private void InstructionPanel_LinkClick(ActionRequestType _action, object _sender, Hashtable _data)
        {
            // Sender and data are replaced by null, so subscribers receive only the action tied to
            // the link. Link clicks are not acted on here; the subscriber decides what happens
            // next.
            this.lo_userRequestForNextAction.Invoke(_action, null, null);
        }

        /// <summary>
        /// Backing delegate for OnActionCompletedByUser, raised only when a new-solution details
        /// form is submitted.
        /// </summary>
        private event ActionRequest lo_actionCompletedByUser;
        /// <summary>
        /// tells external program to when user has completed primary task and 
        /// issue given commands only then
        /// </summary>
        public event ActionRequest OnActionCompletedByUser
        {
            add
            {
                lo_actionCompletedByUser += value;
            }
            remove
            {
                lo_actionCompletedByUser -= value;
            }
        }

        /// <summary>
        /// triggered when form's submit event occurs
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_action"></param>
        /// <param name="_data"></param>
        private void OnFormSubmitEvent(ActionRequestType _action, object _sender, Hashtable _data)
        {
            // The main window is resynced first on every submit, so it reflects what the form
            // changed before the next screen is built.
            SyncUIwithSolutionData(this.lo_SDesignerMain.Controller.ConfigStore);

            /// handle all subsequent actions based on last completed action
            if (_action == ActionRequestType.takeNewSolutionDetails)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                // Passes on the form's own sender and data unchanged, so the subscriber receives
                // the new solution details as the form reported them.
                this.lo_actionCompletedByUser.Invoke(_action, _sender, _data);
            }
            else if (_action == ActionRequestType.takeNewWebServerDetails)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                ProcessOnUserRequest(ActionRequestType.addAppServer, null, null);
            }
            else if (_action == ActionRequestType.takeNewAppServerDetails)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                ProcessOnUserRequest(ActionRequestType.addDBServer, null, null);
            }
            else if (_action == ActionRequestType.takeNewDBServerDetails)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                ProcessOnUserRequest(ActionRequestType.initiateSettingConfigFilesData, null, null);
            }
            else if (_action == ActionRequestType.initiateSettingConfigFilesData)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                ProcessOnUserRequest(ActionRequestType.takeConfigFilesNewData, null, null);
            }
            else if (_action == ActionRequestType.takeConfigFilesNewData)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                ProcessOnUserRequest(ActionRequestType.initiateReleaseCheckListConfiguration, null, null);
            }
            else
            {
                // The default view path resyncs once more through SetDefaultView(true), after the
                // resync at the top.
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                ProcessOnUserRequest(ActionRequestType.navigateToDefaultView, null, null);
            }
        }

        /// <summary>
        /// triggered when form's cancel event occurs
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_currentAction"></param>
        /// <param name="_data"></param>
        private void OnFormCancelEvent(ActionRequestType _currentAction, object _sender, Hashtable _data)
        {
            // Cancelling a new server form removes the provisional entry that ConfigureWebServer,
            // ConfigureAppServer or ConfigureDBServer added, using the ID under "data". It then
            // returns to the prompt for that same kind, so the user can retry or skip. With no
            // data table, the entry stays in the store.
            if (_currentAction == ActionRequestType.takeNewWebServerDetails)
            {
                // Clearing here matters because the addWebServer prompt adds its panel without
                // clearing the hosts itself.
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                if(_data != null)
                {
                    lo_SDesignerMain.Controller.ConfigStore.WebServers.Remove(_data["data"].ToString());
                }
                SyncUIwithSolutionData(lo_SDesignerMain.Controller.ConfigStore);
                ProcessOnUserRequest(ActionRequestType.addWebServer, null, null);
            }
            else if (_currentAction == ActionRequestType.takeNewAppServerDetails)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                if(_data != null)
                {
                    lo_SDesignerMain.Controller.ConfigStore.AppServers.Remove(_data["data"].ToString());
                }
                SyncUIwithSolutionData(lo_SDesignerMain.Controller.ConfigStore);
                ProcessOnUserRequest(ActionRequestType.addAppServer, null, null);
            }
            else if (_currentAction == ActionRequestType.takeNewDBServerDetails)
            {
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                if(_data != null)
                {
                    lo_SDesignerMain.Controller.ConfigStore.DBServers.Remove(_data["data"].ToString());
                }
                SyncUIwithSolutionData(lo_SDesignerMain.Controller.ConfigStore);
                ProcessOnUserRequest(ActionRequestType.addDBServer, null, null);
            }
            else if (_currentAction == ActionRequestType.takeConfigFilesNewData)
            {
                // Opening the config form adds nothing to the store, so there is nothing to
                // remove; the user goes back to the config settings prompt.
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                SyncUIwithSolutionData(lo_SDesignerMain.Controller.ConfigStore);
                ProcessOnUserRequest(ActionRequestType.initiateSettingConfigFilesData, null, null);
            }
            else
            {
                // Cancelling an edit of an existing entry, or any other form, removes nothing and
                // returns to the default view.
                UnloadControlsFromHost(lo_SDesignerMain.HostControlSmaller);
                UnloadControlsFromHost(lo_SDesignerMain.HostControlBigger);
                SyncUIwithSolutionData(lo_SDesignerMain.Controller.ConfigStore);
                ProcessOnUserRequest(ActionRequestType.navigateToDefaultView, null, null);
            }
        }
        #endregion
    }
}
