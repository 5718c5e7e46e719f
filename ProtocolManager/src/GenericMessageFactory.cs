/*
 * Static helpers that build a GenericMessage for each payload kind: a marshalled struct, raw
 * bytes, no payload, or a self-serializing object. Each one sets the given header and, where the
 * payload kind has one, the payload. The length and checksum are left for CalculateMessageHeader
 * to fill in before sending.
 */
namespace ProtocolManager
{
    public class GenericMessageFactory
    {
        public static GenericMessage<GenericPayload<TPayload>, TPayload, THeader> CreateGenericPayloadMessage<TPayload, THeader>(THeader header, TPayload payload = default)
            where THeader : struct, IHeader
            where TPayload : struct
        {
            GenericMessage<GenericPayload<TPayload>, TPayload, THeader> msg = new GenericMessage<GenericPayload<TPayload>, TPayload, THeader>();

            msg.SetPayload(payload);
            msg.SetHeader(header);

            return msg;
        }

        /// <summary>
        /// A null payload becomes an empty byte array, and a non-null one is cloned, so later
        /// changes to the caller's array do not reach the message.
        /// </summary>
        public static GenericMessage<RawDataPayload, byte[], THeader> CreateRawDataPayloadMessage<THeader>(THeader header, byte[] payload = null)
            where THeader : struct, IHeader
        {
            GenericMessage<RawDataPayload, byte[], THeader> msg = new GenericMessage<RawDataPayload, byte[], THeader>();

            msg.SetHeader(header);
            msg.SetPayload(payload);

            return msg;
        }

        public static GenericMessage<EmptyPayload, byte[], THeader> CreateEmptpyPayloadMessage<THeader>(THeader header)
            where THeader : struct, IHeader
        {
            GenericMessage<EmptyPayload, byte[], THeader> msg = new GenericMessage<EmptyPayload, byte[], THeader>();

            msg.SetHeader(header);

            return msg;
        }

        /// <summary>
        /// Passing no payload stores default(TPayload), which replaces the instance that
        /// SerializablePayload created for itself.
        /// </summary>
        public static GenericMessage<SerializablePayload<TPayload>, TPayload, THeader> CreateSerializablePayloadMessage<TPayload, THeader>(THeader header, TPayload payload = default)
            where TPayload : ISerializablePayloadData, new()
            where THeader : struct, IHeader
        {
            GenericMessage<SerializablePayload<TPayload>, TPayload, THeader> msg = new GenericMessage<SerializablePayload<TPayload>, TPayload, THeader>();

            msg.SetPayload(payload);
            msg.SetHeader(header);

            return msg;
        }
    }
}
