/*
 * Exposes one static factory method per class in the Privobex.ProGet.Data.StoredProcedures
 * namespace. Each factory forwards its arguments unchanged, and in the order declared, to the
 * constructor of the class with the same name, then returns the new instance. The class has no
 * fields, so calls share no state and can be made in any order. Whatever the returned object does
 * with its arguments is decided by its own type, not here. Every parameter is a nullable value
 * type, a string or a byte array, so any argument may be null. Several factories declare optional
 * parameters whose default is null.
 */
using System;

namespace Privobex.ProGet.Data
{
		/// <summary>
		/// Static and field-free, so it cannot be instantiated and keeps nothing between calls.
		/// Each member is a single return statement whose method name and return type match the
		/// class it builds, so adding a member means copying that pattern exactly.
		/// </summary>
		public static class StoredProcs
		{
				/// <summary>
				/// Feed_Id and Sequence_Number are adjacent int? parameters, and Registry_Url and
				/// Filter_Csv are adjacent strings, so swapping either pair still compiles.
				/// BowerConnectors_DeleteConnector below takes the same Feed_Id and Sequence_Number
				/// pair in the same order, so a caller can pass the values it used here unchanged.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.BowerConnectors_CreateOrUpdateConnector BowerConnectors_CreateOrUpdateConnector(int? Feed_Id, int? Sequence_Number, string Registry_Url, string Filter_Csv)
				{
						// Forwarding is purely positional: the constructor's parameters must
						// appear in this order. If they were reordered there but not here, strings
						// would land in the wrong slots with no compile error, because both slots
						// have the same type.
						return new Privobex.ProGet.Data.StoredProcedures.BowerConnectors_CreateOrUpdateConnector(Feed_Id, Sequence_Number, Registry_Url, Filter_Csv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.BowerConnectors_DeleteConnector BowerConnectors_DeleteConnector(int? Feed_Id, int? Sequence_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.BowerConnectors_DeleteConnector(Feed_Id, Sequence_Number);
				}

				/// <summary>
				/// Takes only Feed_Id, so the connector list is selected by feed alone. A null
				/// Feed_Id is passed through as null rather than rejected, since nothing here
				/// checks it.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.BowerConnectors_GetConnectors BowerConnectors_GetConnectors(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.BowerConnectors_GetConnectors(Feed_Id);
				}

				/// <summary>
				/// Package_Name and Repository_Url are both strings, so their order is the only
				/// thing keeping them apart. The first two parameters, Feed_Id then Package_Name,
				/// are the same pair that BowerPackages_DeletePackage, BowerPackages_GetPackage and
				/// BowerPackages_IncrementHitCount take.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.BowerPackages_CreateOrUpdatePackage BowerPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Name, string Repository_Url)
				{
						return new Privobex.ProGet.Data.StoredProcedures.BowerPackages_CreateOrUpdatePackage(Feed_Id, Package_Name, Repository_Url);
				}

				public static Privobex.ProGet.Data.StoredProcedures.BowerPackages_DeletePackage BowerPackages_DeletePackage(int? Feed_Id, string Package_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.BowerPackages_DeletePackage(Feed_Id, Package_Name);
				}

				/// <summary>
				/// Differs from BowerPackages_GetPackages below only by the extra Package_Name
				/// argument. The singular form needs both Feed_Id and the name, while the plural
				/// form takes the feed alone.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.BowerPackages_GetPackage BowerPackages_GetPackage(int? Feed_Id, string Package_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.BowerPackages_GetPackage(Feed_Id, Package_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.BowerPackages_GetPackages BowerPackages_GetPackages(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.BowerPackages_GetPackages(Feed_Id);
				}

				/// <summary>
				/// Keyed by the same Feed_Id and Package_Name pair as BowerPackages_GetPackage.
				/// Each call builds a separate instance, so calling this twice yields two
				/// independent objects; nothing here merges or counts them.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.BowerPackages_IncrementHitCount BowerPackages_IncrementHitCount(int? Feed_Id, string Package_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.BowerPackages_IncrementHitCount(Feed_Id, Package_Name);
				}

				/// <summary>
				/// Takes no arguments. The only effect of the call is constructing a new instance,
				/// and since new is evaluated every time, two calls never return the same object.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Configuration_GetConfiguration Configuration_GetConfiguration()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Configuration_GetConfiguration();
				}

				/// <summary>
				/// Scope_Name and Key_Name come first here and in Configuration_SetValue below, in
				/// the same order. A caller reading a value and later writing it can reuse the same
				/// two arguments as long as it keeps that order.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Configuration_GetValue Configuration_GetValue(string Scope_Name, string Key_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Configuration_GetValue(Scope_Name, Key_Name);
				}

				/// <summary>
				/// Three adjacent string parameters. Swapping Key_Name and Value_Text would
				/// compile, so named arguments are the sure way to keep them apart at call sites.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Configuration_SetValue Configuration_SetValue(string Scope_Name, string Key_Name, string Value_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Configuration_SetValue(Scope_Name, Key_Name, Value_Text);
				}

				/// <summary>
				/// IncludeInactive_Indicator defaults to null. For example,
				/// Dashboards_GetDashboardInfo(10) forwards 10 and null. Packages_Count is nullable
				/// but has no default, so it must always be supplied, even if only as null.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Dashboards_GetDashboardInfo Dashboards_GetDashboardInfo(int? Packages_Count, string IncludeInactive_Indicator = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Dashboards_GetDashboardInfo(Packages_Count, IncludeInactive_Indicator);
				}

				/// <summary>
				/// Keyed by Feed_Id alone, like most feed-level reads in this class. The method
				/// performs no filtering or sorting of its own.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Dashboards_GetLargestPackages Dashboards_GetLargestPackages(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Dashboards_GetLargestPackages(Feed_Id);
				}

				/// <summary>
				/// The create, delete and deployment-info factories that follow all take Feed_Id
				/// then Package_Name. Only DeployablePackages_GetDeployablePackages drops the name
				/// and takes the feed alone.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.DeployablePackages_CreateDeployablePackage DeployablePackages_CreateDeployablePackage(int? Feed_Id, string Package_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeployablePackages_CreateDeployablePackage(Feed_Id, Package_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.DeployablePackages_DeleteDeployablePackage DeployablePackages_DeleteDeployablePackage(int? Feed_Id, string Package_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeployablePackages_DeleteDeployablePackage(Feed_Id, Package_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.DeployablePackages_GetDeployablePackages DeployablePackages_GetDeployablePackages(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeployablePackages_GetDeployablePackages(Feed_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.DeployablePackages_GetDeploymentInfo DeployablePackages_GetDeploymentInfo(int? Feed_Id, string Package_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeployablePackages_GetDeploymentInfo(Feed_Id, Package_Name);
				}

				/// <summary>
				/// LogEntry_Text is a byte array despite its suffix, so the caller must turn text
				/// into bytes before calling. No conversion happens here, and a null array is
				/// forwarded as null.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Deployments_AddLogEntry Deployments_AddLogEntry(int? Deployment_Id, byte[] LogEntry_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_AddLogEntry(Deployment_Id, LogEntry_Text);
				}

				/// <summary>
				/// Six parameters, ending with a DateTime? that resolves through the using System
				/// directive, and a string indicator. Deployment_Id is the first argument and is
				/// required, though nullable; a caller wanting no value must pass null explicitly.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Deployments_CreateDeployment Deployments_CreateDeployment(int? Deployment_Id, int? Project_Id, string Release_Number, int? Environment_Id, DateTime? DeploymentStart_Date, string Sequential_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_CreateDeployment(Deployment_Id, Project_Id, Release_Number, Environment_Id, DeploymentStart_Date, Sequential_Indicator);
				}

				/// <summary>
				/// Takes no arguments, unlike the other Deployments factories. The instance it
				/// builds carries no deployment, feed or server key.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Deployments_FailDeploymentsInProgress Deployments_FailDeploymentsInProgress()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_FailDeploymentsInProgress();
				}

				/// <summary>
				/// From_LogEntry_Sequence is forwarded as given. A caller reading entries in pages
				/// can pass the last sequence it has seen, though any filtering by it happens in
				/// the constructed type, not here.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Deployments_GetDeploymentLogEntries Deployments_GetDeploymentLogEntries(int? Deployment_Id, int? From_LogEntry_Sequence)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_GetDeploymentLogEntries(Deployment_Id, From_LogEntry_Sequence);
				}

				/// <summary>
				/// Feed_Id, Project_Id and Row_Count are all int?, and Release_Number sits between
				/// Project_Id and Row_Count. Passing a count in the Project_Id slot would compile,
				/// so check the order when editing calls.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Deployments_GetDeployments Deployments_GetDeployments(int? Feed_Id, int? Project_Id, string Release_Number, int? Row_Count)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_GetDeployments(Feed_Id, Project_Id, Release_Number, Row_Count);
				}

				/// <summary>
				/// Keyed by Server_Id rather than by feed or project, with the same trailing
				/// Row_Count as Deployments_GetDeployments.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Deployments_GetDeploymentsByServer Deployments_GetDeploymentsByServer(int? Server_Id, int? Row_Count)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_GetDeploymentsByServer(Server_Id, Row_Count);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Deployments_GetPendingDeployments Deployments_GetPendingDeployments()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_GetPendingDeployments();
				}

				/// <summary>
				/// DeploymentStatus_Code is a plain string. No set of allowed codes is enforced
				/// here, so any value, including null, reaches the constructor.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Deployments_SetDeploymentStatus Deployments_SetDeploymentStatus(int? Deployment_Id, string DeploymentStatus_Code)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Deployments_SetDeploymentStatus(Deployment_Id, DeploymentStatus_Code);
				}

				/// <summary>
				/// Seven parameters, four of them int?: DeploymentStep_Id, Script_Id, Feed_Id and
				/// Project_Id. Parameters_Xml is forwarded as an unparsed string, so malformed XML
				/// is not caught at this point.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_CreateOrUpdateStep DeploymentSteps_CreateOrUpdateStep(int? DeploymentStep_Id, string DeploymentStepType_Code, int? Script_Id, int? Feed_Id, int? Project_Id, string Package_Name, string Parameters_Xml)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_CreateOrUpdateStep(DeploymentStep_Id, DeploymentStepType_Code, Script_Id, Feed_Id, Project_Id, Package_Name, Parameters_Xml);
				}

				public static Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_DeleteStep DeploymentSteps_DeleteStep(int? DeploymentStep_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_DeleteStep(DeploymentStep_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_GetStep DeploymentSteps_GetStep(int? DeploymentStep_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_GetStep(DeploymentStep_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_GetSteps DeploymentSteps_GetSteps(int? Project_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_GetSteps(Project_Id);
				}

				/// <summary>
				/// Takes the step's id and its target position. Both are int?, so swapping them
				/// compiles; the same id-then-new-sequence order is used by
				/// Environments_MoveEnvironment.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_MoveStep DeploymentSteps_MoveStep(int? DeploymentStep_Id, int? New_DeploymentStep_Sequence)
				{
						return new Privobex.ProGet.Data.StoredProcedures.DeploymentSteps_MoveStep(DeploymentStep_Id, New_DeploymentStep_Sequence);
				}

				/// <summary>
				/// EnvironmentServers_Xml carries the server list as a single string. This method
				/// does not build or check that XML; the caller supplies it whole.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Environments_CreateOrUpdateEnvironment Environments_CreateOrUpdateEnvironment(int? Environment_Id, string Environment_Name, string EnvironmentServers_Xml)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Environments_CreateOrUpdateEnvironment(Environment_Id, Environment_Name, EnvironmentServers_Xml);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Environments_DeleteEnvironment Environments_DeleteEnvironment(int? Environment_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Environments_DeleteEnvironment(Environment_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Environments_GetEnvironment Environments_GetEnvironment(int? Environment_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Environments_GetEnvironment(Environment_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Environments_GetEnvironments Environments_GetEnvironments()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Environments_GetEnvironments();
				}

				/// <summary>
				/// Same shape as DeploymentSteps_MoveStep: the item's id first, then its new
				/// sequence, both nullable integers forwarded unchanged.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Environments_MoveEnvironment Environments_MoveEnvironment(int? Environment_Id, int? New_Environment_Sequence)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Environments_MoveEnvironment(Environment_Id, New_Environment_Sequence);
				}

				public static Privobex.ProGet.Data.StoredProcedures.EventOccurrences_GetOccurrence EventOccurrences_GetOccurrence(int? EventOccurrence_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.EventOccurrences_GetOccurrence(EventOccurrence_Id);
				}

				/// <summary>
				/// Feed_Id is optional with a null default, so EventOccurrences_GetOccurrences()
				/// and EventOccurrences_GetOccurrences(null) forward exactly the same argument.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.EventOccurrences_GetOccurrences EventOccurrences_GetOccurrences(int? Feed_Id = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.EventOccurrences_GetOccurrences(Feed_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.EventOccurrences_GetUsers EventOccurrences_GetUsers()
				{
						return new Privobex.ProGet.Data.StoredProcedures.EventOccurrences_GetUsers();
				}

				public static Privobex.ProGet.Data.StoredProcedures.EventTypes_GetEventTypes EventTypes_GetEventTypes()
				{
						return new Privobex.ProGet.Data.StoredProcedures.EventTypes_GetEventTypes();
				}

				/// <summary>
				/// Three adjacent strings follow the two int? keys: FeedAdapter_Name,
				/// FeedAdapterType_Code and FeedAdapter_Configuration. The configuration is
				/// forwarded as an opaque string.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.FeedAdapters_CreateOrUpdateFeedAdapter FeedAdapters_CreateOrUpdateFeedAdapter(int? Feed_Id, int? FeedAdapter_Sequence, string FeedAdapter_Name, string FeedAdapterType_Code, string FeedAdapter_Configuration)
				{
						return new Privobex.ProGet.Data.StoredProcedures.FeedAdapters_CreateOrUpdateFeedAdapter(Feed_Id, FeedAdapter_Sequence, FeedAdapter_Name, FeedAdapterType_Code, FeedAdapter_Configuration);
				}

				/// <summary>
				/// Keyed by Feed_Id plus FeedAdapter_Sequence, the same two values that lead the
				/// parameter list of FeedAdapters_CreateOrUpdateFeedAdapter.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.FeedAdapters_DeleteFeedAdapter FeedAdapters_DeleteFeedAdapter(int? Feed_Id, int? FeedAdapter_Sequence)
				{
						return new Privobex.ProGet.Data.StoredProcedures.FeedAdapters_DeleteFeedAdapter(Feed_Id, FeedAdapter_Sequence);
				}

				public static Privobex.ProGet.Data.StoredProcedures.FeedAdapters_GetFeedAdapters FeedAdapters_GetFeedAdapters(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.FeedAdapters_GetFeedAdapters(Feed_Id);
				}

				/// <summary>
				/// Ten parameters, of which only Sequence_Number is optional, and it comes last.
				/// For example, a call with nine arguments forwards null as Sequence_Number.
				/// SizeTrigger_KBytes is long? rather than int?, so values past int range can be
				/// passed. Note that FeedRetentionRules_DeleteRule takes Sequence_Number second and
				/// requires it.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_CreateOrUpdateRule FeedRetentionRules_CreateOrUpdateRule(int? Feed_Id, string DeletePrereleaseVersions_Indicator, string DeleteCached_Indicator, int? KeepVersions_Count, int? KeepUsedWithin_Days, string DeletePackageIds_Csv, string KeepPackageIds_Csv, long? SizeTrigger_KBytes, string SizeExclusive_Indicator, int? Sequence_Number = default(int?))
				{
						// The argument list mirrors the parameter list one-to-one. With several
						// adjacent string indicators and CSV strings, any reordering on either
						// side would compile and silently misassign values.
						return new Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_CreateOrUpdateRule(Feed_Id, DeletePrereleaseVersions_Indicator, DeleteCached_Indicator, KeepVersions_Count, KeepUsedWithin_Days, DeletePackageIds_Csv, KeepPackageIds_Csv, SizeTrigger_KBytes, SizeExclusive_Indicator, Sequence_Number);
				}

				public static Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_DeleteRule FeedRetentionRules_DeleteRule(int? Feed_Id, int? Sequence_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_DeleteRule(Feed_Id, Sequence_Number);
				}

				public static Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_GetRules FeedRetentionRules_GetRules(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_GetRules(Feed_Id);
				}

				/// <summary>
				/// Sequence_Number and New_Sequence_Number are adjacent int? values. Reversing them
				/// would compile and move the opposite rule, so named arguments help at call sites.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_ResequenceRule FeedRetentionRules_ResequenceRule(int? Feed_Id, int? Sequence_Number, int? New_Sequence_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.FeedRetentionRules_ResequenceRule(Feed_Id, Sequence_Number, New_Sequence_Number);
				}

				/// <summary>
				/// Has the same five-parameter signature as Feeds_CreateOrUpdateMavenFeed below.
				/// Only the method name decides which class is constructed, so picking the wrong
				/// one is not caught by the compiler.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateBowerFeed Feeds_CreateOrUpdateBowerFeed(int? Feed_Id, string Feed_Name, string Feed_Description, string Active_Indicator, string Cache_Connectors_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateBowerFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateMavenFeed Feeds_CreateOrUpdateMavenFeed(int? Feed_Id, string Feed_Name, string Feed_Description, string Active_Indicator, string Cache_Connectors_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateMavenFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator);
				}

				/// <summary>
				/// Adds DropPath_Text as a sixth parameter to the five shared with the Bower and
				/// Maven feed factories.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateNpmFeed Feeds_CreateOrUpdateNpmFeed(int? Feed_Id, string Feed_Name, string Feed_Description, string Active_Indicator, string Cache_Connectors_Indicator, string DropPath_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateNpmFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text);
				}

				/// <summary>
				/// Twelve parameters, ten of them strings, so positional calls are easy to
				/// misalign. APIKey_Text is a string here, while Feeds_UpdateSyncSettings takes its
				/// key as a byte array. PackageStore_Configuration is named differently from
				/// PackageStoreConfiguration_Xml in Feeds_SetNuGetFeedProperty.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateNuGetFeed Feeds_CreateOrUpdateNuGetFeed(int? Feed_Id, string Feed_Name, string Feed_Description, string Active_Indicator, string Cache_Connectors_Indicator, string FeedPathOverride_Text, string APIKey_Text, string SymbolServerEnabled_Indicator, string PackageStore_Configuration, string FeedType_Code, string StripSymbolFiles_Indicator, string DropPath_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_CreateOrUpdateNuGetFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, FeedPathOverride_Text, APIKey_Text, SymbolServerEnabled_Indicator, PackageStore_Configuration, FeedType_Code, StripSymbolFiles_Indicator, DropPath_Text);
				}

				/// <summary>
				/// Takes only Feed_Id. Unlike Feeds_DeleteSyncSettings, the name does not limit it
				/// to one part of the feed, but any such scope lies in the constructed type.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_DeleteFeed Feeds_DeleteFeed(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_DeleteFeed(Feed_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_DeleteSyncSettings Feeds_DeleteSyncSettings(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_DeleteSyncSettings(Feed_Id);
				}

				/// <summary>
				/// Both parameters are optional with null defaults. Feeds_GetFeed(5) forwards 5 and
				/// null, Feeds_GetFeed(Feed_Name: name) forwards null and the name, and
				/// Feeds_GetFeed() forwards two nulls. The Maven, npm and NuGet feed getters below
				/// follow the same pattern.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetFeed Feeds_GetFeed(int? Feed_Id = default(int?), string Feed_Name = default(string))
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetFeed(Feed_Id, Feed_Name);
				}

				/// <summary>
				/// IncludeInactive_Indicator is required here, unlike in
				/// Dashboards_GetDashboardInfo where it defaults to null.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetFeeds Feeds_GetFeeds(string IncludeInactive_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetFeeds(IncludeInactive_Indicator);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetLegacyNuGetFeeds Feeds_GetLegacyNuGetFeeds(string IncludeInactive_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetLegacyNuGetFeeds(IncludeInactive_Indicator);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetLicenseUrls Feeds_GetLicenseUrls(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetLicenseUrls(Feed_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetMavenFeed Feeds_GetMavenFeed(int? Feed_Id = default(int?), string Feed_Name = default(string))
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetMavenFeed(Feed_Id, Feed_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetNpmFeed Feeds_GetNpmFeed(int? Feed_Id = default(int?), string Feed_Name = default(string))
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetNpmFeed(Feed_Id, Feed_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetNuGetFeed Feeds_GetNuGetFeed(int? Feed_Id = default(int?), string Feed_Name = default(string))
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetNuGetFeed(Feed_Id, Feed_Name);
				}

				/// <summary>
				/// Takes no arguments, unlike Feeds_GetSyncSettings, which is keyed by a single
				/// Feed_Id.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetSyncFeeds Feeds_GetSyncFeeds()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetSyncFeeds();
				}

				public static Privobex.ProGet.Data.StoredProcedures.Feeds_GetSyncSettings Feeds_GetSyncSettings(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_GetSyncSettings(Feed_Id);
				}

				/// <summary>
				/// Only Feed_Id is required, and the six property parameters all default to null.
				/// For example, Feeds_SetFeedProperty(7, Active_Indicator: value) forwards 7, null,
				/// null, value, null, null, null. Named arguments are needed to skip the earlier
				/// strings, since a positional second argument always lands in Feed_Name.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_SetFeedProperty Feeds_SetFeedProperty(int? Feed_Id, string Feed_Name = null, string Feed_Description = null, string Active_Indicator = null, string Cache_Connectors_Indicator = null, string FeedType_Code = null, string DropPath_Text = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_SetFeedProperty(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, FeedType_Code, DropPath_Text);
				}

				/// <summary>
				/// Last_Sync_Date is DateTime?, so the caller chooses the timestamp; this method
				/// does not read the clock.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_SetLastSyncDate Feeds_SetLastSyncDate(int? Feed_Id, DateTime? Last_Sync_Date)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_SetLastSyncDate(Feed_Id, Last_Sync_Date);
				}

				/// <summary>
				/// LicenseUrls_Xml is passed as one string. Feeds_GetLicenseUrls takes only
				/// Feed_Id, so reading and writing share that key.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_SetLicenseUrls Feeds_SetLicenseUrls(int? Feed_Id, string LicenseUrls_Xml)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_SetLicenseUrls(Feed_Id, LicenseUrls_Xml);
				}

				/// <summary>
				/// All six property parameters default to null, as in Feeds_SetFeedProperty. The
				/// fifth is declared as StripSymbolFIles_Indicator, so a named argument must match
				/// that exact spelling or the call will not compile. Legacy_Indicator is the last
				/// parameter here and has no counterpart in Feeds_CreateOrUpdateNuGetFeed.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_SetNuGetFeedProperty Feeds_SetNuGetFeedProperty(int? Feed_Id, string FeedPathOverride_Text = null, string APIKey_Text = null, string SymbolServerEnabled_Indicator = null, string StripSymbolFIles_Indicator = null, string PackageStoreConfiguration_Xml = null, string Legacy_Indicator = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_SetNuGetFeedProperty(Feed_Id, FeedPathOverride_Text, APIKey_Text, SymbolServerEnabled_Indicator, StripSymbolFIles_Indicator, PackageStoreConfiguration_Xml, Legacy_Indicator);
				}

				/// <summary>
				/// RemoteFeed_APIKey_Bytes is a byte array, so the caller prepares the key's bytes
				/// before calling. Sync_Frequency_Minutes is forwarded as given, with no range
				/// check.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Feeds_UpdateSyncSettings Feeds_UpdateSyncSettings(int? Feed_Id, string Sync_Url, string RemoteFeed_Name, byte[] RemoteFeed_APIKey_Bytes, int? Sync_Frequency_Minutes, string Active_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Feeds_UpdateSyncSettings(Feed_Id, Sync_Url, RemoteFeed_Name, RemoteFeed_APIKey_Bytes, Sync_Frequency_Minutes, Active_Indicator);
				}

				/// <summary>
				/// The indexing-server factories are keyed by Server_Name, a string, not by an
				/// integer id like the Servers factories further down.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.IndexingServers_DeleteServer IndexingServers_DeleteServer(string Server_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.IndexingServers_DeleteServer(Server_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.IndexingServers_GetServers IndexingServers_GetServers()
				{
						return new Privobex.ProGet.Data.StoredProcedures.IndexingServers_GetServers();
				}

				/// <summary>
				/// Primary_Indicator defaults to null, so a two-argument call forwards the name,
				/// the address text and null.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.IndexingServers_SetUpdated IndexingServers_SetUpdated(string Server_Name, string IPAddress_Text, string Primary_Indicator = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.IndexingServers_SetUpdated(Server_Name, IPAddress_Text, Primary_Indicator);
				}

				/// <summary>
				/// Message_Level is required though nullable, while Details_Bytes is optional and
				/// defaults to null. A three-argument call therefore forwards no details.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.LogMessages_AddMessage LogMessages_AddMessage(string Message_Text, string Category_Name, int? Message_Level, byte[] Details_Bytes = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.LogMessages_AddMessage(Message_Text, Category_Name, Message_Level, Details_Bytes);
				}

				/// <summary>
				/// Both parameters are optional, so LogMessages_DeleteMessages() forwards two
				/// nulls. What an all-null call removes is decided by the constructed type, not
				/// here.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.LogMessages_DeleteMessages LogMessages_DeleteMessages(int? LogMessage_Id = default(int?), string Category_Name = default(string))
				{
						return new Privobex.ProGet.Data.StoredProcedures.LogMessages_DeleteMessages(LogMessage_Id, Category_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.LogMessages_GetCategories LogMessages_GetCategories()
				{
						return new Privobex.ProGet.Data.StoredProcedures.LogMessages_GetCategories();
				}

				public static Privobex.ProGet.Data.StoredProcedures.LogMessages_GetMessage LogMessages_GetMessage(int? LogMessage_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.LogMessages_GetMessage(LogMessage_Id);
				}

				/// <summary>
				/// Row_Count is the only required argument. IncludeReadMessages_Indicator,
				/// Category_Name and Message_Level default to null, so LogMessages_GetMessages(50)
				/// forwards 50, null, null, null.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.LogMessages_GetMessages LogMessages_GetMessages(int? Row_Count, string IncludeReadMessages_Indicator = null, string Category_Name = null, int? Message_Level = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.LogMessages_GetMessages(Row_Count, IncludeReadMessages_Indicator, Category_Name, Message_Level);
				}

				public static Privobex.ProGet.Data.StoredProcedures.LogMessages_SetReadIndicator LogMessages_SetReadIndicator(int? LogMessage_Id, string Read_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.LogMessages_SetReadIndicator(LogMessage_Id, Read_Indicator);
				}

				/// <summary>
				/// Thirteen parameters. File_SHA1_Bytes and File_MD5_Bytes are adjacent byte
				/// arrays, and swapping them would compile. Description_Text is a byte array
				/// despite its suffix, while Name_Text is a string. File_Size is long?, allowing
				/// sizes beyond int range.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_CreateOrUpdateArtifact MavenArtifacts_CreateOrUpdateArtifact(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, byte[] File_SHA1_Bytes, byte[] File_MD5_Bytes, long? File_Size, DateTime? Updated_Date, string Cached_Indicator, string Name_Text, byte[] Description_Text, string LatestVersion_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_CreateOrUpdateArtifact(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type, File_SHA1_Bytes, File_MD5_Bytes, File_Size, Updated_Date, Cached_Indicator, Name_Text, Description_Text, LatestVersion_Text);
				}

				/// <summary>
				/// Feed_Id, GroupId_Text and ArtifactId_Text are required, and the last three
				/// default to null. A three-argument call forwards nulls for Version_Text,
				/// File_Type and LatestVersion_Text.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_DeleteArtifact MavenArtifacts_DeleteArtifact(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text = null, string File_Type = null, string LatestVersion_Text = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_DeleteArtifact(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type, LatestVersion_Text);
				}

				/// <summary>
				/// Needs the full feed, group, artifact and version key. Only File_Type may be left
				/// out, in which case null is forwarded.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_GetArtifactFiles MavenArtifacts_GetArtifactFiles(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_GetArtifactFiles(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type);
				}

				/// <summary>
				/// Only Feed_Id is required. Omitting both text arguments forwards two nulls, and
				/// supplying only ArtifactId_Text needs a named argument.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_GetArtifacts MavenArtifacts_GetArtifacts(int? Feed_Id, string GroupId_Text = null, string ArtifactId_Text = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_GetArtifacts(Feed_Id, GroupId_Text, ArtifactId_Text);
				}

				public static Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_GetArtifactVersions MavenArtifacts_GetArtifactVersions(int? Feed_Id, string GroupId_Text, string ArtifactId_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_GetArtifactVersions(Feed_Id, GroupId_Text, ArtifactId_Text);
				}

				/// <summary>
				/// Takes the same five key values, in the same order, as
				/// MavenArtifacts_GetArtifactFiles, but here File_Type is required.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_IncrementDownloadCount MavenArtifacts_IncrementDownloadCount(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_IncrementDownloadCount(Feed_Id, GroupId_Text, ArtifactId_Text, Version_Text, File_Type);
				}

				/// <summary>
				/// ReleaseVersion_Text follows the feed, group and artifact key. No version format
				/// is checked here.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_SetReleaseVersion MavenArtifacts_SetReleaseVersion(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string ReleaseVersion_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenArtifacts_SetReleaseVersion(Feed_Id, GroupId_Text, ArtifactId_Text, ReleaseVersion_Text);
				}

				/// <summary>
				/// UserName_Bytes and Password_Bytes are adjacent byte arrays, so the credential
				/// parts could be swapped without a compile error. MavenConnector_Id is optional
				/// and last, defaulting to null, whereas NuGetConnectors_CreateOrUpdateConnector
				/// takes its id first and requires it.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenConnectors_CreateOrUpdateConnector MavenConnectors_CreateOrUpdateConnector(int? Feed_Id, string Repository_Url, byte[] UserName_Bytes, byte[] Password_Bytes, int? Timeout_Period, string Filter_Csv, int? MavenConnector_Id = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenConnectors_CreateOrUpdateConnector(Feed_Id, Repository_Url, UserName_Bytes, Password_Bytes, Timeout_Period, Filter_Csv, MavenConnector_Id);
				}

				/// <summary>
				/// Keyed by Feed_Id and MavenConnector_Id together, while
				/// MavenConnectors_GetConnectors below takes no arguments at all.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.MavenConnectors_DeleteConnector MavenConnectors_DeleteConnector(int? Feed_Id, int? MavenConnector_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenConnectors_DeleteConnector(Feed_Id, MavenConnector_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.MavenConnectors_GetConnectors MavenConnectors_GetConnectors()
				{
						return new Privobex.ProGet.Data.StoredProcedures.MavenConnectors_GetConnectors();
				}

				/// <summary>
				/// Has no connector id parameter. The matching delete below is keyed by Feed_Id and
				/// Registry_Url, so the URL is part of how callers identify a connector.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NpmConnectors_CreateOrUpdateConnector NpmConnectors_CreateOrUpdateConnector(int? Feed_Id, string Registry_Url, string Filter_Csv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmConnectors_CreateOrUpdateConnector(Feed_Id, Registry_Url, Filter_Csv);
				}

				/// <summary>
				/// Keyed by NpmConnector_Id rather than by feed. PackageJson_Bytes carries the
				/// package document as bytes, so the caller serializes it before calling.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NpmConnectors_CreateOrUpdatePackage NpmConnectors_CreateOrUpdatePackage(int? NpmConnector_Id, string Package_Name, string Package_Version, DateTime? Modified_Date, byte[] PackageJson_Bytes)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmConnectors_CreateOrUpdatePackage(NpmConnector_Id, Package_Name, Package_Version, Modified_Date, PackageJson_Bytes);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmConnectors_DeleteConnector NpmConnectors_DeleteConnector(int? Feed_Id, string Registry_Url)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmConnectors_DeleteConnector(Feed_Id, Registry_Url);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmConnectors_DeleteIndex NpmConnectors_DeleteIndex(int? NpmConnector_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmConnectors_DeleteIndex(NpmConnector_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmConnectors_GetConnectors NpmConnectors_GetConnectors()
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmConnectors_GetConnectors();
				}

				/// <summary>
				/// IncludeName_Csv and ExcludeName_Csv are adjacent strings, and swapping them
				/// would compile but invert the intent. ModifiedAfter_Date and MaxResults_Count are
				/// forwarded unchanged, with no default for either.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NpmConnectors_GetPackages NpmConnectors_GetPackages(int? NpmConnector_Id, string IncludeName_Csv, string ExcludeName_Csv, DateTime? ModifiedAfter_Date, int? MaxResults_Count)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmConnectors_GetPackages(NpmConnector_Id, IncludeName_Csv, ExcludeName_Csv, ModifiedAfter_Date, MaxResults_Count);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmConnectors_SetUpdated NpmConnectors_SetUpdated(int? NpmConnector_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmConnectors_SetUpdated(NpmConnector_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmFeeds_GetAllPackageVersions NpmFeeds_GetAllPackageVersions(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmFeeds_GetAllPackageVersions(Feed_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmFeeds_GetConnectorPackage NpmFeeds_GetConnectorPackage(int? Feed_Id, string Package_Name, string Package_Version)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmFeeds_GetConnectorPackage(Feed_Id, Package_Name, Package_Version);
				}

				/// <summary>
				/// Since_Date is optional. NpmFeeds_GetLatestPackageVersions(id) forwards id and
				/// null, while passing a date forwards it unchanged.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NpmFeeds_GetLatestPackageVersions NpmFeeds_GetLatestPackageVersions(int? Feed_Id, DateTime? Since_Date = default(DateTime?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmFeeds_GetLatestPackageVersions(Feed_Id, Since_Date);
				}

				/// <summary>
				/// Four parameters: the feed, then three adjacent strings for the package name, tag
				/// name and tag version. Their order is the only thing that distinguishes them.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NpmFeeds_SetTagVersion NpmFeeds_SetTagVersion(int? Feed_Id, string Package_Name, string Tag_Name, string Tag_Version)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmFeeds_SetTagVersion(Feed_Id, Package_Name, Tag_Name, Tag_Version);
				}

				/// <summary>
				/// Nine parameters, with two byte arrays: PackageJson_Bytes fourth and
				/// PackageHash_Bytes seventh. Package_Size is long?.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NpmPackages_CreateOrUpdatePackage NpmPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Name, string Version_Text, byte[] PackageJson_Bytes, DateTime? Published_Date, string Tag_Name, byte[] PackageHash_Bytes, string Cached_Indicator, long? Package_Size)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmPackages_CreateOrUpdatePackage(Feed_Id, Package_Name, Version_Text, PackageJson_Bytes, Published_Date, Tag_Name, PackageHash_Bytes, Cached_Indicator, Package_Size);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmPackages_DeletePackage NpmPackages_DeletePackage(int? Feed_Id, string Package_Name, string Version_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmPackages_DeletePackage(Feed_Id, Package_Name, Version_Text);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmPackages_GetPackage NpmPackages_GetPackage(int? Feed_Id, string Package_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmPackages_GetPackage(Feed_Id, Package_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NpmPackages_IncrementDownloadCount NpmPackages_IncrementDownloadCount(int? Feed_Id, string Package_Name, string Version_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NpmPackages_IncrementDownloadCount(Feed_Id, Package_Name, Version_Text);
				}

				/// <summary>
				/// Connector_Id comes first and Feed_Id fifth, unlike the Bower, Maven and npm
				/// connector factories, which all lead with Feed_Id. Connector_User_Name is a
				/// string, but Connector_Password is a byte array.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_CreateOrUpdateConnector NuGetConnectors_CreateOrUpdateConnector(int? Connector_Id, string Connector_Name, string Connector_Url, string Filter_Csv, int? Feed_Id, string Connector_User_Name, byte[] Connector_Password, int? Timeout_Period)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_CreateOrUpdateConnector(Connector_Id, Connector_Name, Connector_Url, Filter_Csv, Feed_Id, Connector_User_Name, Connector_Password, Timeout_Period);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_DeleteConnector NuGetConnectors_DeleteConnector(int? Connector_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_DeleteConnector(Connector_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_GetConnector NuGetConnectors_GetConnector(int? Connector_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_GetConnector(Connector_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_GetConnectors NuGetConnectors_GetConnectors(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetConnectors_GetConnectors(Feed_Id);
				}

				/// <summary>
				/// Thirteen parameters. Package_Id is a string here, not an integer key.
				/// PackageHash_Bytes and NuspecFile_Bytes are adjacent byte arrays, and the four
				/// trailing indicators and SymbolFiles_Xml are strings forwarded as given.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_CreateOrUpdatePackage NuGetPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Id, string Version_Text, string TargetFrameworks_Text, DateTime? Published_Date, long? Package_Size, byte[] PackageHash_Bytes, byte[] NuspecFile_Bytes, string Symbols_Indicator, string Source_Indicator, string Cached_Indicator, string SymbolFiles_Xml, string PackageHashRequired_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_CreateOrUpdatePackage(Feed_Id, Package_Id, Version_Text, TargetFrameworks_Text, Published_Date, Package_Size, PackageHash_Bytes, NuspecFile_Bytes, Symbols_Indicator, Source_Indicator, Cached_Indicator, SymbolFiles_Xml, PackageHashRequired_Indicator);
				}

				/// <summary>
				/// Packages_Xml is passed as a single string alongside Feed_Id. Building that XML
				/// is the caller's job.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_DeleteMissing NuGetPackages_DeleteMissing(int? Feed_Id, string Packages_Xml)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_DeleteMissing(Feed_Id, Packages_Xml);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_DeletePackage NuGetPackages_DeletePackage(int? Feed_Id, string Package_Id, string Version_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_DeletePackage(Feed_Id, Package_Id, Version_Text);
				}

				/// <summary>
				/// Since_Date defaults to null, as in NpmFeeds_GetLatestPackageVersions.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetFeedSyncPackages NuGetPackages_GetFeedSyncPackages(int? Feed_Id, DateTime? Since_Date = default(DateTime?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetFeedSyncPackages(Feed_Id, Since_Date);
				}

				/// <summary>
				/// PackageIds_Psv defaults to null, so NuGetPackages_GetLatest(id) forwards no id
				/// list. The stable variant below has the identical signature.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetLatest NuGetPackages_GetLatest(int? Feed_Id, string PackageIds_Psv = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetLatest(Feed_Id, PackageIds_Psv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetLatestStable NuGetPackages_GetLatestStable(int? Feed_Id, string PackageIds_Psv = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetLatestStable(Feed_Id, PackageIds_Psv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetPackage NuGetPackages_GetPackage(int? Feed_Id, string Package_Id, string Version_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetPackage(Feed_Id, Package_Id, Version_Text);
				}

				/// <summary>
				/// Package_Count is optional and defaults to null, while Feed_Id and Package_Id
				/// must be given.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetPackageCount NuGetPackages_GetPackageCount(int? Feed_Id, string Package_Id, int? Package_Count = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetPackageCount(Feed_Id, Package_Id, Package_Count);
				}

				/// <summary>
				/// ExcludeProjects_Indicator is required and comes before the optional
				/// PackageIds_Psv. A two-argument call therefore forwards null as the id list.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetPackages NuGetPackages_GetPackages(int? Feed_Id, string ExcludeProjects_Indicator, string PackageIds_Psv = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_GetPackages(Feed_Id, ExcludeProjects_Indicator, PackageIds_Psv);
				}

				/// <summary>
				/// Takes no Feed_Id, unlike the npm and Maven download-count factories. The
				/// constructed instance is keyed only by Package_Id and Version_Text.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_IncrementDownloadCount NuGetPackages_IncrementDownloadCount(string Package_Id, string Version_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_IncrementDownloadCount(Package_Id, Version_Text);
				}

				/// <summary>
				/// Pulled_Indicator defaults to null. The other three arguments form the same feed,
				/// package and version key used by NuGetPackages_GetPackage.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_PullCached NuGetPackages_PullCached(int? Feed_Id, string Package_Id, string Version_Text, string Pulled_Indicator = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_PullCached(Feed_Id, Package_Id, Version_Text, Pulled_Indicator);
				}

				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackages_SetListed NuGetPackages_SetListed(int? Feed_Id, string Package_Id, string Version_Text, string Listed_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackages_SetListed(Feed_Id, Package_Id, Version_Text, Listed_Indicator);
				}

				/// <summary>
				/// Symbol_Id is a byte array and Symbol_Age an int?. Both are forwarded unchanged,
				/// alongside the file name text.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.NuGetPackageSymbols_GetSymbols NuGetPackageSymbols_GetSymbols(int? Feed_Id, byte[] Symbol_Id, string SymbolFileName_Text, int? Symbol_Age)
				{
						return new Privobex.ProGet.Data.StoredProcedures.NuGetPackageSymbols_GetSymbols(Feed_Id, Symbol_Id, SymbolFileName_Text, Symbol_Age);
				}

				/// <summary>
				/// Keyed by Feed_Name, a string, rather than Feed_Id. All six parameters are
				/// strings, so only their order separates user, address and user-agent values.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.PackageDownloads_AddDownload PackageDownloads_AddDownload(string Feed_Name, string Package_Id, string Version_Text, string User_Name, string IP_Address, string UserAgent_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageDownloads_AddDownload(Feed_Name, Package_Id, Version_Text, User_Name, IP_Address, UserAgent_Name);
				}

				/// <summary>
				/// Downloads_Count defaults to null. The first three arguments are the same
				/// Feed_Name, Package_Id and Version_Text key used by PackageDownloads_AddDownload.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.PackageDownloads_GetDownloads PackageDownloads_GetDownloads(string Feed_Name, string Package_Id, string Version_Text, int? Downloads_Count = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageDownloads_GetDownloads(Feed_Name, Package_Id, Version_Text, Downloads_Count);
				}

				/// <summary>
				/// Takes a single string indicator and no feed, so it is not limited to one feed by
				/// any argument here.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_ClearIndexingErrors PackageIndexingErrors_ClearIndexingErrors(string DeleteIgnoredErrors_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_ClearIndexingErrors(DeleteIgnoredErrors_Indicator);
				}

				/// <summary>
				/// The delete, get, ignore and log factories for indexing errors all start with
				/// Feed_Id then PackageFile_Name, so one pair of values addresses the same entry
				/// across them.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_DeleteIndexingError PackageIndexingErrors_DeleteIndexingError(int? Feed_Id, string PackageFile_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_DeleteIndexingError(Feed_Id, PackageFile_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_GetIndexingError PackageIndexingErrors_GetIndexingError(int? Feed_Id, string PackageFile_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_GetIndexingError(Feed_Id, PackageFile_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_GetIndexingErrors PackageIndexingErrors_GetIndexingErrors(int? Feed_Id, string IncludeIgnored_Indicator, DateTime? Since_Date, int? Row_Count)
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_GetIndexingErrors(Feed_Id, IncludeIgnored_Indicator, Since_Date, Row_Count);
				}

				public static Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_IgnoreIndexingError PackageIndexingErrors_IgnoreIndexingError(int? Feed_Id, string PackageFile_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_IgnoreIndexingError(Feed_Id, PackageFile_Name);
				}

				/// <summary>
				/// StackTrace_Bytes is a byte array, while ErrorMessage_Text is a string. The
				/// caller converts the trace to bytes before calling.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_LogIndexingError PackageIndexingErrors_LogIndexingError(int? Feed_Id, string PackageFile_Name, string ErrorMessage_Text, byte[] StackTrace_Bytes)
				{
						return new Privobex.ProGet.Data.StoredProcedures.PackageIndexingErrors_LogIndexingError(Feed_Id, PackageFile_Name, ErrorMessage_Text, StackTrace_Bytes);
				}

				/// <summary>
				/// ProjectPackageTargets_Ssv is forwarded as one string.
				/// Projects_UpdateProjectPackageTargets takes the same three parameters in the same
				/// order.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Projects_AddProjectPackage Projects_AddProjectPackage(int? Project_Id, string Package_Id, string ProjectPackageTargets_Ssv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_AddProjectPackage(Project_Id, Package_Id, ProjectPackageTargets_Ssv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_CreateOrUpdateProject Projects_CreateOrUpdateProject(int? Project_Id, int? Feed_Id, string Project_Name, string Project_Description, string EnvironmentIds_Csv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_CreateOrUpdateProject(Project_Id, Feed_Id, Project_Name, Project_Description, EnvironmentIds_Csv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_DeleteProject Projects_DeleteProject(int? Project_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_DeleteProject(Project_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_DeleteProjectPackage Projects_DeleteProjectPackage(int? Project_Id, string Package_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_DeleteProjectPackage(Project_Id, Package_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_GenerateProjectPackages Projects_GenerateProjectPackages(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_GenerateProjectPackages(Feed_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_GetDeploymentInfo Projects_GetDeploymentInfo(int? Feed_Id, string Package_Id, string Package_Version)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_GetDeploymentInfo(Feed_Id, Package_Id, Package_Version);
				}

				/// <summary>
				/// All three parameters are required, though each may be null. Project_Id and the
				/// name pair are both accepted in one call.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Projects_GetProject Projects_GetProject(int? Project_Id, string Feed_Name, string Project_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_GetProject(Project_Id, Feed_Name, Project_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_GetProjects Projects_GetProjects(int? Feed_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_GetProjects(Feed_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_GetProjectsByPackage Projects_GetProjectsByPackage(int? Feed_Id, string Package_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_GetProjectsByPackage(Feed_Id, Package_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_GetProjectsDashboard Projects_GetProjectsDashboard()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_GetProjectsDashboard();
				}

				public static Privobex.ProGet.Data.StoredProcedures.Projects_UpdateProjectPackageTargets Projects_UpdateProjectPackageTargets(int? Project_Id, string Package_Id, string ProjectPackageTargets_Ssv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Projects_UpdateProjectPackageTargets(Project_Id, Package_Id, ProjectPackageTargets_Ssv);
				}

				/// <summary>
				/// Has the same five parameters as Releases_UpdateReleasePackage below. Package_Id
				/// and Package_Version are adjacent strings.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Releases_AddReleasePackage Releases_AddReleasePackage(int? Project_Id, string Release_Number, string Package_Id, string Package_Version, string ReleasePackageTargets_Ssv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Releases_AddReleasePackage(Project_Id, Release_Number, Package_Id, Package_Version, ReleasePackageTargets_Ssv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Releases_CreateOrUpdateRelease Releases_CreateOrUpdateRelease(int? Project_Id, string Release_Number, string ReleaseNotes_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Releases_CreateOrUpdateRelease(Project_Id, Release_Number, ReleaseNotes_Text);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Releases_DeleteRelease Releases_DeleteRelease(int? Project_Id, string Release_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Releases_DeleteRelease(Project_Id, Release_Number);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Releases_DeleteReleasePackage Releases_DeleteReleasePackage(int? Project_Id, string Release_Number, string Package_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Releases_DeleteReleasePackage(Project_Id, Release_Number, Package_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Releases_GetRelease Releases_GetRelease(int? Project_Id, string Release_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Releases_GetRelease(Project_Id, Release_Number);
				}

				/// <summary>
				/// Row_Count follows Project_Id. Both are int?, so swapping them compiles.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Releases_GetReleases Releases_GetReleases(int? Project_Id, int? Row_Count)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Releases_GetReleases(Project_Id, Row_Count);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Releases_UpdateReleasePackage Releases_UpdateReleasePackage(int? Project_Id, string Release_Number, string Package_Id, string Package_Version, string ReleasePackageTargets_Ssv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Releases_UpdateReleasePackage(Project_Id, Release_Number, Package_Id, Package_Version, ReleasePackageTargets_Ssv);
				}

				/// <summary>
				/// LogMessage_Text is a byte array. LogMessage_Level comes before it and is a
				/// nullable integer, in the same order as ScheduledTasks_EndExecution's trailing
				/// level.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_AddLogMessage ScheduledTasks_AddLogMessage(int? ScheduledTaskExecution_Id, int? LogMessage_Level, byte[] LogMessage_Text)
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_AddLogMessage(ScheduledTaskExecution_Id, LogMessage_Level, LogMessage_Text);
				}

				/// <summary>
				/// HighestLogMessage_Level defaults to null, so ending an execution with only its
				/// id forwards null as the level.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_EndExecution ScheduledTasks_EndExecution(int? ScheduledTaskExecution_Id, int? HighestLogMessage_Level = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_EndExecution(ScheduledTaskExecution_Id, HighestLogMessage_Level);
				}

				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_FailRunningExecutions ScheduledTasks_FailRunningExecutions()
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_FailRunningExecutions();
				}

				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_GetExecution ScheduledTasks_GetExecution(int? ScheduledTaskExecution_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_GetExecution(ScheduledTaskExecution_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_GetExecutions ScheduledTasks_GetExecutions(int? ScheduledTask_Id, int? Max_Results = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_GetExecutions(ScheduledTask_Id, Max_Results);
				}

				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_GetScheduledTasks ScheduledTasks_GetScheduledTasks(int? Feed_Id = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_GetScheduledTasks(Feed_Id);
				}

				/// <summary>
				/// All three ids are optional. ScheduledTasks_PurgeExecutions() forwards three
				/// nulls, and selecting by Feed_Id alone needs a named argument.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_PurgeExecutions ScheduledTasks_PurgeExecutions(int? ScheduledTask_Id = default(int?), int? ScheduledTaskExecution_Id = default(int?), int? Feed_Id = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_PurgeExecutions(ScheduledTask_Id, ScheduledTaskExecution_Id, Feed_Id);
				}

				/// <summary>
				/// ScheduledTaskExecution_Id is optional and comes last. A two-argument call
				/// forwards null for it, and InitiatedBy_User is required.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_StartExecution ScheduledTasks_StartExecution(int? ScheduledTask_Id, string InitiatedBy_User, int? ScheduledTaskExecution_Id = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_StartExecution(ScheduledTask_Id, InitiatedBy_User, ScheduledTaskExecution_Id);
				}

				/// <summary>
				/// Frequency_Hours, StartTimeOfDay_Minutes and EndTimeOfDay_Minutes are three
				/// adjacent int? values in different units. Swapping any two would compile, so
				/// named arguments are the sure way to keep them apart.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_UpdateScheduledTask ScheduledTasks_UpdateScheduledTask(int? ScheduledTask_Id, int? Frequency_Hours, int? StartTimeOfDay_Minutes, int? EndTimeOfDay_Minutes, string Active_Indicator, string RunImmediately_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.ScheduledTasks_UpdateScheduledTask(ScheduledTask_Id, Frequency_Hours, StartTimeOfDay_Minutes, EndTimeOfDay_Minutes, Active_Indicator, RunImmediately_Indicator);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Scripts_CreateOrUpdateParameter Scripts_CreateOrUpdateParameter(int? Script_Id, int? Sequence_Number, string Parameter_Name, string Description_Text, string DefaultValue_Text, string InputType_Code)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Scripts_CreateOrUpdateParameter(Script_Id, Sequence_Number, Parameter_Name, Description_Text, DefaultValue_Text, InputType_Code);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Scripts_CreateOrUpdateScript Scripts_CreateOrUpdateScript(int? Script_Id, string Script_Name, string EmbedInPackage_Indicator, string Active_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Scripts_CreateOrUpdateScript(Script_Id, Script_Name, EmbedInPackage_Indicator, Active_Indicator);
				}

				/// <summary>
				/// Contents_Bytes carries the script body as bytes, and Script_Version is required
				/// though nullable.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Scripts_CreateScriptVersion Scripts_CreateScriptVersion(int? Script_Id, byte[] Contents_Bytes, int? Script_Version)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Scripts_CreateScriptVersion(Script_Id, Contents_Bytes, Script_Version);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Scripts_DeleteParameter Scripts_DeleteParameter(int? Script_Id, int? Sequence_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Scripts_DeleteParameter(Script_Id, Sequence_Number);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Scripts_DeleteScript Scripts_DeleteScript(int? Script_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Scripts_DeleteScript(Script_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Scripts_GetScript Scripts_GetScript(int? Script_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Scripts_GetScript(Script_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Scripts_GetScripts Scripts_GetScripts(string IncludeSystem_Indicator, string IncludeInactive_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Scripts_GetScripts(IncludeSystem_Indicator, IncludeInactive_Indicator);
				}

				/// <summary>
				/// Seven parameters. The three int? ids are Privilege_Id, UserDirectory_Id and
				/// Role_Id, plus Feed_Id, and they are separated by strings, so a misplaced id
				/// usually still compiles.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Security_AddPrivilege Security_AddPrivilege(int? Privilege_Id, int? UserDirectory_Id, string Principal_Name, string PrincipalType_Code, int? Role_Id, int? Feed_Id, string PrivilegeType_Code)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_AddPrivilege(Privilege_Id, UserDirectory_Id, Principal_Name, PrincipalType_Code, Role_Id, Feed_Id, PrivilegeType_Code);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Security_CreateOrUpdateRole Security_CreateOrUpdateRole(int? Role_Id, string Role_Name, string Tasks_Csv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_CreateOrUpdateRole(Role_Id, Role_Name, Tasks_Csv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Security_DeleteRole Security_DeleteRole(int? Role_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_DeleteRole(Role_Id);
				}

				/// <summary>
				/// PrincipalType_Code defaults to null, so a one-argument call forwards
				/// UserDirectory_Id and null.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Security_GetPrivileges Security_GetPrivileges(int? UserDirectory_Id, string PrincipalType_Code = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_GetPrivileges(UserDirectory_Id, PrincipalType_Code);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Security_GetRole Security_GetRole(int? Role_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_GetRole(Role_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Security_GetRoles Security_GetRoles()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_GetRoles();
				}

				/// <summary>
				/// GroupNames_Csv is a single string. The caller joins the group names before
				/// calling.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Security_GetUserPrivileges Security_GetUserPrivileges(int? UserDirectory_Id, string User_Name, string GroupNames_Csv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_GetUserPrivileges(UserDirectory_Id, User_Name, GroupNames_Csv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Security_RemovePrivilege Security_RemovePrivilege(int? Privilege_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Security_RemovePrivilege(Privilege_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Servers_AddServerToGroup Servers_AddServerToGroup(int? ServerGroup_Id, int? Server_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Servers_AddServerToGroup(ServerGroup_Id, Server_Id);
				}

				/// <summary>
				/// Nine parameters. Server_Port is int?, and ServerTargets_Ssv and
				/// EnvironmentIds_Csv are adjacent strings. There is no password parameter; among
				/// these factories, a server password is passed only through
				/// Servers_SetServerPassword.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Servers_CreateOrUpdateServer Servers_CreateOrUpdateServer(int? Server_Id, string Server_Name, string Server_Address, string Ssl_Indicator, int? Server_Port, string UserName_Text, string ChocolateyBin_Path, string ServerTargets_Ssv, string EnvironmentIds_Csv)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Servers_CreateOrUpdateServer(Server_Id, Server_Name, Server_Address, Ssl_Indicator, Server_Port, UserName_Text, ChocolateyBin_Path, ServerTargets_Ssv, EnvironmentIds_Csv);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Servers_DeleteServer Servers_DeleteServer(int? Server_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Servers_DeleteServer(Server_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Servers_GetServer Servers_GetServer(int? Server_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Servers_GetServer(Server_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Servers_GetServers Servers_GetServers()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Servers_GetServers();
				}

				public static Privobex.ProGet.Data.StoredProcedures.Servers_GetServerTargets Servers_GetServerTargets()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Servers_GetServerTargets();
				}

				/// <summary>
				/// EncryptedPassword_Bytes is forwarded as given. Nothing here encrypts or checks
				/// it.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Servers_SetServerPassword Servers_SetServerPassword(int? Server_Id, byte[] EncryptedPassword_Bytes)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Servers_SetServerPassword(Server_Id, EncryptedPassword_Bytes);
				}

				/// <summary>
				/// UserDirectory_Id is optional and last, defaulting to null. A two-argument call
				/// therefore forwards null as the id.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.UserDirectories_CreateOrUpdateDirectory UserDirectories_CreateOrUpdateDirectory(string UserDirectory_Name, string UserDirectory_Configuration, int? UserDirectory_Id = default(int?))
				{
						return new Privobex.ProGet.Data.StoredProcedures.UserDirectories_CreateOrUpdateDirectory(UserDirectory_Name, UserDirectory_Configuration, UserDirectory_Id);
				}

				public static Privobex.ProGet.Data.StoredProcedures.UserDirectories_GetDirectories UserDirectories_GetDirectories()
				{
						return new Privobex.ProGet.Data.StoredProcedures.UserDirectories_GetDirectories();
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_CreateGroup Users_CreateGroup(string Group_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_CreateGroup(Group_Name);
				}

				/// <summary>
				/// Takes no password. Users_SetPassword below takes Password_Bytes and Salt_Bytes
				/// as adjacent byte arrays, which would compile if swapped.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Users_CreateOrUpdateUser Users_CreateOrUpdateUser(string User_Name, string Display_Name, string Email_Address, string Groups_Xml)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_CreateOrUpdateUser(User_Name, Display_Name, Email_Address, Groups_Xml);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_DeleteGroup Users_DeleteGroup(string Group_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_DeleteGroup(Group_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_DeleteUser Users_DeleteUser(string User_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_DeleteUser(User_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_GetGroups Users_GetGroups()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_GetGroups();
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_GetUser Users_GetUser(string User_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_GetUser(User_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_GetUsers Users_GetUsers()
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_GetUsers();
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_GetUsersInGroup Users_GetUsersInGroup(string Group_Name)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_GetUsersInGroup(Group_Name);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Users_SetPassword Users_SetPassword(string User_Name, byte[] Password_Bytes, byte[] Salt_Bytes)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_SetPassword(User_Name, Password_Bytes, Salt_Bytes);
				}

				/// <summary>
				/// Password_Text is a string here, whereas Users_SetPassword takes bytes.
				/// Validated_Indicator defaults to null.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Users_ValidateLogin Users_ValidateLogin(string User_Name, string Password_Text, string Validated_Indicator = null)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Users_ValidateLogin(User_Name, Password_Text, Validated_Indicator);
				}

				/// <summary>
				/// The scope values follow the name and value in the order Environment_Id,
				/// Server_Id, Project_Id, Release_Number. The two indicators come last.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Variables_CreateOrUpdateVariable Variables_CreateOrUpdateVariable(string Variable_Name, string Variable_Value, int? Environment_Id, int? Server_Id, int? Project_Id, string Release_Number, string ExportToPowerShell_Indicator, string ApplyToConfigFiles_Indicator)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Variables_CreateOrUpdateVariable(Variable_Name, Variable_Value, Environment_Id, Server_Id, Project_Id, Release_Number, ExportToPowerShell_Indicator, ApplyToConfigFiles_Indicator);
				}

				/// <summary>
				/// The scope order differs from the create factory: Project_Id and Release_Number
				/// come before Environment_Id and Server_Id. Named arguments keep the two call
				/// sites aligned.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Variables_DeleteVariable Variables_DeleteVariable(string Variable_Name, int? Project_Id, string Release_Number, int? Environment_Id, int? Server_Id)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Variables_DeleteVariable(Variable_Name, Project_Id, Release_Number, Environment_Id, Server_Id);
				}

				/// <summary>
				/// Has the same four parameters, in the same order, as Variables_GetVariables
				/// below, and that order matches the scope order of
				/// Variables_CreateOrUpdateVariable.
				/// </summary>
				public static Privobex.ProGet.Data.StoredProcedures.Variables_GetDeploymentVariableValues Variables_GetDeploymentVariableValues(int? Environment_Id, int? Server_Id, int? Project_Id, string Release_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Variables_GetDeploymentVariableValues(Environment_Id, Server_Id, Project_Id, Release_Number);
				}

				public static Privobex.ProGet.Data.StoredProcedures.Variables_GetVariables Variables_GetVariables(int? Environment_Id, int? Server_Id, int? Project_Id, string Release_Number)
				{
						return new Privobex.ProGet.Data.StoredProcedures.Variables_GetVariables(Environment_Id, Server_Id, Project_Id, Release_Number);
				}

		}
}
