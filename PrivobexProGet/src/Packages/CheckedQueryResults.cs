/*
 * Holds the outcome of a package query as an already-built list, an optional total count and any
 * exception raised while producing it. The constructor forces enumeration, so a failing source is
 * recorded in Error with an empty list rather than throwing when callers iterate later. Success
 * simply reports that no error was recorded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Feeds.NuGet;

namespace Privobex.ProGet.Packages
{
    internal sealed class CheckedQueryResults<TPackage> : IPackageQueryResults<TPackage>, 
          ISequenceSubset<TPackage>, IEnumerable<TPackage>, IEnumerable where TPackage : NuGetPackage
    {
        /// <summary>
        /// Shared empty result which, unlike the error constructor, reports a total count of zero.
        /// </summary>
        public static readonly CheckedQueryResults<TPackage> Empty = new CheckedQueryResults<TPackage>();
        private List<TPackage> packages;

        private CheckedQueryResults()
        {
            this.packages = new List<TPackage>(0);
            this.TotalCount = new int?(0);
        }

        public CheckedQueryResults(IEnumerable<TPackage> packages, int? totalCount = null)
        {
            try
            {
                // The count is set before ToList so that the supplied value is kept even when
                // enumeration fails.
                this.TotalCount = totalCount;
                this.packages = packages.ToList<TPackage>();
            }
            catch (Exception ex)
            {
                this.Error = ex;
                this.packages = new List<TPackage>(0);
            }
        }

        public CheckedQueryResults(Exception error)
        {
            this.packages = new List<TPackage>(0);
            this.Error = error;
        }

        public bool Success => this.Error == null;

        public Exception Error { get; private set; }

        public int? TotalCount { get; private set; }

        public IEnumerator<TPackage> GetEnumerator()
        {
            // The List enumerator struct is boxed to satisfy the interface return type.
            return (IEnumerator<TPackage>)this.packages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)this.GetEnumerator();
        }
    }
}
