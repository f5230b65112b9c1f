/*
 * Each public static method here creates its own DB.Context, passes its arguments in the same
 * order to the context method of the same name, and returns that method's result. Methods that
 * return collections call ToList, so the caller gets a fully enumerated IList rather than a
 * sequence still tied to the context. The Obsolete wrappers work differently: each opens the
 * context in a using block, begins a transaction, makes the call, and commits before returning.
 * The remaining methods construct the context with false and make a single call with no explicit
 * begin or commit. Every call builds a new context instance, so no context object is shared
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        /// <summary>
        /// The using block disposes the context when the block exits, whether by return or by
        /// exception. The order matters: the result is stored in outputValue, CommitTransaction
        /// runs, and only then is the value returned. If the forwarded call or the commit throws,
        /// nothing is returned and disposal still runs. The attribute's second argument is true, so
        /// any source that calls this method fails to compile.
        /// </summary>
        [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
        public static Int32? Feeds_CreateOrUpdateBowerFeed( Int32? Feed_Id, String Feed_Name, String Feed_Description, YNIndicator? Active_Indicator, YNIndicator? Cache_Connectors_Indicator)  { using ( var _context = new DB.Context() ) { _context.BeginTransaction(); var outputValue = _context.Feeds_CreateOrUpdateBowerFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator) ; _context.CommitTransaction(); return outputValue; }  }

        /// <summary>
        /// This uses the same begin, call and commit sequence as the Bower wrapper but has only
        /// four parameters. The nullable Int32 from the context is returned unchanged, so a null
        /// result reaches the caller as null.
        /// </summary>
        [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
        public static Int32? Feeds_CreateOrUpdateDockerFeed( Int32? Feed_Id, String Feed_Name, String Feed_Description, YNIndicator? Active_Indicator)  { using ( var _context = new DB.Context() ) { _context.BeginTransaction(); var outputValue = _context.Feeds_CreateOrUpdateDockerFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator) ; _context.CommitTransaction(); return outputValue; }  }

        /// <summary>
        /// Its shape and parameter list match the Bower wrapper: five arguments are forwarded in
        /// order inside one transaction. Like the other Obsolete members, it cannot be called from
        /// compiled code, so changing its body affects no caller.
        /// </summary>
        [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
        public static Int32? Feeds_CreateOrUpdateMavenFeed( Int32? Feed_Id, String Feed_Name, String Feed_Description, YNIndicator? Active_Indicator, YNIndicator? Cache_Connectors_Indicator)  { using ( var _context = new DB.Context() ) { _context.BeginTransaction(); var outputValue = _context.Feeds_CreateOrUpdateMavenFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator) ; _context.CommitTransaction(); return outputValue; }  }

        /// <summary>
        /// DropPath_Text is passed as a sixth argument. Every argument is positional, and
        /// Active_Indicator and Cache_Connectors_Indicator share the YNIndicator? type. Swapping
        /// them would still compile, so the argument order must match the context method's
        /// parameter order exactly.
        /// </summary>
        [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
        public static Int32? Feeds_CreateOrUpdateNpmFeed( Int32? Feed_Id, String Feed_Name, String Feed_Description, YNIndicator? Active_Indicator, YNIndicator? Cache_Connectors_Indicator, String DropPath_Text)  { using ( var _context = new DB.Context() ) { _context.BeginTransaction(); var outputValue = _context.Feeds_CreateOrUpdateNpmFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text) ; _context.CommitTransaction(); return outputValue; }  }

        /// <summary>
        /// This is the widest wrapper, with twelve arguments forwarded in order.
        /// FeedPathOverride_Text and APIKey_Text are adjacent strings, as are
        /// PackageStoreConfiguration_Xml and FeedType_Name. Swapping either pair would compile
        /// without error and send each value into the other's slot.
        /// </summary>
        [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
        public static Int32? Feeds_CreateOrUpdateNuGetFeed( Int32? Feed_Id, String Feed_Name, String Feed_Description, YNIndicator? Active_Indicator, YNIndicator? Cache_Connectors_Indicator, String FeedPathOverride_Text, String APIKey_Text, YNIndicator? SymbolServerEnabled_Indicator, String PackageStoreConfiguration_Xml, String FeedType_Name, YNIndicator? StripSymbolFiles_Indicator, String DropPath_Text)  { using ( var _context = new DB.Context() ) { _context.BeginTransaction(); var outputValue = _context.Feeds_CreateOrUpdateNuGetFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, FeedPathOverride_Text, APIKey_Text, SymbolServerEnabled_Indicator, PackageStoreConfiguration_Xml, FeedType_Name, StripSymbolFiles_Indicator, DropPath_Text) ; _context.CommitTransaction(); return outputValue; }  }

        /// <summary>
        /// It has the same six-parameter shape as the npm wrapper and the same begin, call and
        /// commit sequence.
        /// </summary>
        [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
        public static Int32? Feeds_CreateOrUpdateProGetFeed( Int32? Feed_Id, String Feed_Name, String Feed_Description, YNIndicator? Active_Indicator, YNIndicator? Cache_Connectors_Indicator, String DropPath_Text)  { using ( var _context = new DB.Context() ) { _context.BeginTransaction(); var outputValue = _context.Feeds_CreateOrUpdateProGetFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text) ; _context.CommitTransaction(); return outputValue; }  }

        /// <summary>
        /// It has the same six-parameter shape and transaction sequence as the npm and ProGet
        /// wrappers.
        /// </summary>
        [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
        public static Int32? Feeds_CreateOrUpdateRubyGemsFeed( Int32? Feed_Id, String Feed_Name, String Feed_Description, YNIndicator? Active_Indicator, YNIndicator? Cache_Connectors_Indicator, String DropPath_Text)  { using ( var _context = new DB.Context() ) { _context.BeginTransaction(); var outputValue = _context.Feeds_CreateOrUpdateRubyGemsFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text) ; _context.CommitTransaction(); return outputValue; }  }

        /// <summary>
        /// There is no BeginTransaction or CommitTransaction here: the context is built with false,
        /// called once, and its result returned. ApiKey_Id is last and defaults to null, so callers
        /// may omit it. The null is forwarded as is, and the context method alone decides what a
        /// null id leads to.
        /// </summary>
        public static Int32? ApiKeys_CreateOrUpdateApiKey(String ApiKey_Text, String ApiKey_Description, String ApiKey_Configuration, Int32? ApiKey_Id = null)  { return new DB.Context(false).ApiKeys_CreateOrUpdateApiKey(ApiKey_Text, ApiKey_Description, ApiKey_Configuration, ApiKey_Id) ;  }

        /// <summary>
        /// For void forwarders like this one, the context's result, if any, is discarded.
        /// Exceptions from the context reach the caller unchanged because nothing here catches
        /// them.
        /// </summary>
        public static void ApiKeys_DeleteApiKey(Int32? ApiKey_Id)  { new DB.Context(false).ApiKeys_DeleteApiKey(ApiKey_Id) ;  }

        /// <summary>
        /// The row object from the context is returned directly, with no null check. A missing id
        /// surfaces however the context method reports it.
        /// </summary>
        public static Tables.ApiKeyAccessLogs ApiKeys_GetAccessLog(Int32? ApiKeyAccessLog_Id)  { return new DB.Context(false).ApiKeys_GetAccessLog(ApiKeyAccessLog_Id) ;  }

        /// <summary>
        /// ToList reads every row before this method returns, so the caller can iterate the list
        /// repeatedly. Log_Count is forwarded without any cap: passing 50 hands exactly 50 to the
        /// context.
        /// </summary>
        public static IList<Tables.ApiKeyAccessLogs> ApiKeys_GetAccessLogs(Int32? ApiKey_Id, Int32? Log_Count)  { return new DB.Context(false).ApiKeys_GetAccessLogs(ApiKey_Id, Log_Count).ToList() ;  }

        /// <summary>
        /// This looks up a single key row by id and returns the context's object unchanged.
        /// </summary>
        public static Tables.ApiKeys ApiKeys_GetApiKey(Int32? ApiKey_Id)  { return new DB.Context(false).ApiKeys_GetApiKey(ApiKey_Id) ;  }

        /// <summary>
        /// This looks up by key text instead of id. A null ApiKey_Text is forwarded as is, with no
        /// validation here.
        /// </summary>
        public static Tables.ApiKeys ApiKeys_GetApiKeyByName(String ApiKey_Text)  { return new DB.Context(false).ApiKeys_GetApiKeyByName(ApiKey_Text) ;  }

        /// <summary>
        /// This takes no parameters, so the whole result of the context query is materialised into
        /// one list.
        /// </summary>
        public static IList<Tables.ApiKeys> ApiKeys_GetApiKeys()  { return new DB.Context(false).ApiKeys_GetApiKeys().ToList() ;  }

        /// <summary>
        /// Request_Body and Response_Body are passed as array references with no length check or
        /// truncation here. How much is stored depends only on the context method.
        /// </summary>
        public static void ApiKeys_LogRequest(String ApiKey_Text, DateTime? Request_Date, String Request_Url, String Request_Method, String Request_Ip_Address, Int32? Response_StatusCode, Byte[] Request_Body, Byte[] Response_Body)  { new DB.Context(false).ApiKeys_LogRequest(ApiKey_Text, Request_Date, Request_Url, Request_Method, Request_Ip_Address, Response_StatusCode, Request_Body, Response_Body) ;  }

        /// <summary>
        /// Unlike the API key variant, this returns nothing, so the caller gets no id back after a
        /// create. Expiration_Days and Custom_Color are both Int32?, separated by Severity_Code, so
        /// their positions must not be confused.
        /// </summary>
        public static void AssessmentTypes_CreateOrUpdateAssessmentType(String AssessmentType_Name, YNIndicator? BlockDownload_Indicator, Int32? Expiration_Days, String Severity_Code, Int32? Custom_Color, Int32? AssessmentType_Id = null)  { new DB.Context(false).AssessmentTypes_CreateOrUpdateAssessmentType(AssessmentType_Name, BlockDownload_Indicator, Expiration_Days, Severity_Code, Custom_Color, AssessmentType_Id) ;  }

        public static void AssessmentTypes_DeleteAssessmentType(Int32? AssessmentType_Id)  { new DB.Context(false).AssessmentTypes_DeleteAssessmentType(AssessmentType_Id) ;  }

        public static IList<Tables.AssessmentTypes> AssessmentTypes_GetAssessmentTypes()  { return new DB.Context(false).AssessmentTypes_GetAssessmentTypes().ToList() ;  }

        /// <summary>
        /// This takes ten arguments and returns the context's nullable Int32. Modified_Date and
        /// Created_Date are adjacent DateTime? values, so swapping them compiles silently.
        /// SHA1Hash_Bytes is passed as the array reference without any check of its length.
        /// </summary>
        public static Int32? Assets_CreateOrUpdateItem(Int32? Feed_Id, String AssetItem_Name, Int32? Parent_AssetItem_Id, Int64? AssetItem_Size, String ContentType_Text, Byte[] SHA1Hash_Bytes, DateTime? Modified_Date, DateTime? Created_Date, YNIndicator? Directory_Indicator, Int32? AssetItem_Id = null)  { return new DB.Context(false).Assets_CreateOrUpdateItem(Feed_Id, AssetItem_Name, Parent_AssetItem_Id, AssetItem_Size, ContentType_Text, SHA1Hash_Bytes, Modified_Date, Created_Date, Directory_Indicator, AssetItem_Id) ;  }

        public static void Assets_DeleteItem(Int32? AssetItem_Id)  { new DB.Context(false).Assets_DeleteItem(AssetItem_Id) ;  }

        public static Tables.AssetItems Assets_GetItem(Int32? AssetItem_Id)  { return new DB.Context(false).Assets_GetItem(AssetItem_Id) ;  }

        /// <summary>
        /// Both Feed_Id and AssetItem_Id are forwarded, and the rows are materialised with ToList
        /// before returning.
        /// </summary>
        public static IList<Tables.AssetItems> Assets_GetItemContents(Int32? Feed_Id, Int32? AssetItem_Id)  { return new DB.Context(false).Assets_GetItemContents(Feed_Id, AssetItem_Id).ToList() ;  }

        /// <summary>
        /// Recursive_Indicator defaults to null. The wrapper does not turn null into a Y or N
        /// value; the context receives the null.
        /// </summary>
        public static IList<Tables.AssetItems> Assets_GetItems(Int32? Feed_Id, YNIndicator? Recursive_Indicator = null)  { return new DB.Context(false).Assets_GetItems(Feed_Id, Recursive_Indicator).ToList() ;  }

        /// <summary>
        /// Each call builds its own context and makes one forwarded call. Ten downloads recorded
        /// this way mean ten separate context instances.
        /// </summary>
        public static void Assets_IncrementDownloadCount(Int32? AssetItem_Id)  { new DB.Context(false).Assets_IncrementDownloadCount(AssetItem_Id) ;  }

        /// <summary>
        /// Bower packages are addressed by the pair Feed_Id and Package_Name across the create,
        /// delete, get and hit-count methods that follow.
        /// </summary>
        public static void BowerPackages_CreateOrUpdatePackage(Int32? Feed_Id, String Package_Name, String Repository_Url)  { new DB.Context(false).BowerPackages_CreateOrUpdatePackage(Feed_Id, Package_Name, Repository_Url) ;  }

        public static void BowerPackages_DeletePackage(Int32? Feed_Id, String Package_Name)  { new DB.Context(false).BowerPackages_DeletePackage(Feed_Id, Package_Name) ;  }

        /// <summary>
        /// The single package row is returned as the context produced it, with no null check here.
        /// </summary>
        public static Tables.BowerPackages BowerPackages_GetPackage(Int32? Feed_Id, String Package_Name)  { return new DB.Context(false).BowerPackages_GetPackage(Feed_Id, Package_Name) ;  }

        /// <summary>
        /// All packages for the feed are enumerated into a list before returning.
        /// </summary>
        public static IList<Tables.BowerPackages> BowerPackages_GetPackages(Int32? Feed_Id)  { return new DB.Context(false).BowerPackages_GetPackages(Feed_Id).ToList() ;  }

        public static void BowerPackages_IncrementHitCount(Int32? Feed_Id, String Package_Name)  { new DB.Context(false).BowerPackages_IncrementHitCount(Feed_Id, Package_Name) ;  }

        /// <summary>
        /// A part is identified by Feed_Id, Upload_Id and Part_Index. Part_Size and Completed_Date
        /// are forwarded without checking them against the values given to
        /// ChunkedUploads_StartUpload.
        /// </summary>
        public static void ChunkedUploads_AddPart(Int32? Feed_Id, String Upload_Id, Int32? Part_Index, Int64? Part_Size, DateTime? Completed_Date)  { new DB.Context(false).ChunkedUploads_AddPart(Feed_Id, Upload_Id, Part_Index, Part_Size, Completed_Date) ;  }

        public static void ChunkedUploads_DeleteUpload(Int32? Feed_Id, String Upload_Id)  { new DB.Context(false).ChunkedUploads_DeleteUpload(Feed_Id, Upload_Id) ;  }

        /// <summary>
        /// There is no ToList here because the context returns a single Outputs object, which is
        /// handed back as is. Feed_Id is optional and forwarded as null when omitted.
        /// </summary>
        public static Outputs.ChunkedUploads_GetUploads ChunkedUploads_GetUploads(Int32? Feed_Id = null)  { return new DB.Context(false).ChunkedUploads_GetUploads(Feed_Id) ;  }

        /// <summary>
        /// Expected_Length and Part_Size are both Int64?, separated only by Started_Date. Their
        /// order must match the context method or the two sizes trade places.
        /// </summary>
        public static void ChunkedUploads_StartUpload(Int32? Feed_Id, String Upload_Id, Int64? Expected_Length, DateTime? Started_Date, Int64? Part_Size)  { new DB.Context(false).ChunkedUploads_StartUpload(Feed_Id, Upload_Id, Expected_Length, Started_Date, Part_Size) ;  }

        public static IList<Tables.Configuration> Configuration_GetConfiguration()  { return new DB.Context(false).Configuration_GetConfiguration().ToList() ;  }

        /// <summary>
        /// This returns the configuration row for Key_Name exactly as the context returns it.
        /// </summary>
        public static Tables.Configuration Configuration_GetValue(String Key_Name)  { return new DB.Context(false).Configuration_GetValue(Key_Name) ;  }

        /// <summary>
        /// Key and value are both strings and positional, so swapping them compiles.
        /// </summary>
        public static void Configuration_SetValue(String Key_Name, String Value_Text)  { new DB.Context(false).Configuration_SetValue(Key_Name, Value_Text) ;  }

        /// <summary>
        /// This takes eleven arguments, and the last four are optional and default to null.
        /// Password_Bytes passes as an array reference. The returned nullable Int32 comes straight
        /// from the context.
        /// </summary>
        public static Int32? Connectors_CreateOrUpdateConnector(String FeedType_Name, String Connector_Name, String Connector_Url, String Filter_Csv, String User_Name, Byte[] Password_Bytes, Int32? Timeout_Period, YNIndicator? MetadataCache_Enabled_Indicator = null, Int32? MetadataCache_Minutes = null, Int32? MetadataCache_Count = null, Int32? Connector_Id = null)  { return new DB.Context(false).Connectors_CreateOrUpdateConnector(FeedType_Name, Connector_Name, Connector_Url, Filter_Csv, User_Name, Password_Bytes, Timeout_Period, MetadataCache_Enabled_Indicator, MetadataCache_Minutes, MetadataCache_Count, Connector_Id) ;  }

        /// <summary>
        /// Populated_Date and Request_Count are optional. When omitted, both are forwarded as null
        /// alongside the id.
        /// </summary>
        public static void Connectors_DeleteCachedResponse(Int32? ConnectorResponse_Id, DateTime? Populated_Date = null, Int32? Request_Count = null)  { new DB.Context(false).Connectors_DeleteCachedResponse(ConnectorResponse_Id, Populated_Date, Request_Count) ;  }

        public static void Connectors_DeleteConnector(Int32? Connector_Id)  { new DB.Context(false).Connectors_DeleteConnector(Connector_Id) ;  }

        /// <summary>
        /// The cached response is located by Connector_Id together with the Request_Hash array,
        /// which is passed without any length check.
        /// </summary>
        public static Tables.ConnectorResponses Connectors_GetCachedResponse(Int32? Connector_Id, Byte[] Request_Hash)  { return new DB.Context(false).Connectors_GetCachedResponse(Connector_Id, Request_Hash) ;  }

        /// <summary>
        /// This returns an Outputs object rather than a list, so no ToList is applied.
        /// </summary>
        public static Outputs.Connectors_GetCachedResponses Connectors_GetCachedResponses(Int32? Connector_Id = null)  { return new DB.Context(false).Connectors_GetCachedResponses(Connector_Id) ;  }

        public static Tables.Connectors Connectors_GetConnector(Int32? Connector_Id)  { return new DB.Context(false).Connectors_GetConnector(Connector_Id) ;  }

        /// <summary>
        /// Feed_Id is optional. Omitting it forwards null, and the rows are materialised before
        /// returning.
        /// </summary>
        public static IList<Tables.Connectors> Connectors_GetConnectors(Int32? Feed_Id = null)  { return new DB.Context(false).Connectors_GetConnectors(Feed_Id).ToList() ;  }

        /// <summary>
        /// Package_Count is Int64? and LastTest_Date is nullable. Both are forwarded without
        /// validation.
        /// </summary>
        public static void Connectors_SetStatus(Int32? Connector_Id, String Status_Code, Int64? Package_Count, DateTime? LastTest_Date)  { new DB.Context(false).Connectors_SetStatus(Connector_Id, Status_Code, Package_Count, LastTest_Date) ;  }

        public static void Connectors_SetUpdated(Int32? Connector_Id, DateTime? IndexUpdated_Date)  { new DB.Context(false).Connectors_SetUpdated(Connector_Id, IndexUpdated_Date) ;  }

        /// <summary>
        /// Request_Url arrives as a byte array, not a string. Content_Length is passed separately
        /// from Content_Bytes and is not compared with the array length here. For example, a length
        /// of 10 alongside a 20-byte array is forwarded unchanged.
        /// </summary>
        public static void Connectors_UpdateCachedResponse(Int32? Connector_Id, Byte[] Request_Hash, Byte[] Request_Url, String Content_Type, Int32? Content_Length, Byte[] Content_Bytes)  { new DB.Context(false).Connectors_UpdateCachedResponse(Connector_Id, Request_Hash, Request_Url, Content_Type, Content_Length, Content_Bytes) ;  }

        /// <summary>
        /// Credential_Id is optional and last. The context's nullable Int32 is returned unchanged.
        /// </summary>
        public static Int32? Credentials_CreateOrUpdateCredential(String Credential_Name, String CredentialType_Name, String Configuration_Xml, YNIndicator? AllowFunctionAccess_Indicator, Int32? Credential_Id = null)  { return new DB.Context(false).Credentials_CreateOrUpdateCredential(Credential_Name, CredentialType_Name, Configuration_Xml, AllowFunctionAccess_Indicator, Credential_Id) ;  }

        /// <summary>
        /// Although it deletes, this returns a Credentials row from the context, passed through
        /// unchanged.
        /// </summary>
        public static Tables.Credentials Credentials_DeleteCredential(Int32? Credential_Id)  { return new DB.Context(false).Credentials_DeleteCredential(Credential_Id) ;  }

        public static Tables.Credentials Credentials_GetCredential(Int32? Credential_Id)  { return new DB.Context(false).Credentials_GetCredential(Credential_Id) ;  }

        /// <summary>
        /// The type name comes before the credential name. Both are strings, so reversing them
        /// compiles but looks up a different pair.
        /// </summary>
        public static Tables.Credentials Credentials_GetCredentialByName(String CredentialType_Name, String Credential_Name)  { return new DB.Context(false).Credentials_GetCredentialByName(CredentialType_Name, Credential_Name) ;  }

        public static IList<Tables.Credentials> Credentials_GetCredentials()  { return new DB.Context(false).Credentials_GetCredentials().ToList() ;  }

        /// <summary>
        /// Packages_Count is required, while IncludeInactive_Indicator defaults to null. A single
        /// Outputs object is returned.
        /// </summary>
        public static Outputs.Dashboards_GetDashboardInfo Dashboards_GetDashboardInfo(Int32? Packages_Count, YNIndicator? IncludeInactive_Indicator = null)  { return new DB.Context(false).Dashboards_GetDashboardInfo(Packages_Count, IncludeInactive_Indicator) ;  }

        /// <summary>
        /// Rows for the given feed are enumerated into a list before returning.
        /// </summary>
        public static IList<Tables.DashboardFeeds_VulnerabilityAssessments> Dashboards_GetFeedVulnerabilityAssessments(Int32? Feed_Id)  { return new DB.Context(false).Dashboards_GetFeedVulnerabilityAssessments(Feed_Id).ToList() ;  }

        public static IList<Tables.DashboardPackages_Largest> Dashboards_GetLargestPackages(Int32? Feed_Id)  { return new DB.Context(false).Dashboards_GetLargestPackages(Feed_Id).ToList() ;  }

        /// <summary>
        /// This takes the feed and upload id only. Nothing here confirms the upload was started or
        /// that chunks were recorded.
        /// </summary>
        public static void DockerBlobs_CompleteUpload(Int32? Feed_Id, String Upload_Id)  { new DB.Context(false).DockerBlobs_CompleteUpload(Feed_Id, Upload_Id) ;  }

        /// <summary>
        /// The blob is identified by Feed_Id and Blob_Digest. Blob_Size is forwarded as given.
        /// </summary>
        public static void DockerBlobs_CreateOrUpdateBlob(Int32? Feed_Id, String Blob_Digest, Int64? Blob_Size)  { new DB.Context(false).DockerBlobs_CreateOrUpdateBlob(Feed_Id, Blob_Digest, Blob_Size) ;  }

        public static void DockerBlobs_DeleteBlob(Int32? Feed_Id, String Blob_Digest)  { new DB.Context(false).DockerBlobs_DeleteBlob(Feed_Id, Blob_Digest) ;  }

        public static IList<Tables.DockerBlobs> DockerBlobs_GetBlobs(Int32? Feed_Id)  { return new DB.Context(false).DockerBlobs_GetBlobs(Feed_Id).ToList() ;  }

        /// <summary>
        /// Both filters are optional. Omitting both forwards two nulls, and the resulting rows are
        /// materialised.
        /// </summary>
        public static IList<Tables.DockerBlobUploads> DockerBlobs_GetUploads(Int32? Feed_Id = null, String Upload_Id = null)  { return new DB.Context(false).DockerBlobs_GetUploads(Feed_Id, Upload_Id).ToList() ;  }

        /// <summary>
        /// BytesReceived_Count is Int64? and is passed through without comparison to any earlier
        /// value.
        /// </summary>
        public static void DockerBlobs_RecordChunkUpload(Int32? Feed_Id, String Upload_Id, Int64? BytesReceived_Count)  { new DB.Context(false).DockerBlobs_RecordChunkUpload(Feed_Id, Upload_Id, BytesReceived_Count) ;  }

        public static void DockerBlobs_StartUpload(Int32? Feed_Id, String Upload_Id)  { new DB.Context(false).DockerBlobs_StartUpload(Feed_Id, Upload_Id) ;  }

        /// <summary>
        /// Tag_Name and Image_Digest are adjacent strings, so reversing them compiles.
        /// ManifestJson_Bytes passes as an array reference.
        /// </summary>
        public static void DockerImages_CreateImage(Int32? Feed_Id, String Repository_Name, String Tag_Name, String Image_Digest, Byte[] ManifestJson_Bytes)  { new DB.Context(false).DockerImages_CreateImage(Feed_Id, Repository_Name, Tag_Name, Image_Digest, ManifestJson_Bytes) ;  }

        public static void DockerImages_DeleteImage(Int32? Feed_Id, String Repository_Name, String Image_Digest)  { new DB.Context(false).DockerImages_DeleteImage(Feed_Id, Repository_Name, Image_Digest) ;  }

        /// <summary>
        /// A single string carries either a tag or a digest. This wrapper does not distinguish
        /// between them; the context receives the text unchanged.
        /// </summary>
        public static Tables.DockerImages DockerImages_GetImage(Int32? Feed_Id, String Repository_Name, String TagOrDigest_Name)  { return new DB.Context(false).DockerImages_GetImage(Feed_Id, Repository_Name, TagOrDigest_Name) ;  }

        public static IList<Tables.DockerImages> DockerImages_GetImages(Int32? Feed_Id, String Repository_Name = null)  { return new DB.Context(false).DockerImages_GetImages(Feed_Id, Repository_Name).ToList() ;  }

        public static IList<Tables.DockerRepositories> DockerImages_GetRepositories(Int32? Feed_Id, String SearchTerm_Text = null)  { return new DB.Context(false).DockerImages_GetRepositories(Feed_Id, SearchTerm_Text).ToList() ;  }

        /// <summary>
        /// Tags for one repository are returned as a fully enumerated list.
        /// </summary>
        public static IList<Tables.DockerImageTags> DockerImages_GetTags(Int32? Feed_Id, String Repository_Name)  { return new DB.Context(false).DockerImages_GetTags(Feed_Id, Repository_Name).ToList() ;  }

        public static void DockerImages_IncrementDownloadCount(Int32? Feed_Id, String Repository_Name, String Image_Digest)  { new DB.Context(false).DockerImages_IncrementDownloadCount(Feed_Id, Repository_Name, Image_Digest) ;  }

        /// <summary>
        /// Both description arguments are optional. An omitted one is forwarded as null rather than
        /// skipped.
        /// </summary>
        public static void DockerImages_UpdateDescription(Int32? Feed_Id, String Repository_Name, String ShortDescription_Text = null, String FullDescription_Text = null)  { new DB.Context(false).DockerImages_UpdateDescription(Feed_Id, Repository_Name, ShortDescription_Text, FullDescription_Text) ;  }

        public static Tables.EventOccurrences EventOccurrences_GetOccurrence(Int32? EventOccurrence_Id)  { return new DB.Context(false).EventOccurrences_GetOccurrence(EventOccurrence_Id) ;  }

        /// <summary>
        /// All three filters default to null. Count is forwarded without a limit being applied
        /// here.
        /// </summary>
        public static IList<Tables.EventOccurrences> EventOccurrences_GetOccurrences(Int32? Feed_Id = null, String User_Name = null, Int32? Count = null)  { return new DB.Context(false).EventOccurrences_GetOccurrences(Feed_Id, User_Name, Count).ToList() ;  }

        public static IList<Tables.EventOccurrences_Users> EventOccurrences_GetUsers()  { return new DB.Context(false).EventOccurrences_GetUsers().ToList() ;  }

        /// <summary>
        /// This accepts up to two detail name and value pairs. Unused pairs are forwarded as nulls,
        /// and the wrapper does not check that a name has a matching value.
        /// </summary>
        public static void Events_RaiseEvent(String Event_Code, Int32? Feed_Id = null, String Detail1_Name = null, String Detail1_Value = null, String Detail2_Name = null, String Detail2_Value = null)  { new DB.Context(false).Events_RaiseEvent(Event_Code, Feed_Id, Detail1_Name, Detail1_Value, Detail2_Name, Detail2_Value) ;  }

        public static IList<Tables.EventTypes> EventTypes_GetEventTypes()  { return new DB.Context(false).EventTypes_GetEventTypes().ToList() ;  }

        /// <summary>
        /// The message text is passed as a byte array along with its integer level, neither of them
        /// inspected here.
        /// </summary>
        public static void Executions_AddLogMessage(Int32? Execution_Id, Int32? LogMessage_Level, Byte[] LogMessage_Text)  { new DB.Context(false).Executions_AddLogMessage(Execution_Id, LogMessage_Level, LogMessage_Text) ;  }

        public static void Executions_DeleteExecution(Int32? Execution_Id)  { new DB.Context(false).Executions_DeleteExecution(Execution_Id) ;  }

        public static void Executions_EndExecution(Int32? Execution_Id)  { new DB.Context(false).Executions_EndExecution(Execution_Id) ;  }

        /// <summary>
        /// This takes no arguments and makes one forwarded call on a new context.
        /// </summary>
        public static void Executions_FailRunningExecutions()  { new DB.Context(false).Executions_FailRunningExecutions() ;  }

        public static Outputs.Executions_GetExecution Executions_GetExecution(Int32? Execution_Id)  { return new DB.Context(false).Executions_GetExecution(Execution_Id) ;  }

        /// <summary>
        /// Max_Results is optional. When omitted, null is forwarded and the context decides how
        /// many rows come back.
        /// </summary>
        public static IList<Tables.Executions> Executions_GetFeedSyncExecutions(Int32? Feed_Id, Int32? Max_Results = null)  { return new DB.Context(false).Executions_GetFeedSyncExecutions(Feed_Id, Max_Results).ToList() ;  }

        /// <summary>
        /// Execution_Id is optional and last. The returned nullable Int32 is taken straight from
        /// the context.
        /// </summary>
        public static Int32? Executions_StartFeedSyncExecution(Int32? Feed_Id, String SyncTarget_Url, Int32? Execution_Id = null)  { return new DB.Context(false).Executions_StartFeedSyncExecution(Feed_Id, SyncTarget_Url, Execution_Id) ;  }

        /// <summary>
        /// An adapter is addressed by Feed_Id with FeedAdapter_Sequence. Name, type code and
        /// configuration are three adjacent strings whose order must match.
        /// </summary>
        public static void FeedAdapters_CreateOrUpdateFeedAdapter(Int32? Feed_Id, Int32? FeedAdapter_Sequence, String FeedAdapter_Name, String FeedAdapterType_Code, String FeedAdapter_Configuration)  { new DB.Context(false).FeedAdapters_CreateOrUpdateFeedAdapter(Feed_Id, FeedAdapter_Sequence, FeedAdapter_Name, FeedAdapterType_Code, FeedAdapter_Configuration) ;  }

        public static void FeedAdapters_DeleteFeedAdapter(Int32? Feed_Id, Int32? FeedAdapter_Sequence)  { new DB.Context(false).FeedAdapters_DeleteFeedAdapter(Feed_Id, FeedAdapter_Sequence) ;  }

        public static IList<Tables.FeedAdapters> FeedAdapters_GetFeedAdapters(Int32? Feed_Id)  { return new DB.Context(false).FeedAdapters_GetFeedAdapters(Feed_Id).ToList() ;  }

        /// <summary>
        /// Sequence_Number is optional. When omitted it is forwarded as null, and the method
        /// returns nothing.
        /// </summary>
        public static void FeedPackageAccessRules_CreateOrUpdateRule(Int32? Feed_Id, String PackageAccessRule_Name, String PackageAccessRule_Configuration, Int32? Sequence_Number = null)  { new DB.Context(false).FeedPackageAccessRules_CreateOrUpdateRule(Feed_Id, PackageAccessRule_Name, PackageAccessRule_Configuration, Sequence_Number) ;  }

        public static void FeedPackageAccessRules_DeleteRule(Int32? Feed_Id, Int32? Sequence_Number)  { new DB.Context(false).FeedPackageAccessRules_DeleteRule(Feed_Id, Sequence_Number) ;  }

        /// <summary>
        /// This mirrors the access rule method but returns the context's nullable Int32.
        /// </summary>
        public static Int32? FeedPackageFilters_CreateOrUpdatePackageFilter(Int32? Feed_Id, String PackageFilter_Name, String PackageFilter_Configuration, Int32? Sequence_Number = null)  { return new DB.Context(false).FeedPackageFilters_CreateOrUpdatePackageFilter(Feed_Id, PackageFilter_Name, PackageFilter_Configuration, Sequence_Number) ;  }

        public static void FeedPackageFilters_DeletePackageFilter(Int32? Feed_Id, Int32? Sequence_Number)  { new DB.Context(false).FeedPackageFilters_DeletePackageFilter(Feed_Id, Sequence_Number) ;  }

        public static IList<Tables.FeedPackageFilters> FeedPackageFilters_GetPackageFilters(Int32? Feed_Id)  { return new DB.Context(false).FeedPackageFilters_GetPackageFilters(Feed_Id).ToList() ;  }

        /// <summary>
        /// This takes eleven arguments. KeepVersions_Count and KeepUsedWithin_Days are adjacent
        /// Int32? values, and DeletePackageIds_Csv and KeepPackageIds_Csv are adjacent strings.
        /// Swapping either pair compiles and inverts the rule's meaning.
        /// </summary>
        public static Int32? FeedRetentionRules_CreateOrUpdateRule(Int32? Feed_Id, YNIndicator? DeletePrereleaseVersions_Indicator, YNIndicator? DeleteCached_Indicator, Int32? KeepVersions_Count, Int32? KeepUsedWithin_Days, String DeletePackageIds_Csv, String KeepPackageIds_Csv, Int64? SizeTrigger_KBytes, YNIndicator? SizeExclusive_Indicator, Int32? TriggerDownload_Count, Int32? Sequence_Number = null)  { return new DB.Context(false).FeedRetentionRules_CreateOrUpdateRule(Feed_Id, DeletePrereleaseVersions_Indicator, DeleteCached_Indicator, KeepVersions_Count, KeepUsedWithin_Days, DeletePackageIds_Csv, KeepPackageIds_Csv, SizeTrigger_KBytes, SizeExclusive_Indicator, TriggerDownload_Count, Sequence_Number) ;  }

        /// <summary>
        /// A rule is identified by Feed_Id and Sequence_Number, both forwarded unchanged.
        /// </summary>
        public static void FeedRetentionRules_DeleteRule(Int32? Feed_Id, Int32? Sequence_Number)  { new DB.Context(false).FeedRetentionRules_DeleteRule(Feed_Id, Sequence_Number) ;  }

        /// <summary>
        /// This returns the extended rule rows for the feed, enumerated into a list before the
        /// method returns.
        /// </summary>
        public static IList<Tables.FeedRetentionRules_Extended> FeedRetentionRules_GetRules(Int32? Feed_Id)  { return new DB.Context(false).FeedRetentionRules_GetRules(Feed_Id).ToList() ;  }
    }
}
