/*
 * Pairs a package's parsed metadata with the stream of its file bytes, both fixed at construction,
 * as the input and output of package adapters.
 */
using System.IO;
using Privobex.NuGet.Packages;
using NuGetPackage = Privobex.ProGet.Feeds.NuGet.NuGetPackage;

namespace Privobex.ProGet.Extensibility.Adapters.Feeds
{
    public sealed class PackageContainer
    {
        public PackageContainer(NuGetPackage metadata, Stream package)
        {
            this.Metadata = metadata;
            this.Stream = package;
        }

        public NuGetPackage Metadata { get; private set; }
        public Stream Stream { get; private set; }
    }
}
