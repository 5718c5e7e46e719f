/*
 * Handles a fixed-layout header struct: it marshals the struct to and from bytes through
 * StructByteConverter, reports its marshalled size and writes the checksum, length and message
 * code fields. It is also an equality comparer that treats two headers as equal when their message
 * codes match. That comparer is what lets a dictionary keyed by header group messages by code
 * alone, ignoring every other field.
 */
using System.Runtime.InteropServices;
using Infra.Utils;

namespace ProtocolManager
{
    public class GenericHeaderParser<THeader> : IHeaderParser<THeader> where THeader : struct, IHeader
    {
        public bool Equals(THeader x, THeader y)
        {
            return CompareHeadersOpCodes(x, y);
        }

        public int GetHashCode(THeader obj)
        {
            return obj.MessageCode.GetHashCode();
        }

        public bool CompareHeadersOpCodes(THeader first, THeader second)
        {
            if (first.MessageCode == second.MessageCode)
            {
                return (true);
            }
            return (false);
        }

        public int GetHeaderSize()
        {
            try
            {
                // Marshal.SizeOf throws for a type that cannot be marshalled, and such a header
                // then reports size 0.
                return Marshal.SizeOf(typeof(THeader));
            }
            catch
            {
                return 0;
            }
        }

        public bool ParseHeader(byte[] msgBytes, out THeader header, ref uint pos)
        {
            return ((StructByteConverter.BytesToStruct<THeader>(msgBytes, ref pos, out header)));
        }

        public byte[] HeaderToBytes(THeader header)
        {
            return (StructByteConverter.StrucutureToBytes(header));
        }

        public void SetChecksum(ref THeader header, int checksum)
        {
            header.Checksum = checksum;
        }

        public void SetLength(ref THeader header, uint length)
        {
            // Values above 65535 are truncated by the cast; for example, 70000 becomes 4464.
            header.Length = (ushort)length;
        }

        public void SetMessageCode(ref THeader header, int code)
        {
            header.MessageCode = (byte)code;
        }
    }
}
