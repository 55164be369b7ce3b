#pragma warning disable 1591

namespace Meltator {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the user's recent-item history.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("UserPrefrences")]
    public partial class UserPrefrences : global::System.Data.DataSet {
        
        private LastAccessedItemsDataTable tableLastAccessedItems;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UserPrefrences() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LastAccessedItemsDataTable LastAccessedItems {
            get {
                return this.tableLastAccessedItems;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "UserPrefrences";
            this.Locale = global::System.Globalization.CultureInfo.InvariantCulture;
            this.tableLastAccessedItems = new LastAccessedItemsDataTable();
            base.Tables.Add(this.tableLastAccessedItems);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LastAccessedItemsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnItemIndex;
            
            private global::System.Data.DataColumn columnItemType;
            
            private global::System.Data.DataColumn columnItemValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LastAccessedItemsDataTable() {
                this.TableName = "LastAccessedItems";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLastAccessedItemsRow(LastAccessedItemsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LastAccessedItemsRow NewLastAccessedItemsRow() {
                return ((LastAccessedItemsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LastAccessedItemsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItemIndex = new global::System.Data.DataColumn("ItemIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemIndex);
                this.columnItemType = new global::System.Data.DataColumn("ItemType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemType);
                this.columnItemValue = new global::System.Data.DataColumn("ItemValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemValue);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LastAccessedItemsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LastAccessedItemsRow);
            }
            
            internal global::System.Data.DataColumn ItemIndexColumn { get { return this.columnItemIndex; } }
            
            internal global::System.Data.DataColumn ItemTypeColumn { get { return this.columnItemType; } }
            
            internal global::System.Data.DataColumn ItemValueColumn { get { return this.columnItemValue; } }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LastAccessedItemsRow : global::System.Data.DataRow {
            
            private LastAccessedItemsDataTable tableLastAccessedItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LastAccessedItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLastAccessedItems = ((LastAccessedItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemIndex {
                get {
                    try {
                        return ((int)(this[this.tableLastAccessedItems.ItemIndexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemIndex\' in table \'LastAccessedItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLastAccessedItems.ItemIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemType {
                get {
                    try {
                        return ((string)(this[this.tableLastAccessedItems.ItemTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemType\' in table \'LastAccessedItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLastAccessedItems.ItemTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemValue {
                get {
                    try {
                        return ((string)(this[this.tableLastAccessedItems.ItemValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemValue\' in table \'LastAccessedItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLastAccessedItems.ItemValueColumn] = value;
                }
            }
        }
    }
}
