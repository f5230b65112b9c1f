/*
 * Wraps an upstream feed reached by URL and narrows every call to the packages its connector's
 * rules allow. The connector constructors load the connector URL and its allow and deny rules, and
 * InitializeConnectorFilter compiles these, plus the feed's license URLs, into one OData filter
 * string a single time. Each query, search or count passes the caller's options through
 * UpdateFilter, which ANDs that string onto the caller's filter before NuGetFeed is called. A deny
 * rule of exactly "*" marks the source excluded, so every call returns empty or zero without
 * contacting the feed. Query and Search return failures inside the result, and the counts return
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privobex.Data;
using Privobex.Diagnostics;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Feeds.NuGet;
using NuGetFeed = Privobex.NuGet.Packages.NuGetFeed;

namespace Privobex.ProGet.Packages
{
    public sealed class RemotePackageSource : IPackageSource<ProGetFeedPackage>, IDisposable
    {
        private NuGetFeed feed;
        /// <summary>
        /// Stays null when there are no usable rules and no license URLs, and then caller filters
        /// pass through unchanged.
        /// </summary>
        private string odataConnectorFilter;
        /// <summary>
        /// Set only when a deny rule is exactly "*", which overrides every allow rule.
        /// </summary>
        private bool excluded;

        public RemotePackageSource(int connectorId, IEnumerable<FeedLicenseUrls> licenseUrls)
        {
            var connector = DB.Connectors_GetConnector(connectorId);

            // An unknown connector id throws instead of producing an unfiltered source.
            if (connector == null)
                throw new ArgumentException("Invalid connector ID.");

            this.feed = new NuGetFeed(connector.Connector_Url);

            // The connector's filter list: a rule starting with ! denies, any other allows.
            var filters = (connector.Filter_Csv ?? string.Empty).Split(',').Select(f => f.Trim()).Where(f => f.Length > 0)
                .Select(f => new ConnectorFilters { Allow_Indicator = f[0] == '!' ? "N" : "Y", Rule_Text = f.TrimStart('!') });

            this.InitializeConnectorFilter(filters, licenseUrls);

            this.ConnectorName = connector.Connector_Name;
        }
        public RemotePackageSource(int connectorId)
            : this(connectorId, Enumerable.Empty<FeedLicenseUrls>())
        {
        }
        /// <summary>
        /// A source built from a bare URL has no filter and is never excluded, so every package on
        /// that feed is visible.
        /// </summary>
        public RemotePackageSource(string baseUrl)
        {
            if (string.IsNullOrEmpty(baseUrl))
                throw new ArgumentNullException("baseUrl");

            this.feed = new NuGetFeed(baseUrl);
            this.ConnectorName = baseUrl;
        }

        public string ConnectorName
        {
            get;
            private set;
        }

        private string BaseUrl
        {
            get { return this.feed.BaseUrl; }
        }

        public IPackageQueryResults<ProGetFeedPackage> Query(PackageQueryOptions options)
        {
            if (this.excluded)
                return CheckedQueryResults<ProGetFeedPackage>.Empty;

            try
            {
                var results = this.feed.Query(
                    this.UpdateFilter(options)
                );

                // Packages are wrapped lazily as the result is enumerated; TotalCount is the
                // upstream count.
                return new CheckedQueryResults<ProGetFeedPackage>(
                    results.Select(p => new ProGetFeedPackage(p.Select(v => new NuGetPackagePropertyInfo(v.Key, v.Value)))),
                    results.TotalCount
                );

            }
            catch (Exception ex)
            {
                // The exception is stored in the result instead of thrown, so a combined query
                // over several sources still gets results from the others.
                return new CheckedQueryResults<ProGetFeedPackage>(ex);
            }
        }
        public IPackageQueryResults<ProGetFeedPackage> Search(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease)
        {
            if (this.excluded)
                return CheckedQueryResults<ProGetFeedPackage>.Empty;

            try
            {
                var results = this.feed.Search(
                    this.UpdateFilter(options),
                    searchTerm,
                    targetFramework,
                    includePrerelease
                );

                return new CheckedQueryResults<ProGetFeedPackage>(
                    results.Select(p => new ProGetFeedPackage(p.Select(v => new NuGetPackagePropertyInfo(v.Key, v.Value)))),
                    results.TotalCount
                );
            }
            catch (Exception ex)
            {
                return new CheckedQueryResults<ProGetFeedPackage>(ex);
            }
        }

        public int QueryCount(PackageQueryOptions options)
        {
            if (this.excluded)
                return 0;

            try
            {
                return this.feed.QueryCount(
                    this.UpdateFilter(options)
                );
            }
            catch
            {
                // Any failure, including a bad filter string, counts as zero packages.
                return 0;
            }
        }
        public int SearchCount(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease)
        {
            if (this.excluded)
                return 0;

            try
            {
                return this.feed.SearchCount(
                    this.UpdateFilter(options),
                    searchTerm,
                    targetFramework,
                    includePrerelease
                );
            }
            catch
            {
                return 0;
            }
 
        }

        void IDisposable.Dispose()
        {
        }

        private PackageQueryOptions UpdateFilter(PackageQueryOptions options)
        {
            var newFilter = this.AppendConnectorFilter(options.Filter);
            // Copies the options when the filter changes, because PackageContext passes one
            // options object to every source, and changing it here would add this connector's
            // filter to the other sources' queries.
            if (newFilter != options.Filter)
            {
                return new PackageQueryOptions
                {
                    Filter = newFilter,
                    OrderBy = options.OrderBy,
                    Select = options.Select,
                    Skip = options.Skip,
                    Top = options.Top,
                    InlineCount = options.InlineCount,
                };
            }
            else
            {
                return options;
            }
        }
        /// <summary>
        /// Turns one name rule into an OData clause on the lowercased Id, doubling single quotes to
        /// escape them in string literals. "Foo" gives (tolower(Id) eq 'foo'). "Foo.*.Core" splits
        /// into "foo." and ".core" and gives (startswith(tolower(Id),'foo.') and
        /// endswith(tolower(Id),'.core')). "*log*" gives (substringof('log',tolower(Id))).
        /// </summary>
        private static string BuildFilterText(string connectorFilter)
        {
            var ruleLowercase = connectorFilter.ToLower();

            if (!connectorFilter.Contains('*'))
            {
                return string.Format("(tolower(Id) eq '{0}')", ruleLowercase.Replace("'", "''"));
            }
            else
            {
                var filterFragments = new List<string>();
                var parts = ruleLowercase.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries);

                var remainingParts = (IEnumerable<string>)parts;

                // The first part anchors the start unless the rule starts with "*"; it is then
                // skipped so it is not also matched as a substring.
                if (!connectorFilter.StartsWith("*"))
                {
                    filterFragments.Add(string.Format("startswith(tolower(Id),'{0}')", parts[0].Replace("'", "''")));
                    remainingParts = remainingParts.Skip(1);
                }

                // Likewise, the last part anchors the end unless the rule ends with "*", and it is
                // dropped from the substring parts.
                if (!connectorFilter.EndsWith("*"))
                {
                    filterFragments.Add(string.Format("endswith(tolower(Id),'{0}')", parts[parts.Length - 1].Replace("'", "''")));
                    remainingParts = remainingParts.Take(remainingParts.Count() - 1);
                }

                // Middle parts only need to appear somewhere in the Id; their order is not
                // checked.
                foreach (var p in remainingParts)
                    filterFragments.Add(string.Format("substringof('{0}',tolower(Id))", p.Replace("'", "''")));

                return "(" + string.Join(" and ", filterFragments) + ")";
            }
        }
        private string AppendConnectorFilter(string query)
        {
            if (string.IsNullOrEmpty(this.odataConnectorFilter))
                return query;

            if (string.IsNullOrWhiteSpace(query))
                return this.odataConnectorFilter;

            // The caller's filter is wrapped in parentheses so an "or" inside it cannot bind
            // across the connector clause: "A or B" becomes "(A or B) and X".
            return string.Format("({0}) and {1}", query, this.odataConnectorFilter);
        }

        private void InitializeConnectorFilter(IEnumerable<ConnectorFilters> connectorFilters, IEnumerable<FeedLicenseUrls> licenseUrls)
        {
            // Rule text is trimmed, and blank rules are ignored.
            var inclusionRules = 
                (from f in connectorFilters where f.Allow_Indicator == "Y" && !string.IsNullOrWhiteSpace(f.Rule_Text) select f.Rule_Text.Trim()).ToList();

            string inclusionQuery = null;
            // An allow rule of "*", or no allow rules at all, adds no inclusion clause, so every
            // name is allowed. Allow rules "Foo" and "Bar*" give ((tolower(Id) eq 'foo') or
            // (startswith(tolower(Id),'bar'))).
            if (!inclusionRules.Contains("*") && inclusionRules.Count > 0)
            {
                var queryText = inclusionRules.Select(BuildFilterText);
                inclusionQuery = ("(" + string.Join(" or ", queryText) + ")");
            }

            var exclusionRules =
                (from f in connectorFilters where f.Allow_Indicator == "N" && !string.IsNullOrWhiteSpace(f.Rule_Text) select f.Rule_Text.Trim()).ToList();

            string exclusionQuery = null;
            
            if (!exclusionRules.Contains("*"))
            {
                if (exclusionRules.Count > 0)
                {
                    var queryText = exclusionRules.Select(BuildFilterText);
                    // The ORed deny matches are negated with "ne true", so a package that matches
                    // any deny rule is dropped.
                    exclusionQuery = ("((" + string.Join(" or ", queryText) + ") ne true)");
                }
            }
            else
            {
                // When excluded, a filter may still be built below, but it is never used because
                // every call returns early.
                this.excluded = true;
            }

            string licenseUrlQuery = null;
            if (licenseUrls.Any())
            {
                // All license URLs are lowercased and joined with "::" into one literal, and a
                // package passes if its lowercased LicenseUrl occurs inside that literal. URLs
                // "x/1" and "x/2" give the literal "x/1::x/2", which LicenseUrl "x/2" matches.
                licenseUrlQuery = "substringof(tolower(LicenseUrl),'" + string.Join("::", licenseUrls.Select(u => u.LicenseUrl_Text.ToLowerInvariant())).Replace("'", "''") + "')";
            }

            // Allow and deny clauses are combined with "and" when both exist; when neither exists
            // the filter stays null.
            if (inclusionQuery != null && exclusionQuery == null)
            {
                this.odataConnectorFilter = inclusionQuery;
            }
            else if (inclusionQuery == null && exclusionQuery != null)
            {
                this.odataConnectorFilter = exclusionQuery;
            }
            else if (inclusionQuery != null && exclusionQuery != null)
            {
                this.odataConnectorFilter = string.Format("({0} and {1})", inclusionQuery, exclusionQuery);
            }

            // The license clause is always ANDed onto the name clauses, and it becomes the whole
            // filter when there are no name clauses.
            if (!string.IsNullOrEmpty(licenseUrlQuery) && !string.IsNullOrEmpty(odataConnectorFilter))
            {
                this.odataConnectorFilter = string.Format("({0} and {1})", odataConnectorFilter, licenseUrlQuery);
            }
            else if (!string.IsNullOrEmpty(licenseUrlQuery))
            {
                this.odataConnectorFilter = licenseUrlQuery;
            }
        }
    }
}
