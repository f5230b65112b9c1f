/*
 * Declares the leading slots of the metadata dispenser COM interface, which AssemblyInfo uses to
 * open an assembly's metadata read-only from a file path or from a memory buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace Privobex.ProGet.Reflection.Interop
{
    // http://msdn2.microsoft.com/en-us/library/ms231581.aspx
    [ComImport, ComConversionLoss, Guid("809C652E-7396-11D2-9771-00A0C9B4D50C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMetaDataDispenser
    {
        /// <summary>
        /// This entry occupies the first vtable slot so that OpenScope and OpenScopeOnMemory bind
        /// to the right positions.
        /// </summary>
        [PreserveSig]
        void DefineScope();
        void OpenScope(
            [In, MarshalAs(UnmanagedType.LPWStr)] string szScope,
            [In] CorOpenFlags dwOpenFlags,
            [In] Guid riid,
            [Out, MarshalAs(UnmanagedType.IUnknown)] out object ppIUnk
        );
        /// <summary>
        /// AssemblyInfo keeps the buffer pinned with a GCHandle for the life of the scope and frees
        /// the pin in Dispose.
        /// </summary>
        void OpenScopeOnMemory(
            [In] IntPtr pData,
            [In] uint cbData,
            [In] CorOpenFlags dwOpenFlags,
            [In] Guid riid,
            [Out, MarshalAs(UnmanagedType.IUnknown)] out object ppIUnk
        );
    }
}
