/*
 * Tests the package symbol store. The first test wraps real .pdb files in throwaway .nupkg
 * packages in a fresh temp folder, builds a store from that folder and checks lookups by GUID,
 * file name and age. The second test gives hand-made links straight to PackageSymbolStore to pin
 * down how FindBestMatch ranks candidates.
 */
using System;
using System.IO;
using System.Linq;
using Privobex.ProGet.Packages;
using Privobex.ProGet.Symbols;
using Xunit;

namespace ProGet.Tests.Feeds
{
    public class SymbolTests
    {
        [Fact]
        public void SymbolStoreIsBuiltFromPackagesAndFindsThePdb()
        {
            // The "N" format gives 32 hex digits with no dashes, so each run gets its own folder
            // that the finally block can delete whole.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "symbols" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                foreach (var name in new[] { "ProGet.Tests", "Privobex" })
                {
                    // The pdbs are read from the test output folder, so both assemblies must have
                    // their pdbs copied there.
                    var pdb = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".pdb"));
                    SimplePackageBuilder.CreatePackage(Path.Combine(dir, name + ".1.0.0.nupkg"), pdb, name + ".pdb", new PackageCreationInfo { Identifier = name, Version = "1.0.0", FrameworkVersion = "net48" });
                }
                // A file that is not a valid package sits beside the two good ones, and the count
                // of 2 below shows the builder leaves it out instead of throwing.
                File.WriteAllText(Path.Combine(dir, "broken.nupkg"), "not a package");

                var store = new PackageSymbolStoreBuilder(dir).BuildSymbolStore();

                Assert.Equal(2, store.PdbFiles.Count());
                var tests = store.PdbFiles.Single(f => f.FileName == "ProGet.Tests.pdb");
                // The GUIDs must be non-empty and must differ between the two assemblies, or the
                // GUID lookup below could not tell them apart.
                Assert.NotEqual(Guid.Empty, tests.Guid);
                Assert.NotEqual(tests.Guid, store.PdbFiles.Single(f => f.FileName == "Privobex.pdb").Guid);

                var match = store.FindBestMatch(tests.Guid, "ProGet.Tests.pdb", 1);
                Assert.Equal("ProGet.Tests.1.0.0.nupkg", match.PackageFileName);
                // The path shows the pdb ends up under lib/ plus the FrameworkVersion given at
                // creation.
                Assert.Equal("/lib/net48/ProGet.Tests.pdb", match.PackagePath);
                // An unknown GUID yields null, not an exception.
                Assert.Null(store.FindBestMatch(Guid.NewGuid(), "ProGet.Tests.pdb", 1));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// All links share one GUID. For b.pdb/3, both b.pdb links have age 2, so the name wins
        /// over a closer a.pdb/4. For c.pdb/3, no name matches, and a.pdb/4 and b.pdb/2 are both
        /// one away; the tie goes to a.pdb/4. The duplicate b.pdb links still give one result.
        /// </summary>
        [Theory]
        [InlineData("b.pdb", 3u, "b.pdb/2")]
        [InlineData("a.pdb", 3u, "a.pdb/4")]
        [InlineData("c.pdb", 3u, "a.pdb/4")]
        [InlineData("c.pdb", 1u, "a.pdb/1")]
        public void BestMatchPrefersFileNameThenClosestAge(string fileName, uint age, string expected)
        {
            var guid = Guid.NewGuid();
            var links = new[] { Link(guid, 1, "a.pdb"), Link(guid, 4, "a.pdb"), Link(guid, 2, "b.pdb"), Link(guid, 2, "b.pdb") };

            var match = new PackageSymbolStore(links).FindBestMatch(guid, fileName, age);

            Assert.Equal(expected, match.FileName + "/" + match.Age);
        }

        /// <summary>
        /// Builds a link whose package path is "/lib/" plus the name and whose package file name is
        /// the name plus ".nupkg"; the third argument is fixed at 0.
        /// </summary>
        private static PdbFileLink Link(Guid guid, uint age, string name) => new PdbFileLink(guid, age, 0, "/lib/" + name, name + ".nupkg");
    }
}
