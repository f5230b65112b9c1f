using System;
using System.Collections;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Represents package data.
    /// </summary>
    public sealed class PackageStorePackage : IEquatable<PackageStorePackage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageStorePackage"/> class.
        /// </summary>
        /// <param name="id">NuGet package identifier.</param>
        /// <param name="version">NuGet package version.</param>
        /// <param name="lastUpdated">Date the package was last updated.</param>
        /// <param name="size">Size of package in bytes.</param>
        public PackageStorePackage(string id, string version, DateTime lastUpdated, long size)
        {
            if (string.IsNullOrEmpty(id))
                throw new ArgumentNullException("id");
            if (string.IsNullOrEmpty(version))
                throw new ArgumentNullException("version");
            if (size < 0)
                throw new ArgumentOutOfRangeException("size");

            this.Id = id;
            this.Version = version;
            this.LastUpdated = lastUpdated;
            this.Size = size;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageStorePackage"/> class.
        /// </summary>
        /// <param name="id">NuGet package identifier.</param>
        /// <param name="version">NuGet package version.</param>
        /// <param name="lastUpdated">Date the package was last updated.</param>
        /// <param name="size">Size of package in bytes.</param>
        /// <param name="hash">SHA1 hash of package.</param>
        public PackageStorePackage(string id, string version, DateTime lastUpdated, long size, byte[] hash)
            : this(id, version, lastUpdated, size)
        {
            this.Hash = hash;
        }

        /// <summary>
        /// Gets the NuGet package identifier.
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets the NuGet package version.
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Gets the SHA1 hash of the package.
        /// </summary>
        public byte[] Hash { get; private set; }

        /// <summary>
        /// Gets the date the package was last updated.
        /// </summary>
        public DateTime LastUpdated { get; private set; }

        /// <summary>
        /// Gets the size of the package in bytes.
        /// </summary>
        public long Size { get; private set; }

        /// <summary>
        /// Determines if two packages are equivalent.
        /// </summary>
        /// <param name="other">Other package.</param>
        /// <returns>True if the two packages are equivalent; otherwise false.</returns>
        public bool Equals(PackageStorePackage other)
        {
            return Equals(this, other);
        }

        /// <summary>
        /// Determines if two packages are equivalent.
        /// </summary>
        /// <param name="obj">Other package.</param>
        /// <returns>True if the two packages are equivalent; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            return Equals(this, obj as PackageStorePackage);
        }

        /// <summary>
        /// Gets a hash code for this instance.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Id) ^ this.Version.GetHashCode();
        }

        /// <summary>
        /// Determines if two packages are equivalent.
        /// </summary>
        /// <param name="package1">First package.</param>
        /// <param name="package2">Second package.</param>
        /// <returns>True if the two packages are equivalent; otherwise false.</returns>
        public static bool Equals(PackageStorePackage package1, PackageStorePackage package2)
        {
            if (object.ReferenceEquals(package1, package2))
                return true;

            if (object.ReferenceEquals(package1, null) || object.ReferenceEquals(package2, null))
                return false;

            if (!string.Equals(package1.Id, package2.Id, StringComparison.OrdinalIgnoreCase) || package1.Version != package2.Version)
                return false;

            if (!ApproxEqual(package1.LastUpdated, package2.LastUpdated))
                return false;

            if (package1.Size != package2.Size)
                return false;

            if (package1.Hash != null && package2.Hash != null)
            {
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(package1.Hash, package2.Hash))
                    return false;
            }

            return true;
        }

        private static bool ApproxEqual(DateTime a, DateTime b)
        {
            // due to timezone issues in data, only compare to the second
            return Math.Abs(a.Ticks - b.Ticks) < 10000000L;
        }
    }
}
