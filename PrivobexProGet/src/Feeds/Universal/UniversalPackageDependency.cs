using System;

namespace Privobex.ProGet.Feeds.Universal
{
    /// <summary>
    /// Represents a universal package dependency.
    /// </summary>
    [Undisclosed]
    public sealed class UniversalPackageDependency : IEquatable<UniversalPackageDependency>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UniversalPackageDependency"/> class.
        /// </summary>
        /// <param name="packageGroup">Package group.</param>
        /// <param name="packageName">Package name.</param>
        /// <param name="packageVersion">Package version.</param>
        public UniversalPackageDependency(string packageGroup, string packageName, UniversalPackageVersion packageVersion)
        {
            if (string.IsNullOrEmpty(packageName))
                throw new ArgumentNullException(nameof(packageName));

            this.PackageGroup = packageGroup ?? string.Empty;
            this.PackageName = packageName;
            this.PackageVersion = packageVersion;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UniversalPackageDependency"/> class.
        /// </summary>
        /// <param name="packageGroup">Package group.</param>
        /// <param name="packageName">Package name.</param>
        public UniversalPackageDependency(string packageGroup, string packageName)
            : this(packageGroup, packageName, null)
        {
        }

        /// <summary>
        /// Gets the package group.
        /// </summary>
        public string PackageGroup { get; }

        /// <summary>
        /// Gets the package name.
        /// </summary>
        public string PackageName { get; }

        /// <summary>
        /// Gets the package version.
        /// </summary>
        public UniversalPackageVersion PackageVersion { get; }

        /// <summary>
        /// Parses a package dependency string.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <returns>Universal package dependency with group, name, and version.</returns>
        public static UniversalPackageDependency Parse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                throw new ArgumentNullException(nameof(s));

            var parts = s.Split(new[] { ':' }, 3);
            if (parts.Length == 1)
            {
                var split = ExtractGroup(parts[0]);
                return new UniversalPackageDependency(split.Item1, split.Item2);
            }
            else if (parts.Length == 2)
            {
                if (parts[1] == "*")
                {
                    var split = ExtractGroup(parts[0]);
                    return new UniversalPackageDependency(split.Item1, split.Item2);
                }

                var packageVersion = UniversalPackageVersion.TryParse(parts[1]);
                if (packageVersion != null)
                {
                    var split = ExtractGroup(parts[0]);
                    return new UniversalPackageDependency(split.Item1, split.Item2, packageVersion);
                }
                else
                {
                    return new UniversalPackageDependency(parts[0], parts[1]);
                }
            }
            else
            {
                if (parts[2] == "*")
                    return new UniversalPackageDependency(parts[0], parts[1]);
                else
                    return new UniversalPackageDependency(parts[0], parts[1], UniversalPackageVersion.Parse(parts[2]));
            }
        }

        /// <summary>
        /// Returns a string representation of this instance.
        /// </summary>
        /// <returns>String representation of this instance.</returns>
        public override string ToString() => this.PackageGroup + ":" + this.PackageName + ":" + (this.PackageVersion?.ToString() ?? "*");
        /// <summary>
        /// Returns a value indicating whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">Object to compare to this instance.</param>
        /// <returns>True if they are equal; otherwise false.</returns>
        public bool Equals(UniversalPackageDependency other)
        {
            if (ReferenceEquals(this, other))
                return true;
            if (other == null)
                return false;
            return this.PackageGroup == other.PackageGroup && this.PackageName == other.PackageName && this.PackageVersion == other.PackageVersion;
        }
        /// <summary>
        /// Returns a value indicating whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">Object to compare to this instance.</param>
        /// <returns>True if they are equal; otherwise false.</returns>
        public override bool Equals(object obj) => this.Equals(obj as UniversalPackageDependency);
        /// <summary>
        /// Returns the hash code for this object.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            int v = 0;
            if (this.PackageVersion != null)
            {
                v = this.PackageVersion.GetHashCode();
            }

            return this.PackageGroup.GetHashCode() ^ this.PackageName.GetHashCode() ^ v;
        }

        private static Tuple<string, string> ExtractGroup(string fullName)
        {
            string packageGroup, packageName;
            var index = fullName.LastIndexOf('/');
            if (index >= 0)
            {
                packageGroup = fullName.Substring(0, index);
                packageName = fullName.Substring(index + 1);
            }
            else
            {
                packageGroup = string.Empty;
                packageName = fullName;
            }

            return Tuple.Create(packageGroup, packageName);
        }
    }
}
