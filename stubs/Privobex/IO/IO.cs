// Stand-in for the framework's Privobex.IO helpers: directory, file and path operations on the
// local file system, and the slim file/directory records they return.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Privobex.IO
{
    public abstract class SlimFileSystemInfo
    {
        protected SlimFileSystemInfo(FileSystemInfo info)
        {
            this.Name = info.Name;
        }

        public string Name { get; }
    }

    public sealed class SlimFileInfo : SlimFileSystemInfo
    {
        public SlimFileInfo(FileInfo info) : base(info)
        {
            this.Size = info.Length;
        }

        public long Size { get; }
    }

    public sealed class SlimDirectoryInfo : SlimFileSystemInfo
    {
        public SlimDirectoryInfo(DirectoryInfo info) : base(info)
        {
        }
    }

    /// <summary>
    /// Selects the entries of a directory listing; the default takes every entry directly in the directory.
    /// </summary>
    public sealed class MaskingContext
    {
        public static MaskingContext Default { get; } = new MaskingContext();
    }

    public static class DirectoryEx
    {
        public static void Create(string path) => Directory.CreateDirectory(path);
        public static void Delete(string path)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }
        public static bool Exists(string path) => Directory.Exists(path);
        public static SlimDirectoryInfo GetInfo(string path) => Directory.Exists(path) ? new SlimDirectoryInfo(new DirectoryInfo(path)) : null;
        public static IEnumerable<SlimFileSystemInfo> GetFileSystemInfos(string path, MaskingContext context)
        {
            return new DirectoryInfo(path).EnumerateFileSystemInfos()
                .Select(i => i is FileInfo f ? (SlimFileSystemInfo)new SlimFileInfo(f) : new SlimDirectoryInfo((DirectoryInfo)i))
                .ToList();
        }
    }

    public static class FileEx
    {
        public static FileStream Open(string path, FileMode mode, FileAccess access, FileShare share) => new FileStream(path, mode, access, share);
        public static void Delete(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }
        public static void Copy(string sourceFileName, string destFileName, bool overwrite) => File.Copy(sourceFileName, destFileName, overwrite);
        public static void Move(string sourceFileName, string destFileName, bool overwrite)
        {
            if (overwrite && File.Exists(destFileName))
                File.Delete(destFileName);
            File.Move(sourceFileName, destFileName);
        }
        public static bool Exists(string path) => File.Exists(path);
        public static SlimFileInfo GetInfo(string path) => File.Exists(path) ? new SlimFileInfo(new FileInfo(path)) : null;
    }

    public static class PathEx
    {
        public static bool IsPathRooted(string path) => Path.IsPathRooted(path);
        public static string GetDirectoryName(string path) => Path.GetDirectoryName(path);
        public static string Combine(params string[] paths) => Combine(Path.DirectorySeparatorChar, paths);
        /// <summary>
        /// Joins the non-empty parts with one separator between each two.
        /// </summary>
        public static string Combine(char separator, params string[] paths)
        {
            var separators = new[] { '/', '\\' };
            string result = null;
            foreach (var part in paths.Where(p => !string.IsNullOrEmpty(p)))
            {
                if (result == null)
                    result = part;
                else if (result.IndexOfAny(separators, result.Length - 1) >= 0)
                    result += part.TrimStart(separators);
                else
                    result += separator + part.TrimStart(separators);
            }

            return result ?? string.Empty;
        }
    }
}
