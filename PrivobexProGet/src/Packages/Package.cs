/*
 * Extension helpers for IPackage. One parses the packed Dependencies string into PackageDependency
 * objects; the other is an equality comparer keyed on Id and Version.
 */
using System;
using System.Collections.Generic;
using Privobex.NuGet;
using Privobex.NuGet.Packages;

namespace Privobex.ProGet.Packages
{
    public static class Package
    {
        public static readonly IEqualityComparer<IPackage> Comparer = new PackageComparer();
        /// <summary>
        /// This is an iterator, so the null check and the parsing run on the first MoveNext, not
        /// when the method is called.
        /// </summary>
        public static IEnumerable<PackageDependency> GetDependencies(this IPackage package)
        {
            if (package == null)
                throw new ArgumentNullException("package");

            if (string.IsNullOrWhiteSpace(package.Dependencies))
                yield break;

            // dependencies are stored as package:version|package:version
            foreach (var dependency in package.Dependencies.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // An entry like A:[1.0,2.0) splits into id and range, and any parts after the
                // second are ignored. An entry of A or A: gives a dependency with no range.
                var dependencyParts = dependency.Split(':');
                if (dependencyParts.Length < 2 || string.IsNullOrWhiteSpace(dependencyParts[1]))
                {
                    yield return new PackageDependency(dependencyParts[0]);
                }
                else
                {
                    NuGetVersionRange range;
                    try
                    {
                        // A range that cannot be parsed keeps the dependency with a null range.
                        // Only ArgumentException is caught; any other exception propagates.
                        range = new NuGetVersionRange(dependencyParts[1]);
                    }
                    catch (ArgumentException)
                    {
                        range = null;
                    }
                    
                    yield return new PackageDependency(dependencyParts[0], range);
                }
            }
        }

        private sealed class PackageComparer : IEqualityComparer<IPackage>
        {
            public bool Equals(IPackage x, IPackage y)
            {
                if (object.ReferenceEquals(x, y))
                    return true;
                if (x == null || y == null)
                    return false;

                // Id is compared with string ==, which is ordinal and case-sensitive.
                return x.Id == y.Id && x.Version == y.Version;
            }
            public int GetHashCode(IPackage obj)
            {
                if (obj == null)
                    return 0;

                // The hash uses only Id, so equal packages always hash alike, and every version of
                // one Id shares a bucket.
                return obj.Id != null ? obj.Id.GetHashCode() : 0;
            }
        }
    }
}
