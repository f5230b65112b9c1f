/*
 * Represents a RubyGems feed whose cache clearing takes each gem from the latest-versions list,
 * then every cached version of that gem. Each one is deleted from the package store and then from
 * the database. Vulnerability checks and connectors go to the shared check and the RubyGems
 * connector.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility.PackageStores;

namespace Privobex.ProGet.Feeds.RubyGems
{
    /// <summary>
    /// A RubyGems feed.
    /// </summary>
    public sealed class RubyGemsFeed : Feed
    {
        public RubyGemsFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public override async Task ClearCacheAsync()
        {
            foreach (var gem in DB.RubyGems_GetLatestGemVersions(this.FeedId))
            {
                foreach (var version in DB.RubyGems_GetGemVersions(this.FeedId, gem.Gem_Name).Where(v => v.Cached_Indicator))
                {
                    // The platform is part of the identity, so the same gem version built for two
                    // platforms is two store entries and two rows.
                    await this.PackageStore.DeletePackageAsync(new PackageStorePackageId(null, version.Gem_Name, version.Version_Text, version.Platform_Text)).ConfigureAwait(false);
                    DB.RubyGems_DeleteGem(this.FeedId, version.Gem_Name, version.Version_Text, version.Platform_Text, null);
                }
            }
        }
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => new RubyGemsConnector(c);
    }
}
