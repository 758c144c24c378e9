/*
 * An 8-byte sequential struct handled only through pointers, with no managed fields; both static
 * methods pass their pointers unchanged to Module1 routines, ajn for CopyFrom and ajo for Reset.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal unsafe struct NativeRefB
{
    [SpecialName]
    public static void CopyFrom(NativeRefB* target, NativeRefB* source)
    {
        Module1.ajn(target, source);
    }

    [SpecialName]
    public static void Reset(NativeRefB* target)
    {
        Module1.ajo(target);
    }
}
