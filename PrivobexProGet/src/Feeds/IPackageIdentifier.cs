using System;

namespace Privobex.ProGet.Feeds
{
    /// <summary>
    /// Identifies a package of any feed type by group, name and version.
    /// </summary>
    public interface IPackageIdentifier
    {
        string Group { get; }
        string Name { get; }
        object Version { get; }
    }

    /// <summary>
    /// A package identifier that also knows when it was modified and its hashes.
    /// </summary>
    public interface IExtendedPackageIdentifier : IPackageIdentifier
    {
        DateTimeOffset? Modified { get; }
        byte[] GetPackageHash(PackageHashAlgorithm algorithm);
    }

    public enum PackageHashAlgorithm
    {
        SHA1,
        SHA512
    }
}
