/*
 * Exposes ProGet settings as static properties grouped into nested classes, one class per settings
 * area, each deriving from the generic ProGetConfig<T> base with itself as the type argument.
 * Every getter delegates to an inherited reader (ReadValue, ReadBoolean, ReadInt32, ReadArray or
 * ReadDateTime), and every setter delegates to WriteValue or WriteArray. Neither call names a
 * setting, so the inherited helpers decide which stored entry is touched. A missing value comes
 * back as null, and the getter replaces it with the default written beside the call. A few members
 * skip that store and read application .config settings directly, and Proxy.CreateFromConfig and
 * the Storage library paths combine several settings into one derived result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using Privobex;
using Privobex.Diagnostics;
using Privobex.ProGet.Web;
using Privobex.Serialization;
using Privobex.Web;

namespace Privobex.ProGet
{
    /// <summary>
    /// Root settings class. The nested classes below get their read and write helpers from their
    /// own ProGetConfig&lt;T&gt; bases, and Service and Web share the private
    /// DefaultMessengerEndpoint declared here.
    /// </summary>
    [UndisclosedAttribute]
    public sealed class ProGetConfig : ProGetConfig<ProGetConfig>
    {
        /// <summary>
        /// Private, so the type is used only through its static members and nested classes.
        /// </summary>
        private ProGetConfig()
        {
        }

        /// <summary>
        /// Instructs ProGet to ignore its configuration cache.
        /// </summary>
        public static void InvalidateCache()
        {
            // Delegates to InternalConfig.Cache, and nothing else in this class calls that cache
            // directly.
            InternalConfig.Cache.Invalidate();
        }

        [Description("The base URL for online integration with ProGet.")]
        public static string IntegrationUrl
        {
            // Returns whatever ReadValue yields, so it is null when unset because no default is
            // applied.
            get { return ReadValue(); }
            set { WriteValue(value); }
        }

        /// <summary>
        /// Evaluated on every access. When PrivobexLib.IsLinux is false it yields null, so any
        /// MessengerEndpoint property that falls back to it can also end up null.
        /// </summary>
        private static string DefaultMessengerEndpoint => PrivobexLib.IsLinux ? "tcp://localhost:1000" : null;

        /// <summary>
        /// Locations used by extensions. This class declares no constructor, so unlike most of its
        /// siblings it keeps the compiler's public default constructor.
        /// </summary>
        public sealed class Extensions : ProGetConfig<Extensions>
        {
            [Description("The full path of the extensions library on the ProGet server.")]
            public static string ExtensionsPath
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("Temporary directory where extensions are extracted before being loaded by the ProGet service.")]
            public static string ServiceTempPath
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("Temporary directory where extensions are extracted before being loaded by the ProGet web application.")]
            public static string WebTempPath
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("URL of the ProGet universal feed that contains available extensions.")]
            public static string UpdateFeedUrl
            {
                // This is the only property in this class with a built-in fallback;
                // ExtensionsPath, ServiceTempPath and WebTempPath return null when unset.
                get { return AH.CoalesceString(ReadValue(), "https://privobex.com/den/feed"); }
                set { WriteValue(value); }
            }
        }
        /// <summary>
        /// Feed-wide switches, all read through ReadBoolean. A missing value becomes false, except
        /// where GetValueOrDefault is passed true.
        /// </summary>
        public sealed class Feeds : ProGetConfig<Feeds>
        {
            private Feeds()
            {
            }

            [Description("When true, retention policies will run without deleting any packages.")]
            public static bool RetentionDryRun
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("When true, packages imported from a drop path will overwrite duplicate packages already in the feed.")]
            public static bool AllowDropPathImportOverwrite
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("Determines whether package statistics and downloads are recorded.")]
            public static bool PackageStatisticsEnabled
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("When true, symbol files are also stripped from connector packages in NuGet feeds. This may cause reduced performance.")]
            public static bool StripSymbolsFromConnectorPackages
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("Determines whether package deployments from external tools are recorded and displayed on corresponding package pages.")]
            public static bool RecordPackageDeployments
            {
                // Passing true means a missing entry turns recording on; only an explicitly stored
                // false turns it off.
                get { return ReadBoolean().GetValueOrDefault(true); }
                set { WriteValue(value); }
            }
            [Description("Specifies the default policy for whether packages with an unknown license can be downloaded. This can be overridden at the feed level.")]
            public static bool AllowUnknownLicenseDownloads
            {
                // Same pattern as RecordPackageDeployments: unset allows the download, and only an
                // explicit false blocks it as the server-wide default.
                get { return ReadBoolean().GetValueOrDefault(true); }
                set { WriteValue(value); }
            }
            [UndisclosedAttribute]
            [Description("When true, feed cleanup tasks will only perform retention and will not attempt to verify indexed packages.")]
            [Obsolete("Removed in ProGet 4.8", true)]
            public static bool DisableConsistencyCheck
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
        }
        public sealed class Licensing : ProGetConfig<Licensing>
        {
            private Licensing()
            {
            }

            [Description("The license key for this ProGet instance.")]
            public static string Key
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("The activation code for this ProGet instance.")]
            public static string ActivationCode
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
        }
        public sealed class Proxy : ProGetConfig<Proxy>
        {
            private Proxy()
            {
            }

            [Description("Determines whether ProGet should use a web proxy.")]
            public static bool Enabled
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("Determines whether ProGet should use the system default web proxy; the Enabled setting must be set to true for this value to be considered.")]
            public static bool UseDefault
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("Determines whether ProGet should bypass the web proxy for local addresses and the Enabled setting must be set to true for this value to be considered.")]
            public static bool BypassOnLocal
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("The host name or IP address of the proxy server.")]
            public static string Host
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("The port number used to connect to the proxy server.")]
            public static int Port
            {
                // Only a missing value becomes 80; a stored 0 or negative number is returned
                // unchanged.
                get { return ReadInt32() ?? 80; }
                set { WriteValue(value); }
            }
            [Description("The username used to authenticate with the proxy server.")]
            public static string UserName
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("The password used to authenticate with the proxy server.")]
            public static string Password
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("A newline-separated list of URLs that will bypass the proxy server.")]
            public static string[] BypassUrls
            {
                // Uses the array helpers instead of ReadValue/WriteValue, so callers get and set a
                // string array rather than a single string.
                get { return ReadArray(); }
                set { WriteArray(value); }
            }

            /// <summary>
            /// Builds the proxy for outgoing web requests from the settings above. It returns null
            /// when proxying is off, so callers must accept a null proxy.
            /// </summary>
            public static IWebProxy CreateFromConfig()
            {
                // Checked first, so UseDefault and every other proxy setting are ignored while
                // Enabled is false.
                if (!Enabled)
                    return null;

                // The system proxy is returned as is; BypassOnLocal, BypassUrls, Host, Port and
                // the credentials are not applied to it.
                if (UseDefault)
                    return System.Net.WebRequest.GetSystemWebProxy();

                // Each setting is read again on every call, so a value saved between calls shows
                // up in the next proxy. Example: Host "proxyhost" with no stored Port gives an
                // http URI for proxyhost on port 80, with the stored user name and password
                // attached as a NetworkCredential.
                return new WebProxy
                {
                    BypassProxyOnLocal = BypassOnLocal,
                    BypassList = BypassUrls,
                    Address = new UriBuilder("http", Host, Port).Uri,
                    Credentials = new NetworkCredential(UserName, Password)
                };
            }
        }
        /// <summary>
        /// Log retention limits. Like Extensions and Storage, this class keeps the public default
        /// constructor.
        /// </summary>
        public sealed class Retention : ProGetConfig<Retention>
        {
            [Description("The number of recent execution logs for each scheduled task or replication job to retain, regardless of the execution run date.")]
            public static int KeepLatestExecutionCount
            {
                // Unset keeps the 5 most recent logs for each task or job; any stored integer,
                // including 0, is used as is.
                get { return ReadInt32() ?? 5; }
                set { WriteValue(value); }
            }
            [Description("The number of days to retain execution logs for scheduled tasks and replication jobs.")]
            public static int KeepExecutionPeriod
            {
                // Unset means 30 days; a stored value is returned without range checking.
                get { return ReadInt32() ?? 30; }
                set { WriteValue(value); }
            }
        }
        public sealed class Service : ProGetConfig<Service>
        {
            private Service()
            {
            }

            [Description("The number of seconds between checks for packages in any configured drop paths.")]
            public static int DropPathMonitorExecuterThrottle
            {
                // Defaults in seconds are 60 here and for replication, and 300 for the metadata
                // cache check. A stored value, even 0, is returned unchanged.
                get { return ReadInt32() ?? 60; }
                set { WriteValue(value); }
            }
            [Description("The number of seconds between checks for updates in replication sources.")]
            public static int FeedReplicationExecuterThrottle
            {
                get { return ReadInt32() ?? 60; }
                set { WriteValue(value); }
            }
            [Description("The number of seconds between checks on cached connector metadata. This task updates and/or purges stale cached data.")]
            public static int MetadataCacheCheckExecuterThrottle
            {
                get { return ReadInt32() ?? 300; }
                set { WriteValue(value); }
            }

            [Description("Determines whether high availability mode is active.")]
            public static bool HighAvailabilityMode
            {
                // `?? true` behaves like GetValueOrDefault(true), so a missing entry reads as
                // enabled.
                get { return ReadBoolean() ?? true; }
                set { WriteValue(value); }
            }
            [Description("The maximum number of minutes which can elapse before a service failover in a high availability configuration.")]
            public static int FailoverPeriod
            {
                // Unset falls back to 5; any stored integer is passed through.
                get { return ReadInt32() ?? 5; }
                set { WriteValue(value); }
            }
            /// <summary>
            /// Does not use the settings store and has no setter. On each access it reads the
            /// MessengerEndpoint app setting through ConfigurationManager and falls back to
            /// DefaultMessengerEndpoint when the left side of ?? is null.
            /// </summary>
            [UndisclosedAttribute]
            public static string MessengerEndpoint => AH.NullIf(ConfigurationManager.AppSettings["MessengerEndpoint"], string.Empty) ?? ProGetConfig.DefaultMessengerEndpoint;
        }
        /// <summary>
        /// Disk locations for package storage. Every library path below is derived from
        /// PackagesRootPath unless that library has its own stored value.
        /// </summary>
        public sealed class Storage : ProGetConfig<Storage>
        {
            [Description("The PackagesRootPath is the base storage location on disk for packages managed by ProGet's default package store. Its value may be assigned here or, for load-balanced installations, may be set in the installation's .config file (web.config or ProGet.Service.config) with a key name of ProGetConfig.Storage.PackagesRootPath. To use the .config file value, the value specified here must be saved with an empty value. When configured in the .config file, that value will be displayed here.")]
            public static string PackagesRootPath
            {
                get
                {
                    // The stored value wins, and an empty string counts as unset. That is why
                    // saving an empty value hands control to the .config file.
                    var value = ReadValue();
                    if (!string.IsNullOrEmpty(value)) return value;

                    // Second source: the appSettings entry of the running process's own .config
                    // file, so the web application and the service each read their own file.
                    value = ConfigurationManager.AppSettings["ProGetConfig.Storage.PackagesRootPath"];
                    if (!string.IsNullOrEmpty(value)) return value;

                    // Runs on every read while both sources are empty. Each library property below
                    // reads this getter, so one unset root can log this error many times.
                    Logger.Log(MessageLevel.Error, "PackagesRootPath was not set in .config file or the database. Make sure to restart the web application and/or service if the configuration value is added to a .config file.", "ProGet Configuration", $"Reference path for .config file: {GetConfigDirectory()}");

                    // Returns an empty string rather than null, so Path.Combine in the library
                    // properties always receives a string.
                    return string.Empty;
                }
                set { WriteValue(value); }
            }
            public static string NpmPackagesLibrary
            {
                // Path.Combine runs before the coalescing call, so PackagesRootPath is read, and
                // may log, even when a library path is stored. Example: root D:\Packages gives
                // D:\Packages\.npm, while an empty root gives the relative path .npm.
                get { return AH.CoalesceStr(ReadValue(), Path.Combine(PackagesRootPath, ".npm")); }
                set { WriteValue(value); }
            }
            public static string ProGetPackagesLibrary
            {
                // Same derivation as NpmPackagesLibrary with a .proget subfolder. The Maven,
                // Docker, RubyGems, VSIX and asset libraries below follow the same pattern with
                // their own folder names.
                get { return AH.CoalesceStr(ReadValue(), Path.Combine(PackagesRootPath, ".proget")); }
                set { WriteValue(value); }
            }
            public static string MavenArtifactLibrary
            {
                get { return AH.CoalesceStr(ReadValue(), Path.Combine(PackagesRootPath, ".maven2")); }
                set { WriteValue(value); }
            }
            public static string DockerRepositoryLibrary
            {
                get { return AH.CoalesceString(ReadValue(), Path.Combine(PackagesRootPath, ".docker")); }
                set { WriteValue(value); }
            }
            public static string RubyGemsLibrary
            {
                get { return AH.CoalesceString(ReadValue(), Path.Combine(PackagesRootPath, ".rubygems")); }
                set { WriteValue(value); }
            }
            public static string VsixLibrary
            {
                get { return AH.CoalesceString(ReadValue(), Path.Combine(PackagesRootPath, ".vsix")); }
                set { WriteValue(value); }
            }
            public static string AssetLibrary
            {
                get { return AH.CoalesceString(ReadValue(), Path.Combine(PackagesRootPath, ".assets")); }
                set { WriteValue(value); }
            }

            /// <summary>
            /// Used only to add the assembly's directory to the error log above, so a failure here
            /// must not stop that message.
            /// </summary>
            private static string GetConfigDirectory()
            {
                var codeBase = typeof(ProGetConfig).Assembly.CodeBase;
                try
                {
                    return Path.GetDirectoryName(new Uri(codeBase, UriKind.Absolute).LocalPath);
                }
                catch
                {
                    // On any exception, such as a CodeBase that is not an absolute URI, the raw
                    // string is returned, so building the log message never throws from here.
                    return codeBase;
                }
            }
        }
        /// <summary>
        /// Settings for the web application, its hosting and its login behavior.
        /// </summary>
        public sealed class Web : ProGetConfig<Web>
        {
            private Web()
            {
            }

            [Description("Indicates whether Windows Integrated Authentication should be used instead of forms-based authentication. This value should normally be set to \"false\" if UserDirectoryId is set to 1. If set to \"true\" with UserDirectoryId > 1, entering login credentials is not required. IIS-hosted instances require additional configuration, consult the ProGet documentation for more information.")]
            public static bool IntegratedAuthenticationEnabled
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("When true, the integrated web server is used to host ProGet; otherwise IIS is assumed to be used.")]
            public static bool UseIntegratedWebServer
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("The full URLs (including port number) which are bound to ProGet. This is only used when using the integrated web server.")]
            public static string ReservationUrls
            {
                // Returned as a single string with no default, even though it can hold several
                // URLs.
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("Full root URL for this installation of ProGet.")]
            public static string BaseUrl
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            public static string CustomErrors
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("Determines whether a warning is displayed when the ProGet service is not detected.")]
            public static bool IgnoreServiceWarning
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [UndisclosedAttribute]
            public static int DebugLevel
            {
                // `?? 0` means an unset value and a stored zero look the same to callers.
                get { return ReadInt32() ?? 0; }
                set { WriteValue(value); }
            }
            [Description("HTML which is added to the ProGet home page.")]
            public static string CustomHomePageHtml
            {
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [Description("Determines whether load balacing mode is enabled; this setting is primarily for display purposes.")]
            public static bool LoadBalancingMode
            {
                // A missing value reads as true, as with Service.HighAvailabilityMode.
                get { return ReadBoolean() ?? true; }
                set { WriteValue(value); }
            }
            [Description("ID of the current user directory. By default, 1=built-in, 2=ldap, and 3=multidomain.")]
            public static int UserDirectoryId
            {
                // Unset falls back to directory 1; any stored integer is returned without checking
                // that such a directory exists.
                get { return ReadInt32() ?? 1; }
                set { WriteValue(value); }
            }
            [Description("Indicates whether browsing to the ProGet root page should force the user to log in to ProGet.")]
            public static bool HideHomePageFromAnonymousUser
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [Description("The number of seconds to cache OData responses. Setting this to zero will disable the cache. This setting can increase the performance of the NuGet client at the cost of having feed metadata be out of date by the number of seconds specified here.")]
            public static int ODataOutputCachePeriod
            {
                // Unset gives 0, the same as storing zero.
                get { return ReadInt32() ?? 0; }
                set { WriteValue(value); }
            }
            [Description("Denotes the UTC date & time when cached privileges should be invalidated if cached earlier than this date. Clearing this value will force privilege caches to become invalidated across all load-balanced and high-availability nodes within 2 minutes (if applicable).")]
            public static DateTime? InvalidatePrivilegesCachedBeforeDate
            {
                // Null when unset. The setter writes the nullable value, so passing null clears
                // it.
                get { return ReadDateTime(); }
                set { WriteValue(value); }
            }
            /// <summary>
            /// Same lookup as Service.MessengerEndpoint, but it reads through
            /// WebConfigurationManager, the web application's configuration reader, and uses the
            /// same shared fallback.
            /// </summary>
            [UndisclosedAttribute]
            public static string MessengerEndpoint => AH.NullIf(System.Web.Configuration.WebConfigurationManager.AppSettings["MessengerEndpoint"], string.Empty) ?? ProGetConfig.DefaultMessengerEndpoint;
            /// <summary>
            /// Read from the MinimumLogLevel app setting through AH.ParseInt on each access. It has
            /// no setter and does not touch the settings store.
            /// </summary>
            [UndisclosedAttribute]
            public static int? MinimumLogLevel => AH.ParseInt(System.Web.Configuration.WebConfigurationManager.AppSettings["MinimumLogLevel"]);
        }
        /// <summary>
        /// State for update checks and their notifications.
        /// </summary>
        public sealed class Updates : ProGetConfig<Updates>
        {
            private Updates()
            {
            }

            [Description("Specifies whether update checks should show a notification when a newer beta version has been released.")]
            public static bool IncludeBeta
            {
                get { return ReadBoolean().GetValueOrDefault(); }
                set { WriteValue(value); }
            }
            [UndisclosedAttribute]
            public static string SkipVersion
            {
                // Null when unset; no default is applied.
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
            [UndisclosedAttribute]
            public static DateTime? HideUntil
            {
                // Null when unset, through ReadDateTime.
                get { return ReadDateTime(); }
                set { WriteValue(value); }
            }
            [UndisclosedAttribute]
            [Description("Contains the latest updates information, which is base-64 encoded and gzipped.")]
            public static string LatestUpdates
            {
                // Returned exactly as stored; this property does not decode or decompress the
                // value.
                get { return ReadValue(); }
                set { WriteValue(value); }
            }
        }
    }
}
