/*
 * Internal four-byte struct whose ReleaseString reinterprets its bytes as an int for
 * ACEDeleteString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct AceStringSlot
{
    public unsafe static void ReleaseString(AceStringSlot* A_0)
    {
        Module1.ACEDeleteString(*(int*)A_0);
    }
}
