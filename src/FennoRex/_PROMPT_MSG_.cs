/*
 * Opaque 48-byte sequential-layout native value type with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FennoRex
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    public unsafe struct _PROMPT_MSG_
    {
    }
}
