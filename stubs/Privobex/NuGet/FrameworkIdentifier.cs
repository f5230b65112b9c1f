// Stand-in for the framework's target framework type (Privobex.NuGet.FrameworkIdentifier): parses
// NuGet framework names (net45, net40-client, .NETFramework4.5, .NETFramework,Version=v4.5) and
// finds the best framework a project can reference.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Privobex.NuGet
{
    public sealed class FrameworkIdentifier : IEquatable<FrameworkIdentifier>
    {
        private static readonly Regex NameRegex = new Regex(@"^(?<f>[A-Za-z.]+?)(,Version=)?v?(?<v>[0-9.]*)(-(?<p>\w+)|,Profile=(?<p>\w+))?$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);
        private static readonly Dictionary<string, string> ShortNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [".NETFramework"] = "net",
            ["NETFramework"] = "net",
            [".NETCore"] = "netcore",
            ["winrt"] = "netcore",
            ["win"] = "netcore",
            ["Silverlight"] = "sl",
            ["WindowsPhone"] = "wp",
            [".NETPortable"] = "portable",
            ["MonoAndroid"] = "monoandroid",
            ["MonoTouch"] = "monotouch"
        };

        private FrameworkIdentifier(string name, Version version, string profile)
        {
            this.Name = name;
            this.Version = version;
            this.Profile = profile;
        }

        public string Name { get; }
        public Version Version { get; }
        public string Profile { get; }

        /// <summary>
        /// Returns the parsed framework, or null if the text is not a framework name.
        /// </summary>
        public static FrameworkIdentifier TryParse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return null;

            var m = NameRegex.Match(s.Trim());
            if (!m.Success)
                return null;

            var name = m.Groups["f"].Value;
            name = ShortNames.TryGetValue(name, out var shortName) ? shortName : name.ToLowerInvariant();

            var digits = m.Groups["v"].Value;
            Version version;
            if (digits.Length == 0)
                version = new Version(0, 0);
            else if (digits.Contains("."))
                version = Version.TryParse(digits, out var v) ? v : null;
            else // short form: net45 is 4.5, net451 is 4.5.1
                version = Version.Parse(string.Join(".", digits.Select(c => c.ToString())) + (digits.Length == 1 ? ".0" : string.Empty));

            if (version == null)
                return null;

            return new FrameworkIdentifier(name, version, m.Groups["p"].Value.ToLowerInvariant());
        }

        /// <summary>
        /// Returns the highest of the given frameworks that a project targeting this one can reference, or null.
        /// </summary>
        public FrameworkIdentifier GetBestIdentifierWhichCanBeReferenced(IEnumerable<FrameworkIdentifier> candidates)
        {
            return candidates
                .Where(c => c != null && c.Name == this.Name && c.Version <= this.Version && (c.Profile.Length == 0 || c.Profile == this.Profile))
                .OrderByDescending(c => c.Version)
                .ThenByDescending(c => c.Profile.Length)
                .FirstOrDefault();
        }

        public bool Equals(FrameworkIdentifier other) => other != null && this.Name == other.Name && this.Version == other.Version && this.Profile == other.Profile;
        public override bool Equals(object obj) => this.Equals(obj as FrameworkIdentifier);
        public override int GetHashCode() => this.Name.GetHashCode() ^ this.Version.GetHashCode();
    }
}
