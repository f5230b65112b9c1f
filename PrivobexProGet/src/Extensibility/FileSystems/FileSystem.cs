/*
 * Defines the storage contract used by package stores: opening, copying and deleting files,
 * creating and deleting directories, listing contents and reading entry info. The default move and
 * existence checks are built only from the abstract members, so a derived file system gets them
 * without extra code. A shared static check lets implementations refuse names with dot-only
 * segments.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Privobex.ProGet.Extensibility.FileSystems
{
    public abstract class FileSystem : IDisposable
    {
        /// <summary>
        /// Matches a segment made only of one or more dots, bounded by the start or end or by a
        /// slash or backslash. It matches "..", "a/../b" and ".\x", but not ".hidden", "file." or
        /// "a..b".
        /// </summary>
        private static readonly LazyRegex RelativePathRegex = new LazyRegex(@"(^|[/\\])\.+([/\\]|$)", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        public abstract Task<Stream> OpenFileAsync(string fileName, FileMode mode, FileAccess access, FileShare share, bool requireRandomAccess);
        public abstract Task DeleteFileAsync(string fileName);
        public abstract Task CopyFileAsync(string sourceName, string targetName, bool overwrite);
        public virtual async Task MoveFileAsync(string originalName, string newName)
        {
            if (string.IsNullOrEmpty(originalName))
                throw new ArgumentNullException(nameof(originalName));
            if (string.IsNullOrEmpty(newName))
                throw new ArgumentNullException(nameof(newName));

            // The copy runs before the delete and never overwrites, so a failed copy leaves the
            // source in place, while a failed delete leaves the file in both places.
            await this.CopyFileAsync(originalName, newName, false).ConfigureAwait(false);
            await this.DeleteFileAsync(originalName).ConfigureAwait(false);
        }

        public abstract Task CreateDirectoryAsync(string directoryName);
        public abstract Task DeleteDirectoryAsync(string directoryName, bool recursive);

        public abstract Task<System.Collections.Generic.IEnumerable<FileSystemItem>> ListContentsAsync(string path);

        public abstract Task<FileSystemItem> GetInfoAsync(string path);

        public virtual async Task<bool> FileExistsAsync(string fileName)
        {
            // A missing entry makes GetInfoAsync return null, and null compared with false is
            // false, so a missing path reports that neither a file nor a directory exists.
            return (await this.GetInfoAsync(fileName).ConfigureAwait(false))?.IsDirectory == false;
        }
        public virtual async Task<bool> DirectoryExistsAsync(string directoryName)
        {
            return (await this.GetInfoAsync(directoryName).ConfigureAwait(false))?.IsDirectory == true;
        }
        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected static void EnsurePathIsProperlyRooted(string path)
        {
            if (RelativePathRegex.IsMatch(path ?? string.Empty))
                throw new ArgumentException("Invalid path specification: " + path);
        }
    }

    public abstract class FileSystemItem
    {
        public abstract string Name { get; }
        public abstract long? Size { get; }
        public abstract bool IsDirectory { get; }
    }
}
