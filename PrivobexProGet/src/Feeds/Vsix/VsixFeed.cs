/*
 * Represents a VSIX feed whose cache clearing removes every cached package from the package store,
 * under a version string built from its four number columns. It then deletes the database row by
 * package id and those numbers. Vulnerability checks and connectors go to the shared check and the
 * VSIX connector.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility.PackageStores;

namespace Privobex.ProGet.Feeds.Vsix
{
    /// <summary>
    /// A Visual Studio extension (VSIX) feed.
    /// </summary>
    public sealed class VsixFeed : Feed
    {
        public VsixFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public override async Task ClearCacheAsync()
        {
            foreach (var p in DB.VsixPackages_GetPackages(this.FeedId).Where(p => p.Cached_Indicator))
            {
                // For example, major 1, minor 2, build 0 and revision 5 give the version 1.2.0.5.
                var version = $"{p.Major_Number}.{p.Minor_Number}.{p.Build_Number}.{p.Revision_Number}";
                await this.PackageStore.DeletePackageAsync(new PackageStorePackageId(null, p.Package_Id, version)).ConfigureAwait(false);
                DB.VsixPackages_DeletePackage(this.FeedId, p.Package_Id, p.Major_Number, p.Minor_Number, p.Build_Number, p.Revision_Number);
            }
        }
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => new VsixConnector(c);
    }
}
