using System;
using System.Runtime.InteropServices;

namespace Infra.Utils
{
    /// <summary>
    /// Copies structs to and from byte arrays through the marshaller, so the structs' declared
    /// layout (field order, Pack, ByValArray sizes) decides the bytes.
    /// </summary>
    public static class StructByteConverter
    {
        public static byte[] StrucutureToBytes<T>(T o) where T : struct
        {
            int buffSize = Marshal.SizeOf(typeof(T));
            byte[] rawDatas = new byte[buffSize];
            IntPtr buffer = Marshal.AllocHGlobal(buffSize);
            try
            {
                Marshal.StructureToPtr(o, buffer, false);
                Marshal.Copy(buffer, rawDatas, 0, buffSize);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return rawDatas;
        }

        /// <summary>
        /// Reads one T at offset and advances offset by its size; returns false, leaving offset
        /// as it was, when the bytes are too few.
        /// </summary>
        public static bool BytesToStruct<T>(byte[] data, ref uint offset, out T result) where T : struct
        {
            result = default(T);
            int size = Marshal.SizeOf(typeof(T));
            if (data == null || offset + size > data.Length)
            {
                return false;
            }
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(data, (int)offset, buffer, size);
                result = (T)Marshal.PtrToStructure(buffer, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            offset += (uint)size;
            return true;
        }
    }
}
