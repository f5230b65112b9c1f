/*
 * Describes one package version as read-only properties that the Atom and JSON formatters turn
 * into feed fields, plus a set-only callback slot.
 */
using System;
using Privobex.NuGet;

namespace Privobex.ProGet.Packages
{
    public interface IPackage
    {
        string Id { get; }
        SemanticVersion Version { get; }
        string Title { get; }
        string Authors { get; }
        string IconUrl { get; }
        string LicenseUrl { get; }
        string ProjectUrl { get; }
        int DownloadCount { get; }
        int VersionDownloadCount { get; }
        bool RequireLicenseAcceptance { get; }
        string Description { get; }
        string Summary { get; }
        string ReleaseNotes { get; }
        DateTime Published { get; }
        DateTime LastUpdated { get; }
        /// <summary>
        /// Package.GetDependencies reads this as id:range entries separated by |.
        /// </summary>
        string Dependencies { get; }
        string PackageHash { get; }
        long PackageSize { get; }
        string Copyright { get; }
        string Tags { get; }
        bool IsAbsoluteLatestVersion { get; }
        bool IsLatestVersion { get; }
        bool Listed { get; }

        string DownloadUrl { get; }
        /// <summary>
        /// The Atom formatter uses this to choose between DownloadUrl and a download path it builds
        /// from the feed.
        /// </summary>
        bool IsProGetHosted { get; }

        string PackageSource { get; }

        Func<bool> GetIsActualLatestVersion { set; }
    }
}
