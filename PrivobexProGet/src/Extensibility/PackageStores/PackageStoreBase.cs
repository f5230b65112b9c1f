/*
 * Base for stores of arbitrary packages. Subclasses list packages, open one for reading, create
 * one with or without overwrite, and delete one, each keyed by id and semantic version. Optional
 * members default to doing nothing, so a store that ignores them still works: no polling interval,
 * no cache and no change notifications. Stores that watch their storage implement
 * EnableChangeNotifications and report through OnPackagesChanged, which raises PackagesChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Privobex.NuGet;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Base class to use when creating a package store for storing just about anything.
    /// </summary>
    public abstract class PackageStoreBase : IExtensible, IDisposable
    {
        /// <summary>
        /// Raised only through OnPackagesChanged, synchronously, on whatever thread the subclass
        /// reports from.
        /// </summary>
        public event EventHandler<PackagesChangedEventArgs> PackagesChanged;

        /// <summary>
        /// Returns all of the packages in the package store.
        /// </summary>
        public abstract IEnumerable<PackageStorePackage> EnumeratePackages();
        /// <summary>
        /// Returns the Stream from which bytes for a package's content can be read.
        /// </summary>
        /// <param name="packageId">Recommend you use non-case sensitive matching.</param>
        /// <param name="packageVersion">Should ordinal comparer.</param>
        public abstract Stream OpenRead(string packageId, SemanticVersion packageVersion);
        /// <summary>
        /// Creates the package with the proper Id and Version in its internal storage.
        /// </summary>
        /// <param name="packageId">Recommend you use non-case sensitive matching.</param>
        /// <param name="packageVersion">Should ordinal comparer.</param>
        public abstract Stream Create(string packageId, SemanticVersion packageVersion, bool allowOverwrite);
        /// <summary>
        /// Deletes the package with the properID and Version in its internal storage.
        /// </summary>
        /// <param name="packageId">Recommend you use non-case sensitive matching.</param>
        /// <param name="packageVersion">Should ordinal comparer.</param>
        public abstract void Delete(string packageId, SemanticVersion packageVersion);
        /// <summary>
        /// ProGet internal Id of the Feed who is consuming the package store
        /// </summary>
        public int FeedId { get; set; }
        /// <summary>
        /// Null means the store gives no polling interval. The directory store returns 60 unless it
        /// is constructed with another value.
        /// </summary>
        public virtual int? PollFrequency
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the Stream from which bytes for a cached file can be read.
        /// </summary>
        /// <param name="packageFileName">Name of the cached file.</param>
        public virtual Stream OpenReadFromCache(string packageFileName)
        {
            // The name is checked before returning null, so a null or empty name still throws even
            // though the base has no cache. A null stream means there is no cached file.
            if (string.IsNullOrEmpty(packageFileName)) throw new ArgumentNullException("packageFileName");
            return null;
        }
        /// <summary>
        /// Creates a file with the given name in the cache.
        /// </summary>
        /// <param name="packageFileName">Name of the cached file.</param>
        public virtual Stream CreateInCache(string packageFileName)
        {
            if (string.IsNullOrEmpty(packageFileName)) throw new ArgumentNullException("packageFileName");
            // The base returns null, so nothing can be written to the cache, and callers have to
            // handle a null stream.
            return null;
        }
        public virtual void ClearCache()
        {
            //Base implementation does nothing to ensure backwards compatibility.
            // Legacy implementations can be composed of FS, SQL, etc. and internally handle their cache however they like.
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A no-op by default, so a store without its own watching never raises PackagesChanged
        /// unless it calls OnPackagesChanged itself.
        /// </summary>
        public virtual void EnableChangeNotifications()
        {
        }

        protected virtual void OnPackagesChanged(PackagesChangedEventArgs e)
        {
            // A null argument throws even with no subscribers; with no subscribers, a valid call
            // does nothing.
            if (e == null) throw new ArgumentNullException("e");
            if (PackagesChanged != null)
                PackagesChanged(this, e);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
