#pragma warning disable 1591

namespace Meltator {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SolutionData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ServerTaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTaskID = new global::System.Data.DataColumn("TaskID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskID);
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnTaskType = new global::System.Data.DataColumn("TaskType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskType);
                this.columnExecutionOrder = new global::System.Data.DataColumn("ExecutionOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecutionOrder);
                this.columnServerType = new global::System.Data.DataColumn("ServerType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerType);
                this.columnIPAddress = new global::System.Data.DataColumn("IPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPAddress);
                this.columnTCPPort = new global::System.Data.DataColumn("TCPPort", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPPort);
                this.columnConnectionTimeout = new global::System.Data.DataColumn("ConnectionTimeout", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConnectionTimeout);
                this.columnHTTPKeepAlive = new global::System.Data.DataColumn("HTTPKeepAlive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTPKeepAlive);
                this.columnEnableLogging = new global::System.Data.DataColumn("EnableLogging", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableLogging);
                this.columnHomeDirLocalPath = new global::System.Data.DataColumn("HomeDirLocalPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHomeDirLocalPath);
                this.columnAppName = new global::System.Data.DataColumn("AppName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAppName);
                this.columnAppProtection = new global::System.Data.DataColumn("AppProtection", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAppProtection);
                this.columnEnableSessionState = new global::System.Data.DataColumn("EnableSessionState", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableSessionState);
                this.columnSessionTimeout = new global::System.Data.DataColumn("SessionTimeout", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSessionTimeout);
                this.columnEnableBuffering = new global::System.Data.DataColumn("EnableBuffering", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableBuffering);
                this.columnEnableParentPaths = new global::System.Data.DataColumn("EnableParentPaths", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableParentPaths);
                this.columnDefaultASPLanguage = new global::System.Data.DataColumn("DefaultASPLanguage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultASPLanguage);
                this.columnASPScriptTimeout = new global::System.Data.DataColumn("ASPScriptTimeout", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASPScriptTimeout);
                this.columnEnableDefaultDocument = new global::System.Data.DataColumn("EnableDefaultDocument", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableDefaultDocument);
                this.columnDefaultDocuments = new global::System.Data.DataColumn("DefaultDocuments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultDocuments);
                this.columnASPDotNetVersion = new global::System.Data.DataColumn("ASPDotNetVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASPDotNetVersion);
                this.columnVirtualDirAlias = new global::System.Data.DataColumn("VirtualDirAlias", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVirtualDirAlias);
                this.columnApplicationPool = new global::System.Data.DataColumn("ApplicationPool", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicationPool);
                this.columnAppPoolName = new global::System.Data.DataColumn("AppPoolName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAppPoolName);
                this.columnIdentity = new global::System.Data.DataColumn("Identity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentity);
                this.columnRecycleWorkerProcessByTime = new global::System.Data.DataColumn("RecycleWorkerProcessByTime", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecycleWorkerProcessByTime);
                this.columnRecycleWorkerProcessTime = new global::System.Data.DataColumn("RecycleWorkerProcessTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecycleWorkerProcessTime);
                this.columnRecycleWorkerProcessByRequest = new global::System.Data.DataColumn("RecycleWorkerProcessByRequest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecycleWorkerProcessByRequest);
                this.columnRecycleWorkerProcessRequests = new global::System.Data.DataColumn("RecycleWorkerProcessRequests", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecycleWorkerProcessRequests);
                this.columnShutDownWorkerProcessWhenIdle = new global::System.Data.DataColumn("ShutDownWorkerProcessWhenIdle", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShutDownWorkerProcessWhenIdle);
                this.columnWorkerProcessIdleTimeToShutDown = new global::System.Data.DataColumn("WorkerProcessIdleTimeToShutDown", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkerProcessIdleTimeToShutDown);
                this.columnRequestQueueLimitEnabled = new global::System.Data.DataColumn("RequestQueueLimitEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestQueueLimitEnabled);
                this.columnRequestQueueLimit = new global::System.Data.DataColumn("RequestQueueLimit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestQueueLimit);
                this.columnMaxWorkerProcesses = new global::System.Data.DataColumn("MaxWorkerProcesses", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxWorkerProcesses);
                this.columnTestID = new global::System.Data.DataColumn("TestID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestID);
                this.columnRestartIISBeforeTest = new global::System.Data.DataColumn("RestartIISBeforeTest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRestartIISBeforeTest);
                this.columnHaltFollowingTestOnFailure = new global::System.Data.DataColumn("HaltFollowingTestOnFailure", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHaltFollowingTestOnFailure);
                this.columnTestURLAddress = new global::System.Data.DataColumn("TestURLAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestURLAddress);
                this.columnResponseStatusCode = new global::System.Data.DataColumn("ResponseStatusCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResponseStatusCode);
                this.columnResponseQueryStringName = new global::System.Data.DataColumn("ResponseQueryStringName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResponseQueryStringName);
                this.columnResponseQueryStringValue = new global::System.Data.DataColumn("ResponseQueryStringValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResponseQueryStringValue);
                this.columnResponseBodyLookupValue = new global::System.Data.DataColumn("ResponseBodyLookupValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResponseBodyLookupValue);
                this.columnRequestTimeout = new global::System.Data.DataColumn("RequestTimeout", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestTimeout);
                this.columnScriptID = new global::System.Data.DataColumn("ScriptID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScriptID);
                this.columnScriptingEngine = new global::System.Data.DataColumn("ScriptingEngine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScriptingEngine);
                this.columnScriptFilePath = new global::System.Data.DataColumn("ScriptFilePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScriptFilePath);
                this.columnCommandID = new global::System.Data.DataColumn("CommandID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommandID);
                this.columnCommandText = new global::System.Data.DataColumn("CommandText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommandText);
                this.columnValidateResponse = new global::System.Data.DataColumn("ValidateResponse", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidateResponse);
                this.columnSuccessCriteria_ResultSetCount = new global::System.Data.DataColumn("SuccessCriteria_ResultSetCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuccessCriteria_ResultSetCount);
                this.columnSuccessCriteria_ValidateColName = new global::System.Data.DataColumn("SuccessCriteria_ValidateColName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuccessCriteria_ValidateColName);
                this.columnSuccessCriteria_ValidateColValue = new global::System.Data.DataColumn("SuccessCriteria_ValidateColValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuccessCriteria_ValidateColValue);
                this.columnHaltFollowingSQLTasksOnFailure = new global::System.Data.DataColumn("HaltFollowingSQLTasksOnFailure", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHaltFollowingSQLTasksOnFailure);
                this.columnHaltAllFollowingTasksOnFailure = new global::System.Data.DataColumn("HaltAllFollowingTasksOnFailure", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHaltAllFollowingTasksOnFailure);
                this.columnSiteDesc = new global::System.Data.DataColumn("SiteDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteDesc);
                this.columnExcludeItemExecution = new global::System.Data.DataColumn("ExcludeItemExecution", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExcludeItemExecution);
                this.columnScriptSourceAccess = new global::System.Data.DataColumn("ScriptSourceAccess", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScriptSourceAccess);
                this.columnReadAccess = new global::System.Data.DataColumn("ReadAccess", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadAccess);
                this.columnWriteAccess = new global::System.Data.DataColumn("WriteAccess", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWriteAccess);
                this.columnDirectoryBrowsing = new global::System.Data.DataColumn("DirectoryBrowsing", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDirectoryBrowsing);
                this.columnLogVisits = new global::System.Data.DataColumn("LogVisits", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogVisits);
                this.columnIndexThisResource = new global::System.Data.DataColumn("IndexThisResource", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndexThisResource);
                this.columnEnableAnonymousAccess = new global::System.Data.DataColumn("EnableAnonymousAccess", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableAnonymousAccess);
                this.columnEnableIntegratedAuthentication = new global::System.Data.DataColumn("EnableIntegratedAuthentication", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableIntegratedAuthentication);
                this.columnMiscData = new global::System.Data.DataColumn("MiscData", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMiscData);
                this.columnExecutionBehavior = new global::System.Data.DataColumn("ExecutionBehavior", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecutionBehavior);
                this.columnParentSiteName = new global::System.Data.DataColumn("ParentSiteName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentSiteName);
                this.columnIgnoreIndividualSettings = new global::System.Data.DataColumn("IgnoreIndividualSettings", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIgnoreIndividualSettings);
                this.columnConfigureMemoryRecycling = new global::System.Data.DataColumn("ConfigureMemoryRecycling", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigureMemoryRecycling);
                this.columnMaxVirtualMemory = new global::System.Data.DataColumn("MaxVirtualMemory", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxVirtualMemory);
                this.columnMaxUsedMemory = new global::System.Data.DataColumn("MaxUsedMemory", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxUsedMemory);
                this.columnConfigurePingFrequency = new global::System.Data.DataColumn("ConfigurePingFrequency", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigurePingFrequency);
                this.columnPingFrequency = new global::System.Data.DataColumn("PingFrequency", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPingFrequency);
                this.columnConfigureRapidFallProtection = new global::System.Data.DataColumn("ConfigureRapidFallProtection", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigureRapidFallProtection);
                this.columnRapidFallProtectionFailures = new global::System.Data.DataColumn("RapidFallProtectionFailures", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRapidFallProtectionFailures);
                this.columnRapidFallProtectionTimePeriod = new global::System.Data.DataColumn("RapidFallProtectionTimePeriod", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRapidFallProtectionTimePeriod);
                this.columnConfigureShutdownTimeLimit = new global::System.Data.DataColumn("ConfigureShutdownTimeLimit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigureShutdownTimeLimit);
                this.columnShutdownTimeLimit = new global::System.Data.DataColumn("ShutdownTimeLimit", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShutdownTimeLimit);
                this.columnConfigureStartupTimeLimit = new global::System.Data.DataColumn("ConfigureStartupTimeLimit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigureStartupTimeLimit);
                this.columnStartupTimeLimit = new global::System.Data.DataColumn("StartupTimeLimit", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartupTimeLimit);
                this.columnContinueOnError = new global::System.Data.DataColumn("ContinueOnError", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContinueOnError);
                this.columnParseBeforeExecution = new global::System.Data.DataColumn("ParseBeforeExecution", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParseBeforeExecution);
                this.columnExcludeItemExecution.DefaultValue = ((object)(false));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerTaskRow NewServerTaskRow() {
                return ((ServerTaskRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerTaskRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ServerTaskRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ServerTaskRowChanged != null)) {
                    this.ServerTaskRowChanged(this, new ServerTaskRowChangeEvent(((ServerTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ServerTaskRowChanging != null)) {
                    this.ServerTaskRowChanging(this, new ServerTaskRowChangeEvent(((ServerTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ServerTaskRowDeleted != null)) {
                    this.ServerTaskRowDeleted(this, new ServerTaskRowChangeEvent(((ServerTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ServerTaskRowDeleting != null)) {
                    this.ServerTaskRowDeleting(this, new ServerTaskRowChangeEvent(((ServerTaskRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveServerTaskRow(ServerTaskRow row) {
                this.Rows.Remove(row);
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
                attribute2.FixedValue = "ServerTaskDataTable";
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
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ConfigFilesTaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnTaskID;
            
            private global::System.Data.DataColumn columnServerID;
            
            private global::System.Data.DataColumn columnTaskType;
            
            private global::System.Data.DataColumn columnServerType;
            
            private global::System.Data.DataColumn columnExecutionOrder;
            
            private global::System.Data.DataColumn columnFileID;
            
            private global::System.Data.DataColumn columnAttributeName;
            
            private global::System.Data.DataColumn columnAttributeValue;
            
            private global::System.Data.DataColumn columnElementValue;
            
            private global::System.Data.DataColumn columnChildNodeXML;
            
            private global::System.Data.DataColumn columnTargetNodeXPath;
            
            private global::System.Data.DataColumn columnExcludeItemExecution;
            
            private global::System.Data.DataColumn columnPrependChild;
            
            private global::System.Data.DataColumn columnNewElementXML;
            
            private global::System.Data.DataColumn columnInsertBeforeTarget;
            
            private global::System.Data.DataColumn columnUpdatedXML;
            
            private global::System.Data.DataColumn columnUserInstructions;
            
            private global::System.Data.DataColumn columnExecutionBehavior;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConfigFilesTaskDataTable() {
                this.TableName = "ConfigFilesTask";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConfigFilesTaskDataTable(global::System.Data.DataTable table) {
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
            protected ConfigFilesTaskDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn ServerTypeColumn {
                get {
                    return this.columnServerType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExecutionOrderColumn {
                get {
                    return this.columnExecutionOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileIDColumn {
                get {
                    return this.columnFileID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttributeNameColumn {
                get {
                    return this.columnAttributeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttributeValueColumn {
                get {
                    return this.columnAttributeValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElementValueColumn {
                get {
                    return this.columnElementValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChildNodeXMLColumn {
                get {
                    return this.columnChildNodeXML;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TargetNodeXPathColumn {
                get {
                    return this.columnTargetNodeXPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExcludeItemExecutionColumn {
                get {
                    return this.columnExcludeItemExecution;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrependChildColumn {
                get {
                    return this.columnPrependChild;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NewElementXMLColumn {
                get {
                    return this.columnNewElementXML;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsertBeforeTargetColumn {
                get {
                    return this.columnInsertBeforeTarget;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdatedXMLColumn {
                get {
                    return this.columnUpdatedXML;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserInstructionsColumn {
                get {
                    return this.columnUserInstructions;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExecutionBehaviorColumn {
                get {
                    return this.columnExecutionBehavior;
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
            public ConfigFilesTaskRow this[int index] {
                get {
                    return ((ConfigFilesTaskRow)(this.Rows[index]));
                }
            }
            
            public event ConfigFilesTaskRowChangeEventHandler ConfigFilesTaskRowChanging;
            
            public event ConfigFilesTaskRowChangeEventHandler ConfigFilesTaskRowChanged;
            
            public event ConfigFilesTaskRowChangeEventHandler ConfigFilesTaskRowDeleting;
            
            public event ConfigFilesTaskRowChangeEventHandler ConfigFilesTaskRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddConfigFilesTaskRow(ConfigFilesTaskRow row) {
                this.Rows.Add(row);
            }
        }
    }
}

#pragma warning restore 1591
