/*
 * Parses Maven artifact version strings and gives them value equality and a total ordering. Parse
 * first tries StandardVersion.TryParse, which accepts major.minor[.incremental][-qualifier] and
 * holds the numeric parts as BigInteger; any other non-blank string becomes a NonstandardVersion
 * that keeps only its text. The public operators, Equals and CompareTo all go through the static
 * Equals and Compare, which handle shared references and nulls before calling the abstract
 * InternalEquals and InternalCompareTo on the left operand. Standard versions also decode
 * timestamped snapshot qualifiers into a date, a build number and a generic "-SNAPSHOT" form.
 */
using System;
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Privobex.ProGet.Feeds.Maven
{
    /// <summary>
    /// Represents versions of artifacts in a maven repository.
    /// </summary>
    [Serializable]
    public abstract class MavenVersion : IEquatable<MavenVersion>, IComparable<MavenVersion>
    {
        /// <summary>
        /// Private, so only the nested classes can derive and every instance is either a
        /// StandardVersion or a NonstandardVersion; both reject blank text here.
        /// </summary>
        private MavenVersion(string originalString)
        {
            if (string.IsNullOrWhiteSpace(originalString))
                throw new ArgumentNullException(nameof(originalString));

            this.OriginalString = originalString;
        }

        public static bool operator ==(MavenVersion v1, MavenVersion v2)
        {
            return Equals(v1, v2);
        }
        public static bool operator !=(MavenVersion v1, MavenVersion v2)
        {
            return !Equals(v1, v2);
        }
        public static bool operator <(MavenVersion v1, MavenVersion v2)
        {
            return Compare(v1, v2) < 0;
        }
        public static bool operator >(MavenVersion v1, MavenVersion v2)
        {
            return Compare(v1, v2) > 0;
        }
        public static bool operator <=(MavenVersion v1, MavenVersion v2)
        {
            return Compare(v1, v2) <= 0;
        }
        public static bool operator >=(MavenVersion v1, MavenVersion v2)
        {
            return Compare(v1, v2) >= 0;
        }

        /// <summary>
        /// Gets the version string that was parsed to create this object.
        /// </summary>
        public string OriginalString { get; }
        /// <summary>
        /// Gets whether the current version is fully standardized.
        /// </summary>
        /// <remarks>
        /// Versions that don't follow the standard used by Apache Maven are non-canonical.
        /// </remarks>
        public abstract bool IsCanonical { get; }
        /// <summary>
        /// If the current version is in a canonical form, this property returns the generic snapshot version string (with only "SNAPSHOT" in its qualifier).
        /// </summary>
        public abstract MavenVersion GenericSnapshot { get; }

        /// <summary>
        /// Parses a version string into a MavenVersion object.
        /// </summary>
        /// <param name="version">The version string.</param>
        /// <returns>The parsed version.</returns>
        public static MavenVersion Parse(string version)
        {
            if (string.IsNullOrWhiteSpace(version))
                throw new ArgumentNullException(nameof(version));

            // Never returns null for non-blank input: a string that the standard pattern rejects
            // still yields a NonstandardVersion.
            return StandardVersion.TryParse(version) ?? new NonstandardVersion(version);
        }

        public static bool Equals(MavenVersion v1, MavenVersion v2)
        {
            if (object.ReferenceEquals(v1, v2))
                return true;
            if (((object)v1 == null) || ((object)v2 == null))
                return false;

            return v1.InternalEquals(v2);
        }
        public static int Compare(MavenVersion v1, MavenVersion v2)
        {
            if (object.ReferenceEquals(v1, v2))
                return 0;
            // A null version sorts before any non-null one.
            if ((object)v1 == null)
                return -1;
            if ((object)v2 == null)
                return 1;

            return v1.InternalCompareTo(v2);
        }
        public bool Equals(MavenVersion other)
        {
            return Equals(this, other);
        }
        public int CompareTo(MavenVersion other)
        {
            return Compare(this, other);
        }
        public sealed override bool Equals(object obj)
        {
            return this.Equals(obj as MavenVersion);
        }
        /// <summary>
        /// Returns the text as parsed, not a normalized form, so "01.2" and "1.2" print differently
        /// even though they compare equal.
        /// </summary>
        public sealed override string ToString()
        {
            return this.OriginalString;
        }
        /// <summary>
        /// Derived classes must keep hashing consistent with InternalEquals.
        /// </summary>
        public abstract override int GetHashCode();
        internal abstract bool InternalEquals(MavenVersion other);
        internal abstract int InternalCompareTo(MavenVersion other);

        /// <summary>
        /// Represents versions of Maven artifacts that aren't standardized.
        /// </summary>
        [Serializable]
        private sealed class NonstandardVersion : MavenVersion
        {
            public NonstandardVersion(string version)
                : base(version)
            {
            }

            /// <summary>
            /// Gets whether the current version is fully standardized.
            /// </summary>
            /// <remarks>
            /// Versions that don't follow the standard used by Apache Maven are non-canonical.
            /// </remarks>
            public override bool IsCanonical => false;
            /// <summary>
            /// NonstandardVersion does not support this operation.
            /// </summary>
            public override MavenVersion GenericSnapshot
            {
                // Without parsed components there is no snapshot qualifier to replace, so this
                // always returns null.
                get { return null; }
            }

            public override int GetHashCode()
            {
                return this.OriginalString.GetHashCode();
            }
            internal override bool InternalEquals(MavenVersion other)
            {
                // Exact, case-sensitive text match; a NonstandardVersion never equals a
                // StandardVersion, because Parse only creates one when the text fails the standard
                // pattern.
                return this.OriginalString == other.OriginalString;
            }
            internal override int InternalCompareTo(MavenVersion other)
            {
                // Compares text with culture-sensitive string.Compare, so nonstandard versions
                // sort alphabetically rather than numerically, e.g. "10-x" before "9-x".
                return string.Compare(this.OriginalString, other.OriginalString);
            }
        }

        /// <summary>
        /// Represents a standardized Maven artifact version.
        /// </summary>
        [Serializable]
        public sealed class StandardVersion : MavenVersion
        {
            /// <summary>
            /// Major and minor are required digit runs, while incremental and the '-' qualifier are
            /// optional; the qualifier captures everything after the dash that follows the numbers,
            /// so "1.2.3-beta-1" gives the qualifier "beta-1".
            /// </summary>
            private static readonly LazyRegex VersionRegex = new LazyRegex(@"^(?<1>[0-9]+)\.(?<2>[0-9]+)(\.(?<3>[0-9]+))?(-(?<4>.*))?$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);
            /// <summary>
            /// Matches the timestamped snapshot qualifier form: at least eight date digits, a dot,
            /// six time digits, a dash and a build number, as in yyyyMMdd.HHmmss-N.
            /// </summary>
            private static readonly LazyRegex SnapshotQualifierRegex = new LazyRegex(@"^(?<1>\d{8,})\.(?<2>\d{6})-(?<3>\d+)$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

            private StandardVersion(string rawVersion, BigInteger major, BigInteger minor, BigInteger? incremental, string qualifier)
                : base(rawVersion)
            {
                this.Major = major;
                this.Minor = minor;
                this.Incremental = incremental;
                this.Qualifier = qualifier;
            }

            /// <summary>
            /// Gets whether the current version is fully standardized.
            /// </summary>
            /// <remarks>
            /// Versions that don't follow the standard used by Apache Maven are non-canonical.
            /// </remarks>
            public override bool IsCanonical => true;
            /// <summary>
            /// Gets the major component of the version number.
            /// </summary>
            public BigInteger Major { get; }
            /// <summary>
            /// Gets the minor component of the version number.
            /// </summary>
            public BigInteger Minor { get; }
            /// <summary>
            /// Gets the optional incremental component of the version number.
            /// </summary>
            public BigInteger? Incremental { get; }
            /// <summary>
            /// Gets the qualifier component of the version number, which indicates whether the version is a snapshot or release version.
            /// </summary>
            public string Qualifier { get; }

            /// <summary>
            /// Gets a snapshot version with a generic "-SNAPSHOT" qualifier for the current version.
            /// </summary>
            /// <remarks>
            /// Returns null if the current version does not include a snapshot qualifier.
            /// </remarks>
            public override MavenVersion GenericSnapshot
            {
                get
                {
                    // For "1.2.3-" followed by a timestamp qualifier, the qualifier's length is
                    // cut from the end of the text, keeping "1.2.3-", and "SNAPSHOT" is appended;
                    // qualifiers such as "beta", or "SNAPSHOT" itself, give null.
                    if (!string.IsNullOrEmpty(this.Qualifier) && SnapshotQualifierRegex.IsMatch(this.Qualifier))
                        return new StandardVersion(this.OriginalString.Substring(0, this.OriginalString.Length - this.Qualifier.Length) + "SNAPSHOT", this.Major, this.Minor, this.Incremental, "SNAPSHOT");
                    else
                        return null;
                }
            }
            /// <summary>
            /// Gets the date associated with a snapshot qualifier, if the current version includes a snapshot qualifier.
            /// </summary>
            /// <remarks>
            /// Versions that don't have a snapshot qualifier or a non-standard qualifier will return null.
            /// </remarks>
            public DateTime? SnapshotDate
            {
                get
                {
                    // An empty or null qualifier skips matching and returns null at once.
                    var m = string.IsNullOrEmpty(this.Qualifier) ? null : SnapshotQualifierRegex.Match(this.Qualifier);
                    if (m == null)
                        return null;

                    DateTime date;
                    // Joins the date and time groups into fourteen digits and reads them as UTC;
                    // because AdjustToUniversal isn't also given, the result is converted to local
                    // time. Digits that don't form a real date, such as a month of 13, make this
                    // return null.
                    if (DateTime.TryParseExact(m.Groups[1].Value + m.Groups[2].Value, "yyyyMMddHHmmss", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeUniversal, out date))
                        return date;

                    return null;
                }
            }
            /// <summary>
            /// Gets the build number associated with a snapshot qualifier, if the current version includes a snapshot qualifier.
            /// </summary>
            /// <remarks>
            /// Versions that don't have a snapshot qualifier or a non-standard qualifier will return null.
            /// </remarks>
            public BigInteger? BuildNumber
            {
                get
                {
                    var m = string.IsNullOrEmpty(this.Qualifier) ? null : SnapshotQualifierRegex.Match(this.Qualifier);
                    if (m == null)
                        return null;

                    BigInteger build;
                    // The build number is the digit run after the qualifier's final dash, held as
                    // a BigInteger so any length fits.
                    if (BigInteger.TryParse(m.Groups[3].Value, out build))
                        return build;

                    return null;
                }
            }

            /// <summary>
            /// Parses a standardized version string into a MavenVersion object.
            /// </summary>
            /// <param name="version">A version matching the standard used by Apache Maven.</param>
            /// <returns>An appropriate implementation of MavenVersion that represents the value of the version parameter, or null if the string wasn't a standard version.</returns>
            internal static MavenVersion TryParse(string version)
            {
                // Returns null rather than throwing, so Parse can fall back to a
                // NonstandardVersion.
                var m = VersionRegex.Match(version);
                if (!m.Success)
                    return null;

                var buildNumber = m.Groups[3].Value;

                string rawVersion = version;
                BigInteger major = BigInteger.Parse(m.Groups[1].Value);
                BigInteger minor = BigInteger.Parse(m.Groups[2].Value);
                // The third group is empty when the version has only two parts, which leaves
                // Incremental null; ordering treats that differently from zero.
                BigInteger? incremental = string.IsNullOrEmpty(buildNumber) ? (BigInteger?)null : BigInteger.Parse(buildNumber);
                string qualifier = AH.NullIf(m.Groups[4].Value, string.Empty);

                return new StandardVersion(rawVersion, major, minor, incremental, qualifier);
            }

            public override int GetHashCode()
            {
                // A missing incremental hashes like 0, so "1.2" and "1.2.0" share a hash but stay
                // unequal; that collision is allowed because equal versions always hash alike.
                return this.Major.GetHashCode() ^ this.Minor.GetHashCode() ^ (this.Incremental.GetValueOrDefault()).GetHashCode() ^ (this.Qualifier ?? string.Empty).GetHashCode();
            }
            internal override bool InternalEquals(MavenVersion other)
            {
                var o = other as StandardVersion;
                if ((object)o == null)
                    return false;

                // Compares parsed values, so leading zeros don't matter: "1.02" equals "1.2",
                // while "1.2" and "1.2.0" differ because Incremental is null in one of them.
                // Qualifiers must match exactly, including case.
                return this.Major == o.Major && this.Minor == o.Minor && this.Incremental == o.Incremental && this.Qualifier == o.Qualifier;
            }
            internal override int InternalCompareTo(MavenVersion other)
            {
                var o = other as StandardVersion;
                if ((object)o == null)
                    return string.Compare(this.OriginalString, other.OriginalString);

                int c = this.Major.CompareTo(o.Major);
                if (c == 0)
                {
                    c = this.Minor.CompareTo(o.Minor);
                    if (c == 0)
                    {
                        // When all else is equal, a version with an incremental part ranks above
                        // one without it, so "1.2.0" is greater than "1.2".
                        if (this.Incremental != null && o.Incremental != null)
                            c = this.Incremental.Value.CompareTo(o.Incremental.Value);
                        else if (this.Incremental != null && o.Incremental == null)
                            c = 1;
                        else if (this.Incremental == null && o.Incremental != null)
                            c = -1;
                        else
                            c = 0;
                    }
                }
                if (c != 0)
                    return c;

                // A version without a qualifier ranks above any qualified version with the same
                // numbers, so "1.0" is greater than both "1.0-SNAPSHOT" and "1.0-beta".
                if (this.Qualifier == null && o.Qualifier != null)
                    return 1;
                if (this.Qualifier != null && o.Qualifier == null)
                    return -1;

                // Qualifiers are ordered as plain text with culture-sensitive string.Compare, so
                // "10" sorts before "9" and "alpha" before "beta".
                return string.Compare(this.Qualifier, o.Qualifier);
            }
        }
    }
}
