/*
 * A message that can be parsed from bytes, given its length and checksum, serialized, and cloned
 * to serve as a template for replies.
 */
using System;

namespace ProtocolManager
{
    public interface IMessage<TPayload, THeader>: ICloneable
    {
        EErrorCodes CreateFromBytes(byte[] bytes);
        bool CalculateMessageHeader(ICehcksumCalculator checksumCalculator);
        TPayload GetPayload();
        THeader GetHeader();
        byte[] GetMessageBytes();
    }
}
