/*
 * Represents a universal package feed whose cache clearing lists every package by group and name,
 * then each cached version of it. It removes the file from the package store before deleting its
 * database row. Versions not marked cached are kept, and vulnerability checks and connectors go to
 * the shared check and the universal connector.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility.PackageStores;

namespace Privobex.ProGet.Feeds.Universal
{
    /// <summary>
    /// A universal package (upack) feed.
    /// </summary>
    public sealed class UniversalFeed : Feed
    {
        public UniversalFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public override async Task ClearCacheAsync()
        {
            foreach (var package in DB.ProGetPackages_GetPackages(this.FeedId))
            {
                foreach (var version in DB.ProGetPackages_GetPackageVersions(this.FeedId, package.Group_Name, package.Package_Name).Where(v => v.Cached_Indicator))
                {
                    // Store first, then row: if the store deletion throws, the row stays and the
                    // remaining versions are not visited.
                    await this.PackageStore.DeletePackageAsync(new PackageStorePackageId(version.Group_Name, version.Package_Name, version.Version_Text)).ConfigureAwait(false);
                    DB.ProGetPackages_DeletePackage(this.FeedId, version.Group_Name, version.Package_Name, version.Version_Text, null);
                }
            }
        }
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => new UniversalConnector(c);
    }
}
