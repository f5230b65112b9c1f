using System;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Identifies a package for a <see cref="PackageStore"/>.
    /// </summary>
    [Serializable]
    public class PackageStorePackageId
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageStorePackageId"/> class.
        /// </summary>
        /// <param name="group">Group, namespace, or project.</param>
        /// <param name="name">Name or package ID of the package.</param>
        /// <param name="version">Version of the package.</param>
        public PackageStorePackageId(string group, string name, string version) : this(group, name, version, null) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageStorePackageId"/> class.
        /// </summary>
        /// <param name="group">Group, namespace, or project.</param>
        /// <param name="name">Name or package ID of the package.</param>
        /// <param name="version">Version of the package.</param>
        /// <param name="fileType">Type of file (used by RubyGems feeds to tag platform specific gems).</param>
        public PackageStorePackageId(string group, string name, string version, string fileType)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));
            if (string.IsNullOrEmpty(version))
                throw new ArgumentNullException(nameof(version));

            this.Group = group;
            this.Name = name;
            this.Version = version;
            this.FileType = fileType;
        }

        /// <summary>
        /// Gets the group, namespace, or project of the package.
        /// </summary>
        public string Group { get; }
        /// <summary>
        /// Gets the name or package ID of the package.
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// Gets the version of the package.
        /// </summary>
        public string Version { get; }
        /// <summary>
        /// Gets the type of file for the package (can be null unless this is a RubyGems feed).
        /// </summary>
        public string FileType { get; }
    }
}
