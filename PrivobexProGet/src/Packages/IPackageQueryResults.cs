/*
 * Query results combine a package sequence with a success flag and an error. The sealed
 * implementation runs the source once, up front, and afterwards only replays the stored list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privobex.ProGet.Packages
{
    public interface IPackageQueryResults : IEnumerable<IPackage>
    {
        bool Success { get; }
        Exception Error { get; }
    }

    /// <summary>
    /// The constructor calls ToList, so an exception from a deferred query is caught at
    /// construction and stored in Error instead of escaping later. On failure any partial results
    /// are dropped and the list is empty. Passing a null error leaves Success true with no
    /// packages.
    /// </summary>
    internal sealed class CheckedQueryResults : IPackageQueryResults
    {
        private List<IPackage> packages;

        public CheckedQueryResults(IEnumerable<IPackage> packages)
        {
            try
            {
                this.packages = packages.ToList();
            }
            catch (Exception ex)
            {
                this.Error = ex;
                this.packages = new List<IPackage>(0);
            }
        }
        public CheckedQueryResults(Exception error)
        {
            this.packages = new List<IPackage>(0);
            this.Error = error;
        }

        public bool Success
        {
            get { return this.Error == null; }
        }
        public Exception Error { get; private set; }

        public IEnumerator<IPackage> GetEnumerator()
        {
            return this.packages.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
