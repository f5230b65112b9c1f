/*
 * Holds one package's metadata as a case-insensitive bag of named, typed values. The values come
 * either straight from property infos or from reading the .nuspec XML inside an archive.
 * ReadFromNupkgFile opens the archive, finds the first .nuspec entry and passes it to
 * ReadFromNuspecFile. That method flattens the metadata, including dependencies encoded as
 * pipe-separated strings, into property infos for the constructor. Id and Version are read once at
 * construction, Dependencies and Authors are parsed lazily from their stored strings, and every
 * other property is looked up by its own member name on each access, with the stored value
 * converted to the requested type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using Privobex.ProGet.Feeds;
using NuGetVersion = Privobex.NuGet.SemanticVersion;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;

namespace Privobex.ProGet.Feeds.NuGet
{
    /// <summary>
    /// Implements the package identifier interfaces by exposing Id as the name, Version as the
    /// version, no group and LastUpdated as the modified time.
    /// </summary>
    public class NuGetPackage: IExtendedPackageIdentifier
    {
        /// <summary>
        /// Keyed by property name ignoring case; each entry keeps the declared type beside the
        /// value so a lookup can decide between a direct cast and a conversion.
        /// </summary>
        private Dictionary<string, PropertyValue> properties;
        private Lazy<ReadOnlyCollection<NuGetPackageDependency>> dependencies;
        private Lazy<ReadOnlyCollection<string>> authors;

        public NuGetPackage(IEnumerable<NuGetPackagePropertyInfo> properties)
        {
            if (properties == null)
                throw new ArgumentNullException("properties");

            // ToDictionary throws ArgumentException if two infos share a name, including names
            // that differ only in case, so each property must be passed once.
            this.properties = properties.ToDictionary(p => p.PropertyName, p => new PropertyValue { Type = p.PropertyType, Value = p.PropertyValue }, StringComparer.OrdinalIgnoreCase);
            this.Id = this.GetPropertyValueOrDefault<string>("Id");
            this.Version = this.GetPropertyValueOrDefault<NuGetVersion>("Version");
            // Dependencies are stored as entries joined by '|', and each entry is split on ':'
            // into id, version range and optional target framework. For example, "Foo:1.0|Bar"
            // yields Foo with range text 1.0 and Bar with a null range and no framework. Parsing
            // waits until first access, and the result is then reused.
            this.dependencies = new Lazy<ReadOnlyCollection<NuGetPackageDependency>>(
                () => new DependencyCollection(
                    (this.GetPropertyValueOrDefault<string>("Dependencies") ?? "")
                        .Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(s => s.Split(new[] { ':' }))
                        .Select(s => new NuGetPackageDependency(s[0], new NuGetDependencyVersionRange(s.Length > 1 ? s[1] : null), s.Length > 2 ? s[2] : null))
                        .ToList()
                        .AsReadOnly()
                    )
            );

            // Authors are stored comma-separated; entries are trimmed and blanks dropped, so "A,
            // B,,C" gives A, B and C.
            this.authors = new Lazy<ReadOnlyCollection<string>>(
                () => new AuthorCollection(
                    (this.GetPropertyValueOrDefault<string>("Authors") ?? "")
                        .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(a => a.Trim())
                        .Where(a => !string.IsNullOrEmpty(a))
                        .ToList()
                        .AsReadOnly()
                    )
            );
        }
        /// <summary>
        /// Lets callers list properties inline, as ReadFromNuspecFile does.
        /// </summary>
        public NuGetPackage(params NuGetPackagePropertyInfo[] properties)
            : this((IEnumerable<NuGetPackagePropertyInfo>)properties)
        {
        }

        public string Id { get; private set; }
        public NuGetVersion Version { get; private set; }

        /// <summary>
        /// Each of these getters passes its own member name through CallerMemberName as the lookup
        /// key, so renaming a property changes which value it reads; a missing or unconvertible
        /// value gives the type's default.
        /// </summary>
        public string Title { get { return this.GetValue<string>(); } }
        public string Description { get { return this.GetValue<string>(); } }
        public string Summary { get { return this.GetValue<string>(); } }
        /// <summary>
        /// A missing or unconvertible value falls back to the fixed UTC value below instead of
        /// DateTime's default.
        /// </summary>
        public DateTime LastUpdated { get { return this.GetValue<DateTime?>() ?? new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc); } }
        public string Tags { get { return this.GetValue<string>(); } }
        public ReadOnlyCollection<NuGetPackageDependency> Dependencies { get { return this.dependencies.Value; } }
        public ReadOnlyCollection<string> Authors { get { return this.authors.Value; } }
        public string IconUrl { get { return this.GetValue<string>(); } }
        public string LicenseUrl { get { return this.GetValue<string>(); } }
        public string ProjectUrl { get { return this.GetValue<string>(); } }
        public string ReportAbuseUrl { get { return this.GetValue<string>(); } }
        public string GalleryDetailsUrl { get { return this.GetValue<string>(); } }
        public string Language { get { return this.GetValue<string>(); } }
        public int DownloadCount { get { return this.GetValue<int>(); } }
        public int VersionDownloadCount { get { return this.GetValue<int>(); } }
        public bool RequireLicenseAcceptance { get { return this.GetValue<bool>(); } }
        public string ReleaseNotes { get { return this.GetValue<string>(); } }
        public DateTime Published { get { return this.GetValue<DateTime>(); } }
        public DateTime Created { get { return this.GetValue<DateTime>(); } }
        public string PackageHash { get { return this.GetValue<string>(); } }
        public long PackageSize { get { return this.GetValue<long>(); } }
        public string PackageHashAlgorithm { get { return this.GetValue<string>(); } }
        public string Copyright { get { return this.GetValue<string>(); } }
        public bool Listed { get { return this.GetValue<bool>(); } }
        public bool IsProGetHosted { get { return this.GetValue<bool>(); } }
        public bool IsLocalPackage { get { return this.GetValue<bool>(); } }
        public bool IsCached { get { return this.GetValue<bool>(); } }
        public string DownloadUrl { get { return this.GetValue<string>(); } }
        public bool IsPrerelease { get { return this.GetValue<bool>(); } }
        
        /// <summary>
        /// Returns null here, so the SHA1 case of GetPackageHash yields a hash only where a derived
        /// type overrides this.
        /// </summary>
        internal virtual byte[] SHA1Hash 
        {
            get { return null; }
        }

        string IPackageIdentifier.Group
        {
            get { return null; }
        }
        string IPackageIdentifier.Name
        {
            get { return this.Id; }
        }
        object IPackageIdentifier.Version
        {
            get { return this.Version; }
        }
        /// <summary>
        /// The DateTime converts implicitly to DateTimeOffset, with a zero offset when its Kind is
        /// Utc and the local offset otherwise.
        /// </summary>
        DateTimeOffset? IExtendedPackageIdentifier.Modified 
        {
            get { return this.LastUpdated; }
        }

        public static NuGetPackage ReadFromNupkgFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            // This overload owns the file stream and closes it once reading is done.
            using (var fs = File.OpenRead(fileName))
            {
                return ReadFromNupkgFile(fs);
            }
        }
        public static NuGetPackage ReadFromNupkgFile(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            // leaveOpen is true, so the caller's stream stays open after the archive is disposed.
            // The first entry whose path ends in .nuspec is used, in any folder and with any case;
            // First throws InvalidOperationException when there is no such entry.
            using (var zip = new System.IO.Compression.ZipArchive(stream, System.IO.Compression.ZipArchiveMode.Read, true))
            using (var nuspec = zip.Entries.Where(p => p.FullName.EndsWith(".nuspec", StringComparison.OrdinalIgnoreCase)).First().Open())
            {
                return ReadFromNuspecFile(nuspec);
            }
        }

        public static NuGetPackage ReadFromNuspecFile(Stream nuspecStream)
        {
            if (nuspecStream == null)
                throw new ArgumentNullException("nuspecStream");

            // The reader reports an empty namespace for every node, so the unqualified names below
            // match whatever xmlns the document declares.
            using (var reader = new XmlNoNamespaceReader(nuspecStream))
            {
                // The document must have a package root with a metadata child, or the chained
                // Element calls throw NullReferenceException.
                var metadata = XDocument.Load(reader).Element("package").Element("metadata");
                // Optional text fields are stored as empty strings rather than left out, so they
                // always exist as string properties. requireLicenseAcceptance defaults to false,
                // and dependencies are joined into the same pipe-separated form that the
                // constructor parses.
                return new NuGetPackage(
                    new NuGetPackagePropertyInfo("Id", (string)metadata.Element("id")),
                    new NuGetPackagePropertyInfo("Version", NuGetVersion.Parse((string)metadata.Element("version"))),
                    new NuGetPackagePropertyInfo("Title", (string)metadata.Element("title") ?? string.Empty),
                    new NuGetPackagePropertyInfo("Authors", (string)metadata.Element("authors") ?? string.Empty),
                    new NuGetPackagePropertyInfo("RequireLicenseAcceptance", (bool?)metadata.Element("requireLicenseAcceptance") ?? false),
                    new NuGetPackagePropertyInfo("Description", (string)metadata.Element("description") ?? string.Empty),
                    new NuGetPackagePropertyInfo("ReleaseNotes", (string)metadata.Element("releaseNotes") ?? string.Empty),
                    new NuGetPackagePropertyInfo("Summary", (string)metadata.Element("summary") ?? string.Empty),
                    new NuGetPackagePropertyInfo("ProjectUrl", (string)metadata.Element("projectUrl") ?? string.Empty),
                    new NuGetPackagePropertyInfo("IconUrl", (string)metadata.Element("iconUrl") ?? string.Empty),
                    new NuGetPackagePropertyInfo("LicenseUrl", (string)metadata.Element("licenseUrl") ?? string.Empty),
                    new NuGetPackagePropertyInfo("Copyright", (string)metadata.Element("copyright") ?? string.Empty),
                    new NuGetPackagePropertyInfo("Tags", (string)metadata.Element("tags") ?? string.Empty),
                    new NuGetPackagePropertyInfo("Dependencies", string.Join("|", ParseNuspecDependencies(metadata.Element("dependencies"))))
                );
            }
        }

        public override string ToString()
        {
            return string.Format("Id='{0}',Version='{1}'", this.Id, this.Version);
        }
        /// <summary>
        /// Builds fresh infos from the dictionary, each keeping its stored type.
        /// </summary>
        public virtual IEnumerable<NuGetPackagePropertyInfo> GetAllProperties()
        {
            return this.properties.Select(p => new NuGetPackagePropertyInfo(p.Key, p.Value.Type, p.Value.Value));
        }
        /// <summary>
        /// Returns null when the name is absent; the lookup ignores case, but the returned info
        /// carries the name as the caller passed it.
        /// </summary>
        public virtual NuGetPackagePropertyInfo? TryGetProperty(string propertyName)
        {
            PropertyValue pv;
            if (this.properties.TryGetValue(propertyName, out pv))
                return new NuGetPackagePropertyInfo(propertyName, pv.Type, pv.Value);
            else
                return null;
        }
        /// <summary>
        /// A value whose stored type fits TValue is cast directly. Otherwise Convert.ChangeType is
        /// tried, so a stored string "42" read as int gives 42. Any failed conversion returns
        /// default(TValue) instead of throwing, and so does an absent property.
        /// </summary>
        public TValue GetPropertyValueOrDefault<TValue>(string propertyName)
        {
            var prop = this.TryGetProperty(propertyName);
            if (prop.HasValue)
            {
                if (typeof(TValue).IsAssignableFrom(prop.Value.PropertyType))
                    return (TValue)prop.Value.PropertyValue;

                try
                {
                    return (TValue)Convert.ChangeType(prop.Value.PropertyValue, typeof(TValue));
                }
                catch
                {
                    return default(TValue);
                }
            }

            return default(TValue);
        }

        private TValue GetValue<TValue>([CallerMemberName] string propertyName = null)
        {
            return this.GetPropertyValueOrDefault<TValue>(propertyName);
        }

        /// <summary>
        /// Produces dependency strings in the "N" format, which the constructor later splits on '|'
        /// and ':'.
        /// </summary>
        private static IEnumerable<string> ParseNuspecDependencies(XElement dependenciesElement)
        {
            if (dependenciesElement == null)
                return Enumerable.Empty<string>();

            // Without group elements, every dependency element anywhere below is taken, and none
            // of them gets a target framework.
            if (!dependenciesElement.Elements("group").Any())
            {
                return from e in dependenciesElement.Descendants("dependency")
                       select new NuGetPackageDependency((string)e.Attribute("id"), new NuGetDependencyVersionRange((string)e.Attribute("version"))).ToString("N");
            }

            var dependencies = new List<string>();
            foreach (var group in dependenciesElement.Elements("group"))
            {
                // A group without dependencies still adds one entry with an empty id and the
                // group's framework, so a framework that declares no dependencies is kept.
                if (!group.Descendants("dependency").Any())
                {
                    dependencies.Add(new NuGetPackageDependency(null, null, (string)group.Attribute("targetFramework")).ToString("N"));
                    continue;
                }

                // Each dependency takes the targetFramework attribute of its enclosing group.
                dependencies.AddRange(
                    from e in @group.Descendants("dependency")
                    select new NuGetPackageDependency((string)e.Attribute("id"), new NuGetDependencyVersionRange((string)e.Attribute("version")), (string)@group.Attribute("targetFramework")).ToString("N")
                    );
            }

            return dependencies;
        }

        /// <summary>
        /// SHA1 comes from SHA1Hash. SHA512 is decoded from PackageHash only when
        /// PackageHashAlgorithm names SHA512 in any case, and PackageHash must then hold Base64
        /// text or FromBase64String throws. Every other algorithm gives null.
        /// </summary>
        byte[] IExtendedPackageIdentifier.GetPackageHash(Privobex.ProGet.Feeds.PackageHashAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case Privobex.ProGet.Feeds.PackageHashAlgorithm.SHA1:
                    return this.SHA1Hash;

                case Privobex.ProGet.Feeds.PackageHashAlgorithm.SHA512:
                    if (!string.Equals(this.PackageHashAlgorithm, "SHA512", StringComparison.OrdinalIgnoreCase))
                        return null;

                    return Convert.FromBase64String(this.PackageHash);
            }

            return null;
        }

        private struct PropertyValue
        {
            public Type Type;
            public object Value;
        }
        /// <summary>
        /// Reads XML with DTDs ignored and no resolver for external resources, and reports an empty
        /// namespace URI for every node.
        /// </summary>
        private sealed class XmlNoNamespaceReader : XmlTextReader
        {
            public XmlNoNamespaceReader(Stream stream)
                : base(stream)
            {
                this.DtdProcessing = DtdProcessing.Ignore;
                this.XmlResolver = null;
            }
            public override string NamespaceURI
            {
                get { return "";}
            }
        }
        /// <summary>
        /// ToString rejoins the entries in the stored '|'-separated "N" form, so writing the
        /// collection back as the Dependencies value round-trips.
        /// </summary>
        private sealed class DependencyCollection : ReadOnlyCollection<NuGetPackageDependency> 
        {
            public DependencyCollection(ReadOnlyCollection<NuGetPackageDependency> dependencies) : base(dependencies) { }

            public override string ToString()
            {
                return string.Join("|", this.Select(d => d.ToString("N")));
            }
        }
        /// <summary>
        /// ToString joins with ',', the same separator the constructor splits on.
        /// </summary>
        private sealed class AuthorCollection : ReadOnlyCollection<string>
        {
            public AuthorCollection(ReadOnlyCollection<string> authors) : base(authors) { }

            public override string ToString()
            {
                return string.Join(",", this);
            }
        }
    }
}
