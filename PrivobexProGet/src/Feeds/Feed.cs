using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.Diagnostics;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Domains;
using Privobex.ProGet.Data.Tables;
using Privobex.ProGet.Extensibility;
using Privobex.ProGet.Extensibility.Adapters;
using Privobex.ProGet.Extensibility.PackageAccessRules;
using Privobex.ProGet.Extensibility.PackageFilters;
using Privobex.ProGet.Extensibility.PackageStores;
using Privobex.Serialization;
using Privobex.Web;

namespace Privobex.ProGet.Feeds
{
    /// <summary>
    /// Represents a package feed.
    /// </summary>
    public abstract class Feed : ILogger, ILogSink, IDisposable, IFeed
    {
        private Lazy<string> getBaseUrl;
        private Lazy<ReadOnlyCollection<object>> getAdapters;
        private Lazy<PackageStore> getPackageStore;
        private Lazy<ReadOnlyCollection<Connector>> getConnectors;
        private Lazy<PackageFilter[]> getPackageFilters;
        private Lazy<PackageAccessRule[]> getPackageAccessRules;
        private readonly IMessage logTemplate;

        /// <summary>
        /// Occurs when the component logs a message.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This event will be removed in a future version.", true)]
        public event EventHandler<LogMessageEventArgs> MessageLogged;
        /// <summary>
        /// Gets the ID of the feed.
        /// </summary>
        public int FeedId { get; }
        /// <summary>
        /// Gets the name of the feed.
        /// </summary>
        public string FeedName { get; }
        /// <summary>
        /// Gets the description of the feed.
        /// </summary>
        public string FeedDescription { get; }
        /// <summary>
        /// Gets the type of feed.
        /// </summary>
        public FeedType FeedType { get; }
        /// <summary>
        /// Gets a value indicating whether connector packages should be cached.
        /// </summary>
        public bool CacheConnectors { get; }
        /// <summary>
        /// Gets a value indicating whether the feed is active.
        /// </summary>
        public bool IsActive { get;  }
        /// <summary>
        /// Gets the drop path of the feed.
        /// </summary>
        public string DropPath { get; }
        /// <summary>
        /// Gets the base path on disk where files are stored. This should only be used for advanced cases
        /// when the feed data must be manipulated directly.
        /// </summary>
        public string StoragePath { get; }
        /// <summary>
        /// Gets the URL of the remote sync feed.
        /// </summary>
        public string SyncTargetUrl { get; }
        /// <summary>
        /// Gets the sync token.
        /// </summary>
        public string SyncToken { get; }
        /// <summary>
        /// Gets the last time the feed was synchronized from.
        /// </summary>
        public DateTime? LastSyncDate { get; }
        /// <summary>
        /// Returns the absolute URL of the feed's API endpoint.
        /// </summary>
        public string ProGetBaseUrl => getBaseUrl.Value;
        /// <summary>
        /// Returns the relative URL of the feed's API endpoint.
        /// </summary>
        public string RelativeFeedApiUrl => this.GetRelativeFeedUrl();
        /// <summary>
        /// Gets the package adapters.
        /// </summary>
        public ReadOnlyCollection<object> Adapters => this.getAdapters.Value;
        /// <summary>
        /// Returns only those package adapters which are of the AfterPushAdapter type.
        /// </summary>
        public IEnumerable<AfterPushPackageAdapter> AfterPushAdapters => this.Adapters.OfType<AfterPushPackageAdapter>();
        /// <summary>
        /// Returns only those package adapters which are of the BeforeDownloadAdapter type.
        /// </summary>
        public IEnumerable<BeforeDownloadPackageAdapter> BeforeDownloadAdapters => this.Adapters.OfType<BeforeDownloadPackageAdapter>();
        /// <summary>
        /// Gets the package store.
        /// </summary>
        public PackageStore PackageStore => this.getPackageStore.Value;
        /// <summary>
        /// Gets the available package connectors.
        /// </summary>
        public ReadOnlyCollection<Connector> Connectors => this.getConnectors.Value;
        /// <summary>
        /// Gets a value indicating whether downloads of packages with unknown licenses are allowed.
        /// </summary>
        public bool? AllowUnknownLicenseDownloads { get; }

        internal PackageAccessRule[] PackageAccessRules => this.getPackageAccessRules.Value;
        /// <summary>
        /// Release all resources associated with this feed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Logs a message.
        /// </summary>
        public void Log(MessageLevel logLevel, string message)
        {
            var e = new LogMessageEventArgs(logLevel, message);

            Logger.Log(e, this.logTemplate);
            this.MessageLogged?.Invoke(this, e);
        }
        /// <summary>
        /// Writes the specified message to the log.
        /// </summary>
        public void Log(IMessage message)
        {
            if (message == null)
                return;

            Logger.Log(message, this.logTemplate);
            this.MessageLogged?.Invoke(this, new LogMessageEventArgs(message.Level, message.Message, message.Category, message.Details, message.ContextData));
        }
        /// <summary>
        /// Deletes all cached packages.
        /// </summary>
        public abstract Task ClearCacheAsync();
        /// <summary>
        /// Returns a value indicating whether the specified package is blocked due to vulnerabilities.
        /// </summary>
        public abstract Task<bool> IsBlockedDueToVulnerabilityAsync(string packageName, object packageVersion);
        /// <summary>
        /// Gets the feed with the specified ID.
        /// </summary>
        /// <param name="feedId">ID of feed to get.</param>
        /// <returns>Feed with the specified ID or null.</returns>
        public static Feed GetFeed(int feedId)
        {
            var dbFeed = DB.Feeds_GetFeed(Feed_Id: feedId);
            if (dbFeed == null)
                return null;

            return GetFeed(dbFeed);
        }
        /// <summary>
        /// Gets the feed with the specified name.
        /// </summary>
        /// <param name="feedName">Name of feed to get.</param>
        /// <returns>Feed with the specified name or null.</returns>
        public static Feed GetFeed(string feedName)
        {
            var dbFeed = DB.Feeds_GetFeed(Feed_Name: feedName);
            if (dbFeed == null)
                return null;

            return GetFeed(dbFeed);
        }
        /// <summary>
        /// Gets the feed for the specified database feed.
        /// </summary>
        /// <param name="dbFeed">Database feed.</param>
        /// <returns>Feed for the database feed.</returns>
        public static Feed GetFeed(Data.Tables.Feeds dbFeed)
        {
            if (dbFeed == null)
                throw new ArgumentNullException(nameof(dbFeed));

            var feedTypeName = dbFeed.FeedType_Name;

            if (string.Equals(feedTypeName, FeedTypes.NuGet, StringComparison.OrdinalIgnoreCase)
                || string.Equals(feedTypeName, FeedTypes.Chocolatey, StringComparison.OrdinalIgnoreCase)
                || string.Equals(feedTypeName, FeedTypes.Deployment, StringComparison.OrdinalIgnoreCase)
                || string.Equals(feedTypeName, FeedTypes.PowerShell, StringComparison.OrdinalIgnoreCase))
                return (Feed)Type.GetType("Privobex.ProGet.Feeds.NuGet.NuGetFeed,ProGetCoreEx").GetMethod("GetNuGetFeed", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, new[] { typeof(int) }, null).Invoke(null, new object[] { dbFeed.Feed_Id });
            if (string.Equals(feedTypeName, FeedTypes.ProGet, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Universal.UniversalFeed,ProGetCoreEx"), dbFeed);
            if (string.Equals(feedTypeName, FeedTypes.Npm, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Npm.NpmFeed,ProGetCoreEx"), dbFeed);
            if (string.Equals(feedTypeName, FeedTypes.Bower, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Bower.BowerFeed,ProGetCoreEx"), dbFeed);
            if (string.Equals(feedTypeName, FeedTypes.Maven, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Maven.MavenFeed,ProGetCoreEx"), dbFeed);
            if (string.Equals(feedTypeName, FeedTypes.Docker, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Docker.DockerFeed,ProGetCoreEx"), dbFeed);
            if (string.Equals(feedTypeName, FeedTypes.RubyGems, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.RubyGems.RubyGemsFeed,ProGetCoreEx"), dbFeed);
            if (string.Equals(feedTypeName, FeedTypes.Vsix, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Vsix.VsixFeed,ProGetCoreEx"), dbFeed);
            if (string.Equals(feedTypeName, FeedTypes.Asset, StringComparison.OrdinalIgnoreCase))
                return (Feed)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Assets.AssetFeed,ProGetCoreEx"), dbFeed);

            throw new ArgumentException("Invalid feed type.");
        }
        /// <summary>
        /// Applies the package filter to the specified packages, if one is specified.
        /// </summary>
        /// <typeparam name="TPackage">Package type.</typeparam>
        /// <param name="packages">Packages that need filtering.</param>
        /// <returns>Filtered packages.</returns>
        protected internal IEnumerable<TPackage> ApplyPackageFilter<TPackage>(IEnumerable<TPackage> packages) where TPackage : class, IPackageIdentifier
        {
            if (this.getPackageFilters.Value.Length == 0)
                return packages;

            return packages.Where(
                p =>
                {
                    foreach (var filter in this.getPackageFilters.Value)
                    {
                        if (!filter.IsPackageIncluded(p))
                            return false;
                    }

                    return true;
                }
            );
        }

        /// <summary>
        /// Returns the access policy of the feed's package access rules for the specified package.
        /// </summary>
        internal async Task<Extensibility.PackageAccessRules.PackageAccessPolicy> GetPackageAccessPolicyAsync(IPackageIdentifier package)
        {
            var policies = new List<Extensibility.PackageAccessRules.PackageAccessPolicy>();
            foreach (var rule in this.PackageAccessRules)
                policies.Add(await rule.GetPackageAccessPolicyAsync(package).ConfigureAwait(false));

            return new Extensibility.PackageAccessRules.PackageAccessPolicy(policies);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method will be removed in a future version.", true)]
        protected virtual void OnMessageLogged(LogMessageEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e));
            this.MessageLogged?.Invoke(this, e);
        }
        /// <summary>
        /// Releases all resources used by the Feed.
        /// </summary>
        /// <param name="disposing">True if the Dispose method was invoked, otherwise false.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.getConnectors.IsValueCreated)
            {
                foreach (var connector in this.getConnectors.Value)
                    ((IDisposable)connector).Dispose();
            }

            if (this.getPackageStore.IsValueCreated)
                this.getPackageStore.Value.Dispose();
        }

        internal Stream GetAdaptedStream(Stream original, IEnumerable<PackageAdapterBase> adapters)
        {
            var stream = original;
            foreach (var adapter in adapters)
            {
                var context = new PackageAdapterContext(stream, this);

                var newStream = adapter.Adapt(context);
                if (!context.Acquired)
                    stream.Dispose();

                if (!ReferenceEquals(newStream, stream) && newStream != null)
                    stream = newStream;
            }

            return stream;
        }

        private string GetProGetBaseUrl()
        {
            var baseUrl = ProGetConfig.Web.BaseUrl;
            if (string.IsNullOrEmpty(baseUrl))
            {
                var context = HttpContextThatWorksOnLinux.Current;

                var contextUrl = context?.Request?.Url;
                if (contextUrl != null)
                    baseUrl = contextUrl.Scheme + "://" + contextUrl.Authority + "/";
                else
                    baseUrl = "/";
            }
            else
            {
                baseUrl = baseUrl.TrimEnd('/') + "/";
            }

            if (this.FeedType == FeedType.Docker)
                return baseUrl;

            string feedUri;
            if (this.FeedType == FeedType.ProGet)
                feedUri = "upack";
            else if (this.FeedType == FeedType.NuGet || this.FeedType == FeedType.Chocolatey || this.FeedType == FeedType.PowerShell || this.FeedType == FeedType.Deployment)
                feedUri = "nuget";
            else if (this.FeedType == FeedType.Maven)
                feedUri = "maven2";
            else if (this.FeedType == FeedType.Asset)
                feedUri = "endpoints";
            else
                feedUri = this.FeedType.ToString().ToLowerInvariant();

            return baseUrl
                + Uri.EscapeDataString(feedUri)
                + "/"
                + Uri.EscapeDataString(this.FeedName)
                + "/";
        }

        private string GetRelativeFeedUrl()
        {
            if (this.FeedType == FeedType.Docker)
                return "/";

            string feedUri;
            if (this.FeedType == FeedType.ProGet)
                feedUri = "upack";
            else if (this.FeedType == FeedType.NuGet || this.FeedType == FeedType.Chocolatey || this.FeedType == FeedType.PowerShell || this.FeedType == FeedType.Deployment)
                feedUri = "nuget";
            else if (this.FeedType == FeedType.Maven)
                feedUri = "maven2";
            else if (this.FeedType == FeedType.Asset)
                feedUri = "endpoints";
            else
                feedUri = this.FeedType.ToString().ToLowerInvariant();

            return "/"
                + Uri.EscapeDataString(feedUri)
                + "/"
                + Uri.EscapeDataString(this.FeedName)
                + "/";
        }
        private static string GetDiskPath(Data.Tables.Feeds feed)
        {
            if (!string.IsNullOrEmpty(feed.FeedPathOverride_Text))
                return feed.FeedPathOverride_Text;
            
            if (feed.FeedType_Name == FeedTypes.Npm)
                return Path.Combine(ProGetConfig.Storage.NpmPackagesLibrary, "F" + feed.Feed_Id);
            if (feed.FeedType_Name == FeedTypes.Maven)
                return Path.Combine(ProGetConfig.Storage.MavenArtifactLibrary, "F" + feed.Feed_Id);
            if (feed.FeedType_Name == FeedTypes.ProGet)
                return Path.Combine(ProGetConfig.Storage.ProGetPackagesLibrary, "F" + feed.Feed_Id);
            if (feed.FeedType_Name == FeedTypes.NuGet || feed.FeedType_Name == FeedTypes.Chocolatey || feed.FeedType_Name == FeedTypes.Deployment || feed.FeedType_Name == FeedTypes.PowerShell)
                return Path.Combine(ProGetConfig.Storage.PackagesRootPath, ".nugetv2", "F" + feed.Feed_Id);
            if (feed.FeedType_Name == FeedTypes.Docker)
                return Path.Combine(ProGetConfig.Storage.DockerRepositoryLibrary, "F" + feed.Feed_Id);
            if (feed.FeedType_Name == FeedTypes.RubyGems)
                return  Path.Combine(ProGetConfig.Storage.RubyGemsLibrary, "F" + feed.Feed_Id);
            if (feed.FeedType_Name == FeedTypes.Vsix)
                return Path.Combine(ProGetConfig.Storage.VsixLibrary, "F" + feed.Feed_Id);
            if (feed.FeedType_Name == FeedTypes.Asset)
                return Path.Combine(ProGetConfig.Storage.AssetLibrary, "F" + feed.Feed_Id);
            
            return null;
        }

        internal Feed(Data.Tables.Feeds f)
        {
            this.FeedId = f.Feed_Id;
            this.FeedName = f.Feed_Name;
            this.FeedDescription = f.Feed_Description;
            this.FeedType = (FeedType)Enum.Parse(typeof(FeedType), f.FeedType_Name, true);
            this.CacheConnectors = f.Cache_Connectors_Indicator;
            this.IsActive = f.Active_Indicator;
            this.DropPath = f.DropPath_Text;
            this.StoragePath = GetDiskPath(f);

            this.SyncTargetUrl = AH.NullIf(f.SyncTarget_Url, string.Empty);
            this.SyncToken = AH.NullIf(f.SyncToken_Bytes != null ? PrivobexLib.UTF8Encoding.GetString(f.SyncToken_Bytes) : null, string.Empty);
            this.LastSyncDate = f.LastSync_Date != null ? new DateTime(f.LastSync_Date.Value.Ticks, DateTimeKind.Utc) : (DateTime?)null;

            this.getBaseUrl = new Lazy<string>(this.GetProGetBaseUrl);

            var getExtendedConfig = new Lazy<Data.DB.Outputs.Feeds_GetExtendedConfiguration>(() => DB.Feeds_GetExtendedConfiguration(this.FeedId));

            this.getAdapters = new Lazy<ReadOnlyCollection<object>>(() =>
            {
                var items = getExtendedConfig.Value.FeedAdapters;
                var list = new List<object>(items.Count);

                foreach (var item in items)
                {
                    try
                    {
                        var adapter = Persistence.DeserializeFromPersistedObjectXml(item.FeedAdapter_Configuration);
                        list.Add(adapter);
                    }
                    catch (Exception ex)
                    {
                        this.LogError($"Error reading {item.FeedAdapter_Name} feed adapter.", ex.ToString());
                    }
                }

                return list.AsReadOnly();
            });

            this.getConnectors = new Lazy<ReadOnlyCollection<Connector>>(() => getExtendedConfig.Value.Connectors.Select(this.GetFeedConnector).ToList().AsReadOnly());

            this.getPackageFilters = new Lazy<PackageFilter[]>(() =>
            {
                var items = getExtendedConfig.Value.FeedPackageFilters;
                var list = new List<PackageFilter>(items.Count);

                foreach (var item in items)
                {
                    try
                    {
                        list.Add((PackageFilter)Persistence.DeserializeFromPersistedObjectXml(item.PackageFilter_Configuration));
                    }
                    catch (Exception ex)
                    {
                        this.LogError($"Error reading {item.PackageFilter_Name} package filter.", ex.ToString());
                    }
                }

                return list.ToArray();
            });

            this.getPackageAccessRules = new Lazy<PackageAccessRule[]>(() =>
            {
                var items = getExtendedConfig.Value.FeedPackageAccessRules;
                var list = new List<PackageAccessRule>(items.Count);

                foreach (var item in items)
                {
                    try
                    {
                        var rule = (PackageAccessRule)Persistence.DeserializeFromPersistedObjectXml(item.PackageAccessRule_Configuration);
                        rule.WriteLogMessage = this.Log;
                        list.Add(rule);
                    }
                    catch (Exception ex)
                    {
                        this.LogError($"Error reading {item.PackageAccessRule_Name} package access rule.", ex.ToString());
                    }
                }

                return list.ToArray();
            });
            this.AllowUnknownLicenseDownloads = f.AllowUnknownLicenses_Indicator;

            this.logTemplate = Logger.CreateTemplate("Feed", this);

            if (string.IsNullOrWhiteSpace(f.PackageStoreConfiguration_Xml))
            {
                this.getPackageStore = new Lazy<PackageStore>(() => new DefaultPackageStore(this.StoragePath) { Feed = this });
            }
            else
            {
                var config = f.PackageStoreConfiguration_Xml;
                this.getPackageStore = new Lazy<PackageStore>(() =>
                {
                    var store = (PackageStore)Persistence.DeserializeFromPersistedObjectXml(config);
                    store.Feed = this;
                    return store;
                });
            }
        }

        /// <summary>
        /// Returns a connector object for the specified database connector.
        /// </summary>
        /// <param name="c">Connector config.</param>
        /// <returns>Connector object.</returns>
        internal abstract Connector GetFeedConnector(Connectors c);
    }
}
