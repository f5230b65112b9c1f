/*
 * Base for package stores that reduce opening, creating and deleting a package to three path-based
 * hooks, with the package's path chosen by GetFullPackagePath. The Obsolete attribute is marked as
 * an error, so code that names this type fails to compile, and EditorBrowsable hides it from
 * completion lists. Each sealed override checks the id for null and then passes the computed path
 * to its hook, so a derived class can change only the hooks and the path, not this flow.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Privobex.ProGet.Feeds;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Defines an alternate package store for the ProGet feeds that work with packages.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This class will be removed in a future version.", true)]
    public abstract class CommonIndexedPackageStore : PackageStore
    {
        /// <summary>
        /// When overriden in a derived class, reads the specified file and returns a readable stream.
        /// </summary>
        /// <param name="path">Path of the file to read.</param>
        /// <returns>Readable stream.</returns>
        protected abstract Task<Stream> OpenReadAsync(string path);
        /// <summary>
        /// When overridden in a derived class, creates a new file at the specified path and returns a writeable stream.
        /// </summary>
        /// <param name="path">Path of the file to create.</param>
        /// <returns>Writeable stream.</returns>
        protected abstract Task<Stream> CreateAsync(string path);
        /// <summary>
        /// When overriden in dervied class, deletes a file.
        /// </summary>
        /// <param name="path">Path of the file to delete.</param>
        protected abstract Task DeleteAsync(string path);

        /// <summary>
        /// Returns the full package path relative to the root of the package store.
        /// </summary>
        /// <param name="packageId">Package ID to return the full path for.</param>
        /// <returns>Full package path.</returns>
        protected abstract string GetFullPackagePath(PackageStorePackageId packageId);

        /// <summary>
        /// Sealed so that every package read goes through GetFullPackagePath. The task comes
        /// straight from OpenReadAsync, so a null stream or exception from the hook reaches the
        /// caller unchanged.
        /// </summary>
        public sealed override Task<Stream> OpenPackageAsync(PackageStorePackageId packageId)
        {
            if (packageId == null)
                throw new ArgumentNullException(nameof(packageId));
            return this.OpenReadAsync(this.GetFullPackagePath(packageId));
        }

        public sealed override Task<Stream> CreatePackageAsync(PackageStorePackageId packageId)
        {
            if (packageId == null)
                throw new ArgumentNullException(nameof(packageId));

            return this.CreateAsync(this.GetFullPackagePath(packageId));
        }

        public sealed override Task DeletePackageAsync(PackageStorePackageId packageId)
        {
            if (packageId == null)
                throw new ArgumentNullException(nameof(packageId));

            // Deletion follows the same pattern, with no catch, so a hook failure reaches the
            // caller.
            return this.DeleteAsync(this.GetFullPackagePath(packageId));
        }

        private string GetFileExtension()
        {
            // Maps the feed type to a package file extension. NuGet, Chocolatey, Deployment and
            // PowerShell feeds all use ".nupkg", and any feed type not listed yields null.
            switch (this.Feed.FeedType)
            {
                case FeedType.NuGet:
                case FeedType.Chocolatey:
                case FeedType.Deployment:
                case FeedType.PowerShell:
                    return ".nupkg";
                case FeedType.Npm:
                    return ".tgz";
                case FeedType.ProGet:
                    return ".upack";
                case FeedType.RubyGems:
                    return ".gem";
                case FeedType.Vsix:
                    return ".vsix";
                default:
                    return null;
            }
        }
    }
}
