/*
 * Assembly flag bits reported by the metadata import calls.
 */
using System;

namespace Privobex.ProGet.Reflection.Interop
{
    [Flags]
    public enum CorAssemblyFlags
    {
        PublicKey = 1,
        Retargetable = 256,
        PA_NoPlatform = 0,
        PA_MSIL = 16,
        PA_x86 = 32,
        /// <summary>
        /// The processor architectures are numbers shifted by PA_Shift inside PA_Mask, not separate
        /// bits: 48 is 3 &lt;&lt; 4, so a HasFlag test for PA_x86 (32) is also true for IA64. Mask
        /// with PA_Mask and compare instead.
        /// </summary>
        PA_IA64 = 48,
        PA_AMD64 = 64,
        PA_ARM = 80,
        PA_HighEntropyVA = 32768,
        PA_Specified = 128,
        PA_Mask = 112,
        PA_FullMask = 28784,
        PA_Shift = 4,
        ContentType_Default = 0,
        ContentType_WindowsRuntime = 512,
        ContentType_Mask = 3584,
        ExtendedMultibyteChar = 2048,
        ReservedMask = -16777216
    }
}
