/*
 * Stores packages and container registry data as files through an abstract FileSystem supplied by
 * the derived class. Registry data uses a fixed layout: uploads at "uploads/<uploadId>", and blobs
 * and manifests at "<type>/<algorithm>/<hash>". Every open goes through TryOpenStreamAsync, which
 * returns null for a missing file and retries other failures. An upload is created or continued as
 * a plain file, and CompleteUploadAsync either moves it into the blob area under its digest or
 * discards it. Disposing the store disposes its file system.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Privobex.Diagnostics;
using Privobex.IO;
using Privobex.ProGet.Extensibility.FileSystems;
using Privobex.ProGet.Feeds;
using Privobex.ProGet.Feeds.Docker;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    public abstract class FileSystemPackageStore : PackageStore, IDockerPackageStore
    {
        public abstract FileSystem FileSystem { get; }

        public override async Task<Stream> OpenPackageAsync(PackageStorePackageId packageId)
        {
            if (packageId == null)
                throw new ArgumentNullException(nameof(packageId));

            // Any exception, including one rethrown after all retries, becomes a null stream, so a
            // caller cannot tell a missing package from a failed open.
            try
            {
                return await this.TryOpenStreamAsync(
                    this.GetRelativePackagePath(packageId, '/'),
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.Read
                ).ConfigureAwait(false);
            }
            catch
            {
                return null;
            }
        }
        public override async Task<Stream> CreatePackageAsync(PackageStorePackageId packageId)
        {
            if (packageId == null)
                throw new ArgumentNullException(nameof(packageId));

            // FileMode.Create truncates an existing package file. FileShare.None keeps other
            // readers out while it is written, and requireSeek false is passed on as the file
            // system's requireRandomAccess.
            return await this.TryOpenStreamAsync(
                this.GetRelativePackagePath(packageId, '/'),
                FileMode.Create,
                FileAccess.Write,
                FileShare.None,
                requireSeek: false
            ).ConfigureAwait(false);
        }
        public override Task DeletePackageAsync(PackageStorePackageId packageId)
        {
            if (packageId == null)
                throw new ArgumentNullException(nameof(packageId));

            // Unlike open, delete is not wrapped, so failures from the file system
            // reach the caller.
            return this.FileSystem.DeleteFileAsync(
                this.GetRelativePackagePath(packageId, '/')
            );
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The file system is disposed together with the store, so one instance handed to
                // several stores would be disposed by the first store to go.
                this.FileSystem?.Dispose();
            }

            base.Dispose(disposing);
        }

        async Task<Stream> IDockerPackageStore.CreateUploadAsync(string uploadId)
        {
            if (string.IsNullOrEmpty(uploadId))
                throw new ArgumentNullException(nameof(uploadId));

            // Passing true makes sure the "uploads" folder exists before the file is created in
            // it.
            var path = await this.GetDockerPathAsync(uploadId, true).ConfigureAwait(false);

            return await this.TryOpenStreamAsync(path, FileMode.Create, FileAccess.Write, FileShare.None, requireSeek: false).ConfigureAwait(false);
        }
        async Task<Stream> IDockerPackageStore.ContinueUploadAsync(string uploadId)
        {
            if (string.IsNullOrEmpty(uploadId))
                throw new ArgumentNullException(nameof(uploadId));

            var path = await this.GetDockerPathAsync(uploadId, false).ConfigureAwait(false);

            // FileMode.Open puts the stream at the start of the existing upload, so a caller that
            // appends must seek to the end. A missing upload gives null through
            // TryOpenStreamAsync.
            return await this.TryOpenStreamAsync(path, FileMode.Open, FileAccess.Write, FileShare.None).ConfigureAwait(false);
        }
        async Task<long> IDockerPackageStore.CompleteUploadAsync(string uploadId, DockerDigest digest)
        {
            if (string.IsNullOrEmpty(uploadId))
                throw new ArgumentNullException(nameof(uploadId));

            string sourceFileName = await this.GetDockerPathAsync(uploadId, false).ConfigureAwait(false);

            if (digest != null)
            {
                // The target's algorithm folder is created before the source is checked, so a
                // rejected completion can still leave an empty folder behind.
                string targetFileName = await this.GetDockerPathAsync("blobs", digest, true).ConfigureAwait(false);

                if (!await this.FileSystem.FileExistsAsync(sourceFileName).ConfigureAwait(false))
                    throw DockerException.BlobUploadUnknown("blob upload unknown to registry");

                // The target is deleted first because the base MoveFileAsync copies without
                // overwriting, so an existing blob with the same digest would block the move.
                await this.FileSystem.DeleteFileAsync(targetFileName).ConfigureAwait(false);
                await this.FileSystem.MoveFileAsync(sourceFileName, targetFileName).ConfigureAwait(false);

                // Returns the stored blob's size, or 0 when its info cannot be read.
                return (await this.FileSystem.GetInfoAsync(targetFileName).ConfigureAwait(false))?.Size ?? 0;
            }
            else
            {
                // A null digest discards the upload instead of keeping it, and 0 is reported as
                // its size.
                await this.FileSystem.DeleteFileAsync(sourceFileName).ConfigureAwait(false);
                return 0;
            }
        }
        async Task<Stream> IDockerPackageStore.OpenUploadAsync(string uploadId)
        {
            if (string.IsNullOrEmpty(uploadId))
                throw new ArgumentNullException(nameof(uploadId));

            string path = await this.GetDockerPathAsync(uploadId, false).ConfigureAwait(false);
            // FileShare.Delete lets other callers delete or move the file while this reader holds
            // it open.
            return await this.TryOpenStreamAsync(path, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete).ConfigureAwait(false);
        }
        async Task<IEnumerable<string>> IDockerPackageStore.ListUploadsAsync()
        {
            try
            {
                // Only files directly under "uploads" are listed. Any failure, such as the folder
                // not existing yet, gives an empty sequence.
                return (await this.FileSystem.ListContentsAsync("uploads").ConfigureAwait(false)).Where(i => !i.IsDirectory).Select(i => i.Name);
            }
            catch
            {
                return Enumerable.Empty<string>();
            }
        }
        async Task<Stream> IDockerPackageStore.OpenBlobAsync(DockerDigest digest)
        {
            if (digest == null)
                throw new ArgumentNullException(nameof(digest));

            // A digest whose algorithm is sha256 resolves to "blobs/sha256/" followed by its hash
            // string.
            string path = await this.GetDockerPathAsync("blobs", digest, false).ConfigureAwait(false);
            return await this.TryOpenStreamAsync(path, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete).ConfigureAwait(false);
        }
        async Task IDockerPackageStore.DeleteBlobAsync(DockerDigest digest)
        {
            if (digest == null)
                throw new ArgumentNullException(nameof(digest));

            string path = await this.GetDockerPathAsync("blobs", digest, false).ConfigureAwait(false);
            await this.FileSystem.DeleteFileAsync(path).ConfigureAwait(false);
        }
        async Task<Stream> IDockerPackageStore.CreateManifestAsync(DockerDigest digest)
        {
            if (digest == null)
                throw new ArgumentNullException(nameof(digest));

            string path = await this.GetDockerPathAsync("manifests", digest, true).ConfigureAwait(false);
            return await this.TryOpenStreamAsync(path, FileMode.Create, FileAccess.Write, FileShare.None).ConfigureAwait(false);
        }
        async Task<Stream> IDockerPackageStore.OpenManifestAsync(DockerDigest digest)
        {
            if (digest == null)
                throw new ArgumentNullException(nameof(digest));

            string path = await this.GetDockerPathAsync("manifests", digest, false).ConfigureAwait(false);
            return await this.TryOpenStreamAsync(path, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete).ConfigureAwait(false);
        }
        async Task IDockerPackageStore.DeleteManifestAsync(DockerDigest digest)
        {
            if (digest == null)
                throw new ArgumentNullException(nameof(digest));

            await this.FileSystem.DeleteFileAsync(await this.GetDockerPathAsync("manifests", digest, false).ConfigureAwait(false)).ConfigureAwait(false);
        }
        async Task<IEnumerable<DockerDigest>> IDockerPackageStore.ListManifestsAsync()
        {
            // Only the two fixed algorithm folders are scanned. Each digest is rebuilt by putting
            // the folder's algorithm before the file name, so a manifest stored under any other
            // algorithm folder is not listed.
            var digests = new List<DockerDigest>();
            try
            {
                foreach (var item in await this.FileSystem.ListContentsAsync("manifests/sha256").ConfigureAwait(false))
                {
                    DockerDigest digest;
                    try
                    {
                        digest = DockerDigest.Parse("sha256:" + item.Name);
                    }
                    catch
                    {
                        // File names that do not parse as a digest are skipped instead of failing
                        // the whole listing.
                        continue;
                    }

                    digests.Add(digest);
                }
            }
            catch
            {
            }

            try
            {
                foreach (var item in await this.FileSystem.ListContentsAsync("manifests/tarsum.v1+sha256").ConfigureAwait(false))
                {
                    DockerDigest digest;
                    try
                    {
                        digest = DockerDigest.Parse("tarsum.v1+sha256:" + item.Name);
                    }
                    catch
                    {
                        continue;
                    }

                    digests.Add(digest);
                }
            }
            catch
            {
            }

            return digests;
        }

        /// <summary>
        /// Opens a file, retrying failures other than a missing file. With the default retryCount
        /// of 5, the fifth consecutive failure is rethrown after four 5-second waits, about 20
        /// seconds in all. A FileNotFoundException returns null at once without retrying.
        /// </summary>
        private async Task<Stream> TryOpenStreamAsync(string fileName, FileMode fileMode, FileAccess fileAccess, FileShare fileShare, int retryCount = 5, bool requireSeek = true)
        {
            var currentAttempt = 0;
            while (true)
            {
                try
                {
                    return await this.FileSystem.OpenFileAsync(fileName, fileMode, fileAccess, fileShare, requireSeek).ConfigureAwait(false);
                }
                catch (FileNotFoundException)
                {
                    this.LogDebug(fileName + " not found.");
                    return null;
                }
                catch (Exception ex)
                {
                    this.LogWarning($"Unable to open file {fileName}: {ex}");
                    currentAttempt++;
                    if (currentAttempt >= retryCount)
                        throw;
                }

                if (currentAttempt < retryCount)
                {
                    this.LogDebug("Failed to open file; will try again after 5 seconds...");
                    // The wait happens outside the catch block, so it runs only after a failure
                    // that still has attempts left.
                    await Task.Delay(5000).ConfigureAwait(false);
                }
            }
        }

        private async Task<string> GetDockerPathAsync(string uploadId, bool createDirectory)
        {
            const string containingDir = "uploads";

            if (createDirectory)
                await this.FileSystem.CreateDirectoryAsync(containingDir).ConfigureAwait(false);

            // The uploadId is used as given as the last path segment, so "abc" becomes
            // "uploads/abc", and a slash inside it would nest the file deeper.
            return containingDir + "/" + uploadId;
        }
        private async Task<string> GetDockerPathAsync(string type, DockerDigest digest, bool createDirectory)
        {
            // Only the algorithm folder, such as "manifests/sha256", is created; the hash string
            // is then added as the file name.
            var path = $"{type}/{digest.Algorithm}";

            if (createDirectory)
                await this.FileSystem.CreateDirectoryAsync(path).ConfigureAwait(false);

            return path + "/" + digest.ToHashString();
        }
    }
}
