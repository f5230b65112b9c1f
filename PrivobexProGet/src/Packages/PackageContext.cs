/*
 * Keeps one package context per feed name in a static concurrent dictionary, built the first time
 * the name is requested by reading the feed and its connectors from the database. Each context
 * holds one local source followed by one remote source per connector. Query and Search pass the
 * same options to every source and hand the per-source results, together with Top, Filter and
 * OrderBy, to CombinedQueryResults to merge. The two counts add up per-source counts, and a source
 * that throws adds zero. Invalidate drops one cached context or all of them, so the next request
 * rebuilds from the database, while contexts already handed out keep their old source list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Web.Caching;
using System.IO;
using Privobex.Data;
using Privobex.Diagnostics;
using Privobex.IO;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Packages
{
    /// <summary>
    /// Gets the collection of packages available to a feed.
    /// </summary>
    public sealed class PackageContext
    {
        private static readonly object contextLock = new object();
        /// <summary>
        /// Uses the default string comparer, so feed names are matched case-sensitively and "Main"
        /// and "main" get separate contexts.
        /// </summary>
        private static readonly ConcurrentDictionary<string, PackageContext> feeds = new ConcurrentDictionary<string, PackageContext>();
        /// <summary>
        /// Factory for GetOrAdd; when two threads ask for the same new feed at once it may run
        /// twice, but only one of the results is stored and returned to both.
        /// </summary>
        private static readonly Func<string, PackageContext> FeedFactory = InitializeFromDatabase;
            
        /// <summary>
        /// Index 0 is always the LocalPackageSource, followed by one RemotePackageSource per
        /// connector in the order the database returned them.
        /// </summary>
        private List<IPackageSource<ProGetFeedPackage>> galleries;
        /// <summary>
        /// The current schema holds licence rules (LicenseRules_*), not a feed's license URL list, so no URL limits the sources.
        /// </summary>
        private static readonly FeedLicenseUrls[] NoLicenseUrls = new FeedLicenseUrls[0];
        private PackageContext() 
        { 
        }

        /// <summary>
        /// Returns a PackageContext instance that contains packages for the specified feed.
        /// </summary>
        /// <param name="feedName">The feed name</param>
        /// <returns>Package context</returns>
        /// <exception cref="ArgumentNullException"><paramref name="feedName"/> is a null reference.</exception>
        public static PackageContext GetFeedPackageContext(string feedName)
        {
            // An empty name is rejected with the same exception as null.
            if (string.IsNullOrEmpty(feedName)) throw new ArgumentNullException("feedName");

            // If the factory throws, for example for an unknown feed, nothing is cached and the
            // exception reaches the caller, so a later call queries the database again.
            return feeds.GetOrAdd(feedName, FeedFactory);
        }

        /// <summary>
        /// Gets the feed if packages in this context are associated with a feed.
        /// </summary>
        public int FeedId
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets packages available in local (ProGet) galleries.
        /// </summary>
        public IEnumerable<ProGetFeedPackage> LocalPackages
        {
            get 
            {
                // Only local sources contribute here; Distinct merges packages that compare equal
                // under ProGetFeedPackage's equality.
                return this.galleries
                    .OfType<LocalPackageSource>()
                    .SelectMany(s => s.AllPackages)
                    .Distinct();
            }
        }

        /// <summary>
        /// Gets the galleries comprising this context.
        /// </summary>
        public IEnumerable<IPackageSource<ProGetFeedPackage>> Galleries
        {
            // Wraps the same list, so callers see the sources but cannot add or remove any.
            get { return this.galleries.AsReadOnly(); }
        }

        /// <summary>
        /// Queries all of the galleries in the context.
        /// </summary>
        /// <param name="options">Query options.</param>
        /// <returns>Results of the query.</returns>
        public ICombinedQueryResults<ProGetFeedPackage> Query(PackageQueryOptions options)
        {
            // Select is deferred, so each source is queried only when CombinedQueryResults
            // enumerates this sequence; the unchanged options go to every source.
            return new CombinedQueryResults(
                this.galleries.Select(g => g.Query(options)), 
                options.Top, 
                options.Filter, 
                options.OrderBy
            );
        }
        /// <summary>
        /// Searches all of the galleries in the context.
        /// </summary>
        /// <param name="options">Query options.</param>
        /// <param name="searchTerm">Term used to search galleries.</param>
        /// <param name="targetFramework">Target framework of the packages to search.</param>
        /// <param name="includePrerelease">True to include prerelease packages in the results.</param>
        /// <returns>Results of the query.</returns>
        public ICombinedQueryResults<ProGetFeedPackage> Search(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease)
        {
            return new CombinedQueryResults(
                this.galleries.Select(g => g.Search(options, searchTerm, targetFramework, includePrerelease)), 
                options.Top, 
                options.Filter, 
                options.OrderBy
            );
        }

        /// <summary>
        /// Returns a count of packages that match the query.
        /// </summary>
        /// <param name="options">Query options.</param>
        /// <returns>Number of packages.</returns>
        public int QueryCount(PackageQueryOptions options)
        {
            // Counts are added with no de-duplication, so a package present in two sources counts
            // twice, and a failing source counts as zero instead of failing the total.
            return this.galleries.Sum(g => SafeCount(() => g.QueryCount(options)));
        }
        /// <summary>
        /// Returns a count of packages that match the search query.
        /// </summary>
        /// <param name="options">Query options.</param>
        /// <param name="searchTerm">Term used to search galleries.</param>
        /// <param name="targetFramework">Target framework of the packages to search.</param>
        /// <param name="includePrerelease">True to include prerelease packages in the results.</param>
        /// <returns>Number of packages.</returns>
        public int SearchCount(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease)
        {
            return this.galleries.Sum(g => SafeCount(() => g.SearchCount(options, searchTerm, targetFramework, includePrerelease)));
        }

        /// <summary>
        /// Invalidates a cached package context by its feed name.
        /// </summary>
        /// <param name="feedName">The feed name that identifies the context.</param>
        /// <exception cref="ArgumentNullException"><paramref name="feedName"/> is a null reference.</exception>
        public static void Invalidate(string feedName)
        {
            if (string.IsNullOrEmpty(feedName)) throw new ArgumentNullException("feedName");

            PackageContext context;
            // Removing a name that is not cached does nothing.
            feeds.TryRemove(feedName, out context);
        }

        /// <summary>
        /// Invalidates all cached package contexts.
        /// </summary>
        public static void Invalidate()
        {
            feeds.Clear();
        }
  
        private static PackageContext InitializeFromDatabase(string feedName)
        {
            var feedSet = DB.Feeds_GetNuGetFeed(Feed_Name: feedName);

            var feed = feedSet.NuGetFeeds_Extended.FirstOrDefault();
            // Thrown from inside the GetOrAdd factory, so an unknown name is never cached.
            if (feed == null)
                throw new ArgumentException("Invalid feed name.");

            var connectors = feedSet.FeedConnectors_Extended.ToList();

            // With no override, feed "Main" maps to the folder "Main" under the packages root.
            var feedPath = feed.FeedPathOverride_Text ?? Path.Combine(ProGetConfig.Storage.PackagesRootPath, feedName);

            // CreateDirectory does nothing if the folder exists, so this runs safely on every
            // rebuild and makes sure the _cache subfolder is present.
            Directory.CreateDirectory(feedPath)
                .CreateSubdirectory("_cache");

            var galleries = new List<IPackageSource<ProGetFeedPackage>>(connectors.Count + 1)
            {
                new LocalPackageSource(feed, NoLicenseUrls)
            };

            // Each RemotePackageSource loads its own connector row and filters in its constructor,
            // so building a context makes one more database call per connector; all of them share
            // the feed's license URLs.
            galleries.AddRange(connectors.Select(c => new RemotePackageSource(c.Connector_Id, NoLicenseUrls)));

            return new PackageContext
            {
                galleries = galleries,
                FeedId = feed.Feed_Id
            };
        }

        /// <summary>
        /// Catches every exception type, not only network failures.
        /// </summary>
        private static int SafeCount(Func<int> getCount)
        {
            try
            {
                return getCount();
            }
            catch
            {
                return 0;
            }
        }
    }
}
