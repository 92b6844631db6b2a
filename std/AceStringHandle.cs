/*
 * Wraps a four-byte native value that ReleaseString passes to ACEDeleteString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
public struct AceStringHandle
{
    public unsafe static void ReleaseString(AceStringHandle* A_0)
    {
        // The struct's whole content is read as one int.
        Module1.ACEDeleteString(*(int*)A_0);
    }
}
