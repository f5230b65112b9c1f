using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Privobex.Diagnostics;

namespace Privobex.ProGet.Extensibility.Management
{
    /// <summary>
    /// Represents a ProGet extension assembly and its components.
    /// </summary>
    public sealed class ProGetExtension
    {
        private ExtensionComponent[] components;

        private ProGetExtension()
        {
        }

        /// <summary>
        /// Gets the extension name as specified with the AssemblyTitleAttribute.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Gets the extension description as specified with the AssemblyDescriptionAttribute.
        /// </summary>
        public string Description { get; private set; }
        /// <summary>
        /// Gets the in-memory extension assembly.
        /// </summary>
        public Assembly Assembly { get; private set; }
        /// <summary>
        /// Gets the path of the extension assembly.
        /// </summary>
        public string Path { get; private set; }
        /// <summary>
        /// Gets an <see cref="ExtensionLoadResult"/> describing why the extension did or did not get loaded.
        /// </summary>
        public ExtensionLoadResult LoadResult { get; private set; }

        /// <summary>
        /// Gets an enumerable of all accessible extension components in the extension assembly.
        /// </summary>
        public IEnumerable<ExtensionComponent> AllComponents
        {
            get 
            {
                if (this.components == null)
                    return new ExtensionComponent[0];

                return this.components.Where(c => !c.IsDeprecated);
            }
        }

        /// <summary>
        /// Returns the string representation of this extension, which is the extension name.
        /// </summary>
        /// <returns>Extension name.</returns>
        public override string ToString()
        {
            return this.Name;
        }

        internal void RemoveComponents(IEnumerable<ExtensionComponent> components)
        {
            var list = new List<ExtensionComponent>(this.components);
            foreach (var component in components)
            {
                list.Remove(component);
            }

            this.components = list.ToArray();
        }

        internal static ProGetExtension Load(Assembly assembly, ExtensionLoadResult loadResult, bool builtIn)
        {
            if (assembly == null)
                throw new ArgumentNullException("assembly");

            var title = assembly.GetCustomAttribute<AssemblyTitleAttribute>();
            var description = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>();

            var extension = new ProGetExtension
            {
                Name = title != null ? title.Title : assembly.GetName().Name,
                Description = builtIn ? "Built-in Extensions" : (description != null ? description.Description : assembly.FullName),
                Path = loadResult.ExtensionPath,
                Assembly = assembly,
                LoadResult = loadResult,
                components = assembly.GetExportedTypes()
                    .Where(t => typeof(IExtensible).IsAssignableFrom(t) 
                        && !t.IsAbstract 
                        && t.GetCustomAttribute<ExtensionPropertiesAttribute>() != null)
                    .Select(t => LoadType(t))
                    .ToArray()
            };

            var inactiveMasks = extension.components
                .Where(c =>
                {
                    var masks = c.ComponentType.GetCustomAttribute<MasksTypeAttribute>();
                    if (masks == null)
                        return false;

                    return !masks.IsMasked(typeof(ProGetExtension).Assembly.GetName().Version);
                })
                .ToArray();

            if (inactiveMasks.Length > 0)
                extension.RemoveComponents(inactiveMasks);

            return extension;
        }
        internal static ProGetExtension FailedLoad(ExtensionLoadResult loadResult, bool builtIn)
        {
            return new ProGetExtension   
            {
                Name = loadResult.AssemblyPath ?? loadResult.ExtensionPath,
                Description = builtIn ? "Built-in Extensions" : "",
                Path = loadResult.ExtensionPath,
                LoadResult = loadResult,
            };
        }
        private static ExtensionComponent LoadType(Type type)
        {
            var properties = type.GetCustomAttribute<ExtensionPropertiesAttribute>();
            var componentType = typeof(ExtensionComponent<>).MakeGenericType(properties.GetType());
            return (ExtensionComponent)Activator.CreateInstance(componentType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { type, properties }, null);
        }
    }
}
