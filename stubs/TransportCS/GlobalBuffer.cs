// Stand-in for the native NCP driver wrapper's buffer class: a block of unmanaged memory the
// driver calls read from and write to, freed when the buffer is collected.
using System;
using System.Runtime.InteropServices;

namespace TransportCS
{
    public class GlobalBuffer
    {
        private readonly int _size;

        public GlobalBuffer(int size)
        {
            _size = size;
            Pointer = Marshal.AllocHGlobal(size);
        }

        ~GlobalBuffer()
        {
            Marshal.FreeHGlobal(Pointer);
        }

        public IntPtr Pointer { get; }

        public void WriteByteArray(byte[] source, int sourceIndex, int bufferOffset, int length)
        {
            Marshal.Copy(source, sourceIndex, IntPtr.Add(Pointer, bufferOffset), length);
        }

        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[_size];
            Marshal.Copy(Pointer, bytes, 0, _size);
            return bytes;
        }
    }
}
