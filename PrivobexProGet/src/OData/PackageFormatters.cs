using System.Data.Services.Common;
using Privobex.ProGet.Packages;
using Privobex.ProGet.Reflection;
using Privobex.Serialization;

namespace Privobex.ProGet.OData
{
    /// <summary>
    /// Provides access to package formatters used in building OData feeds.
    /// </summary>
    public static class PackageFormatters
    {
        /// <summary>
        /// Gets a <see cref="IPackageFormatter"/> instance suitable for building Atom (XML) feeds.
        /// </summary>
        public static readonly IPackageFormatter<ProGetFeedPackage> Atom = new PackageAtomFormatter<ProGetFeedPackage>();

        /// <summary>
        /// Gets a <see cref="IPackageFormatter"/> instance suitable for building JSON feeds.
        /// </summary>
        public static readonly IPackageFormatter<ProGetFeedPackage> Json = new PackageJsonFormatter<ProGetFeedPackage>();
    }
}
