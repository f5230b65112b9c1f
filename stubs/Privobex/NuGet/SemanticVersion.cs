// Stand-in for the framework's NuGet version type (Privobex.NuGet.SemanticVersion): a version
// number of up to four parts with an optional -special (prerelease) suffix.
using System;
using System.Text.RegularExpressions;

namespace Privobex.NuGet
{
    [Serializable]
    public sealed class SemanticVersion : IComparable, IComparable<SemanticVersion>, IEquatable<SemanticVersion>
    {
        private static readonly Regex VersionRegex = new Regex(@"^(?<v>\d+(\.\d+){0,3})(-(?<s>[0-9A-Za-z][0-9A-Za-z.-]*))?$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);
        private readonly string originalString;

        public SemanticVersion(string version)
        {
            var v = Parse(version);
            this.Version = v.Version;
            this.SpecialVersion = v.SpecialVersion;
            this.originalString = v.originalString;
        }
        public SemanticVersion(Version version, string specialVersion)
        {
            if (version == null)
                throw new ArgumentNullException(nameof(version));

            // missing build and revision count as 0, so 1.0 equals 1.0.0.0
            this.Version = new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0));
            this.SpecialVersion = specialVersion ?? string.Empty;
            this.originalString = version + (this.SpecialVersion.Length > 0 ? "-" + this.SpecialVersion : string.Empty);
        }
        private SemanticVersion(Version version, string specialVersion, string originalString)
            : this(version, specialVersion)
        {
            this.originalString = originalString;
        }

        public Version Version { get; }
        public string SpecialVersion { get; }

        public static SemanticVersion Parse(string version)
        {
            if (string.IsNullOrEmpty(version))
                throw new ArgumentNullException(nameof(version));

            if (!TryParse(version, out var v))
                throw new ArgumentException("'" + version + "' is not a valid version string.", nameof(version));

            return v;
        }
        public static bool TryParse(string version, out SemanticVersion value)
        {
            value = null;
            if (string.IsNullOrWhiteSpace(version))
                return false;

            var m = VersionRegex.Match(version.Trim());
            if (!m.Success)
                return false;

            var number = m.Groups["v"].Value;
            if (!Version.TryParse(number.Contains(".") ? number : number + ".0", out var v))
                return false;

            value = new SemanticVersion(v, m.Groups["s"].Value, version.Trim());
            return true;
        }

        public int CompareTo(SemanticVersion other)
        {
            if (ReferenceEquals(other, null))
                return 1;

            int result = this.Version.CompareTo(other.Version);
            if (result != 0)
                return result;

            // a release sorts above any prerelease of the same number
            bool empty = this.SpecialVersion.Length == 0, otherEmpty = other.SpecialVersion.Length == 0;
            if (empty || otherEmpty)
                return empty.CompareTo(otherEmpty);

            return StringComparer.OrdinalIgnoreCase.Compare(this.SpecialVersion, other.SpecialVersion);
        }
        int IComparable.CompareTo(object obj) => this.CompareTo(obj as SemanticVersion);
        public bool Equals(SemanticVersion other) => !ReferenceEquals(other, null) && this.CompareTo(other) == 0;
        public override bool Equals(object obj) => this.Equals(obj as SemanticVersion);
        public override int GetHashCode() => this.Version.GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode(this.SpecialVersion);
        public override string ToString() => this.originalString;

        public static bool operator ==(SemanticVersion a, SemanticVersion b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        public static bool operator !=(SemanticVersion a, SemanticVersion b) => !(a == b);
        public static bool operator <(SemanticVersion a, SemanticVersion b) => Compare(a, b) < 0;
        public static bool operator >(SemanticVersion a, SemanticVersion b) => Compare(a, b) > 0;
        public static bool operator <=(SemanticVersion a, SemanticVersion b) => Compare(a, b) <= 0;
        public static bool operator >=(SemanticVersion a, SemanticVersion b) => Compare(a, b) >= 0;

        private static int Compare(SemanticVersion a, SemanticVersion b) => ReferenceEquals(a, null) ? (ReferenceEquals(b, null) ? 0 : -1) : a.CompareTo(b);
    }
}
