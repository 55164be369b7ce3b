namespace Meltator {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SolutionData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ServerTaskRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResponseStatusCode {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.ResponseStatusCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResponseStatusCode\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ResponseStatusCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResponseQueryStringName {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ResponseQueryStringNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResponseQueryStringName\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ResponseQueryStringNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResponseQueryStringValue {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ResponseQueryStringValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResponseQueryStringValue\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ResponseQueryStringValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResponseBodyLookupValue {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ResponseBodyLookupValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResponseBodyLookupValue\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ResponseBodyLookupValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long RequestTimeout {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.RequestTimeoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestTimeout\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RequestTimeoutColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScriptID {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ScriptIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScriptID\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ScriptIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScriptingEngine {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ScriptingEngineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScriptingEngine\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ScriptingEngineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScriptFilePath {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ScriptFilePathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScriptFilePath\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ScriptFilePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommandID {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.CommandIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CommandID\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.CommandIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommandText {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.CommandTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CommandText\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.CommandTextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ValidateResponse {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ValidateResponseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValidateResponse\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ValidateResponseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SuccessCriteria_ResultSetCount {
                get {
                    try {
                        return ((int)(this[this.tableServerTask.SuccessCriteria_ResultSetCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SuccessCriteria_ResultSetCount\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.SuccessCriteria_ResultSetCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SuccessCriteria_ValidateColName {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.SuccessCriteria_ValidateColNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SuccessCriteria_ValidateColName\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.SuccessCriteria_ValidateColNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SuccessCriteria_ValidateColValue {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.SuccessCriteria_ValidateColValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SuccessCriteria_ValidateColValue\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.SuccessCriteria_ValidateColValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HaltFollowingSQLTasksOnFailure {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.HaltFollowingSQLTasksOnFailureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HaltFollowingSQLTasksOnFailure\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.HaltFollowingSQLTasksOnFailureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HaltAllFollowingTasksOnFailure {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.HaltAllFollowingTasksOnFailureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HaltAllFollowingTasksOnFailure\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.HaltAllFollowingTasksOnFailureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SiteDesc {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.SiteDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SiteDesc\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.SiteDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ExcludeItemExecution {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ExcludeItemExecutionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExcludeItemExecution\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ExcludeItemExecutionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ScriptSourceAccess {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ScriptSourceAccessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScriptSourceAccess\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ScriptSourceAccessColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReadAccess {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ReadAccessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadAccess\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ReadAccessColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WriteAccess {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.WriteAccessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WriteAccess\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.WriteAccessColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DirectoryBrowsing {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.DirectoryBrowsingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DirectoryBrowsing\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.DirectoryBrowsingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LogVisits {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.LogVisitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LogVisits\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.LogVisitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IndexThisResource {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.IndexThisResourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexThisResource\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.IndexThisResourceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableAnonymousAccess {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.EnableAnonymousAccessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableAnonymousAccess\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.EnableAnonymousAccessColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableIntegratedAuthentication {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.EnableIntegratedAuthenticationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableIntegratedAuthentication\' in table \'ServerTask\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableServerTask.EnableIntegratedAuthenticationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MiscData {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.MiscDataColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MiscData\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.MiscDataColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExecutionBehavior {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ExecutionBehaviorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExecutionBehavior\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ExecutionBehaviorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ParentSiteName {
                get {
                    try {
                        return ((string)(this[this.tableServerTask.ParentSiteNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentSiteName\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ParentSiteNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IgnoreIndividualSettings {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.IgnoreIndividualSettingsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IgnoreIndividualSettings\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.IgnoreIndividualSettingsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ConfigureMemoryRecycling {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ConfigureMemoryRecyclingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConfigureMemoryRecycling\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ConfigureMemoryRecyclingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MaxVirtualMemory {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.MaxVirtualMemoryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxVirtualMemory\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.MaxVirtualMemoryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MaxUsedMemory {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.MaxUsedMemoryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxUsedMemory\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.MaxUsedMemoryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ConfigurePingFrequency {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ConfigurePingFrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConfigurePingFrequency\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ConfigurePingFrequencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PingFrequency {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.PingFrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PingFrequency\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.PingFrequencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ConfigureRapidFallProtection {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ConfigureRapidFallProtectionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConfigureRapidFallProtection\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ConfigureRapidFallProtectionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long RapidFallProtectionFailures {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.RapidFallProtectionFailuresColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RapidFallProtectionFailures\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.RapidFallProtectionFailuresColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long RapidFallProtectionTimePeriod {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.RapidFallProtectionTimePeriodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RapidFallProtectionTimePeriod\' in table \'ServerTask\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableServerTask.RapidFallProtectionTimePeriodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ConfigureShutdownTimeLimit {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ConfigureShutdownTimeLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConfigureShutdownTimeLimit\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ConfigureShutdownTimeLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ShutdownTimeLimit {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.ShutdownTimeLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShutdownTimeLimit\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ShutdownTimeLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ConfigureStartupTimeLimit {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ConfigureStartupTimeLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConfigureStartupTimeLimit\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ConfigureStartupTimeLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long StartupTimeLimit {
                get {
                    try {
                        return ((long)(this[this.tableServerTask.StartupTimeLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartupTimeLimit\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.StartupTimeLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ContinueOnError {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ContinueOnErrorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContinueOnError\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ContinueOnErrorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ParseBeforeExecution {
                get {
                    try {
                        return ((bool)(this[this.tableServerTask.ParseBeforeExecutionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParseBeforeExecution\' in table \'ServerTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerTask.ParseBeforeExecutionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskIDNull() {
                return this.IsNull(this.tableServerTask.TaskIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskIDNull() {
                this[this.tableServerTask.TaskIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerIDNull() {
                return this.IsNull(this.tableServerTask.ServerIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerIDNull() {
                this[this.tableServerTask.ServerIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskTypeNull() {
                return this.IsNull(this.tableServerTask.TaskTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskTypeNull() {
                this[this.tableServerTask.TaskTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExecutionOrderNull() {
                return this.IsNull(this.tableServerTask.ExecutionOrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExecutionOrderNull() {
                this[this.tableServerTask.ExecutionOrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerTypeNull() {
                return this.IsNull(this.tableServerTask.ServerTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerTypeNull() {
                this[this.tableServerTask.ServerTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPAddressNull() {
                return this.IsNull(this.tableServerTask.IPAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPAddressNull() {
                this[this.tableServerTask.IPAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTCPPortNull() {
                return this.IsNull(this.tableServerTask.TCPPortColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTCPPortNull() {
                this[this.tableServerTask.TCPPortColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConnectionTimeoutNull() {
                return this.IsNull(this.tableServerTask.ConnectionTimeoutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConnectionTimeoutNull() {
                this[this.tableServerTask.ConnectionTimeoutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTTPKeepAliveNull() {
                return this.IsNull(this.tableServerTask.HTTPKeepAliveColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTTPKeepAliveNull() {
                this[this.tableServerTask.HTTPKeepAliveColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableLoggingNull() {
                return this.IsNull(this.tableServerTask.EnableLoggingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableLoggingNull() {
                this[this.tableServerTask.EnableLoggingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHomeDirLocalPathNull() {
                return this.IsNull(this.tableServerTask.HomeDirLocalPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHomeDirLocalPathNull() {
                this[this.tableServerTask.HomeDirLocalPathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAppNameNull() {
                return this.IsNull(this.tableServerTask.AppNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAppNameNull() {
                this[this.tableServerTask.AppNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAppProtectionNull() {
                return this.IsNull(this.tableServerTask.AppProtectionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAppProtectionNull() {
                this[this.tableServerTask.AppProtectionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableSessionStateNull() {
                return this.IsNull(this.tableServerTask.EnableSessionStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableSessionStateNull() {
                this[this.tableServerTask.EnableSessionStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSessionTimeoutNull() {
                return this.IsNull(this.tableServerTask.SessionTimeoutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSessionTimeoutNull() {
                this[this.tableServerTask.SessionTimeoutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableBufferingNull() {
                return this.IsNull(this.tableServerTask.EnableBufferingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableBufferingNull() {
                this[this.tableServerTask.EnableBufferingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableParentPathsNull() {
                return this.IsNull(this.tableServerTask.EnableParentPathsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableParentPathsNull() {
                this[this.tableServerTask.EnableParentPathsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultASPLanguageNull() {
                return this.IsNull(this.tableServerTask.DefaultASPLanguageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultASPLanguageNull() {
                this[this.tableServerTask.DefaultASPLanguageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASPScriptTimeoutNull() {
                return this.IsNull(this.tableServerTask.ASPScriptTimeoutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASPScriptTimeoutNull() {
                this[this.tableServerTask.ASPScriptTimeoutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableDefaultDocumentNull() {
                return this.IsNull(this.tableServerTask.EnableDefaultDocumentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableDefaultDocumentNull() {
                this[this.tableServerTask.EnableDefaultDocumentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultDocumentsNull() {
                return this.IsNull(this.tableServerTask.DefaultDocumentsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultDocumentsNull() {
                this[this.tableServerTask.DefaultDocumentsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASPDotNetVersionNull() {
                return this.IsNull(this.tableServerTask.ASPDotNetVersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASPDotNetVersionNull() {
                this[this.tableServerTask.ASPDotNetVersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVirtualDirAliasNull() {
                return this.IsNull(this.tableServerTask.VirtualDirAliasColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVirtualDirAliasNull() {
                this[this.tableServerTask.VirtualDirAliasColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplicationPoolNull() {
                return this.IsNull(this.tableServerTask.ApplicationPoolColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplicationPoolNull() {
                this[this.tableServerTask.ApplicationPoolColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAppPoolNameNull() {
                return this.IsNull(this.tableServerTask.AppPoolNameColumn);
            }
        }
    }
}
