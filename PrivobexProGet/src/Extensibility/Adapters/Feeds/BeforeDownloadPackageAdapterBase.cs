/*
 * Package adapter base for the point before a download. A subclass implements Adapt, which takes
 * and returns a PackageContainer.
 */
using Privobex.NuGet.Packages;

namespace Privobex.ProGet.Extensibility.Adapters.Feeds
{
    /// <summary>
    /// Provides a base class to run before a package is downloaded from ProGet.
    /// </summary>
    /// <remarks>
    /// Unlike HTTP adapters, PackageAdapterBase cannot be set to run "AsAnonymous". This is because PackageAdapterBase can modify
    /// the NuGetPackage object. It does this in a thread safe manner; however, allowing any user to modify package metadata is an
    /// undesirable side-effect.
    /// </remarks>
    public abstract class BeforeDownloadPackageAdapterBase : PackageAdapterBase
    {
        /// <summary>
        /// Unlike its parent's constructor, this one is protected, so outside code can derive from
        /// this type.
        /// </summary>
        protected BeforeDownloadPackageAdapterBase()
        {
        }
    }
}
