/*
 * An 8-byte sequential struct handled only through pointers, with no managed fields; both static
 * methods pass their pointers unchanged to Module1 routines, alr for CopyFrom and als for Reset.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal unsafe struct NativeRefA
{
    [SpecialName]
    public static void CopyFrom(NativeRefA* target, NativeRefA* source)
    {
        Module1.alr(target, source);
    }

    [SpecialName]
    public static void Reset(NativeRefA* target)
    {
        Module1.als(target);
    }
}
