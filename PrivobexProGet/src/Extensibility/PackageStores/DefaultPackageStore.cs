/*
 * Package store that keeps packages in a local folder, backed by a DirectoryFileSystem whose root
 * is set through the constructor or through RootPath.
 */
using System.ComponentModel;
using Privobex.ProGet.Extensibility.FileSystems;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Default package store for ProGet.
    /// </summary>
    [DisplayName("Default Package Store")]
    [Description("Stores packages in a file system directory.")]
    public class DefaultPackageStore : FileSystemPackageStore
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultPackageStore"/> class.
        /// </summary>
        public DefaultPackageStore()
        {
            // The root stays unset here, so RootPath must be given an absolute path before any
            // file operation, or the operation throws InvalidOperationException.
            this.FileSystem = new DirectoryFileSystem();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultPackageStore"/> class.
        /// </summary>
        public DefaultPackageStore(string rootPath)
        {
            this.FileSystem = new DirectoryFileSystem(rootPath);
        }

        /// <summary>
        /// Gets or sets the root path of the package store.
        /// </summary>
        [Persistent]
        public string RootPath
        {
            // The cast always succeeds because both constructors assign a DirectoryFileSystem and
            // the property has no setter.
            get => ((DirectoryFileSystem)this.FileSystem).RootDirectory;
            set => ((DirectoryFileSystem)this.FileSystem).RootDirectory = value;
        }

        /// <summary>
        /// Gets the file system containing the packages.
        /// </summary>
        public override FileSystem FileSystem { get; }
    }
}
