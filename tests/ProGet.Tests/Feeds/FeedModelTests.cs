/*
 * Exercises feeds against the database. CreateFeed inserts a feed of a given type whose storage
 * path is overridden to a fresh temp path, and the tests load it with Feed.GetFeed. Three small
 * extension types defined here are serialized to persisted XML and stored as a feed's package
 * filter, download adapter and access rules, so the feed must rebuild them from the database.
 * Other tests cover the file-system and Docker package stores, the directory store's change events
 * and cache, and the legacy package context. That context merges packages stored in the database
 * with packages served to a connector.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.NuGet.Packages;
using Privobex.NuGet;
using Privobex.ProGet.Data;
using Privobex.ProGet.Extensibility;
using Privobex.ProGet.Extensibility.Adapters;
using Privobex.ProGet.Extensibility.PackageAccessRules;
using PackageAccessPolicy = Privobex.ProGet.Extensibility.PackageAccessRules.PackageAccessPolicy;
using Privobex.ProGet.Extensibility.PackageFilters;
using Privobex.ProGet.Extensibility.PackageStores;
using Privobex.ProGet.Feeds;
using Privobex.ProGet.Feeds.Docker;
using Privobex.ProGet.Feeds.NuGet;
using Privobex.ProGet.Packages;
using RemoteFeed;
using Xunit;

namespace ProGet.Tests.Feeds
{
    /// <summary>
    /// Keeps packages whose name starts with Prefix. Prefix is marked Persistent so it is stored
    /// along with the filter.
    /// </summary>
    public sealed class PrefixFilter : PackageFilter
    {
        [Persistent]
        public string Prefix { get; set; }
        public override bool IsPackageIncluded(IPackageIdentifier package) => package.Name.StartsWith(this.Prefix);
    }
    /// <summary>
    /// Reads the whole incoming stream as UTF-8 and returns a new in-memory stream holding the
    /// upper-cased text.
    /// </summary>
    public sealed class UpperCaseAdapter : BeforeDownloadPackageAdapter
    {
        public override Stream Adapt(PackageAdapterContext context) => new MemoryStream(Encoding.UTF8.GetBytes(new StreamReader(context.Stream).ReadToEnd().ToUpperInvariant()));
    }

    /// <summary>
    /// Allows download of every package except the one named Name, always with the description
    /// 'denied'.
    /// </summary>
    public sealed class DenyRule : PackageAccessRule
    {
        [Persistent]
        public string Name { get; set; }
        public override Task<PackageAccessPolicy> GetPackageAccessPolicyAsync(IPackageIdentifier package) => Task.FromResult(new PackageAccessPolicy(package.Name != this.Name, "denied"));
    }

    public class FeedModelTests
    {
        /// <summary>
        /// A GUID suffix keeps feed names unique across runs. The returned Dir is only the override
        /// path and is not created here.
        /// </summary>
        private static (string Name, int Id, string Dir) CreateFeed(string type)
        {
            var name = "f" + Guid.NewGuid().ToString("N");
            var dir = Path.Combine(Path.GetTempPath(), name);
            var id = DB.Feeds_CreateFeed(name, type).Value;
            DB.Feeds_SetFeedProperty(id, FeedPathOverride_Text: dir);
            return (name, id, dir);
        }
        /// <summary>
        /// Builds a minimal .nupkg holding just a nuspec. The archive is left open on the buffer
        /// and disposed before ToArray, so the zip is fully written and the buffer can still be
        /// read.
        /// </summary>
        private static byte[] Nupkg(string id, string version)
        {
            using (var buffer = new MemoryStream())
            {
                using (var zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(zip.CreateEntry(id + ".nuspec").Open()))
                    writer.Write($"<package><metadata><id>{id}</id><version>{version}</version><authors>Test</authors><description>Test</description></metadata></package>");
                return buffer.ToArray();
            }
        }

        /// <summary>
        /// Each type string maps to a feed class and, except for Docker, a connector class. The
        /// connector filter 'Foo*, !Foo.Bad*' admits 'foo.good' despite its case, shuts out
        /// 'Foo.Bad.One' through the negated mask, and shuts out 'Bar' because no include matches
        /// it.
        /// </summary>
        [Theory]
        [InlineData("NuGet", "NuGet.NuGetFeed", "NuGet.NuGetConnector")]
        [InlineData("ProGet", "Universal.UniversalFeed", "Universal.UniversalConnector")]
        [InlineData("npm", "Npm.NpmFeed", "Npm.NpmConnector")]
        [InlineData("Bower", "Bower.BowerFeed", "Bower.BowerConnector")]
        [InlineData("Maven", "Maven.MavenFeed", "Maven.MavenConnector")]
        [InlineData("Docker", "Docker.DockerFeed", null)]
        [InlineData("RubyGems", "RubyGems.RubyGemsFeed", "RubyGems.RubyGemsConnector")]
        [InlineData("VSIX", "Vsix.VsixFeed", "Vsix.VsixConnector")]
        [InlineData("Asset", "Assets.AssetFeed", "Asset.AssetConnector")]
        public void FeedByNameYieldsItsClassAndItsConnectorsRules(string type, string feedClass, string connectorClass)
        {
            var f = CreateFeed(type);
            // Only the connector's name filter is checked, so its URL is never contacted.
            if (connectorClass != null)
                DB.Feeds_AddFeedConnector(f.Id, DB.Connectors_CreateOrUpdateConnector(type, "c" + Guid.NewGuid().ToString("N"), "http://127.0.0.1:9/", "Foo*, !Foo.Bad*", null, null, 30));

            using (var feed = Feed.GetFeed(f.Name))
            {
                Assert.Equal("Privobex.ProGet.Feeds." + feedClass, feed.GetType().FullName);
                Assert.Equal(f.Name, Feed.GetFeed(f.Id).FeedName);
                if (connectorClass != null)
                {
                    var connector = feed.Connectors.Single();
                    Assert.Equal("Privobex.ProGet.Feeds." + connectorClass, connector.GetType().FullName);
                    Assert.True(connector.IsPackageIncluded("foo.good"));
                    Assert.False(connector.IsPackageIncluded("Foo.Bad.One"));
                    Assert.False(connector.IsPackageIncluded("Bar"));
                }
            }
        }

        [Fact]
        public async Task PackageFilterAdapterAndAccessRulesAppliedByFeed()
        {
            var f = CreateFeed("NuGet");
            DB.FeedPackageFilters_CreateOrUpdatePackageFilter(f.Id, "prefix", Persistence.SerializeToPersistedObjectXml(new PrefixFilter { Prefix = "Good." }));
            DB.FeedAdapters_CreateOrUpdateFeedAdapter(f.Id, null, "upper", "Download", Persistence.SerializeToPersistedObjectXml(new UpperCaseAdapter()));
            // Both rules share the name 'deny' and are both expected to apply. The denied
            // package's description 'denied denied' has one part per rule.
            foreach (var denied in new[] { "Good.One", "Good.Two" })
                DB.FeedPackageAccessRules_CreateOrUpdateRule(f.Id, "deny", Persistence.SerializeToPersistedObjectXml(new DenyRule { Name = denied }));
            using (var feed = Feed.GetFeed(f.Name))
            {
                // Select is lazy, so each enumeration of packages builds fresh package objects.
                var packages = new[] { "Good.One", "Bad.Two" }.Select(n => new NuGetPackage(new NuGetPackagePropertyInfo("Id", n), new NuGetPackagePropertyInfo("Version", SemanticVersion.Parse("1.0.0"))));
                // Bad.Two lacks the 'Good.' prefix, so it is filtered out.
                Assert.Equal(new[] { "Good.One" }, feed.ApplyPackageFilter(packages).Select(p => p.Id));

                var original = new MemoryStream(Encoding.UTF8.GetBytes("abc"));
                using (var adapted = feed.GetAdaptedStream(original, feed.BeforeDownloadAdapters))
                    Assert.Equal("ABC", new StreamReader(adapted).ReadToEnd());
                // Once adapting is done and the adapted stream is disposed, the original stream is
                // expected to be closed.
                Assert.False(original.CanRead);

                // Access rules are applied to Bad.Two as well, even though the filter drops it.
                // Good.One is denied and Bad.Two is allowed.
                var policies = await Task.WhenAll(packages.Select(feed.GetPackageAccessPolicyAsync));
                Assert.Equal(new[] { false, true }, policies.Select(p => p.CanDownload));
                Assert.Equal("denied denied", policies[0].Description);
            }
        }

        [Fact]
        public async Task PackageStoredListedAndDeletedThroughFeedStore()
        {
            var f = CreateFeed("NuGet");
            // The store configuration names its own path, the override path plus '-configured'.
            // The File.Exists check below expects this path to win over the feed's path override.
            DB.Feeds_SetFeedProperty(f.Id, PackageStoreConfiguration_Xml: Persistence.SerializeToPersistedObjectXml(new DefaultPackageStore(f.Dir + "-configured")));
            var id = new PackageStorePackageId(null, "Foo", "1.0.0");
            using (var feed = Feed.GetFeed(f.Name))
            {
                var store = (FileSystemPackageStore)feed.PackageStore;
                using (var stream = await store.CreatePackageAsync(id))
                    stream.Write(Nupkg("Foo", "1.0.0"), 0, 10);

                // Packages are stored in a folder named by id, in a file named
                // '{id}.{version}.nupkg'.
                Assert.Equal("Foo.1.0.0.nupkg", (await store.FileSystem.ListContentsAsync("Foo")).Single().Name);
                // A non-recursive delete of a folder that still holds a file must fail with an
                // IOException.
                await Assert.ThrowsAnyAsync<IOException>(() => store.FileSystem.DeleteDirectoryAsync("Foo", false));
                Assert.True(File.Exists(Path.Combine(f.Dir + "-configured", "Foo", "Foo.1.0.0.nupkg")));
                using (var stream = await store.OpenPackageAsync(id))
                    Assert.Equal(10, stream.Length);

                await store.DeletePackageAsync(id);
                // After deletion, opening the package returns null instead of throwing.
                Assert.Null(await store.OpenPackageAsync(id));
            }
        }

        [Fact]
        public async Task DockerBlobUploadCompletedAndManifestRead()
        {
            var f = CreateFeed("Docker");
            var blob = Encoding.UTF8.GetBytes("layer");
            // The digest is the lowercase hex SHA-256 of the blob, so it matches what was
            // uploaded.
            var digest = DockerDigest.Parse("sha256:" + string.Concat(SHA256.Create().ComputeHash(blob).Select(b => b.ToString("x2"))));
            using (var feed = Feed.GetFeed(f.Name))
            {
                var store = (IDockerPackageStore)feed.PackageStore;
                using (var stream = await store.CreateUploadAsync("u1"))
                    stream.Write(blob, 0, blob.Length);

                // Completing an upload returns its size and removes it from the pending list.
                // Completing the same id a second time throws a DockerException.
                Assert.Equal(blob.Length, await store.CompleteUploadAsync("u1", digest));
                Assert.Empty(await store.ListUploadsAsync());
                await Assert.ThrowsAsync<DockerException>(() => store.CompleteUploadAsync("u1", digest));

                // A manifest is stored under its digest and read back unchanged, and it is the
                // only one listed.
                using (var stream = await store.CreateManifestAsync(digest))
                    stream.Write(blob, 0, blob.Length);
                Assert.Equal(digest.ToString(), (await store.ListManifestsAsync()).Single().ToString());
                using (var stream = await store.OpenManifestAsync(digest))
                using (var reader = new StreamReader(stream))
                    Assert.Equal("layer", reader.ReadToEnd());
            }
        }

        [Fact]
        public void DirectoryStoreRaisesChangeForDroppedPackage()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // PackagesPath does not exist yet. The File.Move below only succeeds if the store has
            // created the folder by then.
            using (var store = new DirectoryPackageStore { PackagesPath = dir })
            using (var changed = new ManualResetEventSlim())
            {
                PackagesChangedEventArgs args = null;
                // Only events that carry packages release the wait.
                store.PackagesChanged += (s, e) => { if (e.Packages.Any()) { args = e; changed.Set(); } };
                store.EnableChangeNotifications();

                // The file is written elsewhere and then moved in, so the store sees a complete
                // package appear at once.
                var file = Path.GetTempFileName();
                File.WriteAllBytes(file, Nupkg("Foo", "1.0.0"));
                File.Move(file, Path.Combine(dir, "Foo.1.0.0.nupkg"));

                Assert.True(changed.Wait(10000));
                Assert.Equal("Foo", args.Packages.Single().Id);
                Assert.Equal("1.0.0", store.EnumeratePackages().Single().Version);

                // Cache entries are written and read by name. A name that leads out with '..'
                // yields null rather than the package file.
                using (var cached = store.CreateInCache("Foo.json"))
                    cached.WriteByte(1);
                using (var cached = store.OpenReadFromCache("Foo.json"))
                    Assert.Equal(1, cached.ReadByte());
                Assert.Null(store.OpenReadFromCache("../Foo.1.0.0.nupkg"));
                Assert.Throws<ArgumentNullException>(() => store.Create(null, SemanticVersion.Parse("9.9.9"), false));
            }
        }

        [Fact]
        public void PackageContextReturnsLocalAndRemotePackages()
        {
            var f = CreateFeed("NuGet");
            // A feed that is not marked legacy has no package context, and the exact message is
            // asserted.
            Assert.Equal("Can only create legacy package store for legacy feeds.", Assert.Throws<ArgumentException>(() => PackageContext.GetFeedPackageContext(f.Name)).Message);
            DB.Feeds_SetNuGetFeedProperty(f.Id, Legacy_Indicator: YNIndicator.Yes);
            var nuspec = Encoding.UTF8.GetBytes("<package><metadata><id>Local</id><version>1.0.0</version><authors>Test</authors><description>Test</description></metadata></package>");
            DB.NuGetPackages_CreateOrUpdatePackage(f.Id, "Local", "1.0.0", "", DateTime.UtcNow, 10, new byte[20], nuspec, YNIndicator.No, YNIndicator.No, YNIndicator.No, null);

            var remoteDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(remoteDir);
            File.WriteAllBytes(Path.Combine(remoteDir, "Remote.2.0.0.nupkg"), Nupkg("Remote", "2.0.0"));
            File.WriteAllBytes(Path.Combine(remoteDir, "Denied.1.0.0.nupkg"), Nupkg("Denied", "1.0.0"));
            // The server serves the files in remoteDir at server.Url. The connector filter
            // '!Denied' hides Denied, so the query yields the local package and Remote 2.0.0.
            using (var server = new NuGetFeedServer(remoteDir))
            {
                DB.Feeds_AddFeedConnector(f.Id, DB.Connectors_CreateOrUpdateConnector("NuGet", "c" + Guid.NewGuid().ToString("N"), server.Url, "!Denied", null, null, 30));

                var packages = PackageContext.GetFeedPackageContext(f.Name).Query(new PackageQueryOptions { OrderBy = "Id" }).ToList();
                Assert.Equal(new[] { "Local 1.0.0", "Remote 2.0.0" }, packages.Select(p => p.Id + " " + p.Version).OrderBy(s => s));
                // With AllPages the total counts both matches, even though Skip 1 drops one from
                // the page.
                Assert.Equal(2, PackageContext.GetFeedPackageContext(f.Name).Query(new PackageQueryOptions { Skip = 1, InlineCount = InlineCountMode.AllPages }).TotalCount);
            }
            // An unknown feed name throws ArgumentException.
            Assert.Throws<ArgumentException>(() => PackageContext.GetFeedPackageContext(f.Name + "x"));
        }
    }
}
