/*
 * Converts marshalable structures to raw byte arrays and pulls bit fields out of integers for
 * register decoding.
 */
using System;
using System.Runtime.InteropServices;

namespace ThcDriver
{
    public static class Helpers
    {
        public static byte[] StructureToByteArray(Object obj)
        {
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[len];
            IntPtr ptr = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(obj, ptr, false);
            Marshal.Copy(ptr, arr, 0, len);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        public static int BitExtracted(int number, int length, int shift)
        {
            // Shifts right, then masks the low length bits; e.g. number 0x35, length 4, shift 4
            // gives 3.
            return (((1 << length) - 1) & (number >> shift));
        }
    }
}
