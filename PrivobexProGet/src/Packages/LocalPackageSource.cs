/*
 * Serves a feed's locally stored NuGet packages to OData-style queries and searches.
 * EnumerateAllPackages reads the feed's package rows, groups them by id to work out the
 * latest-version flags, parses each stored nuspec and overlays database values as properties, then
 * yields LocalPackage objects lazily. Query and Search build a deferred LINQ pipeline over that
 * sequence: an optional license restriction, the search-only filters, the OData filter and
 * ordering, an optional total count, then paging. Because nothing is cached, each enumeration, the
 * count included, calls the package lookup and parses every nuspec again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility.PackageStores;
using Privobex.ProGet.OData;
using Privobex.NuGet;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Feeds.NuGet;

namespace Privobex.ProGet.Packages
{
    public sealed class LocalPackageSource : IPackageSource<ProGetFeedPackage>, IDisposable
    {
        private static readonly Regex FrameworkPathRegex = new Regex(@"^(lib|content|tools)/(?<n>[^/]+)/", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
        private static readonly Regex FrameworkNameRegex = new Regex(@"^(?<f>\D+)?(?<v>\d+)(-(?<p>\w+))?$", RegexOptions.Compiled);
        private readonly PackageStoreBase packageStore;
        /// <summary>
        /// Null means no license restriction; when set, only packages whose LicenseUrl matches an
        /// entry, ignoring case, pass Query and Search.
        /// </summary>
        private readonly HashSet<string> feedLicenseUrls;

        public LocalPackageSource(NuGetFeeds_Extended feed, IEnumerable<FeedLicenseUrls> licenseUrls)
        {
            this.FeedName = feed.Feed_Name;
            this.FeedId = feed.Feed_Id;
            this.packageStore = feed.CreatePackageStore();
            // An empty source leaves the set null rather than empty, because an empty set would
            // filter out every package.
            if (licenseUrls.Any())
                this.feedLicenseUrls = new HashSet<string>(licenseUrls.Select(u => u.LicenseUrl_Text), StringComparer.OrdinalIgnoreCase);
        }

        public IEnumerable<ProGetFeedPackage> AllPackages { get { return this.Packages; } }

        public string FeedName { get; private set; }
        public int FeedId { get; private set; }

        private IEnumerable<LocalPackage> Packages
        {
            get
            {
                return this.EnumerateAllPackages();
            }
        }

        public IPackageQueryResults<ProGetFeedPackage> Query(PackageQueryOptions options)
        {
            var q = this.AllPackages;

            if (feedLicenseUrls != null)
                q = q.Where(p => feedLicenseUrls.Contains(p.LicenseUrl));

            if (!String.IsNullOrEmpty(options.Filter))
                q = FilterParser.ApplyODataFilter(q, options.Filter);

            if (!String.IsNullOrEmpty(options.OrderBy))
                q = OrderByParser.ApplyODataOrderBy(q, options.OrderBy);

            // The count is taken after filtering and ordering but before Skip and Top, so it
            // covers all matches. For example, 50 matches with Skip 10 and Top 20 give a
            // totalCount of 50 and 20 results. Counting enumerates the whole pipeline a separate
            // time.
            int? totalCount = options.InlineCount == InlineCountMode.AllPages ? q.Count() : (int?)null;

            if (options.Skip != null)
                q = q.Skip(options.Skip.Value);
            if (options.Top != null)
                q = q.Take(options.Top.Value);

            return new CheckedQueryResults<ProGetFeedPackage>(q, totalCount);
        }
        public IPackageQueryResults<ProGetFeedPackage> Search(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease)
        {
            var q = this.Packages;

            if (feedLicenseUrls != null)
                q = q.Where(p => feedLicenseUrls.Contains(p.LicenseUrl));

            if (!includePrerelease)
                q = q.Where(p => String.IsNullOrEmpty(p.Version.SpecialVersion));

            // searchTerm must not be null, since String.IndexOf throws on a null value. An empty
            // term matches every package that has a title or id, because IndexOf of an empty
            // string returns 0.
            q = q.Where(p => SearchTerm(p, searchTerm));

            if (!String.IsNullOrWhiteSpace(targetFramework))
            {
                // A value such as "net40|sl4" is split on '|'. Entries that TryParse rejects
                // become null and are dropped, and Distinct removes duplicates. If no entry
                // parses, the list is empty, and only packages that declare no frameworks pass
                // IsAnythingCompatible.
                var frameworks = targetFramework.Split('|').Select(f => FrameworkIdentifier.TryParse(f));
                var targetFrameworkVersions = frameworks.Where(n => n != null).Distinct().ToList();
                q = q.Where(p => IsAnythingCompatible(p.TargetFrameworks, targetFrameworkVersions));
            }

            if (!String.IsNullOrEmpty(options.Filter))
                q = FilterParser.ApplyODataFilter(q, options.Filter);

            if (!String.IsNullOrEmpty(options.OrderBy))
                q = OrderByParser.ApplyODataOrderBy(q, options.OrderBy);

            int? totalCount = options.InlineCount == InlineCountMode.AllPages ? q.Count() : (int?)null;

            if (options.Skip != null)
                q = q.Skip(options.Skip.Value);
            if (options.Top != null)
                q = q.Take(options.Top.Value);

            return new CheckedQueryResults<ProGetFeedPackage>(q, totalCount);
        }
        /// <summary>
        /// Runs Query with the same options, so the license, filter, ordering and paging steps all
        /// apply before counting.
        /// </summary>
        public int QueryCount(PackageQueryOptions options)
        {
            return this.Query(options).Count();
        }
        public int SearchCount(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease)
        {
            return this.Search(options, searchTerm, targetFramework, includePrerelease).Count();
        }
        public void Dispose()
        {
            this.packageStore.Dispose();
        }

        /// <summary>
        /// Substring match that ignores case, on the title, or on the Id when the title is empty,
        /// and on the tags. For example, the term "log" matches the id "MyLogger" when there is no
        /// title.
        /// </summary>
        private static bool SearchTerm(NuGetPackage p, string searchTerm)
        {
            var title = String.IsNullOrEmpty(p.Title) ? p.Id : p.Title;
            if (title != null && title.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            if (p.Tags != null && p.Tags.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            return false;
        }
        private IEnumerable<LocalPackage> EnumerateAllPackages()
        {
            var allPackages = DB.NuGetPackages_GetPackages(this.FeedId);

            // Ids are grouped ignoring case, so "Foo" and "foo" share one version list for the
            // latest-version checks.
            var packageGroups = allPackages.GroupBy(p => p.Package_Id, StringComparer.OrdinalIgnoreCase);

            foreach (var packageGroup in packageGroups)
            {
                var versions = packageGroup.Select(p => new SemanticVersion(p.Version_Text)).OrderByDescending(v => v).ToList();

                foreach (var package in packageGroup)
                {
                    var p = package;
                    var v = new SemanticVersion(p.Version_Text);
                    // IsLatestVersion needs a stable version with no higher stable version.
                    // IsAbsoluteLatestVersion ignores stability. With 1.0, 1.1 and 2.0-beta,
                    // version 1.1 is latest but not absolute latest, and 2.0-beta is absolute
                    // latest but not latest.
                    var isLatestVersion = String.IsNullOrEmpty(v.SpecialVersion) && !versions.Any(ver => ver > v && String.IsNullOrEmpty(ver.SpecialVersion));
                    var isAbsoluteLatestVersion = !versions.Any(ver => ver > v);

                    var cpackage = NuGetPackage.ReadFromNuspecFile(new MemoryStream(p.NuspecFile_Bytes));

                    // Nuspec values are keyed by property name, and a repeated name makes
                    // ToDictionary throw. The assignments that follow overwrite nuspec values with
                    // database values.
                    var properties = cpackage.GetAllProperties().ToDictionary(pi => pi.PropertyName);

                    properties["IsLocalPackage"] = new NuGetPackagePropertyInfo("IsLocalPackage", true);
                    properties["LastUpdated"] = new NuGetPackagePropertyInfo("LastUpdated", p.Published_Date);
                    properties["Published"] = new NuGetPackagePropertyInfo("Published", p.Published_Date);
                    properties["PackageSize"] = new NuGetPackagePropertyInfo("PackageSize", p.Package_Size);
                    properties["PackageHash"] = new NuGetPackagePropertyInfo("PackageHash", Convert.ToBase64String(p.PackageHash_Bytes));
                    properties["IsLatestVersion"] = new NuGetPackagePropertyInfo("IsLatestVersion", isLatestVersion);
                    properties["IsAbsoluteLatestVersion"] = new NuGetPackagePropertyInfo("IsAbsoluteLatestVersion", isAbsoluteLatestVersion);
                    properties["IsProGetHosted"] = new NuGetPackagePropertyInfo("IsProGetHosted", true);
                    properties["IsPrerelease"] = new NuGetPackagePropertyInfo("IsPrerelease", !String.IsNullOrEmpty(v.SpecialVersion));
                    // When the indicator is null, HasSymbols keeps whatever value the nuspec
                    // supplied, if it supplied one. HasSource below follows the same rule.
                    if (p.Symbols_Indicator != null)
                        properties["HasSymbols"] = new NuGetPackagePropertyInfo("HasSymbols", p.Symbols_Indicator == YNIndicator.Yes);

                    if (p.Source_Indicator != null)
                        properties["HasSource"] = new NuGetPackagePropertyInfo("HasSource", p.Source_Indicator == YNIndicator.Yes);

                    // Database download counts fill in only when the nuspec has no value or a null
                    // value for the property.
                    if (cpackage.GetPropertyValueOrDefault<int?>("DownloadCount") == null)
                        properties["DownloadCount"] = new NuGetPackagePropertyInfo("DownloadCount", p.Total_Download_Count);
                    if (cpackage.GetPropertyValueOrDefault<int?>("VersionDownloadCount") == null)
                        properties["VersionDownloadCount"] = new NuGetPackagePropertyInfo("VersionDownloadCount", p.Version_Download_Count);

                    // Unparseable framework entries are dropped. An empty result means the package
                    // counts as compatible with any requested framework.
                    var frameworks = p.TargetFrameworks_Text.Split('|').Select(f => FrameworkIdentifier.TryParse(f)).Where(f => f != null);

                    yield return new LocalPackage(properties.Values, frameworks.ToList());
                }
            }
        }

        private static bool IsAnythingCompatible(IEnumerable<FrameworkIdentifier> versions, IEnumerable<FrameworkIdentifier> requestedVersions)
        {
            // A package that declares no frameworks passes every framework filter.
            if (!versions.Any())
                return true;

            // Compatible when at least one requested framework can reference one of the package's
            // frameworks, as decided by GetBestIdentifierWhichCanBeReferenced.
            if (requestedVersions.Any(r => r.GetBestIdentifierWhichCanBeReferenced(versions) != null))
                return true;

            return false;
        }

        /// <summary>
        /// Adds the parsed target frameworks to the nuspec-derived properties. Search uses them to
        /// filter packages by framework.
        /// </summary>
        private sealed class LocalPackage : ProGetFeedPackage
        {
            public LocalPackage(IEnumerable<NuGetPackagePropertyInfo> properties, List<FrameworkIdentifier> targetFrameworks)
                : base(properties)
            {
                this.TargetFrameworks = targetFrameworks;
            }

            public List<FrameworkIdentifier> TargetFrameworks { get; private set; }
        }
    }
}
