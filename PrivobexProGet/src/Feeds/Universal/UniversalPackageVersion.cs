/*
 * Parses, compares and formats semantic versions for universal packages. TryParse matches the
 * whole string against a strict pattern and keeps the five parts as text, and Parse throws where
 * TryParse gives null. Equality compares the numbers exactly and the prerelease and build parts
 * ignoring case, and ToString rebuilds the text from the parts.
 */
using System;
using System.Text.RegularExpressions;

namespace Privobex.ProGet.Feeds.Universal
{
    /// <summary>
    /// A universal package version: a semantic version, Major.Minor.Patch[-Prerelease][+Build].
    /// </summary>
    [Undisclosed]
    public sealed class UniversalPackageVersion : IEquatable<UniversalPackageVersion>
    {
        /// <summary>
        /// Each number is 0 or has no leading zero, so 1.02.3 fails. Prerelease and build are
        /// dot-separated runs of letters, digits and hyphens, as in 1.2.3-beta.1+abc.
        /// </summary>
        private static readonly LazyRegex VersionRegex = new LazyRegex(@"^(?<1>0|[1-9][0-9]*)\.(?<2>0|[1-9][0-9]*)\.(?<3>0|[1-9][0-9]*)(-(?<4>[0-9A-Za-z-]+(\.[0-9A-Za-z-]+)*))?(\+(?<5>[0-9A-Za-z-]+(\.[0-9A-Za-z-]+)*))?$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        private UniversalPackageVersion(string major, string minor, string patch, string prerelease, string build)
        {
            this.Major = major;
            this.Minor = minor;
            this.Patch = patch;
            this.Prerelease = prerelease;
            this.Build = build;
        }

        public string Major { get; }
        public string Minor { get; }
        public string Patch { get; }
        public string Prerelease { get; }
        public string Build { get; }

        public static bool operator ==(UniversalPackageVersion a, UniversalPackageVersion b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        public static bool operator !=(UniversalPackageVersion a, UniversalPackageVersion b) => !(a == b);

        /// <summary>
        /// Parses a version string, or returns null if it is not a valid version.
        /// </summary>
        public static UniversalPackageVersion TryParse(string s)
        {
            // A null input is matched as an empty string, which fails, so null yields null rather
            // than an exception.
            var m = VersionRegex.Match(s ?? string.Empty);
            if (!m.Success)
                return null;

            // An absent prerelease or build group matches as empty and is stored as null, so
            // ToString adds no dash or plus for it.
            return new UniversalPackageVersion(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, AH.NullIf(m.Groups[4].Value, string.Empty), AH.NullIf(m.Groups[5].Value, string.Empty));
        }
        public static UniversalPackageVersion Parse(string s)
        {
            return TryParse(s) ?? throw new FormatException("Invalid universal package version: " + s);
        }

        public bool Equals(UniversalPackageVersion other)
        {
            // Comparing the numeric parts as text is exact because the pattern forbids leading
            // zeros.
            return !ReferenceEquals(other, null)
                && this.Major == other.Major && this.Minor == other.Minor && this.Patch == other.Patch
                && string.Equals(this.Prerelease, other.Prerelease, StringComparison.OrdinalIgnoreCase)
                && string.Equals(this.Build, other.Build, StringComparison.OrdinalIgnoreCase);
        }
        public override bool Equals(object obj) => this.Equals(obj as UniversalPackageVersion);
        /// <summary>
        /// The hash uses only the three numbers, so versions that are equal under the
        /// case-insensitive prerelease and build comparison share a hash.
        /// </summary>
        public override int GetHashCode() => this.Major.GetHashCode() ^ this.Minor.GetHashCode() ^ this.Patch.GetHashCode();
        public override string ToString() => this.Major + "." + this.Minor + "." + this.Patch + (this.Prerelease != null ? "-" + this.Prerelease : string.Empty) + (this.Build != null ? "+" + this.Build : string.Empty);
    }
}
