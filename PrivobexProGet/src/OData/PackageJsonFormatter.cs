/*
 * Writes packages as a verbose OData JSON body of the form {"d":{"results":[...]}}, built from
 * strings and written to a TextWriter. WriteJsonData maps each package through
 * FormatPackageProperties. That method joins one name:value pair per field, and each pair comes
 * from the FormatProperty overload that picks the JSON form for its value's type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Privobex.ProGet.Packages;

namespace Privobex.ProGet.OData
{
    public static class PackageJsonFormatter
    {
        public static void WriteJsonData(IEnumerable<IPackage> packages, TextWriter writer, string baseUrl)
        {
            // The Join enumerates the sequence once; an empty sequence gives {"d":{"results":[]}}.
            writer.Write("{\"d\":{\"results\":[");
            writer.Write(string.Join(",", packages.Select(FormatPackageProperties)));
            writer.Write("]}}");
        }

        /// <summary>
        /// Builds one JSON object with its fields in a fixed order. Unlike the Atom properties, it
        /// includes Id and IsProGetHosted.
        /// </summary>
        private static string FormatPackageProperties(IPackage package)
        {
            var json = new System.Text.StringBuilder("{");

            json.Append(string.Join(",", new[] {
                FormatProperty("Id", package.Id),
                FormatProperty("Version", package.Version.ToString()),
                FormatProperty("Title", package.Title),
                FormatProperty("IconUrl", package.IconUrl),
                FormatProperty("LicenseUrl", package.LicenseUrl),
                FormatProperty("ProjectUrl", package.ProjectUrl),
                FormatProperty("DownloadCount", package.DownloadCount),
                FormatProperty("RequireLicenseAcceptance", package.RequireLicenseAcceptance),
                FormatProperty("Description", package.Description),
                FormatProperty("ReleaseNotes", package.ReleaseNotes),
                FormatProperty("Published", package.Published),
                FormatProperty("Dependencies", package.Dependencies),
                FormatProperty("PackageHash", package.PackageHash),
                FormatProperty("PackageSize", package.PackageSize),
                FormatProperty("Copyright", package.Copyright),
                FormatProperty("Tags", package.Tags),
                FormatProperty("IsAbsoluteLatestVersion", package.IsAbsoluteLatestVersion),
                FormatProperty("IsLatestVersion", package.IsLatestVersion),
                FormatProperty("Listed", package.Listed),
                FormatProperty("Summary", package.Summary),
                FormatProperty("IsProGetHosted", package.IsProGetHosted)
            }));

            json.Append("}");

            return json.ToString();
        }
        private static string FormatProperty(string name, string value)
        {
            // JavaScriptStringEncode with addDoubleQuotes escapes and quotes both the name and the
            // value. A null value is written as a bare null, for example "Title":null.
            return HttpUtility.JavaScriptStringEncode(name, true) + ":" + ((value != null) ? HttpUtility.JavaScriptStringEncode(value, true) : "null");
        }
        private static string FormatProperty(string name, int value)
        {
            return HttpUtility.JavaScriptStringEncode(name, true) + ":" + value;
        }
        private static string FormatProperty(string name, long value)
        {
            // Longs are written as quoted strings, so a PackageSize of 1234 gives
            // "PackageSize":"1234".
            return HttpUtility.JavaScriptStringEncode(name, true) + ":\"" + value + "\"";
        }
        private static string FormatProperty(string name, bool value)
        {
            return HttpUtility.JavaScriptStringEncode(name, true) + ":" + (value ? "true" : "false");
        }
        private static string FormatProperty(string name, DateTime value)
        {
            // Takes the milliseconds since the 1970 epoch from the tick difference, and the cast
            // drops any fraction. A value one day after the epoch gives 86400000 and the text
            // \/Date(86400000+0)\/, which is then escaped and quoted.
            return HttpUtility.JavaScriptStringEncode(name, true) + ":" + HttpUtility.JavaScriptStringEncode(string.Format("\\/Date({0}+0)\\/", (long)(value - new DateTime(1970, 1, 1)).TotalMilliseconds), true);
        }
    }
}
