/*
 * Gives a four-byte native handle value static helpers that pass raw pointers to Module1 routines
 * for copying and destroying handles.
 */
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size=0x4)]
    internal struct NativeHandle
    {
        /// <summary>
        /// Both pointers must refer to live handles; the routine called here decides how source is
        /// copied into handle.
        /// </summary>
        public static unsafe void CopyFrom(NativeHandle* handle, NativeHandle* source)
        {
            Module1.CopyHandle(handle, source);
        }

        public static unsafe void Destroy(NativeHandle* handle)
        {
            Module1.DestroyHandle(handle);
        }
    }
}
