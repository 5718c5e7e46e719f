using System.Runtime.InteropServices;

namespace ThcDriver
{
    /// <summary>
    /// the writeDataHeader is written before any set feature command
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WriteDataHeader
    {
        /// <summary>
        /// SizeConst fixes each array at 4 bytes in the marshalled form, so the header is always 8
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] writeDataType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] writeDataLength;
    }
}
