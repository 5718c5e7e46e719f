/*
 * Framing settings: where the length field sits, how many bytes it has and in which byte order,
 * plus the start sequence, which may be empty.
 */
namespace ProtocolManager
{
    public interface IProtocolConstants
    {
        int LengthBytesPos { get; }
        int LengthBytesNum { get; }
        bool LittleEndian { get; }

        byte[] StartByte { get; }

        int OpCodePos { get; }
    }
}
