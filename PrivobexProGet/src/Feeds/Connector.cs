/*
 * Represents one upstream feed connection and holds its stored settings. It creates the
 * feed-specific subclass for a stored record, decides which package names pass the connection's
 * filters, builds a basic-auth token and resolves relative URLs against the base URL. Filter text
 * flows through two lazy steps: it is first split into allow and deny lists, then each list is
 * compiled into one regex. Compiled regexes are shared across instances through a static
 * weak-reference cache keyed by the filter text. Disposal releases the password, and messages are
 * logged through a template created per instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.Diagnostics;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Domains;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds
{
    public abstract partial class Connector : IDisposable, ILogSink
    {
        /// <summary>
        /// Both are lazy, so filter text is parsed only when filters are first read or applied.
        /// filters reads rawFilters, so forcing filters also forces the split.
        /// </summary>
        private Lazy<FilterInfo<ReadOnlyCollection<string>>> rawFilters;
        private Lazy<FilterInfo<Regex>> filters;
        private string filterCsv;
        private readonly IMessage logTemplate;

        /// <summary>
        /// Leaves filterCsv null, so there are no filters and every package name is included;
        /// Password stays null, so GetBasicAuthToken returns null.
        /// </summary>
        internal Connector(string url, FeedType feedType)
        {
            this.ConnectorUrl = url;
            this.FeedType = feedType;

            this.rawFilters = new Lazy<FilterInfo<ReadOnlyCollection<string>>>(this.ParseFiltersRaw);
            this.filters = new Lazy<FilterInfo<Regex>>(this.ParseFilters);
            this.logTemplate = Logger.CreateTemplate("Connector", this);
        }
        internal Connector(Privobex.ProGet.Data.Tables.Connectors data)
        {
            this.ConnectorId = data.Connector_Id;
            this.ConnectorName = data.Connector_Name;
            this.ConnectorUrl = data.Connector_Url;
            // The parse ignores case, and a name that FeedType does not define throws.
            this.FeedType = (FeedType)Enum.Parse(typeof(FeedType), data.FeedType_Name, true);
            this.UserName = data.User_Name;
            this.Password = GetSecureString(data.Password_Bytes);
            // Timeout_Period is whole seconds, so 90 gives one minute thirty seconds.
            this.Timeout = new TimeSpan(0, 0, data.Timeout_Period);
            this.filterCsv = data.Filter_Csv;
            this.rawFilters = new Lazy<FilterInfo<ReadOnlyCollection<string>>>(this.ParseFiltersRaw);
            this.filters = new Lazy<FilterInfo<Regex>>(this.ParseFilters);
            this.logTemplate = Logger.CreateTemplate("Connector", this);

            // Only the Yes indicator enables the cache.
            this.MetadataCacheEnabled = data.MetadataCache_Enabled_Indicator == YNIndicator.Yes;
            this.MetadataCachePeriod = TimeSpan.FromMinutes(data.MetadataCache_Minutes);
            this.MaxMetadataCacheEntries = data.MetadataCache_Count;
        }

        public int ConnectorId { get; }
        public string ConnectorName { get; }
        public string ConnectorUrl { get; }
        public FeedType FeedType { get; }
        public string UserName { get; }
        public SecureString Password { get; }
        public TimeSpan Timeout { get; }
        public ReadOnlyCollection<string> AllowFilters => this.rawFilters.Value.Allow;
        public ReadOnlyCollection<string> DenyFilters => this.rawFilters.Value.Deny;
        public bool MetadataCacheEnabled { get; set; }
        public TimeSpan MetadataCachePeriod { get; }
        public int MaxMetadataCacheEntries { get; }

        /// <summary>
        /// Picks the concrete subclass by feed-type name, ignoring case; NuGet, Chocolatey,
        /// Deployment and PowerShell all share the NuGet connector. Each type is loaded by
        /// assembly-qualified name and built through a public constructor that takes the record. A
        /// type name that does not resolve makes Type.GetType return null, which CreateInstance
        /// rejects, and an unlisted feed type throws ArgumentException.
        /// </summary>
        public static Connector GetConnector(Privobex.ProGet.Data.Tables.Connectors dbConnector)
        {
            if (dbConnector == null)
                throw new ArgumentNullException("dbConnector");

            if (string.Equals(dbConnector.FeedType_Name, FeedTypes.NuGet, StringComparison.OrdinalIgnoreCase)
                || string.Equals(dbConnector.FeedType_Name, FeedTypes.Chocolatey, StringComparison.OrdinalIgnoreCase)
                || string.Equals(dbConnector.FeedType_Name, FeedTypes.Deployment, StringComparison.OrdinalIgnoreCase)
                || string.Equals(dbConnector.FeedType_Name, FeedTypes.PowerShell, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.NuGet.NuGetConnector,ProGetCoreEx"), dbConnector);
            }
            else if (string.Equals(dbConnector.FeedType_Name, FeedTypes.ProGet, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Universal.UniversalConnector,ProGetCoreEx"), dbConnector);
            }
            else if (string.Equals(dbConnector.FeedType_Name, FeedTypes.Npm, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Npm.NpmConnector,ProGetCoreEx"), dbConnector);
            }
            else if (string.Equals(dbConnector.FeedType_Name, FeedTypes.Bower, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Bower.BowerConnector,ProGetCoreEx"), dbConnector);
            }
            else if (string.Equals(dbConnector.FeedType_Name, FeedTypes.Maven, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Maven.MavenConnector,ProGetCoreEx"), dbConnector);
            }
            else if (string.Equals(dbConnector.FeedType_Name, FeedTypes.RubyGems, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.RubyGems.RubyGemsConnector,ProGetCoreEx"), dbConnector);
            }
            else if (string.Equals(dbConnector.FeedType_Name, FeedTypes.Vsix, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Vsix.VsixConnector,ProGetCoreEx"), dbConnector);
            }
            else if (string.Equals(dbConnector.FeedType_Name, FeedTypes.Asset, StringComparison.OrdinalIgnoreCase))
            {
                return (Connector)Activator.CreateInstance(Type.GetType("Privobex.ProGet.Feeds.Asset.AssetConnector,ProGetCoreEx"), dbConnector);
            }
            else
                throw new ArgumentException("Invalid feed type.");
        }
        /// <summary>
        /// The allow regex is checked before the deny regex, and a null regex imposes no limit.
        /// With filters Privobex.*,!*.Beta, Privobex.Core passes, Privobex.Core.Beta fails the deny
        /// regex and Other fails the allow regex. An empty name throws ArgumentNullException.
        /// </summary>
        public bool IsPackageIncluded(string packageName)
        {
            if (string.IsNullOrEmpty(packageName))
                throw new ArgumentNullException("packageName");

            var filter = this.filters.Value;

            if (filter.Allow != null && !filter.Allow.IsMatch(packageName))
                return false;

            if (filter.Deny != null && filter.Deny.IsMatch(packageName))
                return false;

            return true;
        }

        public abstract Task<long?> GetPackageCountAsync();
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                var password = this.Password;
                if (password != null)
                    password.Dispose();
            }
        }
        internal static Regex BuildRegex(string filterCsv)
        {
            // The cache is read under the lock but the regex is built outside it, so two threads
            // may compile the same text and the later store wins. Dead weak references are removed
            // when a lookup finds them.
            lock (CachedFilters)
            {
                var existing = CachedFilters.GetValueOrDefault(filterCsv);
                if (existing != null)
                {
                    var r = existing.Target as Regex;
                    if (r != null)
                        return r;
                    else
                        CachedFilters.Remove(filterCsv);
                }
            }

            // Each nonblank comma entry is trimmed, split on *, escaped, rejoined with .* and
            // anchored, so Foo*,*.Bar becomes (^Foo.*$)|(^.*\.Bar$).
            var sections = filterCsv.Split(',').Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => new { original = f, parts = f.Trim().Split('*') }).Select(a => new { a.original, escaped = a.parts.Select(Regex.Escape) }).Select(a => "(^" + string.Join(".*", a.escaped) + "$)");
            // IgnoreCase with CultureInvariant matches names regardless of case, consistent with
            // the case-insensitive cache key. ExplicitCapture keeps the grouping parentheses from
            // capturing, and the outer group is atomic.
            var regex = new Regex("(?>" + string.Join("|", sections) + ")", RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

            // A weak reference lets the compiled regex be collected once no connector holds it.
            lock (CachedFilters)
                CachedFilters[filterCsv] = new WeakReference(regex);

            return regex;
        }
        /// <summary>
        /// Returns the base64 of UTF-8 user:password, or null without a user name or password; for
        /// user ci and password pw the bytes ci:pw give Y2k6cHc=. The password leaves the
        /// SecureString only into an unmanaged BSTR and the byte buffer, and finally blocks clear
        /// both.
        /// </summary>
        internal string GetBasicAuthToken()
        {
            if (string.IsNullOrEmpty(this.UserName) || this.Password == null)
                return null;

            byte[] utf8Bytes;

            unsafe
            {
                IntPtr bstr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(this.Password);

                try
                {
                    var chrs = (char*)bstr.ToPointer();
                    // A BSTR stores its byte length in the four bytes before the character
                    // pointer, so a prefix of 16 means 8 UTF-16 characters.
                    int length = (*((int*)chrs - 1)) / 2;

                    int passwordByteCount = PrivobexLib.UTF8Encoding.GetByteCount(chrs, length);

                    utf8Bytes = new byte[PrivobexLib.UTF8Encoding.GetByteCount(this.UserName) + 1 + passwordByteCount];
                    try
                    {
                        // GetBytes returns the user name's byte count, which is the index where
                        // the colon goes; the password bytes start just after it.
                        int start = PrivobexLib.UTF8Encoding.GetBytes(this.UserName.ToCharArray(), 0, this.UserName.Length, utf8Bytes, 0);
                        utf8Bytes[start] = (byte)':';

                        fixed (byte* dst = utf8Bytes)
                        {
                            PrivobexLib.UTF8Encoding.GetBytes(chrs, length, dst + start + 1, passwordByteCount);
                        }

                        // The string is built before the finally clears the buffer, so clearing
                        // the buffer does not affect the returned token.
                        return Convert.ToBase64String(utf8Bytes);
                    }
                    finally
                    {
                        Array.Clear(utf8Bytes, 0, utf8Bytes.Length);
                    }
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(bstr);
                }
            }
        }
        internal string ResolveUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return this.ConnectorUrl;

            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return url;

            return this.ConnectorUrl.TrimEnd('/') + "/" + url.TrimStart('/');
        }

        private FilterInfo<ReadOnlyCollection<string>> ParseFiltersRaw()
        {
            // Entries are trimmed, and blanks and a lone ! are dropped. A leading ! sends the rest
            // of the entry to the deny list, so A*, !B* ,, gives allow A* and deny B*.
            var filters = (this.filterCsv ?? string.Empty).Split(',')
                .Select(f => f.Trim())
                .Where(f => !string.IsNullOrEmpty(f) && f != "!");

            var allowList = new List<string>();
            var denyList = new List<string>();

            foreach (var filter in filters)
            {
                if (filter[0] != '!')
                    allowList.Add(filter);
                else
                    denyList.Add(filter.Substring(1));
            }

            return new FilterInfo<ReadOnlyCollection<string>>(Array.AsReadOnly(allowList.ToArray()), Array.AsReadOnly(denyList.ToArray()));
        }
        private FilterInfo<Regex> ParseFilters()
        {
            var rawFilters = this.rawFilters.Value;
            Regex allow = null;
            Regex deny = null;

            // Each list is rejoined into comma text so BuildRegex can reuse a regex cached under
            // the same text. An empty list leaves its regex null, which IsPackageIncluded treats
            // as no restriction.
            if (rawFilters.Allow.Count > 0)
                allow = BuildRegex(string.Join(",", rawFilters.Allow));
            if (rawFilters.Deny.Count > 0)
                deny = BuildRegex(string.Join(",", rawFilters.Deny));

            return new FilterInfo<Regex>(allow, deny);
        }

        /// <summary>
        /// Shared by all connectors and accessed only under a lock on itself; keys ignore case.
        /// </summary>
        private static Dictionary<string, WeakReference> CachedFilters = new Dictionary<string, WeakReference>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Implemented explicitly, so callers dispose through an IDisposable reference;
        /// SuppressFinalize skips any finalizer a subclass declares.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Null messages are dropped, and other messages are logged with the per-instance template
        /// created in the constructor.
        /// </summary>
        public void Log(IMessage message)
        {
            if (message == null)
                return;

            Logger.Log(message, this.logTemplate);
        }

        /// <summary>
        /// Pairs an allow value with a deny value; it holds both the string lists and their
        /// compiled regexes.
        /// </summary>
        private sealed class FilterInfo<T>
        {
            public FilterInfo(T allow, T deny)
            {
                this.Allow = allow;
                this.Deny = deny;
            }

            public T Allow { get; private set; }
            public T Deny { get; private set; }
        }
    }
}
