/*
 * Checks package formats: a NuGet package built by SimplePackageBuilder and read back, NuGet
 * dependency ranges, nuspec dependency groups, and query options to and from a query string. It
 * also covers Maven and RubyGems version ordering, npm id parsing and universal package metadata.
 * Most tests build their input in memory or in a temp file and compare the parsed values with
 * expected ones.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Privobex.NuGet;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Feeds;
using Privobex.ProGet.Feeds.Maven;
using Privobex.ProGet.Feeds.Npm;
using Privobex.ProGet.Feeds.NuGet;
using Privobex.ProGet.Feeds.RubyGems;
using Privobex.ProGet.Feeds.Universal;
using Privobex.ProGet.Packages;
using Xunit;

namespace ProGet.Tests.Feeds
{
    public class PackageFormatTests
    {
        private static string BuildPackage(string id, string version)
        {
            // The GUID keeps file names unique across runs, and the caller deletes the file.
            var fileName = Path.Combine(Path.GetTempPath(), id + "." + version + "." + Guid.NewGuid().ToString("N") + ".nupkg");
            // FrameworkVersion decides the lib subfolder, which is lib/net45 as the test below
            // checks.
            SimplePackageBuilder.CreatePackage(fileName, Encoding.ASCII.GetBytes("MZ assembly"), id + ".dll", new PackageCreationInfo
            {
                Identifier = id,
                Version = version,
                Creator = "Ann, Bob",
                Keywords = "tools test",
                FrameworkVersion = "net45"
            });
            return fileName;
        }

        [Fact]
        public void BuiltNuGetPackageGivesItsMetadataAndHash()
        {
            var fileName = BuildPackage("Sample.Lib", "1.2.0-beta");
            try
            {
                var package = NuGetPackage.ReadFromNupkgFile(fileName);
                Assert.Equal("Sample.Lib", package.Id);
                Assert.Equal(SemanticVersion.Parse("1.2.0-beta"), package.Version);
                // Neither a title nor a description is given, so both are expected to fall back to
                // the id. Creator 'Ann, Bob' yields two trimmed authors.
                Assert.Equal("Sample.Lib", package.Title);
                Assert.Equal("Sample.Lib", package.Description);
                Assert.Equal(new[] { "Ann", "Bob" }, package.Authors);
                using (var zip = ZipFile.OpenRead(fileName))
                    Assert.Contains(zip.Entries, e => e.FullName == "lib/net45/Sample.Lib.dll");

                // The SHA-512 of the whole file is attached in base64 with its algorithm name and
                // is expected back as raw bytes. The package without these properties gives null.
                byte[] hash;
                using (var sha = SHA512.Create())
                    hash = sha.ComputeHash(File.ReadAllBytes(fileName));
                var hashed = new NuGetPackage(package.GetAllProperties()
                    .Append(new NuGetPackagePropertyInfo("PackageHash", Convert.ToBase64String(hash)))
                    .Append(new NuGetPackagePropertyInfo("PackageHashAlgorithm", "sha512")));
                Assert.Equal(hash, ((IExtendedPackageIdentifier)hashed).GetPackageHash(PackageHashAlgorithm.SHA512));
                Assert.Null(((IExtendedPackageIdentifier)package).GetPackageHash(PackageHashAlgorithm.SHA512));
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Theory]
        [InlineData("[1.0,2.0)", "1.0", true)]
        [InlineData("[1.0,2.0)", "2.0", false)]
        [InlineData("[1.0,2.0)", "2.0-beta", true)]
        [InlineData("(1.0,2.0]", "1.0", false)]
        [InlineData("(1.0,2.0]", "2.0.0.0", true)]
        [InlineData("1.5", "3.0", true)]
        [InlineData("1.5", "1.5-rc", false)]
        [InlineData("[1.5]", "1.5.1", false)]
        [InlineData("(,2.0)", "0.1", true)]
        [InlineData("", "9.9", true)]
        public void DependencyRangeDecidesVersions(string range, string version, bool contained)
        {
            Assert.Equal(contained, new NuGetDependencyVersionRange(range).ContainsVersion(SemanticVersion.Parse(version)));
        }

        [Fact]
        public void ExclusiveMinimumIsWrittenBack()
        {
            var range = new NuGetDependencyVersionRange("(1.0,)");
            // 'N' writes the bracket form back, while the default form reads as a comparison.
            Assert.Equal("(1.0,)", range.ToString("N"));
            Assert.Equal("1.0 < x", range.ToString());
        }

        [Fact]
        public void NuspecDependenciesKeepRangesAndFrameworks()
        {
            // Dependencies are listed group by group. The empty net20 group still gives one entry,
            // with an empty package id, so its framework is kept.
            var nuspec = "<package xmlns='http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd'><metadata><id>A</id><version>1.0</version>"
                + "<dependencies><group targetFramework='net45'><dependency id='B' version='[1.0,2.0)'/></group><group targetFramework='net20'/></dependencies></metadata></package>";
            var package = NuGetPackage.ReadFromNuspecFile(new MemoryStream(Encoding.UTF8.GetBytes(nuspec)));

            var b = package.Dependencies.First();
            Assert.Equal(new[] { "B", "" }, package.Dependencies.Select(d => d.PackageId));
            Assert.Equal(new[] { "net45", "net20" }, package.Dependencies.Select(d => d.TargetFramework));
            Assert.True(b.VersionRange.ContainsVersion(SemanticVersion.Parse("1.9")));
            Assert.False(b.VersionRange.ContainsVersion(SemanticVersion.Parse("2.0")));
        }

        [Fact]
        public void QueryOptionsGoToAndFromAQueryString()
        {
            // The filter is percent-escaped and the orderby holds %20, and both are expected
            // decoded when read.
            var query = new NameValueCollection { ["$top"] = "20", ["$skip"] = "40", ["$filter"] = Uri.EscapeDataString("Id eq 'a b'"), ["$orderby"] = "Version%20desc", ["$inlinecount"] = "AllPages" };
            var options = NuGetQueryOptions.FromQueryString(query);
            Assert.Equal(20, options.Top);
            Assert.Equal(40, options.Skip);
            Assert.Equal("Id eq 'a b'", options.Filter);
            Assert.Equal("Version desc", options.OrderBy);
            Assert.Equal(InlineCountMode.AllPages, options.InlineCount);

            var written = new NameValueCollection();
            // The copy constructor carries every value over, and Select is added. The round trip
            // must keep them all, and inlinecount is written in lower case.
            new NuGetQueryOptions(options) { Select = "Id,Version" }.WriteToQueryString(written);
            var back = NuGetQueryOptions.FromQueryString(written);
            Assert.Equal(new object[] { 20, 40, "Id eq 'a b'", "Version desc", "Id,Version", InlineCountMode.AllPages }, new object[] { back.Top, back.Skip, back.Filter, back.OrderBy, back.Select, back.InlineCount });
            Assert.Equal("allpages", written["$inlinecount"]);
        }

        [Fact]
        public void MavenVersionsAreOrdered()
        {
            // Numeric parts compare as numbers, so 1.2 sorts before 1.10. The qualifiers alpha and
            // SNAPSHOT sort below 1.0, a timestamped 2.0 build sorts below 2.0, and 'weird' sorts
            // after every other entry.
            var ordered = new[] { "1.0-alpha", "1.0-SNAPSHOT", "1.0", "1.0.0", "1.0.1", "1.2", "1.10", "2.0-20200101.120000-3", "2.0", "weird" };
            var shuffled = Enumerable.Reverse(ordered).Select(MavenVersion.Parse).ToList();
            shuffled.Sort();
            Assert.Equal(ordered, shuffled.Select(v => v.ToString()));
            // A timestamped snapshot maps to its generic form, with the timestamp and build number
            // replaced by SNAPSHOT.
            Assert.Equal(MavenVersion.Parse("2.0-SNAPSHOT"), MavenVersion.Parse("2.0-20200101.120000-3").GenericSnapshot);
        }

        [Fact]
        public void RubyGemVersionsAreOrdered()
        {
            var ordered = new[] { "0.9", "1.0.a", "1.0.b1", "1.0", "1.0.1", "1.1", "1.10", "2", "2.0.0.1" };
            var sorted = Enumerable.Reverse(ordered).Select(RubyGemVersion.Parse).OrderBy(v => v).Select(v => v.ToString());
            Assert.Equal(ordered, sorted);
            Assert.True(RubyGemVersion.Parse("1.0.a").IsPrerelease);
            // Leading zeros are dropped when reading, so 01.2 compares as 1.2, which is below
            // 1.2.3.
            Assert.True(RubyGemVersion.Parse("1.2.3") > RubyGemVersion.Parse("01.2"));
        }

        [Theory]
        [InlineData("left-pad", "", "left-pad")]
        [InlineData("@types/node", "types", "node")]
        [InlineData("a/b", "", "a/b")]
        public void NpmIdsAreParsed(string text, string scope, string name)
        {
            var id = NpmPackageId.Parse(text);
            Assert.Equal(scope, id.Scope);
            Assert.Equal(name, id.Name);
            Assert.Equal(text, id.ToString());
        }

        [Theory]
        [InlineData("@scope")]
        [InlineData("@scope/")]
        public void BadNpmIdsAreRejected(string text)
        {
            Assert.Throws<FormatException>(() => NpmPackageId.Parse(text));
        }

        [Fact]
        public void UniversalPackageMetadataAndDependencyAreRead()
        {
            var stream = new MemoryStream();
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(zip.CreateEntry("upack.json").Open()))
                writer.Write("{\"group\":\"tools/build\",\"name\":\" app \",\"version\":\"1.2.3-rc.1+b5\",\"tags\":[\"Web\",\"web\",\"api\"],\"dependencies\":[\"tools/lib:2.0.0\",\"other:*\",\"g:n:1.0.0\"]}");
            stream.Position = 0;

            var metadata = UniversalPackageMetadata.ReadMetadataFromPackage(stream);
            Assert.Equal("tools/build", metadata.Group);
            Assert.Equal("app", metadata.Name);
            Assert.Equal("1.2.3-rc.1+b5", metadata.Version.ToString());
            Assert.Equal(new[] { "Web", "api" }, metadata.Tags);
            Assert.Equal(new[] { "tools:lib:2.0.0", ":other:*", "g:n:1.0.0" }, metadata.Dependencies.Select(d => d.ToString()));
            Assert.Equal(new UniversalPackageDependency("tools", "lib", UniversalPackageVersion.Parse("2.0.0")), metadata.Dependencies[0]);
            // A universal version needs three numeric parts, so '1.2' is rejected.
            Assert.Throws<FormatException>(() => UniversalPackageVersion.Parse("1.2"));
        }
    }
}
