using System;
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;

namespace Privobex.ProGet.Feeds
{
    /// <summary>
    /// Checks a package against the vulnerabilities of a feed's vulnerability sources.
    /// </summary>
    internal static class FeedVulnerabilities
    {
        /// <summary>
        /// A version is blocked when a vulnerability names it (or names no versions) and no assessment allows downloading it.
        /// </summary>
        public static async Task<bool> IsBlockedAsync(int feedId, string packageName, object packageVersion)
        {
            var version = packageVersion?.ToString();
            var vulnerabilities = await new DB.Context(false).Vulnerabilities_GetVulnerabilitiesForPackageAsync(feedId, packageName).ConfigureAwait(false);
            return vulnerabilities.Any(
                v => v.BlockDownload_Indicator != YNIndicator.No
                    && (string.IsNullOrWhiteSpace(v.Package_Versions) || v.Package_Versions.Split(',', ';').Any(s => string.Equals(s.Trim(), version, StringComparison.OrdinalIgnoreCase)))
            );
        }
    }
}
