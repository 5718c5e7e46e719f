/*
 * Payload made of one fixed-layout struct, marshalled to and from bytes with StructByteConverter.
 * Its length is the struct's marshalled size.
 */
using System.Runtime.InteropServices;
using Infra.Utils;

namespace ProtocolManager
{
    public class GenericPayload<TPayload> : IPayload<TPayload> where TPayload : struct
    {
        public TPayload Payload { get; private set; }

        public void SetPayload(TPayload payloadToSet)
        {
            Payload = payloadToSet;
        }

        public uint GetPayloadLength()
        {
            try
            {
                // Marshal.SizeOf throws for a struct that cannot be marshalled, and the payload
                // then reports length 0.
                return ((uint)Marshal.SizeOf(typeof(TPayload)));
            }
            catch
            {
                return 0;
            }

        }

        public byte[] GetBytes()
        {
            return (StructByteConverter.StrucutureToBytes<TPayload>(this.Payload));
        }

        public bool CreateFromBytes(byte[] bytes, ref uint pos, int length)
        {
            // On failure the previous payload is kept.
            bool retVal = StructByteConverter.BytesToStruct(bytes, ref pos, out TPayload payload);
            if (retVal)
            {
                this.SetPayload(payload);
            }
            return (retVal);
        }
    }
}
