#pragma warning disable 1591

namespace Meltator {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SolutionData : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ServerRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RestartIISBefore {
                get {
                    try {
                        return ((bool)(this[this.tableServer.RestartIISBeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RestartIISBefore\' in table \'Server\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServer.RestartIISBeforeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RestartIISAfter {
                get {
                    try {
                        return ((bool)(this[this.tableServer.RestartIISAfterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RestartIISAfter\' in table \'Server\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServer.RestartIISAfterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserInstructions {
                get {
                    try {
                        return ((string)(this[this.tableServer.UserInstructionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserInstructions\' in table \'Server\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServer.UserInstructionsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ServerType {
                get {
                    try {
                        return ((byte)(this[this.tableServer.ServerTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerType\' in table \'Server\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServer.ServerTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SQLConnectionString {
                get {
                    try {
                        return ((string)(this[this.tableServer.SQLConnectionStringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SQLConnectionString\' in table \'Server\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServer.SQLConnectionStringColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerIDNull() {
                return this.IsNull(this.tableServer.ServerIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerIDNull() {
                this[this.tableServer.ServerIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerNameNull() {
                return this.IsNull(this.tableServer.ServerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerNameNull() {
                this[this.tableServer.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRestartIISBeforeNull() {
                return this.IsNull(this.tableServer.RestartIISBeforeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRestartIISBeforeNull() {
                this[this.tableServer.RestartIISBeforeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRestartIISAfterNull() {
                return this.IsNull(this.tableServer.RestartIISAfterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRestartIISAfterNull() {
                this[this.tableServer.RestartIISAfterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserInstructionsNull() {
                return this.IsNull(this.tableServer.UserInstructionsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserInstructionsNull() {
                this[this.tableServer.UserInstructionsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerTypeNull() {
                return this.IsNull(this.tableServer.ServerTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerTypeNull() {
                this[this.tableServer.ServerTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSQLConnectionStringNull() {
                return this.IsNull(this.tableServer.SQLConnectionStringColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSQLConnectionStringNull() {
                this[this.tableServer.SQLConnectionStringColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FolderRow : global::System.Data.DataRow {
            
            private FolderDataTable tableFolder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FolderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFolder = ((FolderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FolderID {
                get {
                    try {
                        return ((string)(this[this.tableFolder.FolderIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FolderID\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.FolderIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerID {
                get {
                    try {
                        return ((string)(this[this.tableFolder.ServerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerID\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.ServerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ServerType {
                get {
                    try {
                        return ((byte)(this[this.tableFolder.ServerTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerType\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.ServerTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FolderName {
                get {
                    try {
                        return ((string)(this[this.tableFolder.FolderNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FolderName\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.FolderNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FolderPath {
                get {
                    try {
                        return ((string)(this[this.tableFolder.FolderPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FolderPath\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.FolderPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FixedNameFolder {
                get {
                    try {
                        return ((bool)(this[this.tableFolder.FixedNameFolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FixedNameFolder\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.FixedNameFolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SystemFolder {
                get {
                    try {
                        return ((bool)(this[this.tableFolder.SystemFolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SystemFolder\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.SystemFolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ParentFolderId {
                get {
                    try {
                        return ((string)(this[this.tableFolder.ParentFolderIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentFolderId\' in table \'Folder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolder.ParentFolderIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFolderIDNull() {
                return this.IsNull(this.tableFolder.FolderIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFolderIDNull() {
                this[this.tableFolder.FolderIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerIDNull() {
                return this.IsNull(this.tableFolder.ServerIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerIDNull() {
                this[this.tableFolder.ServerIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerTypeNull() {
                return this.IsNull(this.tableFolder.ServerTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerTypeNull() {
                this[this.tableFolder.ServerTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFolderNameNull() {
                return this.IsNull(this.tableFolder.FolderNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFolderNameNull() {
                this[this.tableFolder.FolderNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFolderPathNull() {
                return this.IsNull(this.tableFolder.FolderPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFolderPathNull() {
                this[this.tableFolder.FolderPathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFixedNameFolderNull() {
                return this.IsNull(this.tableFolder.FixedNameFolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFixedNameFolderNull() {
                this[this.tableFolder.FixedNameFolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSystemFolderNull() {
                return this.IsNull(this.tableFolder.SystemFolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSystemFolderNull() {
                this[this.tableFolder.SystemFolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentFolderIdNull() {
                return this.IsNull(this.tableFolder.ParentFolderIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentFolderIdNull() {
                this[this.tableFolder.ParentFolderIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ServerTaskRow : global::System.Data.DataRow {
            
            private ServerTaskDataTable tableServerTask;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerTaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableServerTask = ((ServerTaskDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaskID {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.TaskIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskID\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.TaskIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerID {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ServerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerID\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ServerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte TaskType {
                get {
                    try {
                        return ((byte)(this[this.tableServerTask.TaskTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskType\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.TaskTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExecutionOrder {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.ExecutionOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExecutionOrder\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ExecutionOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ServerType {
                get {
                    try {
                        return ((byte)(this[this.tableServerTask.ServerTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerType\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ServerTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IPAddress {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.IPAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IPAddress\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.IPAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TCPPort {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.TCPPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPPort\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.TCPPortColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ConnectionTimeout {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.ConnectionTimeoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConnectionTimeout\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ConnectionTimeoutColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HTTPKeepAlive {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.HTTPKeepAliveColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTTPKeepAlive\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.HTTPKeepAliveColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableLogging {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.EnableLoggingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableLogging\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.EnableLoggingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HomeDirLocalPath {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.HomeDirLocalPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HomeDirLocalPath\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.HomeDirLocalPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AppName {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.AppNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AppName\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.AppNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AppProtection {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.AppProtectionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AppProtection\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.AppProtectionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableSessionState {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.EnableSessionStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableSessionState\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.EnableSessionStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SessionTimeout {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.SessionTimeoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SessionTimeout\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.SessionTimeoutColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableBuffering {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.EnableBufferingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableBuffering\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.EnableBufferingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableParentPaths {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.EnableParentPathsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableParentPaths\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.EnableParentPathsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultASPLanguage {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.DefaultASPLanguageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultASPLanguage\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.DefaultASPLanguageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ASPScriptTimeout {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.ASPScriptTimeoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ASPScriptTimeout\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ASPScriptTimeoutColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableDefaultDocument {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.EnableDefaultDocumentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableDefaultDocument\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.EnableDefaultDocumentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultDocuments {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.DefaultDocumentsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultDocuments\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.DefaultDocumentsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ASPDotNetVersion {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ASPDotNetVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ASPDotNetVersion\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ASPDotNetVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VirtualDirAlias {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.VirtualDirAliasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VirtualDirAlias\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.VirtualDirAliasColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApplicationPool {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ApplicationPoolColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApplicationPool\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ApplicationPoolColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AppPoolName {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.AppPoolNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AppPoolName\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.AppPoolNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Identity {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.IdentityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Identity\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.IdentityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RecycleWorkerProcessByTime {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.RecycleWorkerProcessByTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecycleWorkerProcessByTime\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RecycleWorkerProcessByTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecycleWorkerProcessTime {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.RecycleWorkerProcessTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecycleWorkerProcessTime\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RecycleWorkerProcessTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RecycleWorkerProcessByRequest {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.RecycleWorkerProcessByRequestColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecycleWorkerProcessByRequest\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RecycleWorkerProcessByRequestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecycleWorkerProcessRequests {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.RecycleWorkerProcessRequestsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecycleWorkerProcessRequests\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RecycleWorkerProcessRequestsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShutDownWorkerProcessWhenIdle {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ShutDownWorkerProcessWhenIdleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShutDownWorkerProcessWhenIdle\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ShutDownWorkerProcessWhenIdleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkerProcessIdleTimeToShutDown {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.WorkerProcessIdleTimeToShutDownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WorkerProcessIdleTimeToShutDown\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.WorkerProcessIdleTimeToShutDownColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RequestQueueLimitEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.RequestQueueLimitEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestQueueLimitEnabled\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RequestQueueLimitEnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RequestQueueLimit {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.RequestQueueLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestQueueLimit\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RequestQueueLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxWorkerProcesses {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.MaxWorkerProcessesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxWorkerProcesses\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.MaxWorkerProcessesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TestID {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.TestIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestID\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.TestIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RestartIISBeforeTest {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.RestartIISBeforeTestColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RestartIISBeforeTest\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RestartIISBeforeTestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HaltFollowingTestOnFailure {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.HaltFollowingTestOnFailureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HaltFollowingTestOnFailure\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.HaltFollowingTestOnFailureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TestURLAddress {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.TestURLAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestURLAddress\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.TestURLAddressColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
