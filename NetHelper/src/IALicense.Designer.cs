#pragma warning disable 1591

namespace NetHelper {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the contents of the licence file.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("IALicense")]
    public partial class IALicense : global::System.Data.DataSet {
        
        private ContentsDataTable tableContents;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public IALicense() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ContentsDataTable Contents {
            get {
                return this.tableContents;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "IALicense";
            this.Locale = global::System.Globalization.CultureInfo.InvariantCulture;
            this.tableContents = new ContentsDataTable();
            base.Tables.Add(this.tableContents);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ContentsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnUser;
            
            private global::System.Data.DataColumn columnCompany;
            
            private global::System.Data.DataColumn columnProductId;
            
            private global::System.Data.DataColumn columnRegDate;
            
            private global::System.Data.DataColumn columnED;
            
            private global::System.Data.DataColumn columnLT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContentsDataTable() {
                this.TableName = "Contents";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContentsRow this[int index] {
                get {
                    return ((ContentsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContentsRow NewContentsRow() {
                return ((ContentsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ContentsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUser = new global::System.Data.DataColumn("User", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUser);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnProductId = new global::System.Data.DataColumn("ProductId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductId);
                this.columnRegDate = new global::System.Data.DataColumn("RegDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegDate);
                this.columnED = new global::System.Data.DataColumn("ED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnED);
                this.columnLT = new global::System.Data.DataColumn("LT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLT);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ContentsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ContentsRow);
            }
            
            internal global::System.Data.DataColumn UserColumn { get { return this.columnUser; } }
            
            internal global::System.Data.DataColumn CompanyColumn { get { return this.columnCompany; } }
            
            internal global::System.Data.DataColumn ProductIdColumn { get { return this.columnProductId; } }
            
            internal global::System.Data.DataColumn RegDateColumn { get { return this.columnRegDate; } }
            
            internal global::System.Data.DataColumn EDColumn { get { return this.columnED; } }
            
            internal global::System.Data.DataColumn LTColumn { get { return this.columnLT; } }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ContentsRow : global::System.Data.DataRow {
            
            private ContentsDataTable tableContents;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ContentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContents = ((ContentsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string User {
                get {
                    try {
                        return ((string)(this[this.tableContents.UserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'User\' in table \'Contents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContents.UserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Company {
                get {
                    try {
                        return ((string)(this[this.tableContents.CompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Company\' in table \'Contents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContents.CompanyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductId {
                get {
                    try {
                        return ((string)(this[this.tableContents.ProductIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductId\' in table \'Contents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContents.ProductIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RegDate {
                get {
                    try {
                        return ((string)(this[this.tableContents.RegDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RegDate\' in table \'Contents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContents.RegDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ED {
                get {
                    try {
                        return ((string)(this[this.tableContents.EDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ED\' in table \'Contents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContents.EDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LT {
                get {
                    try {
                        return ((string)(this[this.tableContents.LTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LT\' in table \'Contents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContents.LTColumn] = value;
                }
            }
        }
    }
}
