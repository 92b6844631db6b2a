/*
 * Eight-byte native exception_ptr with static helpers that copy into it or destroy it through
 * Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct exception_ptr
    {
        public unsafe static void CopyFrom(exception_ptr* A_0, exception_ptr* A_1)
        {
            // A null destination skips the copy without any error.
            if (A_0 != null)
            {
                Module1.__ExceptionPtrCopy(A_0, A_1);
            }
        }

        /// <summary>
        /// Unlike CopyFrom, passes the pointer on without a null check.
        /// </summary>
        public unsafe static void Destroy(exception_ptr* A_0)
        {
            Module1.__ExceptionPtrDestroy(A_0);
        }
    }
}
