/*
 * Lets one extension class name another type it replaces, limited to versions matching a range
 * string. IsMasked rejects a null version and answers false when either the masked type name or
 * the range is empty. Otherwise it splits the range with one regex into an operator and a version,
 * and compares.
 */
using System;
using System.Text.RegularExpressions;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Allows an Extension to inform ProGet that it replaces another Extension while preserving backwards compatiblity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class MasksTypeAttribute : Attribute
    {
        /// <summary>
        /// Captures an optional &lt;, &gt; or ! followed by an optional =, then the version text.
        /// For example, "&gt;= 2.1" gives operator &gt;= and version 2.1, while "3.0" gives an
        /// empty operator.
        /// </summary>
        private static readonly Regex VersionRangeRegex = new Regex(@"^(?<e>[<>!]?=?)\s*(?<v>.+)$", RegexOptions.Compiled);

        public MasksTypeAttribute(string maskedTypeName, string version)
        {
            this.MaskedTypeName = maskedTypeName;
            this.Version = version;
        }

        public string MaskedTypeName { get; private set; }
        public string Version { get; private set; }

        public bool IsMasked(Version currentVersion)
        {
            if (currentVersion == null)
            {
                throw new ArgumentNullException("currentVersion");
            }
            if (string.IsNullOrEmpty(this.MaskedTypeName) || (string.IsNullOrEmpty(this.Version)))
            {
                return false;
            }
            return IsVersionInRange(currentVersion, this.Version);
        }

        private static bool IsVersionInRange(Version currentVersion, string range)
        {
            var match = VersionRangeRegex.Match(range);
            if (!match.Success)
                return false;

            Version v;
            // A version that cannot be parsed makes the range match nothing.
            try { v = new Version(match.Groups["v"].Value); }
            catch { return false; }

            string e = match.Groups["e"].Value;
            switch (e)
            {
                case "<":
                    return currentVersion < v;
                case "<=":
                    return currentVersion <= v;
                case ">":
                    return currentVersion > v;
                case ">=":
                    return currentVersion >= v;
                case "!=":
                    return currentVersion != v;
                // An empty operator, "=" or a lone "!" ends up here as exact equality. new
                // Version("3.0") has no build part, so it does not equal 3.0.0.
                default:
                    return currentVersion == v;
            }
        }
    }
}
