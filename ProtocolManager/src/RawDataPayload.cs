/*
 * Payload of raw bytes kept as a private copy: setting clones the array, null becomes empty, and
 * parsing copies the requested byte range.
 */
using System;

namespace ProtocolManager
{
    public class RawDataPayload : IPayload<byte[]>
    {
        public byte[] Payload { get; private set; } = new byte[0];

        public RawDataPayload()
        {
            Payload = new byte[0];
        }

        public byte[] GetBytes()
        {
            // Returns the stored array itself, so callers share it with the payload.
            return Payload;
        }

        public bool CreateFromBytes(byte[] bytes, ref uint pos, int length)
        {
            // Summed as long so that a large pos plus length cannot wrap. For example, pos 8 and
            // length 12 need a buffer of at least 20 bytes.
            if (length + (long)pos > bytes.Length)
            {
                return false;
            }
            byte[] payloadBytes = new byte[length];
            Array.Copy(bytes, pos, payloadBytes, 0, length);
            SetPayload(payloadBytes);
            // pos moves past the copied bytes only on success.
            pos += (uint)length;
            return true;
        }

        public uint GetPayloadLength()
        {
            return ((uint)Payload.Length);
        }

        public void SetPayload(byte[] payloadToSet)
        {
            if (payloadToSet != null)
            {
                Payload = (byte[])payloadToSet.Clone();
            }
            else
            {
                Payload = new byte[0];
            }
            return;
        }
    }
}
