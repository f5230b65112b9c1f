using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Privobex.Diagnostics;
using Privobex.Documentation;
using Privobex.ProGet.Feeds;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Abstract class for a component that stores packages (such as in a database or in secondary storage) for a <see cref="Feed"/>.
    /// </summary>
    public abstract class PackageStore : ILogger
    {
        /// <summary>
        /// Event that is raised when a message is logged.
        /// </summary>
        public event EventHandler<LogMessageEventArgs> MessageLogged;

        /// <summary>
        /// Gets the <see cref="Feed"/> that this instance of the <see cref="PackageStore"/> manages storage for.
        /// </summary>
        public Feed Feed { get; internal set; }

        /// <summary>
        /// When overridden, opens a <see cref="Stream"/> to the package in storage.
        /// </summary>
        /// <param name="packageId">The identifier of the package.</param>
        /// <returns>A task that returns a readable <see cref="Stream"/> when complete.</returns>
        public abstract Task<Stream> OpenPackageAsync(PackageStorePackageId packageId);
        /// <summary>
        /// When overridden, opens a writable <see cref="Stream"/> that can be used to store a package in storage.
        /// </summary>
        /// <param name="packageId">The identifier of the package.</param>
        /// <returns>A task that returns a writable <see cref="Stream"/> when complete.</returns>
        public abstract Task<Stream> CreatePackageAsync(PackageStorePackageId packageId);
        /// <summary>
        /// When overridden, deletes the specifed package from storage.
        /// </summary>
        /// <param name="packageId">The identifier of the package.</param>
        /// <returns>A task that completes when the package is deleted.</returns>
        public abstract Task DeletePackageAsync(PackageStorePackageId packageId);
        /// <summary>
        /// When overridden, shrinks the database size (commits deleted space, rebuild indexes, etc).
        /// </summary>
        /// <param name="packageIndex">Index of packages for the feed.</param>
        /// <returns>A task that completes when the package store is cleaned.</returns>
        [Obsolete("This is no longer used.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Task CleanAsync(IPackageIndex packageIndex) => PrivobexLib.NullTask;

        /// <summary>
        /// Gets a description of the package store in relation to its configured state.
        /// </summary>
        /// <returns>Rich description.</returns>
        public virtual RichDescription GetDescription()
        {
            var type = this.GetType();
            var displayName = type.GetCustomAttribute<System.ComponentModel.DisplayNameAttribute>()?.DisplayName;
            return new RichDescription(AH.CoalesceString(displayName, type.Name));
        }

        /// <summary>
        /// Logs a message by raising the <see cref="MessageLogged"/> event.
        /// </summary>
        /// <param name="logLevel">Level of the message.</param>
        /// <param name="message">Text of the message.</param>
        public void Log(MessageLevel logLevel, string message) => this.OnMessageLogged(new LogMessageEventArgs(logLevel, message));

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by the <see cref="PackageStore"/> and
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        ///   <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// Raises the <see cref="MessageLogged"/> event.
        /// </summary>
        /// <param name="e"><see cref="LogMessageEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMessageLogged(LogMessageEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e));

            this.MessageLogged?.Invoke(this, e);
        }

        /// <summary>
        /// Gets the relative package path using the default directory separator character.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Relative package path.</returns>
        protected string GetRelativePackagePath(PackageStorePackageId id) => this.GetRelativePackagePath(id, Path.DirectorySeparatorChar);
        /// <summary>
        /// Gets the relative package path using the specified directory separator character.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="directorySeparator">The directory separator.</param>
        /// <returns>Relative package path.</returns>
        /// <exception cref="NotSupportedException">The feed type has not been registered in this method.</exception>
        protected string GetRelativePackagePath(PackageStorePackageId id, char directorySeparator)
        {
            var separator = directorySeparator.ToString();
            switch (this.Feed.FeedType)
            {
                case FeedType.NuGet:
                case FeedType.Chocolatey:
                case FeedType.Deployment:
                case FeedType.PowerShell:
                    return id.Name + separator + $"{id.Name}.{id.Version}.nupkg";
                case FeedType.Npm:
                    if (string.IsNullOrWhiteSpace(id.Group))
                        return string.Join(separator, id.Name, id.Version, "package.tgz");
                    else
                        return string.Join(separator, "@" + id.Group, id.Name, id.Version, "package.tgz");
                case FeedType.Maven:
                    return string.Join(separator, id.Group, id.Name, id.Version, $"{id.Name}-{id.Version}");
                case FeedType.ProGet:
                    if (string.IsNullOrWhiteSpace(id.Group))
                        return string.Join(separator, id.Name, $"{id.Name}-{id.Version}.upack");
                    else
                        return string.Join(separator, id.Group.Replace('/', directorySeparator), id.Name, $"{id.Name}-{id.Version}.upack");
                case FeedType.RubyGems:
                    if (string.IsNullOrEmpty(id.FileType) || string.Equals(id.FileType, "ruby", StringComparison.OrdinalIgnoreCase))
                        return string.Join(separator, id.Name, $"{id.Name}-{id.Version}.gem");
                    else
                        return string.Join(separator, id.Name, $"{id.Name}-{id.Version}-{id.FileType}.gem");
                case FeedType.Vsix:
                    return id.Name + separator + $"{id.Name}-{id.Version}.vsix";
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
