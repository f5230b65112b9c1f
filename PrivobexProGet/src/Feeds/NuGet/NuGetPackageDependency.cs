/*
 * Describes one dependency as a package id, a version range and an optional target framework. It
 * formats the dependency two ways: "G" for display, and "N" as the colon-separated record that
 * package metadata stores and later splits apart. A null id becomes empty and a null range becomes
 * a range built from null, so formatting never meets nulls there.
 */
using System;
using System.Text.RegularExpressions;
using Privobex.ProGet.Feeds;

namespace Privobex.ProGet.Feeds.NuGet
{
    [Serializable]
    public sealed class NuGetPackageDependency: IFormattable
    {
        public NuGetPackageDependency(string packageId, NuGetDependencyVersionRange versionRange, string targetFramework)
        {
            this.PackageId = packageId ?? string.Empty;
            this.VersionRange = versionRange ?? new NuGetDependencyVersionRange(null);
            this.TargetFramework = targetFramework;
        }
        public NuGetPackageDependency(string packageId, NuGetDependencyVersionRange versionRange)
            : this(packageId, versionRange, null)
        {
        }
        public NuGetPackageDependency(string packageId)
            : this(packageId, null)
        {
        }

        public string PackageId { get; private set; }
        public NuGetDependencyVersionRange VersionRange { get; private set; }
        public string TargetFramework { get; private set; }

        public override string ToString()
        {
            return this.ToString("G");
        }
        /// <summary>
        /// With "G", each standalone x in the range text is replaced by the id unless the range is
        /// the latest-version one, where the id and range are written side by side; the framework
        /// is then appended in parentheses. With "N", the method writes id:range, and when a
        /// framework is set it returns id:range:framework early so no parentheses are added. For
        /// example, id Foo with framework net45 ends in ":net45". Any other format throws
        /// FormatException.
        /// </summary>
        public string ToString(string format)
        {
            if (string.IsNullOrEmpty(format))
                format = "G";

            string val = this.PackageId;

            switch (format)
            {
                case "G":
                    if (!this.VersionRange.IsLatestVersion)
                        val = Regex.Replace(this.VersionRange.ToString(), @"\bx\b", this.PackageId);
                    else
                        val = this.PackageId + " " + this.VersionRange.ToString();

                    break;

                case "N": 
                    val = val + ":" + this.VersionRange.ToString("N");
                    if (!string.IsNullOrEmpty(this.TargetFramework))
                    {
                        val = val + ":" + this.TargetFramework;
                        return val;
                    }

                    break;

                default:
                    throw new FormatException(string.Format("The format string {0} is not supported.", format));
            }

            if (!string.IsNullOrEmpty(this.TargetFramework))
                val = val + " (" + this.TargetFramework + ")";

            return val;
        }

        /// <summary>
        /// The format provider is ignored.
        /// </summary>
        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            return this.ToString(format);
        }
    }
}
