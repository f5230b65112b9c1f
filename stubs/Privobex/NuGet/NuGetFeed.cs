// Stand-in for the framework's remote NuGet feed client (Privobex.NuGet.Packages.NuGetFeed):
// queries a NuGet v2 OData feed over HTTP and reads its Atom entries as typed property values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Privobex.NuGet.Packages
{
    public sealed class NuGetFeed
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace D = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        private static readonly XNamespace M = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";

        public NuGetFeed(string baseUrl)
        {
            if (string.IsNullOrEmpty(baseUrl))
                throw new ArgumentNullException(nameof(baseUrl));

            this.BaseUrl = baseUrl.TrimEnd('/') + "/";
        }

        public string BaseUrl { get; }

        /// <summary>
        /// Returns the packages matching the options, each as its property names and typed values.
        /// </summary>
        public ISequenceSubset<IEnumerable<KeyValuePair<string, object>>> Query(PackageQueryOptions options) => this.ReadEntries("Packages()", options, null);
        public ISequenceSubset<IEnumerable<KeyValuePair<string, object>>> Search(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease) => this.ReadEntries("Search()", options, SearchArgs(searchTerm, targetFramework, includePrerelease));
        public int QueryCount(PackageQueryOptions options) => this.ReadCount("Packages()/$count", options, null);
        public int SearchCount(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease) => this.ReadCount("Search()/$count", options, SearchArgs(searchTerm, targetFramework, includePrerelease));

        private static string SearchArgs(string searchTerm, string targetFramework, bool includePrerelease)
        {
            return "searchTerm=" + Uri.EscapeDataString("'" + (searchTerm ?? string.Empty).Replace("'", "''") + "'")
                + "&targetFramework=" + Uri.EscapeDataString("'" + (targetFramework ?? string.Empty).Replace("'", "''") + "'")
                + "&includePrerelease=" + (includePrerelease ? "true" : "false");
        }
        private string BuildUrl(string path, PackageQueryOptions options, string extraArgs, bool forCount)
        {
            var args = new List<string>();
            if (extraArgs != null)
                args.Add(extraArgs);
            if (options != null)
            {
                if (!string.IsNullOrEmpty(options.Filter))
                    args.Add("$filter=" + Uri.EscapeDataString(options.Filter));
                if (!forCount)
                {
                    if (!string.IsNullOrEmpty(options.OrderBy))
                        args.Add("$orderby=" + Uri.EscapeDataString(options.OrderBy));
                    if (!string.IsNullOrEmpty(options.Select))
                        args.Add("$select=" + Uri.EscapeDataString(options.Select));
                    if (options.Skip != null)
                        args.Add("$skip=" + options.Skip);
                    if (options.Top != null)
                        args.Add("$top=" + options.Top);
                    if (options.InlineCount == InlineCountMode.AllPages)
                        args.Add("$inlinecount=allpages");
                }
            }

            return this.BaseUrl + path + (args.Count > 0 ? "?" + string.Join("&", args) : string.Empty);
        }
        private int ReadCount(string path, PackageQueryOptions options, string extraArgs)
        {
            using (var client = new WebClient())
                return int.Parse(client.DownloadString(this.BuildUrl(path, options, extraArgs, true)).Trim(), CultureInfo.InvariantCulture);
        }
        private ISequenceSubset<IEnumerable<KeyValuePair<string, object>>> ReadEntries(string path, PackageQueryOptions options, string extraArgs)
        {
            XDocument doc;
            using (var client = new WebClient())
                doc = XDocument.Parse(client.DownloadString(this.BuildUrl(path, options, extraArgs, false)));

            var count = (string)doc.Root.Element(M + "count");
            var entries = doc.Root.Elements(Atom + "entry").Select(ReadEntry).ToList();
            return new Subset(entries, count != null ? int.Parse(count, CultureInfo.InvariantCulture) : (int?)null);
        }
        private static IEnumerable<KeyValuePair<string, object>> ReadEntry(XElement entry)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                ["Id"] = (string)entry.Element(Atom + "title"),
                ["Summary"] = (string)entry.Element(Atom + "summary"),
                ["Authors"] = (string)entry.Element(Atom + "author")?.Element(Atom + "name"),
                ["DownloadUrl"] = (string)entry.Element(Atom + "content")?.Attribute("src")
            };

            var properties = entry.Element(M + "properties") ?? entry.Element(Atom + "content")?.Element(M + "properties");
            foreach (var p in properties?.Elements() ?? Enumerable.Empty<XElement>())
            {
                if ((bool?)p.Attribute(M + "null") == true)
                    continue;

                var type = (string)p.Attribute(M + "type");
                object value;
                if (p.Name.LocalName == "Version")
                    value = SemanticVersion.Parse(p.Value);
                else if (type == "Edm.Int32")
                    value = int.Parse(p.Value, CultureInfo.InvariantCulture);
                else if (type == "Edm.Int64")
                    value = long.Parse(p.Value, CultureInfo.InvariantCulture);
                else if (type == "Edm.Boolean")
                    value = bool.Parse(p.Value);
                else if (type == "Edm.DateTime")
                    value = DateTime.Parse(p.Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                else
                    value = p.Value;

                values[p.Name.LocalName] = value;
            }

            return values.Where(v => v.Value != null).ToList();
        }

        private sealed class Subset : ISequenceSubset<IEnumerable<KeyValuePair<string, object>>>
        {
            private readonly List<IEnumerable<KeyValuePair<string, object>>> items;

            public Subset(List<IEnumerable<KeyValuePair<string, object>>> items, int? totalCount)
            {
                this.items = items;
                this.TotalCount = totalCount;
            }

            public int? TotalCount { get; }
            public IEnumerator<IEnumerable<KeyValuePair<string, object>>> GetEnumerator() => this.items.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
        }
    }
}
