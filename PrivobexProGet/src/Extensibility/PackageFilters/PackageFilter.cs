using Privobex.ProGet.Feeds;

namespace Privobex.ProGet.Extensibility.PackageFilters
{
    /// <summary>
    /// Decides which packages a feed shows; a feed reads its filters from its configuration.
    /// </summary>
    public abstract class PackageFilter : IExtensible
    {
        /// <summary>
        /// Returns a value indicating whether the specified package is shown.
        /// </summary>
        public abstract bool IsPackageIncluded(IPackageIdentifier package);
    }
}
