/*
 * Payload backed by an object that serializes itself. Its length is found by serializing the whole
 * object.
 */
namespace ProtocolManager
{
    public class SerializablePayload<TPayload> : IPayload<TPayload> where TPayload : ISerializablePayloadData, new()
    {
        public TPayload Payload { get; private set; } = new TPayload();

        public uint GetPayloadLength()
        {
            // Each call runs a full ToBytes just to measure the length.
            return (uint)Payload.ToBytes().Length;
        }

        public void SetPayload(TPayload payloadToSet)
        {
            Payload = payloadToSet;
        }

        public byte[] GetBytes()
        {
            return (Payload.ToBytes());
        }

        public bool CreateFromBytes(byte[] bytes, ref uint pos, int length)
        {
            TPayload payload = new TPayload();
            bool retVal = payload.FromBytes(bytes, ref pos, length);
            // Stored even when FromBytes reports failure, so the previous payload is replaced
            // either way.
            SetPayload(payload);
            return (retVal);
        }
    }
}
