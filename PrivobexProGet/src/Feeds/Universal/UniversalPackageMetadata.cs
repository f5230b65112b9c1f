/*
 * Reads a universal package's metadata JSON and wraps the parsed JObject, either from the
 * upack.json entry at the root of a zip archive or directly from a stream or text reader. The
 * file-path overload opens the file and hands off to the stream overload, which opens the zip
 * entry and passes it to ReadMetadata(Stream); that method decodes the text and passes it to
 * ReadMetadata(TextReader). ReadMetadata(TextReader) checks that name and version are present
 * before constructing. Most properties re-read the wrapped JObject on each access, tags are
 * extracted once at construction, and dependencies are read once on first access.
 * GetCompactMetadata serializes a copy of the JSON with the identity fields removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Privobex.ProGet.Feeds.Universal
{
    /// <summary>
    /// Wraps the raw JSON object of a package's metadata. Every instance built through ReadMetadata
    /// has passed ValidateJson, so its name and version are non-blank.
    /// </summary>
    [Undisclosed]
    public sealed class UniversalPackageMetadata
    {
        /// <summary>
        /// Filled on first access to Dependencies. With PublicationOnly, concurrent first readers
        /// may each run ReadDependencies, but all of them see one published result. A
        /// FormatException from bad dependency text is not cached, so each later access retries and
        /// throws again.
        /// </summary>
        private readonly Lazy<ReadOnlyCollection<UniversalPackageDependency>> getDependencies;
        private JObject obj;

        internal UniversalPackageMetadata(JObject obj)
        {
            this.obj = obj;
            this.getDependencies = new Lazy<ReadOnlyCollection<UniversalPackageDependency>>(this.ReadDependencies, LazyThreadSafetyMode.PublicationOnly);

            // Tags may be a JSON array or a single string. Array entries are de-duplicated
            // case-insensitively, keeping the first spelling, and are not trimmed:
            // ["Web","web","api"] gives Web, api.
            var tags = this.obj.Property("tags")?.Value;
            if (tags is JArray array)
            {
                this.Tags = Array.AsReadOnly(array.Select(t => (string)t).Distinct(StringComparer.OrdinalIgnoreCase).ToArray());
            }
            else
            {
                // A single non-blank string becomes a one-item list after trimming. A missing or
                // blank value gives an empty list, never null.
                var s = (string)tags;
                if (!string.IsNullOrWhiteSpace(s))
                    this.Tags = Array.AsReadOnly(new[] { s.Trim() });
                else
                    this.Tags = new ReadOnlyCollection<string>(new string[0]);
            }
        }

        /// <summary>
        /// Gets the package group. May be empty.
        /// </summary>
        public string Group => NullIfEmpty((string)this.obj.Property("group")) ?? string.Empty;
        /// <summary>
        /// Trim is called without a null check because ReadMetadata rejects JSON whose name is
        /// missing or blank before the object is constructed.
        /// </summary>
        public string Name => ((string)this.obj.Property("name")).Trim();
        /// <summary>
        /// The version was only checked for being non-blank when read, so its format is first
        /// examined by this parse, which runs again on every access.
        /// </summary>
        public UniversalPackageVersion Version => UniversalPackageVersion.Parse((string)this.obj.Property("version"));
        /// <summary>
        /// Title, Description and IconUrl are null when missing or whitespace, and otherwise
        /// trimmed, through NullIfEmpty.
        /// </summary>
        public string Title => NullIfEmpty((string)this.obj.Property("title"));
        public string Description => NullIfEmpty((string)this.obj.Property("description"));
        public string IconUrl => NullIfEmpty((string)this.obj.Property("icon"));
        /// <summary>
        /// Gets the package dependencies as an immutable collection.
        /// </summary>
        public ReadOnlyCollection<UniversalPackageDependency> Dependencies => this.getDependencies.Value;
        /// <summary>
        /// Gets the package tags as an immutable collection.
        /// </summary>
        public ReadOnlyCollection<string> Tags { get; }

        /// <summary>
        /// Reads package metadata from a package file stream.
        /// </summary>
        /// <param name="package">Package file stream.</param>
        /// <returns>Metadata from the package, or null if no metadata is embedded in the package.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="package"/> is null.</exception>
        public static UniversalPackageMetadata ReadMetadataFromPackage(Stream package)
        {
            if (package == null)
                throw new ArgumentNullException(nameof(package));

            // leaveOpen is true, so disposing the archive leaves the caller's stream open. Only an
            // entry named exactly upack.json at the archive root is looked at, and if it is absent
            // the method returns null rather than throwing.
            using (var zip = new ZipArchive(package, ZipArchiveMode.Read, true))
            {
                var entry = zip.GetEntry("upack.json");
                if (entry == null)
                    return null;

                using (var metadataStream = entry.Open())
                    return ReadMetadata(metadataStream);
            }
        }
        /// <summary>
        /// Reads package metadata from a package file.
        /// </summary>
        /// <param name="fileName">Package file path.</param>
        /// <returns>Metadata from the package, or null if no metadata is embedded in the package.</returns>
        /// <exception cref="ArgumentException"><paramref name="fileName"/> is empty or null.</exception>
        /// <exception cref="FileNotFoundException"><paramref name="fileName"/> references a file that does not exist.</exception>
        public static UniversalPackageMetadata ReadMetadataFromPackage(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException(nameof(fileName));

            // The file stream is disposed here, after the stream overload has finished reading
            // from it.
            using (var packageStream = File.OpenRead(fileName))
                return ReadMetadataFromPackage(packageStream);
        }
        /// <summary>
        /// Reads package metadata from a <see cref="TextReader"/>.
        /// </summary>
        /// <param name="metadata">Text reader for a package metadata.</param>
        /// <returns>Metadata from the package.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="metadata"/> is null.</exception>
        public static UniversalPackageMetadata ReadMetadata(TextReader metadata)
        {
            if (metadata == null)
                throw new ArgumentNullException(nameof(metadata));

            // The whole input must be a single JSON object. ValidateJson runs before construction
            // so that Name never has to trim a null.
            var obj = JObject.Load(new JsonTextReader(metadata));
            ValidateJson(obj);
            return new UniversalPackageMetadata(obj);
        }
        /// <summary>
        /// Reads package metadata from a <see cref="Stream"/>.
        /// </summary>
        /// <param name="metadata">Text stream for a package metadata.</param>
        /// <returns>Metadata from the package.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="metadata"/> is null.</exception>
        public static UniversalPackageMetadata ReadMetadata(Stream metadata)
        {
            if (metadata == null)
                throw new ArgumentNullException(nameof(metadata));

            // The StreamReader is not disposed, so the caller's stream stays open;
            // ReadMetadataFromPackage disposes the entry stream itself.
            return ReadMetadata(new StreamReader(metadata, PrivobexLib.UTF8Encoding));
        }
        /// <summary>
        /// Gets a compacted JSON string matching the form used for caching the metadata (e.g. UniversalPackage_CachedMetadata).
        /// </summary>
        /// <returns>Compacted JSON metadata.</returns>
        internal byte[] GetCompactMetadata()
        {
            // Works on a deep copy so that removing group, name and version leaves this instance's
            // properties unchanged. For example, {"name":"a","version":"1.0.0","title":"A"}
            // becomes {"title":"A"}.
            var jsonForm = (JObject)this.obj.DeepClone();
            jsonForm.Remove("group");
            jsonForm.Remove("name");
            jsonForm.Remove("version");

            using (var ms = new MemoryStream())
            using (var writer = new JsonTextWriter(new StreamWriter(ms, PrivobexLib.UTF8Encoding)))
            {
                jsonForm.WriteTo(writer);
                // Flushing pushes the StreamWriter's buffered text into the MemoryStream; without
                // it, ToArray could return truncated or empty bytes.
                writer.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Only name and version are required here; group and every other field may be absent.
        /// </summary>
        private static void ValidateJson(JObject obj)
        {
            if (string.IsNullOrWhiteSpace((string)obj.Property("name")))
                throw new FormatException("Missing \"name\" property.");
            if (string.IsNullOrWhiteSpace((string)obj.Property("version")))
                throw new FormatException("Missing \"version\" property.");
        }
        private static string NullIfEmpty(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return null;
            else
                return s.Trim();
        }
        private ReadOnlyCollection<UniversalPackageDependency> ReadDependencies()
        {
            // A missing or non-array dependencies value gives an empty list.
            if (this.obj.Property("dependencies")?.Value is JArray array)
            {
                var dependencies = new List<UniversalPackageDependency>(array.Count);
                // The foreach cast converts each element to a string. A JSON null becomes null and
                // is rejected, so one bad entry fails the whole list.
                foreach (string d in array)
                {
                    if (d == null) 
                        throw new FormatException("Invalid dependency value; expected string.");
                    dependencies.Add(UniversalPackageDependency.Parse(d));
                }

                return dependencies.AsReadOnly();
            }

            return Array.AsReadOnly(new UniversalPackageDependency[0]);
        }
    }
}
