#pragma warning disable 1591

namespace Meltator {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the custom action templates.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Schema_CustomActions")]
    public partial class Schema_CustomActions : global::System.Data.DataSet {
        
        private ActionDefinitionDataTable tableActionDefinition;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Schema_CustomActions() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ActionDefinitionDataTable ActionDefinition {
            get {
                return this.tableActionDefinition;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "Schema_CustomActions";
            this.Locale = global::System.Globalization.CultureInfo.InvariantCulture;
            this.tableActionDefinition = new ActionDefinitionDataTable();
            base.Tables.Add(this.tableActionDefinition);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ActionDefinitionDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnActionID;
            
            private global::System.Data.DataColumn columnActionName;
            
            private global::System.Data.DataColumn columnAllowApplicationOnServer;
            
            private global::System.Data.DataColumn columnAllowApplicationOnFile;
            
            private global::System.Data.DataColumn columnAllowApplicationOnFolder;
            
            private global::System.Data.DataColumn columnCommandLineUtilFullPath;
            
            private global::System.Data.DataColumn columnCommandLineFormat;
            
            private global::System.Data.DataColumn columnDisplayOrder;
            
            private global::System.Data.DataColumn columnHelpText;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ActionDefinitionDataTable() {
                this.TableName = "ActionDefinition";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ActionDefinitionDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnActionID = new global::System.Data.DataColumn("ActionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionID);
                this.columnActionName = new global::System.Data.DataColumn("ActionName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionName);
                this.columnAllowApplicationOnServer = new global::System.Data.DataColumn("AllowApplicationOnServer", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowApplicationOnServer);
                this.columnAllowApplicationOnFile = new global::System.Data.DataColumn("AllowApplicationOnFile", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowApplicationOnFile);
                this.columnAllowApplicationOnFolder = new global::System.Data.DataColumn("AllowApplicationOnFolder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowApplicationOnFolder);
                this.columnCommandLineUtilFullPath = new global::System.Data.DataColumn("CommandLineUtilFullPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommandLineUtilFullPath);
                this.columnCommandLineFormat = new global::System.Data.DataColumn("CommandLineFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommandLineFormat);
                this.columnDisplayOrder = new global::System.Data.DataColumn("DisplayOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayOrder);
                this.columnHelpText = new global::System.Data.DataColumn("HelpText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHelpText);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ActionDefinitionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ActionDefinitionRow);
            }
            
            internal global::System.Data.DataColumn ActionIDColumn { get { return this.columnActionID; } }
            
            internal global::System.Data.DataColumn ActionNameColumn { get { return this.columnActionName; } }
            
            internal global::System.Data.DataColumn AllowApplicationOnServerColumn { get { return this.columnAllowApplicationOnServer; } }
            
            internal global::System.Data.DataColumn AllowApplicationOnFileColumn { get { return this.columnAllowApplicationOnFile; } }
            
            internal global::System.Data.DataColumn AllowApplicationOnFolderColumn { get { return this.columnAllowApplicationOnFolder; } }
            
            internal global::System.Data.DataColumn CommandLineUtilFullPathColumn { get { return this.columnCommandLineUtilFullPath; } }
            
            internal global::System.Data.DataColumn CommandLineFormatColumn { get { return this.columnCommandLineFormat; } }
            
            internal global::System.Data.DataColumn DisplayOrderColumn { get { return this.columnDisplayOrder; } }
            
            internal global::System.Data.DataColumn HelpTextColumn { get { return this.columnHelpText; } }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ActionDefinitionRow : global::System.Data.DataRow {
            
            private ActionDefinitionDataTable tableActionDefinition;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ActionDefinitionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableActionDefinition = ((ActionDefinitionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActionID {
                get {
                    try {
                        return ((string)(this[this.tableActionDefinition.ActionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActionID\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActionName {
                get {
                    try {
                        return ((string)(this[this.tableActionDefinition.ActionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActionName\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowApplicationOnServer {
                get {
                    try {
                        return ((bool)(this[this.tableActionDefinition.AllowApplicationOnServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowApplicationOnServer\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowApplicationOnFile {
                get {
                    try {
                        return ((bool)(this[this.tableActionDefinition.AllowApplicationOnFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowApplicationOnFile\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowApplicationOnFolder {
                get {
                    try {
                        return ((bool)(this[this.tableActionDefinition.AllowApplicationOnFolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowApplicationOnFolder\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommandLineUtilFullPath {
                get {
                    try {
                        return ((string)(this[this.tableActionDefinition.CommandLineUtilFullPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CommandLineUtilFullPath\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommandLineFormat {
                get {
                    try {
                        return ((string)(this[this.tableActionDefinition.CommandLineFormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CommandLineFormat\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DisplayOrder {
                get {
                    try {
                        return ((int)(this[this.tableActionDefinition.DisplayOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DisplayOrder\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HelpText {
                get {
                    try {
                        return ((string)(this[this.tableActionDefinition.HelpTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HelpText\' in table \'ActionDefinition\' is DBNull.", e);
                    }
                }
            }
        }
    }
}
