using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size=0x4)]
    internal struct NativeHandle
    {
        public static unsafe void CopyFrom(NativeHandle* e, NativeHandle* p)
        {
            Module1.aeg(e, p);
        }

        public static unsafe void Destroy(NativeHandle* e)
        {
            Module1.aeh(e);
        }
    }
}
