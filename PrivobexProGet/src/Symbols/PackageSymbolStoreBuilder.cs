/*
 * Builds a PackageSymbolStore by scanning the .nupkg files directly in PackagePath in parallel,
 * opening each as a package and reading the header of each part whose URI ends in .pdb. Each
 * readable pdb becomes a PdbFileLink, and the store groups these by Guid. A package or part that
 * fails to open is logged and skipped, so one bad file does not stop the scan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using Privobex.Data;
using Privobex.Diagnostics;

namespace Privobex.ProGet.Symbols
{
    internal sealed class PackageSymbolStoreBuilder
    {
        public PackageSymbolStoreBuilder(string packagePath)
        {
            this.PackagePath = packagePath;
        }

        public string PackagePath { get; private set; }

        public PackageSymbolStore BuildSymbolStore()
        {
            // The extension is checked again on each name so that only names really ending in
            // .nupkg pass; a missing directory throws here and is not caught.
            var packageFiles = Directory.EnumerateFiles(this.PackagePath, "*.nupkg", SearchOption.TopDirectoryOnly)
                .Where(f => f.EndsWith(".nupkg", StringComparison.OrdinalIgnoreCase));

            // Only the file name is passed, and ScanPackage rejoins it to PackagePath; parallel
            // results arrive in no set order.
            var list = packageFiles.AsParallel().SelectMany(f => this.ScanPackage(Path.GetFileName(f)));

            return new PackageSymbolStore(list);
        }

        private IEnumerable<PdbFileLink> ScanPackage(string packageFile)
        {
            // Created only when the first pdb is found, so a package without symbols allocates
            // nothing and yields an empty sequence.
            List<PdbFileLink> files = null;

            try
            {
                using (var package = Package.Open(Path.Combine(this.PackagePath, packageFile), FileMode.Open, FileAccess.Read, FileShare.Read))
                    foreach (var part in package.GetParts().Where(p => p.Uri.ToString().EndsWith(".pdb", StringComparison.OrdinalIgnoreCase)))
                        try
                        {
                            using (var stream = part.GetStream(FileMode.Open, FileAccess.Read))
                                using (var pdbFile = new PdbFile(stream, false, false))
                                {
                                    if (files == null)
                                        files = new List<PdbFileLink>();
                                    // The part URI is stored as the path inside the package and
                                    // the bare package file name as the archive.
                                    files.Add(new PdbFileLink(pdbFile.Guid, pdbFile.Age, pdbFile.Signature, part.Uri.ToString(), packageFile));
                                }
                        }
                        catch (Exception ex)
                        {
                            // A corrupt pdb is logged and skipped while the remaining parts of the
                            // same package are still read.
                            Logger.Error("Could not read symbol data in {0} ({1}): {2}", part.Uri, Path.Combine(this.PackagePath, packageFile), ex);
                        }
            }
            catch (Exception ex)
            {
                Logger.Error("Could not open package {0} to read symbol data: {1}", Path.Combine(this.PackagePath, packageFile), ex);
            }
            return files ?? Enumerable.Empty<PdbFileLink>();
        }
    }
}
