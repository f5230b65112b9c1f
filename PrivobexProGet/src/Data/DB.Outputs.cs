/*
 * Declares holder classes that bundle several row lists into one result object. Each nested class
 * under Outputs has two to four settable lists, one per row type from the Tables namespace, so a
 * caller gets related rows such as Feeds and FeedConnectors_Extended together instead of through
 * separate calls. The lists are kept flat: no property links a row in one list to rows in another,
 * so callers pair them by their own columns. The empty Context part here supplies the
 * ProGetDatabaseContext base, and the procedure wrappers in DB.Packages.cs are added to the same
 * partial class.
 */
using Privobex.Data;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data
{
	public static partial class DB
	{
        public sealed partial class Context : ProGetDatabaseContext
        {
        }	
		
		public static partial class Outputs
		{
			/// <summary>
			/// No property in these holders has an initializer, so each list stays null until
			/// something assigns it; code reading a partly filled holder should check for null
			/// before iterating.
			/// </summary>
			public sealed class ChunkedUploads_GetUploads
			{
				/// <summary>
				/// Parts are held apart from their uploads; nothing in this class ties a part row
				/// to its upload row.
				/// </summary>
				public System.Collections.Generic.IList<Tables.ChunkedUploads> ChunkedUploads { get; set; }
				public System.Collections.Generic.IList<Tables.ChunkedUploadParts> ChunkedUploadParts { get; set; }
			}			
			public sealed class Connectors_GetCachedResponses
			{
				public System.Collections.Generic.IList<Tables.ConnectorResponses_Slim> ConnectorResponses_Slim { get; set; }
				public System.Collections.Generic.IList<Tables.Connectors> Connectors { get; set; }

			}			
			public sealed class Dashboards_GetDashboardInfo
			{
				public System.Collections.Generic.IList<Tables.DashboardPackages_Latest> DashboardPackages_Latest { get; set; }
				public System.Collections.Generic.IList<Tables.DashboardFeeds> DashboardFeeds { get; set; }
			}			
			public sealed class Executions_GetExecution
			{
				public System.Collections.Generic.IList<Tables.Executions> Executions { get; set; }
				public System.Collections.Generic.IList<Tables.ExecutionLogEntries> ExecutionLogEntries { get; set; }

			}			
			/// <summary>
			/// Holds four independent lists, the most of any holder here, and any of them can be
			/// null while the others are set.
			/// </summary>
			public sealed class Feeds_GetExtendedConfiguration
			{
				public System.Collections.Generic.IList<Tables.FeedAdapters> FeedAdapters { get; set; }
				public System.Collections.Generic.IList<Tables.FeedPackageAccessRules> FeedPackageAccessRules { get; set; }
				public System.Collections.Generic.IList<Tables.Connectors> Connectors { get; set; }
				public System.Collections.Generic.IList<Tables.FeedPackageFilters> FeedPackageFilters { get; set; }

			}			
			public sealed class Feeds_GetMavenFeed
			{
				public System.Collections.Generic.IList<Tables.Feeds> Feeds { get; set; }
				public System.Collections.Generic.IList<Tables.FeedConnectors_Extended> FeedConnectors_Extended { get; set; }

			}			
			public sealed class Feeds_GetNpmFeed
			{
				public System.Collections.Generic.IList<Tables.Feeds> Feeds { get; set; }
				public System.Collections.Generic.IList<Tables.FeedConnectors_Extended> FeedConnectors_Extended { get; set; }

			}			
			public sealed class Feeds_GetNuGetFeed
			{
				public System.Collections.Generic.IList<Tables.NuGetFeeds_Extended> NuGetFeeds_Extended { get; set; }
				public System.Collections.Generic.IList<Tables.FeedConnectors_Extended> FeedConnectors_Extended { get; set; }

			}			
			/// <summary>
			/// NuGetFeeds_Extended also appears in Feeds_GetNuGetFeed, so a change to that row type
			/// reaches both holders.
			/// </summary>
			public sealed class Feeds_GetSyncFeeds
			{
				public System.Collections.Generic.IList<Tables.NuGetSyncFeeds> NuGetSyncFeeds { get; set; }
				public System.Collections.Generic.IList<Tables.NuGetFeeds_Extended> NuGetFeeds_Extended { get; set; }

			}			
			public sealed class LicenseRules_GetMatchingRule
			{
				public System.Collections.Generic.IList<Tables.LicenseRules_Extended> LicenseRules_Extended { get; set; }
				public System.Collections.Generic.IList<Tables.Licenses> Licenses { get; set; }

			}			
			public sealed class Licenses_GetLicenses
			{
				public System.Collections.Generic.IList<Tables.Licenses> Licenses { get; set; }
				public System.Collections.Generic.IList<Tables.LicenseUrls> LicenseUrls { get; set; }

			}			
			/// <summary>
			/// Holds three lists: package rows together with separate version and tag rows.
			/// </summary>
			public sealed class NpmPackages_GetPackage
			{
				public System.Collections.Generic.IList<Tables.NpmPackages> NpmPackages { get; set; }
				public System.Collections.Generic.IList<Tables.NpmPackageVersions> NpmPackageVersions { get; set; }
				public System.Collections.Generic.IList<Tables.NpmPackageTags> NpmPackageTags { get; set; }

			}			
			public sealed class NuGetPackages_GetPackage
			{
				public System.Collections.Generic.IList<Tables.NuGetPackages_Extended> NuGetPackages_Extended { get; set; }
				public System.Collections.Generic.IList<Tables.NuGetPackageSymbols> NuGetPackageSymbols { get; set; }

			}			
			public sealed class RubyGems_GetGem
			{
				public System.Collections.Generic.IList<Tables.RubyGems_Extended> RubyGems_Extended { get; set; }
				public System.Collections.Generic.IList<Tables.RubyGemVersions_Extended> RubyGemVersions_Extended { get; set; }

			}			
			/// <summary>
			/// Has the same two lists as Security_GetRoles but is a distinct type, so the two can
			/// gain members independently.
			/// </summary>
			public sealed class Security_GetRole
			{
				public System.Collections.Generic.IList<Tables.Roles> Roles { get; set; }
				public System.Collections.Generic.IList<Tables.RoleTasks_Extended> RoleTasks_Extended { get; set; }

			}			
			public sealed class Security_GetRoles
			{
				public System.Collections.Generic.IList<Tables.Roles> Roles { get; set; }
				public System.Collections.Generic.IList<Tables.RoleTasks_Extended> RoleTasks_Extended { get; set; }

			}			
			/// <summary>
			/// Has the same shape as Users_GetUsers yet stays a separate class, so neither can be
			/// passed where the other is expected.
			/// </summary>
			public sealed class Users_GetUser
			{
				public System.Collections.Generic.IList<Tables.Users> Users { get; set; }
				public System.Collections.Generic.IList<Tables.UserGroups> UserGroups { get; set; }

			}			
			public sealed class Users_GetUsers
			{
				public System.Collections.Generic.IList<Tables.Users> Users { get; set; }
				public System.Collections.Generic.IList<Tables.UserGroups> UserGroups { get; set; }

			}			
			/// <summary>
			/// Vulnerability rows and their comment rows arrive as two unlinked lists, like the
			/// other holders.
			/// </summary>
			public sealed class Vulnerabilities_GetVulnerability
			{
				public System.Collections.Generic.IList<Tables.Vulnerabilities_Extended> Vulnerabilities_Extended { get; set; }
				public System.Collections.Generic.IList<Tables.VulnerabilityComments> VulnerabilityComments { get; set; }
			}
		}
	}
}
