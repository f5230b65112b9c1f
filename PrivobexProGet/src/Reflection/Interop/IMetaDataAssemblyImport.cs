/*
 * Declares the native metadata assembly-import interface, so AssemblyInfo can read an assembly's
 * identity and references without loading the assembly. The interface derives only from IUnknown,
 * so each method binds to a vtable slot by its position here; members must not be reordered,
 * removed or inserted. Tokens from the Enum and Find methods are the inputs to the matching
 * Get...Props methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Privobex.ProGet.Reflection.Interop
{
    [ComImport, ComConversionLoss, Guid("EE62470B-E94B-424E-9B7C-2F00C9249F93"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMetaDataAssemblyImport
    {
        /// <summary>
        /// szName is a caller buffer of cchName characters, and pchName reports the length written.
        /// The public key comes back as a pointer plus a length, and AssemblyInfo copies those
        /// bytes with Marshal.Copy.
        /// </summary>
        void GetAssemblyProps(
            [In] uint mda,
            [Out] out IntPtr ppbPublicKey,
            [Out] out uint pcbPublicKey,
            [Out] out uint pulHashAlgId,
            [Out] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder szName,
            [In] uint cchName,
            [Out] out uint pchName,
            [Out] out ASSEMBLYMETADATA pMetaData,
            [Out] out CorAssemblyFlags pdwAssemblyFlags
        );
        /// <summary>
        /// mdar is a token from EnumAssemblyRefs. The public key or token and the hash value come
        /// back as pointers, each with its own length.
        /// </summary>
        void GetAssemblyRefProps(
            [In] uint mdar,
            [Out] out IntPtr ppbPublicKeyOrToken,
            [Out] out uint pcbPublicKeyOrToken,
            [Out] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder szName,
            [In] uint cchName,
            [Out] out uint pchName,
            [Out] out ASSEMBLYMETADATA pMetaData,
            [Out] out IntPtr ppbHashValue,
            [Out] out uint pcbHashValue,
            [Out] out CorAssemblyFlags pdwAssemblyRefFlags
        );
        void GetFileProps(
            [In] uint mdf,
            [Out] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder szName,
            [In] uint cchName,
            [Out] out uint pchName,
            [Out] out IntPtr ppbHashValue,
            [Out] out uint pcbHashValue,
            [Out] out uint pdwFileFlags
        );
        void GetExportedTypeProps(
            [In] uint mdct,
            [Out] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder szName,
            [In] uint cchName,
            [Out] out uint pchName,
            [Out] out uint ptkImplementation,
            [Out] out uint ptkTypeDef,
            [Out] out uint pdwExportedTypeFlags
        );
        void GetManifestResourceProps(
            [In] uint mdmr,
            [Out] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder szName,
            [In] uint cchName,
            [Out] out uint pchName,
            [Out] out uint ptkImplementation,
            [Out] out uint pdwOffset,
            [Out] out uint pdwResourceFlags
        );
        /// <summary>
        /// Starting from a zero handle, each call fills up to cMax tokens, and pcTokens reports how
        /// many. The handle carries the position between calls and is released with CloseEnum. With
        /// PreserveSig and a void return, the native status code is not surfaced, so this call
        /// raises no exception.
        /// </summary>
        [PreserveSig]
        void EnumAssemblyRefs(
            [In, Out] ref IntPtr phEnum,
            [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] rAssemblyRefs,
            [In] uint cMax,
            [Out] out uint pcTokens
         );
        void EnumFiles(
            [In, Out] ref IntPtr phEnum,
            [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] rFiles,
            [In] uint cMax,
            [Out] out uint pcTokens
        );
        void EnumExportedTypes(
            [In, Out] ref IntPtr phEnum,
            [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] rExportedTypes,
            [In] uint cMax,
            [Out] out uint pcTokens
        );
        void EnumManifestResources(
            [In, Out] ref IntPtr phEnum,
            [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] rManifestResources,
            [In] uint cMax,
            [Out] out uint pcTokens
        );
        /// <summary>
        /// Yields the assembly token that GetAssemblyProps takes as mda.
        /// </summary>
        void GetAssemblyFromScope([Out] out uint assemblyRef);
        void FindExportedTypeByName(
            [In, MarshalAs(UnmanagedType.LPWStr)] string szName,
            [In] uint mdtExportedType,
            [Out] out uint ptkExportedType
        );
        void FindManifestResourceByName(
            [In, MarshalAs(UnmanagedType.LPWStr)] string szName,
            [Out] out uint ptkManifestResource
        );
        /// <summary>
        /// Takes a handle produced by one of the Enum calls.
        /// </summary>
        [PreserveSig]
        void CloseEnum([In] IntPtr hEnum);
        /// <summary>
        /// ppIUnk is a caller array of cMax slots, since SizeParamIndex 4 points at cMax. It is
        /// filled with IUnknown objects, and pcAssemblies reports how many were set.
        /// </summary>
        void FindAssembliesByName(
            [In, MarshalAs(UnmanagedType.LPWStr)] string szAppBase,
            [In, MarshalAs(UnmanagedType.LPWStr)] string szPrivateBin,
            [In, MarshalAs(UnmanagedType.LPWStr)] string szAssemblyName,
            [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown, SizeParamIndex = 4)] object[] ppIUnk,
            [In] uint cMax,
            [Out] out uint pcAssemblies
        );
    }
}
