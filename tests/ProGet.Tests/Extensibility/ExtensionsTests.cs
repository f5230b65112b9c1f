/*
 * Builds small extension packages on the fly and checks how the extensions manager loads, rejects
 * and lists them. BuildExtension compiles the shared Source template with the C# code provider,
 * putting assembly-level attributes in place of {0}, and zips the build folder into a .progetx
 * file. The test adds a file that is not a zip and a zip with no assembly, initializes the manager
 * once over the folder, then checks load results, the listed components, and the mapping of a
 * persisted type name from another extension onto a masking component.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.CSharp;
using Privobex.ProGet.Extensibility;
using Privobex.ProGet.Extensibility.Management;
using Xunit;

namespace ProGet.Tests.Extensibility
{
    public class ExtensionsTests
    {
        /// <summary>
        /// Declares four IExtensible types. Of these, only ListedComponent and MaskingComponent are
        /// expected in the component list, and only the build named TestExt loads.
        /// </summary>
        private const string Source = @"
using Privobex.ProGet.Extensibility;
{0}
namespace TestExt
{
    public sealed class TestPropertiesAttribute : ExtensionPropertiesAttribute
    {
        public TestPropertiesAttribute(string name) : base(name, ""A test component."") { }
    }
    [TestProperties(""Listed"")]
    public sealed class ListedComponent : IExtensible { }
    [TestProperties(""Masking"")]
    [MasksType(""Old.Component,OldExtension"", "">= 0.0"")]
    public sealed class MaskingComponent : IExtensible { }
    [TestProperties(""Inactive mask"")]
    [MasksType(""Old.Other,OldExtension"", ""< 0.0"")]
    public sealed class InactiveMaskComponent : IExtensible { }
    public sealed class Unmarked : IExtensible { }
}";

        [Fact]
        public void ExtensionIsLoadedVerifiedAndItsComponentsListed()
        {
            var root = Path.Combine(Path.GetTempPath(), "progetx-" + Guid.NewGuid().ToString("N"));
            var extensions = Path.Combine(root, "extensions");
            Directory.CreateDirectory(extensions);
            // The three builds share the same source and differ only in assembly attributes.
            // TestExt has the marker and requires 4.0, Unmarked has no attributes, and TooNew
            // requires 99.0.
            BuildExtension(root, "TestExt", "[assembly: ProGetAssembly, RequiredProGetVersion(\"4.0\")]");
            BuildExtension(root, "Unmarked", string.Empty);
            BuildExtension(root, "TooNew", "[assembly: ProGetAssembly, RequiredProGetVersion(\"99.0\")]");
            File.WriteAllText(Path.Combine(extensions, "Broken.progetx"), "not a zip");
            using (var zip = ZipFile.Open(Path.Combine(extensions, "NoAssembly.progetx"), ZipArchiveMode.Create))
                zip.CreateEntry("readme.txt");

            // Initialize must run before the queries below, because they read the extensions it
            // found in this folder.
            ExtensionsManager.Initialize(extensions, Path.Combine(root, "temp"));

            var loaded = ExtensionsManager.GetExtensions().ToList();
            Assert.True(loaded.Single(e => e.Path.EndsWith("TestExt.progetx")).LoadResult.Loaded);
            Assert.False(loaded.Single(e => e.Path.EndsWith("Broken.progetx")).LoadResult.Loaded);
            // A package that yields no assembly is still listed, and its name ends with the file
            // name.
            Assert.EndsWith("NoAssembly.progetx", loaded.Single(e => e.Path.EndsWith("NoAssembly.progetx")).Name);
            Assert.IsType<MissingExtensionAttributeException>(loaded.Single(e => e.Path.EndsWith("Unmarked.progetx")).LoadResult.LoadExceptions.Single());
            Assert.IsType<ExtensionNotSupportedException>(loaded.Single(e => e.Path.EndsWith("TooNew.progetx")).LoadResult.LoadExceptions.Single());

            var components = ExtensionsManager.GetAllComponents().ToList();
            Assert.Equal(new[] { "Listed", "Masking" }, components.Select(c => c.Name).OrderBy(n => n));
            Assert.All(components, c => Assert.Equal("A test component.", c.Description));
            // GetComponentsByProperties is generic in the properties type, so it is called through
            // reflection with the runtime type of the test attribute. Both listed components share
            // that type, which gives the count of two.
            var byProperties = typeof(ExtensionsManager).GetMethod("GetComponentsByProperties").MakeGenericMethod(components[0].Properties.GetType()).Invoke(null, null);
            Assert.Equal(2, ((IEnumerable<ExtensionComponent>)byProperties).Count());

            // XML naming Old.Component from OldExtension comes back as the masking component whose
            // '>= 0.0' mask covers it. Serializing that object writes the old element name again.
            var masked = Persistence.DeserializeFromPersistedObjectXml("<Old.Component Assembly=\"OldExtension\"><Properties /></Old.Component>");
            Assert.Equal("TestExt.MaskingComponent", masked.GetType().FullName);
            Assert.StartsWith("<Old.Component Assembly=\"OldExtension\"", Persistence.SerializeToPersistedObjectXml(masked));
        }

        private static void BuildExtension(string root, string name, string assemblyAttributes)
        {
            var build = Path.Combine(root, name);
            Directory.CreateDirectory(build);
            // References System.dll and the assembly that defines IExtensible so the template
            // compiles. Each build gets its own folder, which becomes the zip's whole content.
            var options = new CompilerParameters(new[] { "System.dll", typeof(IExtensible).Assembly.Location }, Path.Combine(build, name + ".dll"));
            var results = new CSharpCodeProvider().CompileAssemblyFromSource(options, Source.Replace("{0}", assemblyAttributes));
            Assert.DoesNotContain(results.Errors.Cast<CompilerError>(), e => !e.IsWarning);
            ZipFile.CreateFromDirectory(build, Path.Combine(root, "extensions", name + ".progetx"));
        }
    }
}
