/*
 * Represents an asset directory feed: clearing its cache finishes at once and removes nothing,
 * vulnerability blocking is decided by the shared per-feed check, and each connector row is
 * wrapped as an asset connector.
 */
using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Assets
{
    /// <summary>
    /// An asset directory feed; it keeps no cached packages.
    /// </summary>
    public sealed class AssetFeed : Feed
    {
        public AssetFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public override Task ClearCacheAsync() => PrivobexLib.NullTask;
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => new Asset.AssetConnector(c);
    }
}
