/*
 * Checks the database calls for each package feed type against fresh feeds: NuGet, npm, Maven,
 * RubyGems, universal, VSIX, Bower, Docker, assets, and the cross-feed promotion, deployment and
 * deletion records. Each test creates its own feed, writes a few versions, bumps a download or hit
 * count, reads the rows back, then deletes a version and checks what remains. Feed and package
 * names get a GUID suffix, so the tests share a database without touching each other's rows. Every
 * call goes through the static DB class.
 */
using System;
using System.Linq;
using System.Text;
using Privobex.Data;
using Privobex.ProGet.Data;
using Xunit;

namespace ProGet.Tests.Data
{
    public class PackagesTests
    {
        /// <summary>
        /// Appends the first 12 hex digits of a new GUID to the prefix, for example "pk" plus 12
        /// characters gives a 14-character name, so each run gets feed names that no earlier run
        /// has used.
        /// </summary>
        private static string NewName(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        /// <summary>
        /// Value unwraps the nullable id that Feeds_CreateFeed returns; if the call gives back
        /// null, the test fails at this point with an InvalidOperationException.
        /// </summary>
        private static int NewFeed(string type) => DB.Feeds_CreateFeed(NewName("pk"), type).Value;

        [Fact]
        public void NuGetVersionsLatestDownloadSymbolsAndDelete()
        {
            int feed = NewFeed("NuGet");
            var symbolId = Guid.NewGuid().ToByteArray();
            // The symbol id is written as hex with the dashes removed, so bytes 0A 1B come out as
            // "0A1B" rather than "0A-1B". The test expects the same raw bytes to find the row
            // again.
            var symbols = "<Symbols><Symbol Symbol_Id=\"" + BitConverter.ToString(symbolId).Replace("-", "") + "\" SymbolFileName_Text=\"Pkg.pdb\" Symbol_Age=\"1\" Package_SymbolFilePath_Text=\"lib/net45/Pkg.pdb\"/></Symbols>";
            // The two creates differ in several arguments, and the test expects Yes from the first
            // call and No from the second. Only the first carries the symbols XML.
            Assert.Equal(YNIndicator.Yes, DB.NuGetPackages_CreateOrUpdatePackage(feed, "Pkg", "1.0.0", "net45", DateTime.UtcNow, 10, null, new byte[1], YNIndicator.Yes, YNIndicator.No, YNIndicator.No, symbols));
            Assert.Equal(YNIndicator.No, DB.NuGetPackages_CreateOrUpdatePackage(feed, "Pkg", "2.0.0-beta", "net45", DateTime.UtcNow, 10, new byte[20], new byte[1], YNIndicator.No, YNIndicator.No, YNIndicator.No, null));

            // The lookup uses lowercase "pkg" for the stored "Pkg". The prerelease 2.0.0-beta is
            // expected as the latest version, while the stable-only query on the next line skips
            // it and returns 1.0.0.
            Assert.Equal("2.0.0-beta", DB.NuGetPackages_GetLatest(feed, "pkg").Single().Version_Text);
            Assert.Equal("1.0.0", DB.NuGetPackages_GetLatestStable(feed).Single().Version_Text);
            // The file name "pkg.PDB" and the package name differ in case from the stored values.
            // Age 1 matches the Symbol_Age attribute written above.
            Assert.Equal("1.0.0", DB.NuGetPackageSymbols_GetSymbols(feed, symbolId, "pkg.PDB", 1).Single().Package_Version_Text);

            // The name is given in uppercase, yet the expected count below is 1, so the increment
            // must find "Pkg" regardless of case.
            DB.NuGetPackages_IncrementDownloadCount(feed, "PKG", "1.0.0");
            DB.PackageDownloads_AddDownload(DB.Feeds_GetFeed(feed).Feed_Name, "Pkg", "1.0.0", "admin", "127.0.0.1", "test");
            var package = DB.NuGetPackages_GetPackage(feed, "Pkg", "1.0.0");
            Assert.Equal(1, package.NuGetPackages_Extended.Single().Version_Download_Count);
            Assert.Equal(YNIndicator.Yes, package.NuGetPackages_Extended.Single().LatestStableVersion_Indicator);
            Assert.Single(package.NuGetPackageSymbols);
            // Downloads are read back by feed name, not id, because PackageDownloads_AddDownload
            // above took the name as well.
            Assert.Equal("admin", DB.PackageDownloads_GetDownloads(DB.Feeds_GetFeed(feed).Feed_Name, "Pkg", null).Single().User_Name);

            // Deleting the prerelease leaves 1.0.0 as the overall latest, and the package count
            // for "Pkg" falls to 1.
            DB.NuGetPackages_DeletePackage(feed, "Pkg", "2.0.0-beta");
            Assert.Equal("1.0.0", DB.NuGetPackages_GetLatest(feed).Single().Version_Text);
            Assert.Equal(1, DB.NuGetPackages_GetPackageCount(feed, "Pkg"));
        }

        [Fact]
        public void NpmVersionsTagDownloadAndDelete()
        {
            int feed = NewFeed("Npm");
            // Both versions are written with the "latest" tag. The later write for 1.1.0 is
            // expected to move the tag, not add a second tag row, which is why Single on the tag
            // name succeeds.
            DB.NpmPackages_CreateOrUpdatePackage(feed, "pad", "@scope", "1.0.0", Encoding.UTF8.GetBytes("{}"), DateTime.UtcNow, "latest", null, YNIndicator.No, 2);
            DB.NpmPackages_CreateOrUpdatePackage(feed, "pad", "@scope", "1.1.0", Encoding.UTF8.GetBytes("{}"), DateTime.UtcNow, "latest", null, YNIndicator.No, 2);
            DB.NpmPackages_IncrementDownloadCount(feed, "pad", "@scope", "1.1.0");

            var package = DB.NpmPackages_GetPackage(feed, "pad", "@scope");
            Assert.Equal("1.1.0", package.NpmPackageTags.Single(t => t.Tag_Name == "latest").Tag_Version);
            // The count is read from the single package-level row, not from the versions, and
            // reflects the one increment on 1.1.0.
            Assert.Equal(1, package.NpmPackages.Single().Download_Count);
            Assert.Equal(2, package.NpmPackageVersions.Count);

            // Deleting 1.0.0 leaves exactly one version row. That row is the 1.1.0 that still
            // carries the tag.
            DB.NpmPackages_DeletePackage(feed, "pad", "@scope", "1.0.0");
            Assert.Equal("1.1.0", DB.NpmPackages_GetPackage(feed, "pad", "@scope").NpmPackageVersions.Single().Version_Text);
        }

        [Fact]
        public void MavenVersionsLatestDownloadAndDelete()
        {
            int feed = NewFeed("Maven");
            DB.MavenArtifacts_CreateOrUpdateArtifact(feed, "org.test", "lib", "1.0", "jar", "lib-1.0.jar", new byte[20], new byte[16], 5, DateTime.UtcNow, YNIndicator.No, "Lib", null, "1.0");
            DB.MavenArtifacts_CreateOrUpdateArtifact(feed, "org.test", "lib", "2.0", "jar", "lib-2.0.jar", new byte[20], new byte[16], 5, DateTime.UtcNow, YNIndicator.No, "Lib", null, "2.0");
            DB.MavenArtifacts_IncrementDownloadCount(feed, "org.test", "lib", "2.0", "jar");

            // Assert.Equal compares the sequences in order, so the versions must come back in
            // ascending order, 1.0 then 2.0.
            Assert.Equal(new[] { "1.0", "2.0" }, DB.MavenArtifacts_GetArtifactVersions(feed, "org.test", "lib").Select(v => v.Version_Text));
            var artifact = DB.MavenArtifacts_GetArtifacts(feed, "org.test").Single();
            Assert.Equal("2.0", artifact.LatestVersion_Text);
            Assert.Equal(1, artifact.Download_Count);

            // As in the RubyGems and universal deletes below, the last argument is the version the
            // test expects to be the latest afterwards.
            DB.MavenArtifacts_DeleteArtifact(feed, "org.test", "lib", "2.0", null, "1.0");
            Assert.Equal("1.0", DB.MavenArtifacts_GetArtifacts(feed, "org.test", "lib").Single().LatestVersion_Text);
            // Removing version 2.0 is also expected to remove its file rows.
            Assert.Empty(DB.MavenArtifacts_GetArtifactFiles(feed, "org.test", "lib", "2.0"));
        }

        [Fact]
        public void RubyGemVersionsLatestDownloadAndDelete()
        {
            int feed = NewFeed("RubyGems");
            // The final argument repeats the version being written. Each later call therefore
            // passes the newer version there.
            DB.RubyGems_CreateOrUpdateGem(feed, "gem", "1.0", "ruby", new byte[1], 3, "A gem", DateTime.UtcNow, YNIndicator.No, "1.0");
            DB.RubyGems_CreateOrUpdateGem(feed, "gem", "1.1", "ruby", new byte[1], 3, "A gem", DateTime.UtcNow, YNIndicator.No, "1.1");
            DB.RubyGems_IncrementDownloadCount(feed, "gem", "1.1", "ruby");

            var gem = DB.RubyGems_GetGem(feed, "gem");
            // Latest_Download_Count shows the increment on 1.1.0, which was the latest version at
            // that point.
            Assert.Equal("1.1", gem.RubyGems_Extended.Single().LatestVersion_Text);
            Assert.Equal(1, gem.RubyGems_Extended.Single().Latest_Download_Count);
            Assert.Equal(2, gem.RubyGemVersions_Extended.Count);

            // The call passes "1.0" as its last argument after deleting 1.1, and the
            // latest-versions query then reports 1.0.
            DB.RubyGems_DeleteGem(feed, "gem", "1.1", "ruby", "1.0");
            Assert.Equal("1.0", DB.RubyGems_GetLatestGemVersions(feed).Single().LatestVersion_Text);
        }

        [Fact]
        public void UniversalVersionsLatestDownloadAndDelete()
        {
            int feed = NewFeed("ProGet");
            DB.ProGetPackages_CreateOrUpdatePackage(feed, "grp", "app", "1.0.0", new byte[1], DateTime.UtcNow, new byte[20], YNIndicator.No, 4, "App", "An app", null, "1.0.0");
            DB.ProGetPackages_CreateOrUpdatePackage(feed, "grp", "app", "1.1.0", new byte[1], DateTime.UtcNow, new byte[20], YNIndicator.No, 4, "App", "An app", null, "1.1.0");
            DB.ProGetPackages_IncrementDownloadCount(feed, "grp", "app", "1.1.0");

            var package = DB.ProGetPackages_GetPackages(feed, "grp", "app").Single();
            Assert.Equal("1.1.0", package.LatestVersion_Text);
            Assert.Equal(1, package.Download_Count);
            // The count is 2 because both versions of the single package are counted with the Yes
            // argument.
            Assert.Equal(2, DB.ProGetPackages_GetPackageCount(feed, YNIndicator.Yes));

            DB.ProGetPackages_DeletePackage(feed, "grp", "app", "1.1.0", "1.0.0");
            Assert.Equal("1.0.0", DB.ProGetPackages_GetPackageVersions(feed, "grp", "app").Single().Version_Text);
            // Deleting the whole feed is expected to take its remaining package rows with it, so
            // the unfiltered listing comes back empty.
            DB.Feeds_DeleteFeed(feed);
            Assert.Empty(DB.ProGetPackages_GetPackages(feed));
        }

        [Fact]
        public void VsixAndBowerPackages()
        {
            int feed = NewFeed("Vsix");
            DB.VsixPackages_CreateOrUpdatePackage(feed, "ext", 1, 2, 0, 0, "a,b", "Ext", null, null, "me", "An extension", new byte[1], DateTime.UtcNow, YNIndicator.No, new byte[20], 7);
            DB.VsixPackages_CreateOrUpdatePackage(feed, "ext", 1, 10, 0, 0, "a,b", "Ext", null, null, "me", "An extension", new byte[1], DateTime.UtcNow, YNIndicator.No, new byte[20], 7);
            // Minor number 10 must win over 2, so versions are compared as numbers. Compared as
            // text, "10" would sort before "2".
            Assert.Equal(10, DB.VsixPackages_GetLatest(feed).Single().Minor_Number);
            DB.VsixPackages_DeletePackage(feed, "ext", 1, 10, 0, 0);
            // The search term is in uppercase but must match the description "An extension", so
            // the search ignores case.
            Assert.Equal(2, DB.VsixPackages_SearchPackages(feed, "EXTENSION").Single().Minor_Number);

            int bowerFeed = NewFeed("Bower");
            DB.BowerPackages_CreateOrUpdatePackage(bowerFeed, "jq", "git://localhost/jq.git");
            DB.BowerPackages_IncrementHitCount(bowerFeed, "jq");
            Assert.Equal(1, DB.BowerPackages_GetPackage(bowerFeed, "jq").Hit_Count);
            DB.BowerPackages_DeletePackage(bowerFeed, "jq");
            Assert.Empty(DB.BowerPackages_GetPackages(bowerFeed));
        }

        [Fact]
        public void DockerImageWithTagsAndBlobs()
        {
            int feed = NewFeed("Docker");
            DB.DockerBlobs_StartUpload(feed, "up1");
            // Chunk sizes add up: 100 + 50 gives the 150 bytes checked on the next line.
            DB.DockerBlobs_RecordChunkUpload(feed, "up1", 100);
            DB.DockerBlobs_RecordChunkUpload(feed, "up1", 50);
            Assert.Equal(150, DB.DockerBlobs_GetUploads(feed, "up1").Single().BytesReceived_Count);
            // Once the upload is complete it no longer appears in the upload list. The blob row is
            // then recorded with the same 150 bytes.
            DB.DockerBlobs_CompleteUpload(feed, "up1");
            DB.DockerBlobs_CreateOrUpdateBlob(feed, "sha256:b1", 150);
            Assert.Empty(DB.DockerBlobs_GetUploads(feed));
            Assert.Equal(150, DB.DockerBlobs_GetBlobs(feed).Single().Blob_Size);

            DB.DockerImages_CreateImage(feed, "lib/app", "1.0", "sha256:m1", Encoding.UTF8.GetBytes("{}"));
            // The tags "1.0" and "latest" point at digest m1 and "2.0" points at m2. The test
            // therefore expects 2 images in the repository, one per distinct digest, not three.
            DB.DockerImages_CreateImage(feed, "lib/app", "latest", "sha256:m1", Encoding.UTF8.GetBytes("{}"));
            DB.DockerImages_CreateImage(feed, "lib/app", "2.0", "sha256:m2", Encoding.UTF8.GetBytes("{}"));
            DB.DockerImages_IncrementDownloadCount(feed, "lib/app", "sha256:m1");
            Assert.Equal("sha256:m1", DB.DockerImages_GetImage(feed, "lib/app", "latest").Image_Digest);
            // The search text "APP" must match the repository "lib/app", so it matches part of the
            // name and ignores case.
            var repository = DB.DockerImages_GetRepositories(feed, "APP").Single();
            Assert.Equal(2, repository.Image_Count);
            Assert.Equal(1, repository.Download_Count);

            // Deleting by digest removes both tags that pointed at m1, so only "2.0" is left.
            DB.DockerImages_DeleteImage(feed, "lib/app", "sha256:m1");
            Assert.Equal(new[] { "2.0" }, DB.DockerImages_GetTags(feed, "lib/app").Select(t => t.Tag_Name));
            DB.DockerBlobs_DeleteBlob(feed, "sha256:b1");
            Assert.Empty(DB.DockerBlobs_GetBlobs(feed));
        }

        [Fact]
        public void AssetFolderWithFile()
        {
            int feed = NewFeed("Asset");
            // A folder is created with no size, content type or hash, and with the Yes directory
            // indicator. Value unwraps the id so the folder can be passed as the parent of the
            // file.
            int folder = DB.Assets_CreateOrUpdateItem(feed, "docs", null, null, null, null, null, DateTime.UtcNow, YNIndicator.Yes).Value;
            int file = DB.Assets_CreateOrUpdateItem(feed, "a.txt", folder, 3, "text/plain", new byte[20], DateTime.UtcNow, DateTime.UtcNow, YNIndicator.No).Value;
            // Writing the same name in the same folder a second time is expected to update the
            // existing row and return the same id, not create a new item.
            Assert.Equal(file, DB.Assets_CreateOrUpdateItem(feed, "a.txt", folder, 4, "text/plain", new byte[20], DateTime.UtcNow, null, YNIndicator.No));
            DB.Assets_IncrementDownloadCount(file);

            Assert.Equal(file, DB.Assets_GetItemContents(feed, folder).Single().AssetItem_Id);
            // Only one item is expected here, the folder, even though the feed also holds the file
            // inside it.
            Assert.Equal(YNIndicator.Yes, DB.Assets_GetItems(feed).Single().Directory_Indicator);
            Assert.Equal(1, DB.Assets_GetItem(file).Download_Count);

            // Deleting the folder is expected to leave no directory items in the feed.
            DB.Assets_DeleteItem(folder);
            Assert.Empty(DB.Assets_GetItems(feed, YNIndicator.Yes));
        }

        [Fact]
        public void PromotionDeploymentAndDeletionRecorded()
        {
            // Two universal feeds are needed because a promotion record names a source feed and a
            // target feed.
            int from = NewFeed("ProGet"), to = NewFeed("ProGet");
            string fromName = DB.Feeds_GetFeed(from).Feed_Name, toName = DB.Feeds_GetFeed(to).Feed_Name;
            DB.ProGetPackages_CreateOrUpdatePackage(from, null, "tool", "3.0.0", new byte[1], DateTime.UtcNow, new byte[20], YNIndicator.No, 1, null, null, null, "3.0.0");

            // Promotions are recorded by feed name, not by id, and the filter below reads them
            // back through the source feed's name.
            Assert.NotNull(DB.Packages_RecordPackagePromotion("tool", "3.0.0", null, fromName, toName, "admin", "ok"));
            Assert.Equal(toName, DB.Packages_GetPackagePromotions(From_Feed_Name: fromName).Single().To_Feed_Name);
            Assert.NotNull(DB.Packages_RecordPackageDeployment(from, "tool", null, "3.0.0", "app", null, "server1", DateTime.UtcNow, "admin", null));
            Assert.Equal("server1", DB.Packages_GetPackageDeployments(from).Single().DeploymentTarget_Name);
            Assert.Equal("tool", DB.Packages_GetPackages(10, from).Single().Package_Id);

            DB.ProGetPackages_DeletePackage(from, null, "tool", "3.0.0", null);
            // The deleted package's name and version are stored as UTF-8 bytes, and the assertion
            // decodes them back to "tool".
            DB.Packages_RecordPackageDelete(from, null, Encoding.UTF8.GetBytes("tool"), Encoding.UTF8.GetBytes("3.0.0"), null, DateTime.UtcNow);
            Assert.Equal("tool", Encoding.UTF8.GetString(DB.Packages_GetDeletedPackages(from).Single().Package_Name));
            // No feed sync packages are expected for the feed once its only version is gone.
            Assert.Empty(DB.Packages_GetFeedSyncPackages(from));
        }
    }
}
