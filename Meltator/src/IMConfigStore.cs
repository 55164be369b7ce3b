/*
 * Loads a solution XML file into the typed SolutionData dataset, builds in-memory web, app and DB
 * server collections from it, and writes it back to disk. LoadSolution reads the XML, requires the
 * first NFData row to report a compiled solution, and points the three server collections at the
 * Server table. It then runs the Refresh methods, which hang tasks, config-file tasks, folders
 * with their files, custom actions, checklist items and machine bindings on the objects they
 * belong to, matched by ServerID. SaveSolutionToDisk goes the other way: it clears the detail
 * tables, refills them from the collections, stamps the NFData row and writes the XML. Both
 * directions read and replace the same dataset held in _SolutionData.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Collections;
using System.ComponentModel; 
using System.Configuration;

using NetHelper;

namespace Meltator {
    /// <summary>
    /// Holds one loaded solution: the dataset, the collections built from it, and the name, version
    /// and paths read or set during load and save.
    /// </summary>
    public class IMConfigStore {
        #region "private vars"
        /// <summary>
        /// The collection fields back the public properties of the same names; _NFData stays null
        /// until LoadSolution has read an NFData row.
        /// </summary>
        [Browsable(false)]
        private SolutionData _SolutionData = null;
        [Browsable(false)]
        private WebServers _WebServers = null;
        [Browsable(false)]
        private AppServers _AppServers = null;
        [Browsable(false)]
        private DBServers _DBServers = null;
        [Browsable(false)]
        private ReleaseChecklistItems _ReleaseChecklistItems = null;
        [Browsable(false)]
        private TMachineBindingItems _TMachineBindingItems = null;
        [Browsable(false)]
        private NFData_Config _NFData = null;

        /// <summary>
        /// The string fields start as empty strings, not null, so their getters return "" before
        /// any solution has been loaded.
        /// </summary>
        [Category("All")]
        [Description("Solution Name")]
        private string _SolutionName = "";
        [Category("All")]
        [Description("Solution Version")]
        private string _SolutionVersion = "";
        [Category("All")]
        [Description("Full Path of Solution File Location as loaded from")]
        private string _SolutionSourceFilePath = "";
        [Category("All")]
        [Description("Full Path of Solution File Directory as loaded from")]
        private string _SolutionSourceDirPath = "";
        [Category("All")]
        [Description("Setting File Full Path")]
        private string _SettingFilePath = "";
        #endregion

        #region "constructors"

        /// <summary>
        /// Creates empty collections through the property setters; NFData stays null, so a caller
        /// must load a solution before using NFData.
        /// </summary>
        public IMConfigStore() {
            this._SolutionData = new SolutionData();
            this.WebServers = new WebServers();
            this.AppServers = new AppServers();
            this.DBServers = new DBServers();
            this.ReleaseChecklistItems = new ReleaseChecklistItems();
            this.TMachineBindingItems = new TMachineBindingItems();
        }
        /// <summary>
        /// Does the same set-up as the parameterless constructor, then loads the file;
        /// LoadSolution's bool result is not kept, so success has to be judged from the instance's
        /// state afterwards.
        /// </summary>
        public IMConfigStore(string _solutionFileFullPath) {
            this._SolutionData = new SolutionData();
            this.WebServers = new WebServers();
            this.AppServers = new AppServers();
            this.DBServers = new DBServers();
            this.ReleaseChecklistItems = new ReleaseChecklistItems();
            this.TMachineBindingItems = new TMachineBindingItems();
            this.LoadSolution(_solutionFileFullPath);
        }


        #endregion "constructors"        

        #region "non browsable areas"        
        public string SolutionName {
            get { return _SolutionName; }
            set {
                // Blank or whitespace-only values are ignored, so assigning "   " keeps the
                // previous name; a non-blank value is stored as given, untrimmed.
                if (value.Trim().Length > 0) {
                    _SolutionName = value;
                }
            }
        }
        public string SolutionVersion {
            get { return _SolutionVersion; }
            set { _SolutionVersion = value; }
        }
        public string SolutionSourceFilePath {
            get { return _SolutionSourceFilePath; }
            set { _SolutionSourceFilePath = value; }
        }
        public string SolutionSourceDirPath {
            get { return _SolutionSourceDirPath; }
            set { _SolutionSourceDirPath = value; }
        }
        public string SettingFilePath {
            get { return _SettingFilePath; }
            set { _SettingFilePath = value; }
        }
        #endregion

        #region "browsable areas"
        public SolutionData Data {
            get { return _SolutionData; }
            set { _SolutionData = value; }
        }
        public WebServers WebServers {
            get { return _WebServers; }
            set { _WebServers = value; }
        }
        public AppServers AppServers {
            get { return _AppServers; }
            set { _AppServers = value; }
        }
        public DBServers DBServers {
            get { return _DBServers; }
            set { _DBServers = value; }
        }
        public ReleaseChecklistItems ReleaseChecklistItems {
            get { return _ReleaseChecklistItems; }
            set { _ReleaseChecklistItems = value; }
        }
        public TMachineBindingItems TMachineBindingItems {
            get { return _TMachineBindingItems; }
            set { _TMachineBindingItems = value; }
        }
        public NFData_Config NFData {
            get { return _NFData; }
            set { _NFData = value; }
        }
        /// <summary>
        /// Builds a new list on every read, so changes to it never reach the server collections;
        /// each entry pairs a collection key with that server's ServerName.
        /// </summary>
        [Browsable(false)]
        public ArrayList ServersList{
            get {
                ArrayList myList = new ArrayList();
                ZPItemWithKeyValue myItem;
                Server_Abstract _server;

                // Web servers are listed first, then app servers, then DB servers; each innerList
                // entry must be castable to Server_Abstract or the getter throws.
                foreach (string key in this.WebServers.innerList.Keys) {
                    _server = (Server_Abstract)this.WebServers.innerList[key];
                    myItem = new ZPItemWithKeyValue(key, _server.ServerName); 
                    myList.Add(myItem);
                }

                foreach (string key in this.AppServers.innerList.Keys) {
                    _server = (Server_Abstract)this.AppServers.innerList[key];
                    myItem = new ZPItemWithKeyValue(key, _server.ServerName);
                    myList.Add(myItem);
                }

                foreach (string key in this.DBServers.innerList.Keys) {
                    _server = (Server_Abstract)this.DBServers.innerList[key];
                    myItem = new ZPItemWithKeyValue(key, _server.ServerName);
                    myList.Add(myItem);
                }
                return myList;
            }
        }

        #endregion “browsable areas”
        #region <<public global methods>>

        #region "loading methods"

        /// <summary>
        /// Returns true only when the file reads, its first NFData row reports a compiled solution,
        /// and every Refresh step completes; any exception is logged and yields false.
        /// </summary>
        [Description("Load solution file create new instance of SolutionData")]
        public bool LoadSolution(string _solutionFileFullPath) {
            try {
                // The dataset is replaced before reading, so the previously loaded data is lost
                // even if ReadXml then fails.
                this._SolutionData = new SolutionData();
                SolutionData.SolutionInfoRow _solutionInfoRow = null;
                SolutionData.NFDataRow _nfRow = null;
                this._SolutionData.ReadXml(_solutionFileFullPath);
                this.SolutionSourceFilePath = _solutionFileFullPath;
                // The directory is taken from the file path; for example, C:\sol\app.xml gives
                // C:\sol.
                this.SolutionSourceDirPath = new FileInfo(_solutionFileFullPath).Directory.FullName;

                // Only the first NFData row is used; an empty NFData table makes Rows[0] throw,
                // which the catch below turns into false.
                _nfRow = (SolutionData.NFDataRow)this.Data.NFData.Rows[0];
                this._NFData = new NFData_Config(_nfRow);
                _nfRow = null;

                // On an uncompiled solution the user sees a modal message and the method returns
                // false before the server collections are bound, so no servers, tasks or files are
                // loaded.
                if (!this._NFData.IsSolutionCompiled) {
                    MessageBox.Show("Solution file is not valid.\nPlease ensure no error reported while solution file compiled with Solution Designer.",
                        "Compilation error...",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation
                        );
                    return false;
                }

                // The name comes through the SolutionName setter, so a blank name in the file
                // leaves the current name unchanged.
                _solutionInfoRow = (SolutionData.SolutionInfoRow)this._SolutionData.SolutionInfo.Rows[0];
                this.SolutionName = _solutionInfoRow.SolutionName;
                this.SolutionVersion = _solutionInfoRow.BaseVersion;
                // All three collections are given the same Server table; the Refresh calls below
                // find servers by ServerID through these collections, so these assignments must
                // come first.
                this.WebServers.DataSource = this._SolutionData.Server;
                this.AppServers.DataSource = this._SolutionData.Server;
                this.DBServers.DataSource = this._SolutionData.Server;
                // ReleaseChecklistItems and TMachineBindingItems are not recreated in this method,
                // so their Refresh steps add to whatever those collections already hold.
                this.RefreshServerTasks();
                this.RefreshConfigFilesTasks();
                this.RefreshFileStructure();
                this.RefreshReleaseChecklist();
                this.RefreshTMachineBinding();
                return true;
            }
            catch (Exception _ex) {
                ZHelperRoutines.LogException(_ex);
                return false;
            }
        }
        
        /// <summary>
        /// Sends each ServerTask row to the server of its type with a matching ServerID; rows whose
        /// server is not found, or whose type is none of the three, are dropped without notice.
        /// </summary>
        private void RefreshServerTasks() {
            WebServer _webServer = null;
            AppServer _appServer = null;
            DBServer _dbServer = null;

            foreach (SolutionData.ServerTaskRow _row in this._SolutionData.ServerTask.Rows) {
                // The stored number is cast straight to ServerType, so the column must hold the
                // enum's numeric values.
                switch (((ServerType)_row.ServerType)) {
                    case ServerType.WebServer:
                        _webServer = this.WebServers.Item(_row.ServerID);
                        if (_webServer != null) {
                            _webServer.Tasks.Add(_row);
                        }
                        break;
                    case ServerType.AppServer:
                        _appServer = this.AppServers.Item(_row.ServerID);
                        if (_appServer != null) {
                            _appServer.Tasks.Add(_row);
                        }
                        break;
                    case ServerType.DBServer:
                        _dbServer = this.DBServers.Item(_row.ServerID);
                        if (_dbServer != null) {
                            _dbServer.Tasks.Add(_row);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Only web and app servers take config-file tasks; a row with DB type matches no case and
        /// is skipped.
        /// </summary>
        private void RefreshConfigFilesTasks() {
            WebServer _webServer = null;
            AppServer _appServer = null;
            foreach (SolutionData.ConfigFilesTaskRow _row in this._SolutionData.ConfigFilesTask.Rows) {
                switch (((ServerType)_row.ServerType)) {
                    case ServerType.WebServer:
                        _webServer = this.WebServers.Item(_row.ServerID);
                        if (_webServer != null) {
                            _webServer.ConfigSettings.Add(_row);
                        }
                        break;
                    case ServerType.AppServer:
                        _appServer = this.AppServers.Item(_row.ServerID);
                        if (_appServer != null) {
                            _appServer.ConfigSettings.Add(_row);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Folders are attached first, each with its files already filled in, then custom actions
        /// with the file IDs they are linked to; every row is matched to a server by its type and
        /// ServerID.
        /// </summary>
        private void RefreshFileStructure() {
            Server_Abstract _server = null;
            ZPFolder _folder = null;
            ZPCustomActionInstance _action = null;
            foreach (SolutionData.FolderRow _row in this._SolutionData.Folder.Rows) {
                // Resetting here stops a row whose type matches no case from reusing the server
                // found for the previous row.
                _server = null;
                switch (((ServerType)_row.ServerType)) {
                    case ServerType.WebServer:
                        _server = this.WebServers.Item(_row.ServerID);
                        break;
                    case ServerType.AppServer:
                        _server = this.AppServers.Item(_row.ServerID);
                        break;
                    case ServerType.DBServer:
                        _server = this.DBServers.Item(_row.ServerID);
                        break;
                }
                if (_server != null) {
                    _folder = new ZPFolder(_row.FolderID, _row.FolderName);
                    _folder.Path = _row.FolderPath;
                    _folder.IsFixedNameFolder = _row.FixedNameFolder;
                    _folder.IsSystemFolder = _row.SystemFolder;
                    _folder.ParentId = _row.ParentFolderId;
                    _folder.ServerId = _row.ServerID;
                    // Files are filled in before the folder is added, so the server never holds a
                    // folder without its file list.
                    this.PopulateFileList(_folder);
                    _server.FileStructure.Folders.Add(_folder);
                }
            }
            // Custom actions are read in a second pass, after all folders, and each one is routed
            // to its server the same way as the folders above.
            foreach (SolutionData.CustomActionInstanceRow _row in this._SolutionData.CustomActionInstance.Rows) {
                _server = null;
                switch (((ServerType)_row.ServerType)) {
                    case ServerType.WebServer:
                        _server = this.WebServers.Item(_row.ServerID);
                        break;
                    case ServerType.AppServer:
                        _server = this.AppServers.Item(_row.ServerID);
                        break;
                    case ServerType.DBServer:
                        _server = this.DBServers.Item(_row.ServerID);
                        break;
                }
                if (_server != null) {                    
                    _action = new ZPCustomActionInstance();
                    _action.ActionName = _row.ActionName;
                    _action.ActionTemplateID = _row.ActionID;
                    _action.ApplyActionOn = _row.ApplyActionOn;
                    _action.CommandLineFormat = _row.CommandLineFormat;
                    _action.CommandLineUtilFullPath = _row.CommandLineUtilFullPath;
                    _action.ExcludeExecution = _row.ExcludeExecution;
                    _action.ExecutionOrder = _row.ExecutionOrder;
                    _action.InstanceID = _row.InstanceID;
                    _action.PostExecution_WaitTime = _row.PostExecution_WaitTime;
                    _action.PreExecution_WaitTime = _row.PreExecution_WaitTime;
                    _action.WhenToTrigger = _row.WhenToTrigger;
                    
                    // Every mapping row is scanned for each action, keeping only those for the
                    // same server and action instance with a non-empty FileID; a mapping (server
                    // S1, instance A7, file F3) links F3 only to action A7 on S1.
                    foreach (SolutionData.CustomActionInstanceMappingRow _mapping in this._SolutionData.CustomActionInstanceMapping.Rows) {
                        if (_mapping.ServerID != _server.ServerID)
                            continue;
                        if (_mapping.ActionInstanceID != _action.InstanceID)
                            continue;
                        if (string.IsNullOrEmpty(_mapping.FileID))
                            continue;

                        _action.LinkedFilesID.Add(_mapping.FileID);
                    }

                    _server.FileStructure.CustomActionInstances.Add(_action);
                    _action = null;
                }
            }
        }
        /// <summary>
        /// Adds to the folder every File row whose FolderID and ServerId both match it, so folders
        /// with the same ID on two servers keep their own files; the whole File table is scanned
        /// once per folder.
        /// </summary>
        private void PopulateFileList(ZPFolder _parentFolder) {
            ZPFile _file = null;
            foreach (SolutionData.FileRow _fileRow in this._SolutionData.File.Rows) {
                if (!_fileRow.FolderID.Equals(_parentFolder.ID))
                    continue;
                if (!_fileRow.ServerId.Equals(_parentFolder.ServerId))
                    continue;
                _file = new ZPFile(_fileRow.FileID, _fileRow.FileName);
                // The stored number is cast straight to FileDeploymentAction, so the column must
                // hold that enum's numeric values.
                _file.DeploymentInstruction = (FileDeploymentAction)_fileRow.FileDeploymentAction;
                _file.FolderID = _fileRow.FolderID;
                _file.FullPath = _fileRow.FullPath;
                _file.ModifiedOn = _fileRow.ModifiedOn;
                _file.Version = _fileRow.Version;
                _file.ServerId = _fileRow.ServerId;
                _parentFolder.Files.Add(_file);
            }
        }
        /// <summary>
        /// Copies every ReleaseChecklistItem row into the collection in table order.
        /// </summary>
        private void RefreshReleaseChecklist() {
            foreach (SolutionData.ReleaseChecklistItemRow _row in this._SolutionData.ReleaseChecklistItem.Rows) {
                this.ReleaseChecklistItems.Add(_row);
            }
        }
        /// <summary>
        /// Copies every TMachineBinding row into the collection in table order.
        /// </summary>
        private void RefreshTMachineBinding() {
            foreach (SolutionData.TMachineBindingRow _row in this._SolutionData.TMachineBinding.Rows) {
                this.TMachineBindingItems.Add(_row);
            }
        }
        #endregion "loading methods"

        #region "Validation methods"

        private ArrayList ValidatePackageForInstallation() {
            try {
                ArrayList iList = new ArrayList();
                
                return iList;
            }
            catch (Exception) {
                return null;
            }
        } 
        #endregion "Validation methods"     

        #region "Saving methods"

        /// <summary>
        /// Rebuilds the dataset from the in-memory collections before saving: it clears the detail
        /// tables, has SDesigner_ConfigStore refill them, stamps the first NFData row, then
        /// re-creates the machine-binding rows; any exception is logged and yields false.
        /// </summary>
        private bool UpdateIMSettingDataTables() {
            
            SDesigner_ConfigStore config = null;
            TMachineBindingItem _tmBindingItem = null;
            SolutionData.TMachineBindingRow _tmBindingRow = null;
            SolutionData.NFDataRow _nfRow = null;
            NetHelper.CompatibilityHelper _chelper = null;
            try {
                
                // first clear all data
                this.Data.Server.Clear();
                // The SolutionInfo and NFData tables are not cleared, so the NFData row read below
                // is still present.
                this.Data.Folder.Clear();
                this.Data.File.Clear();
                this.Data.CustomActionInstance.Clear();
                this.Data.CustomActionInstanceMapping.Clear();
                this.Data.ConfigFilesTask.Clear();
                this.Data.ServerTask.Clear();
                this.Data.ReleaseChecklistItem.Clear();
                this.Data.TMachineBinding.Clear();
                
                // add data now
                config = new SDesigner_ConfigStore();
                // Only the web, app, DB and checklist collections go to the helper; machine
                // bindings are written by the loop further down.
                config.WebServers = this.WebServers;
                config.AppServers = this.AppServers;
                config.DBServers = this.DBServers;
                config.ReleaseChecklistItems = this.ReleaseChecklistItems;
                // The dataset is passed by reference to be filled, and whatever the helper then
                // exposes as Data becomes this instance's dataset.
                config.UpdateSolutionDataTables(ref _SolutionData);
                this.Data = config.Data;
                
                //resolve NFData;
                _nfRow = (SolutionData.NFDataRow)this.Data.NFData.Rows[0];
                // Rows[0] throws on an empty NFData table rather than giving null; that exception
                // reaches the catch below and the method returns false.
                if (_nfRow != null) {
                    _chelper = new NetHelper.CompatibilityHelper();
                    string principalUser = "";
                    string principalDomain = "";
                    Exception encException = null;
                    // The user and domain names from Environment are stored in the form
                    // CompatibilityHelper.Enc returns, not as plain text.
                    principalUser = _chelper.Enc(Environment.UserName, out encException);
                    principalDomain = _chelper.Enc(Environment.UserDomainName, out encException);
                    _nfRow.CurrentPrincipleUser = principalUser;
                    _nfRow.CurrentPrincipleDomain = principalDomain;
                    // CompatibilityID holds the MD5 hash of the helper's ProductID as returned by
                    // GetHashMd5.
                    _nfRow.CompatibilityID = ZHelperRoutines.GetHashMd5(_chelper.ProductID);
                    // Marks the stamped row unchanged so these edits do not show as pending
                    // changes in the dataset.
                    _nfRow.AcceptChanges();
                }

                config = null;

                // One TMachineBinding row is created per collection key, copying the binding's
                // computer, domain, item and server IDs.
                foreach (string key in this.TMachineBindingItems.ItemKeys) {
                    _tmBindingItem = (TMachineBindingItem)this.TMachineBindingItems.innerList[key];
                    _tmBindingRow = this.Data.TMachineBinding.NewTMachineBindingRow();
                    this.Data.TMachineBinding.AddTMachineBindingRow(_tmBindingRow);
                    _tmBindingRow.ComputerFullPath = _tmBindingItem.ComputerFullPath;
                    _tmBindingRow.ComputerName = _tmBindingItem.ComputerName;
                    _tmBindingRow.DomainName = _tmBindingItem.DomainName;
                    _tmBindingRow.BindingId = _tmBindingItem.ItemId;
                    _tmBindingRow.ServerId = _tmBindingItem.ServerId;

                    _tmBindingRow = null;
                    _tmBindingItem = null;
                }
                return true;
            }
            catch (Exception _ex) {
                ZHelperRoutines.LogError(ToString() + ".UpdateIMSettingDataTables", _ex);
                return false;
            }
            finally {
                config = null;
                _tmBindingItem = null;
                _tmBindingRow = null;
                _nfRow = null;
                _chelper = null;
            }
        }
        /// <summary>
        /// Saves only after the dataset has been rebuilt from the collections; returns false if
        /// that rebuild or the XML write fails.
        /// </summary>
        public bool SaveSolutionToDisk(string _newFilePath) {
            try {
                if (!this.UpdateIMSettingDataTables()) {
                    return false;
                }

                // A path of one character or fewer keeps the current SolutionSourceFilePath; a
                // longer path replaces it, but SolutionSourceDirPath is not changed.
                if (ZHelperRoutines.NullObjToString(_newFilePath).Length > 1) {
                    this.SolutionSourceFilePath = ZHelperRoutines.NullObjToString(_newFilePath);
                }

                this.Data.WriteXml(this.SolutionSourceFilePath);
                return true;
            }
            catch (Exception _ex) {
                ZHelperRoutines.LogError(ToString() + ".SaveSolutionToDisk", _ex);
                return false;
            }
        }

        #endregion "Saving methods"

        #region "Helper Methods"
        /// <summary>
        /// Resolves a machine-binding item to its server by the item's ServerId, searching web
        /// servers first, then app servers, then DB servers; the first match wins. Returns null
        /// when the item or the server is not found, or when an exception occurs.
        /// </summary>
        public Server_Abstract FindServerByMachineBindingItemId(string _machineBindingItemId) {
            Server_Abstract _result = null;
            TMachineBindingItem _TMItem = null;
            try {
                string _serverId = "";
                _TMItem = this.TMachineBindingItems.Item(_machineBindingItemId);
                if (_TMItem == null) {
                    return null;
                }

                _serverId = _TMItem.ServerId;

                _result = this.WebServers.Item(_serverId);
                if (_result != null) {
                    return _result;
                }

                _result = this.AppServers.Item(_serverId);
                if (_result != null) {
                    return _result;
                }

                _result = this.DBServers.Item(_serverId);
                if (_result != null) {
                    return _result;
                }

                return null;
            }
            catch (Exception) {
                return null;
            }
            finally {
                _TMItem = null;
            }
        }


        /// <summary>
        /// Collects matching files from the web and app servers into the caller's list through ref;
        /// DB servers are not searched. Returns false as soon as one server's search fails, leaving
        /// the files gathered so far in the list.
        /// </summary>
        public bool FindFilesByDeploymentActionType(FileDeploymentAction _deploymentInstruction, bool _includeSystemFolders, ref ArrayList _fileList) {
            Server_Abstract _server = null;
            try {
                foreach (string _itemKey in this.WebServers.innerList.Keys) {
                    _server = (Server_Abstract)this.WebServers.innerList[_itemKey];
                    if (!_server.FileStructure.FindFilesByDeploymentActionType(_deploymentInstruction, _includeSystemFolders, ref _fileList))
                        return false;
                }

                foreach (string _itemKey in this.AppServers.innerList.Keys) {
                    _server = (Server_Abstract)this.AppServers.innerList[_itemKey];
                    if (!_server.FileStructure.FindFilesByDeploymentActionType(_deploymentInstruction, _includeSystemFolders, ref _fileList))
                        return false;
                }
                return true;
            }
            catch (Exception _ex) {
                ZHelperRoutines.LogException(_ex);
                return false;
            }
            finally {
                _server = null;
            }
        }

        

        #endregion "Helper Methods"

        #endregion  "<<public global methods>>"
    }
}
