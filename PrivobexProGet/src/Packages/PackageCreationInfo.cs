/*
 * Holds the metadata for a single-assembly package; ReadFromAssembly fills only Identifier and
 * Version from the assembly's name, leaving Title, Description, Creator, Keywords and
 * FrameworkVersion for the caller to set before SimplePackageBuilder writes them out.
 */
using System;
using System.IO;
using System.IO.Packaging;
using Privobex.ProGet.Reflection;

namespace Privobex.ProGet.Packages
{
    [Serializable]
    public sealed class PackageCreationInfo
    {
        public static PackageCreationInfo ReadFromAssembly(Stream assemblyStream)
        {
            if (assemblyStream == null)
                throw new ArgumentNullException("assemblyStream");

            // The assembly reader is disposed once the name has been read.
            using (var assembly = AssemblyInfo.Open(assemblyStream))
            {
                return new PackageCreationInfo 
                {
                    Identifier = assembly.Name.Name,
                    Version = assembly.Name.Version.ToString() 
                };
            }
        }
        public static PackageCreationInfo ReadFromAssembly(byte[] assemblyData)
        {
            if (assemblyData == null)
                throw new ArgumentNullException("assemblyData");

            // The MemoryStream wraps the caller's array without copying it.
            return ReadFromAssembly(new MemoryStream(assemblyData));
        }

        public string Identifier { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Creator { get; set; }
        public string Version { get; set; }
        public string Keywords { get; set; }
        public string FrameworkVersion { get; set; }
    }
}
