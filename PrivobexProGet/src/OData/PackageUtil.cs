/*
 * Parses version text for filter comparisons without throwing.
 */
using System.Linq.Expressions;
using System.Security.Cryptography;
using Privobex.ProGet.Packages;
using Privobex.NuGet;
using Privobex.NuGet.Packages;

namespace Privobex.ProGet.OData
{
    /// <summary>
    /// Provides utility methods for working with packages.
    /// </summary>
    public static class PackageUtil
    {
        /// <summary>
        /// Returns null for null, empty or whitespace input, and otherwise returns
        /// SemanticVersion.TryParse's out value, ignoring its success flag.
        /// </summary>
        public static SemanticVersion TryParse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return null;

            SemanticVersion v;
            SemanticVersion.TryParse(s, out v);

            return v;
        }
    }
}
