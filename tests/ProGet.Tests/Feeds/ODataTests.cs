/*
 * Checks the OData layer over in-memory packages. ApplyODataFilter and ApplyODataOrderBy apply
 * query strings, PackageAtomFormatter and PackageJsonFormatter write the results, and
 * CombinedQueryResults merges pages from several sources. Package builds a hosted package with a
 * fixed title, authors, publish time, dependencies and a relative download URL. Packages supplies
 * four such packages, including two versions of Alpha.Lib, as the shared data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Privobex.NuGet;
using Privobex.ProGet.Feeds.NuGet;
using Privobex.ProGet.OData;
using Privobex.ProGet.Packages;
using Xunit;

namespace ProGet.Tests.Feeds
{
    public class ODataTests
    {
        private static ProGetFeedPackage Package(string id, string version, int downloads, string licenseUrl = null)
        {
            return new ProGetFeedPackage(new[]
            {
                new NuGetPackagePropertyInfo("Id", id),
                new NuGetPackagePropertyInfo("Version", SemanticVersion.Parse(version)),
                new NuGetPackagePropertyInfo("Title", id + " title"),
                new NuGetPackagePropertyInfo("Authors", "Ann,Bob"),
                new NuGetPackagePropertyInfo("DownloadCount", downloads),
                new NuGetPackagePropertyInfo("LicenseUrl", licenseUrl ?? "http://l/" + id),
                new NuGetPackagePropertyInfo("Published", new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc)),
                new NuGetPackagePropertyInfo("Dependencies", "Dep:[1.0,2.0)"),
                new NuGetPackagePropertyInfo("IsProGetHosted", true),
                new NuGetPackagePropertyInfo("DownloadUrl", "/nuget/F/package/" + id + "/" + version)
            });
        }

        private static List<ProGetFeedPackage> Packages() => new List<ProGetFeedPackage>
        {
            Package("Alpha.Lib", "1.0", 7), Package("Beta.Lib", "2.1", 50), Package("Gamma", "3.0", 90), Package("Alpha.Lib", "1.10", 3)
        };

        [Fact]
        public void FilterAndOrderByApplyToPackagesWrittenAsAtomAndJson()
        {
            // Trace: 'lib' in the lower-cased Id keeps both Alpha.Lib versions and Beta.Lib.
            // Beta.Lib passes on 50 downloads and Alpha.Lib 1.0 on 7, while Alpha.Lib 1.10 passes
            // only because 1.10 is compared as a version above 1.2. Id descending, then Version
            // ascending, puts Beta.Lib first and then Alpha.Lib 1.0 before 1.10.
            var packages = Packages()
                .ApplyODataFilter("substringof('lib',tolower(Id)) and (DownloadCount gt 5 or Version ge '1.2')")
                .ApplyODataOrderBy("Id desc, Version")
                .Cast<IPackage>()
                .ToList();
            Assert.Equal(new[] { "Beta.Lib 2.1", "Alpha.Lib 1.0", "Alpha.Lib 1.10" }, packages.Select(p => p.Id + " " + p.Version));

            var atom = new StringWriter();
            using (var xml = XmlWriter.Create(atom))
            {
                // The formatter writes only the entries, so the test supplies the Atom root around
                // them.
                xml.WriteStartElement("feed", "http://www.w3.org/2005/Atom");
                PackageAtomFormatter.WriteAtomData(packages, xml, "http://localhost/nuget/Main/", "Main");
                xml.WriteEndElement();
            }
            XNamespace a = "http://www.w3.org/2005/Atom", d = "http://schemas.microsoft.com/ado/2007/08/dataservices";
            var entries = XDocument.Parse(atom.ToString()).Root.Elements(a + "entry").ToList();
            Assert.Equal(new[] { "Beta.Lib", "Alpha.Lib", "Alpha.Lib" }, entries.Select(e => (string)e.Element(a + "title")));
            var props = entries[0].Descendants().Where(e => e.Name.Namespace == d).ToDictionary(e => e.Name.LocalName, e => e.Value);
            Assert.Equal("2.1", props["Version"]);
            Assert.Equal("50", props["DownloadCount"]);
            Assert.Equal("Dep:[1.0,2.0)", props["Dependencies"]);
            // The relative DownloadUrl is resolved against the host of the base URL. Its
            // '/nuget/Main/' path is therefore replaced, not appended to.
            Assert.Equal("http://localhost/nuget/F/package/Beta.Lib/2.1", (string)entries[0].Element(a + "content").Attribute("src"));

            var json = new StringWriter();
            PackageJsonFormatter.WriteJsonData(packages, json, "http://localhost/nuget/Main/");
            var results = (JArray)JObject.Parse(json.ToString())["d"]["results"];
            Assert.Equal(new[] { "2.1", "1.0", "1.10" }, results.Select(r => (string)r["Version"]));
            Assert.Equal(50, (int)results[0]["DownloadCount"]);
            // The publish time is written in the OData JSON date form: milliseconds since the Unix
            // epoch, with a zero offset.
            Assert.Contains("Date(1577934245000+0)", json.ToString());
        }

        /// <summary>
        /// Traces: 1.10 counts as greater than 1.9 because versions compare as versions. 'gt 2.1.0'
        /// drops Beta.Lib, so 2.1 equals 2.1.0. Gamma is the only id of length 5, and its 90
        /// downloads are even. Beta.Lib sorts after its prefix 'Beta'. The integer DownloadCount
        /// compares with the literal 5.5, which leaves out Alpha.Lib 1.10 with 3 downloads.
        /// </summary>
        [Theory]
        [InlineData("Version gt '1.9'", "Alpha.Lib Beta.Lib Gamma")]
        [InlineData("Version gt '2.1.0'", "Gamma")]
        [InlineData("Version lt '1.2' or Id eq 'Gamma'", "Alpha.Lib Gamma")]
        [InlineData("not endswith(Id,'.Lib') or startswith(LicenseUrl,'http://l/B')", "Beta.Lib Gamma")]
        [InlineData("length(Id) eq 5 and DownloadCount mod 2 eq 0", "Gamma")]
        [InlineData("Id gt 'Beta'", "Beta.Lib Gamma")]
        [InlineData("DownloadCount gt 5.5", "Alpha.Lib Beta.Lib Gamma")]
        public void FiltersCoverComparisonsFunctionsAndOperators(string filter, string expected)
        {
            // literals are read the same on a server whose culture writes decimals with a comma
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            try
            {
                // Distinct folds the two Alpha.Lib versions into one name.
                var ids = Packages().ApplyODataFilter(filter).Select(p => p.Id).Distinct().OrderBy(i => i);
                Assert.Equal(expected, string.Join(" ", ids));
                // the same filter over another element type
                Assert.Equal(expected, string.Join(" ", Packages().Cast<NuGetPackage>().ToList().ApplyODataFilter(filter).Select(p => p.Id).Distinct().OrderBy(i => i)));
            }
            finally
            {
                // Restores the culture so later tests on this thread run under the original
                // setting.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CombinedResultsKeepFirstSourceAndWorkOutLatestAcrossSources()
        {
            // Each page comes with its source's total count. Alpha.Lib 1.0 appears in both sources
            // and is told apart by LicenseUrl.
            var local = new CheckedQueryResults<ProGetFeedPackage>(new[] { Package("Alpha.Lib", "1.0", 1, "local"), Package("Gamma", "3.0", 1) }, 2);
            var remote = new CheckedQueryResults<ProGetFeedPackage>(new[] { Package("Alpha.Lib", "1.0", 1, "remote"), Package("Alpha.Lib", "1.10", 1), Package("Alpha.Lib", "2.0-beta", 1) }, 3);
            // A failed source carries its exception instead of results.
            var failed = new CheckedQueryResults<ProGetFeedPackage>(new InvalidOperationException("down"));

            // Trace: across sources, Alpha.Lib 1.10 is the latest stable version and 2.0-beta the
            // absolute latest, while Gamma 3.0 is both. The filter keeps those three and 'Version
            // desc' orders them. The total of 5 is the sum of the reported counts 2 and 3, and the
            // failed source adds only its error.
            var combined = new CombinedQueryResults(new[] { local, failed, remote }, 3, "IsLatestVersion or IsAbsoluteLatestVersion", "Version desc");

            Assert.Equal(new[] { "Gamma 3.0", "Alpha.Lib 2.0-beta", "Alpha.Lib 1.10" }, combined.Select(p => p.Id + " " + p.Version));
            Assert.Equal(new[] { true, false, true }, combined.Select(p => p.IsLatestVersion));
            Assert.Equal("down", combined.Errors.Single().Message);
            Assert.Equal(5, combined.TotalCount);

            // Without filter, order or top, a repeated id and version keeps the first source's
            // copy, leaving 4 packages.
            var all = new CombinedQueryResults(new[] { local, remote }, null, null, null);
            Assert.Equal("local", all.First(p => p.Id == "Alpha.Lib").LicenseUrl);
            Assert.Equal(4, all.Count());
        }
    }
}
