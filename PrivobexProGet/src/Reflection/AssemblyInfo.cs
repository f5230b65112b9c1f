using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration.Assemblies;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Privobex.ProGet.Reflection.Interop;

namespace Privobex.ProGet.Reflection
{
    /// <summary>
    /// Provides information about an assembly.
    /// </summary>
    public sealed class AssemblyInfo : IDisposable
    {
        private static readonly Guid CLSID_CorMetaDataDispenser = new Guid("E5CB7A31-7512-11d2-89CE-0080C792E5D8");

        private IMetaDataAssemblyImport assemblyImport;
        private Lazy<AssemblyName> assemblyName;
        private Lazy<ReadOnlyCollection<AssemblyName>> assemblyRefs;
        private GCHandle assemblyPin;

        private AssemblyInfo(IMetaDataAssemblyImport assemblyImport)
        {
            this.assemblyImport = assemblyImport;
            this.assemblyName = new Lazy<AssemblyName>(this.ReadAssemblyName);
            this.assemblyRefs = new Lazy<ReadOnlyCollection<AssemblyName>>(this.ReadAssemblyRefs);
        }

        /// <summary>
        /// Gets information about the assembly's name.
        /// </summary>
        public AssemblyName Name => this.assemblyName.Value;
        /// <summary>
        /// Gets information about the references included in this assembly.
        /// </summary>
        public ReadOnlyCollection<AssemblyName> References => this.assemblyRefs.Value;

        /// <summary>
        /// Opens an assembly for inspection.
        /// </summary>
        /// <param name="fileName">File name of assembly.</param>
        /// <returns>Opened assembly instance.</returns>
        public static AssemblyInfo Open(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            var dispenser = (IMetaDataDispenser)Activator.CreateInstance(Type.GetTypeFromCLSID(CLSID_CorMetaDataDispenser, true));
            object scope;
            dispenser.OpenScope(
                szScope: fileName,
                dwOpenFlags: CorOpenFlags.ofReadOnly,
                riid: typeof(IMetaDataAssemblyImport).GUID,
                ppIUnk: out scope
            );

            return new AssemblyInfo((IMetaDataAssemblyImport)scope);
        }
        /// <summary>
        /// Opens an assembly for inspection.
        /// </summary>
        /// <param name="assembly">Array of bytes representing assembly.</param>
        /// <returns>Opened assembly instance.</returns>
        public static AssemblyInfo Open(byte[] assembly)
        {
            if (assembly == null)
                throw new ArgumentNullException("assembly");
            if (assembly.Length == 0)
                throw new ArgumentException();

            var dispenser = (IMetaDataDispenser)Activator.CreateInstance(Type.GetTypeFromCLSID(CLSID_CorMetaDataDispenser, true));
            object scope;

            var assemblyPin = System.Runtime.InteropServices.GCHandle.Alloc(assembly, System.Runtime.InteropServices.GCHandleType.Pinned);
            try
            {
                dispenser.OpenScopeOnMemory(
                    pData: assemblyPin.AddrOfPinnedObject(),
                    cbData: (uint)assembly.Length,
                    dwOpenFlags: CorOpenFlags.ofReadOnly,
                    riid: typeof(IMetaDataAssemblyImport).GUID,
                    ppIUnk: out scope
                );
            }
            catch
            {
                assemblyPin.Free();
                throw;
            }

            var info = new AssemblyInfo((IMetaDataAssemblyImport)scope);
            info.assemblyPin = assemblyPin;
            return info;
        }
        /// <summary>
        /// Opens an assembly for inspection.
        /// </summary>
        /// <param name="assembly">Stream representing assembly.</param>
        /// <returns>Opened assembly instance.</returns>
        public static AssemblyInfo Open(Stream assembly)
        {
            if (assembly == null)
                throw new ArgumentNullException("assembly");

            byte[] assemblyBytes = new byte[assembly.Length - assembly.Position];
            int offset = 0, read;
            while (offset < assemblyBytes.Length && (read = assembly.Read(assemblyBytes, offset, assemblyBytes.Length - offset)) > 0)
                offset += read;

            return Open(assemblyBytes);
        }

        public void Dispose()
        {
            if (this.assemblyImport != null)
            {
                Marshal.ReleaseComObject(this.assemblyImport);
                this.assemblyImport = null;
            }
            if (this.assemblyPin.IsAllocated)
                this.assemblyPin.Free();
        }


        private AssemblyName ReadAssemblyName()
        {
            uint assemblyToken;
            this.assemblyImport.GetAssemblyFromScope(out assemblyToken);
            ASSEMBLYMETADATA metadata;
            var assemblyName = new StringBuilder(500);
            IntPtr publicKey;
            uint hashAlgorithm, keyLen;
            CorAssemblyFlags flags;
            uint len = (uint)assemblyName.Capacity;
            this.assemblyImport.GetAssemblyProps(
                mda: assemblyToken,
                ppbPublicKey: out publicKey,
                pcbPublicKey: out keyLen,
                pulHashAlgId: out hashAlgorithm,
                szName: assemblyName,
                cchName: len,
                pchName: out len,
                pMetaData: out metadata,
                pdwAssemblyFlags: out flags
            );

            var asN = new AssemblyName()
            {
                Name = assemblyName.ToString(),
                Version = new Version((int)metadata.usMajorVersion, (int)metadata.usMinorVersion, (int)metadata.usBuildNumber, (int)metadata.usRevisionNumber)
            };

            if (publicKey != IntPtr.Zero && keyLen > 0)
            {
                var publicKeyBytes = new byte[keyLen];
                Marshal.Copy(publicKey, publicKeyBytes, 0, publicKeyBytes.Length);
                asN.HashAlgorithm = (AssemblyHashAlgorithm)hashAlgorithm;
                asN.SetPublicKey(publicKeyBytes);
            }

            return asN;
        }
        private ReadOnlyCollection<AssemblyName> ReadAssemblyRefs()
        {
            var iterator = IntPtr.Zero;
            var refs = new uint[1000];
            uint len;
            this.assemblyImport.EnumAssemblyRefs(ref iterator, refs, (uint)1000, out len);

            var assemblyRefs = new List<AssemblyName>((int)len);

            for (uint i = 0; i < len; i++)
            {
                ASSEMBLYMETADATA metadata;
                var referencedAssemblyName = new StringBuilder(500);
                IntPtr publicKeyOrToken, hashValue;
                uint publicKeyOrTokenLength, hashValueLength;
                CorAssemblyFlags flags;
                uint referencedAssemblyNameLength = (uint)referencedAssemblyName.Capacity;

                this.assemblyImport.GetAssemblyRefProps(
                    mdar: refs[i],
                    ppbPublicKeyOrToken: out publicKeyOrToken,
                    pcbPublicKeyOrToken: out publicKeyOrTokenLength,
                    szName: referencedAssemblyName,
                    cchName: referencedAssemblyNameLength,
                    pchName: out referencedAssemblyNameLength,
                    pMetaData: out metadata,
                    ppbHashValue: out hashValue,
                    pcbHashValue: out hashValueLength,
                    pdwAssemblyRefFlags: out flags
                );

                var asN = new AssemblyName()
                {
                    Name = referencedAssemblyName.ToString(),
                    Version = new Version((int)metadata.usMajorVersion, (int)metadata.usMinorVersion, (int)metadata.usBuildNumber, (int)metadata.usRevisionNumber)
                };

                assemblyRefs.Add(asN);
            }

            return assemblyRefs.AsReadOnly();
        }
    }
}
