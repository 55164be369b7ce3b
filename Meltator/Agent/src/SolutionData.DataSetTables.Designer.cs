#pragma warning disable 1591

namespace Meltator {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SolutionData : global::System.Data.DataSet {
        
        private SolutionInfoDataTable tableSolutionInfo;
        
        private ServerDataTable tableServer;
        
        private FolderDataTable tableFolder;
        
        private ServerTaskDataTable tableServerTask;
        
        private ConfigFilesTaskDataTable tableConfigFilesTask;
        
        private FileDataTable tableFile;
        
        private ReleaseChecklistItemDataTable tableReleaseChecklistItem;
        
        private TMachineBindingDataTable tableTMachineBinding;
        
        private NFDataDataTable tableNFData;
        
        private CustomActionInstanceMappingDataTable tableCustomActionInstanceMapping;
        
        private CustomActionInstanceDataTable tableCustomActionInstance;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SolutionData() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected SolutionData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["SolutionInfo"] != null)) {
                    base.Tables.Add(new SolutionInfoDataTable(ds.Tables["SolutionInfo"]));
                }
                if ((ds.Tables["Server"] != null)) {
                    base.Tables.Add(new ServerDataTable(ds.Tables["Server"]));
                }
                if ((ds.Tables["Folder"] != null)) {
                    base.Tables.Add(new FolderDataTable(ds.Tables["Folder"]));
                }
                if ((ds.Tables["ServerTask"] != null)) {
                    base.Tables.Add(new ServerTaskDataTable(ds.Tables["ServerTask"]));
                }
                if ((ds.Tables["ConfigFilesTask"] != null)) {
                    base.Tables.Add(new ConfigFilesTaskDataTable(ds.Tables["ConfigFilesTask"]));
                }
                if ((ds.Tables["File"] != null)) {
                    base.Tables.Add(new FileDataTable(ds.Tables["File"]));
                }
                if ((ds.Tables["ReleaseChecklistItem"] != null)) {
                    base.Tables.Add(new ReleaseChecklistItemDataTable(ds.Tables["ReleaseChecklistItem"]));
                }
                if ((ds.Tables["TMachineBinding"] != null)) {
                    base.Tables.Add(new TMachineBindingDataTable(ds.Tables["TMachineBinding"]));
                }
                if ((ds.Tables["NFData"] != null)) {
                    base.Tables.Add(new NFDataDataTable(ds.Tables["NFData"]));
                }
                if ((ds.Tables["CustomActionInstanceMapping"] != null)) {
                    base.Tables.Add(new CustomActionInstanceMappingDataTable(ds.Tables["CustomActionInstanceMapping"]));
                }
                if ((ds.Tables["CustomActionInstance"] != null)) {
                    base.Tables.Add(new CustomActionInstanceDataTable(ds.Tables["CustomActionInstance"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SolutionInfoDataTable SolutionInfo {
            get {
                return this.tableSolutionInfo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServerDataTable Server {
            get {
                return this.tableServer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FolderDataTable Folder {
            get {
                return this.tableFolder;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServerTaskDataTable ServerTask {
            get {
                return this.tableServerTask;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ConfigFilesTaskDataTable ConfigFilesTask {
            get {
                return this.tableConfigFilesTask;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FileDataTable File {
            get {
                return this.tableFile;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReleaseChecklistItemDataTable ReleaseChecklistItem {
            get {
                return this.tableReleaseChecklistItem;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TMachineBindingDataTable TMachineBinding {
            get {
                return this.tableTMachineBinding;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NFDataDataTable NFData {
            get {
                return this.tableNFData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomActionInstanceMappingDataTable CustomActionInstanceMapping {
            get {
                return this.tableCustomActionInstanceMapping;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomActionInstanceDataTable CustomActionInstance {
            get {
                return this.tableCustomActionInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            SolutionData cln = ((SolutionData)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableSolutionInfo = ((SolutionInfoDataTable)(base.Tables["SolutionInfo"]));
            if ((initTable == true)) {
                if ((this.tableSolutionInfo != null)) {
                    this.tableSolutionInfo.InitVars();
                }
            }
            this.tableServer = ((ServerDataTable)(base.Tables["Server"]));
            if ((initTable == true)) {
                if ((this.tableServer != null)) {
                    this.tableServer.InitVars();
                }
            }
            this.tableFolder = ((FolderDataTable)(base.Tables["Folder"]));
            if ((initTable == true)) {
                if ((this.tableFolder != null)) {
                    this.tableFolder.InitVars();
                }
            }
            this.tableServerTask = ((ServerTaskDataTable)(base.Tables["ServerTask"]));
            if ((initTable == true)) {
                if ((this.tableServerTask != null)) {
                    this.tableServerTask.InitVars();
                }
            }
            this.tableConfigFilesTask = ((ConfigFilesTaskDataTable)(base.Tables["ConfigFilesTask"]));
            if ((initTable == true)) {
                if ((this.tableConfigFilesTask != null)) {
                    this.tableConfigFilesTask.InitVars();
                }
            }
            this.tableFile = ((FileDataTable)(base.Tables["File"]));
            if ((initTable == true)) {
                if ((this.tableFile != null)) {
                    this.tableFile.InitVars();
                }
            }
            this.tableReleaseChecklistItem = ((ReleaseChecklistItemDataTable)(base.Tables["ReleaseChecklistItem"]));
            if ((initTable == true)) {
                if ((this.tableReleaseChecklistItem != null)) {
                    this.tableReleaseChecklistItem.InitVars();
                }
            }
            this.tableTMachineBinding = ((TMachineBindingDataTable)(base.Tables["TMachineBinding"]));
            if ((initTable == true)) {
                if ((this.tableTMachineBinding != null)) {
                    this.tableTMachineBinding.InitVars();
                }
            }
            this.tableNFData = ((NFDataDataTable)(base.Tables["NFData"]));
            if ((initTable == true)) {
                if ((this.tableNFData != null)) {
                    this.tableNFData.InitVars();
                }
            }
            this.tableCustomActionInstanceMapping = ((CustomActionInstanceMappingDataTable)(base.Tables["CustomActionInstanceMapping"]));
            if ((initTable == true)) {
                if ((this.tableCustomActionInstanceMapping != null)) {
                    this.tableCustomActionInstanceMapping.InitVars();
                }
            }
            this.tableCustomActionInstance = ((CustomActionInstanceDataTable)(base.Tables["CustomActionInstance"]));
            if ((initTable == true)) {
                if ((this.tableCustomActionInstance != null)) {
                    this.tableCustomActionInstance.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "SolutionData";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/SolutionData.xsd";
            this.EnforceConstraints = true;
            this.tableSolutionInfo = new SolutionInfoDataTable();
            base.Tables.Add(this.tableSolutionInfo);
            this.tableServer = new ServerDataTable();
            base.Tables.Add(this.tableServer);
            this.tableFolder = new FolderDataTable();
            base.Tables.Add(this.tableFolder);
            this.tableServerTask = new ServerTaskDataTable();
            base.Tables.Add(this.tableServerTask);
            this.tableConfigFilesTask = new ConfigFilesTaskDataTable();
            base.Tables.Add(this.tableConfigFilesTask);
            this.tableFile = new FileDataTable();
            base.Tables.Add(this.tableFile);
            this.tableReleaseChecklistItem = new ReleaseChecklistItemDataTable();
            base.Tables.Add(this.tableReleaseChecklistItem);
            this.tableTMachineBinding = new TMachineBindingDataTable();
            base.Tables.Add(this.tableTMachineBinding);
            this.tableNFData = new NFDataDataTable();
            base.Tables.Add(this.tableNFData);
            this.tableCustomActionInstanceMapping = new CustomActionInstanceMappingDataTable();
            base.Tables.Add(this.tableCustomActionInstanceMapping);
            this.tableCustomActionInstance = new CustomActionInstanceDataTable();
            base.Tables.Add(this.tableCustomActionInstance);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSolutionInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeServer() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeFolder() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeServerTask() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeConfigFilesTask() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeFile() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeReleaseChecklistItem() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTMachineBinding() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeNFData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCustomActionInstanceMapping() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCustomActionInstance() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            SolutionData ds = new SolutionData();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }
        
        public delegate void ServerTaskRowChangeEventHandler(object sender, ServerTaskRowChangeEvent e);
        
        public delegate void ConfigFilesTaskRowChangeEventHandler(object sender, ConfigFilesTaskRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SolutionInfoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnSolutionName;
            
            private global::System.Data.DataColumn columnBaseVersion;
            
            private global::System.Data.DataColumn columnSolutionDir;
            
            private global::System.Data.DataColumn columnSolutionAccessPassword;
            
            private global::System.Data.DataColumn columnWebServers;
            
            private global::System.Data.DataColumn columnAppServers;
            
            private global::System.Data.DataColumn columnDBServers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolutionInfoDataTable() {
                this.TableName = "SolutionInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SolutionInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SolutionNameColumn {
                get {
                    return this.columnSolutionName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseVersionColumn {
                get {
                    return this.columnBaseVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SolutionDirColumn {
                get {
                    return this.columnSolutionDir;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SolutionAccessPasswordColumn {
                get {
                    return this.columnSolutionAccessPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WebServersColumn {
                get {
                    return this.columnWebServers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AppServersColumn {
                get {
                    return this.columnAppServers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBServersColumn {
                get {
                    return this.columnDBServers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSolutionName = base.Columns["SolutionName"];
                this.columnBaseVersion = base.Columns["BaseVersion"];
                this.columnSolutionDir = base.Columns["SolutionDir"];
                this.columnSolutionAccessPassword = base.Columns["SolutionAccessPassword"];
                this.columnWebServers = base.Columns["WebServers"];
                this.columnAppServers = base.Columns["AppServers"];
                this.columnDBServers = base.Columns["DBServers"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSolutionName = new global::System.Data.DataColumn("SolutionName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionName);
                this.columnBaseVersion = new global::System.Data.DataColumn("BaseVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseVersion);
                this.columnSolutionDir = new global::System.Data.DataColumn("SolutionDir", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionDir);
                this.columnSolutionAccessPassword = new global::System.Data.DataColumn("SolutionAccessPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionAccessPassword);
                this.columnWebServers = new global::System.Data.DataColumn("WebServers", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebServers);
                this.columnAppServers = new global::System.Data.DataColumn("AppServers", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAppServers);
                this.columnDBServers = new global::System.Data.DataColumn("DBServers", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBServers);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolutionInfoRow NewSolutionInfoRow() {
                return ((SolutionInfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SolutionInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SolutionInfoRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ServerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnServerID;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnRestartIISBefore;
            
            private global::System.Data.DataColumn columnRestartIISAfter;
            
            private global::System.Data.DataColumn columnUserInstructions;
            
            private global::System.Data.DataColumn columnServerType;
            
            private global::System.Data.DataColumn columnSQLConnectionString;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerDataTable() {
                this.TableName = "Server";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RestartIISBeforeColumn {
                get {
                    return this.columnRestartIISBefore;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RestartIISAfterColumn {
                get {
                    return this.columnRestartIISAfter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserInstructionsColumn {
                get {
                    return this.columnUserInstructions;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerTypeColumn {
                get {
                    return this.columnServerType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SQLConnectionStringColumn {
                get {
                    return this.columnSQLConnectionString;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerRow AddServerRow(string ServerID, string ServerName, bool RestartIISBefore, bool RestartIISAfter, string UserInstructions, byte ServerType, string SQLConnectionString) {
                ServerRow rowServerRow = ((ServerRow)(this.NewRow()));
                rowServerRow.ItemArray = new object[] {
                        ServerID,
                        ServerName,
                        RestartIISBefore,
                        RestartIISAfter,
                        UserInstructions,
                        ServerType,
                        SQLConnectionString};
                this.Rows.Add(rowServerRow);
                return rowServerRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnServerID = base.Columns["ServerID"];
                this.columnServerName = base.Columns["ServerName"];
                this.columnRestartIISBefore = base.Columns["RestartIISBefore"];
                this.columnRestartIISAfter = base.Columns["RestartIISAfter"];
                this.columnUserInstructions = base.Columns["UserInstructions"];
                this.columnServerType = base.Columns["ServerType"];
                this.columnSQLConnectionString = base.Columns["SQLConnectionString"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerName);
                this.columnRestartIISBefore = new global::System.Data.DataColumn("RestartIISBefore", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRestartIISBefore);
                this.columnRestartIISAfter = new global::System.Data.DataColumn("RestartIISAfter", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRestartIISAfter);
                this.columnUserInstructions = new global::System.Data.DataColumn("UserInstructions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserInstructions);
                this.columnServerType = new global::System.Data.DataColumn("ServerType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerType);
                this.columnSQLConnectionString = new global::System.Data.DataColumn("SQLConnectionString", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSQLConnectionString);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ServerRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FolderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnFolderID;
            
            private global::System.Data.DataColumn columnServerID;
            
            private global::System.Data.DataColumn columnServerType;
            
            private global::System.Data.DataColumn columnFolderName;
            
            private global::System.Data.DataColumn columnFolderPath;
            
            private global::System.Data.DataColumn columnFixedNameFolder;
            
            private global::System.Data.DataColumn columnSystemFolder;
            
            private global::System.Data.DataColumn columnParentFolderId;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FolderDataTable() {
                this.TableName = "Folder";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FolderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FolderIDColumn {
                get {
                    return this.columnFolderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerTypeColumn {
                get {
                    return this.columnServerType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FolderNameColumn {
                get {
                    return this.columnFolderName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FolderPathColumn {
                get {
                    return this.columnFolderPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FixedNameFolderColumn {
                get {
                    return this.columnFixedNameFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SystemFolderColumn {
                get {
                    return this.columnSystemFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentFolderIdColumn {
                get {
                    return this.columnParentFolderId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFolderRow(FolderRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnFolderID = base.Columns["FolderID"];
                this.columnServerID = base.Columns["ServerID"];
                this.columnServerType = base.Columns["ServerType"];
                this.columnFolderName = base.Columns["FolderName"];
                this.columnFolderPath = base.Columns["FolderPath"];
                this.columnFixedNameFolder = base.Columns["FixedNameFolder"];
                this.columnSystemFolder = base.Columns["SystemFolder"];
                this.columnParentFolderId = base.Columns["ParentFolderId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnFolderID = new global::System.Data.DataColumn("FolderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFolderID);
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnServerType = new global::System.Data.DataColumn("ServerType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerType);
                this.columnFolderName = new global::System.Data.DataColumn("FolderName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFolderName);
                this.columnFolderPath = new global::System.Data.DataColumn("FolderPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFolderPath);
                this.columnFixedNameFolder = new global::System.Data.DataColumn("FixedNameFolder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFixedNameFolder);
                this.columnSystemFolder = new global::System.Data.DataColumn("SystemFolder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystemFolder);
                this.columnParentFolderId = new global::System.Data.DataColumn("ParentFolderId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentFolderId);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FolderRow NewFolderRow() {
                return ((FolderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FolderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FolderRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ServerTaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnTaskID;
            
            private global::System.Data.DataColumn columnServerID;
            
            private global::System.Data.DataColumn columnTaskType;
            
            private global::System.Data.DataColumn columnExecutionOrder;
            
            private global::System.Data.DataColumn columnServerType;
            
            private global::System.Data.DataColumn columnIPAddress;
            
            private global::System.Data.DataColumn columnTCPPort;
            
            private global::System.Data.DataColumn columnConnectionTimeout;
            
            private global::System.Data.DataColumn columnHTTPKeepAlive;
            
            private global::System.Data.DataColumn columnEnableLogging;
            
            private global::System.Data.DataColumn columnHomeDirLocalPath;
            
            private global::System.Data.DataColumn columnAppName;
            
            private global::System.Data.DataColumn columnAppProtection;
            
            private global::System.Data.DataColumn columnEnableSessionState;
            
            private global::System.Data.DataColumn columnSessionTimeout;
            
            private global::System.Data.DataColumn columnEnableBuffering;
            
            private global::System.Data.DataColumn columnEnableParentPaths;
            
            private global::System.Data.DataColumn columnDefaultASPLanguage;
            
            private global::System.Data.DataColumn columnASPScriptTimeout;
            
            private global::System.Data.DataColumn columnEnableDefaultDocument;
            
            private global::System.Data.DataColumn columnDefaultDocuments;
            
            private global::System.Data.DataColumn columnASPDotNetVersion;
            
            private global::System.Data.DataColumn columnVirtualDirAlias;
            
            private global::System.Data.DataColumn columnApplicationPool;
            
            private global::System.Data.DataColumn columnAppPoolName;
            
            private global::System.Data.DataColumn columnIdentity;
            
            private global::System.Data.DataColumn columnRecycleWorkerProcessByTime;
            
            private global::System.Data.DataColumn columnRecycleWorkerProcessTime;
            
            private global::System.Data.DataColumn columnRecycleWorkerProcessByRequest;
            
            private global::System.Data.DataColumn columnRecycleWorkerProcessRequests;
            
            private global::System.Data.DataColumn columnShutDownWorkerProcessWhenIdle;
            
            private global::System.Data.DataColumn columnWorkerProcessIdleTimeToShutDown;
            
            private global::System.Data.DataColumn columnRequestQueueLimitEnabled;
            
            private global::System.Data.DataColumn columnRequestQueueLimit;
            
            private global::System.Data.DataColumn columnMaxWorkerProcesses;
            
            private global::System.Data.DataColumn columnTestID;
            
            private global::System.Data.DataColumn columnRestartIISBeforeTest;
            
            private global::System.Data.DataColumn columnHaltFollowingTestOnFailure;
            
            private global::System.Data.DataColumn columnTestURLAddress;
            
            private global::System.Data.DataColumn columnResponseStatusCode;
            
            private global::System.Data.DataColumn columnResponseQueryStringName;
            
            private global::System.Data.DataColumn columnResponseQueryStringValue;
            
            private global::System.Data.DataColumn columnResponseBodyLookupValue;
            
            private global::System.Data.DataColumn columnRequestTimeout;
            
            private global::System.Data.DataColumn columnScriptID;
            
            private global::System.Data.DataColumn columnScriptingEngine;
            
            private global::System.Data.DataColumn columnScriptFilePath;
            
            private global::System.Data.DataColumn columnCommandID;
            
            private global::System.Data.DataColumn columnCommandText;
            
            private global::System.Data.DataColumn columnValidateResponse;
            
            private global::System.Data.DataColumn columnSuccessCriteria_ResultSetCount;
            
            private global::System.Data.DataColumn columnSuccessCriteria_ValidateColName;
            
            private global::System.Data.DataColumn columnSuccessCriteria_ValidateColValue;
            
            private global::System.Data.DataColumn columnHaltFollowingSQLTasksOnFailure;
            
            private global::System.Data.DataColumn columnHaltAllFollowingTasksOnFailure;
            
            private global::System.Data.DataColumn columnSiteDesc;
            
            private global::System.Data.DataColumn columnExcludeItemExecution;
            
            private global::System.Data.DataColumn columnScriptSourceAccess;
            
            private global::System.Data.DataColumn columnReadAccess;
            
            private global::System.Data.DataColumn columnWriteAccess;
            
            private global::System.Data.DataColumn columnDirectoryBrowsing;
            
            private global::System.Data.DataColumn columnLogVisits;
            
            private global::System.Data.DataColumn columnIndexThisResource;
            
            private global::System.Data.DataColumn columnEnableAnonymousAccess;
            
            private global::System.Data.DataColumn columnEnableIntegratedAuthentication;
            
            private global::System.Data.DataColumn columnMiscData;
            
            private global::System.Data.DataColumn columnExecutionBehavior;
            
            private global::System.Data.DataColumn columnParentSiteName;
            
            private global::System.Data.DataColumn columnIgnoreIndividualSettings;
            
            private global::System.Data.DataColumn columnConfigureMemoryRecycling;
            
            private global::System.Data.DataColumn columnMaxVirtualMemory;
            
            private global::System.Data.DataColumn columnMaxUsedMemory;
            
            private global::System.Data.DataColumn columnConfigurePingFrequency;
            
            private global::System.Data.DataColumn columnPingFrequency;
            
            private global::System.Data.DataColumn columnConfigureRapidFallProtection;
            
            private global::System.Data.DataColumn columnRapidFallProtectionFailures;
            
            private global::System.Data.DataColumn columnRapidFallProtectionTimePeriod;
            
            private global::System.Data.DataColumn columnConfigureShutdownTimeLimit;
            
            private global::System.Data.DataColumn columnShutdownTimeLimit;
            
            private global::System.Data.DataColumn columnConfigureStartupTimeLimit;
            
            private global::System.Data.DataColumn columnStartupTimeLimit;
            
            private global::System.Data.DataColumn columnContinueOnError;
            
            private global::System.Data.DataColumn columnParseBeforeExecution;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerTaskDataTable() {
                this.TableName = "ServerTask";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerTaskDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ServerTaskDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaskIDColumn {
                get {
                    return this.columnTaskID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaskTypeColumn {
                get {
                    return this.columnTaskType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExecutionOrderColumn {
                get {
                    return this.columnExecutionOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerTypeColumn {
                get {
                    return this.columnServerType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPAddressColumn {
                get {
                    return this.columnIPAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TCPPortColumn {
                get {
                    return this.columnTCPPort;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectionTimeoutColumn {
                get {
                    return this.columnConnectionTimeout;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HTTPKeepAliveColumn {
                get {
                    return this.columnHTTPKeepAlive;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableLoggingColumn {
                get {
                    return this.columnEnableLogging;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HomeDirLocalPathColumn {
                get {
                    return this.columnHomeDirLocalPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AppNameColumn {
                get {
                    return this.columnAppName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AppProtectionColumn {
                get {
                    return this.columnAppProtection;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableSessionStateColumn {
                get {
                    return this.columnEnableSessionState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SessionTimeoutColumn {
                get {
                    return this.columnSessionTimeout;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableBufferingColumn {
                get {
                    return this.columnEnableBuffering;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableParentPathsColumn {
                get {
                    return this.columnEnableParentPaths;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultASPLanguageColumn {
                get {
                    return this.columnDefaultASPLanguage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASPScriptTimeoutColumn {
                get {
                    return this.columnASPScriptTimeout;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableDefaultDocumentColumn {
                get {
                    return this.columnEnableDefaultDocument;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultDocumentsColumn {
                get {
                    return this.columnDefaultDocuments;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASPDotNetVersionColumn {
                get {
                    return this.columnASPDotNetVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VirtualDirAliasColumn {
                get {
                    return this.columnVirtualDirAlias;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApplicationPoolColumn {
                get {
                    return this.columnApplicationPool;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AppPoolNameColumn {
                get {
                    return this.columnAppPoolName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentityColumn {
                get {
                    return this.columnIdentity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecycleWorkerProcessByTimeColumn {
                get {
                    return this.columnRecycleWorkerProcessByTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecycleWorkerProcessTimeColumn {
                get {
                    return this.columnRecycleWorkerProcessTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecycleWorkerProcessByRequestColumn {
                get {
                    return this.columnRecycleWorkerProcessByRequest;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecycleWorkerProcessRequestsColumn {
                get {
                    return this.columnRecycleWorkerProcessRequests;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShutDownWorkerProcessWhenIdleColumn {
                get {
                    return this.columnShutDownWorkerProcessWhenIdle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkerProcessIdleTimeToShutDownColumn {
                get {
                    return this.columnWorkerProcessIdleTimeToShutDown;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequestQueueLimitEnabledColumn {
                get {
                    return this.columnRequestQueueLimitEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequestQueueLimitColumn {
                get {
                    return this.columnRequestQueueLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxWorkerProcessesColumn {
                get {
                    return this.columnMaxWorkerProcesses;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestIDColumn {
                get {
                    return this.columnTestID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RestartIISBeforeTestColumn {
                get {
                    return this.columnRestartIISBeforeTest;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HaltFollowingTestOnFailureColumn {
                get {
                    return this.columnHaltFollowingTestOnFailure;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestURLAddressColumn {
                get {
                    return this.columnTestURLAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResponseStatusCodeColumn {
                get {
                    return this.columnResponseStatusCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResponseQueryStringNameColumn {
                get {
                    return this.columnResponseQueryStringName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResponseQueryStringValueColumn {
                get {
                    return this.columnResponseQueryStringValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResponseBodyLookupValueColumn {
                get {
                    return this.columnResponseBodyLookupValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequestTimeoutColumn {
                get {
                    return this.columnRequestTimeout;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScriptIDColumn {
                get {
                    return this.columnScriptID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScriptingEngineColumn {
                get {
                    return this.columnScriptingEngine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScriptFilePathColumn {
                get {
                    return this.columnScriptFilePath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommandIDColumn {
                get {
                    return this.columnCommandID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommandTextColumn {
                get {
                    return this.columnCommandText;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidateResponseColumn {
                get {
                    return this.columnValidateResponse;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SuccessCriteria_ResultSetCountColumn {
                get {
                    return this.columnSuccessCriteria_ResultSetCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SuccessCriteria_ValidateColNameColumn {
                get {
                    return this.columnSuccessCriteria_ValidateColName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SuccessCriteria_ValidateColValueColumn {
                get {
                    return this.columnSuccessCriteria_ValidateColValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HaltFollowingSQLTasksOnFailureColumn {
                get {
                    return this.columnHaltFollowingSQLTasksOnFailure;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HaltAllFollowingTasksOnFailureColumn {
                get {
                    return this.columnHaltAllFollowingTasksOnFailure;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SiteDescColumn {
                get {
                    return this.columnSiteDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExcludeItemExecutionColumn {
                get {
                    return this.columnExcludeItemExecution;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScriptSourceAccessColumn {
                get {
                    return this.columnScriptSourceAccess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReadAccessColumn {
                get {
                    return this.columnReadAccess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WriteAccessColumn {
                get {
                    return this.columnWriteAccess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DirectoryBrowsingColumn {
                get {
                    return this.columnDirectoryBrowsing;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LogVisitsColumn {
                get {
                    return this.columnLogVisits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IndexThisResourceColumn {
                get {
                    return this.columnIndexThisResource;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableAnonymousAccessColumn {
                get {
                    return this.columnEnableAnonymousAccess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableIntegratedAuthenticationColumn {
                get {
                    return this.columnEnableIntegratedAuthentication;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MiscDataColumn {
                get {
                    return this.columnMiscData;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExecutionBehaviorColumn {
                get {
                    return this.columnExecutionBehavior;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentSiteNameColumn {
                get {
                    return this.columnParentSiteName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IgnoreIndividualSettingsColumn {
                get {
                    return this.columnIgnoreIndividualSettings;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConfigureMemoryRecyclingColumn {
                get {
                    return this.columnConfigureMemoryRecycling;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxVirtualMemoryColumn {
                get {
                    return this.columnMaxVirtualMemory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxUsedMemoryColumn {
                get {
                    return this.columnMaxUsedMemory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConfigurePingFrequencyColumn {
                get {
                    return this.columnConfigurePingFrequency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PingFrequencyColumn {
                get {
                    return this.columnPingFrequency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConfigureRapidFallProtectionColumn {
                get {
                    return this.columnConfigureRapidFallProtection;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RapidFallProtectionFailuresColumn {
                get {
                    return this.columnRapidFallProtectionFailures;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RapidFallProtectionTimePeriodColumn {
                get {
                    return this.columnRapidFallProtectionTimePeriod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConfigureShutdownTimeLimitColumn {
                get {
                    return this.columnConfigureShutdownTimeLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShutdownTimeLimitColumn {
                get {
                    return this.columnShutdownTimeLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConfigureStartupTimeLimitColumn {
                get {
                    return this.columnConfigureStartupTimeLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartupTimeLimitColumn {
                get {
                    return this.columnStartupTimeLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContinueOnErrorColumn {
                get {
                    return this.columnContinueOnError;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParseBeforeExecutionColumn {
                get {
                    return this.columnParseBeforeExecution;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerTaskRow this[int index] {
                get {
                    return ((ServerTaskRow)(this.Rows[index]));
                }
            }
            
            public event ServerTaskRowChangeEventHandler ServerTaskRowChanging;
            
            public event ServerTaskRowChangeEventHandler ServerTaskRowChanged;
            
            public event ServerTaskRowChangeEventHandler ServerTaskRowDeleting;
            
            public event ServerTaskRowChangeEventHandler ServerTaskRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddServerTaskRow(ServerTaskRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ServerTaskDataTable cln = ((ServerTaskDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ServerTaskDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTaskID = base.Columns["TaskID"];
                this.columnServerID = base.Columns["ServerID"];
                this.columnTaskType = base.Columns["TaskType"];
                this.columnExecutionOrder = base.Columns["ExecutionOrder"];
                this.columnServerType = base.Columns["ServerType"];
                this.columnIPAddress = base.Columns["IPAddress"];
                this.columnTCPPort = base.Columns["TCPPort"];
                this.columnConnectionTimeout = base.Columns["ConnectionTimeout"];
                this.columnHTTPKeepAlive = base.Columns["HTTPKeepAlive"];
                this.columnEnableLogging = base.Columns["EnableLogging"];
                this.columnHomeDirLocalPath = base.Columns["HomeDirLocalPath"];
                this.columnAppName = base.Columns["AppName"];
                this.columnAppProtection = base.Columns["AppProtection"];
                this.columnEnableSessionState = base.Columns["EnableSessionState"];
                this.columnSessionTimeout = base.Columns["SessionTimeout"];
                this.columnEnableBuffering = base.Columns["EnableBuffering"];
                this.columnEnableParentPaths = base.Columns["EnableParentPaths"];
                this.columnDefaultASPLanguage = base.Columns["DefaultASPLanguage"];
                this.columnASPScriptTimeout = base.Columns["ASPScriptTimeout"];
                this.columnEnableDefaultDocument = base.Columns["EnableDefaultDocument"];
                this.columnDefaultDocuments = base.Columns["DefaultDocuments"];
                this.columnASPDotNetVersion = base.Columns["ASPDotNetVersion"];
                this.columnVirtualDirAlias = base.Columns["VirtualDirAlias"];
                this.columnApplicationPool = base.Columns["ApplicationPool"];
                this.columnAppPoolName = base.Columns["AppPoolName"];
                this.columnIdentity = base.Columns["Identity"];
                this.columnRecycleWorkerProcessByTime = base.Columns["RecycleWorkerProcessByTime"];
                this.columnRecycleWorkerProcessTime = base.Columns["RecycleWorkerProcessTime"];
                this.columnRecycleWorkerProcessByRequest = base.Columns["RecycleWorkerProcessByRequest"];
                this.columnRecycleWorkerProcessRequests = base.Columns["RecycleWorkerProcessRequests"];
                this.columnShutDownWorkerProcessWhenIdle = base.Columns["ShutDownWorkerProcessWhenIdle"];
                this.columnWorkerProcessIdleTimeToShutDown = base.Columns["WorkerProcessIdleTimeToShutDown"];
                this.columnRequestQueueLimitEnabled = base.Columns["RequestQueueLimitEnabled"];
                this.columnRequestQueueLimit = base.Columns["RequestQueueLimit"];
                this.columnMaxWorkerProcesses = base.Columns["MaxWorkerProcesses"];
                this.columnTestID = base.Columns["TestID"];
                this.columnRestartIISBeforeTest = base.Columns["RestartIISBeforeTest"];
                this.columnHaltFollowingTestOnFailure = base.Columns["HaltFollowingTestOnFailure"];
                this.columnTestURLAddress = base.Columns["TestURLAddress"];
                this.columnResponseStatusCode = base.Columns["ResponseStatusCode"];
                this.columnResponseQueryStringName = base.Columns["ResponseQueryStringName"];
                this.columnResponseQueryStringValue = base.Columns["ResponseQueryStringValue"];
                this.columnResponseBodyLookupValue = base.Columns["ResponseBodyLookupValue"];
                this.columnRequestTimeout = base.Columns["RequestTimeout"];
                this.columnScriptID = base.Columns["ScriptID"];
                this.columnScriptingEngine = base.Columns["ScriptingEngine"];
                this.columnScriptFilePath = base.Columns["ScriptFilePath"];
                this.columnCommandID = base.Columns["CommandID"];
                this.columnCommandText = base.Columns["CommandText"];
                this.columnValidateResponse = base.Columns["ValidateResponse"];
                this.columnSuccessCriteria_ResultSetCount = base.Columns["SuccessCriteria_ResultSetCount"];
                this.columnSuccessCriteria_ValidateColName = base.Columns["SuccessCriteria_ValidateColName"];
                this.columnSuccessCriteria_ValidateColValue = base.Columns["SuccessCriteria_ValidateColValue"];
                this.columnHaltFollowingSQLTasksOnFailure = base.Columns["HaltFollowingSQLTasksOnFailure"];
                this.columnHaltAllFollowingTasksOnFailure = base.Columns["HaltAllFollowingTasksOnFailure"];
                this.columnSiteDesc = base.Columns["SiteDesc"];
                this.columnExcludeItemExecution = base.Columns["ExcludeItemExecution"];
                this.columnScriptSourceAccess = base.Columns["ScriptSourceAccess"];
                this.columnReadAccess = base.Columns["ReadAccess"];
                this.columnWriteAccess = base.Columns["WriteAccess"];
                this.columnDirectoryBrowsing = base.Columns["DirectoryBrowsing"];
                this.columnLogVisits = base.Columns["LogVisits"];
                this.columnIndexThisResource = base.Columns["IndexThisResource"];
                this.columnEnableAnonymousAccess = base.Columns["EnableAnonymousAccess"];
                this.columnEnableIntegratedAuthentication = base.Columns["EnableIntegratedAuthentication"];
                this.columnMiscData = base.Columns["MiscData"];
                this.columnExecutionBehavior = base.Columns["ExecutionBehavior"];
                this.columnParentSiteName = base.Columns["ParentSiteName"];
                this.columnIgnoreIndividualSettings = base.Columns["IgnoreIndividualSettings"];
                this.columnConfigureMemoryRecycling = base.Columns["ConfigureMemoryRecycling"];
                this.columnMaxVirtualMemory = base.Columns["MaxVirtualMemory"];
                this.columnMaxUsedMemory = base.Columns["MaxUsedMemory"];
                this.columnConfigurePingFrequency = base.Columns["ConfigurePingFrequency"];
                this.columnPingFrequency = base.Columns["PingFrequency"];
                this.columnConfigureRapidFallProtection = base.Columns["ConfigureRapidFallProtection"];
                this.columnRapidFallProtectionFailures = base.Columns["RapidFallProtectionFailures"];
                this.columnRapidFallProtectionTimePeriod = base.Columns["RapidFallProtectionTimePeriod"];
                this.columnConfigureShutdownTimeLimit = base.Columns["ConfigureShutdownTimeLimit"];
                this.columnShutdownTimeLimit = base.Columns["ShutdownTimeLimit"];
                this.columnConfigureStartupTimeLimit = base.Columns["ConfigureStartupTimeLimit"];
                this.columnStartupTimeLimit = base.Columns["StartupTimeLimit"];
                this.columnContinueOnError = base.Columns["ContinueOnError"];
                this.columnParseBeforeExecution = base.Columns["ParseBeforeExecution"];
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ConfigFilesTaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConfigFilesTaskDataTable cln = ((ConfigFilesTaskDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConfigFilesTaskDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTaskID = base.Columns["TaskID"];
                this.columnServerID = base.Columns["ServerID"];
                this.columnTaskType = base.Columns["TaskType"];
                this.columnServerType = base.Columns["ServerType"];
                this.columnExecutionOrder = base.Columns["ExecutionOrder"];
                this.columnFileID = base.Columns["FileID"];
                this.columnAttributeName = base.Columns["AttributeName"];
                this.columnAttributeValue = base.Columns["AttributeValue"];
                this.columnElementValue = base.Columns["ElementValue"];
                this.columnChildNodeXML = base.Columns["ChildNodeXML"];
                this.columnTargetNodeXPath = base.Columns["TargetNodeXPath"];
                this.columnExcludeItemExecution = base.Columns["ExcludeItemExecution"];
                this.columnPrependChild = base.Columns["PrependChild"];
                this.columnNewElementXML = base.Columns["NewElementXML"];
                this.columnInsertBeforeTarget = base.Columns["InsertBeforeTarget"];
                this.columnUpdatedXML = base.Columns["UpdatedXML"];
                this.columnUserInstructions = base.Columns["UserInstructions"];
                this.columnExecutionBehavior = base.Columns["ExecutionBehavior"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTaskID = new global::System.Data.DataColumn("TaskID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskID);
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnTaskType = new global::System.Data.DataColumn("TaskType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskType);
                this.columnServerType = new global::System.Data.DataColumn("ServerType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerType);
                this.columnExecutionOrder = new global::System.Data.DataColumn("ExecutionOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecutionOrder);
                this.columnFileID = new global::System.Data.DataColumn("FileID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileID);
                this.columnAttributeName = new global::System.Data.DataColumn("AttributeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttributeName);
                this.columnAttributeValue = new global::System.Data.DataColumn("AttributeValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttributeValue);
                this.columnElementValue = new global::System.Data.DataColumn("ElementValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElementValue);
                this.columnChildNodeXML = new global::System.Data.DataColumn("ChildNodeXML", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChildNodeXML);
                this.columnTargetNodeXPath = new global::System.Data.DataColumn("TargetNodeXPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTargetNodeXPath);
                this.columnExcludeItemExecution = new global::System.Data.DataColumn("ExcludeItemExecution", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExcludeItemExecution);
                this.columnPrependChild = new global::System.Data.DataColumn("PrependChild", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrependChild);
                this.columnNewElementXML = new global::System.Data.DataColumn("NewElementXML", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNewElementXML);
                this.columnInsertBeforeTarget = new global::System.Data.DataColumn("InsertBeforeTarget", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsertBeforeTarget);
                this.columnUpdatedXML = new global::System.Data.DataColumn("UpdatedXML", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdatedXML);
                this.columnUserInstructions = new global::System.Data.DataColumn("UserInstructions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserInstructions);
                this.columnExecutionBehavior = new global::System.Data.DataColumn("ExecutionBehavior", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecutionBehavior);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConfigFilesTaskRow NewConfigFilesTaskRow() {
                return ((ConfigFilesTaskRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConfigFilesTaskRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConfigFilesTaskRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ConfigFilesTaskRowChanged != null)) {
                    this.ConfigFilesTaskRowChanged(this, new ConfigFilesTaskRowChangeEvent(((ConfigFilesTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ConfigFilesTaskRowChanging != null)) {
                    this.ConfigFilesTaskRowChanging(this, new ConfigFilesTaskRowChangeEvent(((ConfigFilesTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ConfigFilesTaskRowDeleted != null)) {
                    this.ConfigFilesTaskRowDeleted(this, new ConfigFilesTaskRowChangeEvent(((ConfigFilesTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ConfigFilesTaskRowDeleting != null)) {
                    this.ConfigFilesTaskRowDeleting(this, new ConfigFilesTaskRowChangeEvent(((ConfigFilesTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                SolutionData ds = new SolutionData();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ConfigFilesTaskDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FileDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnFileID;
            
            private global::System.Data.DataColumn columnFolderID;
            
            private global::System.Data.DataColumn columnFileName;
            
            private global::System.Data.DataColumn columnFullPath;
            
            private global::System.Data.DataColumn columnModifiedOn;
            
            private global::System.Data.DataColumn columnVersion;
            
            private global::System.Data.DataColumn columnFileDeploymentAction;
            
            private global::System.Data.DataColumn columnServerId;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileDataTable() {
                this.TableName = "File";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FileDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileIDColumn {
                get {
                    return this.columnFileID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FolderIDColumn {
                get {
                    return this.columnFolderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileNameColumn {
                get {
                    return this.columnFileName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FullPathColumn {
                get {
                    return this.columnFullPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifiedOnColumn {
                get {
                    return this.columnModifiedOn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileDeploymentActionColumn {
                get {
                    return this.columnFileDeploymentAction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerIdColumn {
                get {
                    return this.columnServerId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFileRow(FileRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnFileID = base.Columns["FileID"];
                this.columnFolderID = base.Columns["FolderID"];
                this.columnFileName = base.Columns["FileName"];
                this.columnFullPath = base.Columns["FullPath"];
                this.columnModifiedOn = base.Columns["ModifiedOn"];
                this.columnVersion = base.Columns["Version"];
                this.columnFileDeploymentAction = base.Columns["FileDeploymentAction"];
                this.columnServerId = base.Columns["ServerId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnFileID = new global::System.Data.DataColumn("FileID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileID);
                this.columnFolderID = new global::System.Data.DataColumn("FolderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFolderID);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnFullPath = new global::System.Data.DataColumn("FullPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFullPath);
                this.columnModifiedOn = new global::System.Data.DataColumn("ModifiedOn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedOn);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnFileDeploymentAction = new global::System.Data.DataColumn("FileDeploymentAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileDeploymentAction);
                this.columnServerId = new global::System.Data.DataColumn("ServerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerId);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileRow NewFileRow() {
                return ((FileRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FileRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FileRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReleaseChecklistItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnItemId;
            
            private global::System.Data.DataColumn columnItemDescription;
            
            private global::System.Data.DataColumn columnVerifiyBeforeDeployment;
            
            private global::System.Data.DataColumn columnDisplayOrder;
            
            private global::System.Data.DataColumn columnTaskCompleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReleaseChecklistItemDataTable() {
                this.TableName = "ReleaseChecklistItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReleaseChecklistItemDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemIdColumn {
                get {
                    return this.columnItemId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemDescriptionColumn {
                get {
                    return this.columnItemDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VerifiyBeforeDeploymentColumn {
                get {
                    return this.columnVerifiyBeforeDeployment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DisplayOrderColumn {
                get {
                    return this.columnDisplayOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaskCompletedColumn {
                get {
                    return this.columnTaskCompleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReleaseChecklistItemRow(ReleaseChecklistItemRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnItemId = base.Columns["ItemId"];
                this.columnItemDescription = base.Columns["ItemDescription"];
                this.columnVerifiyBeforeDeployment = base.Columns["VerifiyBeforeDeployment"];
                this.columnDisplayOrder = base.Columns["DisplayOrder"];
                this.columnTaskCompleted = base.Columns["TaskCompleted"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemId);
                this.columnItemDescription = new global::System.Data.DataColumn("ItemDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemDescription);
                this.columnVerifiyBeforeDeployment = new global::System.Data.DataColumn("VerifiyBeforeDeployment", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVerifiyBeforeDeployment);
                this.columnDisplayOrder = new global::System.Data.DataColumn("DisplayOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayOrder);
                this.columnTaskCompleted = new global::System.Data.DataColumn("TaskCompleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskCompleted);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReleaseChecklistItemRow NewReleaseChecklistItemRow() {
                return ((ReleaseChecklistItemRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReleaseChecklistItemRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReleaseChecklistItemRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TMachineBindingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnBindingId;
            
            private global::System.Data.DataColumn columnServerId;
            
            private global::System.Data.DataColumn columnComputerName;
            
            private global::System.Data.DataColumn columnComputerFullPath;
            
            private global::System.Data.DataColumn columnDomainName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TMachineBindingDataTable() {
                this.TableName = "TMachineBinding";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TMachineBindingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BindingIdColumn {
                get {
                    return this.columnBindingId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerIdColumn {
                get {
                    return this.columnServerId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComputerNameColumn {
                get {
                    return this.columnComputerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComputerFullPathColumn {
                get {
                    return this.columnComputerFullPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DomainNameColumn {
                get {
                    return this.columnDomainName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTMachineBindingRow(TMachineBindingRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBindingId = base.Columns["BindingId"];
                this.columnServerId = base.Columns["ServerId"];
                this.columnComputerName = base.Columns["ComputerName"];
                this.columnComputerFullPath = base.Columns["ComputerFullPath"];
                this.columnDomainName = base.Columns["DomainName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBindingId = new global::System.Data.DataColumn("BindingId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingId);
                this.columnServerId = new global::System.Data.DataColumn("ServerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerId);
                this.columnComputerName = new global::System.Data.DataColumn("ComputerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComputerName);
                this.columnComputerFullPath = new global::System.Data.DataColumn("ComputerFullPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComputerFullPath);
                this.columnDomainName = new global::System.Data.DataColumn("DomainName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomainName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TMachineBindingRow NewTMachineBindingRow() {
                return ((TMachineBindingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TMachineBindingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TMachineBindingRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class NFDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIsCompiled;
            
            private global::System.Data.DataColumn columnAllowEncryption;
            
            private global::System.Data.DataColumn columnCurrentPrincipleDomain;
            
            private global::System.Data.DataColumn columnCurrentPrincipleUser;
            
            private global::System.Data.DataColumn columnCompatibilityID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NFDataDataTable() {
                this.TableName = "NFData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NFDataDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsCompiledColumn {
                get {
                    return this.columnIsCompiled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowEncryptionColumn {
                get {
                    return this.columnAllowEncryption;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CurrentPrincipleDomainColumn {
                get {
                    return this.columnCurrentPrincipleDomain;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CurrentPrincipleUserColumn {
                get {
                    return this.columnCurrentPrincipleUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompatibilityIDColumn {
                get {
                    return this.columnCompatibilityID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddNFDataRow(NFDataRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIsCompiled = base.Columns["IsCompiled"];
                this.columnAllowEncryption = base.Columns["AllowEncryption"];
                this.columnCurrentPrincipleDomain = base.Columns["CurrentPrincipleDomain"];
                this.columnCurrentPrincipleUser = base.Columns["CurrentPrincipleUser"];
                this.columnCompatibilityID = base.Columns["CompatibilityID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIsCompiled = new global::System.Data.DataColumn("IsCompiled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCompiled);
                this.columnAllowEncryption = new global::System.Data.DataColumn("AllowEncryption", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowEncryption);
                this.columnCurrentPrincipleDomain = new global::System.Data.DataColumn("CurrentPrincipleDomain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentPrincipleDomain);
                this.columnCurrentPrincipleUser = new global::System.Data.DataColumn("CurrentPrincipleUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentPrincipleUser);
                this.columnCompatibilityID = new global::System.Data.DataColumn("CompatibilityID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompatibilityID);
                this.columnAllowEncryption.DefaultValue = ((object)(false));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NFDataRow NewNFDataRow() {
                return ((NFDataRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NFDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(NFDataRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CustomActionInstanceMappingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnActionInstanceID;
            
            private global::System.Data.DataColumn columnServerID;
            
            private global::System.Data.DataColumn columnFileID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomActionInstanceMappingDataTable() {
                this.TableName = "CustomActionInstanceMapping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CustomActionInstanceMappingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActionInstanceIDColumn {
                get {
                    return this.columnActionInstanceID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileIDColumn {
                get {
                    return this.columnFileID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnActionInstanceID = base.Columns["ActionInstanceID"];
                this.columnServerID = base.Columns["ServerID"];
                this.columnFileID = base.Columns["FileID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnActionInstanceID = new global::System.Data.DataColumn("ActionInstanceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionInstanceID);
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnFileID = new global::System.Data.DataColumn("FileID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileID);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomActionInstanceMappingRow NewCustomActionInstanceMappingRow() {
                return ((CustomActionInstanceMappingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomActionInstanceMappingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomActionInstanceMappingRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CustomActionInstanceDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnServerID;
            
            private global::System.Data.DataColumn columnServerType;
            
            private global::System.Data.DataColumn columnActionName;
            
            private global::System.Data.DataColumn columnActionID;
            
            private global::System.Data.DataColumn columnApplyActionOn;
            
            private global::System.Data.DataColumn columnCommandLineFormat;
            
            private global::System.Data.DataColumn columnCommandLineUtilFullPath;
            
            private global::System.Data.DataColumn columnExcludeExecution;
            
            private global::System.Data.DataColumn columnExecutionOrder;
            
            private global::System.Data.DataColumn columnInstanceID;
            
            private global::System.Data.DataColumn columnPostExecution_WaitTime;
            
            private global::System.Data.DataColumn columnPreExecution_WaitTime;
            
            private global::System.Data.DataColumn columnWhenToTrigger;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomActionInstanceDataTable() {
                this.TableName = "CustomActionInstance";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CustomActionInstanceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerTypeColumn {
                get {
                    return this.columnServerType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActionNameColumn {
                get {
                    return this.columnActionName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActionIDColumn {
                get {
                    return this.columnActionID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApplyActionOnColumn {
                get {
                    return this.columnApplyActionOn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommandLineFormatColumn {
                get {
                    return this.columnCommandLineFormat;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommandLineUtilFullPathColumn {
                get {
                    return this.columnCommandLineUtilFullPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExcludeExecutionColumn {
                get {
                    return this.columnExcludeExecution;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExecutionOrderColumn {
                get {
                    return this.columnExecutionOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InstanceIDColumn {
                get {
                    return this.columnInstanceID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostExecution_WaitTimeColumn {
                get {
                    return this.columnPostExecution_WaitTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PreExecution_WaitTimeColumn {
                get {
                    return this.columnPreExecution_WaitTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhenToTriggerColumn {
                get {
                    return this.columnWhenToTrigger;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnServerID = base.Columns["ServerID"];
                this.columnServerType = base.Columns["ServerType"];
                this.columnActionName = base.Columns["ActionName"];
                this.columnActionID = base.Columns["ActionID"];
                this.columnApplyActionOn = base.Columns["ApplyActionOn"];
                this.columnCommandLineFormat = base.Columns["CommandLineFormat"];
                this.columnCommandLineUtilFullPath = base.Columns["CommandLineUtilFullPath"];
                this.columnExcludeExecution = base.Columns["ExcludeExecution"];
                this.columnExecutionOrder = base.Columns["ExecutionOrder"];
                this.columnInstanceID = base.Columns["InstanceID"];
                this.columnPostExecution_WaitTime = base.Columns["PostExecution_WaitTime"];
                this.columnPreExecution_WaitTime = base.Columns["PreExecution_WaitTime"];
                this.columnWhenToTrigger = base.Columns["WhenToTrigger"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnServerType = new global::System.Data.DataColumn("ServerType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerType);
                this.columnActionName = new global::System.Data.DataColumn("ActionName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionName);
                this.columnActionID = new global::System.Data.DataColumn("ActionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionID);
                this.columnApplyActionOn = new global::System.Data.DataColumn("ApplyActionOn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyActionOn);
                this.columnCommandLineFormat = new global::System.Data.DataColumn("CommandLineFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommandLineFormat);
                this.columnCommandLineUtilFullPath = new global::System.Data.DataColumn("CommandLineUtilFullPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommandLineUtilFullPath);
                this.columnExcludeExecution = new global::System.Data.DataColumn("ExcludeExecution", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExcludeExecution);
                this.columnExecutionOrder = new global::System.Data.DataColumn("ExecutionOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecutionOrder);
                this.columnInstanceID = new global::System.Data.DataColumn("InstanceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInstanceID);
                this.columnPostExecution_WaitTime = new global::System.Data.DataColumn("PostExecution_WaitTime", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostExecution_WaitTime);
                this.columnPreExecution_WaitTime = new global::System.Data.DataColumn("PreExecution_WaitTime", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreExecution_WaitTime);
                this.columnWhenToTrigger = new global::System.Data.DataColumn("WhenToTrigger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhenToTrigger);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomActionInstanceRow NewCustomActionInstanceRow() {
                return ((CustomActionInstanceRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomActionInstanceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomActionInstanceRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SolutionInfoRow : global::System.Data.DataRow {
            
            private SolutionInfoDataTable tableSolutionInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SolutionInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSolutionInfo = ((SolutionInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid ID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableSolutionInfo.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionName {
                get {
                    try {
                        return ((string)(this[this.tableSolutionInfo.SolutionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SolutionName\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.SolutionNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseVersion {
                get {
                    try {
                        return ((string)(this[this.tableSolutionInfo.BaseVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BaseVersion\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.BaseVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionDir {
                get {
                    try {
                        return ((string)(this[this.tableSolutionInfo.SolutionDirColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SolutionDir\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.SolutionDirColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionAccessPassword {
                get {
                    try {
                        return ((string)(this[this.tableSolutionInfo.SolutionAccessPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SolutionAccessPassword\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.SolutionAccessPasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WebServers {
                get {
                    try {
                        return ((int)(this[this.tableSolutionInfo.WebServersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WebServers\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.WebServersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AppServers {
                get {
                    try {
                        return ((int)(this[this.tableSolutionInfo.AppServersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AppServers\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.AppServersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DBServers {
                get {
                    try {
                        return ((int)(this[this.tableSolutionInfo.DBServersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DBServers\' in table \'SolutionInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolutionInfo.DBServersColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ServerRow : global::System.Data.DataRow {
            
            private ServerDataTable tableServer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableServer = ((ServerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerID {
                get {
                    try {
                        return ((string)(this[this.tableServer.ServerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerID\' in table \'Server\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServer.ServerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableServer.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerName\' in table \'Server\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServer.ServerNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CustomActionInstanceMappingRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileID {
                get {
                    if (this.IsFileIDNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableCustomActionInstanceMapping.FileIDColumn]));
                    }
                }
                set {
                    this[this.tableCustomActionInstanceMapping.FileIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileIDNull() {
                return this.IsNull(this.tableCustomActionInstanceMapping.FileIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileIDNull() {
                this[this.tableCustomActionInstanceMapping.FileIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CustomActionInstanceRow : global::System.Data.DataRow {
            
            private CustomActionInstanceDataTable tableCustomActionInstance;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CustomActionInstanceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCustomActionInstance = ((CustomActionInstanceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerID {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.ServerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerID\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.ServerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ServerType {
                get {
                    try {
                        return ((byte)(this[this.tableCustomActionInstance.ServerTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerType\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.ServerTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActionName {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.ActionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActionName\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.ActionNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActionID {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.ActionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActionID\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.ActionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApplyActionOn {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.ApplyActionOnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApplyActionOn\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.ApplyActionOnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommandLineFormat {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.CommandLineFormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CommandLineFormat\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.CommandLineFormatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommandLineUtilFullPath {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.CommandLineUtilFullPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CommandLineUtilFullPath\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.CommandLineUtilFullPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ExcludeExecution {
                get {
                    try {
                        return ((bool)(this[this.tableCustomActionInstance.ExcludeExecutionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExcludeExecution\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.ExcludeExecutionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExecutionOrder {
                get {
                    try {
                        return ((int)(this[this.tableCustomActionInstance.ExecutionOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExecutionOrder\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.ExecutionOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstanceID {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.InstanceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstanceID\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.InstanceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PostExecution_WaitTime {
                get {
                    try {
                        return ((long)(this[this.tableCustomActionInstance.PostExecution_WaitTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PostExecution_WaitTime\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.PostExecution_WaitTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PreExecution_WaitTime {
                get {
                    try {
                        return ((long)(this[this.tableCustomActionInstance.PreExecution_WaitTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PreExecution_WaitTime\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.PreExecution_WaitTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhenToTrigger {
                get {
                    try {
                        return ((string)(this[this.tableCustomActionInstance.WhenToTriggerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WhenToTrigger\' in table \'CustomActionInstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomActionInstance.WhenToTriggerColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ServerTaskRowChangeEvent : global::System.EventArgs {
        
            private ServerTaskRow eventRow;
        
            private global::System.Data.DataRowAction eventAction;
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerTaskRowChangeEvent(ServerTaskRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerTaskRow Row {
                get {
                    return this.eventRow;
                }
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ConfigFilesTaskRowChangeEvent : global::System.EventArgs {
        
            private ConfigFilesTaskRow eventRow;
        
            private global::System.Data.DataRowAction eventAction;
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConfigFilesTaskRowChangeEvent(ConfigFilesTaskRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConfigFilesTaskRow Row {
                get {
                    return this.eventRow;
                }
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
