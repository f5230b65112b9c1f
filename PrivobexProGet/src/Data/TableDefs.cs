using System;

namespace Privobex.ProGet.Data
{
    /// <summary>
    /// Provides field name constants for all ProGet tables and views.
    /// </summary>
    public static class TableDefs
    {
        /// <summary>
        /// BowerConnectors table definition.
        /// </summary>
        public static class BowerConnectors
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Execution order for connectors on a feed.</summary>
            public const string Sequence_Number = "Sequence_Number";
            /// <summary>Url of Bower registry.</summary>
            public const string Registry_Url = "Registry_Url";
            /// <summary>Filter expression to exclude some packages from the feed.</summary>
            public const string Filter_Csv = "Filter_Csv";
        }

        /// <summary>
        /// BowerPackages table definition.
        /// </summary>
        public static class BowerPackages
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Bower Package Name</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Hits by Number of times requested</summary>
            public const string Hit_Count = "Hit_Count";
            /// <summary>Url of Bower Repository</summary>
            public const string Repository_Url = "Repository_Url";
            /// <summary>LastRequested Date of this Bower Package</summary>
            public const string LastRequested_Date = "LastRequested_Date";
        }

        /// <summary>
        /// Configuration table definition.
        /// </summary>
        public static class Configuration
        {
            /// <summary>Higher order grouping for configuration settings.</summary>
            public const string Scope_Name = "Scope_Name";
            /// <summary>The key name of the setting.</summary>
            public const string Key_Name = "Key_Name";
            /// <summary>The actual setting value.</summary>
            public const string Value_Text = "Value_Text";
        }

        /// <summary>
        /// DashboardFeeds view definition.
        /// </summary>
        public static class DashboardFeeds
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Name"</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string FeedType_Code = "FeedType_Code";
            /// <summary>Total download count for all packages in the feed.</summary>
            public const string Package_Download_Count = "Package_Download_Count";
            /// <summary>Total count of packages in the feed.</summary>
            public const string Package_Count = "Package_Count";
            /// <summary>Total size (in bytes) of all packages in the feed (not including the cache!).</summary>
            public const string Feed_Size = "Feed_Size";
            /// <summary>Total size (in bytes) of packages cached in the feed.</summary>
            public const string Cache_Size = "Cache_Size";
            /// <summary>Column on Feeds table.</summary>
            public const string Active_Indicator = "Active_Indicator";
        }

        /// <summary>
        /// DashboardPackages_Largest view definition.
        /// </summary>
        public static class DashboardPackages_Largest
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Generic package name.</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Size (in bytes) of all versions of a package.</summary>
            public const string Total_Size = "Total_Size";
        }

        /// <summary>
        /// DashboardPackages_Latest view definition.
        /// </summary>
        public static class DashboardPackages_Latest
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Name"</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Version-agnostic package name.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Package Version.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Column on NuGetPackages table.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Type of package.</summary>
            public const string FeedType_Code = "FeedType_Code";
        }
        /// <summary>
        /// DeployablePackages view definition.
        /// </summary>
        [Obsolete("DeployablePackages is obsolete. Use DeployablePackages_Extended instead.", true)]
        public static class DeployablePackages
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Name"</summary>
            public const string Package_Name = "Package_Name";
        }

        /// <summary>
        /// DeployablePackages_Extended view definition.
        /// </summary>
        public static class DeployablePackages_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Name"</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Package_Name_Text (for NuGet) or NpmPackages.Package_Name (for NPM)</summary>
            public const string Package_Name = "Package_Name";
        }

        /// <summary>
        /// DeploymentLogEntries table definition.
        /// </summary>
        public static class DeploymentLogEntries
        {
            /// <summary>Foreign key to Deployments table.</summary>
            public const string Deployment_Id = "Deployment_Id";
            /// <summary>Increasing sequence number for log entries within the deployment.</summary>
            public const string LogEntry_Sequence = "LogEntry_Sequence";
            /// <summary>Log entry message text.</summary>
            public const string LogEntry_Text = "LogEntry_Text";
        }

        /// <summary>
        /// DeploymentStepParameters table definition.
        /// </summary>
        [Obsolete("DeploymentStepParameters is obsolete. Use DeploymentStepParameters_Extended instead.", true)]
        public static class DeploymentStepParameters
        {
            /// <summary>Foreign key to DeploymentSteps table.</summary>
            public const string DeploymentStep_Id = "DeploymentStep_Id";
            /// <summary>Name of the parameter.</summary>
            public const string Parameter_Name = "Parameter_Name";
            /// <summary>The value of the parameter.</summary>
            public const string Parameter_Value = "Parameter_Value";
        }

        /// <summary>
        /// DeploymentStepParameters_Extended view definition.
        /// </summary>
        public static class DeploymentStepParameters_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "DeploymentStep_Id"</summary>
            public const string DeploymentStep_Id = "DeploymentStep_Id";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string DeploymentStepType_Code = "DeploymentStepType_Code";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string DeploymentStep_Sequence = "DeploymentStep_Sequence";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Column on Scripts table.</summary>
            public const string Script_Name = "Script_Name";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Parameter_Name"</summary>
            public const string Parameter_Name = "Parameter_Name";
            /// <summary>Column on ScriptParameters table.</summary>
            public const string InputType_Code = "InputType_Code";
            /// <summary>Column on DeploymentStepParameters table.</summary>
            public const string Parameter_Value = "Parameter_Value";
            /// <summary>Column on ScriptParameters table.</summary>
            public const string Default_Parameter_Value = "Default_Parameter_Value";
            /// <summary>If non-null, override of the default parameter value.</summary>
            public const string Overridden_Parameter_Value = "Overridden_Parameter_Value";
            /// <summary>Column on ScriptParameters table.</summary>
            public const string Parameter_Sequence_Number = "Parameter_Sequence_Number";
            /// <summary>Column on ScriptParameters table.</summary>
            public const string Parameter_Description_Text = "Parameter_Description_Text";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
        }

        /// <summary>
        /// DeploymentSteps table definition.
        /// </summary>
        [Obsolete("DeploymentSteps is obsolete. Use DeploymentSteps_Extended instead.", true)]
        public static class DeploymentSteps
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "DeploymentStep_Id"</summary>
            public const string DeploymentStep_Id = "DeploymentStep_Id";
            /// <summary>Discriminator column.</summary>
            public const string DeploymentStepType_Code = "DeploymentStepType_Code";
            /// <summary>Execution order for steps within a deployment.</summary>
            public const string DeploymentStep_Sequence = "DeploymentStep_Sequence";
            /// <summary>Foreign key to Scripts or ScriptVersions table, if DeploymentStepType_Code is Script.</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Foreign key to Feeds table, if DeploymentStepType_Code is Package.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Foreign key to Projects table, if DeploymentStepType_Code is Package.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Generic name of the package to deploy, if DeploymentStepType_Code is Package.</summary>
            public const string Package_Name = "Package_Name";
        }

        /// <summary>
        /// DeploymentSteps_Extended view definition.
        /// </summary>
        public static class DeploymentSteps_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "DeploymentStep_Id"</summary>
            public const string DeploymentStep_Id = "DeploymentStep_Id";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string DeploymentStepType_Code = "DeploymentStepType_Code";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string DeploymentStep_Sequence = "DeploymentStep_Sequence";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on DeploymentSteps table.</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Column on Scripts table.</summary>
            public const string Script_Name = "Script_Name";
            /// <summary>Column on Scripts table.</summary>
            public const string EmbedInPackage_Indicator = "EmbedInPackage_Indicator";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
        }

        /// <summary>
        /// Deployments table definition.
        /// </summary>
        [Obsolete("Deployments is obsolete. Use Deployments_Extended instead.", true)]
        public static class Deployments
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Deployment_Id"</summary>
            public const string Deployment_Id = "Deployment_Id";
            /// <summary>Foreign key to Projects table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Releases table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Foreign key to Environments table.</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Date and time the deployment was initiated.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>User who initiated the deployment.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
            /// <summary>Date and time the deployment was started.</summary>
            public const string DeploymentStart_Date = "DeploymentStart_Date";
            /// <summary>Date and time the deployment was completed.</summary>
            public const string DeploymentEnd_Date = "DeploymentEnd_Date";
            /// <summary>Current status of the deployment.</summary>
            public const string DeploymentStatus_Code = "DeploymentStatus_Code";
            /// <summary>Disables parallel deployment; ensure no other deployment is in progress for the same project and environment.</summary>
            public const string Sequential_Indicator = "Sequential_Indicator";
        }

        /// <summary>
        /// Deployments_ByServer view definition.
        /// </summary>
        public static class Deployments_ByServer
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Deployment_Id"</summary>
            public const string Deployment_Id = "Deployment_Id";
            /// <summary>Column on Deployments table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Column on Deployments table.</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Column on Environments table.</summary>
            public const string Environment_Name = "Environment_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>Column on Deployments table.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string DeploymentStart_Date = "DeploymentStart_Date";
            /// <summary>Column on Deployments table.</summary>
            public const string DeploymentEnd_Date = "DeploymentEnd_Date";
            /// <summary>Column on Deployments table.</summary>
            public const string DeploymentStatus_Code = "DeploymentStatus_Code";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string Sequential_Indicator = "Sequential_Indicator";
            /// <summary>Foreign key to Servers table.</summary>
            public const string Server_Id = "Server_Id";
            /// <summary>Column on Servers table.</summary>
            public const string Server_Name = "Server_Name";
        }

        /// <summary>
        /// Deployments_Extended view definition.
        /// </summary>
        public static class Deployments_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Deployment_Id"</summary>
            public const string Deployment_Id = "Deployment_Id";
            /// <summary>Column on Deployments table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Column on Deployments table.</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Column on Environments table.</summary>
            public const string Environment_Name = "Environment_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>Column on Deployments table.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string DeploymentStart_Date = "DeploymentStart_Date";
            /// <summary>Column on Deployments table.</summary>
            public const string DeploymentEnd_Date = "DeploymentEnd_Date";
            /// <summary>Column on Deployments table.</summary>
            public const string DeploymentStatus_Code = "DeploymentStatus_Code";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Deployments table.</summary>
            public const string Sequential_Indicator = "Sequential_Indicator";
        }

        /// <summary>
        /// EnvironmentServers table definition.
        /// </summary>
        [Obsolete("EnvironmentServers is obsolete. Use EnvironmentServers_Extended instead.", true)]
        public static class EnvironmentServers
        {
            /// <summary>Foreign key to Environments table.</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Foreign key to Servers table.</summary>
            public const string Server_Id = "Server_Id";
        }

        /// <summary>
        /// EnvironmentServers_Extended view definition.
        /// </summary>
        public static class EnvironmentServers_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Environment_Id"</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Column on Environments table.</summary>
            public const string Environment_Name = "Environment_Name";
            /// <summary>Column on Environments table.</summary>
            public const string Environment_Sequence = "Environment_Sequence";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Server_Id"</summary>
            public const string Server_Id = "Server_Id";
            /// <summary>Column on Servers table.</summary>
            public const string Server_Name = "Server_Name";
        }

        /// <summary>
        /// Environments table definition.
        /// </summary>
        public static class Environments
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Environment_Id"</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Short name of the environment.</summary>
            public const string Environment_Name = "Environment_Name";
            /// <summary>Execution order for promotions.</summary>
            public const string Environment_Sequence = "Environment_Sequence";
        }

        /// <summary>
        /// EventOccurrences table definition.
        /// </summary>
        public static class EventOccurrences
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "EventOccurrence_Id"</summary>
            public const string EventOccurrence_Id = "EventOccurrence_Id";
            /// <summary>Foreign key to EventTypes table.</summary>
            public const string Event_Code = "Event_Code";
            /// <summary>If known, the user that initiated the event.</summary>
            public const string User_Name = "User_Name";
            /// <summary>Date that the event occurred.</summary>
            public const string Occurrence_Date = "Occurrence_Date";
            /// <summary>If the event is feed-related, the Id of the feed.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Event details as XML, useful for auditing actions. May be null.</summary>
            public const string Details_Xml = "Details_Xml";
        }

        /// <summary>
        /// EventOccurrences_Users view definition.
        /// </summary>
        public static class EventOccurrences_Users
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "User_Name"</summary>
            public const string User_Name = "User_Name";
            /// <summary>Count of total event occurrences for the user.</summary>
            public const string EventOccurrence_Count = "EventOccurrence_Count";
        }

        /// <summary>
        /// EventTypes table definition.
        /// </summary>
        public static class EventTypes
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Event_Code"</summary>
            public const string Event_Code = "Event_Code";
            /// <summary>Description of the event type.</summary>
            public const string Event_Description = "Event_Description";
        }

        /// <summary>
        /// FeedAdapters table definition.
        /// </summary>
        public static class FeedAdapters
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Execution order for adapters on a feed.</summary>
            public const string FeedAdapter_Sequence = "FeedAdapter_Sequence";
            /// <summary>Human-readable name of the adapter.</summary>
            public const string FeedAdapter_Name = "FeedAdapter_Name";
            /// <summary>Discriminator column.</summary>
            public const string FeedAdapterType_Code = "FeedAdapterType_Code";
            /// <summary>Configuration properties of the adapter, common across connectors.</summary>
            public const string FeedAdapter_Configuration = "FeedAdapter_Configuration";
        }

        /// <summary>
        /// FeedLicenseUrls table definition.
        /// </summary>
        public static class FeedLicenseUrls
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "LicenseUrl_Text"</summary>
            public const string LicenseUrl_Text = "LicenseUrl_Text";
        }

        /// <summary>
        /// FeedRetentionRules table definition.
        /// </summary>
        [Obsolete("FeedRetentionRules is obsolete. Use FeedRetentionRules_Extended instead.", true)]
        public static class FeedRetentionRules
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Order to execute retention rules.</summary>
            public const string Sequence_Number = "Sequence_Number";
            /// <summary>Remove prerelease versions (with pre-release suffixes) from the feed.</summary>
            public const string DeletePrereleaseVersions_Indicator = "DeletePrereleaseVersions_Indicator";
            /// <summary>For feeds caching connector packages, indicates whether to delete the cached versions.</summary>
            public const string DeleteCached_Indicator = "DeleteCached_Indicator";
            /// <summary>Alternative to KeepUsedWithin_Days - simply keep last N versions of a package.</summary>
            public const string KeepVersions_Count = "KeepVersions_Count";
            /// <summary>Alternative to KeepVersions_Count - keep all versions of a package that were downloaded in the past N days.</summary>
            public const string KeepUsedWithin_Days = "KeepUsedWithin_Days";
            /// <summary>CSV of package IDs (globs supported) the rule applies to.</summary>
            public const string DeletePackageIds_Csv = "DeletePackageIds_Csv";
            /// <summary>Inverse of DeletePackageIds_Csv - CSV of package IDs that are excluded from the rule.</summary>
            public const string KeepPackageIds_Csv = "KeepPackageIds_Csv";
            /// <summary>Number of KBytes in the feed that triggers this rule (disabled if null).</summary>
            public const string SizeTrigger_KBytes = "SizeTrigger_KBytes";
            /// <summary>If true and SizeTrigger_KBytes specified, rule only applies when the feed exceeds the trigger value.</summary>
            public const string SizeExclusive_Indicator = "SizeExclusive_Indicator";
        }

        /// <summary>
        /// FeedRetentionRules_Extended view definition.
        /// </summary>
        public static class FeedRetentionRules_Extended
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string FeedType_Code = "FeedType_Code";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string Sequence_Number = "Sequence_Number";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string DeletePrereleaseVersions_Indicator = "DeletePrereleaseVersions_Indicator";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string KeepVersions_Count = "KeepVersions_Count";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string KeepUsedWithin_Days = "KeepUsedWithin_Days";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string DeletePackageIds_Csv = "DeletePackageIds_Csv";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string KeepPackageIds_Csv = "KeepPackageIds_Csv";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string DeleteCached_Indicator = "DeleteCached_Indicator";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string SizeTrigger_KBytes = "SizeTrigger_KBytes";
            /// <summary>Column on FeedRetentionRules table.</summary>
            public const string SizeExclusive_Indicator = "SizeExclusive_Indicator";
        }

        /// <summary>
        /// Feeds table definition.
        /// </summary>
        public static class Feeds
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>User-provided name of the feed.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Text displayed to users in the user interface.</summary>
            public const string Feed_Description = "Feed_Description";
            /// <summary>True if the feed is active and shown in the feed list.</summary>
            public const string Active_Indicator = "Active_Indicator";
            /// <summary>True if the feed is to cache packages provided by connectors.</summary>
            public const string Cache_Connectors_Indicator = "Cache_Connectors_Indicator";
            /// <summary>Column discriminator.</summary>
            public const string FeedType_Code = "FeedType_Code";
            /// <summary>Local path where packages are uploaded.</summary>
            public const string DropPath_Text = "DropPath_Text";
        }

        /// <summary>
        /// Groups table definition.
        /// </summary>
        public static class Groups
        {
            /// <summary>Name of the group (this is currently unique for the entire ProGet database).</summary>
            public const string Group_Name = "Group_Name";
        }

        /// <summary>
        /// IndexingServers table definition.
        /// </summary>
        public static class IndexingServers
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Server_Name"</summary>
            public const string Server_Name = "Server_Name";
            /// <summary>IP address of the server.</summary>
            public const string IPAddress_Text = "IPAddress_Text";
            /// <summary>Indicates the activity of the indexing service.</summary>
            public const string LastUpdated_Date = "LastUpdated_Date";
            /// <summary>Determines if the server is the primary indexer.</summary>
            public const string Primary_Indicator = "Primary_Indicator";
        }

        /// <summary>
        /// LogMessages table definition.
        /// </summary>
        public static class LogMessages
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "LogMessage_Id"</summary>
            public const string LogMessage_Id = "LogMessage_Id";
            /// <summary>If true, the log message has been marked as read,</summary>
            public const string Read_Indicator = "Read_Indicator";
            /// <summary>Date the log message was logged.</summary>
            public const string Logged_Date = "Logged_Date";
            /// <summary>The plain message text.</summary>
            public const string Message_Text = "Message_Text";
            /// <summary>An optional category for this log message.</summary>
            public const string Category_Name = "Category_Name";
            /// <summary>The message level.</summary>
            public const string Message_Level = "Message_Level";
            /// <summary>Optional, serialized system information associated with the log message.</summary>
            public const string Details_Bytes = "Details_Bytes";
        }

        /// <summary>
        /// LogMessages_Categories view definition.
        /// </summary>
        public static class LogMessages_Categories
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Category_Name"</summary>
            public const string Category_Name = "Category_Name";
        }

        /// <summary>
        /// MavenArtifactFiles table definition.
        /// </summary>
        [Obsolete("MavenArtifactFiles is obsolete. Use MavenArtifactFiles_Extended instead.", true)]
        public static class MavenArtifactFiles
        {
            /// <summary>Foreign key to MavenArtifacts table.</summary>
            public const string MavenArtifact_Id = "MavenArtifact_Id";
            /// <summary>Maven Version for the artifact (not semantic Version).</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Discriminator column. Includes Artifact, Signature and Checksum file types.</summary>
            public const string File_Type = "File_Type";
            /// <summary>SHA1 hash of the artifact file for package integrity checks.</summary>
            public const string File_SHA1_Bytes = "File_SHA1_Bytes";
            /// <summary>MD5 hash of the artifact file for package integrity checks.</summary>
            public const string File_MD5_Bytes = "File_MD5_Bytes";
            /// <summary>Size of the artifact.</summary>
            public const string File_Size = "File_Size";
            /// <summary>Date and time the artifact file was last updated.</summary>
            public const string Updated_Date = "Updated_Date";
            /// <summary>True if the artifact was cached from a connector.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Total downloads for the artifact file.</summary>
            public const string Download_Count = "Download_Count";
            /// <summary>Date and time of last download request for this artifact file.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
        }

        /// <summary>
        /// MavenArtifactFiles_Extended view definition.
        /// </summary>
        public static class MavenArtifactFiles_Extended
        {
            /// <summary>Column on MavenArtifacts table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on MavenArtifacts table.</summary>
            public const string GroupId_Text = "GroupId_Text";
            /// <summary>Generic artifact name. Typically matches a release Version.</summary>
            public const string ArtifactId_Text = "ArtifactId_Text";
            /// <summary>Maven Version for the artifact (not semantic Version).</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Discriminator column. Includes Artifact, Signature and Checksum file types.</summary>
            public const string File_Type = "File_Type";
            /// <summary>SHA1 hash of the artifact file for package integrity checks.</summary>
            public const string File_SHA1_Bytes = "File_SHA1_Bytes";
            /// <summary>MD5 hash of the artifact file for package integrity checks.</summary>
            public const string File_MD5_Bytes = "File_MD5_Bytes";
            /// <summary>Size of the artifact.</summary>
            public const string File_Size = "File_Size";
            /// <summary>Column on MavenArtifactFiles table.</summary>
            public const string Updated_Date = "Updated_Date";
            /// <summary>Column on MavenArtifactFiles table.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Column on MavenArtifactFiles table.</summary>
            public const string Download_Count = "Download_Count";
            /// <summary>Column on MavenArtifactFiles table.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
        }

        /// <summary>
        /// MavenArtifacts table definition.
        /// </summary>
        [Obsolete("MavenArtifacts is obsolete. Use MavenArtifacts_Extended instead.", true)]
        public static class MavenArtifacts
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "MavenArtifact_Id"</summary>
            public const string MavenArtifact_Id = "MavenArtifact_Id";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Logical name for a group of artifacts.</summary>
            public const string GroupId_Text = "GroupId_Text";
            /// <summary>Generic artifact name. Typically matches a release Version.</summary>
            public const string ArtifactId_Text = "ArtifactId_Text";
            /// <summary>User-provided friendly name.</summary>
            public const string Name_Text = "Name_Text";
            /// <summary>User-provided description for this artifact.</summary>
            public const string Description_Text = "Description_Text";
            /// <summary>Current release Version of this package.</summary>
            public const string ReleaseVersion_Text = "ReleaseVersion_Text";
            /// <summary>Current, possibly prerelease Version of this package.</summary>
            public const string LatestVersion_Text = "LatestVersion_Text";
        }

        /// <summary>
        /// MavenArtifacts_Extended view definition.
        /// </summary>
        public static class MavenArtifacts_Extended
        {
            /// <summary>Column on MavenArtifacts table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on MavenArtifacts table.</summary>
            public const string GroupId_Text = "GroupId_Text";
            /// <summary>Generic artifact name. Typically matches a release Version.</summary>
            public const string ArtifactId_Text = "ArtifactId_Text";
            /// <summary>User-provided friendly name.</summary>
            public const string Name_Text = "Name_Text";
            /// <summary>User-provided description for this artifact.</summary>
            public const string Description_Text = "Description_Text";
            /// <summary>Current release Version of this package.</summary>
            public const string ReleaseVersion_Text = "ReleaseVersion_Text";
            /// <summary>Current, possibly prerelease Version of this package.</summary>
            public const string LatestVersion_Text = "LatestVersion_Text";
            /// <summary>Column on MavenArtifactFiles table.</summary>
            public const string Updated_Date = "Updated_Date";
            /// <summary>Column on MavenArtifactFiles table.</summary>
            public const string Download_Count = "Download_Count";
        }

        /// <summary>
        /// MavenArtifacts_Versions view definition.
        /// </summary>
        public static class MavenArtifacts_Versions
        {
            /// <summary>Current, possibly prerelease Version of this package.</summary>
            public const string Version_Text = "Version_Text";
        }

        /// <summary>
        /// MavenConnectors table definition.
        /// </summary>
        public static class MavenConnectors
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "MavenConnector_Id"</summary>
            public const string MavenConnector_Id = "MavenConnector_Id";
            /// <summary>Indexing API endpoint for the Maven repository.</summary>
            public const string Repository_Url = "Repository_Url";
            /// <summary>Encrypted text of user_name[:password].</summary>
            public const string UserName_Bytes = "UserName_Bytes";
            /// <summary>Encrypted password.</summary>
            public const string Password_Bytes = "Password_Bytes";
            /// <summary>Request timeout in milliseconds or null for default (100 seconds).</summary>
            public const string Timeout_Period = "Timeout_Period";
            /// <summary>Date and time the repository was last indexed by ProGet.</summary>
            public const string ReceivedIndex_Date = "ReceivedIndex_Date";
        }

        /// <summary>
        /// MavenFeedConnectors table definition.
        /// </summary>
        [Obsolete("MavenFeedConnectors is obsolete. Use MavenFeedConnectors_Extended instead.", true)]
        public static class MavenFeedConnectors
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Foreign key to MavenConnectors table.</summary>
            public const string MavenConnector_Id = "MavenConnector_Id";
            /// <summary>Filter expression to exclude some artifacts from the feed.</summary>
            public const string Filter_Csv = "Filter_Csv";
        }

        /// <summary>
        /// MavenFeedConnectors_Extended view definition.
        /// </summary>
        public static class MavenFeedConnectors_Extended
        {
            /// <summary>Column on MavenFeedConnectors table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Active_Indicator = "Feed_Active_Indicator";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "MavenConnector_Id"</summary>
            public const string MavenConnector_Id = "MavenConnector_Id";
            /// <summary>Column on MavenConnectors table.</summary>
            public const string UserName_Bytes = "UserName_Bytes";
            /// <summary>Column on MavenConnectors table.</summary>
            public const string Password_Bytes = "Password_Bytes";
            /// <summary>Column on MavenConnectors table.</summary>
            public const string Timeout_Period = "Timeout_Period";
            /// <summary>Column on MavenFeedConnectors table.</summary>
            public const string Filter_Csv = "Filter_Csv";
            /// <summary>Column on MavenConnectors table.</summary>
            public const string Repository_Url = "Repository_Url";
            /// <summary>Column on MavenConnectors table.</summary>
            public const string ReceivedIndex_Date = "ReceivedIndex_Date";
        }

        /// <summary>
        /// NpmConnectorPackages table definition.
        /// </summary>
        public static class NpmConnectorPackages
        {
            /// <summary>Foreign key to NpmConnectors table.</summary>
            public const string NpmConnector_Id = "NpmConnector_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Name"</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Version"</summary>
            public const string Package_Version = "Package_Version";
            /// <summary>Date the package's metadata was cached.</summary>
            public const string Modified_Date = "Modified_Date";
            /// <summary>Caches the metadata from the upstream registry.</summary>
            public const string PackageJson_Bytes = "PackageJson_Bytes";
        }

        /// <summary>
        /// NpmConnectors table definition.
        /// </summary>
        public static class NpmConnectors
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "NpmConnector_Id"</summary>
            public const string NpmConnector_Id = "NpmConnector_Id";
            /// <summary>URL of the NPM registry to pull from.</summary>
            public const string Registry_Url = "Registry_Url";
            /// <summary>Date some package from the connector was last updated.</summary>
            public const string Updated_Date = "Updated_Date";
        }

        /// <summary>
        /// NpmFeedConnectors table definition.
        /// </summary>
        [Obsolete("NpmFeedConnectors is obsolete. Use NpmFeedConnectors_Extended instead.", true)]
        public static class NpmFeedConnectors
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Foreign key to NpmConnectors table.</summary>
            public const string NpmConnector_Id = "NpmConnector_Id";
            /// <summary>Filter expression to exclude some packages from the feed.</summary>
            public const string Filter_Csv = "Filter_Csv";
        }

        /// <summary>
        /// NpmFeedConnectors_Extended view definition.
        /// </summary>
        public static class NpmFeedConnectors_Extended
        {
            /// <summary>Column on NpmFeedConnectors table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Description = "Feed_Description";
            /// <summary>Column on Feeds table.</summary>
            public const string DropPath_Text = "DropPath_Text";
            /// <summary>Column on Feeds table.</summary>
            public const string Active_Indicator = "Active_Indicator";
            /// <summary>Column on Feeds table.</summary>
            public const string Cache_Connectors_Indicator = "Cache_Connectors_Indicator";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "NpmConnector_Id"</summary>
            public const string NpmConnector_Id = "NpmConnector_Id";
            /// <summary>Column on NpmConnectors table.</summary>
            public const string Registry_Url = "Registry_Url";
            /// <summary>Column on NpmConnectors table.</summary>
            public const string Updated_Date = "Updated_Date";
            /// <summary>Column on NpmFeedConnectors table.</summary>
            public const string Filter_Csv = "Filter_Csv";
        }

        /// <summary>
        /// NpmPackageTags table definition.
        /// </summary>
        public static class NpmPackageTags
        {
            /// <summary>Foreign key to NpmPackages table.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Name of a package tag.</summary>
            public const string Tag_Name = "Tag_Name";
            /// <summary>Version that the tag refers to.</summary>
            public const string Tag_Version = "Tag_Version";
        }

        /// <summary>
        /// NpmPackageVersions table definition.
        /// </summary>
        public static class NpmPackageVersions
        {
            /// <summary>Foreign key to NpmPackages table.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Package version number as defined in the "version" field in package.json.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>The contents of package.json from the package tarball.</summary>
            public const string PackageJson_Bytes = "PackageJson_Bytes";
            /// <summary>Download count for this version.</summary>
            public const string Download_Count = "Download_Count";
            /// <summary>Determines if this version appears in the feed.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Hash of the package tarball file for package integrity checks.</summary>
            public const string PackageHash_Bytes = "PackageHash_Bytes";
            /// <summary>Date and time the package version was last downloaded.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
            /// <summary>Size of the package tarball file.</summary>
            public const string Package_Size = "Package_Size";
            /// <summary>True if the package was cached from a connector.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
        }

        /// <summary>
        /// NpmPackages table definition.
        /// </summary>
        public static class NpmPackages
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Id"</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Identifying package name as defined in the "name" field in package.json.</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Cached count of downloads across all versions of the package.</summary>
            public const string Download_Count = "Download_Count";
        }

        /// <summary>
        /// NpmPackages_AllVersions view definition.
        /// </summary>
        public static class NpmPackages_AllVersions
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Name"</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Version_Text"</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string Download_Count = "Download_Count";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string PackageHash_Bytes = "PackageHash_Bytes";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string PackageJson_Bytes = "PackageJson_Bytes";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string Package_Size = "Package_Size";
        }

        /// <summary>
        /// NpmPackages_Latest view definition.
        /// </summary>
        public static class NpmPackages_Latest
        {
            /// <summary>Column on NpmPackages table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on NpmPackages table.</summary>
            public const string Package_Name = "Package_Name";
            /// <summary>Column on NpmPackages table.</summary>
            public const string Download_Count = "Download_Count";
            /// <summary>Latest version of the package.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string PackageJson_Bytes = "PackageJson_Bytes";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string PackageHash_Bytes = "PackageHash_Bytes";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Column on NpmPackageVersions table.</summary>
            public const string Package_Size = "Package_Size";
        }

        /// <summary>
        /// NuGetConnectors table definition.
        /// </summary>
        public static class NuGetConnectors
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Connector_Id"</summary>
            public const string Connector_Id = "Connector_Id";
            /// <summary>User-friendly name of the connector.</summary>
            public const string Connector_Name = "Connector_Name";
            /// <summary>URL to the upstream feed for the connector.</summary>
            public const string Connector_Url = "Connector_Url";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Username to use when connecting to the connector URL.</summary>
            public const string Connector_User_Name = "Connector_User_Name";
            /// <summary>Password to use when connecting to the connector URL.</summary>
            public const string Connector_Password = "Connector_Password";
            /// <summary>Request timeout in milliseconds.</summary>
            public const string Timeout_Period = "Timeout_Period";
            /// <summary>Filter expression to exclude some packages from the feed.</summary>
            public const string Filter_Csv = "Filter_Csv";
        }

        /// <summary>
        /// NuGetFeeds table definition.
        /// </summary>
        [Obsolete("NuGetFeeds is obsolete. Use NuGetFeeds_Extended instead.", true)]
        public static class NuGetFeeds
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string FeedPathOverride_Text = "FeedPathOverride_Text";
            /// <summary>API key to require when adding, updating or deleting packages from this feed.</summary>
            public const string APIKey_Text = "APIKey_Text";
            /// <summary>Enables symbol server request integration.</summary>
            public const string SymbolServerEnabled_Indicator = "SymbolServerEnabled_Indicator";
            /// <summary>For symbol server request integration, if true symbol files are removed from packages after indexing.</summary>
            public const string StripSymbolFiles_Indicator = "StripSymbolFiles_Indicator";
            /// <summary>For nuget.org, settings for uploading/downloading.</summary>
            public const string PackageStoreConfiguration_Xml = "PackageStoreConfiguration_Xml";
            /// <summary>If true, and feed is cached, URL format uses /api/nuget URLs instead of /nuget.</summary>
            public const string Legacy_Indicator = "Legacy_Indicator";
        }

        /// <summary>
        /// NuGetFeeds_Extended view definition.
        /// </summary>
        public static class NuGetFeeds_Extended
        {
            /// <summary>Column on NuGetFeeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Description = "Feed_Description";
            /// <summary>Column on Feeds table.</summary>
            public const string Active_Indicator = "Active_Indicator";
            /// <summary>Column on Feeds table.</summary>
            public const string Cache_Connectors_Indicator = "Cache_Connectors_Indicator";
            /// <summary>Column on Feeds table.</summary>
            public const string FeedType_Code = "FeedType_Code";
            /// <summary>Column on Feeds table.</summary>
            public const string DropPath_Text = "DropPath_Text";
            /// <summary>Column on NuGetFeeds table.</summary>
            public const string FeedPathOverride_Text = "FeedPathOverride_Text";
            /// <summary>Column on NuGetFeeds table.</summary>
            public const string APIKey_Text = "APIKey_Text";
            /// <summary>Column on NuGetFeeds table.</summary>
            public const string SymbolServerEnabled_Indicator = "SymbolServerEnabled_Indicator";
            /// <summary>Column on NuGetFeeds table.</summary>
            public const string StripSymbolFiles_Indicator = "StripSymbolFiles_Indicator";
            /// <summary>Column on NuGetFeeds table.</summary>
            public const string PackageStoreConfiguration_Xml = "PackageStoreConfiguration_Xml";
            /// <summary>Column on NuGetFeeds table.</summary>
            public const string Legacy_Indicator = "Legacy_Indicator";
        }

        /// <summary>
        /// NuGetPackageSymbols table definition.
        /// </summary>
        public static class NuGetPackageSymbols
        {
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Symbol_Id"</summary>
            public const string Symbol_Id = "Symbol_Id";
            /// <summary>File name of a .pdb file.</summary>
            public const string SymbolFileName_Text = "SymbolFileName_Text";
            /// <summary>Increasing symbol age. Typically "1" per file.</summary>
            public const string Symbol_Age = "Symbol_Age";
            /// <summary>Foreign key to NuGetPackages table.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Foreign key to NuGetPackages table.</summary>
            public const string Package_Version_Text = "Package_Version_Text";
            /// <summary>Relative path containing the symbol file inside the package.</summary>
            public const string Package_SymbolFilePath_Text = "Package_SymbolFilePath_Text";
        }

        /// <summary>
        /// NuGetPackages table definition.
        /// </summary>
        [Obsolete("NuGetPackages is obsolete. Use NuGetPackages_Extended instead.", true)]
        public static class NuGetPackages
        {
            /// <summary>Generic package name.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Column on NugetPackages table.</summary>
            public const string TargetFrameworks_Text = "TargetFrameworks_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Package_Size = "Package_Size";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Download_Count = "Download_Count";
            /// <summary>Column on NugetPackages table.</summary>
            public const string NuspecFile_Bytes = "NuspecFile_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string PackageHash_Bytes = "PackageHash_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Symbols_Indicator = "Symbols_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Source_Indicator = "Source_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Major_Number = "Major_Number";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Minor_Number = "Minor_Number";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Patch_Number = "Patch_Number";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Build_Number = "Build_Number";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Prerelease_Text = "Prerelease_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Prerelease_Indicator = "Prerelease_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Project_Indicator = "Project_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Listed_Indicator = "Listed_Indicator";
            /// <summary>Date and time the package version was last downloaded.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
        }

        /// <summary>
        /// NuGetPackages_Extended view definition.
        /// </summary>
        public static class NuGetPackages_Extended
        {
            /// <summary>Version-agnostic package name.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Package Version.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string TargetFrameworks_Text = "TargetFrameworks_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Package_Size = "Package_Size";
            /// <summary>Column on NugetPackages table.</summary>
            public const string PackageHash_Bytes = "PackageHash_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Version_Download_Count = "Version_Download_Count";
            /// <summary>Total downloads across all versions of this package.</summary>
            public const string Total_Download_Count = "Total_Download_Count";
            /// <summary>Column on NugetPackages table.</summary>
            public const string NuspecFile_Bytes = "NuspecFile_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Symbols_Indicator = "Symbols_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Source_Indicator = "Source_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Description = "Feed_Description";
            /// <summary>Column on Feeds table.</summary>
            public const string FeedType_Code = "FeedType_Code";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Project_Indicator = "Project_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Prerelease_Indicator = "Prerelease_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Listed_Indicator = "Listed_Indicator";
            /// <summary>Date and time the package version was last downloaded.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
            /// <summary>True for exactly one package in each package/feed that is the latest version.</summary>
            public const string LatestAbsoluteVersion_Indicator = "LatestAbsoluteVersion_Indicator";
            /// <summary>True for at most one package in each package/feed that is the latest stable version.</summary>
            public const string LatestStableVersion_Indicator = "LatestStableVersion_Indicator";
        }

        /// <summary>
        /// NuGetPackages_Latest view definition.
        /// </summary>
        public static class NuGetPackages_Latest
        {
            /// <summary>Column on NugetPackages table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string TargetFrameworks_Text = "TargetFrameworks_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Package_Size = "Package_Size";
            /// <summary>Column on NugetPackages table.</summary>
            public const string NuspecFile_Bytes = "NuspecFile_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string PackageHash_Bytes = "PackageHash_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Symbols_Indicator = "Symbols_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Source_Indicator = "Source_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Prerelease_Indicator = "Prerelease_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Version_Download_Count = "Version_Download_Count";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Total_Download_Count = "Total_Download_Count";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Project_Indicator = "Project_Indicator";
        }

        /// <summary>
        /// NuGetPackages_LatestStable view definition.
        /// </summary>
        public static class NuGetPackages_LatestStable
        {
            /// <summary>Column on NugetPackages table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string TargetFrameworks_Text = "TargetFrameworks_Text";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Published_Date = "Published_Date";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Package_Size = "Package_Size";
            /// <summary>Column on NugetPackages table.</summary>
            public const string NuspecFile_Bytes = "NuspecFile_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string PackageHash_Bytes = "PackageHash_Bytes";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Symbols_Indicator = "Symbols_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Source_Indicator = "Source_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Cached_Indicator = "Cached_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string LastDownloaded_Date = "LastDownloaded_Date";
            /// <summary>Column on NugetPackages table.</summary>
            public const string LatestAbsoluteVersion_Indicator = "LatestAbsoluteVersion_Indicator";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Version_Download_Count = "Version_Download_Count";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Total_Download_Count = "Total_Download_Count";
            /// <summary>Column on NugetPackages table.</summary>
            public const string Project_Indicator = "Project_Indicator";
        }

        /// <summary>
        /// NuGetSyncFeeds table definition.
        /// </summary>
        public static class NuGetSyncFeeds
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Url to the feed to sync from. With "/nuget" at the end.</summary>
            public const string Sync_Url = "Sync_Url";
            /// <summary>Name of the NuGet feed to sync from. Defaults to "nuget".</summary>
            public const string RemoteFeed_Name = "RemoteFeed_Name";
            /// <summary>If the feed requires an API key for push, this is it.</summary>
            public const string RemoteFeed_APIKey_Bytes = "RemoteFeed_APIKey_Bytes";
            /// <summary>Frequency in minutes to sync feed. Default to 30.</summary>
            public const string Sync_Frequency_Minutes = "Sync_Frequency_Minutes";
            /// <summary>True if the sync is periodic, else false.</summary>
            public const string Active_Indicator = "Active_Indicator";
            /// <summary>Last Successful run.</summary>
            public const string Last_Sync_Date = "Last_Sync_Date";
        }

        /// <summary>
        /// PackageDownloads table definition.
        /// </summary>
        public static class PackageDownloads
        {
            /// <summary>Name of the feed downloaded from.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Generic package name.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Version of downloaded package.</summary>
            public const string Version_Text = "Version_Text";
            /// <summary>Logged in user that downloaded the package.</summary>
            public const string User_Name = "User_Name";
            /// <summary>IP address of downloader.</summary>
            public const string IP_Address = "IP_Address";
            /// <summary>UserAgent of downloader; useful for package usage metrics.</summary>
            public const string UserAgent_Name = "UserAgent_Name";
            /// <summary>Date/time of download.</summary>
            public const string Download_Date = "Download_Date";
        }

        /// <summary>
        /// PackageIndexingErrors table definition.
        /// </summary>
        [Obsolete("PackageIndexingErrors is obsolete. Use PackageIndexingErrors_Extended instead.", true)]
        public static class PackageIndexingErrors
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Feed_Id"</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "PackageFile_Name"</summary>
            public const string PackageFile_Name = "PackageFile_Name";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string Occurrence_Date = "Occurrence_Date";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string IgnorePackage_Indicator = "IgnorePackage_Indicator";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string ErrorMessage_Text = "ErrorMessage_Text";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string StackTrace_Bytes = "StackTrace_Bytes";
        }

        /// <summary>
        /// PackageIndexingErrors_Extended view definition.
        /// </summary>
        public static class PackageIndexingErrors_Extended
        {
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string PackageFile_Name = "PackageFile_Name";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string Occurrence_Date = "Occurrence_Date";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string IgnorePackage_Indicator = "IgnorePackage_Indicator";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string ErrorMessage_Text = "ErrorMessage_Text";
            /// <summary>Column on PackageIndexingErrors table.</summary>
            public const string StackTrace_Bytes = "StackTrace_Bytes";
        }

        /// <summary>
        /// Privileges table definition.
        /// </summary>
        [Obsolete("Privileges is obsolete. Use Privileges_Extended instead.", true)]
        public static class Privileges
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Privilege_Id"</summary>
            public const string Privilege_Id = "Privilege_Id";
            /// <summary>Column on Privileges table.</summary>
            public const string Principal_Name = "Principal_Name";
            /// <summary>Column on Privileges table.</summary>
            public const string PrincipalType_Code = "PrincipalType_Code";
            /// <summary>Column on UserRoles and GroupRoles tables.</summary>
            public const string Role_Id = "Role_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Privileges table.</summary>
            public const string PrivilegeType_Code = "PrivilegeType_Code";
            /// <summary>Column on Feeds and GroupRoles tables.</summary>
            public const string UserDirectory_Id = "UserDirectory_Id";
        }

        /// <summary>
        /// Privileges_Extended view definition.
        /// </summary>
        public static class Privileges_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Privilege_Id"</summary>
            public const string Privilege_Id = "Privilege_Id";
            /// <summary>Column on Privileges table.</summary>
            public const string Principal_Name = "Principal_Name";
            /// <summary>Column on Privileges table.</summary>
            public const string PrincipalType_Code = "PrincipalType_Code";
            /// <summary>Column on Privileges table.</summary>
            public const string PrivilegeType_Code = "PrivilegeType_Code";
            /// <summary>Column on Feeds and GroupRoles tables.</summary>
            public const string UserDirectory_Id = "UserDirectory_Id";
            /// <summary>Column on UserRoles and GroupRoles tables.</summary>
            public const string Role_Id = "Role_Id";
            /// <summary>Column on Roles table.</summary>
            public const string Role_Name = "Role_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
        }

        /// <summary>
        /// ProjectEnvironments table definition.
        /// </summary>
        [Obsolete("ProjectEnvironments is obsolete. Use ProjectEnvironments_Extended instead.", true)]
        public static class ProjectEnvironments
        {
            /// <summary>Foreign key to Projects table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Foreign key to Environments table.</summary>
            public const string Environment_Id = "Environment_Id";
        }

        /// <summary>
        /// ProjectEnvironments_Extended view definition.
        /// </summary>
        public static class ProjectEnvironments_Extended
        {
            /// <summary>Column on ProjectEnvironments table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on ProjectEnvironments table.</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Column on Environments table.</summary>
            public const string Environment_Name = "Environment_Name";
            /// <summary>Column on Environments table.</summary>
            public const string Environment_Sequence = "Environment_Sequence";
        }

        /// <summary>
        /// ProjectPackageTargets table definition.
        /// </summary>
        public static class ProjectPackageTargets
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Project_Id"</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Id"</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Column on ProjectPackages table.</summary>
            public const string ProjectPackage_Target = "ProjectPackage_Target";
        }

        /// <summary>
        /// ProjectPackages table definition.
        /// </summary>
        [Obsolete("ProjectPackages is obsolete. Use ProjectPackages_Extended instead.", true)]
        public static class ProjectPackages
        {
            /// <summary>Foreign key to Projects table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Id"</summary>
            public const string Package_Id = "Package_Id";
        }

        /// <summary>
        /// ProjectPackages_Extended view definition.
        /// </summary>
        public static class ProjectPackages_Extended
        {
            /// <summary>Column on ProjectPackages table.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Column on ProjectPackages table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Column on Projects table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Feed_Name = "Feed_Name";
        }

        /// <summary>
        /// Projects table definition.
        /// </summary>
        [Obsolete("Projects is obsolete. Use Projects_Extended instead.", true)]
        public static class Projects
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Project_Id"</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Short name of the project.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Longer description for the project.</summary>
            public const string Project_Description = "Project_Description";
            /// <summary>Date and time the project was added.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>User who added the project.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
            /// <summary>Date and time the project or its releases were last modified.</summary>
            public const string ModifiedOn_Date = "ModifiedOn_Date";
            /// <summary>User who last modified the project.</summary>
            public const string ModifiedBy_User_Name = "ModifiedBy_User_Name";
        }

        /// <summary>
        /// Projects_Extended view definition.
        /// </summary>
        public static class Projects_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Project_Id"</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Description = "Project_Description";
            /// <summary>Column on Projects table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Projects table.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>Column on Projects table.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
            /// <summary>Column on Projects table.</summary>
            public const string ModifiedOn_Date = "ModifiedOn_Date";
            /// <summary>Column on Projects table.</summary>
            public const string ModifiedBy_User_Name = "ModifiedBy_User_Name";
            /// <summary>Latest Release_Number for this project.</summary>
            public const string Latest_Release_Number = "Latest_Release_Number";
        }

        /// <summary>
        /// ReleasePackageTargets table definition.
        /// </summary>
        public static class ReleasePackageTargets
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Project_Id"</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Release_Number"</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Id"</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Column on ReleasePackages table.</summary>
            public const string ReleasePackage_Target = "ReleasePackage_Target";
        }

        /// <summary>
        /// ReleasePackages table definition.
        /// </summary>
        [Obsolete("ReleasePackages is obsolete. Use ReleasePackages_Extended instead.", true)]
        public static class ReleasePackages
        {
            /// <summary>Foreign key to Releases table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Foreign key to Releases table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Package_Id"</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Semantic version string of the package.</summary>
            public const string Package_Version = "Package_Version";
        }

        /// <summary>
        /// ReleasePackages_Extended view definition.
        /// </summary>
        public static class ReleasePackages_Extended
        {
            /// <summary>Column on ReleasePackages table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Column on ReleasePackages table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Column on ReleasePackages table.</summary>
            public const string Package_Id = "Package_Id";
            /// <summary>Column on ReleasePackages table.</summary>
            public const string Package_Version = "Package_Version";
        }

        /// <summary>
        /// Releases table definition.
        /// </summary>
        [Obsolete("Releases is obsolete. Use Releases_Extended instead.", true)]
        public static class Releases
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Project_Id"</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Short name of the release, matches Major_Version.Minor_Version.Patch_Version format.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Major version number of the release.</summary>
            public const string Major_Version = "Major_Version";
            /// <summary>Minor version number of the release.</summary>
            public const string Minor_Version = "Minor_Version";
            /// <summary>Patch version number of the release.</summary>
            public const string Patch_Version = "Patch_Version";
            /// <summary>Version Build identifier.</summary>
            public const string Build_Number = "Build_Number";
            /// <summary>Pre-release version number.</summary>
            public const string Prerelease_Version = "Prerelease_Version";
            /// <summary>Long form release notes.</summary>
            public const string ReleaseNotes_Text = "ReleaseNotes_Text";
            /// <summary>Date and time the release was added.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>User who added the release.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
            /// <summary>Date and time the release or its packages were last modified.</summary>
            public const string ModifiedOn_Date = "ModifiedOn_Date";
            /// <summary>User who last modified the release.</summary>
            public const string ModifiedBy_User_Name = "ModifiedBy_User_Name";
            /// <summary>True if the package is a prerelease version.</summary>
            public const string Prerelease_Indicator = "Prerelease_Indicator";
        }

        /// <summary>
        /// Releases_Extended view definition.
        /// </summary>
        public static class Releases_Extended
        {
            /// <summary>Column on Projects table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Project_Id"</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Column on Releases table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Column on Releases table.</summary>
            public const string ReleaseNotes_Text = "ReleaseNotes_Text";
            /// <summary>Column on Releases table.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>Column on Releases table.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
            /// <summary>Column on Releases table.</summary>
            public const string ModifiedOn_Date = "ModifiedOn_Date";
            /// <summary>Column on Releases table.</summary>
            public const string ModifiedBy_User_Name = "ModifiedBy_User_Name";
        }

        /// <summary>
        /// RoleTasks table definition.
        /// </summary>
        [Obsolete("RoleTasks is obsolete. Use RoleTasks_Extended instead.", true)]
        public static class RoleTasks
        {
            /// <summary>Foreign key to Roles table.</summary>
            public const string Role_Id = "Role_Id";
            /// <summary>Foreign key to Tasks table.</summary>
            public const string Task_Id = "Task_Id";
        }

        /// <summary>
        /// RoleTasks_Extended view definition.
        /// </summary>
        public static class RoleTasks_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Role_Id"</summary>
            public const string Role_Id = "Role_Id";
            /// <summary>Column on Roles table.</summary>
            public const string Role_Name = "Role_Name";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Task_Id"</summary>
            public const string Task_Id = "Task_Id";
            /// <summary>Column on Tasks table.</summary>
            public const string Task_Name = "Task_Name";
        }

        /// <summary>
        /// Roles table definition.
        /// </summary>
        public static class Roles
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Role_Id"</summary>
            public const string Role_Id = "Role_Id";
            /// <summary>Name of the role.</summary>
            public const string Role_Name = "Role_Name";
        }

        /// <summary>
        /// ScheduledTaskExecutionLogs table definition.
        /// </summary>
        public static class ScheduledTaskExecutionLogs
        {
            /// <summary>Foreign key to ScheduledTaskExecutions table.</summary>
            public const string ScheduledTaskExecution_Id = "ScheduledTaskExecution_Id";
            /// <summary>Execution order for log messages within an execution.</summary>
            public const string LogMessage_Sequence = "LogMessage_Sequence";
            /// <summary>Log message severity/level.</summary>
            public const string LogMessage_Level = "LogMessage_Level";
            /// <summary>Text content of the log message.</summary>
            public const string LogMessage_Text = "LogMessage_Text";
        }

        /// <summary>
        /// ScheduledTaskExecutions table definition.
        /// </summary>
        public static class ScheduledTaskExecutions
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "ScheduledTaskExecution_Id"</summary>
            public const string ScheduledTaskExecution_Id = "ScheduledTaskExecution_Id";
            /// <summary>Foreign key to ScheduledTasks table.</summary>
            public const string ScheduledTask_Id = "ScheduledTask_Id";
            /// <summary>Date and time the task started.</summary>
            public const string StartedOn_Date = "StartedOn_Date";
            /// <summary>Date and time the task ended, null if still running.</summary>
            public const string EndedOn_Date = "EndedOn_Date";
            /// <summary>Severity of the most sever log message throughout the task execution.</summary>
            public const string HighestLogMessage_Level = "HighestLogMessage_Level";
            /// <summary>If manually triggered, the name of user that started the task.</summary>
            public const string InitiatedBy_User = "InitiatedBy_User";
        }

        /// <summary>
        /// ScheduledTasks table definition.
        /// </summary>
        [Obsolete("ScheduledTasks is obsolete. Use ScheduledTasks_Extended instead.", true)]
        public static class ScheduledTasks
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "ScheduledTask_Id"</summary>
            public const string ScheduledTask_Id = "ScheduledTask_Id";
            /// <summary>Discriminator column.</summary>
            public const string ScheduledTaskType_Code = "ScheduledTaskType_Code";
            /// <summary>Foreign key to Feeds table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Foreign key to NpmConnectors table.</summary>
            public const string NpmConnector_Id = "NpmConnector_Id";
            /// <summary>Foreign key to MavenConnectors table.</summary>
            public const string MavenConnector_Id = "MavenConnector_Id";
            /// <summary>Frequency of running task</summary>
            public const string Frequency_Hours = "Frequency_Hours";
            /// <summary>(Minutes from midnight UTC, e..g, 7-7:59 (UTC) => 420, 12:30-12:59 (UTC) => 750)</summary>
            public const string StartTimeOfDay_Minutes = "StartTimeOfDay_Minutes";
            /// <summary>(Minutes from midnight UTC)</summary>
            public const string EndTimeOfDay_Minutes = "EndTimeOfDay_Minutes";
            /// <summary>Disables future execution of the task if not checked.</summary>
            public const string Active_Indicator = "Active_Indicator";
            /// <summary>If populated, earliest task is executed immediately, overriding other values.</summary>
            public const string RunImmediately_User = "RunImmediately_User";
        }

        /// <summary>
        /// ScheduledTasks_Extended view definition.
        /// </summary>
        public static class ScheduledTasks_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "ScheduledTask_Id"</summary>
            public const string ScheduledTask_Id = "ScheduledTask_Id";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string ScheduledTaskType_Code = "ScheduledTaskType_Code";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string Feed_Id = "Feed_Id";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Name = "Feed_Name";
            /// <summary>Column on Feeds table.</summary>
            public const string FeedType_Code = "FeedType_Code";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string NpmConnector_Id = "NpmConnector_Id";
            /// <summary>Column on NpmConnectors table.</summary>
            public const string NpmRegistry_Url = "NpmRegistry_Url";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string MavenConnector_Id = "MavenConnector_Id";
            /// <summary>Column on MavenConnectors table.</summary>
            public const string MavenRepository_Url = "MavenRepository_Url";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string Frequency_Hours = "Frequency_Hours";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string StartTimeOfDay_Minutes = "StartTimeOfDay_Minutes";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string EndTimeOfDay_Minutes = "EndTimeOfDay_Minutes";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string Active_Indicator = "Active_Indicator";
            /// <summary>Column on Feeds table.</summary>
            public const string Feed_Active_Indicator = "Feed_Active_Indicator";
            /// <summary>Column on ScheduledTasks table.</summary>
            public const string RunImmediately_User = "RunImmediately_User";
            /// <summary>Indicates if the scheduled task is currently executing.</summary>
            public const string Running_Indicator = "Running_Indicator";
            /// <summary>The ID of the most recent execution of the scheduled task.</summary>
            public const string LastExecution_Id = "LastExecution_Id";
            /// <summary>The date/time that the most recent execution of the scheduled task began.</summary>
            public const string LastStart_Date = "LastStart_Date";
        }

        /// <summary>
        /// ScriptParameters table definition.
        /// </summary>
        public static class ScriptParameters
        {
            /// <summary>Foreign key to Scripts table.</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Execution order for parameters within a script.</summary>
            public const string Sequence_Number = "Sequence_Number";
            /// <summary>Name of the parameter, as referenced within scripts.</summary>
            public const string Parameter_Name = "Parameter_Name";
            /// <summary>Description of the parameter.</summary>
            public const string Description_Text = "Description_Text";
            /// <summary>Default value for the parameter.</summary>
            public const string DefaultValue_Text = "DefaultValue_Text";
            /// <summary>Discriminator column to determine how users can input the parameter.</summary>
            public const string InputType_Code = "InputType_Code";
        }

        /// <summary>
        /// ScriptVersions table definition.
        /// </summary>
        [Obsolete("ScriptVersions is obsolete. Use ScriptVersions_Extended instead.", true)]
        public static class ScriptVersions
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Script_Id"</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Script_Version"</summary>
            public const string Script_Version = "Script_Version";
            /// <summary>Contents of this version of the script.</summary>
            public const string Contents_Bytes = "Contents_Bytes";
            /// <summary>Date this version of the script was added.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>Name of the user who added this version.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
        }

        /// <summary>
        /// ScriptVersions_Extended view definition.
        /// </summary>
        public static class ScriptVersions_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Script_Id"</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Script_Version"</summary>
            public const string Script_Version = "Script_Version";
            /// <summary>Column on Scripts table.</summary>
            public const string Script_Name = "Script_Name";
            /// <summary>Column on ScriptVersions table.</summary>
            public const string Contents_Bytes = "Contents_Bytes";
            /// <summary>Column on ScriptVersions table.</summary>
            public const string CreatedOn_Date = "CreatedOn_Date";
            /// <summary>Column on ScriptVersions table.</summary>
            public const string CreatedBy_User_Name = "CreatedBy_User_Name";
        }

        /// <summary>
        /// Scripts table definition.
        /// </summary>
        [Obsolete("Scripts is obsolete. Use Scripts_Extended instead.", true)]
        public static class Scripts
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Script_Id"</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Name of the script.</summary>
            public const string Script_Name = "Script_Name";
            /// <summary>Deployment steps can embed/schedule execution of scripts in the package instead of executing directly from the database.</summary>
            public const string EmbedInPackage_Indicator = "EmbedInPackage_Indicator";
            /// <summary>True if the script is a system script. System scripts cannot be deleted.</summary>
            public const string System_Indicator = "System_Indicator";
            /// <summary>False if the script has been deleted.</summary>
            public const string Active_Indicator = "Active_Indicator";
        }

        /// <summary>
        /// Scripts_Extended view definition.
        /// </summary>
        public static class Scripts_Extended
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Script_Id"</summary>
            public const string Script_Id = "Script_Id";
            /// <summary>Column on Scripts table.</summary>
            public const string Script_Name = "Script_Name";
            /// <summary>Column on Scripts table.</summary>
            public const string EmbedInPackage_Indicator = "EmbedInPackage_Indicator";
            /// <summary>Column on Scripts table.</summary>
            public const string System_Indicator = "System_Indicator";
            /// <summary>Column on Scripts table.</summary>
            public const string Active_Indicator = "Active_Indicator";
            /// <summary>New versions are added as the script is edited.</summary>
            public const string Latest_Version = "Latest_Version";
            /// <summary>Column on ScriptVersions table.</summary>
            public const string Latest_Contents = "Latest_Contents";
            /// <summary>Column on ScriptVersions table.</summary>
            public const string LatestEditBy_User_Name = "LatestEditBy_User_Name";
            /// <summary>Column on ScriptVersions table.</summary>
            public const string LatestEditOn_Date = "LatestEditOn_Date";
            /// <summary>Count of deployment steps using this script.</summary>
            public const string Usage_Count = "Usage_Count";
        }

        /// <summary>
        /// ServerTargets table definition.
        /// </summary>
        public static class ServerTargets
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Server_Id"</summary>
            public const string Server_Id = "Server_Id";
            /// <summary>Target of a server (further classifies servers within an environment).</summary>
            public const string Server_Target = "Server_Target";
        }

        /// <summary>
        /// Servers table definition.
        /// </summary>
        public static class Servers
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Server_Id"</summary>
            public const string Server_Id = "Server_Id";
            /// <summary>Server friendly name.</summary>
            public const string Server_Name = "Server_Name";
            /// <summary>DNS or IP address of the server or service.</summary>
            public const string Server_Address = "Server_Address";
            /// <summary>Enable SSL for connecting to the server or service.</summary>
            public const string Ssl_Indicator = "Ssl_Indicator";
            /// <summary>Server port number.</summary>
            public const string Server_Port = "Server_Port";
            /// <summary>Username to provide for server authentication.</summary>
            public const string UserName_Text = "UserName_Text";
            /// <summary>Encrypted password to provide for server authentication.</summary>
            public const string EncryptedPassword_Bytes = "EncryptedPassword_Bytes";
            /// <summary>Full path to the Chocolatey bin folder.</summary>
            public const string ChocolateyBin_Path = "ChocolateyBin_Path";
        }

        /// <summary>
        /// Tasks table definition.
        /// </summary>
        public static class Tasks
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Task_Id"</summary>
            public const string Task_Id = "Task_Id";
            /// <summary>Name of the task.</summary>
            public const string Task_Name = "Task_Name";
            /// <summary>True if the task can be assigned to feed roles.</summary>
            public const string Feed_Scopeable_Indicator = "Feed_Scopeable_Indicator";
            /// <summary>True if the task can be assigned to project roles.</summary>
            public const string Project_Scopeable_Indicator = "Project_Scopeable_Indicator";
            /// <summary>True if the task can be assigned to environment roles.</summary>
            public const string Environment_Scopeable_Indicator = "Environment_Scopeable_Indicator";
        }

        /// <summary>
        /// UniqueServerTargets view definition.
        /// </summary>
        public static class UniqueServerTargets
        {
            /// <summary>Target of a server (further classifies servers within an environment).</summary>
            public const string Server_Target = "Server_Target";
        }

        /// <summary>
        /// UserDirectories table definition.
        /// </summary>
        public static class UserDirectories
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "UserDirectory_Id"</summary>
            public const string UserDirectory_Id = "UserDirectory_Id";
            /// <summary>Alternate name for a user directory as configured by the database administrator.</summary>
            public const string UserDirectory_Name = "UserDirectory_Name";
            /// <summary>Discriminator column.</summary>
            public const string UserDirectory_Configuration = "UserDirectory_Configuration";
        }

        /// <summary>
        /// UserGroups table definition.
        /// </summary>
        public static class UserGroups
        {
            /// <summary>Foreign key to Users table.</summary>
            public const string User_Name = "User_Name";
            /// <summary>Foreign key to Groups table.</summary>
            public const string Group_Name = "Group_Name";
        }

        /// <summary>
        /// Users table definition.
        /// </summary>
        public static class Users
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "User_Name"</summary>
            public const string User_Name = "User_Name";
            /// <summary>Full name of the user.</summary>
            public const string Display_Name = "Display_Name";
            /// <summary>Email address of the user.</summary>
            public const string Email_Address = "Email_Address";
            /// <summary>Randomly generated salt used when password hashing.</summary>
            public const string Salt_Bytes = "Salt_Bytes";
            /// <summary>Salted password hash.</summary>
            public const string Password_Bytes = "Password_Bytes";
            /// <summary>If set, indicates that the password hash uses the legacy format.</summary>
            public const string LegacyPassword_Indicator = "LegacyPassword_Indicator";
        }

        /// <summary>
        /// Variables table definition.
        /// </summary>
        [Obsolete("Variables is obsolete. Use Variables_Extended instead.", true)]
        public static class Variables
        {
            /// <summary>Not a field; for convenience, can be used to identify columns just as "Variable_Name"</summary>
            public const string Variable_Name = "Variable_Name";
            /// <summary>Value of the variable.</summary>
            public const string Variable_Value = "Variable_Value";
            /// <summary>Foreign key to Projects table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Foreign key to Releases table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Foreign key to Environments table.</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Foreign key to Servers table.</summary>
            public const string Server_Id = "Server_Id";
            /// <summary>If true, variable can be referenced in PowerShell scripts.</summary>
            public const string ExportToPowerShell_Indicator = "ExportToPowerShell_Indicator";
            /// <summary>If true, variable will be applied to matching "$(name)" placeholders in config files.</summary>
            public const string ApplyToConfigFiles_Indicator = "ApplyToConfigFiles_Indicator";
            /// <summary>The most restrictive scope of the variable; project, environment, release, or server, in that order.</summary>
            public const string Variable_Scope = "Variable_Scope";
        }

        /// <summary>
        /// Variables_Extended view definition.
        /// </summary>
        public static class Variables_Extended
        {
            /// <summary>Column on Variables table.</summary>
            public const string Variable_Name = "Variable_Name";
            /// <summary>Column on Variables table.</summary>
            public const string Variable_Value = "Variable_Value";
            /// <summary>Column on Variables table.</summary>
            public const string Project_Id = "Project_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Name = "Project_Name";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Feed_Id = "Project_Feed_Id";
            /// <summary>Column on Projects table.</summary>
            public const string Project_Feed_Name = "Project_Feed_Name";
            /// <summary>Column on Variables table.</summary>
            public const string Release_Number = "Release_Number";
            /// <summary>Column on Variables table.</summary>
            public const string Environment_Id = "Environment_Id";
            /// <summary>Column on Environments table.</summary>
            public const string Environment_Name = "Environment_Name";
            /// <summary>Column on Variables table.</summary>
            public const string Server_Id = "Server_Id";
            /// <summary>Column on Servers table.</summary>
            public const string Server_Name = "Server_Name";
            /// <summary>Column on Variables table.</summary>
            public const string ExportToPowerShell_Indicator = "ExportToPowerShell_Indicator";
            /// <summary>Column on Variables table.</summary>
            public const string ApplyToConfigFiles_Indicator = "ApplyToConfigFiles_Indicator";
            /// <summary>Column on Variables table.</summary>
            public const string Variable_Scope = "Variable_Scope";
        }

    }
}
