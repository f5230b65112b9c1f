/*
 * Writes an Open Packaging Conventions zip that holds one nuspec manifest part and one assembly
 * part. CreatePackage copies PackageCreationInfo fields into the package's core properties. It
 * builds the nuspec in memory through WriteNuspec, stores it in a part named after Identifier, and
 * links that part with a package-level manifest relationship. It then copies the assembly under
 * lib/FrameworkVersion. The byte-array overload checks its arguments and wraps the data in a
 * MemoryStream.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Xml;
using Privobex.ProGet.Reflection;

namespace Privobex.ProGet.Packages
{
    /// <summary>
    /// Creates extremely simple packages consisting only of one assembly.
    /// </summary>
    public static class SimplePackageBuilder
    {
        /// <summary>
        /// Readers find the manifest part through a package relationship of this type, not through
        /// its file name.
        /// </summary>
        private const string ManifestRelationshipType = "http://schemas.microsoft.com/packaging/2010/07/manifest";
        private const string NuspecSchema = "http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd";

        public static void CreatePackage(string packageFileName, Stream assemblyStream, string assemblyFileName, PackageCreationInfo packageInfo)
        {
            if (string.IsNullOrEmpty(packageFileName))
                throw new ArgumentNullException("packageFileName");
            if (assemblyStream == null)
                throw new ArgumentNullException("assemblyStream");
            if (packageInfo == null)
                throw new ArgumentNullException("packageInfo");

            // FileMode.Create overwrites an existing file; parts are flushed when the package is
            // disposed at the end of this block.
            using (var package = System.IO.Packaging.Package.Open(packageFileName, FileMode.Create))
            {
                package.PackageProperties.Creator = packageInfo.Creator;
                package.PackageProperties.Description = packageInfo.Description;
                package.PackageProperties.Identifier = packageInfo.Identifier;
                package.PackageProperties.Version = packageInfo.Version;
                package.PackageProperties.Keywords = packageInfo.Keywords;

                // Identifier "Foo" gives the part "/Foo.nuspec", which is stored uncompressed.
                var nuspecPart = package.CreatePart(new Uri(string.Format("/{0}.nuspec", packageInfo.Identifier), UriKind.Relative), "text/xml", CompressionOption.NotCompressed);
                var nuspec = new MemoryStream();
                WriteNuspec(packageInfo, nuspec);
                // WriteNuspec leaves the position at the end, so without rewinding CopyTo would
                // copy nothing.
                nuspec.Position = 0;
                nuspec.CopyTo(nuspecPart.GetStream());

                package.CreateRelationship(nuspecPart.Uri, TargetMode.Internal, ManifestRelationshipType);

                // FrameworkVersion "net40" and file "Foo.dll" give "/lib/net40/Foo.dll"; the
                // assembly is copied from its current position, and the caller's stream is not
                // closed.
                var assemblyPart = package.CreatePart(new Uri(string.Format("/lib/{0}/{1}", packageInfo.FrameworkVersion, assemblyFileName), UriKind.Relative), "application/octet-stream", CompressionOption.Normal);
                assemblyStream.CopyTo(assemblyPart.GetStream());
            }
        }
        public static void CreatePackage(string packageFileName, byte[] assemblyData, string assemblyFileName, PackageCreationInfo packageInfo)
        {
            if (string.IsNullOrEmpty(packageFileName))
                throw new ArgumentNullException("packageFileName");
            if (assemblyData == null)
                throw new ArgumentNullException("assemblyData");
            if (packageInfo == null)
                throw new ArgumentNullException("packageInfo");

            CreatePackage(packageFileName, new MemoryStream(assemblyData), assemblyFileName, packageInfo);
        }

        private static void WriteNuspec(PackageCreationInfo packageInfo, Stream output)
        {
            // XmlWriter.Create leaves the output stream open on dispose by default, which
            // CreatePackage relies on when it rewinds the stream afterwards.
            using (var writer = XmlWriter.Create(output))
            {
                writer.WriteStartElement("package", NuspecSchema);
                writer.WriteAttributeString("xmlns", null, NuspecSchema);

                writer.WriteStartElement("metadata", NuspecSchema);

                // Missing values fall back in a chain: with no Title or Description and Identifier
                // "Foo", both title and description are written as "Foo".
                var title = !string.IsNullOrEmpty(packageInfo.Title) ? packageInfo.Title : packageInfo.Identifier;
                var description = !string.IsNullOrEmpty(packageInfo.Description) ? packageInfo.Description : title;

                writer.WriteElementString("id", NuspecSchema, packageInfo.Identifier);
                writer.WriteElementString("version", NuspecSchema, packageInfo.Version);
                writer.WriteElementString("title", NuspecSchema, title);
                writer.WriteElementString("authors", NuspecSchema, packageInfo.Creator);
                writer.WriteElementString("requireLicenseAcceptance", "false");
                writer.WriteElementString("description", NuspecSchema, description);
                writer.WriteElementString("tags", NuspecSchema, packageInfo.Keywords);

                // Closes metadata and then package; disposing the writer flushes everything into
                // the stream.
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
