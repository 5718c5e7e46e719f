/*
 * Payload data that serializes itself to bytes and parses itself from a buffer at offset.
 */
namespace ProtocolManager
{
    public interface ISerializablePayloadData
    {
        bool FromBytes(byte[] bytes, ref uint offset, int length);
        byte[] ToBytes();
    }
}
