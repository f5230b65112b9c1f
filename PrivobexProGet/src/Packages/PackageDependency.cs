/*
 * Pairs a package id with a version range and formats the pair in the range's two styles, passing
 * the range part to NuGetVersionRange.ToString.
 */
using System;

namespace Privobex.ProGet.Packages
{
    [Serializable]
    public sealed class PackageDependency : IFormattable
    {
        public PackageDependency(string packageId, NuGetVersionRange versionRange)
        {
            // An empty id is rejected as well as a null one, and both throw ArgumentNullException.
            if (string.IsNullOrEmpty(packageId))
                throw new ArgumentNullException("packageId");

            this.PackageId = packageId;
            // A missing range becomes an unbounded one, so VersionRange is never null and the
            // formatting below needs no null check.
            this.VersionRange = versionRange ?? new NuGetVersionRange(null);
        }
        public PackageDependency(string packageId)
            : this(packageId, null)
        {
        }

        public string PackageId { get; private set; }
        public NuGetVersionRange VersionRange { get; private set; }

        public override string ToString()
        {
            return this.ToString("G");
        }
        public string ToString(string format)
        {
            if (string.IsNullOrEmpty(format))
                format = "G";

            switch (format)
            {
                case "G":
                    // For id "Pkg" with range "[1.0,2.0)", "G" gives "Pkg: 1.0 ≤ x < 2.0", while
                    // "N" gives "Pkg:[1.0,2.0)" with no space after the colon.
                    return this.PackageId + ": " + this.VersionRange.ToString("G");
                case "N":
                    return this.PackageId + ":" + this.VersionRange.ToString("N");
                default:
                    throw new FormatException(string.Format("The format string {0} is not supported.", format));
            }
        }
        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            return this.ToString(format);
        }
    }
}
