#pragma warning disable 1591
namespace Privobex.ProGet.Data
{
    /// <summary>
    /// Every member is a const string, so the compiler copies each value into any calling assembly
    /// when that assembly is built. If a value here changes, callers that were already compiled
    /// keep the old string until they are rebuilt. The class is static with no fields or
    /// constructors, so there is nothing to set up and no order of calls.
    /// </summary>
    public static class TableNames
    {
        /// <summary>
        /// The value of each constant is spelled exactly like its identifier, for example
        /// BowerConnectors is "BowerConnectors" and DashboardPackages_Largest is
        /// "DashboardPackages_Largest". A new entry should follow the same rule, or a lookup by
        /// identifier and a lookup by string would give different names.
        /// </summary>
        public const string BowerConnectors = "BowerConnectors";
        public const string BowerPackages = "BowerPackages";
        public const string Configuration = "Configuration";
        public const string DashboardFeeds = "DashboardFeeds";
        /// <summary>
        /// The underscore suffix is just part of the name string. DashboardPackages_Largest and
        /// DashboardPackages_Latest are two separate constants, and nothing in this class links
        /// them to each other or to a base name.
        /// </summary>
        public const string DashboardPackages_Largest = "DashboardPackages_Largest";
        public const string DashboardPackages_Latest = "DashboardPackages_Latest";
        /// <summary>
        /// Passing true as the second argument of ObsoleteAttribute makes any use of this constant
        /// a compile error instead of a warning. Code that names TableNames.DeployablePackages will
        /// not build, and the compiler shows the message that points to
        /// DeployablePackages_Extended. The declaration itself is still legal, so the string
        /// remains defined here.
        /// </summary>
        [System.Obsolete("DeployablePackages is obsolete. Use DeployablePackages_Extended instead.", true)]
        public const string DeployablePackages = "DeployablePackages";
        public const string DeployablePackages_Extended = "DeployablePackages_Extended";
        public const string DeploymentLogEntries = "DeploymentLogEntries";
        [System.Obsolete("Deployments is obsolete. Use Deployments_Extended instead.", true)]
        public const string Deployments = "Deployments";
        /// <summary>
        /// Only the exact member named in each attribute is blocked. Deployments_ByServer has no
        /// attribute, so it stays usable even though plain Deployments fails to compile and the
        /// message points callers to Deployments_Extended.
        /// </summary>
        public const string Deployments_ByServer = "Deployments_ByServer";
        public const string Deployments_Extended = "Deployments_Extended";
        [System.Obsolete("DeploymentStepParameters is obsolete. Use DeploymentStepParameters_Extended instead.", true)]
        public const string DeploymentStepParameters = "DeploymentStepParameters";
        public const string DeploymentStepParameters_Extended = "DeploymentStepParameters_Extended";
        [System.Obsolete("DeploymentSteps is obsolete. Use DeploymentSteps_Extended instead.", true)]
        public const string DeploymentSteps = "DeploymentSteps";
        public const string DeploymentSteps_Extended = "DeploymentSteps_Extended";
        public const string Environments = "Environments";
        [System.Obsolete("EnvironmentServers is obsolete. Use EnvironmentServers_Extended instead.", true)]
        public const string EnvironmentServers = "EnvironmentServers";
        public const string EnvironmentServers_Extended = "EnvironmentServers_Extended";
        public const string EventOccurrences = "EventOccurrences";
        public const string EventOccurrences_Users = "EventOccurrences_Users";
        public const string EventTypes = "EventTypes";
        public const string FeedAdapters = "FeedAdapters";
        public const string FeedLicenseUrls = "FeedLicenseUrls";
        [System.Obsolete("FeedRetentionRules is obsolete. Use FeedRetentionRules_Extended instead.", true)]
        public const string FeedRetentionRules = "FeedRetentionRules";
        public const string FeedRetentionRules_Extended = "FeedRetentionRules_Extended";
        public const string Feeds = "Feeds";
        public const string Groups = "Groups";
        public const string IndexingServers = "IndexingServers";
        public const string LogMessages = "LogMessages";
        public const string LogMessages_Categories = "LogMessages_Categories";
        [System.Obsolete("MavenArtifactFiles is obsolete. Use MavenArtifactFiles_Extended instead.", true)]
        public const string MavenArtifactFiles = "MavenArtifactFiles";
        public const string MavenArtifactFiles_Extended = "MavenArtifactFiles_Extended";
        [System.Obsolete("MavenArtifacts is obsolete. Use MavenArtifacts_Extended instead.", true)]
        public const string MavenArtifacts = "MavenArtifacts";
        public const string MavenArtifacts_Extended = "MavenArtifacts_Extended";
        /// <summary>
        /// MavenArtifacts_Versions has no attribute and is not the replacement named by the
        /// MavenArtifacts message. That message points only to MavenArtifacts_Extended, so each
        /// obsolete name has exactly one suggested substitute.
        /// </summary>
        public const string MavenArtifacts_Versions = "MavenArtifacts_Versions";
        public const string MavenConnectors = "MavenConnectors";
        [System.Obsolete("MavenFeedConnectors is obsolete. Use MavenFeedConnectors_Extended instead.", true)]
        public const string MavenFeedConnectors = "MavenFeedConnectors";
        public const string MavenFeedConnectors_Extended = "MavenFeedConnectors_Extended";
        public const string NpmConnectorPackages = "NpmConnectorPackages";
        public const string NpmConnectors = "NpmConnectors";
        [System.Obsolete("NpmFeedConnectors is obsolete. Use NpmFeedConnectors_Extended instead.", true)]
        public const string NpmFeedConnectors = "NpmFeedConnectors";
        public const string NpmFeedConnectors_Extended = "NpmFeedConnectors_Extended";
        public const string NpmPackages = "NpmPackages";
        /// <summary>
        /// NpmPackages, NpmPackages_AllVersions and NpmPackages_Latest are three separate names,
        /// and none of them is marked obsolete. Callers must choose the one they want by name,
        /// because no code here maps one to another.
        /// </summary>
        public const string NpmPackages_AllVersions = "NpmPackages_AllVersions";
        public const string NpmPackages_Latest = "NpmPackages_Latest";
        public const string NpmPackageTags = "NpmPackageTags";
        public const string NpmPackageVersions = "NpmPackageVersions";
        public const string NuGetConnectors = "NuGetConnectors";
        [System.Obsolete("NuGetFeeds is obsolete. Use NuGetFeeds_Extended instead.", true)]
        public const string NuGetFeeds = "NuGetFeeds";
        public const string NuGetFeeds_Extended = "NuGetFeeds_Extended";
        [System.Obsolete("NuGetPackages is obsolete. Use NuGetPackages_Extended instead.", true)]
        public const string NuGetPackages = "NuGetPackages";
        public const string NuGetPackages_Extended = "NuGetPackages_Extended";
        /// <summary>
        /// NuGetPackages_Latest and NuGetPackages_LatestStable stay usable alongside
        /// NuGetPackages_Extended. Only the bare NuGetPackages name above them fails to compile.
        /// </summary>
        public const string NuGetPackages_Latest = "NuGetPackages_Latest";
        public const string NuGetPackages_LatestStable = "NuGetPackages_LatestStable";
        public const string NuGetPackageSymbols = "NuGetPackageSymbols";
        public const string NuGetSyncFeeds = "NuGetSyncFeeds";
        public const string PackageDownloads = "PackageDownloads";
        [System.Obsolete("PackageIndexingErrors is obsolete. Use PackageIndexingErrors_Extended instead.", true)]
        public const string PackageIndexingErrors = "PackageIndexingErrors";
        public const string PackageIndexingErrors_Extended = "PackageIndexingErrors_Extended";
        [System.Obsolete("Privileges is obsolete. Use Privileges_Extended instead.", true)]
        public const string Privileges = "Privileges";
        public const string Privileges_Extended = "Privileges_Extended";
        [System.Obsolete("ProjectEnvironments is obsolete. Use ProjectEnvironments_Extended instead.", true)]
        public const string ProjectEnvironments = "ProjectEnvironments";
        public const string ProjectEnvironments_Extended = "ProjectEnvironments_Extended";
        [System.Obsolete("ProjectPackages is obsolete. Use ProjectPackages_Extended instead.", true)]
        public const string ProjectPackages = "ProjectPackages";
        public const string ProjectPackages_Extended = "ProjectPackages_Extended";
        public const string ProjectPackageTargets = "ProjectPackageTargets";
        [System.Obsolete("Projects is obsolete. Use Projects_Extended instead.", true)]
        public const string Projects = "Projects";
        public const string Projects_Extended = "Projects_Extended";
        [System.Obsolete("ReleasePackages is obsolete. Use ReleasePackages_Extended instead.", true)]
        public const string ReleasePackages = "ReleasePackages";
        public const string ReleasePackages_Extended = "ReleasePackages_Extended";
        public const string ReleasePackageTargets = "ReleasePackageTargets";
        [System.Obsolete("Releases is obsolete. Use Releases_Extended instead.", true)]
        public const string Releases = "Releases";
        public const string Releases_Extended = "Releases_Extended";
        public const string Roles = "Roles";
        [System.Obsolete("RoleTasks is obsolete. Use RoleTasks_Extended instead.", true)]
        public const string RoleTasks = "RoleTasks";
        public const string RoleTasks_Extended = "RoleTasks_Extended";
        public const string ScheduledTaskExecutionLogs = "ScheduledTaskExecutionLogs";
        public const string ScheduledTaskExecutions = "ScheduledTaskExecutions";
        /// <summary>
        /// An obsolete name such as ScheduledTasks stays in place and sits directly before its
        /// _Extended replacement. Deleting it instead would turn the compile error that names the
        /// substitute into a plain unknown-member error.
        /// </summary>
        [System.Obsolete("ScheduledTasks is obsolete. Use ScheduledTasks_Extended instead.", true)]
        public const string ScheduledTasks = "ScheduledTasks";
        public const string ScheduledTasks_Extended = "ScheduledTasks_Extended";
        public const string ScriptParameters = "ScriptParameters";
        [System.Obsolete("Scripts is obsolete. Use Scripts_Extended instead.", true)]
        public const string Scripts = "Scripts";
        public const string Scripts_Extended = "Scripts_Extended";
        [System.Obsolete("ScriptVersions is obsolete. Use ScriptVersions_Extended instead.", true)]
        public const string ScriptVersions = "ScriptVersions";
        public const string ScriptVersions_Extended = "ScriptVersions_Extended";
        public const string Servers = "Servers";
        public const string ServerTargets = "ServerTargets";
        public const string Tasks = "Tasks";
        public const string UniqueServerTargets = "UniqueServerTargets";
        public const string UserDirectories = "UserDirectories";
        public const string UserGroups = "UserGroups";
        public const string Users = "Users";
        [System.Obsolete("Variables is obsolete. Use Variables_Extended instead.", true)]
        public const string Variables = "Variables";
        /// <summary>
        /// The entries are ordered by name, and each obsolete base name is followed directly by its
        /// _Extended form. Keeping that order puts each blocked name next to the one its message
        /// recommends, as with Variables and Variables_Extended here.
        /// </summary>
        public const string Variables_Extended = "Variables_Extended";
    }
}
#pragma warning restore 1591
