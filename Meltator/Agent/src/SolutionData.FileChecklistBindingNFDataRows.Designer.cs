namespace Meltator {
    using System;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SolutionData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConfigFilesTaskRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UpdatedXML
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableConfigFilesTask.UpdatedXMLColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'UpdatedXML\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableConfigFilesTask.UpdatedXMLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserInstructions {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.UserInstructionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserInstructions\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.UserInstructionsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExecutionBehavior {
                get {
                    if (this.IsExecutionBehaviorNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableConfigFilesTask.ExecutionBehaviorColumn]));
                    }
                }
                set {
                    this[this.tableConfigFilesTask.ExecutionBehaviorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskIDNull() {
                return this.IsNull(this.tableConfigFilesTask.TaskIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskIDNull() {
                this[this.tableConfigFilesTask.TaskIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerIDNull() {
                return this.IsNull(this.tableConfigFilesTask.ServerIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerIDNull() {
                this[this.tableConfigFilesTask.ServerIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskTypeNull() {
                return this.IsNull(this.tableConfigFilesTask.TaskTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskTypeNull() {
                this[this.tableConfigFilesTask.TaskTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerTypeNull() {
                return this.IsNull(this.tableConfigFilesTask.ServerTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerTypeNull() {
                this[this.tableConfigFilesTask.ServerTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExecutionOrderNull() {
                return this.IsNull(this.tableConfigFilesTask.ExecutionOrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExecutionOrderNull() {
                this[this.tableConfigFilesTask.ExecutionOrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileIDNull() {
                return this.IsNull(this.tableConfigFilesTask.FileIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileIDNull() {
                this[this.tableConfigFilesTask.FileIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAttributeNameNull() {
                return this.IsNull(this.tableConfigFilesTask.AttributeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAttributeNameNull() {
                this[this.tableConfigFilesTask.AttributeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAttributeValueNull() {
                return this.IsNull(this.tableConfigFilesTask.AttributeValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAttributeValueNull() {
                this[this.tableConfigFilesTask.AttributeValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsElementValueNull() {
                return this.IsNull(this.tableConfigFilesTask.ElementValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetElementValueNull() {
                this[this.tableConfigFilesTask.ElementValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChildNodeXMLNull() {
                return this.IsNull(this.tableConfigFilesTask.ChildNodeXMLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChildNodeXMLNull() {
                this[this.tableConfigFilesTask.ChildNodeXMLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTargetNodeXPathNull() {
                return this.IsNull(this.tableConfigFilesTask.TargetNodeXPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTargetNodeXPathNull() {
                this[this.tableConfigFilesTask.TargetNodeXPathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExcludeItemExecutionNull() {
                return this.IsNull(this.tableConfigFilesTask.ExcludeItemExecutionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExcludeItemExecutionNull() {
                this[this.tableConfigFilesTask.ExcludeItemExecutionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrependChildNull() {
                return this.IsNull(this.tableConfigFilesTask.PrependChildColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrependChildNull() {
                this[this.tableConfigFilesTask.PrependChildColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNewElementXMLNull() {
                return this.IsNull(this.tableConfigFilesTask.NewElementXMLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNewElementXMLNull() {
                this[this.tableConfigFilesTask.NewElementXMLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInsertBeforeTargetNull() {
                return this.IsNull(this.tableConfigFilesTask.InsertBeforeTargetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInsertBeforeTargetNull() {
                this[this.tableConfigFilesTask.InsertBeforeTargetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdatedXMLNull() {
                return this.IsNull(this.tableConfigFilesTask.UpdatedXMLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdatedXMLNull() {
                this[this.tableConfigFilesTask.UpdatedXMLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserInstructionsNull() {
                return this.IsNull(this.tableConfigFilesTask.UserInstructionsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserInstructionsNull() {
                this[this.tableConfigFilesTask.UserInstructionsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExecutionBehaviorNull() {
                return this.IsNull(this.tableConfigFilesTask.ExecutionBehaviorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExecutionBehaviorNull() {
                this[this.tableConfigFilesTask.ExecutionBehaviorColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FileRow : global::System.Data.DataRow {
            
            private FileDataTable tableFile;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFile = ((FileDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileID {
                get {
                    try {
                        return ((string)(this[this.tableFile.FileIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FileID\' in table \'File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFile.FileIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FolderID {
                get {
                    try {
                        return ((string)(this[this.tableFile.FolderIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FolderID\' in table \'File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFile.FolderIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    try {
                        return ((string)(this[this.tableFile.FileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FileName\' in table \'File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFile.FileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FullPath {
                get {
                    try {
                        return ((string)(this[this.tableFile.FullPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FullPath\' in table \'File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFile.FullPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifiedOn {
                get {
                    try {
                        return ((string)(this[this.tableFile.ModifiedOnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifiedOn\' in table \'File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFile.ModifiedOnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableFile.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Version\' in table \'File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFile.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FileDeploymentAction {
                get {
                    try {
                        return ((byte)(this[this.tableFile.FileDeploymentActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FileDeploymentAction\' in table \'File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFile.FileDeploymentActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerId {
                get {
                    if (this.IsServerIdNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableFile.ServerIdColumn]));
                    }
                }
                set {
                    this[this.tableFile.ServerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileIDNull() {
                return this.IsNull(this.tableFile.FileIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileIDNull() {
                this[this.tableFile.FileIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFolderIDNull() {
                return this.IsNull(this.tableFile.FolderIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFolderIDNull() {
                this[this.tableFile.FolderIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileNameNull() {
                return this.IsNull(this.tableFile.FileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileNameNull() {
                this[this.tableFile.FileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFullPathNull() {
                return this.IsNull(this.tableFile.FullPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFullPathNull() {
                this[this.tableFile.FullPathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifiedOnNull() {
                return this.IsNull(this.tableFile.ModifiedOnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifiedOnNull() {
                this[this.tableFile.ModifiedOnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableFile.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableFile.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileDeploymentActionNull() {
                return this.IsNull(this.tableFile.FileDeploymentActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileDeploymentActionNull() {
                this[this.tableFile.FileDeploymentActionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerIdNull() {
                return this.IsNull(this.tableFile.ServerIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerIdNull() {
                this[this.tableFile.ServerIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReleaseChecklistItemRow : global::System.Data.DataRow {
            private ReleaseChecklistItemDataTable tableReleaseChecklistItem;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReleaseChecklistItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReleaseChecklistItem = ((ReleaseChecklistItemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableReleaseChecklistItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemId\' in table \'ReleaseChecklistItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReleaseChecklistItem.ItemIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemDescription {
                get {
                    try {
                        return ((string)(this[this.tableReleaseChecklistItem.ItemDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemDescription\' in table \'ReleaseChecklistItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReleaseChecklistItem.ItemDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool VerifiyBeforeDeployment {
                get {
                    try {
                        return ((bool)(this[this.tableReleaseChecklistItem.VerifiyBeforeDeploymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerifiyBeforeDeployment\' in table \'ReleaseChecklistItem\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableReleaseChecklistItem.VerifiyBeforeDeploymentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DisplayOrder {
                get {
                    try {
                        return ((int)(this[this.tableReleaseChecklistItem.DisplayOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DisplayOrder\' in table \'ReleaseChecklistItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReleaseChecklistItem.DisplayOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TaskCompleted {
                get {
                    try {
                        return ((bool)(this[this.tableReleaseChecklistItem.TaskCompletedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskCompleted\' in table \'ReleaseChecklistItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReleaseChecklistItem.TaskCompletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemIdNull() {
                return this.IsNull(this.tableReleaseChecklistItem.ItemIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemIdNull() {
                this[this.tableReleaseChecklistItem.ItemIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemDescriptionNull() {
                return this.IsNull(this.tableReleaseChecklistItem.ItemDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemDescriptionNull() {
                this[this.tableReleaseChecklistItem.ItemDescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerifiyBeforeDeploymentNull() {
                return this.IsNull(this.tableReleaseChecklistItem.VerifiyBeforeDeploymentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerifiyBeforeDeploymentNull() {
                this[this.tableReleaseChecklistItem.VerifiyBeforeDeploymentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDisplayOrderNull() {
                return this.IsNull(this.tableReleaseChecklistItem.DisplayOrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDisplayOrderNull() {
                this[this.tableReleaseChecklistItem.DisplayOrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskCompletedNull() {
                return this.IsNull(this.tableReleaseChecklistItem.TaskCompletedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskCompletedNull() {
                this[this.tableReleaseChecklistItem.TaskCompletedColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TMachineBindingRow : global::System.Data.DataRow {
            private TMachineBindingDataTable tableTMachineBinding;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TMachineBindingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTMachineBinding = ((TMachineBindingDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BindingId {
                get {
                    try {
                        return ((string)(this[this.tableTMachineBinding.BindingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BindingId\' in table \'TMachineBinding\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTMachineBinding.BindingIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerId {
                get {
                    try {
                        return ((string)(this[this.tableTMachineBinding.ServerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerId\' in table \'TMachineBinding\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTMachineBinding.ServerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComputerName {
                get {
                    try {
                        return ((string)(this[this.tableTMachineBinding.ComputerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComputerName\' in table \'TMachineBinding\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTMachineBinding.ComputerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComputerFullPath {
                get {
                    try {
                        return ((string)(this[this.tableTMachineBinding.ComputerFullPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComputerFullPath\' in table \'TMachineBinding\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTMachineBinding.ComputerFullPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DomainName {
                get {
                    try {
                        return ((string)(this[this.tableTMachineBinding.DomainNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DomainName\' in table \'TMachineBinding\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTMachineBinding.DomainNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBindingIdNull() {
                return this.IsNull(this.tableTMachineBinding.BindingIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBindingIdNull() {
                this[this.tableTMachineBinding.BindingIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerIdNull() {
                return this.IsNull(this.tableTMachineBinding.ServerIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerIdNull() {
                this[this.tableTMachineBinding.ServerIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComputerNameNull() {
                return this.IsNull(this.tableTMachineBinding.ComputerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComputerNameNull() {
                this[this.tableTMachineBinding.ComputerNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComputerFullPathNull() {
                return this.IsNull(this.tableTMachineBinding.ComputerFullPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComputerFullPathNull() {
                this[this.tableTMachineBinding.ComputerFullPathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDomainNameNull() {
                return this.IsNull(this.tableTMachineBinding.DomainNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDomainNameNull() {
                this[this.tableTMachineBinding.DomainNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class NFDataRow : global::System.Data.DataRow {
            
            private NFDataDataTable tableNFData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NFDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableNFData = ((NFDataDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompiled {
                get {
                    try {
                        return ((bool)(this[this.tableNFData.IsCompiledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsCompiled\' in table \'NFData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNFData.IsCompiledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowEncryption {
                get {
                    try {
                        return ((bool)(this[this.tableNFData.AllowEncryptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowEncryption\' in table \'NFData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNFData.AllowEncryptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CurrentPrincipleDomain {
                get {
                    try {
                        return ((string)(this[this.tableNFData.CurrentPrincipleDomainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentPrincipleDomain\' in table \'NFData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNFData.CurrentPrincipleDomainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CurrentPrincipleUser {
                get {
                    try {
                        return ((string)(this[this.tableNFData.CurrentPrincipleUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentPrincipleUser\' in table \'NFData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNFData.CurrentPrincipleUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompatibilityID {
                get {
                    try {
                        return ((string)(this[this.tableNFData.CompatibilityIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompatibilityID\' in table \'NFData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNFData.CompatibilityIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsCompiledNull() {
                return this.IsNull(this.tableNFData.IsCompiledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsCompiledNull() {
                this[this.tableNFData.IsCompiledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowEncryptionNull() {
                return this.IsNull(this.tableNFData.AllowEncryptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowEncryptionNull() {
                this[this.tableNFData.AllowEncryptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentPrincipleDomainNull() {
                return this.IsNull(this.tableNFData.CurrentPrincipleDomainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentPrincipleDomainNull() {
                this[this.tableNFData.CurrentPrincipleDomainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentPrincipleUserNull() {
                return this.IsNull(this.tableNFData.CurrentPrincipleUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentPrincipleUserNull() {
                this[this.tableNFData.CurrentPrincipleUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompatibilityIDNull() {
                return this.IsNull(this.tableNFData.CompatibilityIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompatibilityIDNull() {
                this[this.tableNFData.CompatibilityIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CustomActionInstanceMappingRow : global::System.Data.DataRow {
            
            private CustomActionInstanceMappingDataTable tableCustomActionInstanceMapping;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CustomActionInstanceMappingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCustomActionInstanceMapping = ((CustomActionInstanceMappingDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActionInstanceID {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstanceMapping.ActionInstanceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActionInstanceID\' in table \'CustomActionInstanceMapping\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstanceMapping.ActionInstanceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerID {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstanceMapping.ServerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerID\' in table \'CustomActionInstanceMapping\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstanceMapping.ServerIDColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
