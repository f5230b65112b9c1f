using System;
using System.IO;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.NuGet.Packages;
using NuGetPackage = Privobex.ProGet.Feeds.NuGet.NuGetPackage;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Contains extensions methods for package store operations on NuGet feeds.
    /// </summary>
    public static class FeedExtensions
    {
        /// <summary>
        /// Creates a package store object for the specified feed.
        /// </summary>
        /// <param name="feed">Feed to create package store for.</param>
        /// <returns>Package store for the feed.</returns>
        /// <remarks>
        /// The caller is responsible for disposing the result of this method.
        /// </remarks>
        public static PackageStoreBase CreatePackageStore(this NuGetFeeds_Extended feed)
        {
            return CreatePackageStore(feed, null);
        }

        /// <summary>
        /// Creates a package store object for the specified feed.
        /// </summary>
        /// <param name="feed">Feed to create package store for.</param>
        /// <param name="pollFrequency">If specified, the frequency that the store will be polled.</param>
        /// <returns>Package store for the feed.</returns>
        /// <remarks>
        /// The caller is responsible for disposing the result of this method.
        /// </remarks>
        public static PackageStoreBase CreatePackageStore(this NuGetFeeds_Extended feed, int? pollFrequency)
        {
            if (feed == null)
                throw new ArgumentNullException("feed");
            if ((bool)!(YNIndicator)feed.Legacy_Indicator)
                throw new ArgumentException("Can only create legacy package store for legacy feeds.");

            if (string.IsNullOrWhiteSpace(feed.PackageStoreConfiguration_Xml))
            {
                return new DirectoryPackageStore(pollFrequency)
                {
                    FeedId = feed.Feed_Id,
                    PackagesPath = GetFeedPath(feed)
                };
            }
            else
            {
                var store = (PackageStoreBase)Persistence.DeserializeFromPersistedObjectXml(feed.PackageStoreConfiguration_Xml);
                store.FeedId = feed.Feed_Id;
                return store;
            }
        }

        /// <summary>
        /// Installs a package into the feed's package store.
        /// </summary>
        /// <param name="feed">Feed to install package into.</param>
        /// <param name="packageStream">Package stream.</param>
        /// <param name="allowOverwrite">If true, a package and/or version with the same name can be overwritten; otherwise, an exception is thrown.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="feed"/> or <paramref name="packageStream"/> is null.</exception>
        /// <exception cref="NuGetPackageException">If <paramref name="packageStream"/> is not a valid Zip-based NuGet package.</exception>
        /// <exception cref="InvalidOperationException">If the <paramref name="allowOverwrite"/> is false and the package already exists.</exception>
        public static void InstallPackage(this NuGetFeeds_Extended feed, Stream packageStream, bool allowOverwrite)
        {
            if (feed == null)
                throw new ArgumentNullException("feed");
            if (packageStream == null)
                throw new ArgumentNullException("packageStream");

            Stream sourceStream = packageStream;
            if (!packageStream.CanSeek)
            {
                // copy so that we can seek
                sourceStream = new MemoryStream();
                packageStream.CopyTo(sourceStream);
                sourceStream.Position = 0;
            }

            var package = NuGetPackage.ReadFromNupkgFile(sourceStream);
            sourceStream.Position = 0;

            using (var store = feed.CreatePackageStore())
            using (var storeStream = store.Create(package.Id, package.Version, allowOverwrite))
            {
                sourceStream.CopyTo(storeStream);
            }
        }

        /// <summary>
        /// Installs a package into the feed's package store.
        /// </summary>
        /// <param name="feed">Feed to install package into.</param>
        /// <param name="packageBytes">Package bytes.</param>
        /// <param name="allowOverwrite">If true, a package and/or version with the same name can be overwritten; otherwise, an exception is thrown.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="feed"/> or <paramref name="packageBytes"/> is null.</exception>
        /// <exception cref="NuGetPackageException">If <paramref name="packageBytes"/> is not a valid Zip-based NuGet package.</exception>
        /// <exception cref="InvalidOperationException">If the <paramref name="allowOverwrite"/> is false and the package already exists.</exception>
        public static void InstallPackage(this NuGetFeeds_Extended feed, byte[] packageBytes, bool allowOverwrite)
        {
            if (feed == null)
                throw new ArgumentNullException("feed");
            if (packageBytes == null)
                throw new ArgumentNullException("packageStream");

            using (var buffer = new MemoryStream(packageBytes, false))
            {
                InstallPackage(feed, buffer, allowOverwrite);
            }
        }

        /// <summary>
        /// Installs a package into the feed's package store.
        /// </summary>
        /// <param name="feed">Feed to install package into.</param>
        /// <param name="packageFileName">Package path.</param>
        /// <param name="allowOverwrite">If true, a package and/or version with the same name can be overwritten; otherwise, an exception is thrown.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="feed"/> or <paramref name="packageFileName"/> is null or empty.</exception>
        /// <exception cref="NuGetPackageException">If <paramref name="packageFileName"/> is not a valid Zip-based NuGet package.</exception>
        /// <exception cref="InvalidOperationException">If the <paramref name="allowOverwrite"/> is false and the package already exists.</exception>
        public static void InstallPackage(this NuGetFeeds_Extended feed, string packageFileName, bool allowOverwrite)
        {
            if (feed == null)
                throw new ArgumentNullException("feed");
            if (string.IsNullOrEmpty(packageFileName))
                throw new ArgumentNullException("packageFileName");

            using (var file = File.OpenRead(packageFileName))
            {
                InstallPackage(feed, file, allowOverwrite);
            }
        }

        /// <summary>
        /// Gets the path of a given feed.
        /// </summary>
        /// <param name="feed">Feed to determine path of.</param>
        /// <returns>Computed path of feed.</returns>
        public static string GetFeedPath(this NuGetFeeds_Extended feed)
        {
            if (feed == null)
                throw new ArgumentNullException("feed");

            if (string.IsNullOrEmpty(feed.FeedPathOverride_Text))
                return Path.Combine(ProGetConfig.Storage.PackagesRootPath, feed.Feed_Name);
            else
                return feed.FeedPathOverride_Text;
        }
    }
}
