/*
 * Declares the package source and query result contracts and builds one result list from several
 * sources' results. The constructor collects failed results as errors and merges the rest in
 * order, with earlier sources winning. It then attaches latest-version checks that look at the
 * whole merged set, and only after that filters, orders and cuts the list. Packages dropped by the
 * filter therefore still count when deciding which version is latest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Privobex.NuGet.Packages;
using Privobex.ProGet.OData;

namespace Privobex.ProGet.Packages
{
    public interface IPackageSource<TPackage> : IDisposable
    {
        IPackageQueryResults<TPackage> Query(PackageQueryOptions options);
        IPackageQueryResults<TPackage> Search(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease);

        int QueryCount(PackageQueryOptions options);
        int SearchCount(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease);
    }

    public interface IPackageQueryResults<out TPackage> : ISequenceSubset<TPackage>
    {
        bool Success { get; }
        Exception Error { get; }
    }

    /// <summary>
    /// Results of one query over several package sources.
    /// </summary>
    public interface ICombinedQueryResults<out TPackage> : ISequenceSubset<TPackage>
    {
        /// <summary>
        /// Errors of the sources whose query failed.
        /// </summary>
        IEnumerable<Exception> Errors { get; }
    }

    /// <summary>
    /// Merges the results of several sources: the first source's package wins for a given id and
    /// version, latest-version flags are worked out over the merged packages, then the filter,
    /// order and top are applied again to the whole.
    /// </summary>
    internal sealed class CombinedQueryResults : ICombinedQueryResults<ProGetFeedPackage>
    {
        private readonly List<ProGetFeedPackage> packages;
        private readonly List<Exception> errors = new List<Exception>();

        public CombinedQueryResults(IEnumerable<IPackageQueryResults<ProGetFeedPackage>> results, int? top, string filter, string orderBy)
        {
            var merged = new List<ProGetFeedPackage>();
            var seen = new HashSet<IPackage>(Package.Comparer);
            // The total starts at zero and turns null as soon as a successful source reports none;
            // null plus any count stays null, so one unknown total makes the whole total unknown.
            // Failed sources add nothing to it.
            int? totalCount = 0;

            foreach (var result in results)
            {
                if (!result.Success)
                {
                    this.errors.Add(result.Error);
                    continue;
                }

                totalCount = result.TotalCount != null ? totalCount + result.TotalCount : null;
                // seen.Add returns false for an id and version already taken, so a later source's
                // duplicate is skipped, though its source total was already added above.
                merged.AddRange(result.Where(p => seen.Add(p)));
            }

            // Ids are grouped ignoring case, so Foo 2.0 and foo 1.0 are weighed as one package.
            var versions = merged.ToLookup(p => p.Id, StringComparer.OrdinalIgnoreCase);
            foreach (var package in merged)
            {
                package.QueryIsAbsoluteLatestVersion = p => !versions[p.Id].Any(v => v.Version > p.Version);
                package.QueryIsLatestVersion = p => p.Version.SpecialVersion.Length == 0 && !versions[p.Id].Any(v => v.Version.SpecialVersion.Length == 0 && v.Version > p.Version);
            }

            IEnumerable<ProGetFeedPackage> q = merged.ApplyODataFilter(filter).ApplyODataOrderBy(orderBy);
            if (top != null)
                q = q.Take(top.Value);

            this.packages = q.ToList();
            this.TotalCount = totalCount;
        }

        public int? TotalCount { get; }
        public IEnumerable<Exception> Errors => this.errors;

        public IEnumerator<ProGetFeedPackage> GetEnumerator() => this.packages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}
