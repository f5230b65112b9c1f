using System.Linq;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Determines how to proceed when invalidating a package in a provider
    /// </summary>
    public enum PackagesChangedAction
    {
        /// <summary>
        /// A package that did not exist previously should be published
        /// </summary>
        Add,
        /// <summary>
        /// A package should be removed
        /// </summary>
        Remove,
        /// <summary>
        /// A package exists, but its data has changed, and the data needs to be refreshed from the store
        /// </summary>
        Change,
        /// <summary>
        /// All packages and their data have changed and should be refreshed
        /// </summary>
        Reset
    }
}
