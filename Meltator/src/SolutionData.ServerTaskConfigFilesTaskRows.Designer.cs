namespace Meltator {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SolutionData : global::System.Data.DataSet {
        
        public partial class ServerTaskRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAppPoolNameNull() {
                this[this.tableServerTask.AppPoolNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentityNull() {
                return this.IsNull(this.tableServerTask.IdentityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentityNull() {
                this[this.tableServerTask.IdentityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecycleWorkerProcessByTimeNull() {
                return this.IsNull(this.tableServerTask.RecycleWorkerProcessByTimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecycleWorkerProcessByTimeNull() {
                this[this.tableServerTask.RecycleWorkerProcessByTimeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecycleWorkerProcessTimeNull() {
                return this.IsNull(this.tableServerTask.RecycleWorkerProcessTimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecycleWorkerProcessTimeNull() {
                this[this.tableServerTask.RecycleWorkerProcessTimeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecycleWorkerProcessByRequestNull() {
                return this.IsNull(this.tableServerTask.RecycleWorkerProcessByRequestColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecycleWorkerProcessByRequestNull() {
                this[this.tableServerTask.RecycleWorkerProcessByRequestColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecycleWorkerProcessRequestsNull() {
                return this.IsNull(this.tableServerTask.RecycleWorkerProcessRequestsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecycleWorkerProcessRequestsNull() {
                this[this.tableServerTask.RecycleWorkerProcessRequestsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShutDownWorkerProcessWhenIdleNull() {
                return this.IsNull(this.tableServerTask.ShutDownWorkerProcessWhenIdleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShutDownWorkerProcessWhenIdleNull() {
                this[this.tableServerTask.ShutDownWorkerProcessWhenIdleColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkerProcessIdleTimeToShutDownNull() {
                return this.IsNull(this.tableServerTask.WorkerProcessIdleTimeToShutDownColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkerProcessIdleTimeToShutDownNull() {
                this[this.tableServerTask.WorkerProcessIdleTimeToShutDownColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestQueueLimitEnabledNull() {
                return this.IsNull(this.tableServerTask.RequestQueueLimitEnabledColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestQueueLimitEnabledNull() {
                this[this.tableServerTask.RequestQueueLimitEnabledColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestQueueLimitNull() {
                return this.IsNull(this.tableServerTask.RequestQueueLimitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestQueueLimitNull() {
                this[this.tableServerTask.RequestQueueLimitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxWorkerProcessesNull() {
                return this.IsNull(this.tableServerTask.MaxWorkerProcessesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxWorkerProcessesNull() {
                this[this.tableServerTask.MaxWorkerProcessesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestIDNull() {
                return this.IsNull(this.tableServerTask.TestIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestIDNull() {
                this[this.tableServerTask.TestIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRestartIISBeforeTestNull() {
                return this.IsNull(this.tableServerTask.RestartIISBeforeTestColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRestartIISBeforeTestNull() {
                this[this.tableServerTask.RestartIISBeforeTestColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHaltFollowingTestOnFailureNull() {
                return this.IsNull(this.tableServerTask.HaltFollowingTestOnFailureColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHaltFollowingTestOnFailureNull() {
                this[this.tableServerTask.HaltFollowingTestOnFailureColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestURLAddressNull() {
                return this.IsNull(this.tableServerTask.TestURLAddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestURLAddressNull() {
                this[this.tableServerTask.TestURLAddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResponseStatusCodeNull() {
                return this.IsNull(this.tableServerTask.ResponseStatusCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResponseStatusCodeNull() {
                this[this.tableServerTask.ResponseStatusCodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResponseQueryStringNameNull() {
                return this.IsNull(this.tableServerTask.ResponseQueryStringNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResponseQueryStringNameNull() {
                this[this.tableServerTask.ResponseQueryStringNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResponseQueryStringValueNull() {
                return this.IsNull(this.tableServerTask.ResponseQueryStringValueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResponseQueryStringValueNull() {
                this[this.tableServerTask.ResponseQueryStringValueColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResponseBodyLookupValueNull() {
                return this.IsNull(this.tableServerTask.ResponseBodyLookupValueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResponseBodyLookupValueNull() {
                this[this.tableServerTask.ResponseBodyLookupValueColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestTimeoutNull() {
                return this.IsNull(this.tableServerTask.RequestTimeoutColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestTimeoutNull() {
                this[this.tableServerTask.RequestTimeoutColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScriptIDNull() {
                return this.IsNull(this.tableServerTask.ScriptIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScriptIDNull() {
                this[this.tableServerTask.ScriptIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScriptingEngineNull() {
                return this.IsNull(this.tableServerTask.ScriptingEngineColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScriptingEngineNull() {
                this[this.tableServerTask.ScriptingEngineColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScriptFilePathNull() {
                return this.IsNull(this.tableServerTask.ScriptFilePathColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScriptFilePathNull() {
                this[this.tableServerTask.ScriptFilePathColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommandIDNull() {
                return this.IsNull(this.tableServerTask.CommandIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommandIDNull() {
                this[this.tableServerTask.CommandIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommandTextNull() {
                return this.IsNull(this.tableServerTask.CommandTextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommandTextNull() {
                this[this.tableServerTask.CommandTextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValidateResponseNull() {
                return this.IsNull(this.tableServerTask.ValidateResponseColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValidateResponseNull() {
                this[this.tableServerTask.ValidateResponseColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSuccessCriteria_ResultSetCountNull() {
                return this.IsNull(this.tableServerTask.SuccessCriteria_ResultSetCountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSuccessCriteria_ResultSetCountNull() {
                this[this.tableServerTask.SuccessCriteria_ResultSetCountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSuccessCriteria_ValidateColNameNull() {
                return this.IsNull(this.tableServerTask.SuccessCriteria_ValidateColNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSuccessCriteria_ValidateColNameNull() {
                this[this.tableServerTask.SuccessCriteria_ValidateColNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSuccessCriteria_ValidateColValueNull() {
                return this.IsNull(this.tableServerTask.SuccessCriteria_ValidateColValueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSuccessCriteria_ValidateColValueNull() {
                this[this.tableServerTask.SuccessCriteria_ValidateColValueColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHaltFollowingSQLTasksOnFailureNull() {
                return this.IsNull(this.tableServerTask.HaltFollowingSQLTasksOnFailureColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHaltFollowingSQLTasksOnFailureNull() {
                this[this.tableServerTask.HaltFollowingSQLTasksOnFailureColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHaltAllFollowingTasksOnFailureNull() {
                return this.IsNull(this.tableServerTask.HaltAllFollowingTasksOnFailureColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHaltAllFollowingTasksOnFailureNull() {
                this[this.tableServerTask.HaltAllFollowingTasksOnFailureColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSiteDescNull() {
                return this.IsNull(this.tableServerTask.SiteDescColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSiteDescNull() {
                this[this.tableServerTask.SiteDescColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExcludeItemExecutionNull() {
                return this.IsNull(this.tableServerTask.ExcludeItemExecutionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExcludeItemExecutionNull() {
                this[this.tableServerTask.ExcludeItemExecutionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScriptSourceAccessNull() {
                return this.IsNull(this.tableServerTask.ScriptSourceAccessColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScriptSourceAccessNull() {
                this[this.tableServerTask.ScriptSourceAccessColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadAccessNull() {
                return this.IsNull(this.tableServerTask.ReadAccessColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadAccessNull() {
                this[this.tableServerTask.ReadAccessColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWriteAccessNull() {
                return this.IsNull(this.tableServerTask.WriteAccessColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWriteAccessNull() {
                this[this.tableServerTask.WriteAccessColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDirectoryBrowsingNull() {
                return this.IsNull(this.tableServerTask.DirectoryBrowsingColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDirectoryBrowsingNull() {
                this[this.tableServerTask.DirectoryBrowsingColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogVisitsNull() {
                return this.IsNull(this.tableServerTask.LogVisitsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogVisitsNull() {
                this[this.tableServerTask.LogVisitsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexThisResourceNull() {
                return this.IsNull(this.tableServerTask.IndexThisResourceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexThisResourceNull() {
                this[this.tableServerTask.IndexThisResourceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableAnonymousAccessNull() {
                return this.IsNull(this.tableServerTask.EnableAnonymousAccessColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableAnonymousAccessNull() {
                this[this.tableServerTask.EnableAnonymousAccessColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableIntegratedAuthenticationNull() {
                return this.IsNull(this.tableServerTask.EnableIntegratedAuthenticationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableIntegratedAuthenticationNull() {
                this[this.tableServerTask.EnableIntegratedAuthenticationColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMiscDataNull() {
                return this.IsNull(this.tableServerTask.MiscDataColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMiscDataNull() {
                this[this.tableServerTask.MiscDataColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExecutionBehaviorNull() {
                return this.IsNull(this.tableServerTask.ExecutionBehaviorColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExecutionBehaviorNull() {
                this[this.tableServerTask.ExecutionBehaviorColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentSiteNameNull() {
                return this.IsNull(this.tableServerTask.ParentSiteNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentSiteNameNull() {
                this[this.tableServerTask.ParentSiteNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIgnoreIndividualSettingsNull() {
                return this.IsNull(this.tableServerTask.IgnoreIndividualSettingsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIgnoreIndividualSettingsNull() {
                this[this.tableServerTask.IgnoreIndividualSettingsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConfigureMemoryRecyclingNull() {
                return this.IsNull(this.tableServerTask.ConfigureMemoryRecyclingColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConfigureMemoryRecyclingNull() {
                this[this.tableServerTask.ConfigureMemoryRecyclingColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxVirtualMemoryNull() {
                return this.IsNull(this.tableServerTask.MaxVirtualMemoryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxVirtualMemoryNull() {
                this[this.tableServerTask.MaxVirtualMemoryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxUsedMemoryNull() {
                return this.IsNull(this.tableServerTask.MaxUsedMemoryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxUsedMemoryNull() {
                this[this.tableServerTask.MaxUsedMemoryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConfigurePingFrequencyNull() {
                return this.IsNull(this.tableServerTask.ConfigurePingFrequencyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConfigurePingFrequencyNull() {
                this[this.tableServerTask.ConfigurePingFrequencyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPingFrequencyNull() {
                return this.IsNull(this.tableServerTask.PingFrequencyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPingFrequencyNull() {
                this[this.tableServerTask.PingFrequencyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConfigureRapidFallProtectionNull() {
                return this.IsNull(this.tableServerTask.ConfigureRapidFallProtectionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConfigureRapidFallProtectionNull() {
                this[this.tableServerTask.ConfigureRapidFallProtectionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRapidFallProtectionFailuresNull() {
                return this.IsNull(this.tableServerTask.RapidFallProtectionFailuresColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRapidFallProtectionFailuresNull() {
                this[this.tableServerTask.RapidFallProtectionFailuresColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRapidFallProtectionTimePeriodNull() {
                return this.IsNull(this.tableServerTask.RapidFallProtectionTimePeriodColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRapidFallProtectionTimePeriodNull() {
                this[this.tableServerTask.RapidFallProtectionTimePeriodColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConfigureShutdownTimeLimitNull() {
                return this.IsNull(this.tableServerTask.ConfigureShutdownTimeLimitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConfigureShutdownTimeLimitNull() {
                this[this.tableServerTask.ConfigureShutdownTimeLimitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShutdownTimeLimitNull() {
                return this.IsNull(this.tableServerTask.ShutdownTimeLimitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShutdownTimeLimitNull() {
                this[this.tableServerTask.ShutdownTimeLimitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConfigureStartupTimeLimitNull() {
                return this.IsNull(this.tableServerTask.ConfigureStartupTimeLimitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConfigureStartupTimeLimitNull() {
                this[this.tableServerTask.ConfigureStartupTimeLimitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartupTimeLimitNull() {
                return this.IsNull(this.tableServerTask.StartupTimeLimitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartupTimeLimitNull() {
                this[this.tableServerTask.StartupTimeLimitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContinueOnErrorNull() {
                return this.IsNull(this.tableServerTask.ContinueOnErrorColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContinueOnErrorNull() {
                this[this.tableServerTask.ContinueOnErrorColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParseBeforeExecutionNull() {
                return this.IsNull(this.tableServerTask.ParseBeforeExecutionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParseBeforeExecutionNull() {
                this[this.tableServerTask.ParseBeforeExecutionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ConfigFilesTaskRow : global::System.Data.DataRow {
            
            private ConfigFilesTaskDataTable tableConfigFilesTask;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConfigFilesTaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConfigFilesTask = ((ConfigFilesTaskDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaskID {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.TaskIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskID\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.TaskIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerID {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.ServerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerID\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.ServerIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte TaskType {
                get {
                    try {
                        return ((byte)(this[this.tableConfigFilesTask.TaskTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskType\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.TaskTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ServerType {
                get {
                    try {
                        return ((byte)(this[this.tableConfigFilesTask.ServerTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerType\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.ServerTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExecutionOrder {
                get {
                    try {
                        return ((int)(this[this.tableConfigFilesTask.ExecutionOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExecutionOrder\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.ExecutionOrderColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileID {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.FileIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FileID\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.FileIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AttributeName {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.AttributeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AttributeName\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.AttributeNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AttributeValue {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.AttributeValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AttributeValue\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.AttributeValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElementValue {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.ElementValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ElementValue\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.ElementValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChildNodeXML {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.ChildNodeXMLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ChildNodeXML\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.ChildNodeXMLColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TargetNodeXPath {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.TargetNodeXPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TargetNodeXPath\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.TargetNodeXPathColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ExcludeItemExecution {
                get {
                    try {
                        return ((bool)(this[this.tableConfigFilesTask.ExcludeItemExecutionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExcludeItemExecution\' in table \'ConfigFilesTask\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.ExcludeItemExecutionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PrependChild {
                get {
                    try {
                        return ((bool)(this[this.tableConfigFilesTask.PrependChildColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrependChild\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.PrependChildColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NewElementXML {
                get {
                    try {
                        return ((string)(this[this.tableConfigFilesTask.NewElementXMLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NewElementXML\' in table \'ConfigFilesTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.NewElementXMLColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool InsertBeforeTarget {
                get {
                    try {
                        return ((bool)(this[this.tableConfigFilesTask.InsertBeforeTargetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InsertBeforeTarget\' in table \'ConfigFilesTask\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableConfigFilesTask.InsertBeforeTargetColumn] = value;
                }
            }
        }
    }
}
