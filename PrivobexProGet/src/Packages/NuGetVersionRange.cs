/*
 * Parses NuGet-style version range strings into optional lower and upper bounds with exclusivity
 * flags. It renders them back as NuGet interval notation ("N") or as a readable inequality ("G").
 * Only the constructor sets the properties. Both renderers test the cases in the same order: no
 * bounds, exact version, lower bound only, upper bound only, then both bounds.
 */
using System;

namespace Privobex.ProGet.Packages
{
    [Serializable]
    public sealed class NuGetVersionRange : IFormattable
    {
        public NuGetVersionRange(string versionRange)
        {
            // A null, empty or whitespace-only string leaves both bounds null, which
            // IsLatestVersion reports as no constraint.
            if (string.IsNullOrWhiteSpace(versionRange))
                return;

            var split = versionRange.Split(',');
            if (split.Length == 1)
            {
                // A bracketed single value such as "[1.0]" pins an exact version by giving both
                // bounds the same string. Any other single value, such as "1.0", becomes an
                // inclusive lower bound with no upper bound.
                if (split[0].StartsWith("[") && split[0].EndsWith("]"))
                {
                    this.MinVersion = split[0].Substring(1, split[0].Length - 2);
                    this.MaxVersion = this.MinVersion;
                }
                else
                {
                    this.MinVersion = split[0];
                }
            }
            else if (split.Length == 2)
            {
                // With two parts, only a leading "(" or a trailing ")" marks a bound exclusive. An
                // empty side, as in "(,2.0)", leaves that bound null. For example, "(1.0,2.0]"
                // gives min 1.0 exclusive and max 2.0 inclusive.
                this.IsMinVersionExclusive = split[0].StartsWith("(");
                var min = split[0].TrimStart('(', '[');
                if (!string.IsNullOrEmpty(min))
                    this.MinVersion = min;

                this.IsMaxVersionExclusive = split[1].EndsWith(")");
                var max = split[1].TrimEnd(')', ']');
                if (!string.IsNullOrEmpty(max))
                    this.MaxVersion = max;
            }
            else
            {
                throw new ArgumentException("Invalid version range.");
            }
        }

        public string MinVersion { get; private set; }
        public string MaxVersion { get; private set; }
        public bool IsMinVersionExclusive { get; private set; }
        public bool IsMaxVersionExclusive { get; private set; }
        public bool IsLatestVersion
        {
            get { return this.MinVersion == null && this.MaxVersion == null; }
        }

        public override string ToString()
        {
            return this.ToFriendlyString();
        }
        public string ToString(string format)
        {
            // A null or empty format falls back to "G", and any format other than "G" or "N"
            // throws.
            if (string.IsNullOrEmpty(format))
                format = "G";

            switch (format)
            {
                case "G":
                    return this.ToFriendlyString();
                case "N":
                    return this.ToNuGetString();
                default:
                    throw new FormatException(string.Format("The format string {0} is not supported.", format));
            }
        }
        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            return this.ToString(format);
        }

        private string ToNuGetString()
        {
            if (this.IsLatestVersion) return string.Empty;
            // This is tested after IsLatestVersion because two null bounds would also compare
            // equal here.
            if (this.MinVersion == this.MaxVersion) return "[" + this.MinVersion + "]";
            if (this.MaxVersion == null) return this.MinVersion;
            if (this.MinVersion == null) return "(," + this.MaxVersion + (this.IsMaxVersionExclusive ? ')' : ']');
            // With both bounds present, each flag picks its bracket, so min 1.0 exclusive and max
            // 2.0 inclusive give "(1.0,2.0]" again.
            return string.Format("{0}{1},{2}{3}", this.IsMinVersionExclusive ? '(' : '[', this.MinVersion, this.MaxVersion, this.IsMaxVersionExclusive ? ')' : ']');
        }
        private string ToFriendlyString()
        {
            if (this.IsLatestVersion) return "Latest Version";
            if (this.MinVersion == this.MaxVersion) return "x = " + this.MinVersion;
            if (this.MaxVersion == null) return this.MinVersion + " ≤ x";
            if (this.MinVersion == null) return "x " + (this.IsMaxVersionExclusive ? '<' : '≤') + " " + this.MaxVersion;
            // The same range reads "1.0 < x ≤ 2.0".
            return string.Format("{0} {1} x {2} {3}", this.MinVersion, this.IsMinVersionExclusive ? '<' : '≤', this.IsMaxVersionExclusive ? '<' : '≤', this.MaxVersion);
        }
    }
}
