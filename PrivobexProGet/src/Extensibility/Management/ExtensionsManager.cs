/*
 * Loads ProGet extensions once per process and serves them to readers on any thread. Initialize
 * turns on core binding redirection and records the paths. It then has ExtensionsVerifier check
 * every archive in a separate domain, loads the passing assemblies here, and applies type masking
 * by hooking Persistence events. The results land in a static array guarded by a ManualResetEvent
 * that Initialize signals whether it succeeds or fails. GetExtensions and the component queries
 * block on that event and rethrow a stored failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using Privobex.Diagnostics;
using Privobex.Web;

namespace Privobex.ProGet.Extensibility.Management
{
    /// <summary>
    /// Manages ProGet extensions.
    /// </summary>
    public static class ExtensionsManager
    {
        private static ProGetExtension[] extensions;
        private static Exception initializationFailure;
        private static bool initializationStarted;
        private static readonly ManualResetEvent initializationCompleted = new ManualResetEvent(false);

        /// <summary>
        /// Gets the path of the extensions folder.
        /// </summary>
        public static string ExtensionsPath { get; private set; }
        public static string TempPath { get; private set; }

        /// <summary>
        /// Gets a read-only list of ProGet extensions that were loaded on application startup.
        /// </summary>
        public static IEnumerable<ProGetExtension> GetExtensions()
        {
            // Before Initialize has been called there is nothing to wait for, so callers get an
            // empty set instead of blocking forever.
            if (!initializationStarted)
                return new ProGetExtension[0];

            // Blocks until Initialize signals, which happens in its finally block on success or
            // failure.
            initializationCompleted.WaitOne();

            if (initializationFailure != null)
                throw new InvalidOperationException("The extension manager could not be initialized.", initializationFailure);

            return Array.AsReadOnly(extensions);
        }
        public static IEnumerable<ExtensionComponent> GetAllComponents()
        {
            return GetExtensions().SelectMany(e => e.AllComponents);
        }
        /// <summary>
        /// Gets an enumerable of instances loaded from extensions that are subclasses of the specified type.
        /// </summary>
        /// <typeparam name="TExtensible">Base type of extensions to load.</typeparam>
        public static IEnumerable<ExtensionComponent> GetComponentsByBaseClass<TExtensible>() 
            where TExtensible : class, IExtensible
        {
            // IsSubclassOf follows class inheritance only, so TExtensible itself and types that
            // merely implement it as an interface are not returned.
            return GetAllComponents().Where(c => c.ComponentType.IsSubclassOf(typeof(TExtensible)));
        }
        /// <summary>
        /// Gets an enumerable of instances loaded from extensions that are marked with an attribute of the specified type.
        /// </summary>
        /// <typeparam name="TProperties">Type of the attribute marking the extensions to load.</typeparam>
        public static IEnumerable<ExtensionComponent<TProperties>> GetComponentsByProperties<TProperties>()
            where TProperties : ExtensionPropertiesAttribute
        {
            // LoadType builds each component with the attribute's exact runtime type, so a
            // component marked with a subclass of TProperties is not matched here.
            return GetExtensions().SelectMany(e => e.AllComponents.OfType<ExtensionComponent<TProperties>>());
        }
        /// <summary>
        /// Initializes the ExtensionsManager component.
        /// </summary>
        public static void Initialize(string extensionsPath, string tempPath)
        {
            // An undefined or absent folder only warns; initialization still runs and
            // InitializeAssemblies then yields no extensions.
            if (string.IsNullOrEmpty(extensionsPath))
            {
                Privobex.Diagnostics.Logger.Warning("Extensions Path is not defined; no extensions will be loaded.");
            }
            else if (!Directory.Exists(extensionsPath))
            {
                Privobex.Diagnostics.Logger.Warning("Extensions path ({0}) does not exist; no extensions will be loaded.", extensionsPath);
            }            
            
            // Zero-timeout check of whether a previous call already finished.
            if (initializationCompleted.WaitOne(0, false))
                throw new InvalidOperationException("The Extensions Manager has already been initialized; the application must be restarted in order to re-initialize.");

            // Set before any work so that GetExtensions waits for this run instead of returning an
            // empty set.
            initializationStarted = true;

            try
            {
                CoreRedirection.EnableAssemblyBinding();
                
                ExtensionsManager.ExtensionsPath = extensionsPath;
                ExtensionsManager.TempPath = tempPath;

                Logger.Debug("Extensions Path: {0}", ExtensionsPath);

                InternalInitialize();
            }
            catch (Exception ex)
            {
                // Kept so later GetExtensions calls throw with it as the inner exception, besides
                // rethrowing it to this caller.
                initializationFailure = ex;
                throw;
            }
            finally
            {
                initializationCompleted.Set();
            }
        }

        private static void InternalInitialize()
        {
            Logger.Debug("Initializing Extensions Manager...");

            // Resolves a failed bind first against loaded extension assemblies by simple or full
            // name, then against any assembly already in the domain whose full name matches
            // exactly.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var ext = GetExtensionAssembly(e.Name);
                if (ext != null)
                    return ext;

                foreach (var loadedAssm in AppDomain.CurrentDomain.GetAssemblies())
                    if (loadedAssm.FullName.Equals(e.Name))
                        return loadedAssm;

                return null;
            };

            var exts = new List<ProGetExtension>();

            Logger.Debug("Initializing Assemblies...");
            exts.AddRange(InitializeAssemblies());
            
            Logger.Debug("Initializing Masked Persistent Types...");
            // Besides building the map, GetMaskedTypes removes masked components from the
            // extensions in exts.
            var overrides = GetMaskedTypes(exts);
            if (overrides.Count > 0)
            {
                // When persistence asks for an object of a masked type, keyed as
                // "TypeName,AssemblyName", the masking extension type is instantiated in its
                // place.
                Persistence.CreatePersistentObject += (s, e) =>
                {
                    Type overrideType;
                    if (overrides.TryGetValue(e.TypeName + "," + e.AssemblyName, out overrideType))
                    {
                        e.Instance = Activator.CreateInstance(overrideType);
                    }
                };

                Persistence.TranslatePersistentType += (s, e) =>
                {
                    // Reverse lookup: for an instance of a masking type, the key is split at its
                    // first comma only, so "Ns.Foo,Asm" gives type "Ns.Foo" and assembly "Asm",
                    // and the object is stored under the masked type's name.
                    var name = overrides.Where(p => p.Value == e.OriginalType).Select(p => p.Key.Split(new[] { ',' }, 2)).FirstOrDefault();
                    if (name != null)
                    {
                        e.TypeName = name[0];
                        e.AssemblyName = name[1];
                    }
                };
            }

            // Published last; readers reach it only after the event is set.
            extensions = exts.ToArray();
            Logger.Information("ExtensionsManager Initializing Complete.");
        }
        private static List<ProGetExtension> InitializeAssemblies()
        {
            var extensions = new List<ProGetExtension>();
            if (!string.IsNullOrEmpty(ExtensionsPath) && Directory.Exists(ExtensionsPath))
            {
                var statuses = ExtensionsVerifier.GetAssemblyLoadResults(ExtensionsPath, TempPath);

                foreach (var status in statuses)
                {
                    // Copied to a local because foreach variables are read-only and LoadExceptions
                    // is reassigned below on this struct.
                    var current = status;
                    if (current.Loaded)
                    {
                        Logger.Debug("Loading Extension {0}...,", Path.GetFileNameWithoutExtension(current.ExtensionPath));
                    }
                    else
                    {
                        Logger.Warning("Skipping Extension {0}...,", Path.GetFileNameWithoutExtension(current.ExtensionPath));
                        Logger.Warning(string.Join(", ", current.LoadExceptions.Cast<object>()));
                        // Failed extensions are still listed, carrying their LoadResult.
                        extensions.Add(ProGetExtension.FailedLoad(current, false));
                        continue;
                    }

                    Assembly assembly = null;
                    try
                    {
                        // The verifier's domain has been unloaded, so the passing assembly is
                        // loaded again here, in the main domain.
                        assembly = Assembly.LoadFrom(current.AssemblyPath);
                        if (assembly == null)
                            throw new TypeLoadException("Assembly.LoadFrom returned null.");

                        extensions.Add(ProGetExtension.Load(assembly, current, false));
                    }
                    catch (Exception ex)
                    {
                        Logger.Debug("Error loading {0}: {1}", current.AssemblyPath, ex.Message);
                        // Only this local copy changes; FailedLoad receives it with the new
                        // exception.
                        current.LoadExceptions = new Exception[] { ex };
                        extensions.Add(ProGetExtension.FailedLoad(current, false));
                    }
                }
            }

            return extensions;
        }
        private static Dictionary<string, Type> GetMaskedTypes(IEnumerable<ProGetExtension> extensions)
        {
            // Masking is judged against this assembly's version, as in ProGetExtension.Load.
            var progetVersion = typeof(ExtensionsManager).Assembly.GetName().Version;

            // AllComponents skips deprecated components, so those never mask anything.
            var candidates = extensions
                .SelectMany(e => e.AllComponents)
                .Select(c => new
                    {
                        Type = c.ComponentType, 
                        Attribute = c.ComponentType.GetCustomAttribute<MasksTypeAttribute>()
                    })
                .Where(t => t.Attribute != null && t.Attribute.IsMasked(progetVersion));

            var overrides = new Dictionary<string, Type>();

            foreach (var candidate in candidates)
            {
                // If two components mask the same type name, the later one in enumeration order
                // wins.
                overrides[candidate.Attribute.MaskedTypeName] = candidate.Type;
            }

            foreach (var ext in extensions)
            {
                // A component whose own "FullName,AssemblyName" key is being masked is dropped, so
                // only the masking type remains listed.
                var components = ext.AllComponents
                    .Where(c => overrides.ContainsKey(c.ComponentType.FullName + "," + c.ComponentType.Assembly.GetName().Name))
                    .ToList();

                if (components.Count > 0)
                    ext.RemoveComponents(components);
            }

            return overrides;
        }
        private static Assembly GetExtensionAssembly(string fullOrPartialName)
        {
            // Returns null until Initialize signals; otherwise a resolve raised on the
            // initializing thread would call GetExtensions and wait forever on the event that
            // thread has yet to set.
            if (!initializationCompleted.WaitOne(0, false))
                return null;

            return GetExtensions()
                .Where(e => e.Assembly != null && (e.Assembly.GetName().Name == fullOrPartialName || e.Assembly.FullName == fullOrPartialName))
                .Select(e => e.Assembly)
                .FirstOrDefault();
        }
    }
}
