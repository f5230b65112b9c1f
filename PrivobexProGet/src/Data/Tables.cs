/*
 * Declares plain data-holder classes, one per record shape, each made only of public
 * auto-properties with get and set and no constructors, methods or checks. No type refers to
 * another. Records relate only through key-named values they repeat, such as Feed_Id,
 * Connector_Id, Package_Id or Execution_Id, and callers must match these themselves. Each class
 * marked Obsolete with error set to true has an _Extended sibling that carries its columns, or
 * replacements for them, plus joined names. A new instance holds null strings, arrays and nullable
 * values and zero numbers until something assigns them.
 */
using System;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    namespace Tables
    {
        /// <summary>
        /// Holds one API-key request and its response. The request and response bodies are raw byte
        /// arrays, so no text encoding is chosen or applied in this class.
        /// </summary>
        public class ApiKeyAccessLogs
        {
            /// <summary>
            /// Int32 id. Like every non-nullable Int32 here it reads 0 until set, so 0 cannot be
            /// told apart from "never assigned".
            /// </summary>
            public Int32 ApiKeyAccessLog_Id { get; set; }
            /// <summary>
            /// Carries the key as text, the same name and type as ApiKeys.ApiKey_Text, rather than
            /// the numeric ApiKeys.ApiKey_Id.
            /// </summary>
            public String ApiKey_Text { get; set; }
            /// <summary>
            /// Non-nullable DateTime, so an unset value reads DateTime.MinValue rather than null.
            /// </summary>
            public DateTime Request_Date { get; set; }
            public String Request_Url { get; set; }
            public String Request_Method { get; set; }
            public String Request_Ip_Address { get; set; }
            /// <summary>
            /// May be null or empty. Any decoding into text is left to the code that reads it.
            /// </summary>
            public Byte[] Request_Body { get; set; }
            /// <summary>
            /// Plain Int32 with no range limit in this class.
            /// </summary>
            public Int32 Response_StatusCode { get; set; }
            public Byte[] Response_Body { get; set; }
        }
        /// <summary>
        /// Key record. ApiKey_Configuration is kept as one unparsed string, so any structure inside
        /// it is read and written outside this class.
        /// </summary>
        public class ApiKeys
        {
            public Int32 ApiKey_Id { get; set; }
            public String ApiKey_Text { get; set; }
            public String ApiKey_Description { get; set; }
            public String ApiKey_Configuration { get; set; }
        }
        /// <summary>
        /// BlockDownload_Indicator must hold a value, while Expiration_Days and Custom_Color may be
        /// null. Vulnerabilities_Extended repeats these same columns after its AssessmentType_Id.
        /// </summary>
        public class AssessmentTypes
        {
            public Int32 AssessmentType_Id { get; set; }
            public String AssessmentType_Name { get; set; }
            public YNIndicator BlockDownload_Indicator { get; set; }
            /// <summary>
            /// Nullable, so "no expiration value" (null) stays distinct from 0 days.
            /// </summary>
            public Int32? Expiration_Days { get; set; }
            public String Severity_Code { get; set; }
            /// <summary>
            /// A single nullable Int32, not split into parts. Null means no custom value and stays
            /// distinct from 0.
            /// </summary>
            public Int32? Custom_Color { get; set; }
        }
        /// <summary>
        /// Tree-shaped item record: Parent_AssetItem_Id names another AssetItem_Id by value, and
        /// null means the item has no parent.
        /// </summary>
        public class AssetItems
        {
            public Int32 AssetItem_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public Int32? Parent_AssetItem_Id { get; set; }
            public String AssetItem_Name { get; set; }
            /// <summary>
            /// Int64? so sizes above Int32.MaxValue (2,147,483,647) fit, and null marks a missing
            /// size rather than 0.
            /// </summary>
            public Int64? AssetItem_Size { get; set; }
            public String ContentType_Text { get; set; }
            /// <summary>
            /// Raw digest bytes, not hex text. A SHA-1 digest is 20 bytes long, but the setter
            /// accepts any length or null.
            /// </summary>
            public Byte[] SHA1Hash_Bytes { get; set; }
            /// <summary>
            /// Int32 counter, so it holds at most 2,147,483,647.
            /// </summary>
            public Int32 Download_Count { get; set; }
            /// <summary>
            /// Nullable: null marks an item never recorded as downloaded, whereas Created_Date
            /// below must hold a value.
            /// </summary>
            public DateTime? LastDownloaded_Date { get; set; }
            public DateTime? Modified_Date { get; set; }
            public DateTime Created_Date { get; set; }
            /// <summary>
            /// Required indicator, unlike the nullable date and size fields above.
            /// </summary>
            public YNIndicator Directory_Indicator { get; set; }
        }
        /// <summary>
        /// Has no id property of its own. Feed_Id together with Package_Name is the only
        /// identifying pair it carries.
        /// </summary>
        public class BowerPackages
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Name { get; set; }
            public String Repository_Url { get; set; }
            public Int32 Hit_Count { get; set; }
            /// <summary>
            /// Nullable, unlike Hit_Count, which reads 0 when unset.
            /// </summary>
            public DateTime? LastRequested_Date { get; set; }
        }
        /// <summary>
        /// One part of a chunked upload. It shares Feed_Id and Upload_Id with a ChunkedUploads
        /// record, and Part_Index tells parts of the same upload apart.
        /// </summary>
        public class ChunkedUploadParts
        {
            public Int32 Feed_Id { get; set; }
            /// <summary>
            /// A String id, not a number. Matching against ChunkedUploads.Upload_Id is a text
            /// comparison done by callers.
            /// </summary>
            public String Upload_Id { get; set; }
            public Int32 Part_Index { get; set; }
            /// <summary>
            /// Int64, so one part may exceed 2,147,483,647 bytes' worth of count.
            /// </summary>
            public Int64 Part_Size { get; set; }
            public DateTime Completed_Date { get; set; }
        }
        /// <summary>
        /// Header for a chunked upload. Expected_Length and Part_Size are both Int64 and are stored
        /// independently, so nothing here ties them to the sum of ChunkedUploadParts.Part_Size.
        /// </summary>
        public class ChunkedUploads
        {
            public Int32 Feed_Id { get; set; }
            public String Upload_Id { get; set; }
            public Int64 Expected_Length { get; set; }
            /// <summary>
            /// Non-nullable, so an unset start reads DateTime.MinValue.
            /// </summary>
            public DateTime Started_Date { get; set; }
            public Int64 Part_Size { get; set; }
        }
        /// <summary>
        /// Key/value pair of strings. Value_Text is not parsed here, and finding a value by
        /// Key_Name is left to callers.
        /// </summary>
        public class Configuration
        {
            public String Key_Name { get; set; }
            public String Value_Text { get; set; }
        }
        /// <summary>
        /// Cached response body for a connector request. Request_Hash and Request_Url are both byte
        /// arrays, unlike Connectors.Connector_Url, which is a String.
        /// </summary>
        public class ConnectorResponses
        {
            public Int32 ConnectorResponse_Id { get; set; }
            public Int32 Connector_Id { get; set; }
            public Byte[] Request_Hash { get; set; }
            /// <summary>
            /// Byte array rather than String, so comparing two values needs a content comparison,
            /// since == on arrays compares references.
            /// </summary>
            public Byte[] Request_Url { get; set; }
            public String Content_Type { get; set; }
            /// <summary>
            /// Int32 stored apart from Content_Bytes. Nothing in this class keeps it equal to
            /// Content_Bytes.Length, and it tops out at 2,147,483,647.
            /// </summary>
            public Int32 Content_Length { get; set; }
            public Byte[] Content_Bytes { get; set; }
            public DateTime LastUsed_Date { get; set; }
            public DateTime Populated_Date { get; set; }
            /// <summary>
            /// Int32 counter with no limit check here.
            /// </summary>
            public Int32 Request_Count { get; set; }
        }
        /// <summary>
        /// Same columns as ConnectorResponses except Content_Bytes, so Content_Length is the only
        /// size information this shape carries.
        /// </summary>
        public class ConnectorResponses_Slim
        {
            public Int32 ConnectorResponse_Id { get; set; }
            public Int32 Connector_Id { get; set; }
            public Byte[] Request_Hash { get; set; }
            public Byte[] Request_Url { get; set; }
            public String Content_Type { get; set; }
            public Int32 Content_Length { get; set; }
            public DateTime LastUsed_Date { get; set; }
            public DateTime Populated_Date { get; set; }
            public Int32 Request_Count { get; set; }
        }
        /// <summary>
        /// Connector definition. Password_Bytes is raw bytes and Filter_Csv is one string, so
        /// splitting filters or turning the password into text happens outside this class.
        /// </summary>
        public class Connectors
        {
            public Int32 Connector_Id { get; set; }
            public String Connector_Name { get; set; }
            public String Connector_Url { get; set; }
            public String FeedType_Name { get; set; }
            public String User_Name { get; set; }
            /// <summary>
            /// Raw bytes. This class does no conversion to or from text.
            /// </summary>
            public Byte[] Password_Bytes { get; set; }
            /// <summary>
            /// Int32 with no unit stated in this class and no range check.
            /// </summary>
            public Int32 Timeout_Period { get; set; }
            public String Filter_Csv { get; set; }
            /// <summary>
            /// Nullable, like LastTest_Date and Package_Count, so null means no value recorded.
            /// </summary>
            public DateTime? IndexUpdated_Date { get; set; }
            public String Status_Code { get; set; }
            public Int64? Package_Count { get; set; }
            public DateTime? LastTest_Date { get; set; }
            /// <summary>
            /// The MetadataCache indicator plus the two Int32 values below describe caching for
            /// this connector. Only the indicator also appears in FeedConnectors_Extended.
            /// </summary>
            public YNIndicator MetadataCache_Enabled_Indicator { get; set; }
            public Int32 MetadataCache_Minutes { get; set; }
            public Int32 MetadataCache_Count { get; set; }
        }
        /// <summary>
        /// Credential record. Configuration_Xml is an unparsed string, and CredentialType_Name is
        /// free text rather than an enum.
        /// </summary>
        public class Credentials
        {
            public Int32 Credential_Id { get; set; }
            public String Credential_Name { get; set; }
            public String CredentialType_Name { get; set; }
            public String Configuration_Xml { get; set; }
            /// <summary>
            /// Required indicator: a new instance holds the type's default until set.
            /// </summary>
            public YNIndicator AllowFunctionAccess_Indicator { get; set; }
        }
        /// <summary>
        /// Dashboard summary per feed. The counts and sizes are nullable, so null stays distinct
        /// from 0, while Active_Indicator must hold a value.
        /// </summary>
        public class DashboardFeeds
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String FeedType_Name { get; set; }
            public Int32? Package_Download_Count { get; set; }
            public Int32? Package_Count { get; set; }
            /// <summary>
            /// Int64? like Cache_Size, while the counts above are Int32?.
            /// </summary>
            public Int64? Feed_Size { get; set; }
            public Int64? Cache_Size { get; set; }
            public YNIndicator Active_Indicator { get; set; }
        }
        /// <summary>
        /// One count per feed and assessment type, carrying the type's name and Custom_Color copied
        /// from AssessmentTypes rather than its id.
        /// </summary>
        public class DashboardFeeds_VulnerabilityAssessments
        {
            public Int32 Feed_Id { get; set; }
            public String AssessmentType_Name { get; set; }
            public Int32? Custom_Color { get; set; }
            public Int32? Vulnerability_Count { get; set; }
        }
        /// <summary>
        /// Total_Size is Int64? per package name within a feed, and null means no total.
        /// </summary>
        public class DashboardPackages_Largest
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Name { get; set; }
            public Int64? Total_Size { get; set; }
        }
        /// <summary>
        /// Package_Id here is a String, whereas NpmPackages and NpmPackageTags use an Int32
        /// Package_Id, so same-named values are not interchangeable.
        /// </summary>
        public class DashboardPackages_Latest
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Package_Id { get; set; }
            public String Version_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public String FeedType_Name { get; set; }
            /// <summary>
            /// Named Group_Id here, while most other shapes use Group_Name for the group string.
            /// </summary>
            public String Group_Id { get; set; }
        }
        /// <summary>
        /// Deleted package entry whose name, group, version and file type are all byte arrays.
        /// Comparing them with String columns elsewhere needs decoding with an encoding chosen
        /// outside this class.
        /// </summary>
        public class DeletedPackages
        {
            public Int32 Feed_Id { get; set; }
            /// <summary>
            /// Byte[] can be null. Equality between two arrays needs a content comparison, not ==.
            /// </summary>
            public Byte[] Group_Name { get; set; }
            public Byte[] Package_Name { get; set; }
            public Byte[] Version_Text { get; set; }
            public Byte[] File_Type { get; set; }
            /// <summary>
            /// Non-nullable DateTime, so unset reads DateTime.MinValue.
            /// </summary>
            public DateTime DeletedOn_Date { get; set; }
        }
        /// <summary>
        /// Docker blob keyed by Feed_Id and the Blob_Digest string. Blob_Size is a required Int64,
        /// while LastRequested_Date is nullable.
        /// </summary>
        public class DockerBlobs
        {
            public Int32 Feed_Id { get; set; }
            public String Blob_Digest { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime? LastRequested_Date { get; set; }
            public Int64 Blob_Size { get; set; }
        }
        /// <summary>
        /// Upload still in progress. BytesReceived_Count is Int64 and LatestChunkReceived_Date must
        /// hold a value.
        /// </summary>
        public class DockerBlobUploads
        {
            public Int32 Feed_Id { get; set; }
            public String Upload_Id { get; set; }
            public Int64 BytesReceived_Count { get; set; }
            public DateTime LatestChunkReceived_Date { get; set; }
        }
        /// <summary>
        /// Docker image manifest stored as raw bytes in ManifestJson_Bytes. Parsing the JSON
        /// happens outside this class.
        /// </summary>
        public class DockerImages
        {
            public Int32 Feed_Id { get; set; }
            public String Repository_Name { get; set; }
            public String Image_Digest { get; set; }
            /// <summary>
            /// May be null. No JSON validation happens in this class.
            /// </summary>
            public Byte[] ManifestJson_Bytes { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime Published_Date { get; set; }
        }
        /// <summary>
        /// Maps Tag_Name within a feed and repository to an Image_Digest string, which matches
        /// DockerImages.Image_Digest by value.
        /// </summary>
        public class DockerImageTags
        {
            public Int32 Feed_Id { get; set; }
            public String Repository_Name { get; set; }
            public String Tag_Name { get; set; }
            public String Image_Digest { get; set; }
        }
        /// <summary>
        /// Repository summary. Download_Count, Updated_Date and Image_Count are nullable, and the
        /// two description fields have the same names as DockerRepositoryDescriptions.
        /// </summary>
        public class DockerRepositories
        {
            public Int32 Feed_Id { get; set; }
            public String Repository_Name { get; set; }
            public Int32? Download_Count { get; set; }
            public DateTime? Updated_Date { get; set; }
            public Int32? Image_Count { get; set; }
            public String ShortDescription_Text { get; set; }
            public String FullDescription_Text { get; set; }
        }
        /// <summary>
        /// Only the description text for a repository, keyed by Feed_Id and Repository_Name.
        /// </summary>
        public class DockerRepositoryDescriptions
        {
            public Int32 Feed_Id { get; set; }
            public String Repository_Name { get; set; }
            public String ShortDescription_Text { get; set; }
            public String FullDescription_Text { get; set; }
        }
        /// <summary>
        /// Recorded event. Feed_Id is nullable so an event may name no feed, and Details_Xml is an
        /// unparsed string.
        /// </summary>
        public class EventOccurrences
        {
            public Int32 EventOccurrence_Id { get; set; }
            /// <summary>
            /// Matches EventTypes.Event_Code by string value.
            /// </summary>
            public String Event_Code { get; set; }
            public String User_Name { get; set; }
            public DateTime Occurrence_Date { get; set; }
            public Int32? Feed_Id { get; set; }
            public String Details_Xml { get; set; }
        }
        /// <summary>
        /// Count of occurrences per user name. The count is nullable, so null stays distinct from
        /// 0.
        /// </summary>
        public class EventOccurrences_Users
        {
            public String User_Name { get; set; }
            public Int32? EventOccurrence_Count { get; set; }
        }
        /// <summary>
        /// Code-to-description lookup for events, both as strings.
        /// </summary>
        public class EventTypes
        {
            public String Event_Code { get; set; }
            public String Event_Description { get; set; }
        }
        /// <summary>
        /// One log line of an execution, identified by Execution_Id plus LogMessage_Sequence. The
        /// message text is held as raw bytes.
        /// </summary>
        public class ExecutionLogEntries
        {
            public Int32 Execution_Id { get; set; }
            public Int32 LogMessage_Sequence { get; set; }
            /// <summary>
            /// Int32 level compared with Executions.HighestLogMessage_Level by value; the set of
            /// levels is not defined here.
            /// </summary>
            public Int32 LogMessage_Level { get; set; }
            /// <summary>
            /// Raw bytes, not a String, so decoding is left to readers.
            /// </summary>
            public Byte[] LogMessage_Text { get; set; }
        }
        /// <summary>
        /// Execution record. EndedOn_Date and HighestLogMessage_Level are nullable, so null means
        /// no value yet rather than MinValue or 0.
        /// </summary>
        public class Executions
        {
            public Int32 Execution_Id { get; set; }
            public DateTime StartedOn_Date { get; set; }
            public DateTime? EndedOn_Date { get; set; }
            public Int32? HighestLogMessage_Level { get; set; }
            public String InitiatedBy_User { get; set; }
        }
        /// <summary>
        /// Adapter entry per feed, ordered by FeedAdapter_Sequence. Its configuration is an
        /// unparsed string.
        /// </summary>
        public class FeedAdapters
        {
            public Int32 Feed_Id { get; set; }
            public Int32 FeedAdapter_Sequence { get; set; }
            public String FeedAdapter_Name { get; set; }
            public String FeedAdapterType_Code { get; set; }
            public String FeedAdapter_Configuration { get; set; }
        }
        /// <summary>
        /// Holds only Feed_Id, Sequence_Number and Connector_Id. Any reference fails to compile
        /// because the Obsolete error flag is true, so use FeedConnectors_Extended, which has these
        /// three plus connector details.
        /// </summary>
        [Obsolete("FeedConnectors is obsolete. Use FeedConnectors_Extended instead.", true)]
        public class FeedConnectors
        {
            public Int32 Feed_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public Int32 Connector_Id { get; set; }
        }
        /// <summary>
        /// Feed-to-connector link that also copies feed name and active state and most Connectors
        /// columns. It lacks MetadataCache_Minutes and MetadataCache_Count.
        /// </summary>
        public class FeedConnectors_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public YNIndicator Feed_Active_Indicator { get; set; }
            public String Connector_Name { get; set; }
            public Int32 Connector_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public String User_Name { get; set; }
            /// <summary>
            /// Same raw byte form as Connectors.Password_Bytes.
            /// </summary>
            public Byte[] Password_Bytes { get; set; }
            public Int32 Timeout_Period { get; set; }
            public String Filter_Csv { get; set; }
            public String Connector_Url { get; set; }
            public DateTime? IndexUpdated_Date { get; set; }
            public String Status_Code { get; set; }
            public Int64? Package_Count { get; set; }
            public DateTime? LastTest_Date { get; set; }
            public YNIndicator MetadataCache_Enabled_Indicator { get; set; }
        }
        /// <summary>
        /// Access rule per feed at a Sequence_Number. Its configuration is an unparsed string.
        /// </summary>
        public class FeedPackageAccessRules
        {
            public Int32 Feed_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public String PackageAccessRule_Name { get; set; }
            public String PackageAccessRule_Configuration { get; set; }
        }
        /// <summary>
        /// Package filter per feed at a Sequence_Number, with the same column pattern as
        /// FeedPackageAccessRules.
        /// </summary>
        public class FeedPackageFilters
        {
            public Int32 Feed_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public String PackageFilter_Name { get; set; }
            public String PackageFilter_Configuration { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. FeedRetentionRules_Extended
        /// holds every column below plus Feed_Name and FeedType_Name.
        /// </summary>
        [Obsolete("FeedRetentionRules is obsolete. Use FeedRetentionRules_Extended instead.", true)]
        public class FeedRetentionRules
        {
            public Int32 Feed_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public YNIndicator DeletePrereleaseVersions_Indicator { get; set; }
            public YNIndicator DeleteCached_Indicator { get; set; }
            public Int32? KeepVersions_Count { get; set; }
            public Int32? KeepUsedWithin_Days { get; set; }
            public String DeletePackageIds_Csv { get; set; }
            public String KeepPackageIds_Csv { get; set; }
            public Int64? SizeTrigger_KBytes { get; set; }
            public YNIndicator SizeExclusive_Indicator { get; set; }
            public Int32? TriggerDownload_Count { get; set; }
        }
        /// <summary>
        /// Retention rule per feed and Sequence_Number. Count, day and size limits are nullable,
        /// while the indicators must hold values.
        /// </summary>
        public class FeedRetentionRules_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String FeedType_Name { get; set; }
            public Int32 Sequence_Number { get; set; }
            public YNIndicator DeletePrereleaseVersions_Indicator { get; set; }
            /// <summary>
            /// Nullable, so null (no limit) stays distinct from 0.
            /// </summary>
            public Int32? KeepVersions_Count { get; set; }
            public Int32? KeepUsedWithin_Days { get; set; }
            /// <summary>
            /// Comma-separated list kept as one string, like KeepPackageIds_Csv. Splitting happens
            /// outside this class.
            /// </summary>
            public String DeletePackageIds_Csv { get; set; }
            public String KeepPackageIds_Csv { get; set; }
            public YNIndicator DeleteCached_Indicator { get; set; }
            /// <summary>
            /// Int64? whose name states kilobytes. Null means no size trigger.
            /// </summary>
            public Int64? SizeTrigger_KBytes { get; set; }
            public YNIndicator SizeExclusive_Indicator { get; set; }
            public Int32? TriggerDownload_Count { get; set; }
        }
        /// <summary>
        /// Feed record. Here only AllowUnknownLicenses_Indicator is nullable, so the other
        /// indicators always hold a value once set.
        /// </summary>
        public class Feeds
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Feed_Description { get; set; }
            public YNIndicator Active_Indicator { get; set; }
            public YNIndicator Cache_Connectors_Indicator { get; set; }
            public String DropPath_Text { get; set; }
            public String FeedPathOverride_Text { get; set; }
            public String FeedType_Name { get; set; }
            /// <summary>
            /// Unparsed XML string. No schema check happens here.
            /// </summary>
            public String PackageStoreConfiguration_Xml { get; set; }
            /// <summary>
            /// Raw bytes, paired with SyncTarget_Url and LastSync_Date.
            /// </summary>
            public Byte[] SyncToken_Bytes { get; set; }
            public String SyncTarget_Url { get; set; }
            public DateTime? LastSync_Date { get; set; }
            /// <summary>
            /// Nullable indicator: null stays distinct from either indicator value.
            /// </summary>
            public YNIndicator? AllowUnknownLicenses_Indicator { get; set; }
        }
        /// <summary>
        /// Links an Execution_Id to a feed and the SyncTarget_Url used.
        /// </summary>
        public class FeedSyncExecutions
        {
            public Int32 Execution_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public String SyncTarget_Url { get; set; }
        }
        /// <summary>
        /// Pair of ids linking a feed to a VulnerabilitySources record by value.
        /// </summary>
        public class FeedVulnerabilitySources
        {
            public Int32 Feed_Id { get; set; }
            public Int32 VulnerabilitySource_Id { get; set; }
        }
        /// <summary>
        /// Only a group name. Users are matched to it through UserGroups.
        /// </summary>
        public class Groups
        {
            public String Group_Name { get; set; }
        }
        /// <summary>
        /// Server entry. Primary_Indicator is required, and LastUpdated_Date reads
        /// DateTime.MinValue until set.
        /// </summary>
        public class IndexingServers
        {
            public String Server_Name { get; set; }
            public String IPAddress_Text { get; set; }
            public DateTime LastUpdated_Date { get; set; }
            public YNIndicator Primary_Indicator { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. LicenseRules_Extended has
        /// these four columns plus feed and license names.
        /// </summary>
        [Obsolete("LicenseRules is obsolete. Use LicenseRules_Extended instead.", true)]
        public class LicenseRules
        {
            public Int32 LicenseRule_Id { get; set; }
            public Int32? Feed_Id { get; set; }
            public Int32 License_Id { get; set; }
            public YNIndicator Allow_Indicator { get; set; }
        }
        /// <summary>
        /// License rule with nullable Feed_Id, so a rule may name no feed. It copies license
        /// external id and title from Licenses.
        /// </summary>
        public class LicenseRules_Extended
        {
            public Int32 LicenseRule_Id { get; set; }
            public Int32? Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String FeedType_Name { get; set; }
            public Int32 License_Id { get; set; }
            public String License_External_Id { get; set; }
            public String License_Title_Text { get; set; }
            public YNIndicator Allow_Indicator { get; set; }
        }
        /// <summary>
        /// License with an External_Id string separate from the numeric License_Id.
        /// </summary>
        public class Licenses
        {
            public Int32 License_Id { get; set; }
            public String External_Id { get; set; }
            public String Title_Text { get; set; }
        }
        /// <summary>
        /// URL string tied to a license by License_Id value.
        /// </summary>
        public class LicenseUrls
        {
            public Int32 License_Id { get; set; }
            public String License_Url { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. LogMessages_Extended has
        /// every column below plus feed and connector names, URL and type.
        /// </summary>
        [Obsolete("LogMessages is obsolete. Use LogMessages_Extended instead.", true)]
        public class LogMessages
        {
            public Int32 LogMessage_Id { get; set; }
            public YNIndicator Read_Indicator { get; set; }
            public DateTime Logged_Date { get; set; }
            public String Message_Text { get; set; }
            public String Category_Name { get; set; }
            public Int32 Message_Level { get; set; }
            /// <summary>
            /// Raw detail bytes, as in the extended shape.
            /// </summary>
            public Byte[] Details_Bytes { get; set; }
            public Int32? Feed_Id { get; set; }
            public Int32? Connector_Id { get; set; }
        }
        /// <summary>
        /// Only a category name string.
        /// </summary>
        public class LogMessages_Categories
        {
            public String Category_Name { get; set; }
        }
        /// <summary>
        /// Log message carrying names copied from feeds and connectors. Feed_Id and Connector_Id
        /// are nullable, so a message may name neither.
        /// </summary>
        public class LogMessages_Extended
        {
            public Int32 LogMessage_Id { get; set; }
            public YNIndicator Read_Indicator { get; set; }
            public DateTime Logged_Date { get; set; }
            public String Message_Text { get; set; }
            public String Category_Name { get; set; }
            public Int32 Message_Level { get; set; }
            /// <summary>
            /// Raw bytes, and may be null.
            /// </summary>
            public Byte[] Details_Bytes { get; set; }
            public Int32? Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String FeedType_Name { get; set; }
            public Int32? Connector_Id { get; set; }
            public String Connector_Name { get; set; }
            public String Connector_Url { get; set; }
            public String ConnectorType_Name { get; set; }
        }
        /// <summary>
        /// Keyed by MavenArtifact_Id. Any reference fails to compile since the error flag is true.
        /// MavenArtifactFiles_Extended drops that id and uses Feed_Id, GroupId_Text and
        /// ArtifactId_Text instead.
        /// </summary>
        [Obsolete("MavenArtifactFiles is obsolete. Use MavenArtifactFiles_Extended instead.", true)]
        public class MavenArtifactFiles
        {
            public Int32 MavenArtifact_Id { get; set; }
            public String Version_Text { get; set; }
            public String File_Type { get; set; }
            public Byte[] File_SHA1_Bytes { get; set; }
            public Byte[] File_MD5_Bytes { get; set; }
            public Int64 File_Size { get; set; }
            public DateTime Updated_Date { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public String FileName_Text { get; set; }
        }
        /// <summary>
        /// Maven file identified by feed, group, artifact, version, type and file name strings. It
        /// holds both SHA-1 and MD5 digests as raw bytes.
        /// </summary>
        public class MavenArtifactFiles_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String GroupId_Text { get; set; }
            public String ArtifactId_Text { get; set; }
            public String Version_Text { get; set; }
            public String File_Type { get; set; }
            public String FileName_Text { get; set; }
            /// <summary>
            /// A SHA-1 digest is 20 bytes and an MD5 digest 16, but the setters accept any length
            /// or null.
            /// </summary>
            public Byte[] File_SHA1_Bytes { get; set; }
            public Byte[] File_MD5_Bytes { get; set; }
            public Int64 File_Size { get; set; }
            public DateTime Updated_Date { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
        }
        /// <summary>
        /// Keyed by MavenArtifact_Id. Any reference fails to compile since the error flag is true.
        /// MavenArtifacts_Extended drops that id and adds Updated_Date and Download_Count.
        /// </summary>
        [Obsolete("MavenArtifacts is obsolete. Use MavenArtifacts_Extended instead.", true)]
        public class MavenArtifacts
        {
            public Int32 MavenArtifact_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public String GroupId_Text { get; set; }
            public String ArtifactId_Text { get; set; }
            public String Name_Text { get; set; }
            /// <summary>
            /// Despite the _Text suffix this is a Byte[], so it must be decoded before use as text.
            /// </summary>
            public Byte[] Description_Text { get; set; }
            public String ReleaseVersion_Text { get; set; }
            public String LatestVersion_Text { get; set; }
        }
        /// <summary>
        /// Maven artifact by feed, group and artifact strings. Updated_Date and Download_Count are
        /// nullable here.
        /// </summary>
        public class MavenArtifacts_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String GroupId_Text { get; set; }
            public String ArtifactId_Text { get; set; }
            public String Name_Text { get; set; }
            /// <summary>
            /// Also a Byte[] despite its _Text name, as in the obsolete shape.
            /// </summary>
            public Byte[] Description_Text { get; set; }
            public String ReleaseVersion_Text { get; set; }
            public String LatestVersion_Text { get; set; }
            public DateTime? Updated_Date { get; set; }
            public Int32? Download_Count { get; set; }
        }
        /// <summary>
        /// Single version string with no other columns.
        /// </summary>
        public class MavenArtifacts_Versions
        {
            public String Version_Text { get; set; }
        }
        /// <summary>
        /// Package JSON cached per connector, package name and version. PackageJson_Bytes is raw
        /// bytes.
        /// </summary>
        public class NpmConnectorPackages
        {
            public Int32 Connector_Id { get; set; }
            public String Package_Name { get; set; }
            public String Package_Version { get; set; }
            public DateTime Modified_Date { get; set; }
            public Byte[] PackageJson_Bytes { get; set; }
        }
        /// <summary>
        /// npm package with an Int32 Package_Id, which NpmPackageTags and NpmPackageVersions
        /// repeat. Scope_Name is a separate string from Package_Name.
        /// </summary>
        public class NpmPackages
        {
            public Int32 Package_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Package_Name { get; set; }
            public Int32 Download_Count { get; set; }
            public String Scope_Name { get; set; }
        }
        /// <summary>
        /// One row per version, with feed, name and scope copied in. Package_Size and
        /// LastDownloaded_Date are nullable, while Download_Count is not.
        /// </summary>
        public class NpmPackages_AllVersions
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Name { get; set; }
            public String Scope_Name { get; set; }
            public String Version_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            /// <summary>
            /// Raw hash bytes, with no hash length enforced here.
            /// </summary>
            public Byte[] PackageHash_Bytes { get; set; }
            public Byte[] PackageJson_Bytes { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public Int64? Package_Size { get; set; }
        }
        /// <summary>
        /// Latest-version view per package, with the same JSON and hash byte columns as
        /// NpmPackages_AllVersions.
        /// </summary>
        public class NpmPackages_Latest
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Name { get; set; }
            public String Scope_Name { get; set; }
            public Int32 Download_Count { get; set; }
            public String Version_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public Byte[] PackageJson_Bytes { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public Int64? Package_Size { get; set; }
        }
        /// <summary>
        /// Tag name mapped to a version string for the Int32 Package_Id.
        /// </summary>
        public class NpmPackageTags
        {
            public Int32 Package_Id { get; set; }
            public String Tag_Name { get; set; }
            /// <summary>
            /// Version held as a string. Matching it to NpmPackageVersions.Version_Text is a text
            /// comparison done by callers.
            /// </summary>
            public String Tag_Version { get; set; }
        }
        /// <summary>
        /// Version row for an Int32 Package_Id, with JSON and hash as raw bytes.
        /// </summary>
        public class NpmPackageVersions
        {
            public Int32 Package_Id { get; set; }
            public String Version_Text { get; set; }
            public Byte[] PackageJson_Bytes { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime Published_Date { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public Int64? Package_Size { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. NuGetFeeds_Extended holds
        /// these columns plus general feed columns, with the three indicators made nullable.
        /// </summary>
        [Obsolete("NuGetFeeds is obsolete. Use NuGetFeeds_Extended instead.", true)]
        public class NuGetFeeds
        {
            public Int32 Feed_Id { get; set; }
            public String APIKey_Text { get; set; }
            public YNIndicator SymbolServerEnabled_Indicator { get; set; }
            public YNIndicator StripSymbolFiles_Indicator { get; set; }
            public YNIndicator Legacy_Indicator { get; set; }
        }
        /// <summary>
        /// NuGet feed combining Feeds columns with NuGet settings. Every indicator except
        /// Active_Indicator and Cache_Connectors_Indicator is nullable.
        /// </summary>
        public class NuGetFeeds_Extended
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Feed_Description { get; set; }
            public YNIndicator Active_Indicator { get; set; }
            public YNIndicator Cache_Connectors_Indicator { get; set; }
            public String FeedType_Name { get; set; }
            public String DropPath_Text { get; set; }
            public String FeedPathOverride_Text { get; set; }
            /// <summary>
            /// Key kept as text, unlike NuGetSyncFeeds.RemoteFeed_APIKey_Bytes, which is raw bytes.
            /// </summary>
            public String APIKey_Text { get; set; }
            public YNIndicator? SymbolServerEnabled_Indicator { get; set; }
            public YNIndicator? StripSymbolFiles_Indicator { get; set; }
            public String PackageStoreConfiguration_Xml { get; set; }
            public YNIndicator? Legacy_Indicator { get; set; }
            public Byte[] SyncToken_Bytes { get; set; }
            public String SyncTarget_Url { get; set; }
            public DateTime? LastSync_Date { get; set; }
            public YNIndicator? AllowUnknownLicenses_Indicator { get; set; }
        }
        /// <summary>
        /// Splits the version into Major, Minor, Patch and Build numbers plus Prerelease_Text. Any
        /// reference fails to compile since the error flag is true, and NuGetPackages_Extended
        /// keeps only Version_Text.
        /// </summary>
        [Obsolete("NuGetPackages is obsolete. Use NuGetPackages_Extended instead.", true)]
        public class NuGetPackages
        {
            public String Package_Id { get; set; }
            public String TargetFrameworks_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public Int64 Package_Size { get; set; }
            public Int32 Feed_Id { get; set; }
            public Int32 Download_Count { get; set; }
            public Byte[] NuspecFile_Bytes { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public YNIndicator? Symbols_Indicator { get; set; }
            public YNIndicator? Source_Indicator { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            /// <summary>
            /// Only Major_Number is required. The other parts are nullable, so an absent part stays
            /// distinct from 0.
            /// </summary>
            public Int32 Major_Number { get; set; }
            public Int32? Minor_Number { get; set; }
            public Int32? Patch_Number { get; set; }
            public Int32? Build_Number { get; set; }
            public String Prerelease_Text { get; set; }
            public YNIndicator Prerelease_Indicator { get; set; }
            public String Version_Text { get; set; }
            public YNIndicator Listed_Indicator { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public Byte[] PackageHash_SHA1_Bytes { get; set; }
        }
        /// <summary>
        /// NuGet package version with feed columns copied in. Version_Download_Count is required,
        /// while Total_Download_Count is nullable.
        /// </summary>
        public class NuGetPackages_Extended
        {
            public String Package_Id { get; set; }
            public String Version_Text { get; set; }
            public String TargetFrameworks_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public Int64 Package_Size { get; set; }
            /// <summary>
            /// Two digests kept side by side as raw bytes, PackageHash_Bytes and
            /// PackageHash_SHA1_Bytes.
            /// </summary>
            public Byte[] PackageHash_Bytes { get; set; }
            public Byte[] PackageHash_SHA1_Bytes { get; set; }
            public Int32 Feed_Id { get; set; }
            public Int32 Version_Download_Count { get; set; }
            public Int32? Total_Download_Count { get; set; }
            public Byte[] NuspecFile_Bytes { get; set; }
            public YNIndicator? Symbols_Indicator { get; set; }
            public YNIndicator? Source_Indicator { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public String Feed_Name { get; set; }
            public String Feed_Description { get; set; }
            public String FeedType_Name { get; set; }
            /// <summary>
            /// Nullable here although Listed_Indicator below is required.
            /// </summary>
            public YNIndicator? Prerelease_Indicator { get; set; }
            public YNIndicator Listed_Indicator { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            /// <summary>
            /// The two Latest indicators are both required. Nothing in this class keeps them
            /// consistent across versions of the same Package_Id.
            /// </summary>
            public YNIndicator LatestAbsoluteVersion_Indicator { get; set; }
            public YNIndicator LatestStableVersion_Indicator { get; set; }
        }
        /// <summary>
        /// Per-package row with the same version, hash and count columns as the extended shape. It
        /// has no feed names or Listed and Latest indicators.
        /// </summary>
        public class NuGetPackages_Latest
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Id { get; set; }
            public String Version_Text { get; set; }
            public String TargetFrameworks_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public Int64 Package_Size { get; set; }
            public Byte[] NuspecFile_Bytes { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public Byte[] PackageHash_SHA1_Bytes { get; set; }
            public YNIndicator? Symbols_Indicator { get; set; }
            public YNIndicator? Source_Indicator { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public YNIndicator? Prerelease_Indicator { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public Int32 Version_Download_Count { get; set; }
            public Int32? Total_Download_Count { get; set; }
        }
        /// <summary>
        /// Like NuGetPackages_Latest, but it has LatestAbsoluteVersion_Indicator in place of
        /// Prerelease_Indicator.
        /// </summary>
        public class NuGetPackages_LatestStable
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Id { get; set; }
            public String Version_Text { get; set; }
            public String TargetFrameworks_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public Int64 Package_Size { get; set; }
            public Byte[] NuspecFile_Bytes { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public Byte[] PackageHash_SHA1_Bytes { get; set; }
            public YNIndicator? Symbols_Indicator { get; set; }
            public YNIndicator? Source_Indicator { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public YNIndicator LatestAbsoluteVersion_Indicator { get; set; }
            public Int32 Version_Download_Count { get; set; }
            public Int32? Total_Download_Count { get; set; }
        }
        /// <summary>
        /// Symbol file entry. Symbol_Id is raw bytes, and it names its package by id and version
        /// strings.
        /// </summary>
        public class NuGetPackageSymbols
        {
            public Int32 Feed_Id { get; set; }
            public Byte[] Symbol_Id { get; set; }
            public String SymbolFileName_Text { get; set; }
            public Int32 Symbol_Age { get; set; }
            public String Package_Id { get; set; }
            public String Package_Version_Text { get; set; }
            public String Package_SymbolFilePath_Text { get; set; }
        }
        /// <summary>
        /// Sync settings per feed. The remote API key is raw bytes, and Last_Sync_Date is nullable.
        /// </summary>
        public class NuGetSyncFeeds
        {
            public Int32 Feed_Id { get; set; }
            public String Sync_Url { get; set; }
            public String RemoteFeed_Name { get; set; }
            public Byte[] RemoteFeed_APIKey_Bytes { get; set; }
            /// <summary>
            /// Int32 minutes with no range check here.
            /// </summary>
            public Int32 Sync_Frequency_Minutes { get; set; }
            public YNIndicator Active_Indicator { get; set; }
            public DateTime? Last_Sync_Date { get; set; }
        }
        /// <summary>
        /// Deployment record naming the package by feed id, group, name and version strings.
        /// </summary>
        public class PackageDeployments
        {
            public Int32 PackageDeployment_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Package_Name { get; set; }
            public String Group_Name { get; set; }
            public String Version_Text { get; set; }
            public String Application_Name { get; set; }
            public String Url_Text { get; set; }
            public String DeploymentTarget_Name { get; set; }
            public DateTime Deployment_Date { get; set; }
            public String DeployedBy_User_Name { get; set; }
            public String Description_Text { get; set; }
        }
        /// <summary>
        /// Download record naming its feed by Feed_Name string rather than Feed_Id.
        /// </summary>
        public class PackageDownloads
        {
            public String Feed_Name { get; set; }
            public String Package_Id { get; set; }
            public String Version_Text { get; set; }
            public String User_Name { get; set; }
            public String IP_Address { get; set; }
            public String UserAgent_Name { get; set; }
            public DateTime Download_Date { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. PackagePromotions_Extended
        /// has these columns plus the source and target feed names and the source feed type.
        /// </summary>
        [Obsolete("PackagePromotions is obsolete. Use PackagePromotions_Extended instead.", true)]
        public class PackagePromotions
        {
            public Int32 PackagePromotion_Id { get; set; }
            public String Package_Name { get; set; }
            public String Group_Name { get; set; }
            public String Version_Text { get; set; }
            public Int32 From_Feed_Id { get; set; }
            public Int32 To_Feed_Id { get; set; }
            public DateTime Promoted_Date { get; set; }
            public String PromotedBy_User_Name { get; set; }
            public String Comments_Text { get; set; }
        }
        /// <summary>
        /// Promotion between two feeds given by From_Feed_Id and To_Feed_Id, with their names
        /// copied in.
        /// </summary>
        public class PackagePromotions_Extended
        {
            public Int32 PackagePromotion_Id { get; set; }
            public String Package_Name { get; set; }
            public String Group_Name { get; set; }
            public String Version_Text { get; set; }
            public Int32 From_Feed_Id { get; set; }
            public String From_Feed_Name { get; set; }
            public String From_FeedType_Name { get; set; }
            public Int32 To_Feed_Id { get; set; }
            public String To_Feed_Name { get; set; }
            public DateTime Promoted_Date { get; set; }
            public String PromotedBy_User_Name { get; set; }
            public String Comments_Text { get; set; }
        }
        /// <summary>
        /// Package row across feed types. Package_Id and Group_Id are strings, and Download_Count
        /// is required.
        /// </summary>
        public class Packages_Combined
        {
            public Int32 Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String Package_Id { get; set; }
            public String Version_Text { get; set; }
            public DateTime Published_Date { get; set; }
            public String FeedType_Name { get; set; }
            public Int32 Download_Count { get; set; }
            public String Group_Id { get; set; }
        }
        /// <summary>
        /// Package entry for feed sync, with Package_Hash as raw bytes and a required Updated_Date.
        /// </summary>
        public class Packages_FeedSync
        {
            public Int32 Feed_Id { get; set; }
            public String Group_Name { get; set; }
            public String Package_Name { get; set; }
            public String Version_Text { get; set; }
            public String File_Type { get; set; }
            public DateTime Updated_Date { get; set; }
            public Byte[] Package_Hash { get; set; }
        }
        /// <summary>
        /// Only feed, package, group and feed type, with no version.
        /// </summary>
        public class PackagesSlim_Combined
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Name { get; set; }
            public String Group_Name { get; set; }
            public String FeedType_Name { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. Privileges_Extended holds
        /// these columns plus Role_Name and Feed_Name.
        /// </summary>
        [Obsolete("Privileges is obsolete. Use Privileges_Extended instead.", true)]
        public class Privileges
        {
            public Int32 Privilege_Id { get; set; }
            public String Principal_Name { get; set; }
            public String PrincipalType_Code { get; set; }
            public Int32 Role_Id { get; set; }
            public Int32? Feed_Id { get; set; }
            public String PrivilegeType_Code { get; set; }
            public Int32 UserDirectory_Id { get; set; }
        }
        /// <summary>
        /// Grants a role to a principal. Feed_Id is nullable so a privilege may name no feed, and
        /// the principal and privilege types are string codes.
        /// </summary>
        public class Privileges_Extended
        {
            public Int32 Privilege_Id { get; set; }
            public String Principal_Name { get; set; }
            public String PrincipalType_Code { get; set; }
            public String PrivilegeType_Code { get; set; }
            public Int32 UserDirectory_Id { get; set; }
            public Int32 Role_Id { get; set; }
            public String Role_Name { get; set; }
            public Int32? Feed_Id { get; set; }
            public String Feed_Name { get; set; }
        }
        /// <summary>
        /// Package header with an Int32 ProGetPackage_Id, which the versions shapes repeat.
        /// </summary>
        public class ProGetPackages
        {
            public Int32 ProGetPackage_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Group_Name { get; set; }
            public String Package_Name { get; set; }
            public String Title_Text { get; set; }
            public String Description_Text { get; set; }
            public String IconUrl_Text { get; set; }
            public String LatestVersion_Text { get; set; }
            public Int32 Download_Count { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true.
        /// ProGetPackageVersions_Extended has these columns plus Package_Name and Group_Name.
        /// </summary>
        [Obsolete("ProGetPackageVersions is obsolete. Use ProGetPackageVersions_Extended instead.", true)]
        public class ProGetPackageVersions
        {
            public Int32 ProGetPackage_Id { get; set; }
            public String Version_Text { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public Byte[] PackageMetadata_Bytes { get; set; }
            public DateTime Published_Date { get; set; }
            public Int64 Package_Size { get; set; }
            public Int32 Download_Count { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
        }
        /// <summary>
        /// Version row for ProGetPackage_Id with the package and group names copied in. Hash and
        /// metadata are raw bytes.
        /// </summary>
        public class ProGetPackageVersions_Extended
        {
            public Int32 ProGetPackage_Id { get; set; }
            public String Package_Name { get; set; }
            public String Group_Name { get; set; }
            public String Version_Text { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public Byte[] PackageMetadata_Bytes { get; set; }
            public DateTime Published_Date { get; set; }
            public Int64 Package_Size { get; set; }
            public Int32 Download_Count { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
        }
        /// <summary>
        /// Role with a required FeedScopable_Indicator.
        /// </summary>
        public class Roles
        {
            public Int32 Role_Id { get; set; }
            public String Role_Name { get; set; }
            public String Role_Description { get; set; }
            public YNIndicator FeedScopable_Indicator { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. RoleTasks_Extended adds
        /// Role_Name and Task_Name.
        /// </summary>
        [Obsolete("RoleTasks is obsolete. Use RoleTasks_Extended instead.", true)]
        public class RoleTasks
        {
            public Int32 Role_Id { get; set; }
            public Int32 Task_Id { get; set; }
        }
        /// <summary>
        /// Role-to-task pair with both names copied in.
        /// </summary>
        public class RoleTasks_Extended
        {
            public Int32 Role_Id { get; set; }
            public String Role_Name { get; set; }
            public Int32 Task_Id { get; set; }
            public String Task_Name { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. RubyGems_Extended has every
        /// column below plus platform, download count and latest-version fields.
        /// </summary>
        [Obsolete("RubyGems is obsolete. Use RubyGems_Extended instead.", true)]
        public class RubyGems
        {
            public Int32 Gem_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Gem_Name { get; set; }
            public String LatestVersion_Text { get; set; }
            public String Summary_Text { get; set; }
            public String Project_Url { get; set; }
            public String Homepage_Url { get; set; }
            public String Wiki_Url { get; set; }
            public String Documentation_Url { get; set; }
            public String MailingList_Url { get; set; }
            public String SourceCode_Url { get; set; }
            public String BugTracker_Url { get; set; }
        }
        /// <summary>
        /// Gem header combined with the latest version's details. The Latest_ hash and metadata
        /// fields are raw bytes.
        /// </summary>
        public class RubyGems_Extended
        {
            public Int32 Gem_Id { get; set; }
            public Int32 Feed_Id { get; set; }
            public String Gem_Name { get; set; }
            public String LatestVersion_Text { get; set; }
            public String Platform_Text { get; set; }
            public String Summary_Text { get; set; }
            /// <summary>
            /// Nullable total, while Latest_Download_Count below is required.
            /// </summary>
            public Int32? Download_Count { get; set; }
            public String Project_Url { get; set; }
            public String Homepage_Url { get; set; }
            public String Wiki_Url { get; set; }
            public String Documentation_Url { get; set; }
            public String MailingList_Url { get; set; }
            public String SourceCode_Url { get; set; }
            public String BugTracker_Url { get; set; }
            public Int32 Latest_Download_Count { get; set; }
            public DateTime Latest_Published_Date { get; set; }
            public YNIndicator Latest_Cached_Indicator { get; set; }
            public Byte[] Latest_GemHash_Bytes { get; set; }
            public Byte[] Latest_Metadata_Bytes { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. RubyGemVersions_Extended
        /// has every column below plus Gem_Name and Summary_Text.
        /// </summary>
        [Obsolete("RubyGemVersions is obsolete. Use RubyGemVersions_Extended instead.", true)]
        public class RubyGemVersions
        {
            public Int32 Gem_Id { get; set; }
            public String Version_Text { get; set; }
            public String Platform_Text { get; set; }
            public Int32 Download_Count { get; set; }
            public Byte[] Metadata_Bytes { get; set; }
            public Int64 Gem_Size { get; set; }
            public DateTime Published_Date { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public Byte[] GemHash_Bytes { get; set; }
            public YNIndicator Active_Indicator { get; set; }
        }
        /// <summary>
        /// Gem version row with the gem name and summary copied in. Gem_Size is Int64, and
        /// GemHash_Bytes is raw bytes.
        /// </summary>
        public class RubyGemVersions_Extended
        {
            public Int32 Gem_Id { get; set; }
            public String Gem_Name { get; set; }
            public String Version_Text { get; set; }
            public String Platform_Text { get; set; }
            public Byte[] Metadata_Bytes { get; set; }
            public DateTime Published_Date { get; set; }
            public Int64 Gem_Size { get; set; }
            public Int32 Download_Count { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public Byte[] GemHash_Bytes { get; set; }
            public YNIndicator Active_Indicator { get; set; }
            public String Summary_Text { get; set; }
        }
        /// <summary>
        /// Links an Execution_Id to a ScheduledTask_Id by value.
        /// </summary>
        public class ScheduledTaskExecutions
        {
            public Int32 Execution_Id { get; set; }
            public Int32 ScheduledTask_Id { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. ScheduledTasks_Extended has
        /// these columns plus feed and connector names and last-run details.
        /// </summary>
        [Obsolete("ScheduledTasks is obsolete. Use ScheduledTasks_Extended instead.", true)]
        public class ScheduledTasks
        {
            public Int32 ScheduledTask_Id { get; set; }
            public String ScheduledTaskType_Code { get; set; }
            public Int32? Feed_Id { get; set; }
            public Int32? Frequency_Hours { get; set; }
            public Int32 StartTimeOfDay_Minutes { get; set; }
            public Int32 EndTimeOfDay_Minutes { get; set; }
            public YNIndicator Active_Indicator { get; set; }
            public String RunImmediately_User { get; set; }
            public Int32? Connector_Id { get; set; }
        }
        /// <summary>
        /// Scheduled task with optional feed and connector. Feed_Id, Connector_Id and
        /// Frequency_Hours are nullable, so a task may name neither.
        /// </summary>
        public class ScheduledTasks_Extended
        {
            public Int32 ScheduledTask_Id { get; set; }
            public String ScheduledTaskType_Code { get; set; }
            public Int32? Feed_Id { get; set; }
            public String Feed_Name { get; set; }
            public String FeedType_Name { get; set; }
            public Int32? Connector_Id { get; set; }
            public String Connector_Url { get; set; }
            public String Connector_Name { get; set; }
            public String Connector_FeedType_Name { get; set; }
            public Int32? Frequency_Hours { get; set; }
            /// <summary>
            /// Int32 counts whose names state minutes. Nothing here limits them to a day's 1440
            /// minutes.
            /// </summary>
            public Int32 StartTimeOfDay_Minutes { get; set; }
            public Int32 EndTimeOfDay_Minutes { get; set; }
            public YNIndicator Active_Indicator { get; set; }
            /// <summary>
            /// Nullable because Feed_Id may be null, while Active_Indicator and Running_Indicator
            /// are required.
            /// </summary>
            public YNIndicator? Feed_Active_Indicator { get; set; }
            public String RunImmediately_User { get; set; }
            public YNIndicator Running_Indicator { get; set; }
            /// <summary>
            /// Nullable, like LastStart_Date, so a task with no recorded run holds null.
            /// </summary>
            public Int32? LastExecution_Id { get; set; }
            public DateTime? LastStart_Date { get; set; }
        }
        /// <summary>
        /// Task with Feed_Scopeable_Indicator. Code matching by name must use this spelling rather
        /// than Roles' FeedScopable_Indicator.
        /// </summary>
        public class Tasks
        {
            public Int32 Task_Id { get; set; }
            public String Task_Name { get; set; }
            public YNIndicator Feed_Scopeable_Indicator { get; set; }
        }
        /// <summary>
        /// Directory entry whose configuration is an unparsed string.
        /// </summary>
        public class UserDirectories
        {
            public Int32 UserDirectory_Id { get; set; }
            public String UserDirectory_Name { get; set; }
            public String UserDirectory_Configuration { get; set; }
        }
        /// <summary>
        /// User name to group name pair, both strings.
        /// </summary>
        public class UserGroups
        {
            public String User_Name { get; set; }
            public String Group_Name { get; set; }
        }
        /// <summary>
        /// User record with Salt_Bytes and Password_Bytes as raw bytes. This class does no hashing
        /// or comparison.
        /// </summary>
        public class Users
        {
            public String User_Name { get; set; }
            public String Display_Name { get; set; }
            public String Email_Address { get; set; }
            public Byte[] Salt_Bytes { get; set; }
            public Byte[] Password_Bytes { get; set; }
            public YNIndicator LegacyPassword_Indicator { get; set; }
        }
        /// <summary>
        /// VSIX package with four required Int32 version parts, unlike NuGet's nullable Minor,
        /// Patch and Build.
        /// </summary>
        public class VsixPackages
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Id { get; set; }
            public Int32 Major_Number { get; set; }
            public Int32 Minor_Number { get; set; }
            public Int32 Build_Number { get; set; }
            public Int32 Revision_Number { get; set; }
            /// <summary>
            /// Tags as one comma-separated string, split outside this class.
            /// </summary>
            public String Tags_Csv { get; set; }
            public String DisplayName_Text { get; set; }
            public String Icon_Path { get; set; }
            public String PreviewImage_Path { get; set; }
            public String Author_Text { get; set; }
            public String Description_Text { get; set; }
            public Byte[] Manifest_Bytes { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime Published_Date { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public Int64 Package_Size { get; set; }
        }
        /// <summary>
        /// Same columns as VsixPackages plus Version_Download_Count and the nullable
        /// Total_Download_Count.
        /// </summary>
        public class VsixPackages_Latest
        {
            public Int32 Feed_Id { get; set; }
            public String Package_Id { get; set; }
            public Int32 Major_Number { get; set; }
            public Int32 Minor_Number { get; set; }
            public Int32 Build_Number { get; set; }
            public Int32 Revision_Number { get; set; }
            public String Tags_Csv { get; set; }
            public String DisplayName_Text { get; set; }
            public String Icon_Path { get; set; }
            public String PreviewImage_Path { get; set; }
            public String Author_Text { get; set; }
            public String Description_Text { get; set; }
            public Byte[] Manifest_Bytes { get; set; }
            public Int32 Download_Count { get; set; }
            public DateTime Published_Date { get; set; }
            public YNIndicator Cached_Indicator { get; set; }
            public DateTime? LastDownloaded_Date { get; set; }
            public Byte[] PackageHash_Bytes { get; set; }
            public Int64 Package_Size { get; set; }
            public Int32 Version_Download_Count { get; set; }
            public Int32? Total_Download_Count { get; set; }
        }
        /// <summary>
        /// Any reference fails to compile since the error flag is true. Vulnerabilities_Extended
        /// has every column below plus the source name and the AssessmentTypes columns.
        /// </summary>
        [Obsolete("Vulnerabilities is obsolete. Use Vulnerabilities_Extended instead.", true)]
        public class Vulnerabilities
        {
            public Int32 Vulnerability_Id { get; set; }
            public String FeedType_Name { get; set; }
            public String External_Id { get; set; }
            public String Package_Name { get; set; }
            public String Package_Versions { get; set; }
            public String Title_Text { get; set; }
            public String Description_Text { get; set; }
            public Int32 VulnerabilitySource_Id { get; set; }
            public Int32? AssessmentType_Id { get; set; }
            public DateTime? Assessment_Date { get; set; }
            public String AssessedBy_User_Name { get; set; }
        }
        /// <summary>
        /// Vulnerability with its source name and assessment type columns copied in. Every
        /// assessment field is nullable, since AssessmentType_Id may be null.
        /// </summary>
        public class Vulnerabilities_Extended
        {
            public Int32 Vulnerability_Id { get; set; }
            public String FeedType_Name { get; set; }
            public String External_Id { get; set; }
            public String Package_Name { get; set; }
            /// <summary>
            /// Versions kept as one string. Parsing ranges or lists from it happens outside this
            /// class.
            /// </summary>
            public String Package_Versions { get; set; }
            public String Title_Text { get; set; }
            public String Description_Text { get; set; }
            public Int32 VulnerabilitySource_Id { get; set; }
            public String VulnerabilitySource_Name { get; set; }
            public Int32? AssessmentType_Id { get; set; }
            public DateTime? Assessment_Date { get; set; }
            public String AssessedBy_User_Name { get; set; }
            public String AssessmentType_Name { get; set; }
            public YNIndicator? BlockDownload_Indicator { get; set; }
            public Int32? Expiration_Days { get; set; }
            public String Severity_Code { get; set; }
            public Int32? Custom_Color { get; set; }
        }
        /// <summary>
        /// Comment tied to a Vulnerability_Id by value, with a required CommentedOn_Date.
        /// </summary>
        public class VulnerabilityComments
        {
            public Int32 VulnerabilityComment_Id { get; set; }
            public Int32 Vulnerability_Id { get; set; }
            public String Comment_Text { get; set; }
            public String CommentedBy_User_Name { get; set; }
            public DateTime CommentedOn_Date { get; set; }
        }
        /// <summary>
        /// Source entry whose configuration is an unparsed XML string.
        /// </summary>
        public class VulnerabilitySources
        {
            public Int32 VulnerabilitySource_Id { get; set; }
            public String VulnerabilitySource_Name { get; set; }
            public String Configuration_Xml { get; set; }
        }
    }
}
