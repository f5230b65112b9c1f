using System.IO;
using Privobex.ProGet.Feeds;

namespace Privobex.ProGet.Extensibility.Adapters
{
    /// <summary>
    /// Base class for adapters that change a package's stream in a feed.
    /// </summary>
    public abstract class PackageAdapterBase : IExtensible
    {
        internal PackageAdapterBase()
        {
        }

        /// <summary>
        /// Returns the adapted package stream (null keeps the current one); an adapter that keeps, returns or wraps
        /// the context's stream acquires it first.
        /// </summary>
        public abstract Stream Adapt(PackageAdapterContext context);
    }

    /// <summary>
    /// Adapter run on a package after it is pushed to a feed.
    /// </summary>
    public abstract class AfterPushPackageAdapter : PackageAdapterBase
    {
    }

    /// <summary>
    /// Adapter run on a package before it is downloaded from a feed.
    /// </summary>
    public abstract class BeforeDownloadPackageAdapter : PackageAdapterBase
    {
    }

    /// <summary>
    /// The package stream and feed given to a package adapter.
    /// </summary>
    public sealed class PackageAdapterContext
    {
        private readonly Stream stream;

        internal PackageAdapterContext(Stream stream, Feed feed)
        {
            this.stream = stream;
            this.Feed = feed;
        }

        public Feed Feed { get; }
        /// <summary>
        /// Gets the package stream to read; the feed disposes it after the adapter unless the adapter acquired it.
        /// </summary>
        public Stream Stream => this.stream;
        /// <summary>
        /// Gets a value indicating whether the adapter took over the package stream.
        /// </summary>
        public bool Acquired { get; private set; }

        /// <summary>
        /// Takes over the package stream (e.g. to wrap it in the returned stream), so the feed does not dispose it.
        /// </summary>
        public Stream AcquireStream()
        {
            this.Acquired = true;
            return this.stream;
        }
    }
}
