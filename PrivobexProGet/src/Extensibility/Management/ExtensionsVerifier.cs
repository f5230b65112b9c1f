/*
 * Checks extension archives inside a throwaway AppDomain and reports each as an
 * ExtensionLoadResult. GetAssemblyLoadResults resets the temp folder, creates the domain, enables
 * core redirection there, and creates a verifier in it. Because the class derives from
 * MarshalByRefObject, the instance call to GetAssemblyLoadResultsInternal runs in that domain and
 * its result array is copied back before the domain is unloaded. The internal pass extracts each
 * .progetx archive, finds the assembly to load and runs VerifyAssembly, recording exceptions
 * instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace Privobex.ProGet.Extensibility.Management
{
    internal sealed class ExtensionsVerifier : MarshalByRefObject
    {
        public static void VerifyAssembly(Assembly asm)
        {
            VerifyAssembly(asm, true);
        }
        /// <summary>
        /// With the attribute required, checks run in order: marker attribute, deprecation with
        /// ErrorIfUsed, then minimum version, the last two against this assembly's version; e.g.
        /// hosting 3.0 fails for DeprecatedVersion 2.5 or MinimumVersion 3.1. GetExportedTypes runs
        /// in every case.
        /// </summary>
        public static void VerifyAssembly(Assembly asm, bool requireProGetAssemblyAttribute)
        {
            if (requireProGetAssemblyAttribute)
            {
                var hostingVersion = typeof(ExtensionsVerifier).Assembly.GetName().Version;
                if (asm.GetCustomAttribute<ProGetAssemblyAttribute>() == null)
                {
                    throw new MissingExtensionAttributeException(asm, typeof(ProGetAssemblyAttribute));
                }

                var deprVer = asm.GetCustomAttribute<DeprecatedInProGetVersionAttribute>();
                if (deprVer != null 
                    && hostingVersion >= deprVer.DeprecatedVersion 
                    && deprVer.ErrorIfUsed)
                {
                    throw new DeprecatedExtensionException(deprVer.DeprecatedVersion);
                }

                var reqVer = asm.GetCustomAttribute<RequiredProGetVersionAttribute>();
                if (reqVer != null && hostingVersion < reqVer.MinimumVersion)
                {
                    throw new ExtensionNotSupportedException(reqVer.MinimumVersion);
                }
            }

            // Import types so that assembly-wide exceptions caught by ReflectionTypeLoadException
            // are discovered at this phase.
            asm.GetExportedTypes();
        }

        private ExtensionLoadResult[] GetAssemblyLoadResultsInternal(string path, string shadowRoot)
        {
            var results = new List<ExtensionLoadResult>();

            // Clearing retries up to five times, one second apart; the fifth failure throws an
            // IOException wrapping the last error. SystemException covers IOException and
            // UnauthorizedAccessException from locked or protected files.
            if (Directory.Exists(shadowRoot))
            {
                bool clearCompleted = false;
                int clearRetryAttempt = 0;
                do
                {
                    try
                    {
                        ClearFolder(shadowRoot);
                        clearCompleted = true;
                    }
                    catch (SystemException ex)
                    {
                        clearRetryAttempt++;

                        if (clearRetryAttempt >= 5)
                            throw new IOException(string.Format("The extension temporary directory ({0}) could not be cleared. A file in the directory may be locked.", shadowRoot), ex);
                        Thread.Sleep(1000);
                    }

                } while (!clearCompleted);
            }
            else
            {
                Directory.CreateDirectory(shadowRoot);
            }

            foreach (var arc in Directory.EnumerateFiles(path, "*.progetx"))
            {
                // Rechecks the extension so only names ending exactly in .progetx, in any case,
                // are processed.
                if (!arc.EndsWith(".progetx", StringComparison.OrdinalIgnoreCase))
                    continue;

                // Starts as not an extension with no exceptions, so Loaded is false until
                // verification passes.
                var result = new ExtensionLoadResult
                {
                    ExtensionPath = arc,
                    LoadExceptions = new Exception[0],
                    IsExtension = false
                };

                try
                {
                    var fastZip = new FastZip();
                    // Each archive unpacks into its own subfolder named after the file; an
                    // extraction failure is recorded and the archive skipped.
                    fastZip.ExtractZip(arc, Path.Combine(shadowRoot, Path.GetFileNameWithoutExtension(arc)), FastZip.Overwrite.Always, null, null, null, true);
                }
                catch (Exception ex)
                {
                    result.LoadExceptions = new[] { new FileLoadException(string.Format("The contents of extension '{0}' could not be extracted: {1}", Path.GetFileName(arc), ex.Message), ex) };
                    results.Add(result);
                    continue;
                }

                try
                {
                    string name = Path.GetFileNameWithoutExtension(arc);
                    string root = Path.Combine(shadowRoot, Path.GetFileNameWithoutExtension(arc));
                    string asmPath = Path.Combine(root, name + ".dll");

                    // Lookup order for Foo.progetx in a 64-bit process (IntPtr.Size 8): Foo.dll in
                    // the root, then progetx64/Foo.dll. If only progetx32 exists, the architecture
                    // exception names 32; if no dll is found, the result stays a plain
                    // non-extension with no exceptions.
                    if (!File.Exists(asmPath))
                    {
                        asmPath = Path.Combine(root, IntPtr.Size == 4 ? "progetx32" : "progetx64");
                        if (Directory.Exists(asmPath))
                        {
                            asmPath = Path.Combine(asmPath, name + ".dll");
                            if (!File.Exists(asmPath))
                            {
                                results.Add(result);
                                continue;
                            }
                        }
                        else if (Directory.Exists(Path.Combine(root, IntPtr.Size == 4 ? "progetx64" : "progetx32")))
                        {
                            throw new ExtensionTargetArchitectureException(name, IntPtr.Size == 4 ? 64 : 32);
                        }
                        else
                        {
                            results.Add(result);
                            continue;
                        }
                    }

                    // AssemblyPath is set only once the load succeeds, and IsExtension only after
                    // verification passes.
                    var asm = Assembly.LoadFrom(asmPath);
                    result.AssemblyPath = asmPath;

                    VerifyAssembly(asm);
                    result.IsExtension = true;
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // Type-load failures report each loader exception rather than the wrapper.
                    result.LoadExceptions = ex.LoaderExceptions;
                }
                catch (Exception ex)
                {
                    result.LoadExceptions = new[] { ex };
                }

                results.Add(result);
            }

            return results.ToArray();
        }

        public static ExtensionLoadResult[] GetAssemblyLoadResults(string extensionsPath, string tempPath)
        {
            if (!Directory.Exists(extensionsPath))
                throw new ArgumentException("extensionsPath");
            if (string.IsNullOrEmpty(tempPath))
                throw new ArgumentNullException("tempPath");

            // Wipes tempPath entirely before each run so no extracted files from an earlier start
            // remain.
            if (Directory.Exists(tempPath))
            {
                Directory.Delete(tempPath, true);
            }
            Directory.CreateDirectory(tempPath);

            AppDomain tempDomain = AppDomain.CreateDomain("ExtensionsVerifier_tempDomain", AppDomain.CurrentDomain.Evidence, AppDomain.CurrentDomain.SetupInformation);
            // The guard flag in CoreRedirection is static, and statics are per AppDomain, so
            // enabling it in the new domain does not trip the check from the main domain's earlier
            // call.
            tempDomain.DoCallBack(CoreRedirection.EnableAssemblyBinding);

            // Returns a proxy; the call below executes in tempDomain and marshals the result array
            // back by serialization.
            ExtensionsVerifier verifier = (ExtensionsVerifier)tempDomain.CreateInstanceAndUnwrap(Assembly.GetExecutingAssembly().FullName, typeof(ExtensionsVerifier).FullName);

            var result = verifier.GetAssemblyLoadResultsInternal(extensionsPath, tempPath);

            // Unloading releases the assemblies loaded for checking; the main domain loads passing
            // ones again.
            AppDomain.Unload(tempDomain);

            return result;
        }

        private static void ClearFolder(string path)
        {
            var delete = new List<string>();
            var files = Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories);

            foreach (string f in files)
            {
                // Read-only flags are cleared first because File.Delete fails on read-only files.
                var attrs = File.GetAttributes(f);
                if ((attrs & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    File.SetAttributes(f, attrs & ~FileAttributes.ReadOnly);

                delete.Add(f);
            }

            foreach (var d in delete)
                File.Delete(d);

            // Files go first, then each top-level subfolder is removed recursively; the folder at
            // path itself is kept.
            string[] directories = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
            foreach (string d in directories)
                Directory.Delete(d, true);
        }
    }
}
