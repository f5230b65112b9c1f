/*
 * Parses a NuGet dependency version range into optional minimum and maximum version strings with
 * exclusive flags. It can test a NuGetVersion against those bounds and write the range back out as
 * NuGet bracket syntax (format N) or as a readable inequality (format G, the default). The bounds
 * stay as strings, and ContainsVersion parses them with NuGetVersion.Parse on every call. A range
 * with neither bound means the latest version and contains every version.
 * RequireExplicitMinVersion turns a bare version into an exact-match range.
 */
using System;
using NuGetVersion = Privobex.NuGet.SemanticVersion;

namespace Privobex.ProGet.Feeds.NuGet
{
    /// <summary>
    /// Represents a DL/NuGet dependency version range, e.g. [1.0,2.0).
    /// </summary>
    [Serializable]
    public sealed class NuGetDependencyVersionRange : IFormattable
    {
        public NuGetDependencyVersionRange(string versionRange)
        {
            // Null or whitespace leaves both bounds null, which IsLatestVersion reports as the
            // latest version.
            if (string.IsNullOrWhiteSpace(versionRange))
                return;

            string[] parts = versionRange.Split(new[] { ',' });
            // A single part is either an exact match such as [1.0], which gives min = max = 1.0,
            // or a bare 1.0, which is an inclusive minimum with no maximum and is marked as not
            // explicit.
            if (parts.Length == 1)
            {
                parts[0] = parts[0].Trim();
                if (parts[0].StartsWith("[") && parts[0].EndsWith("]"))
                {
                    this.MinVersion = parts[0].Substring(1, parts[0].Length - 2);
                    this.MaxVersion = this.MinVersion;
                    this.IsMinVersionExplicit = true;
                }
                else
                {
                    this.MinVersion = parts[0];
                    this.IsMinVersionExplicit = false;
                }
            }
            else if (parts.Length == 2)
            {
                parts[0] = parts[0].Trim();
                parts[1] = parts[1].Trim();

                // Two parts always count as an explicit minimum, even when the minimum side is
                // empty.
                this.IsMinVersionExplicit = true;
                // Only a leading ( or a trailing ) makes a bound exclusive; any other start or
                // end, including no bracket at all, is inclusive. For (1.0,2.0] the minimum 1.0 is
                // exclusive and the maximum 2.0 inclusive; for (,2.0) the minimum stays null.
                this.IsMinVersionExclusive = parts[0].StartsWith("(");
                string min = parts[0].TrimStart('(', '[');
                if (!string.IsNullOrWhiteSpace(min))
                    this.MinVersion = min.Trim();

                this.IsMaxVersionExclusive = parts[1].EndsWith(")");
                string max = parts[1].TrimEnd(')', ']');
                if (!string.IsNullOrWhiteSpace(max))
                    this.MaxVersion = max.Trim();
            }
            else
            {
                // Three or more comma-separated parts are rejected.
                throw new ArgumentException("Invalid version range.");
            }
        }

        /// <summary>
        /// Used only by RequireExplicitMinVersion, which builds a range through the private
        /// setters.
        /// </summary>
        private NuGetDependencyVersionRange() { }

        /// <summary>
        /// Gets the minimum version, or null if this property is not specified.
        /// </summary>
        public string MinVersion { get; private set; }
        /// <summary>
        /// Gets the maximum version, or null if this property is not specified.
        /// </summary>
        public string MaxVersion { get; private set; }
        /// <summary>
        /// Gets a value indicating if the minimum version is exclusive.
        /// </summary>
        public bool IsMinVersionExclusive { get; private set; }
        /// <summary>
        /// Gets a value indicating if the maximum version is exclusive.
        /// </summary>
        public bool IsMaxVersionExclusive { get; private set; }
        /// <summary>
        /// Gets a value indicating if this range refers to the latest version.
        /// </summary>
        public bool IsLatestVersion => this.MinVersion == null && this.MaxVersion == null;
        /// <summary>
        /// Gets a value indcating if the min version is part of the string source.
        /// </summary>
        public bool IsMinVersionExplicit { get; private set; }

        public override string ToString()
        {
            return ToFriendlyString();
        }
        public string ToString(string format)
        {
            // A null or empty format falls back to G; any format other than G and N throws
            // FormatException.
            if (string.IsNullOrEmpty(format))
                format = "G";

            switch (format)
            {
                case "G":
                    return ToFriendlyString();
                case "N":
                    return ToNuGetString();
                default:
                    throw new FormatException("The format string " + format + " is not supported.");
            }
        }
        /// <summary>
        /// The format provider is ignored, so the output never depends on culture.
        /// </summary>
        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            return this.ToString(format);
        }

        public bool ContainsVersion(NuGetVersion version)
        {
            if (version == null)
                throw new ArgumentNullException(nameof(version));

            // Checked first because a range with no bounds accepts every version without parsing
            // anything.
            if (this.IsLatestVersion)
                return true;

            NuGetVersion minVersion = null;
            NuGetVersion maxVersion = null;
            if (!string.IsNullOrEmpty(this.MinVersion))
                minVersion = NuGetVersion.Parse(this.MinVersion);
            if (!string.IsNullOrEmpty(this.MaxVersion))
                maxVersion = NuGetVersion.Parse(this.MaxVersion);

            if (minVersion != null)
            {
                // An exclusive bound rejects an equal version, while an inclusive one accepts it.
                // For [1.0,2.0), 1.0 and 1.5 are contained and 2.0 is not; a bare 1.0 has no
                // maximum, so 3.0 is contained.
                if ((this.IsMinVersionExclusive && version <= minVersion) || (!this.IsMinVersionExclusive && version < minVersion))
                    return false;
            }

            if (maxVersion != null)
            {
                if ((this.IsMaxVersionExclusive && version >= maxVersion) || (!this.IsMaxVersionExclusive && version > maxVersion))
                    return false;
            }

            return true;
        }
        public NuGetDependencyVersionRange RequireExplicitMinVersion()
        {
            // Only a bare minimum such as 1.0, which was parsed as not explicit, is rewritten into
            // the exact range [1.0]. Every other range, including the latest, is returned
            // unchanged as the same instance.
            if (!this.IsMinVersionExplicit && !string.IsNullOrEmpty(this.MinVersion))
            {
                return new NuGetDependencyVersionRange
                {
                    MinVersion = this.MinVersion,
                    MaxVersion = this.MinVersion,
                    IsMaxVersionExclusive = false,
                    IsMinVersionExclusive = false,
                    IsMinVersionExplicit = true
                };
            }

            return this;
        }

        private string ToNuGetString()
        {
            // The latest check must come first: with both bounds null, the equality test below
            // would otherwise produce [].
            if (this.IsLatestVersion)
                return string.Empty;
            if (this.MinVersion == this.MaxVersion)
                return "[" + this.MinVersion + "]";
            // An inclusive minimum without a maximum is written bare, for example 1.0; an
            // exclusive one is written as (1.0,).
            if (this.MaxVersion == null)
                return this.IsMinVersionExclusive ? "(" + this.MinVersion + ",)" : this.MinVersion;
            // A maximum without a minimum keeps its own closing bracket, for example (,2.0).
            if (this.MinVersion == null)
                return "(," + this.MaxVersion + (this.IsMaxVersionExclusive ? ')' : ']');

            // For example, an exclusive minimum of 1.0 with an inclusive maximum of 2.0 gives
            // (1.0,2.0].
            return string.Format(
                "{0}{1},{2}{3}",
                this.IsMinVersionExclusive ? '(' : '[',
                this.MinVersion,
                this.MaxVersion,
                this.IsMaxVersionExclusive ? ')' : ']'
            );
        }
        private string ToFriendlyString()
        {
            if (this.IsLatestVersion)
                return "Latest Version";
            // As in ToNuGetString, the latest check comes before this equality test because two
            // null bounds are equal; [1.0] reads x = 1.0.
            if (this.MinVersion == this.MaxVersion)
                return "x = " + this.MinVersion;
            if (this.MaxVersion == null)
                return this.MinVersion + " " + (this.IsMinVersionExclusive ? '<' : '≤') + " x";
            if (this.MinVersion == null)
                return "x " + (this.IsMaxVersionExclusive ? '<' : '≤') + " " + this.MaxVersion;

            // For example, (1.0,2.0] reads 1.0 < x ≤ 2.0.
            return string.Format(
                "{0} {1} x {2} {3}",
                this.MinVersion,
                this.IsMinVersionExclusive ? '<' : '≤',
                this.IsMaxVersionExclusive ? '<' : '≤',
                this.MaxVersion
            );
        }
    }
}
