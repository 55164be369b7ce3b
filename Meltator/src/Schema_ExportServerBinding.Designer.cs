#pragma warning disable 1591

namespace Meltator {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the exported server to computer bindings.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Schema_ExportServerBinding")]
    public partial class Schema_ExportServerBinding : global::System.Data.DataSet {
        
        private ServerComputerMappingDataTable tableServerComputerMapping;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Schema_ExportServerBinding() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServerComputerMappingDataTable ServerComputerMapping {
            get {
                return this.tableServerComputerMapping;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "Schema_ExportServerBinding";
            this.Locale = global::System.Globalization.CultureInfo.InvariantCulture;
            this.tableServerComputerMapping = new ServerComputerMappingDataTable();
            base.Tables.Add(this.tableServerComputerMapping);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ServerComputerMappingDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnComputerName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerComputerMappingDataTable() {
                this.TableName = "ServerComputerMapping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerComputerMappingRow NewServerComputerMappingRow() {
                return ((ServerComputerMappingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ServerComputerMappingDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerName);
                this.columnComputerName = new global::System.Data.DataColumn("ComputerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComputerName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerComputerMappingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ServerComputerMappingRow);
            }
            
            internal global::System.Data.DataColumn ServerNameColumn { get { return this.columnServerName; } }
            
            internal global::System.Data.DataColumn ComputerNameColumn { get { return this.columnComputerName; } }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class. A missing value reads as null (nullValue "_null").
        ///</summary>
        public partial class ServerComputerMappingRow : global::System.Data.DataRow {
            
            private ServerComputerMappingDataTable tableServerComputerMapping;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerComputerMappingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableServerComputerMapping = ((ServerComputerMappingDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerName {
                get {
                    if (this.IsServerNameNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableServerComputerMapping.ServerNameColumn]));
                    }
                }
                set {
                    this[this.tableServerComputerMapping.ServerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComputerName {
                get {
                    if (this.IsComputerNameNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableServerComputerMapping.ComputerNameColumn]));
                    }
                }
                set {
                    this[this.tableServerComputerMapping.ComputerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerNameNull() {
                return this.IsNull(this.tableServerComputerMapping.ServerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComputerNameNull() {
                return this.IsNull(this.tableServerComputerMapping.ComputerNameColumn);
            }
        }
    }
}
