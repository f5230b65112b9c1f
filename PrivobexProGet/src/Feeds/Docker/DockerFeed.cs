/*
 * Represents a Docker registry feed: its cache clearing completes without removing anything, its
 * vulnerability check uses the shared per-feed rule, and its connector is whatever
 * Connector.GetConnector builds from the row.
 */
using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Docker
{
    /// <summary>
    /// A Docker registry feed; it keeps no cached packages.
    /// </summary>
    public sealed class DockerFeed : Feed
    {
        public DockerFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public override Task ClearCacheAsync() => PrivobexLib.NullTask;
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => Connector.GetConnector(c);
    }
}
