/*
 * Reports library readiness: true only while Module1.s_LibInitCount is above zero.
 */
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging;

internal class ControlSetup
{
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsInitialized() => Module1.s_LibInitCount > 0;
}
