/*
 * Describes whether a package may be downloaded, paired with a description of the reason. The
 * internal list constructor merges several such results into one: download is allowed only when
 * every input allows it, and the combined description is built from all of theirs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Privobex.Documentation;

namespace Privobex.ProGet.Feeds
{
    /// <summary>
    /// Internal ProGetCore use only.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class PackageAccessPolicy
    {
        public static readonly PackageAccessPolicy Allowed = new PackageAccessPolicy(true);
        public static readonly PackageAccessPolicy VulnerabilityBlocked = new PackageAccessPolicy(false, new RichDescription("Blocked due to unassessed security vulnerabilities."));

        private readonly RichDescription description;

        public PackageAccessPolicy(bool canDownload) : this(canDownload, null)
        {
        }

        public PackageAccessPolicy(bool canDownload, RichDescription description)
        {
            this.CanDownload = canDownload;
            // A null description becomes an empty one, so GetDescription never returns null for a
            // policy built by these constructors.
            this.description = description ?? new RichDescription();
        }

        internal PackageAccessPolicy(IList<PackageAccessPolicy> policies)
        {
            // No policies means nothing restricts access, so the result allows download with an
            // empty description.
            if (policies == null || policies.Count == 0)
            {
                this.CanDownload = true;
                this.description = new RichDescription();
                return;
            }

            if (policies.Count == 1)
            {
                this.description = policies[0].GetDescription();
                this.CanDownload = policies[0].CanDownload;
                return;
            }

            // For example, Allowed plus VulnerabilityBlocked gives CanDownload false, because one
            // blocking policy is enough.
            this.CanDownload = policies.All(p => p.CanDownload);
            this.description = new RichDescription(policies.Select(p => p.GetDescription()), " ");
        }

        public bool CanDownload { get; }

        public RichDescription GetDescription() => this.description;
    }
}
