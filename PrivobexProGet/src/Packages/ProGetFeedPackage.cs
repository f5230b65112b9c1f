/*
 * A feed package exposed as typed accessors over the NuGetPackage property bag. Each accessor
 * reads a named property and falls back to a default. The two latest-version flags can be
 * overridden by delegates that other code sets. The TryGetProperty override answers those two
 * names through the overrides, so name-based lookups and the typed properties agree.
 */
using System;
using System.Collections.Generic;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Feeds.NuGet;
using NuGetPackage = Privobex.ProGet.Feeds.NuGet.NuGetPackage;

namespace Privobex.ProGet.Packages
{
    public class ProGetFeedPackage : NuGetPackage, IPackage
    {
        /// <summary>
        /// Builds the wrapper from every property of the given package, which must not be null.
        /// </summary>
        public ProGetFeedPackage(NuGetPackage basePackage)
            : base(basePackage.GetAllProperties())
        {
        }
        public ProGetFeedPackage(IEnumerable<NuGetPackagePropertyInfo> properties)
            : base(properties)
        { }

        public bool IsLatestVersionInFeed
        {
            get 
            {
                // This must call base.TryGetProperty. The override answers this name from
                // IsLatestVersion, which falls back to this getter when no delegate is set, so
                // calling it would recurse without end.
                var prop = base.TryGetProperty("IsLatestVersion");
                if (!prop.HasValue)
                    return false;

                // A missing property, a null value and a non-bool value all read as false.
                return (prop.Value.PropertyValue as bool?) ?? false;
            }
        }
        public bool IsAbsoluteLatestVersionInFeed
        {
            get
            {
                var prop = base.TryGetProperty("IsAbsoluteLatestVersion");
                if (!prop.HasValue)
                    return false;

                return (prop.Value.PropertyValue as bool?) ?? false;
            }
        }

        public bool IsLatestVersion
        {
            get
            {
                // A delegate, when set, takes precedence over the stored feed value; setting it
                // back to null restores the stored value.
                if (QueryIsLatestVersion != null)
                    return QueryIsLatestVersion(this);
                else
                    return this.IsLatestVersionInFeed;
            }
        }
        public bool IsAbsoluteLatestVersion
        {
            get
            {
                if (QueryIsAbsoluteLatestVersion != null)
                    return QueryIsAbsoluteLatestVersion(this);
                else
                    return this.IsAbsoluteLatestVersionInFeed;
            }
        }

        public string IconUrl => this.GetPropertyValueOrDefault<string>("IconUrl");
        public string LicenseUrl => this.GetPropertyValueOrDefault<string>("LicenseUrl");
        public string ProjectUrl => this.GetPropertyValueOrDefault<string>("ProjectUrl");
        public int DownloadCount => this.GetPropertyValueOrDefault<int>("DownloadCount");
        public int VersionDownloadCount => this.GetPropertyValueOrDefault<int>("VersionDownloadCount");
        public bool RequireLicenseAcceptance => this.GetPropertyValueOrDefault<bool>("RequireLicenseAcceptance");
        public string ReleaseNotes => this.GetPropertyValueOrDefault<string>("ReleaseNotes");
        public DateTime Published => this.GetPropertyValueOrDefault<DateTime>("Published");
        public string PackageHash => this.GetPropertyValueOrDefault<string>("PackageHash");
        public long PackageSize => this.GetPropertyValueOrDefault<long>("PackageSize");
        public string Copyright => this.GetPropertyValueOrDefault<string>("Copyright");
        public bool Listed => this.GetPropertyValueOrDefault<bool>("Listed");
        public bool IsProGetHosted => this.GetPropertyValueOrDefault<bool>("IsProGetHosted");
        public bool IsLocalPackage => this.GetPropertyValueOrDefault<bool>("IsLocalPackage");
        public bool IsCached => this.GetPropertyValueOrDefault<bool>("IsCached");
        public string DownloadUrl => this.GetPropertyValueOrDefault<string>("DownloadUrl");
        public bool IsPrerelease => this.GetPropertyValueOrDefault<bool>("IsPrerelease");

        string IPackage.Authors => this.Authors.ToString();
        string IPackage.Dependencies => this.Dependencies.ToString();
        string IPackage.PackageSource => this.GetPropertyValueOrDefault<string>("PackageSource");
        /// <summary>
        /// Adapts a parameterless callback to the per-package delegate by ignoring the package
        /// argument, and null clears it. Only IsLatestVersion is affected; IsAbsoluteLatestVersion
        /// keeps its own delegate.
        /// </summary>
        Func<bool> IPackage.GetIsActualLatestVersion { set { this.QueryIsLatestVersion = value != null ? p => value() : (Func<ProGetFeedPackage, bool>)null; } }

        internal Func<ProGetFeedPackage, bool> QueryIsLatestVersion { get; set; }
        internal Func<ProGetFeedPackage, bool> QueryIsAbsoluteLatestVersion { get; set; }

        /// <summary>
        /// For example, if QueryIsLatestVersion returns true and the stored IsLatestVersion is
        /// false, TryGetProperty("IsLatestVersion") reports true. Every other name goes to the base
        /// lookup.
        /// </summary>
        public override NuGetPackagePropertyInfo? TryGetProperty(string propertyName)
        {
            if (propertyName == nameof(this.IsLatestVersion))
            {
                return new NuGetPackagePropertyInfo(propertyName, this.IsLatestVersion);
            }
            else if (propertyName == nameof(this.IsAbsoluteLatestVersion))
            {
                return new NuGetPackagePropertyInfo(propertyName, this.IsAbsoluteLatestVersion);
            }

            return base.TryGetProperty(propertyName);
        }
    }
}
