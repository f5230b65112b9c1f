/*
 * These are plain row classes whose public settable properties carry the column names. When
 * DExtensions.AsStrongTyped fills one of them, each property reads the column of the same name.
 * String, Byte[] and DateTime? properties turn DBNull into null, while an Int32 property needs a
 * non-null value of exactly that type. Empty derived classes add no members, and because
 * Type.GetProperties includes inherited public properties, they map the same columns as their
 * base.
 */
using System;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    // Rows of the older data generation that the newer Tables do not have (a row they hold under
    // another name derives from it); columns as in TableDefs or, where TableDefs has none, as their callers read them.
    namespace Tables
    {
        /// <summary>
        /// Feed_Id is a plain Int32, so a row with NULL there cannot be mapped by AsStrongTyped; a
        /// NULL LicenseUrl_Text becomes null.
        /// </summary>
        public class FeedLicenseUrls
        {
            public Int32 Feed_Id { get; set; }
            public String LicenseUrl_Text { get; set; }
        }
        /// <summary>
        /// Registry_Url and Filter_Csv map DBNull to null; Feed_Id and Sequence_Number need
        /// non-null integer values.
        /// </summary>
        public class BowerConnectors
        {
            public Int32 Feed_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public String Registry_Url { get; set; }
            public String Filter_Csv { get; set; }
        }
        /// <summary>
        /// Only Feed_Id is non-nullable; both names may come back null.
        /// </summary>
        public class DeployablePackages_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Package_Name { get; set; }
        }
        /// <summary>
        /// LogEntry_Text may be null; Deployment_Id and LogEntry_Sequence must be non-null Int32
        /// values.
        /// </summary>
        public class DeploymentLogEntries
        {
            public Int32 Deployment_Id { get; set; }
            public Int32 LogEntry_Sequence { get; set; }
            public String LogEntry_Text { get; set; }
        }
        /// <summary>
        /// Allow_Indicator is a String, so its column must hold text or NULL; a boxed char or bool
        /// would fail the cast in DBNullCastClass.
        /// </summary>
        public class ConnectorFilters
        {
            public Int32 Connector_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public String Allow_Indicator { get; set; }
            public String Rule_Text { get; set; }
        }
        /// <summary>
        /// Adds no members; GetProperties returns the public settable properties inherited from
        /// Connectors, so it maps the same columns.
        /// </summary>
        public class Connectors_Extended : Connectors { }
        /// <summary>
        /// Six of its sixteen properties are plain Int32, so a row with NULL in Project_Id,
        /// Script_Id or Feed_Id throws InvalidCastException rather than yielding zero.
        /// </summary>
        public class DeploymentStepParameters_Extended
        {
            public Int32 DeploymentStep_Id { get; set; }
            public String DeploymentStepType_Code { get; set; }
            public Int32 DeploymentStep_Sequence { get; set; }
            public Int32 Project_Id { get; set; }
            public String Package_Name { get; set; }
            public Int32 Script_Id { get; set; }
            public String Script_Name { get; set; }
            public String Parameter_Name { get; set; }
            public String InputType_Code { get; set; }
            public String Parameter_Value { get; set; }
            public String Default_Parameter_Value { get; set; }
            /// <summary>
            /// Parameter_Value, Default_Parameter_Value and Overridden_Parameter_Value are three
            /// separate string columns, and each maps DBNull to null.
            /// </summary>
            public String Overridden_Parameter_Value { get; set; }
            public Int32 Parameter_Sequence_Number { get; set; }
            public String Parameter_Description_Text { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
        }
        /// <summary>
        /// Script_Id, Feed_Id and Project_Id are all plain Int32, so every row needs a value in all
        /// three columns.
        /// </summary>
        public class DeploymentSteps_Extended
        {
            public Int32 DeploymentStep_Id { get; set; }
            public String DeploymentStepType_Code { get; set; }
            public Int32 DeploymentStep_Sequence { get; set; }
            public Int32 Script_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public Int32 Project_Id { get; set; }
            public String Package_Name { get; set; }
            public String Script_Name { get; set; }
            public String EmbedInPackage_Indicator { get; set; }
            public String Feed_Name { get; set; }
        }
        /// <summary>
        /// The three dates are DateTime? and map NULL to null; Release_Number, Environment_Id and
        /// Feed_Id are plain Int32 and must be present.
        /// </summary>
        public class Deployments_Extended
        {
            public Int32 Deployment_Id { get; set; }
            public Int32 Project_Id { get; set; }
            public String Project_Name { get; set; }
            public Int32 Release_Number { get; set; }
            public Int32 Environment_Id { get; set; }
            public String Environment_Name { get; set; }
            public DateTime? CreatedOn_Date { get; set; }
            public String CreatedBy_User_Name { get; set; }
            public DateTime? DeploymentStart_Date { get; set; }
            public DateTime? DeploymentEnd_Date { get; set; }
            public String DeploymentStatus_Code { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Sequential_Indicator { get; set; }
        }
        /// <summary>
        /// All three Int32 columns, Environment_Sequence included, must be non-null; the two names
        /// may be null.
        /// </summary>
        public class EnvironmentServers_Extended
        {
            public Int32 Environment_Id { get; set; }
            public String Environment_Name { get; set; }
            public Int32 Environment_Sequence { get; set; }
            public Int32 Server_Id { get; set; }
            public String Server_Name { get; set; }
        }
        /// <summary>
        /// Has the same three environment columns as EnvironmentServers_Extended.
        /// </summary>
        public class Environments
        {
            public Int32 Environment_Id { get; set; }
            public String Environment_Name { get; set; }
            public Int32 Environment_Sequence { get; set; }
        }
        /// <summary>
        /// Detail_Name and Detail_Value are both strings, so a numeric detail column fails the cast
        /// unless it is returned as text.
        /// </summary>
        public class EventOccurenceDetails
        {
            public Int32 EventOccurence_Id { get; set; }
            public String Detail_Name { get; set; }
            public String Detail_Value { get; set; }
        }
        /// <summary>
        /// Adds no members to EventOccurrences and differs from its base only in the spelling of
        /// its name.
        /// </summary>
        public class EventOccurences : EventOccurrences { }
        /// <summary>
        /// Start_Date maps NULL to null, but Package_Count and PackagesReceived_Count are plain
        /// Int32, so a NULL count fails rather than reading as zero.
        /// </summary>
        public class FeedDownloadJobs_Extended
        {
            public Int32 Connector_Id { get; set; }
            public String JobStatus_Code { get; set; }
            public Int32 Package_Count { get; set; }
            public DateTime? Start_Date { get; set; }
            public String DownloadToCache_Indicator { get; set; }
            public String OverwritePackages_Indicator { get; set; }
            public Int32 PackagesReceived_Count { get; set; }
        }
        /// <summary>
        /// UserName_Bytes and Password_Bytes are Byte[], a reference type, so DBNull becomes null
        /// through DBNullCastClass, while a varbinary value arrives as byte[] and casts directly.
        /// </summary>
        public class MavenConnectors
        {
            public Int32 MavenConnector_Id { get; set; }
            public String Repository_Url { get; set; }
            public Byte[] UserName_Bytes { get; set; }
            public Byte[] Password_Bytes { get; set; }
            public Int32 Timeout_Period { get; set; }
            public DateTime? ReceivedIndex_Date { get; set; }
        }
        /// <summary>
        /// Carries every MavenConnectors column, plus Feed_Id, Feed_Name, Feed_Active_Indicator and
        /// Filter_Csv.
        /// </summary>
        public class MavenFeedConnectors_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Feed_Active_Indicator { get; set; }
            public Int32 MavenConnector_Id { get; set; }
            public Byte[] UserName_Bytes { get; set; }
            public Byte[] Password_Bytes { get; set; }
            /// <summary>
            /// Timeout_Period is Int32 with no nullable form, so a NULL timeout cannot be mapped.
            /// </summary>
            public Int32 Timeout_Period { get; set; }
            public String Filter_Csv { get; set; }
            public String Repository_Url { get; set; }
            public DateTime? ReceivedIndex_Date { get; set; }
        }
        /// <summary>
        /// IncludeInactive_Indicator is a property like the others, so any result set read into
        /// this type must also return a column of that name, or the indexer throws
        /// ArgumentException.
        /// </summary>
        public class MavenFeeds_Extended
        {
            public String IncludeInactive_Indicator { get; set; }
            public Int32 Feed_Id { get; set; }
            public Int32 IndexUpdateFrequency_Days { get; set; }
            public Int32 IndexUpdateWindowStart_Hours { get; set; }
            public Int32 IndexUpdateWindowEnd_Hours { get; set; }
            public String UpdateImmediately_Indicator { get; set; }
            public String IndexUpdateEnabled_Indicator { get; set; }
            /// <summary>
            /// Of the non-string columns, LastIndexUpdate_Date is the only one that tolerates NULL;
            /// the six Int32 properties, this percent included, need a value on every row.
            /// </summary>
            public Int32 IndexUpdateStatus_Percent { get; set; }
            public DateTime? LastIndexUpdate_Date { get; set; }
            public Int32 LastIndexUpdateDuration_Seconds { get; set; }
            public String LastIndexUpdateLog_Text { get; set; }
        }
        public class NotifierEventCodes
        {
            public Int32 Notifier_Id { get; set; }
            public String Event_Code { get; set; }
        }
        /// <summary>
        /// Notifier_Id is the only non-string property, so every other column may be NULL.
        /// </summary>
        public class Notifiers
        {
            public Int32 Notifier_Id { get; set; }
            public String Notifier_Name { get; set; }
            public String Notifier_Description { get; set; }
            public String Notifier_Configuration { get; set; }
            public String Owner_User_Name { get; set; }
            public String Active_Indicator { get; set; }
            public String EventCodeList_Csv { get; set; }
        }
        /// <summary>
        /// Updated_Date is nullable; NpmConnector_Id is not.
        /// </summary>
        public class NpmConnectors
        {
            public Int32 NpmConnector_Id { get; set; }
            public String Registry_Url { get; set; }
            public DateTime? Updated_Date { get; set; }
        }
        /// <summary>
        /// Contains all three NpmConnectors columns together with feed columns and Filter_Csv; only
        /// Feed_Id and NpmConnector_Id must be non-null.
        /// </summary>
        public class NpmFeedConnectors_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Feed_Description { get; set; }
            public String DropPath_Text { get; set; }
            public String Active_Indicator { get; set; }
            public String Cache_Connectors_Indicator { get; set; }
            public Int32 NpmConnector_Id { get; set; }
            public String Registry_Url { get; set; }
            public DateTime? Updated_Date { get; set; }
            public String Filter_Csv { get; set; }
        }
        /// <summary>
        /// Connector_Password is a plain String, unlike the Byte[] credentials of MavenConnectors,
        /// so its column must hold text or NULL.
        /// </summary>
        public class NuGetConnectors
        {
            public Int32 Connector_Id { get; set; }
            public String Connector_Name { get; set; }
            public String Connector_Url { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Connector_User_Name { get; set; }
            public String Connector_Password { get; set; }
            public Int32 Timeout_Period { get; set; }
            public String Filter_Csv { get; set; }
        }
        /// <summary>
        /// Adds nothing to DeploymentStepParameters_Extended and maps its sixteen columns.
        /// </summary>
        public class PackageDeploymentStepParameters_Extended : DeploymentStepParameters_Extended { }
        /// <summary>
        /// Adds nothing to DeploymentSteps_Extended and maps its ten columns.
        /// </summary>
        public class PackageDeploymentSteps_Extended : DeploymentSteps_Extended { }
        /// <summary>
        /// StackTrace_Bytes is Byte[] and maps NULL to null; Feed_Id is the only plain Int32.
        /// </summary>
        public class PackageIndexingErrors_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String PackageFile_Name { get; set; }
            public DateTime? Occurrence_Date { get; set; }
            public String IgnorePackage_Indicator { get; set; }
            public String ErrorMessage_Text { get; set; }
            public Byte[] StackTrace_Bytes { get; set; }
        }
        /// <summary>
        /// Packages_Extended, Packages_Latest and Packages_LatestStable each add nothing to the
        /// matching NuGetPackages type.
        /// </summary>
        public class Packages_Extended : NuGetPackages_Extended { }
        public class Packages_Latest : NuGetPackages_Latest { }
        public class Packages_LatestStable : NuGetPackages_LatestStable { }
        /// <summary>
        /// Together with ProjectDeploymentSteps_Extended, it mirrors the Package pair above, adding
        /// no columns to its base.
        /// </summary>
        public class ProjectDeploymentStepParameters_Extended : DeploymentStepParameters_Extended { }
        public class ProjectDeploymentSteps_Extended : DeploymentSteps_Extended { }
        /// <summary>
        /// Every non-name column is a plain Int32 and must be present.
        /// </summary>
        public class ProjectEnvironments_Extended
        {
            public Int32 Project_Id { get; set; }
            public Int32 Environment_Id { get; set; }
            public String Environment_Name { get; set; }
            public Int32 Environment_Sequence { get; set; }
        }
        /// <summary>
        /// Both ids are Int32 and must be non-null; ProjectPackage_Target may be null.
        /// </summary>
        public class ProjectPackageTargets
        {
            public Int32 Project_Id { get; set; }
            public Int32 Package_Id { get; set; }
            public String ProjectPackage_Target { get; set; }
        }
        /// <summary>
        /// Package_Id, Project_Id and Feed_Id must all be non-null.
        /// </summary>
        public class ProjectPackages_Extended
        {
            public Int32 Package_Id { get; set; }
            public Int32 Project_Id { get; set; }
            public String Project_Name { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
        }
        /// <summary>
        /// Latest_Release_Number is a plain Int32, so a row where that column is NULL cannot be
        /// mapped; the two dates may be NULL.
        /// </summary>
        public class Projects_Extended
        {
            public Int32 Project_Id { get; set; }
            public String Project_Name { get; set; }
            public String Project_Description { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public DateTime? CreatedOn_Date { get; set; }
            public String CreatedBy_User_Name { get; set; }
            public DateTime? ModifiedOn_Date { get; set; }
            public String ModifiedBy_User_Name { get; set; }
            public Int32 Latest_Release_Number { get; set; }
        }
        /// <summary>
        /// Three Int32 columns, all required: Project_Id, Release_Number and Package_Id.
        /// </summary>
        public class ReleasePackageTargets
        {
            public Int32 Project_Id { get; set; }
            public Int32 Release_Number { get; set; }
            public Int32 Package_Id { get; set; }
            public String ReleasePackage_Target { get; set; }
        }
        /// <summary>
        /// Package_Version is a String, so its column must be returned as text.
        /// </summary>
        public class ReleasePackages_Extended
        {
            public Int32 Project_Id { get; set; }
            public String Project_Name { get; set; }
            public Int32 Release_Number { get; set; }
            public Int32 Package_Id { get; set; }
            public String Package_Version { get; set; }
        }
        /// <summary>
        /// Release_Number is Int32 and required; ReleaseNotes_Text and both dates may be NULL.
        /// </summary>
        public class Releases_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public Int32 Project_Id { get; set; }
            public String Project_Name { get; set; }
            public Int32 Release_Number { get; set; }
            public String ReleaseNotes_Text { get; set; }
            public DateTime? CreatedOn_Date { get; set; }
            public String CreatedBy_User_Name { get; set; }
            public DateTime? ModifiedOn_Date { get; set; }
            public String ModifiedBy_User_Name { get; set; }
        }
        /// <summary>
        /// LogMessage_Level is an Int32, so a smallint or tinyint column fails Unbox_Any, which
        /// needs an exact boxed Int32.
        /// </summary>
        public class ScheduledTaskExecutionLogs
        {
            public Int32 ScheduledTaskExecution_Id { get; set; }
            public Int32 LogMessage_Sequence { get; set; }
            public Int32 LogMessage_Level { get; set; }
            public String LogMessage_Text { get; set; }
        }
        /// <summary>
        /// DefaultValue_Text and Description_Text may be NULL; Script_Id and Sequence_Number may
        /// not.
        /// </summary>
        public class ScriptParameters
        {
            public Int32 Script_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public String Parameter_Name { get; set; }
            public String Description_Text { get; set; }
            public String DefaultValue_Text { get; set; }
            public String InputType_Code { get; set; }
        }
        /// <summary>
        /// Usage_Count is a plain Int32, so its column must be non-null on every row;
        /// LatestEditOn_Date maps NULL to null.
        /// </summary>
        public class Scripts_Extended
        {
            public Int32 Script_Id { get; set; }
            public String Script_Name { get; set; }
            public String EmbedInPackage_Indicator { get; set; }
            public String System_Indicator { get; set; }
            public String Active_Indicator { get; set; }
            public String Latest_Version { get; set; }
            public String Latest_Contents { get; set; }
            public String LatestEditBy_User_Name { get; set; }
            public DateTime? LatestEditOn_Date { get; set; }
            public Int32 Usage_Count { get; set; }
        }
        /// <summary>
        /// Server_Target may be NULL; Server_Id may not.
        /// </summary>
        public class ServerTargets
        {
            public Int32 Server_Id { get; set; }
            public String Server_Target { get; set; }
        }
        /// <summary>
        /// Server_Port is a String here, so an integer port column must be returned as text;
        /// EncryptedPassword_Bytes maps NULL to null.
        /// </summary>
        public class Servers
        {
            public Int32 Server_Id { get; set; }
            public String Server_Name { get; set; }
            public String Server_Address { get; set; }
            public String Ssl_Indicator { get; set; }
            public String Server_Port { get; set; }
            public String UserName_Text { get; set; }
            public Byte[] EncryptedPassword_Bytes { get; set; }
            public String ChocolateyBin_Path { get; set; }
        }
        /// <summary>
        /// Adds nothing to NuGetPackageSymbols.
        /// </summary>
        public class Symbols : NuGetPackageSymbols { }
        /// <summary>
        /// Holds only Server_Target, a String, so a NULL there maps to null.
        /// </summary>
        public class UniqueServerTargets
        {
            public String Server_Target { get; set; }
        }
        /// <summary>
        /// Project_Id, Project_Feed_Id, Release_Number, Environment_Id and Server_Id are all plain
        /// Int32, so a row that leaves any of them NULL fails to map instead of reading as zero.
        /// </summary>
        public class Variables_Extended
        {
            public String Variable_Name { get; set; }
            public String Variable_Value { get; set; }
            public Int32 Project_Id { get; set; }
            public String Project_Name { get; set; }
            public Int32 Project_Feed_Id { get; set; }
            public String Project_Feed_Name { get; set; }
            public Int32 Release_Number { get; set; }
            public Int32 Environment_Id { get; set; }
            public String Environment_Name { get; set; }
            public Int32 Server_Id { get; set; }
            public String Server_Name { get; set; }
            public String ExportToPowerShell_Indicator { get; set; }
            public String ApplyToConfigFiles_Indicator { get; set; }
            public String Variable_Scope { get; set; }
        }
    }
}
