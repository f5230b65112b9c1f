/*
 * Keeps packages as .nupkg files in one folder, named from id and version, with a _cache subfolder
 * for cached files. Listing reads each file's manifest, so the reported id and version come from
 * the package itself; unreadable files are logged against FeedId and skipped.
 * EnableChangeNotifications starts a FileSystemWatcher whose handlers turn file events into
 * PackagesChanged notifications, and after that PackagesPath is frozen. Every file name built from
 * caller input goes through CombineWithin, which refuses paths that resolve outside the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Privobex.NuGet;
using Privobex.NuGet.Packages;
using NuGetPackage = Privobex.ProGet.Feeds.NuGet.NuGetPackage;
using Privobex.ProGet.Data;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    public class DirectoryPackageStore : PackageStoreBase
    {
        private string rootPath;
        private FileSystemWatcher fileWatcher;
        /// <summary>
        /// Null means no polling interval is reported. The parameterless constructor sets 60.
        /// </summary>
        private int? pollFrequency = null;

        public DirectoryPackageStore()
        {
            this.pollFrequency = 60;
        }

        public DirectoryPackageStore(int? pollFrequency)
        {
            this.pollFrequency = pollFrequency;
        }

        public string PackagesPath
        {
            get
            {
                return this.rootPath;
            }
            set
            {
                // Once created, the watcher is bound to the old folder, so a new path would leave
                // events coming from the wrong place.
                if (this.fileWatcher != null)
                {
                    throw new InvalidOperationException("Path cannot be changed after monitoring has begun.");
                }

                this.rootPath = value;
            }
        }
        public override int? PollFrequency
        {
            get { return this.pollFrequency; }
        }

        public override IEnumerable<PackageStorePackage> EnumeratePackages()
        {
            if (string.IsNullOrWhiteSpace(this.rootPath))
                throw new InvalidOperationException("Packages path has not been specified.");

            // A folder that is configured but missing counts as an empty store rather than an
            // error.
            if (!Directory.Exists(this.rootPath))
                return Enumerable.Empty<PackageStorePackage>();

            // The query is deferred, so files are opened and parsed only as the caller enumerates.
            // The EndsWith test keeps names ending in .nupkg and drops symbol packages:
            // Foo.1.0.symbols.nupkg is skipped, while Foo.1.0.nupkg is read. Size and UTC write
            // time come from a FileInfo taken after the read.
            return from p in Directory.EnumerateFiles(this.rootPath, "*.nupkg", SearchOption.TopDirectoryOnly)
                   where p.EndsWith(".nupkg", StringComparison.OrdinalIgnoreCase) && !p.EndsWith(".symbols.nupkg", StringComparison.OrdinalIgnoreCase)
                   let file = this.TryReadPackage(p)
                   where file != null
                   select new
                   {
                       Package = file,
                       FileName = p
                   } into p
                   select new
                   {
                       Package = p.Package,
                       FileInfo = new FileInfo(p.FileName)
                   } into p
                   select new PackageStorePackage(p.Package.Id, p.Package.Version.ToString(), p.FileInfo.LastWriteTimeUtc, p.FileInfo.Length);
        }
        public override Stream OpenRead(string packageId, SemanticVersion packageVersion)
        {
            if (string.IsNullOrEmpty(packageId))
                throw new ArgumentNullException("packageId");
            if (packageVersion == null)
                throw new ArgumentNullException("packageVersion");
            if (string.IsNullOrWhiteSpace(this.rootPath))
                throw new InvalidOperationException("Packages path has not been specified.");

            // The folder is created first, so a missing package surfaces as FileNotFoundException
            // from the FileStream rather than as a missing-directory error.
            Directory.CreateDirectory(this.rootPath);
            // For id Foo and version 1.2.0 this builds Foo.1.2.0.nupkg, with the version text
            // taken from SemanticVersion.ToString.
            string fileName = CombineWithin(this.rootPath, string.Format("{0}.{1}.nupkg", packageId, packageVersion));

            // Sharing read, write and delete lets others read, rewrite or delete the file while
            // this stream is open.
            return new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
        }
        public override Stream Create(string packageId, SemanticVersion packageVersion, bool allowOverwrite)
        {
            if (string.IsNullOrEmpty(packageId))
                throw new ArgumentNullException("packageId");
            if (packageVersion == null)
                throw new ArgumentNullException("packageVersion");
            if (string.IsNullOrWhiteSpace(this.rootPath))
                throw new InvalidOperationException("Packages path has not been specified.");

            Directory.CreateDirectory(this.rootPath);
            string fileName = CombineWithin(this.rootPath, string.Format("{0}.{1}.nupkg", packageId, packageVersion));

            try
            {
                // CreateNew fails when the file already exists, which is how a duplicate push is
                // refused. Create truncates an existing file instead.
                return new FileStream(fileName, allowOverwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete);
            }
            catch (IOException)
            {
                // With overwrite off, the IOException is reported as
                // PackageAlreadyExistsException. With overwrite on, it propagates unchanged.
                if (!allowOverwrite)
                    throw new PackageAlreadyExistsException(packageId, packageVersion.ToString(), false);
                else
                    throw;
            }
        }
        public override Stream OpenReadFromCache(string packageFileName)
        {
            if (string.IsNullOrEmpty(packageFileName)) throw new ArgumentNullException("packageFileName");

            try
            {
                // Any failure yields null, just like a cache miss. This covers an unset root path,
                // a name that resolves outside the cache folder, and a file removed between the
                // check and the open.
                var filePath = CombineWithin(Path.Combine(this.rootPath, "_cache"), packageFileName);
                if (!File.Exists(filePath))
                    return null;
                return new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
            }
            catch { return null; }
        }
        public override Stream CreateInCache(string packageFileName)
        {
            if (string.IsNullOrEmpty(packageFileName)) throw new ArgumentNullException("packageFileName");

            var dir = Path.Combine(this.rootPath, "_cache");
            // The cache folder is created on demand, and FileMode.Create then replaces any earlier
            // cached file of the same name.
            Directory.CreateDirectory(dir);

            return new FileStream(CombineWithin(dir, packageFileName), FileMode.Create, FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete);
        }
        public override void Delete(string packageId, SemanticVersion packageVersion)
        {
            if (string.IsNullOrEmpty(packageId))
                throw new ArgumentNullException("packageId");
            if (packageVersion == null)
                throw new ArgumentNullException("packageVersion");
            if (string.IsNullOrWhiteSpace(this.rootPath))
                throw new InvalidOperationException("Packages path has not been specified.");

            // File.Delete does not throw when the folder exists but the file is already gone, so
            // deleting a missing package succeeds quietly.
            File.Delete(CombineWithin(this.rootPath, string.Format("{0}.{1}.nupkg", packageId, packageVersion)));
        }
        public override void EnableChangeNotifications()
        {
            // Repeated calls keep the first watcher.
            if (this.fileWatcher != null)
                return;

            if (string.IsNullOrWhiteSpace(this.rootPath))
                throw new InvalidOperationException("Packages path has not been specified.");

            // FileSystemWatcher rejects a directory that does not exist, so the folder is created
            // before watching starts.
            Directory.CreateDirectory(this.rootPath);

            // The *.nupkg filter still passes symbol packages. The created, deleted and changed
            // handlers drop them with their own suffix test.
            this.fileWatcher = new FileSystemWatcher(this.rootPath, "*.nupkg");
            this.fileWatcher.Created += this.FileWatcher_Created;
            this.fileWatcher.Deleted += this.FileWatcher_Deleted;
            this.fileWatcher.Changed += this.FileWatcher_Changed;
            this.fileWatcher.Renamed += this.FileWatcher_Renamed;
            // Raising is switched on only after all handlers are attached. Events then arrive on
            // thread-pool threads.
            this.fileWatcher.EnableRaisingEvents = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (this.fileWatcher != null)
                this.fileWatcher.Dispose();

            base.Dispose(disposing);
        }

        private void FileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // The try also wraps OnPackagesChanged, so an exception from a subscriber is swallowed
            // along with read failures and never reaches the watcher thread.
            try
            {
                if (!e.FullPath.EndsWith(".nupkg", StringComparison.OrdinalIgnoreCase) || e.FullPath.EndsWith(".symbols.nupkg", StringComparison.OrdinalIgnoreCase))
                    return;

                // A file that cannot be parsed, for example one not yet fully written, raises
                // nothing here.
                var package = this.TryReadPackage(e.FullPath);
                if (package == null)
                    return;

                var fileInfo = new FileInfo(e.FullPath);

                this.OnPackagesChanged(new PackagesChangedEventArgs(
                    PackagesChangedAction.Add,
                    new[] { 
                        new PackageStorePackage(package.Id, package.Version.ToString(), fileInfo.LastWriteTimeUtc, fileInfo.Length) 
                    }));
            }
            catch { }
        }
        private void FileWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            try
            {
                if (!e.FullPath.EndsWith(".nupkg", StringComparison.OrdinalIgnoreCase) || e.FullPath.EndsWith(".symbols.nupkg", StringComparison.OrdinalIgnoreCase))
                    return;

                // A deleted file can no longer be read for its id and version, so subscribers get
                // a Reset and have to reload the whole list.
                this.OnPackagesChanged(new PackagesChangedEventArgs(PackagesChangedAction.Reset));
            }
            catch { }
        }
        private void FileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            try
            {
                if (!e.FullPath.EndsWith(".nupkg", StringComparison.OrdinalIgnoreCase) || e.FullPath.EndsWith(".symbols.nupkg", StringComparison.OrdinalIgnoreCase))
                    return;

                var package = this.TryReadPackage(e.FullPath);
                // When the changed file cannot be parsed, its earlier entry may be stale, so a
                // Reset asks for a full reload instead of a Change.
                if (package == null)
                {
                    this.OnPackagesChanged(new PackagesChangedEventArgs(PackagesChangedAction.Reset));
                }
                else
                {
                    var fileInfo = new FileInfo(e.FullPath);

                    this.OnPackagesChanged(new PackagesChangedEventArgs(
                        PackagesChangedAction.Change,
                        new[] { 
                            new PackageStorePackage(package.Id, package.Version.ToString(), fileInfo.LastWriteTimeUtc, fileInfo.Length) 
                        }));
                }
            }
            catch 
            {
            }
        }
        private void FileWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            try
            {
                // Renames always raise a Reset, with no extension check, since either the old or
                // the new name may be a package.
                this.OnPackagesChanged(new PackagesChangedEventArgs(PackagesChangedAction.Reset));
            }
            catch { }
        }

        private NuGetPackage TryReadPackage(string fileName)
        {
            try
            {
                return NuGetPackage.ReadFromNupkgFile(fileName);
            }
            catch (Exception ex)
            {
                // The failure is recorded against FeedId and the bare file name, with the message
                // and the UTF-8 bytes of the stack trace. If that logging itself fails, the
                // failure is ignored and the file is just skipped.
                try { StoredProcs.PackageIndexingErrors_LogIndexingError(this.FeedId, Path.GetFileName(fileName), ex.Message, System.Text.Encoding.UTF8.GetBytes(ex.StackTrace)).Execute(); }
                catch { } // null db, don't worry about it.
                return null;
            }
        }

        private static string CombineWithin(string baseDirectory, string relativePath)
        {
            // Example: base C:\store becomes C:\store\, so C:\store2\x.nupkg cannot pass the
            // prefix test. Relative ..\x.nupkg resolves to C:\x.nupkg, which lacks the prefix and
            // throws. A rooted relative path replaces the base in Path.Combine and is rejected the
            // same way.
            var basePath = Path.GetFullPath(baseDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                basePath += Path.DirectorySeparatorChar;

            var fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The file name must refer to a location inside the store folder.");

            return fullPath;
        }
    }
}
