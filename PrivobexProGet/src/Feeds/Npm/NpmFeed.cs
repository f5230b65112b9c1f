/*
 * Represents an npm feed whose cache clearing removes every cached package version, first from the
 * package store under its scope, name and version, then from the database. Versions not marked
 * cached stay, and vulnerability checks and connectors go to the shared check and the npm
 * connector.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility.PackageStores;

namespace Privobex.ProGet.Feeds.Npm
{
    /// <summary>
    /// An npm feed.
    /// </summary>
    public sealed class NpmFeed : Feed
    {
        public NpmFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public override async Task ClearCacheAsync()
        {
            foreach (var package in DB.NpmFeeds_GetAllPackageVersions(this.FeedId).Where(p => p.Cached_Indicator))
            {
                // The store copy goes first, so a failed store deletion leaves the database row in
                // place and stops the loop.
                await this.PackageStore.DeletePackageAsync(new PackageStorePackageId(package.Scope_Name, package.Package_Name, package.Version_Text)).ConfigureAwait(false);
                DB.NpmPackages_DeletePackage(this.FeedId, package.Package_Name, package.Scope_Name, package.Version_Text);
            }
        }
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => new NpmConnector(c);
    }
}
