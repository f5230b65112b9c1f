/*
 * Flags whose only defined member is the read-only bit, 0x10.
 */
using System;

namespace Privobex.ProGet.Reflection.Interop
{
    [Flags]
    public enum CorOpenFlags : uint
    {
        ofReadOnly = 0x10
    }
}
