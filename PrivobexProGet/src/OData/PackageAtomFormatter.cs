/*
 * Writes each package as an Atom entry into an XmlWriter supplied by the caller, with links, a
 * category and a download target that OData feed clients read. WriteAtomData loops over the
 * packages and writes the entry's header elements, links, category and content element. It then
 * passes the same writer to WritePackageProperties, which writes one d: element per field through
 * the WriteProperty overloads. Nothing here writes the enclosing feed element or closes the
 * writer.
 */
using Privobex.ProGet.Packages;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Web;

namespace Privobex.ProGet.OData
{
    public static class PackageAtomFormatter
    {
        /// <summary>
        /// The separators are quoted so they stay literal whatever the current culture's time
        /// separator is. K adds Z for UTC values, an offset such as +02:00 for local values, and
        /// nothing for unspecified ones.
        /// </summary>
        public const string AtomDateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ssK";

        public static void WriteAtomData(IEnumerable<IPackage> packages, XmlWriter xml, string baseUrl, string feedName)
        {
            foreach (var package in packages)
            {
                // Each package gets exactly one entry, so an empty sequence writes nothing. The id
                // below joins baseUrl and Packages(...) with no separator: a baseUrl ending in
                // feed/ gives feed/Packages(Id='A',Version='1.0'). The link hrefs further down
                // stay relative.
                xml.WriteStartElement("entry");

                // id, title, summary, updated
                xml.WriteElementString("id", string.Format("{0}Packages(Id='{1}',Version='{2}')", baseUrl, package.Id, package.Version));

                xml.WriteStartElement("title");
                xml.WriteAttributeString("type", "text");
                xml.WriteValue(package.Id);
                xml.WriteEndElement();

                xml.WriteStartElement("summary");
                xml.WriteAttributeString("type", "text");
                xml.WriteValue(package.Summary);
                xml.WriteEndElement();

                // LastUpdated uses the Atom format above, while the Published property written
                // later uses the round-trip format.
                xml.WriteElementString("updated", package.LastUpdated.ToString(AtomDateTimeFormat));

                // author info
                xml.WriteStartElement("author");
                xml.WriteElementString("name", package.Authors);
                xml.WriteEndElement();

                // Both links are relative OData paths to the same entry; the edit-media one adds
                // /$value, the address of the package content itself.
                xml.WriteStartElement("link");
                xml.WriteAttributeString("rel", "edit-media");
                xml.WriteAttributeString("title", "Package");
                xml.WriteAttributeString("href", string.Format("Packages(Id='{0}',Version='{1}')/$value", package.Id, package.Version));
                xml.WriteEndElement();

                xml.WriteStartElement("link");
                xml.WriteAttributeString("rel", "edit");
                xml.WriteAttributeString("title", "Package");
                xml.WriteAttributeString("href", string.Format("Packages(Id='{0}',Version='{1}')", package.Id, package.Version));
                xml.WriteEndElement();

                // The category term and data-services scheme identify the entry's entity type to
                // OData clients.
                xml.WriteStartElement("category");
                xml.WriteAttributeString("term", "NuGet.Server.DataServices.Package");
                xml.WriteAttributeString("scheme", "http://schemas.microsoft.com/ado/2007/08/dataservices/scheme");
                xml.WriteEndElement();
                
                var siteHost = new Uri(baseUrl).GetLeftPart(UriPartial.Authority);
                xml.WriteStartElement("content");
                xml.WriteAttributeString("type", "application/zip");
                // Hosted packages append their own DownloadUrl directly to the authority, so it
                // has to be a path that starts with a slash. Other packages get a download path
                // built from the feed name, id and version. Each of those is form-encoded, so a
                // space becomes +.
                if (package.IsProGetHosted)
                {
                    xml.WriteAttributeString("src", siteHost + package.DownloadUrl);
                }
                else
                {
                    xml.WriteAttributeString("src", siteHost + string.Format("/api/v2/package/{0}/{1}/{2}", HttpUtility.UrlEncode(feedName), HttpUtility.UrlEncode(package.Id), HttpUtility.UrlEncode(package.Version.ToString())));
                }
                xml.WriteEndElement();
                
                // The properties block goes last inside the entry, after content, and the next
                // WriteEndElement closes the entry.
                WritePackageProperties(package, xml);

                xml.WriteEndElement();
            }
        }
        private static void WritePackageProperties(IPackage package, XmlWriter xml)
        {
            // Declares the d and m prefixes on this element so the property elements and the
            // m:type and m:null attributes written below can use them.
            xml.WriteStartElement("properties", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata");
            xml.WriteAttributeString("xmlns", "d", null, "http://schemas.microsoft.com/ado/2007/08/dataservices");
            xml.WriteAttributeString("xmlns", "m", null, "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata");
            
            // Fields are written in a fixed order. The string overload turns null into an m:null
            // attribute, and the typed overloads add an m:type attribute.
            WriteProperty(xml, "Version", package.Version.ToString(), false);
            WriteProperty(xml, "Title", package.Title, false);
            WriteProperty(xml, "IconUrl", package.IconUrl, false);
            WriteProperty(xml, "LicenseUrl", package.LicenseUrl, false);
            WriteProperty(xml, "ProjectUrl", package.ProjectUrl, false);
            WriteProperty(xml, "DownloadCount", package.DownloadCount);
            WriteProperty(xml, "VersionDownloadCount", package.VersionDownloadCount);
            WriteProperty(xml, "RequireLicenseAcceptance", package.RequireLicenseAcceptance);
            WriteProperty(xml, "Description", package.Description, false);
            WriteProperty(xml, "ReleaseNotes", package.ReleaseNotes, false);
            WriteProperty(xml, "Published", package.Published);
            // A null Dependencies is written as an empty element rather than being marked m:null.
            WriteProperty(xml, "Dependencies", package.Dependencies ?? "", false);
            WriteProperty(xml, "PackageHash", package.PackageHash, false);
            WriteProperty(xml, "PackageSize", package.PackageSize);
            WriteProperty(xml, "Copyright", package.Copyright, false);
            // Tags is the only field written with xml:space preserve.
            WriteProperty(xml, "Tags", package.Tags, true);
            WriteProperty(xml, "IsAbsoluteLatestVersion", package.IsAbsoluteLatestVersion);
            WriteProperty(xml, "IsLatestVersion", package.IsLatestVersion);
            WriteProperty(xml, "Listed", package.Listed);
            WriteProperty(xml, "Summary", package.Summary, false);
            
            xml.WriteEndElement();
        }
        /// <summary>
        /// A null value, for example a null IconUrl, gives an empty IconUrl element carrying
        /// m:null="true". Any other value is written as escaped text.
        /// </summary>
        private static void WriteProperty(XmlWriter xml, string name, string value, bool preserveSpace = false)
        {
            xml.WriteStartElement(name, "http://schemas.microsoft.com/ado/2007/08/dataservices");

            if (preserveSpace)
            {
                xml.WriteAttributeString("xml", "space", null, "preserve");
            }

            if (value == null)
            {
                xml.WriteAttributeString("null", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata", "true");
            }
            else
            {
                xml.WriteValue(value);
            }

            xml.WriteEndElement();
        }
        /// <summary>
        /// Int32 fields such as the download counts are tagged Edm.Int32 so clients read them as
        /// numbers.
        /// </summary>
        private static void WriteProperty(XmlWriter xml, string name, int value)
        {
            xml.WriteStartElement(name, "http://schemas.microsoft.com/ado/2007/08/dataservices");
            xml.WriteAttributeString("type", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata", "Edm.Int32");
            xml.WriteValue(value);
            xml.WriteEndElement();
        }
        /// <summary>
        /// PackageSize is the only long field and is tagged Edm.Int64.
        /// </summary>
        private static void WriteProperty(XmlWriter xml, string name, long value)
        {
            xml.WriteStartElement(name, "http://schemas.microsoft.com/ado/2007/08/dataservices");
            xml.WriteAttributeString("type", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata", "Edm.Int64");
            xml.WriteValue(value);
            xml.WriteEndElement();
        }
        private static void WriteProperty(XmlWriter xml, string name, bool value)
        {
            xml.WriteStartElement(name, "http://schemas.microsoft.com/ado/2007/08/dataservices");
            xml.WriteAttributeString("type", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata", "Edm.Boolean");
            // Writing the literal text fixes the output to lowercase true or false.
            xml.WriteValue(value ? "true" : "false");
            xml.WriteEndElement();
        }
        private static void WriteProperty(XmlWriter xml, string name, DateTime value)
        {
            xml.WriteStartElement(name, "http://schemas.microsoft.com/ado/2007/08/dataservices");
            xml.WriteAttributeString("type", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata", "Edm.DateTime");
            // The round-trip format writes seven fractional digits plus a suffix that follows the
            // value's Kind, such as Z for UTC.
            xml.WriteValue(value.ToString("o"));
            xml.WriteEndElement();
        }
    }
}
