using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        /// <summary>
        /// Executes the FeedRetentionRules_ResequenceRule stored procedure with the specified parameters.
        /// </summary>
        public static void FeedRetentionRules_ResequenceRule(int? Feed_Id, int? Sequence_Number, int? New_Sequence_Number)
        {
            new Context(false).FeedRetentionRules_ResequenceRule(Feed_Id, Sequence_Number, New_Sequence_Number);
        }
        /// <summary>
        /// Executes the Feeds_AddFeedConnector stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_AddFeedConnector(int? Feed_Id, int? Connector_Id)
        {
            new Context(false).Feeds_AddFeedConnector(Feed_Id, Connector_Id);
        }
        /// <summary>
        /// Executes the Feeds_AddVulnerabilitySource stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_AddVulnerabilitySource(int? Feed_Id, int? VulnerabilitySource_Id)
        {
            new Context(false).Feeds_AddVulnerabilitySource(Feed_Id, VulnerabilitySource_Id);
        }
        /// <summary>
        /// Executes the Feeds_CreateFeed stored procedure with the specified parameters.
        /// </summary>
        public static int? Feeds_CreateFeed(string Feed_Name, string FeedType_Name, int? Feed_Id = null)
        {
            return new Context(false).Feeds_CreateFeed(Feed_Name, FeedType_Name, Feed_Id);
        }
        /// <summary>
        /// Executes the Feeds_DeleteFeed stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_DeleteFeed(int? Feed_Id)
        {
            new Context(false).Feeds_DeleteFeed(Feed_Id);
        }
        /// <summary>
        /// Executes the Feeds_DeleteFeedConnector stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_DeleteFeedConnector(int? Feed_Id, int? Connector_Id)
        {
            new Context(false).Feeds_DeleteFeedConnector(Feed_Id, Connector_Id);
        }
        /// <summary>
        /// Executes the Feeds_DeleteSyncSettings stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_DeleteSyncSettings(int? Feed_Id)
        {
            new Context(false).Feeds_DeleteSyncSettings(Feed_Id);
        }
        /// <summary>
        /// Executes the Feeds_DeleteVulnerabilitySource stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_DeleteVulnerabilitySource(int? Feed_Id, int? VulnerabilitySource_Id)
        {
            new Context(false).Feeds_DeleteVulnerabilitySource(Feed_Id, VulnerabilitySource_Id);
        }
        /// <summary>
        /// Invokes the Feeds_GetExtendedConfiguration stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.Feeds_GetExtendedConfiguration Feeds_GetExtendedConfiguration(int? Feed_Id)
        {
            return new Context(false).Feeds_GetExtendedConfiguration(Feed_Id);
        }
        /// <summary>
        /// Executes the Feeds_GetFeed stored procedure with the specified parameters.
        /// </summary>
        public static Tables.Feeds Feeds_GetFeed(int? Feed_Id = null, string Feed_Name = null)
        {
            return new Context(false).Feeds_GetFeed(Feed_Id, Feed_Name);
        }
        /// <summary>
        /// Invokes the Feeds_GetFeedConnectors stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.FeedConnectors_Extended> Feeds_GetFeedConnectors(int? Feed_Id = null, string Feed_Name = null)
        {
            return new Context(false).Feeds_GetFeedConnectors(Feed_Id, Feed_Name).ToList();
        }
        /// <summary>
        /// Executes the Feeds_GetFeeds stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.Feeds> Feeds_GetFeeds(YNIndicator? IncludeInactive_Indicator)
        {
            return new Context(false).Feeds_GetFeeds(IncludeInactive_Indicator).ToList();
        }
        /// <summary>
        /// Invokes the Feeds_GetMavenFeed stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.Feeds_GetMavenFeed Feeds_GetMavenFeed(int? Feed_Id = null, string Feed_Name = null)
        {
            return new Context(false).Feeds_GetMavenFeed(Feed_Id, Feed_Name);
        }
        /// <summary>
        /// Invokes the Feeds_GetNpmFeed stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.Feeds_GetNpmFeed Feeds_GetNpmFeed(int? Feed_Id = null, string Feed_Name = null)
        {
            return new Context(false).Feeds_GetNpmFeed(Feed_Id, Feed_Name);
        }
        /// <summary>
        /// Invokes the Feeds_GetNuGetFeed stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.Feeds_GetNuGetFeed Feeds_GetNuGetFeed(int? Feed_Id = null, string Feed_Name = null)
        {
            return new Context(false).Feeds_GetNuGetFeed(Feed_Id, Feed_Name);
        }
        /// <summary>
        /// Invokes the Feeds_GetSyncFeeds stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.Feeds_GetSyncFeeds Feeds_GetSyncFeeds()
        {
            return new Context(false).Feeds_GetSyncFeeds();
        }
        /// <summary>
        /// Executes the Feeds_GetSyncSettings stored procedure with the specified parameters.
        /// </summary>
        public static Tables.NuGetSyncFeeds Feeds_GetSyncSettings(int? Feed_Id)
        {
            return new Context(false).Feeds_GetSyncSettings(Feed_Id);
        }
        /// <summary>
        /// Executes the Feeds_GetVulnerabilitySources stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.VulnerabilitySources> Feeds_GetVulnerabilitySources(int? Feed_Id)
        {
            return new Context(false).Feeds_GetVulnerabilitySources(Feed_Id).ToList();
        }
        /// <summary>
        /// Executes the Feeds_SetFeedProperty stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_SetFeedProperty(int? Feed_Id, string Feed_Name = null, string Feed_Description = null, YNIndicator? Active_Indicator = null, YNIndicator? Cache_Connectors_Indicator = null, string FeedType_Name = null, string DropPath_Text = null, string FeedPathOverride_Text = null, string PackageStoreConfiguration_Xml = null, byte[] SyncToken_Bytes = null, string SyncTarget_Url = null, string AllowUnknownLicenses_Indicator2 = null)
        {
            new Context(false).Feeds_SetFeedProperty(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, FeedType_Name, DropPath_Text, FeedPathOverride_Text, PackageStoreConfiguration_Xml, SyncToken_Bytes, SyncTarget_Url, AllowUnknownLicenses_Indicator2);
        }
        /// <summary>
        /// Executes the Feeds_SetLastSyncDate stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_SetLastSyncDate(int? Feed_Id, DateTime? LastSync_Date)
        {
            new Context(false).Feeds_SetLastSyncDate(Feed_Id, LastSync_Date);
        }
        /// <summary>
        /// Executes the Feeds_SetNuGetFeedProperty stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_SetNuGetFeedProperty(int? Feed_Id, string APIKey_Text = null, YNIndicator? SymbolServerEnabled_Indicator = null, YNIndicator? StripSymbolFiles_Indicator = null, YNIndicator? Legacy_Indicator = null)
        {
            new Context(false).Feeds_SetNuGetFeedProperty(Feed_Id, APIKey_Text, SymbolServerEnabled_Indicator, StripSymbolFiles_Indicator, Legacy_Indicator);
        }
        /// <summary>
        /// Executes the Feeds_UpdateSyncSettings stored procedure with the specified parameters.
        /// </summary>
        public static void Feeds_UpdateSyncSettings(int? Feed_Id, string Sync_Url, string RemoteFeed_Name, byte[] RemoteFeed_APIKey_Bytes, int? Sync_Frequency_Minutes, YNIndicator? Active_Indicator)
        {
            new Context(false).Feeds_UpdateSyncSettings(Feed_Id, Sync_Url, RemoteFeed_Name, RemoteFeed_APIKey_Bytes, Sync_Frequency_Minutes, Active_Indicator);
        }
        /// <summary>
        /// Executes the IndexingServers_DeleteServer stored procedure with the specified parameters.
        /// </summary>
        public static void IndexingServers_DeleteServer(string Server_Name)
        {
            new Context(false).IndexingServers_DeleteServer(Server_Name);
        }
        /// <summary>
        /// Invokes the IndexingServers_GetServers stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.IndexingServers> IndexingServers_GetServers()
        {
            return new Context(false).IndexingServers_GetServers().ToList();
        }
        /// <summary>
        /// Executes the IndexingServers_SetUpdated stored procedure with the specified parameters.
        /// </summary>
        public static YNIndicator? IndexingServers_SetUpdated(string Server_Name, string IPAddress_Text, YNIndicator? Primary_Indicator = null)
        {
            return new Context(false).IndexingServers_SetUpdated(Server_Name, IPAddress_Text, Primary_Indicator);
        }
        /// <summary>
        /// Executes the LicenseRules_CreateOrUpdateLicenseRule stored procedure with the specified parameters.
        /// </summary>
        public static int? LicenseRules_CreateOrUpdateLicenseRule(int? Feed_Id, int? License_Id, YNIndicator? Allow_Indicator, int? LicenseRule_Id = null)
        {
            return new Context(false).LicenseRules_CreateOrUpdateLicenseRule(Feed_Id, License_Id, Allow_Indicator, LicenseRule_Id);
        }
        /// <summary>
        /// Executes the LicenseRules_DeleteLicenseRule stored procedure with the specified parameters.
        /// </summary>
        public static void LicenseRules_DeleteLicenseRule(int? LicenseRule_Id)
        {
            new Context(false).LicenseRules_DeleteLicenseRule(LicenseRule_Id);
        }
        /// <summary>
        /// Invokes the LicenseRules_GetLicenseRules stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.LicenseRules_Extended> LicenseRules_GetLicenseRules(int? Feed_Id = null, YNIndicator? GlobalOnly_Indicator = null)
        {
            return new Context(false).LicenseRules_GetLicenseRules(Feed_Id, GlobalOnly_Indicator).ToList();
        }
        /// <summary>
        /// Invokes the LicenseRules_GetMatchingRule stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.LicenseRules_GetMatchingRule LicenseRules_GetMatchingRule(int? Feed_Id, string Match_Term)
        {
            return new Context(false).LicenseRules_GetMatchingRule(Feed_Id, Match_Term);
        }
        /// <summary>
        /// Executes the Licenses_DeleteLicense stored procedure with the specified parameters.
        /// </summary>
        public static void Licenses_DeleteLicense(int? License_Id)
        {
            new Context(false).Licenses_DeleteLicense(License_Id);
        }
        /// <summary>
        /// Invokes the Licenses_GetLicenses stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.Licenses_GetLicenses Licenses_GetLicenses()
        {
            return new Context(false).Licenses_GetLicenses();
        }
        /// <summary>
        /// Executes the Licenses_ImportLicense stored procedure with the specified parameters.
        /// </summary>
        public static void Licenses_ImportLicense(string External_Id, string Title_Text, string LicenseUrls_Csv)
        {
            new Context(false).Licenses_ImportLicense(External_Id, Title_Text, LicenseUrls_Csv);
        }
        /// <summary>
        /// Executes the Licenses_UpdateLicense stored procedure with the specified parameters.
        /// </summary>
        public static void Licenses_UpdateLicense(string External_Id, string Title_Text, string LicenseUrls_Csv)
        {
            new Context(false).Licenses_UpdateLicense(External_Id, Title_Text, LicenseUrls_Csv);
        }
        /// <summary>
        /// Executes the LogMessages_AddMessage stored procedure with the specified parameters.
        /// </summary>
        public static void LogMessages_AddMessage(string Message_Text, string Category_Name, int? Message_Level, byte[] Details_Bytes = null, int? Feed_Id = null, int? Connector_Id = null)
        {
            new Context(false).LogMessages_AddMessage(Message_Text, Category_Name, Message_Level, Details_Bytes, Feed_Id, Connector_Id);
        }
        /// <summary>
        /// Executes the LogMessages_DeleteMessages stored procedure with the specified parameters.
        /// </summary>
        public static void LogMessages_DeleteMessages(int? LogMessage_Id = null, string Category_Name = null)
        {
            new Context(false).LogMessages_DeleteMessages(LogMessage_Id, Category_Name);
        }
        /// <summary>
        /// Executes the LogMessages_GetCategories stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.LogMessages_Categories> LogMessages_GetCategories()
        {
            return new Context(false).LogMessages_GetCategories().ToList();
        }
        /// <summary>
        /// Executes the LogMessages_GetMessage stored procedure with the specified parameters.
        /// </summary>
        public static Tables.LogMessages_Extended LogMessages_GetMessage(int? LogMessage_Id)
        {
            return new Context(false).LogMessages_GetMessage(LogMessage_Id);
        }
        /// <summary>
        /// Executes the LogMessages_GetMessages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.LogMessages_Extended> LogMessages_GetMessages(int? Row_Count, YNIndicator? IncludeReadMessages_Indicator = null, string Category_Name = null, int? Message_Level = null, int? Feed_Id = null, int? Connector_Id = null)
        {
            return new Context(false).LogMessages_GetMessages(Row_Count, IncludeReadMessages_Indicator, Category_Name, Message_Level, Feed_Id, Connector_Id).ToList();
        }
        /// <summary>
        /// Executes the LogMessages_SetReadIndicator stored procedure with the specified parameters.
        /// </summary>
        public static void LogMessages_SetReadIndicator(int? LogMessage_Id, YNIndicator? Read_Indicator)
        {
            new Context(false).LogMessages_SetReadIndicator(LogMessage_Id, Read_Indicator);
        }
        /// <summary>
        /// Executes the MavenArtifacts_CreateOrUpdateArtifact stored procedure with the specified parameters.
        /// </summary>
        public static void MavenArtifacts_CreateOrUpdateArtifact(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, string FileName_Text, byte[] File_SHA1_Bytes, byte[] File_MD5_Bytes, long? File_Size, DateTime? Updated_Date, YNIndicator? Cached_Indicator, string Name_Text, byte[] Description_Text, string LatestVersion_Text)
        {
            new Context(false).MavenArtifacts_CreateOrUpdateArtifact(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type, FileName_Text, File_SHA1_Bytes, File_MD5_Bytes, File_Size, Updated_Date, Cached_Indicator, Name_Text, Description_Text, LatestVersion_Text);
        }
        /// <summary>
        /// Executes the MavenArtifacts_DeleteArtifact stored procedure with the specified parameters.
        /// </summary>
        public static void MavenArtifacts_DeleteArtifact(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text = null, string File_Type = null, string LatestVersion_Text = null)
        {
            new Context(false).MavenArtifacts_DeleteArtifact(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type, LatestVersion_Text);
        }
        /// <summary>
        /// Executes the MavenArtifacts_GetArtifactFiles stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.MavenArtifactFiles_Extended> MavenArtifacts_GetArtifactFiles(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type = null, string FileName_Text = null)
        {
            return new Context(false).MavenArtifacts_GetArtifactFiles(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type, FileName_Text).ToList();
        }
        /// <summary>
        /// Executes the MavenArtifacts_GetArtifacts stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.MavenArtifacts_Extended> MavenArtifacts_GetArtifacts(int? Feed_Id, string GroupId_Text = null, string ArtifactId_Text = null)
        {
            return new Context(false).MavenArtifacts_GetArtifacts(Feed_Id, GroupId_Text, ArtifactId_Text).ToList();
        }
        /// <summary>
        /// Executes the MavenArtifacts_GetArtifactVersions stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.MavenArtifacts_Versions> MavenArtifacts_GetArtifactVersions(int? Feed_Id, string GroupId_Text, string ArtifactId_Text)
        {
            return new Context(false).MavenArtifacts_GetArtifactVersions(Feed_Id, GroupId_Text, ArtifactId_Text).ToList();
        }
        /// <summary>
        /// Executes the MavenArtifacts_IncrementDownloadCount stored procedure with the specified parameters.
        /// </summary>
        public static void MavenArtifacts_IncrementDownloadCount(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, string FileName_Text = null)
        {
            new Context(false).MavenArtifacts_IncrementDownloadCount(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type, FileName_Text);
        }
        /// <summary>
        /// Executes the MavenArtifacts_SetReleaseVersion stored procedure with the specified parameters.
        /// </summary>
        public static void MavenArtifacts_SetReleaseVersion(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string ReleaseVersion_Text)
        {
            new Context(false).MavenArtifacts_SetReleaseVersion(Feed_Id, GroupId_Text, ArtifactId_Text, ReleaseVersion_Text);
        }
        /// <summary>
        /// Executes the NpmConnectors_CreateOrUpdatePackage stored procedure with the specified parameters.
        /// </summary>
        public static void NpmConnectors_CreateOrUpdatePackage(int? Connector_Id, string Package_Name, string Package_Version, DateTime? Modified_Date, byte[] PackageJson_Bytes)
        {
            new Context(false).NpmConnectors_CreateOrUpdatePackage(Connector_Id, Package_Name, Package_Version, Modified_Date, PackageJson_Bytes);
        }
        /// <summary>
        /// Executes the NpmConnectors_DeleteIndex stored procedure with the specified parameters.
        /// </summary>
        public static void NpmConnectors_DeleteIndex(int? Connector_Id)
        {
            new Context(false).NpmConnectors_DeleteIndex(Connector_Id);
        }
        /// <summary>
        /// Invokes the NpmConnectors_GetPackageCount stored procedure with the specified parameters.
        /// </summary>
        public static int? NpmConnectors_GetPackageCount(int? Connector_Id, int? Packages_Count = null)
        {
            return new Context(false).NpmConnectors_GetPackageCount(Connector_Id, Packages_Count);
        }
        /// <summary>
        /// Invokes the NpmConnectors_GetPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NpmConnectorPackages> NpmConnectors_GetPackages(int? Connector_Id, string IncludeName_Csv, string ExcludeName_Csv, DateTime? ModifiedAfter_Date, int? MaxResults_Count)
        {
            return new Context(false).NpmConnectors_GetPackages(Connector_Id, IncludeName_Csv, ExcludeName_Csv, ModifiedAfter_Date, MaxResults_Count).ToList();
        }
        /// <summary>
        /// Executes the NpmConnectors_SearchPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NpmConnectorPackages> NpmConnectors_SearchPackages(int? Connector_Id, string SearchTerm_Text, DateTime? ModifiedAfter_Date, int? MaxResults_Count)
        {
            return new Context(false).NpmConnectors_SearchPackages(Connector_Id, SearchTerm_Text, ModifiedAfter_Date, MaxResults_Count).ToList();
        }
        /// <summary>
        /// Executes the NpmFeeds_GetAllPackageVersions stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NpmPackages_AllVersions> NpmFeeds_GetAllPackageVersions(int? Feed_Id)
        {
            return new Context(false).NpmFeeds_GetAllPackageVersions(Feed_Id).ToList();
        }
        /// <summary>
        /// Invokes the NpmFeeds_GetConnectorPackage stored procedure with the specified parameters.
        /// </summary>
        public static Tables.NpmConnectorPackages NpmFeeds_GetConnectorPackage(int? Feed_Id, string Package_Name, string Package_Version)
        {
            return new Context(false).NpmFeeds_GetConnectorPackage(Feed_Id, Package_Name, Package_Version);
        }
        /// <summary>
        /// Executes the NpmFeeds_GetLatestPackageVersions stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NpmPackages_Latest> NpmFeeds_GetLatestPackageVersions(int? Feed_Id, DateTime? Since_Date = null)
        {
            return new Context(false).NpmFeeds_GetLatestPackageVersions(Feed_Id, Since_Date).ToList();
        }
        /// <summary>
        /// Executes the NpmFeeds_SetTagVersion stored procedure with the specified parameters.
        /// </summary>
        public static void NpmFeeds_SetTagVersion(int? Feed_Id, string Package_Name, string Scope_Name, string Tag_Name, string Tag_Version)
        {
            new Context(false).NpmFeeds_SetTagVersion(Feed_Id, Package_Name, Scope_Name, Tag_Name, Tag_Version);
        }
        /// <summary>
        /// Executes the NpmPackages_CreateOrUpdatePackage stored procedure with the specified parameters.
        /// </summary>
        public static void NpmPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text, byte[] PackageJson_Bytes, DateTime? Published_Date, string Tag_Name, byte[] PackageHash_Bytes, YNIndicator? Cached_Indicator, long? Package_Size)
        {
            new Context(false).NpmPackages_CreateOrUpdatePackage(Feed_Id, Package_Name, Scope_Name, Version_Text, PackageJson_Bytes, Published_Date, Tag_Name, PackageHash_Bytes, Cached_Indicator, Package_Size);
        }
        /// <summary>
        /// Executes the NpmPackages_DeletePackage stored procedure with the specified parameters.
        /// </summary>
        public static void NpmPackages_DeletePackage(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text)
        {
            new Context(false).NpmPackages_DeletePackage(Feed_Id, Package_Name, Scope_Name, Version_Text);
        }
        /// <summary>
        /// Invokes the NpmPackages_GetPackage stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.NpmPackages_GetPackage NpmPackages_GetPackage(int? Feed_Id, string Package_Name, string Scope_Name)
        {
            return new Context(false).NpmPackages_GetPackage(Feed_Id, Package_Name, Scope_Name);
        }
        /// <summary>
        /// Executes the NpmPackages_IncrementDownloadCount stored procedure with the specified parameters.
        /// </summary>
        public static void NpmPackages_IncrementDownloadCount(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text)
        {
            new Context(false).NpmPackages_IncrementDownloadCount(Feed_Id, Package_Name, Scope_Name, Version_Text);
        }
        /// <summary>
        /// Invokes the NuGetPackages_CreateOrUpdatePackage stored procedure with the specified parameters.
        /// </summary>
        public static YNIndicator? NuGetPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Id, string Version_Text, string TargetFrameworks_Text, DateTime? Published_Date, long? Package_Size, byte[] PackageHash_Bytes, byte[] NuspecFile_Bytes, YNIndicator? Symbols_Indicator, YNIndicator? Source_Indicator, YNIndicator? Cached_Indicator, string SymbolFiles_Xml, YNIndicator? Listed_Indicator = null, int? Download_Count = null, byte[] PackageHash_SHA1_Bytes = null, YNIndicator? PackageHashRequired_Indicator = null)
        {
            return new Context(false).NuGetPackages_CreateOrUpdatePackage(Feed_Id, Package_Id, Version_Text, TargetFrameworks_Text, Published_Date, Package_Size, PackageHash_Bytes, NuspecFile_Bytes, Symbols_Indicator, Source_Indicator, Cached_Indicator, SymbolFiles_Xml, Listed_Indicator, Download_Count, PackageHash_SHA1_Bytes, PackageHashRequired_Indicator);
        }
        /// <summary>
        /// Executes the NuGetPackages_DeletePackage stored procedure with the specified parameters.
        /// </summary>
        public static void NuGetPackages_DeletePackage(int? Feed_Id, string Package_Id, string Version_Text)
        {
            new Context(false).NuGetPackages_DeletePackage(Feed_Id, Package_Id, Version_Text);
        }
        /// <summary>
        /// Invokes the NuGetPackages_GetFeedSyncPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NuGetPackages_Extended> NuGetPackages_GetFeedSyncPackages(int? Feed_Id, DateTime? Since_Date = null)
        {
            return new Context(false).NuGetPackages_GetFeedSyncPackages(Feed_Id, Since_Date).ToList();
        }
        /// <summary>
        /// Executes the NuGetPackages_GetLatest stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NuGetPackages_Latest> NuGetPackages_GetLatest(int? Feed_Id, string PackageIds_Psv = null)
        {
            return new Context(false).NuGetPackages_GetLatest(Feed_Id, PackageIds_Psv).ToList();
        }
        /// <summary>
        /// Invokes the NuGetPackages_GetLatestStable stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NuGetPackages_LatestStable> NuGetPackages_GetLatestStable(int? Feed_Id, string PackageIds_Psv = null)
        {
            return new Context(false).NuGetPackages_GetLatestStable(Feed_Id, PackageIds_Psv).ToList();
        }
        /// <summary>
        /// Invokes the NuGetPackages_GetPackage stored procedure with the specified parameters.
        /// </summary>
        public static Outputs.NuGetPackages_GetPackage NuGetPackages_GetPackage(int? Feed_Id, string Package_Id, string Version_Text)
        {
            return new Context(false).NuGetPackages_GetPackage(Feed_Id, Package_Id, Version_Text);
        }
        /// <summary>
        /// Invokes the NuGetPackages_GetPackageCount stored procedure with the specified parameters.
        /// </summary>
        public static int? NuGetPackages_GetPackageCount(int? Feed_Id, string Package_Id, int? Package_Count = null)
        {
            return new Context(false).NuGetPackages_GetPackageCount(Feed_Id, Package_Id, Package_Count);
        }
        /// <summary>
        /// Invokes the NuGetPackages_GetPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NuGetPackages_Extended> NuGetPackages_GetPackages(int? Feed_Id, string PackageIds_Psv = null)
        {
            return new Context(false).NuGetPackages_GetPackages(Feed_Id, PackageIds_Psv).ToList();
        }
        /// <summary>
        /// Executes the NuGetPackages_IncrementDownloadCount stored procedure with the specified parameters.
        /// </summary>
        public static void NuGetPackages_IncrementDownloadCount(int? Feed_Id, string Package_Id, string Version_Text)
        {
            new Context(false).NuGetPackages_IncrementDownloadCount(Feed_Id, Package_Id, Version_Text);
        }
        /// <summary>
        /// Executes the NuGetPackages_PullCached stored procedure with the specified parameters.
        /// </summary>
        public static YNIndicator? NuGetPackages_PullCached(int? Feed_Id, string Package_Id, string Version_Text, YNIndicator? Pulled_Indicator = null)
        {
            return new Context(false).NuGetPackages_PullCached(Feed_Id, Package_Id, Version_Text, Pulled_Indicator);
        }
        /// <summary>
        /// Executes the NuGetPackages_SetListed stored procedure with the specified parameters.
        /// </summary>
        public static void NuGetPackages_SetListed(int? Feed_Id, string Package_Id, string Version_Text, YNIndicator? Listed_Indicator)
        {
            new Context(false).NuGetPackages_SetListed(Feed_Id, Package_Id, Version_Text, Listed_Indicator);
        }
        /// <summary>
        /// Executes the NuGetPackageSymbols_GetSymbols stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.NuGetPackageSymbols> NuGetPackageSymbols_GetSymbols(int? Feed_Id, byte[] Symbol_Id, string SymbolFileName_Text, int? Symbol_Age)
        {
            return new Context(false).NuGetPackageSymbols_GetSymbols(Feed_Id, Symbol_Id, SymbolFileName_Text, Symbol_Age).ToList();
        }
        /// <summary>
        /// Executes the PackageDownloads_AddDownload stored procedure with the specified parameters.
        /// </summary>
        public static void PackageDownloads_AddDownload(string Feed_Name, string Package_Id, string Version_Text, string User_Name, string IP_Address, string UserAgent_Name)
        {
            new Context(false).PackageDownloads_AddDownload(Feed_Name, Package_Id, Version_Text, User_Name, IP_Address, UserAgent_Name);
        }
        /// <summary>
        /// Invokes the PackageDownloads_GetDownloads stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.PackageDownloads> PackageDownloads_GetDownloads(string Feed_Name, string Package_Id, string Version_Text, int? Downloads_Count = null)
        {
            return new Context(false).PackageDownloads_GetDownloads(Feed_Name, Package_Id, Version_Text, Downloads_Count).ToList();
        }
        /// <summary>
        /// Executes the Packages_GetDeletedPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.DeletedPackages> Packages_GetDeletedPackages(int? Feed_Id, DateTime? Since_Date = null)
        {
            return new Context(false).Packages_GetDeletedPackages(Feed_Id, Since_Date).ToList();
        }
        /// <summary>
        /// Invokes the Packages_GetFeedSyncPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.Packages_FeedSync> Packages_GetFeedSyncPackages(int? Feed_Id, DateTime? Since_Date = null)
        {
            return new Context(false).Packages_GetFeedSyncPackages(Feed_Id, Since_Date).ToList();
        }
        /// <summary>
        /// Executes the Packages_GetPackageDeployments stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.PackageDeployments> Packages_GetPackageDeployments(int? Feed_Id = null, string Package_Name = null, string Group_Name = null, string Version_Text = null)
        {
            return new Context(false).Packages_GetPackageDeployments(Feed_Id, Package_Name, Group_Name, Version_Text).ToList();
        }
        /// <summary>
        /// Invokes the Packages_GetPackagePromotions stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.PackagePromotions_Extended> Packages_GetPackagePromotions(string Package_Name = null, string Group_Name = null, string From_Feed_Name = null, string To_Feed_Name = null, string Version_Text = null)
        {
            return new Context(false).Packages_GetPackagePromotions(Package_Name, Group_Name, From_Feed_Name, To_Feed_Name, Version_Text).ToList();
        }
        /// <summary>
        /// Executes the Packages_GetPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.Packages_Combined> Packages_GetPackages(int? Packages_Count = null, int? Feed_Id = null, DateTime? PublishedBefore_Date = null)
        {
            return new Context(false).Packages_GetPackages(Packages_Count, Feed_Id, PublishedBefore_Date).ToList();
        }
        /// <summary>
        /// Executes the Packages_RecordPackageDelete stored procedure with the specified parameters.
        /// </summary>
        public static void Packages_RecordPackageDelete(int? Feed_Id, byte[] Group_Name, byte[] Package_Name, byte[] Version_Text, byte[] File_Type, DateTime? DeletedOn_Date)
        {
            new Context(false).Packages_RecordPackageDelete(Feed_Id, Group_Name, Package_Name, Version_Text, File_Type, DeletedOn_Date);
        }
        /// <summary>
        /// Invokes the Packages_RecordPackageDeployment stored procedure with the specified parameters.
        /// </summary>
        public static int? Packages_RecordPackageDeployment(int? Feed_Id, string Package_Name, string Group_Name, string Version_Text, string Application_Name, string Url_Text, string DeploymentTarget_Name, DateTime? Deployment_Date, string DeployedBy_User_Name, string Description_Text, int? PackageDeployment_Id = null)
        {
            return new Context(false).Packages_RecordPackageDeployment(Feed_Id, Package_Name, Group_Name, Version_Text, Application_Name, Url_Text, DeploymentTarget_Name, Deployment_Date, DeployedBy_User_Name, Description_Text, PackageDeployment_Id);
        }
        /// <summary>
        /// Invokes the Packages_RecordPackagePromotion stored procedure with the specified parameters.
        /// </summary>
        public static int? Packages_RecordPackagePromotion(string Package_Name, string Version_Text, string Group_Name, string From_Feed_Name, string To_Feed_Name, string PromotedBy_User_Name, string Comments_Text, int? PackagePromotion_Id = null)
        {
            return new Context(false).Packages_RecordPackagePromotion(Package_Name, Version_Text, Group_Name, From_Feed_Name, To_Feed_Name, PromotedBy_User_Name, Comments_Text, PackagePromotion_Id);
        }
        /// <summary>
        /// Executes the ProGetPackages_CreateOrUpdatePackage stored procedure with the specified parameters.
        /// </summary>
        public static void ProGetPackages_CreateOrUpdatePackage(int? Feed_Id, string Group_Name, string Package_Name, string Version_Text, byte[] PackageMetadata_Bytes, DateTime? Published_Date, byte[] PackageHash_Bytes, YNIndicator? Cached_Indicator, long? Package_Size, string Title_Text, string Description_Text, string IconUrl_Text, string LatestVersion_Text)
        {
            new Context(false).ProGetPackages_CreateOrUpdatePackage(Feed_Id, Group_Name, Package_Name, Version_Text, PackageMetadata_Bytes, Published_Date, PackageHash_Bytes, Cached_Indicator, Package_Size, Title_Text, Description_Text, IconUrl_Text, LatestVersion_Text);
        }
        /// <summary>
        /// Executes the ProGetPackages_DeletePackage stored procedure with the specified parameters.
        /// </summary>
        public static void ProGetPackages_DeletePackage(int? Feed_Id, string Group_Name, string Package_Name, string Version_Text, string LatestVersion_Text)
        {
            new Context(false).ProGetPackages_DeletePackage(Feed_Id, Group_Name, Package_Name, Version_Text, LatestVersion_Text);
        }
        /// <summary>
        /// Invokes the ProGetPackages_GetPackageCount stored procedure with the specified parameters.
        /// </summary>
        public static int? ProGetPackages_GetPackageCount(int? Feed_Id, YNIndicator? IncludeVersions_Indicator, int? Package_Count = null)
        {
            return new Context(false).ProGetPackages_GetPackageCount(Feed_Id, IncludeVersions_Indicator, Package_Count);
        }
        /// <summary>
        /// Invokes the ProGetPackages_GetPackages stored procedure with the specified parameters.
        /// </summary>
        public static IList<Tables.ProGetPackages> ProGetPackages_GetPackages(int? Feed_Id, string Group_Name = null, string Package_Name = null)
        {
            return new Context(false).ProGetPackages_GetPackages(Feed_Id, Group_Name, Package_Name).ToList();
        }
    }
}
