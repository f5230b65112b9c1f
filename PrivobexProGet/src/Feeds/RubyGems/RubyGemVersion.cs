/*
 * Represents and orders RubyGems version strings. Parse sends strings of one to three plain
 * numeric parts to SimpleRubyVersion, each part being 0 or up to eight digits with no leading
 * zero. SimpleRubyVersion stores the parts as ints, using -1 for an absent part, while every other
 * string is kept as raw text in StandardRubyVersion. The operators and the static Equals and
 * Compare handle nulls, then defer to the instance overrides, which compare part by part and treat
 * a non-numeric part as a prerelease marker. Because the base constructor is private, these two
 * nested classes are the only possible subclasses.
 */
using System;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace Privobex.ProGet.Feeds.RubyGems
{
    /// <summary>
    /// Represents a RubyGem version, encpsulating the major, minor, and revision parts of
    /// a RubyGem, e.g. 1.5.3.
    /// </summary>
    [Serializable]
    public abstract class RubyGemVersion : IEquatable<RubyGemVersion>, IComparable<RubyGemVersion>, IComparable
    {
        /// <summary>
        /// Allowing at most eight digits keeps every part within int range, so int.Parse in Parse
        /// cannot overflow. The groups named 1 to 3 are read back as Groups[1] to Groups[3].
        /// </summary>
        private static readonly LazyRegex SimpleVersionRegex = new LazyRegex(@"^(?<1>0|([1-9][0-9]{0,7}))(\.(?<2>0|([1-9][0-9]{0,7}))(\.(?<3>0|([1-9][0-9]{0,7})))?)?$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        private RubyGemVersion()
        {
        }

        public abstract string RawVersion { get; }
        public abstract bool IsPrerelease { get; }

        public abstract bool Equals(RubyGemVersion other);
        public abstract override int GetHashCode();
        public abstract int CompareTo(RubyGemVersion other);

        public static bool operator ==(RubyGemVersion v1, RubyGemVersion v2) => Equals(v1, v2);
        public static bool operator !=(RubyGemVersion v1, RubyGemVersion v2) => !Equals(v1, v2);
        public static bool operator <(RubyGemVersion v1, RubyGemVersion v2) => Compare(v1, v2) < 0;
        public static bool operator >(RubyGemVersion v1, RubyGemVersion v2) => Compare(v1, v2) > 0;
        public static bool operator <=(RubyGemVersion v1, RubyGemVersion v2) => Compare(v1, v2) <= 0;
        public static bool operator >=(RubyGemVersion v1, RubyGemVersion v2) => Compare(v1, v2) >= 0;

        /// <summary>
        /// Parses a version string, e.g. "1.2.3.4", and returns a <see cref="RubyGemVersion"/> object.
        /// </summary>
        /// <param name="s">Version string.</param>
        /// <returns><see cref="RubyGemVersion"/> object.</returns>
        public static RubyGemVersion Parse(string s)
        {
            var m = SimpleVersionRegex.Match(s);
            if (m.Success)
            {
                int v1 = int.Parse(m.Groups[1].Value);
                // -1 marks a missing part and sorts below any real part, so among simple versions
                // 1 < 1.0 < 1.0.0.
                int v2 = -1;
                int v3 = -1;

                var g2 = m.Groups[2];
                if (g2.Success)
                {
                    v2 = int.Parse(g2.Value);

                    var g3 = m.Groups[3];
                    if (g3.Success)
                        v3 = int.Parse(g3.Value);
                }

                return new SimpleRubyVersion(v1, v2, v3);
            }
            else
            {
                return new StandardRubyVersion(s);
            }
        }
        public override string ToString()
        {
            return this.RawVersion;
        }

        public static bool Equals(RubyGemVersion v1, RubyGemVersion v2)
        {
            if (ReferenceEquals(v1, v2))
                return true;

            if (ReferenceEquals(v1, null) || ReferenceEquals(v2, null))
                return false;

            return v1.Equals(v2);
        }
        public static int Compare(RubyGemVersion v1, RubyGemVersion v2)
        {
            if (ReferenceEquals(v1, v2))
                return 0;
            // A null version sorts below every non-null one, and two nulls compare equal.
            if (ReferenceEquals(v1, null))
                return -1;
            if (ReferenceEquals(v2, null))
                return 1;

            return v1.CompareTo(v2);
        }

        public sealed override bool Equals(object obj) => this.Equals(obj as RubyGemVersion);
        /// <summary>
        /// An argument that is not a RubyGemVersion makes the cast throw InvalidCastException. A
        /// null argument reaches the override, which returns 1.
        /// </summary>
        int IComparable.CompareTo(object obj) => this.CompareTo((RubyGemVersion)obj);

        /// <summary>
        /// Any part that int.TryParse rejects, such as beta or rc1, counts as a prerelease marker.
        /// </summary>
        private static bool IsPrereleasePart(string p)
        {
            return !int.TryParse(p, out _);
        }

        [Serializable]
        private sealed class SimpleRubyVersion : RubyGemVersion
        {
            private readonly int v1;
            private readonly int v2;
            private readonly int v3;

            public SimpleRubyVersion(int v1, int v2, int v3)
            {
                this.v1 = v1;
                this.v2 = v2;
                this.v3 = v3;
            }

            public override string RawVersion
            {
                get
                {
                    // Rebuilds the text from the stored ints; for example, (1, 5, -1) gives 1.5.
                    // Parse only accepts forms without leading zeros.
                    if (this.v2 < 0)
                        return this.v1.ToString();

                    var sb = new StringBuilder(32);
                    sb.Append(this.v1);
                    sb.Append('.');
                    sb.Append(this.v2);
                    if (this.v3 >= 0)
                    {
                        sb.Append('.');
                        sb.Append(this.v3);
                    }
                    return sb.ToString();
                }
            }

            public override bool IsPrerelease => false;

            public override bool Equals(RubyGemVersion other)
            {
                if (ReferenceEquals(this, other))
                    return true;

                if (other is null)
                    return false;

                // A simple version never equals a StandardRubyVersion; equality looks only at the
                // three stored ints.
                if (!(other is SimpleRubyVersion v))
                    return false;

                return this.v1 == v.v1 && this.v2 == v.v2 && this.v3 == v.v3;
            }
            public override int GetHashCode()
            {
                unchecked
                {
                    const int FNV_offset = (int)2166136261;
                    const int FNV_prime = 16777619;

                    int r = FNV_offset;
                    // Mixes the three parts in order with the named constants under unchecked
                    // arithmetic, so equal versions, including their -1 markers, hash equally.
                    r = (r * FNV_prime) ^ v1;
                    r = (r * FNV_prime) ^ v2;
                    r = (r * FNV_prime) ^ v3;
                    return r;
                }
            }
            public override int CompareTo(RubyGemVersion other)
            {
                if (ReferenceEquals(this, other))
                    return 0;

                if (other is null)
                    return 1;

                if (other is SimpleRubyVersion v)
                {
                    int c = this.v1.CompareTo(v.v1);
                    if (c == 0)
                    {
                        c = this.v2.CompareTo(v.v2);
                        if (c == 0)
                            c = this.v3.CompareTo(v.v3);
                    }
                    return c;
                }
                else
                {
                    // Against a standard version, the other's raw text is split on dots and
                    // compared with this version's ints one part at a time. The comparison stops
                    // at the first difference; when the other runs out of parts first, a further
                    // part of this version makes it higher.
                    var parts = other.RawVersion.Split('.');
                    if (parts.Length == 0)
                        return 1;

                    int c = ComparePart(this.v1, parts[0]);
                    if (c == 0 && parts.Length > 1)
                    {
                        c = ComparePart(this.v2, parts[1]);
                        if (c == 0 && parts.Length > 2)
                        {
                            c = ComparePart(this.v3, parts[2]);
                            if (c == 0 && parts.Length > 3)
                                c = RubyGemVersion.IsPrereleasePart(parts[3]) ? 1 : -1;
                        }
                        else if (c == 0 && this.v3 >= 0)
                            c = 1;
                    }
                    else if (c == 0 && this.v2 >= 0)
                        c = 1;

                    return c;
                }
            }

            private static int ComparePart(int v, string p)
            {
                // BigInteger lets numeric parts of a standard version exceed int range without
                // failing. A part that is not a number makes this numeric side rank higher: 1.0.5
                // > 1.0.pre.
                if (BigInteger.TryParse(p, out var pv))
                    return new BigInteger(v).CompareTo(pv);
                else
                    return 1;
            }
        }

        [Serializable]
        private sealed class StandardRubyVersion : RubyGemVersion
        {
            private readonly string raw;

            public StandardRubyVersion(string raw)
            {
                this.raw = raw;
            }

            public override string RawVersion => this.raw;

            /// <summary>
            /// A version is a prerelease when its raw text contains any character other than digits
            /// and dots, as in 1.0.rc1.
            /// </summary>
            public override bool IsPrerelease => this.IsPrereleaseVersion();

            public override bool Equals(RubyGemVersion other)
            {
                if (ReferenceEquals(this, other))
                    return true;

                if (other is null)
                    return false;

                if (!(other is StandardRubyVersion v))
                    return false;

                // Equality is an exact, case-sensitive match of the raw text.
                return this.raw == v.raw;
            }
            public override int GetHashCode()
            {
                return this.raw.GetHashCode();
            }
            public override int CompareTo(RubyGemVersion other)
            {
                if (ReferenceEquals(this, other))
                    return 0;

                if (other is null)
                    return 1;

                // Mixed comparisons are always worked out by the simple side and then negated, so
                // both directions follow the same rules.
                if (other is SimpleRubyVersion v)
                    return -v.CompareTo(this);

                string[] thisVersions = this.raw.Split('.');
                string[] otherVersions = other.RawVersion.Split('.');
                for (int i = 0; i < thisVersions.Length; i++)
                {
                    if (i >= otherVersions.Length)
                    {
                        // When this version has more parts and all shared parts tie, a non-numeric
                        // extra part makes it a prerelease and so lower, as in 2.0.pre.b <
                        // 2.0.pre. A numeric extra part makes it higher, as in 2.0.pre.1 >
                        // 2.0.pre.
                        if (IsPrereleasePart(thisVersions[i]))
                            return -1;
                        else
                            return 1;
                    }

                    var thisPart = AH.ParseInt(thisVersions[i]);
                    var otherPart = AH.ParseInt(otherVersions[i]);

                    int c;
                    // Parts that both parse to values compare numerically, and parts that both
                    // fail compare as strings with String.CompareTo, which is culture-sensitive.
                    // If only one side parsed to a value, that side ranks higher: 1.0.5.x >
                    // 1.0.pre.
                    if (thisPart != null && otherPart != null)
                    {
                        c = thisPart.Value.CompareTo(otherPart.Value);
                        if (c != 0)
                            return c;
                    }
                    else if (thisPart == null && otherPart == null)
                    {
                        c = thisVersions[i].CompareTo(otherVersions[i]);
                        if (c != 0)
                            return c;
                    }
                    else
                    {
                        if (thisPart != null)
                            return 1;
                        else
                            return -1;
                    }
                }

                // The same rule applies in mirror when the other version has more parts and all
                // shared parts tie: a non-numeric extra part makes the other lower, so this
                // returns 1.
                if (otherVersions.Length > thisVersions.Length)
                {
                    if (IsPrereleasePart(otherVersions[thisVersions.Length]))
                        return 1;
                    else
                        return -1;
                }

                return 0;
            }

            private bool IsPrereleaseVersion()
            {
                foreach (char c in this.raw)
                {
                    if (c < '0' || c > '9')
                    {
                        if (c != '.')
                            return true;
                    }
                }
                return false;
            }
        }
    }
}
