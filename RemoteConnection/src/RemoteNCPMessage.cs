/*
 * Defines the frame exchanged with the debug server: a packed header of five uints (20 bytes)
 * followed by exactly Length payload bytes. ToByteArray writes the header and then Data.
 * FromByteArray first requires at least a header's worth of bytes, parses the header, and then
 * requires the buffer to be exactly header plus Length before it copies the payload.
 */
using System;
using System.Runtime.InteropServices;
using NCPTransportAPI.NCPMessages;

namespace RemoteConnection
{
    /// <summary>
    /// Copy of NCPTransport.h - nlRX
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RemoteNCPHeader
    {
        public uint Number;
        public uint Type;
        public uint Protocol;
        public uint Reserved;
        public uint Length;

        /// <summary>
        /// Number and Reserved are ignored, so a reply matches on type and protocol alone.
        /// </summary>
        public bool IsMatch(uint type, uint protocol) => (Type == type) && (protocol == Protocol);
    }

    /// <summary>
    /// Copy of NCPTransport.h - nlRX
    /// </summary>
    public struct RemoteNCPMessage
    {
        public RemoteNCPHeader Header;
        public byte[] Data;

        /// <summary>
        /// Example: a header with Length 3 gives 20 + 3 = 23 bytes.
        /// </summary>
        public uint SerializedLength =>  (uint)Marshal.SizeOf<RemoteNCPHeader>() + Header.Length;

        /// <summary>
        /// Data is copied into a new array, so later changes to the caller's array do not affect
        /// the frame. A null data throws.
        /// </summary>
        public RemoteNCPMessage(RemoteNCPHeader header, byte[] data)
        {
            Header = header;
            Data = new byte[data.Length];
            Array.Copy(data, Data, data.Length);
        }

        public bool FromByteArray(byte[] buffer, out string errorMessage)
        {
            errorMessage = "";
            int headerSize = Marshal.SizeOf<RemoteNCPHeader>();
            if (buffer.Length < headerSize)
            {
                errorMessage = "Invalid message - shorter than header";
                return false;
            }

            uint position = 0;
            var header = new RemoteNCPHeader();
            StructBytesConvertor.BytesToStruct(buffer, ref position, ref header);
            Header = header;

            // Header is already assigned at this point, so a failed length check still leaves the
            // parsed header in the struct.
            if (buffer.Length != SerializedLength)
            {
                errorMessage = "Invalid message - mismatch between message length and header";
                return false;
            }

            Data = new byte[header.Length];
            Array.Copy(buffer, headerSize, Data, 0, header.Length);

            return true;
        }

        public byte[] ToByteArray() 
        {
            byte[] returnByteArray = new byte[SerializedLength];
            byte[] headerByteArray = StructBytesConvertor.StructureToBytes(Header);

            Array.Copy(headerByteArray, 0, returnByteArray, 0, headerByteArray.Length);
            // Requires Data.Length to equal Header.Length. SendMessage meets this by building both
            // from the same array.
            Array.Copy(Data, 0, returnByteArray, headerByteArray.Length, Data.Length);
            return returnByteArray;
        }
    }
}
