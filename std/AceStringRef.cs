/*
 * Internal four-byte struct whose ReleaseString reads its value as an int for ACEDeleteString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct AceStringRef
{
    public unsafe static void ReleaseString(AceStringRef* A_0)
    {
        Module1.ACEDeleteString(*(int*)A_0);
    }
}
