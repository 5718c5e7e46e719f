/*
 * Payload holder: it stores a value, reports its serialized length, and converts it to bytes and
 * back from bytes read at pos.
 */
namespace ProtocolManager
{
    public interface IPayload<TPayload>
    {
        TPayload Payload { get; }
        void SetPayload(TPayload payloadToSet);
        uint GetPayloadLength();
        bool CreateFromBytes(byte [] bytes, ref uint pos, int length);
        byte[] GetBytes();
    }
}
