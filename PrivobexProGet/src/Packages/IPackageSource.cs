/*
 * A disposable package store that offers list queries and term searches, each with a count method
 * that takes the same arguments.
 */
using Privobex.NuGet;
using Privobex.NuGet.Packages;

namespace Privobex.ProGet.Packages
{
    public interface IPackageSource : System.IDisposable
    {
        IPackageQueryResults Query(PackageQueryOptions options);
        IPackageQueryResults Search(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease);
        
        int QueryCount(PackageQueryOptions options);
        int SearchCount(PackageQueryOptions options, string searchTerm, string targetFramework, bool includePrerelease);
    }
}
