/*
 * Common base for adapters that take and return a PackageContainer, which holds the package
 * metadata together with its byte stream.
 */
using Privobex.NuGet.Packages;

namespace Privobex.ProGet.Extensibility.Adapters.Feeds
{
    /// <summary>
    /// Provides a base class to modify packages after being pushed to ProGet.
    /// </summary>
    /// <remarks>
    /// Unlike HTTP adapters, PackageAdapterBase cannot be set to run "AsAnonymous". This is because PackageAdapterBase can modify
    /// the NuGetPackage object. It does this in a thread safe manner; however, allowing any user to modify package metadata is an
    /// undesirable side-effect.
    /// </remarks>
    public abstract class PackageAdapterBase : AdapterBase<PackageContainer, PackageContainer>
    {
        /// <summary>
        /// The internal constructor stops outside code from deriving directly, so it subclasses the
        /// after-push or before-download base instead.
        /// </summary>
        internal PackageAdapterBase()
        {
        }
    }
}
