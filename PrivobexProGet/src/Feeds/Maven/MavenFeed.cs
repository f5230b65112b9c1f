/*
 * Represents a Maven feed whose cache clearing walks every artifact, then every version of that
 * artifact, then the cached files of that version. It deletes each file from the package store and
 * then deletes its database row. Files not marked cached are left untouched, and vulnerability
 * checks and connectors go to the shared check and the Maven connector.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility.PackageStores;

namespace Privobex.ProGet.Feeds.Maven
{
    /// <summary>
    /// A Maven feed.
    /// </summary>
    public sealed class MavenFeed : Feed
    {
        public MavenFeed(Data.Tables.Feeds feed) : base(feed)
        {
        }

        public override async Task ClearCacheAsync()
        {
            foreach (var artifact in DB.MavenArtifacts_GetArtifacts(this.FeedId))
            {
                foreach (var version in DB.MavenArtifacts_GetArtifactVersions(this.FeedId, artifact.GroupId_Text, artifact.ArtifactId_Text))
                {
                    foreach (var file in DB.MavenArtifacts_GetArtifactFiles(this.FeedId, artifact.GroupId_Text, artifact.ArtifactId_Text, version.Version_Text).Where(f => f.Cached_Indicator))
                    {
                        // The store copy is removed before the row, so if the store deletion
                        // throws, the row stays and the file is still recorded. The deletions are
                        // awaited one at a time.
                        await this.PackageStore.DeletePackageAsync(new PackageStorePackageId(file.GroupId_Text, file.ArtifactId_Text, file.Version_Text, file.File_Type)).ConfigureAwait(false);
                        DB.MavenArtifacts_DeleteArtifact(this.FeedId, file.GroupId_Text, file.ArtifactId_Text, file.Version_Text, file.File_Type);
                    }
                }
            }
        }
        public override Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion) => FeedVulnerabilities.IsBlockedAsync(this.FeedId, packageName, packageVersion);

        internal override Connector GetFeedConnector(Connectors c) => new MavenConnector(c);
    }
}
