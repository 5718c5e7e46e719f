using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SoftTouch2InsightConverter
{
    /// <summary>
    /// Static helpers that copy blittable or marshalled structs to and from byte arrays using the
    /// structs' declared layout, so field order and Pack settings decide the bytes.
    /// </summary>
    class CastHelper
    {
        /// <summary>
        /// This function receives a structure(object) and converts it to byte array 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="o"></param>
        /// <returns></returns>
        public static byte[] StrucutureToBytes<T>(T o) where T : struct
        {
            // Marshal.SizeOf gives the unmanaged size, which for the Pack = 1 protocol structs is
            // the exact wire size with no padding.
            int buffSize = Marshal.SizeOf(typeof(T));
            byte[] rawDatas = new byte[buffSize];
            IntPtr buffer = Marshal.AllocHGlobal(buffSize);
            // The third argument asks the marshaller to free any old contents at the buffer before
            // writing. Struct layouts with ByValArray fields are copied inline.
            Marshal.StructureToPtr(o, buffer, true);
            Marshal.Copy(buffer, rawDatas, 0, buffSize);
            // The unmanaged buffer is freed only on the normal path. An exception from
            // StructureToPtr or Copy would leak it.
            Marshal.FreeHGlobal(buffer);
            return rawDatas;
        }

        /// <summary>
        /// This function parses byte array to a structure (object)
        /// starting from offset inside the data array
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="Offset"></param>
        /// <param name="retObj"></param>
        /// <returns></returns>
        public static bool BytesToStruct<T>(byte[] data, ref uint Offset, ref T result) where T : struct
        {
            bool res = false;
            int size = Marshal.SizeOf(typeof(T));
            if (data == null)
            {
                return res;
            }
            // Offset is a uint, so the sum is computed in a wider type and cannot wrap. With a
            // 10-byte array and a 4-byte struct, offsets up to 6 pass.
            if (Offset + size <= data.Length)
            {
                IntPtr buffer = Marshal.AllocHGlobal(size);
                Marshal.Copy(data, (int)Offset, buffer, size);
                result = (T)Marshal.PtrToStructure(buffer, typeof(T));
                Marshal.FreeHGlobal(buffer);

                // Offset advances only on success, so a caller can chain reads and stop at the
                // first short one without losing its position.
                Offset += (uint)size;
                res = true;
            }
            return res;
        }



        /// <summary>
        /// Same contract as BytesToStruct, but it reads straight from the pinned array instead of
        /// copying into a temporary unmanaged buffer.
        /// </summary>
        public static unsafe bool FastBytesToStruct<T>(byte[] data, ref uint Offset, ref T result) where T : struct
        {
            bool res = false;
            if (data == null)
            {
                return false;
            }
            int size = Marshal.SizeOf(typeof(T));
            if (Offset + size <= data.Length)
            {
                // The array must stay pinned while PtrToStructure reads from the raw pointer,
                // otherwise the GC could move it mid-read.
                fixed (byte* ptr = data)
                {
                    IntPtr buffer = (IntPtr)(((System.Byte*)ptr) + Offset);
                    result = (T)Marshal.PtrToStructure(buffer, typeof(T));
                }
                Offset += (uint)size;
                res = true;
            }
            return res;
        }


        /// <summary>
        /// This function parses ushort from byte array
        /// starting from index based (with this index)
        /// </summary>
        /// <param name="rv"></param>
        /// <param name="Ind"></param>
        /// <param name="Var"></param>
        /// <returns></returns>
        private static bool InitVar(byte[] rv, ref uint Ind, out ushort Var)
        {
            Var = 0;
            bool ret = false;
            // Only the total length is checked, not Ind + 2, so a large Ind still throws from
            // BitConverter instead of returning false.
            if ((rv != null) && (rv.Length >= 2))
            {
                // BitConverter uses the machine's byte order, so the file is read as little-endian
                // only on little-endian hosts.
                Var = BitConverter.ToUInt16(rv, (int)Ind);
                Ind += 2;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// This function parses uint from byte array
        /// starting from index based (with this index)
        /// </summary>
        /// <param name="rv"></param>
        /// <param name="Ind"></param>
        /// <param name="Var"></param>
        /// <returns></returns>
        private static bool InitVar(byte[] rv, ref uint Ind, out uint Var)
        {
            Var = 0;
            if (rv == null || rv.Length < 4)
            {
                return false;
            }
            Var = BitConverter.ToUInt32(rv, (int)Ind);
            Ind += 4;
            return true;

        }

        /// <summary>
        /// This function parses float from byte array
        /// starting from index based (with this index)
        /// </summary>
        /// <param name="rv"></param>
        /// <param name="Ind"></param>
        /// <param name="Var"></param>
        /// <returns></returns>
        private static bool InitVar(byte[] rv, ref uint Ind, out float Var)
        {
            Var = 0;
            bool ret = false;
            if ((rv != null) && (rv.Length >= 4))
            {
                Var = BitConverter.ToSingle(rv, (int)Ind);
                Ind += 4;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// This function parses a byte (byte) from byte array
        /// starting from index based (with this index)
        /// </summary>
        /// <param name="rv"></param>
        /// <param name="Ind"></param>
        /// <param name="Var"></param>
        /// <returns></returns>
        private static bool InitVar(byte[] rv, ref uint Ind, out byte var)
        {
            var = 0;
            if (rv == null || rv.Length < 1)
            {
                return false;
            }
            // Same rule as the other overloads: the length check ignores Ind, so an index past the
            // end throws.
            var = rv[Ind];
            Ind += 1;
            return true;
        }
    }
}
