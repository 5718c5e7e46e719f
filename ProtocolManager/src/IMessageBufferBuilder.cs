/*
 * Turns incoming byte chunks into complete message buffers and announces each one through
 * OnMsgBufferReady.
 */
using System;

namespace ProtocolManager
{
    public interface IMessageBufferBuilder
    {
        event Action<byte[]> OnMsgBufferReady;
        void ProcessBytes(byte[] buffer, int bytesNum = -1);
    }
}
