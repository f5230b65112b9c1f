/*
 * Works out the folder on disk where a feed's packages live. A non-empty path override on the feed
 * row always wins. Otherwise the folder is "F" plus the feed id, placed under a storage root from
 * ProGetConfig that is chosen by feed type. The NuGet-extended row skips the type check and always
 * uses the NuGet layout.
 */
using System;
using System.IO;
using Domains = Privobex.ProGet.Data.Domains;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data
{
    public static class FeedExtensions
    {
        /// <summary>
        /// Gets the root path where packages for a given feed are stored.
        /// </summary>
        /// <param name="feed">Feed.</param>
        /// <returns>String containing the root path on disk.</returns>
        public static string GetDiskPath(this Tables.Feeds feed)
        {
            if (feed == null)
                throw new ArgumentNullException("feed");

            if (!string.IsNullOrEmpty(feed.FeedPathOverride_Text))
                return feed.FeedPathOverride_Text;

            // For example, an npm feed with id 7 maps to folder F7 under NpmPackagesLibrary.
            if (feed.FeedType_Name == Domains.FeedTypes.Npm)
                return Path.Combine(ProGetConfig.Storage.NpmPackagesLibrary, @"F" + feed.Feed_Id);
            if (feed.FeedType_Name == Domains.FeedTypes.Maven)
                return Path.Combine(ProGetConfig.Storage.MavenArtifactLibrary, @"F" + feed.Feed_Id);
            if (feed.FeedType_Name == Domains.FeedTypes.ProGet)
                return Path.Combine(ProGetConfig.Storage.ProGetPackagesLibrary, @"F" + feed.Feed_Id);

            // NuGet, Chocolatey and Deployment feeds share the .nugetv2 folder under
            // PackagesRootPath and are kept apart only by their F-id subfolder.
            if (feed.FeedType_Name == Domains.FeedTypes.NuGet || feed.FeedType_Name == Domains.FeedTypes.Chocolatey || feed.FeedType_Name == Domains.FeedTypes.Deployment)
                return Path.Combine(ProGetConfig.Storage.PackagesRootPath, ".nugetv2", "F" + feed.Feed_Id);

            // Any other feed type yields null, so callers must handle a missing path.
            return null;
        }
        public static string GetDiskPath(this Tables.NuGetFeeds_Extended nugetFeed)
        {
            if (nugetFeed == null)
                throw new ArgumentNullException("nugetFeed");

            if (!string.IsNullOrEmpty(nugetFeed.FeedPathOverride_Text))
                return nugetFeed.FeedPathOverride_Text;

            return Path.Combine(ProGetConfig.Storage.PackagesRootPath, ".nugetv2", "F" + nugetFeed.Feed_Id);
        }
    }
}
