/*
 * Represents a NuGet feed whose cache clearing removes each cached package version from the
 * package store, with no group, and then deletes its database row. GetNuGetFeed loads a feed row
 * by id and wraps it. Vulnerability checks and connectors go to the shared check and the NuGet
 * connector.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility.PackageStores;

namespace Privobex.ProGet.Feeds.NuGet
{
    /// <summary>
    /// A NuGet feed (also Chocolatey, PowerShell and deployment feeds).
    /// </summary>
    public sealed class NuGetFeed : Feed
    {
        public NuGetFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public static NuGetFeed GetNuGetFeed(int feedId)
        {
            // Returns null rather than throwing when no feed row has this id, and the row's feed
            // type is not checked here.
            var feed = DB.Feeds_GetFeed(Feed_Id: feedId);
            return feed != null ? new NuGetFeed(feed) : null;
        }

        public override async Task ClearCacheAsync()
        {
            foreach (var package in DB.NuGetPackages_GetPackages(this.FeedId).Where(p => p.Cached_Indicator))
            {
                await this.PackageStore.DeletePackageAsync(new PackageStorePackageId(null, package.Package_Id, package.Version_Text)).ConfigureAwait(false);
                DB.NuGetPackages_DeletePackage(this.FeedId, package.Package_Id, package.Version_Text);
            }
        }
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => new NuGetConnector(c);
    }
}
