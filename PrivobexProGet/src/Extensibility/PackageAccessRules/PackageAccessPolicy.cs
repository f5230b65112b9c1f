using System.Collections.Generic;
using System.Linq;

namespace Privobex.ProGet.Extensibility.PackageAccessRules
{
    /// <summary>
    /// Represents the access policy for a package in a feed.
    /// </summary>
    public struct PackageAccessPolicy
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageAccessPolicy" /> structure.
        /// </summary>
        /// <param name="canDownload">If set to <c>true</c> access is allowed, otherwise <c>false</c>.</param>
        public PackageAccessPolicy(bool canDownload)
            : this(canDownload, null)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageAccessPolicy" /> structure.
        /// </summary>
        /// <param name="canDownload">If set to <c>true</c> access is allowed, otherwise <c>false</c>.</param>
        /// <param name="description">The description.</param>
        public PackageAccessPolicy(bool canDownload, string description)
        {
            this.CanDownload = canDownload;
            this.Description = description;
        }

        internal PackageAccessPolicy(IList<PackageAccessPolicy> policies)
        {
            if (policies == null || policies.Count == 0)
            {
                this.CanDownload = true;
                this.Description = null;
                return;
            }

            if (policies.Count == 1)
            {
                this.Description = policies[0].Description;
                this.CanDownload = policies[0].CanDownload;
                return;
            }

            this.CanDownload = policies.All(p => p.CanDownload);
            this.Description = string.Join(" ", policies.Select(p => p.Description));
        }

        /// <summary>
        /// Gets a value indicating whether access is allowed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if access is allowed, otherwise <c>false</c>.
        /// </value>
        public bool CanDownload { get; }
        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; }

        /// <summary>
        /// Gets a value representing allowed access.
        /// </summary>
        /// <value>
        /// The allowed.
        /// </value>
        public static PackageAccessPolicy Allowed => new PackageAccessPolicy(true);
    }
}
