/*
 * Maps relative, slash-separated names onto a local folder under RootDirectory and does each
 * operation synchronously before handing back a task. Every member first passes its name through
 * GetAbsolutePath. That method rejects an unset or relative root, a rooted name and any dot-only
 * segment, so RootDirectory must hold an absolute path before the first call. Listing and info
 * results are wrapped in the nested FileInfo, which tells directories from files by whether a size
 * is present.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Privobex.IO;

namespace Privobex.ProGet.Extensibility.FileSystems
{
    public class DirectoryFileSystem : FileSystem
    {
        public DirectoryFileSystem()
        {
        }
        public DirectoryFileSystem(string rootDirectory)
        {
            RootDirectory = rootDirectory;
        }

        public string RootDirectory { get; set; }

        public override Task CreateDirectoryAsync(string directoryName)
        {
            DirectoryEx.Create(this.GetAbsolutePath(directoryName));
            return PrivobexLib.NullTask;
        }
        public override Task DeleteDirectoryAsync(string directoryName, bool recursive)
        {
            var directoryPath = this.GetAbsolutePath(directoryName);
            if (recursive)
            {
                DirectoryEx.Delete(directoryPath);
            }
            else
            {
                Directory.Delete(directoryPath, false);
            }

            return PrivobexLib.NullTask;
        }
        public override Task<Stream> OpenFileAsync(string fileName, FileMode mode, FileAccess access, FileShare share, bool requireRandomAccess)
        {
            var filePath = this.GetAbsolutePath(fileName);
            // The parent folders are created before opening, so a nested name such as
            // "blobs/sha256/abc" can be opened with FileMode.Create even when none of its folders
            // exist yet.
            DirectoryEx.Create(PathEx.GetDirectoryName(filePath));
            return Task.FromResult<Stream>(FileEx.Open(filePath, mode, access, share));
        }
        public override Task DeleteFileAsync(string fileName)
        {
            FileEx.Delete(this.GetAbsolutePath(fileName));
            return PrivobexLib.NullTask;
        }
        public override Task<IEnumerable<FileSystemItem>> ListContentsAsync(string path)
        {
            // Each entry is wrapped as a FileInfo; directories come back with a null Size. The
            // Select is lazy, so the wrapping happens as the caller enumerates.
            var files = DirectoryEx.GetFileSystemInfos(this.GetAbsolutePath(path), MaskingContext.Default)
                .Select(d => (FileSystemItem)new FileInfo(d));

            return Task.FromResult(files);
        }
        public override Task CopyFileAsync(string sourceName, string targetName, bool overwrite)
        {
            FileEx.Copy(this.GetAbsolutePath(sourceName), this.GetAbsolutePath(targetName), overwrite);
            return PrivobexLib.NullTask;
        }
        public override Task MoveFileAsync(string originalName, string newName)
        {
            FileEx.Move(this.GetAbsolutePath(originalName), this.GetAbsolutePath(newName), false);
            return PrivobexLib.NullTask;
        }
        public override Task<bool> FileExistsAsync(string fileName)
        {
            return Task.FromResult(FileEx.Exists(this.GetAbsolutePath(fileName)));
        }
        public override Task<bool> DirectoryExistsAsync(string directoryName)
        {
            return Task.FromResult(DirectoryEx.Exists(this.GetAbsolutePath(directoryName)));
        }
        public override Task<FileSystemItem> GetInfoAsync(string path)
        {
            // The path is probed first as a file and then as a directory. Any exception in either
            // probe is swallowed, so a missing path and an access failure both end with a null
            // result.
            var realPath = GetAbsolutePath(path);
            try
            {
                var info = FileEx.GetInfo(realPath);
                if (info != null)
                    return Task.FromResult((FileSystemItem)new FileInfo(info));
            }
            catch
            {
            }

            try
            {
                var info = DirectoryEx.GetInfo(realPath);
                if (info != null)
                    return Task.FromResult((FileSystemItem)new FileInfo(info));
            }
            catch
            {
            }

            return Task.FromResult<FileSystemItem>(null);
        }

        /// <summary>
        /// Turns a relative name into a full local path under the root. For example,
        /// "blobs/sha256/abc" on Windows has its slashes replaced, giving "blobs\sha256\abc",
        /// before it is joined to the root.
        /// </summary>
        private string GetAbsolutePath(string relativePath)
        {
            var rootDirectory = RootDirectory;
            // A null root is treated as empty, which is not rooted, so an unset RootDirectory
            // throws here on every operation.
            if (!PathEx.IsPathRooted(rootDirectory ?? string.Empty))
                throw new InvalidOperationException("Expected absolute path for file system root directory.");

            var path = relativePath ?? string.Empty;
            // A rooted name would point outside the root folder, so it is refused before joining.
            if (PathEx.IsPathRooted(path))
                throw new ArgumentException("Invalid path specification: " + path);

            // Rejects names with a segment made only of dots, such as "../x" or "a/./b", so a name
            // cannot climb out of the root.
            FileSystem.EnsurePathIsProperlyRooted(path);

            return PathEx.Combine(Path.DirectorySeparatorChar, rootDirectory, path.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Size is filled only when the source is a SlimFileInfo. IsDirectory is derived from its
        /// absence, so every other kind of entry counts as a directory.
        /// </summary>
        private sealed class FileInfo : FileSystemItem
        {
            public FileInfo(SlimFileSystemInfo i)
            {
                this.Name = i.Name;
                this.Size = (i as SlimFileInfo)?.Size;
            }

            public override string Name { get; }
            public override long? Size { get; }
            public override bool IsDirectory => !this.Size.HasValue;
        }
    }
}
