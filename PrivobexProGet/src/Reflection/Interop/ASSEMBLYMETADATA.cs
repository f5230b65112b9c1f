/*
 * The managed layout of the metadata record filled by GetAssemblyProps and GetAssemblyRefProps.
 * Sequential layout marshals the fields in declaration order, so order and types must match the
 * native structure.
 */
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Privobex.ProGet.Reflection.Interop
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ASSEMBLYMETADATA
    {
        public ushort usMajorVersion;
        public ushort usMinorVersion;
        public ushort usBuildNumber;
        public ushort usRevisionNumber;
        public string szLocale;
        public uint cbLocale;
        public uint rProcessor;
        public uint ulProcessor;
        public uint rOS;
        public uint ulOS;
    }
}
