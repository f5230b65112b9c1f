/*
 * Base for stores that keep NuGet package files, addressed by package id and semantic version.
 * Subclasses open, create and delete package streams, and clean storage against a package index.
 * Log turns each message into a MessageLogged event through the overridable OnMessageLogged, so a
 * host subscribes to see store failures. Dispose follows the standard pattern: it calls the
 * virtual Dispose(true) and suppresses finalization, so subclasses release resources by overriding
 * Dispose(bool).
 */
using System;
using System.IO;
using Privobex.Diagnostics;
using Privobex.NuGet;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Base class to use when creating a package store for storing NuGet packages.
    /// </summary>
    public abstract class NuGetPackageStoreBase : IExtensible, IDisposable, ILogger
    {
        /// <summary>
        /// Invoked when a PackageStore notes a message that may be logged out (eg: a failure).
        /// </summary>
        public event EventHandler<LogMessageEventArgs> MessageLogged;

        /// <summary>
        /// ProGet internal Id of the Feed who is consuming the package store
        /// </summary>
        public int FeedId { get; set; }

        /// <summary>
        /// Returns the Stream from which bytes for a nupkg file can be read.
        /// </summary>
        /// <param name="packageId">The Id property of the package.</param>
        /// <param name="packageVersion">The Version property of the package.</param>
        public abstract Stream OpenPackage(string packageId, SemanticVersion packageVersion);
        /// <summary>
        /// Creates the package with the proper Id and Version in its internal storage.
        /// </summary>
        /// <param name="packageId">The Id property of the package.</param>
        /// <param name="packageVersion">The Version property of the package.</param>
        public abstract Stream CreatePackage(string packageId, SemanticVersion packageVersion);
        /// <summary>
        /// Deletes the package with the proper Id and Version from its internal storage.
        /// </summary>
        /// <param name="packageId">The Id property of the package.</param>
        /// <param name="packageVersion">The Version property of the package.</param>
        public abstract void DeletePackage(string packageId, SemanticVersion packageVersion);
        public abstract void Clean(IPackageIndex packageIndex);

        /// <summary>
        /// The event is raised synchronously on the caller's thread. With no subscribers, the
        /// message is simply dropped.
        /// </summary>
        public void Log(MessageLevel logLevel, string message)
        {
            this.OnMessageLogged(new LogMessageEventArgs(logLevel, message));
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The base holds nothing to release, so overrides need not call it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        protected virtual void OnMessageLogged(LogMessageEventArgs e)
        {
            // A null argument is rejected even when nobody is subscribed.
            if (e == null)
                throw new ArgumentNullException("e");

            if (this.MessageLogged != null)
                this.MessageLogged(this, e);
        }

    }
}
