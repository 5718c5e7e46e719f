/*
 * Payload with no content: it reports length zero and an empty byte array, accepts any bytes
 * without consuming them, and ignores any value set on it, so a message carrying it is header
 * only.
 */
namespace ProtocolManager
{
    public class EmptyPayload : IPayload<byte[]>
    {
        public byte[] Payload { get; } = new byte[0];

        public byte[] BytesFromPayload(byte[] payload)
        {
            return (Payload);
        }

        /// <summary>
        /// pos is left unchanged and true is returned even when bytes follow the header.
        /// </summary>
        public bool CreateFromBytes(byte[] bytes, ref uint pos, int length)
        {
            return (true);
        }

        public byte[] GetBytes()
        {
            return Payload;
        }

        public uint GetPayloadLength()
        {
            return 0;
        }

        public void SetPayload(byte[] payloadToSet)
        {
            return;
        }
    }
}
