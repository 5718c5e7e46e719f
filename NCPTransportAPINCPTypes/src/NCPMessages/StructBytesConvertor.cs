using System;
using System.Runtime.InteropServices;

namespace NCPTransportAPI.NCPMessages
{
    /// <summary>
    /// Marshals structs to and from their packed byte form.
    /// </summary>
    public static class StructBytesConvertor
    {
        /// <summary>
        /// Reads a T at pos and moves pos past it; false (value unchanged) when too few bytes are
        /// left.
        /// </summary>
        public static bool BytesToStruct<T>(byte[] buffer, ref uint pos, ref T value)
        {
            int size = Marshal.SizeOf<T>();
            if (buffer == null || pos + (long)size > buffer.Length)
            {
                return false;
            }

            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(buffer, (int)pos, ptr, size);
                value = Marshal.PtrToStructure<T>(ptr);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            pos += (uint)size;
            return true;
        }

        public static byte[] StructureToBytes<T>(T value)
        {
            int size = Marshal.SizeOf<T>();
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(value, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return bytes;
        }
    }
}
