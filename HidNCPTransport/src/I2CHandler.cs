/*
 * Splits outgoing messages into fixed-size reports and rebuilds incoming multi-report messages;
 * both directions mark each report with a countdown of the reports still to come. Send passes each
 * report to the write delegate given at construction. Collect keeps partial-message state across
 * calls and returns the assembled buffer only on the last report.
 */
using System;
using NCPTransportAPI;

namespace HidNCPTransport
{
    public class I2CHandler
    {
        private const ushort MAX_REPORT_LEN = 60;
        /// <summary>
        /// Incoming chunk byte 0 is the report id, byte 1 the flags, and data starts at index 2.
        /// </summary>
        private const int CHUNK_INDEX_OF_ACTUAL_DATA = 2;

        private byte[] _messageBuffer;
        private byte _lastFlag;
        private ushort _totalMessageSize;
        private ushort _currentPosition;

        private readonly NcpDeviceWriteFunc mWriteToNcpDeviceDelegate;

        public I2CHandler(NcpDeviceWriteFunc writeToNcpDeviceDelegate)
        {
            _messageBuffer = null;
            _lastFlag = 0;
            _totalMessageSize = 0;
            _currentPosition = 0;
            this.mWriteToNcpDeviceDelegate = writeToNcpDeviceDelegate;
        }

        /// <summary>
        /// Each report carries 59 message bytes after a one-byte countdown. For a 130-byte message
        /// this gives 2 full chunks plus 12 bytes, sent with headers 2, 1 and 0.
        /// </summary>
        public NCP_STATUS Send(byte[] message)
        {
            NCP_STATUS ret = NCP_STATUS.NCP_STATUS_SUCCESS;
            byte[] reportToSend = new byte[MAX_REPORT_LEN];

            int requiredTempSize = MAX_REPORT_LEN - 1;
            byte numberOfChunks = (byte)(message.Length / requiredTempSize);
            int bytesInLastChunk = message.Length % requiredTempSize;
            byte remainder = 0;
            if (bytesInLastChunk != 0)
            {
                remainder = 1;
            }
            for (byte command = 0; command < numberOfChunks; command++)
            {
                reportToSend[0] = (byte)(numberOfChunks + remainder - (command + 1));
                Array.Copy(message, command * requiredTempSize, reportToSend, 1, requiredTempSize);
                // The same array is reused; each full chunk overwrites bytes 1 to 59 completely.
                ret = mWriteToNcpDeviceDelegate(reportToSend);
            }
            if (bytesInLastChunk != 0)
            {
                // Clearing zeroes the header, making it 0 for the final chunk, and zero-fills the
                // bytes after the tail data.
                Array.Clear(reportToSend, 0, reportToSend.Length);
                int prevSetSizeOffset = numberOfChunks * requiredTempSize;
                int bytesToCopy = message.Length - prevSetSizeOffset;
                Array.Copy(message, prevSetSizeOffset, reportToSend, 1, bytesToCopy);
                ret = mWriteToNcpDeviceDelegate(reportToSend);
            }
            // Returns the status of the final write. An empty message writes nothing and returns
            // success.
            return ret;
        }

        public byte[] Collect(byte[] chunk)
        {
            byte[] messageReceived = null;
            if (chunk == null || chunk.Length < CHUNK_INDEX_OF_ACTUAL_DATA)
            {
                Reset();
                return null;
            }
            var chunkSize = chunk.Length;
#pragma warning disable S1481 // Unused local variables should be removed
            byte reportId = chunk[0];
#pragma warning restore S1481 // Unused local variables should be removed
            byte flags = chunk[1];

            // A flags byte below 0x80 discards any partial message.
            if ((flags < 0x80) || chunk.Length == 0)
            {
                Reset();
                return null;
            }
            int curChainPos = flags - 0x80; //reports should enter in descending order

            // Positions must fall by one per chunk. A gap or a restart drops the message in
            // progress, and the current chunk is dropped too.
            if (_messageBuffer != null && curChainPos != _lastFlag - 1)
            {

                Reset();
                _totalMessageSize = 0;
                return null;
            }
            // setup the final message. keep in mind the message is a fixed size. all message buffers must be the same size
            if (_messageBuffer == null)
            {
                // Assumes every chunk has the first chunk's length. Flags 0x82 with 61 bytes gives
                // position 2, so the size is 3 × 59 + 1 = 178.
                _totalMessageSize = (ushort)(((curChainPos + 1) * (chunk.Length - CHUNK_INDEX_OF_ACTUAL_DATA)) + 1);
                _messageBuffer = new byte[_totalMessageSize];
            }
            // Payloads are appended from index 1, leaving index 0 zero. In the example they land
            // at offsets 1, 60 and 119.
            Array.Copy(chunk, CHUNK_INDEX_OF_ACTUAL_DATA, _messageBuffer, _currentPosition + 1, chunkSize - CHUNK_INDEX_OF_ACTUAL_DATA);
            _currentPosition += (ushort)(chunkSize - CHUNK_INDEX_OF_ACTUAL_DATA);

            if (curChainPos == 0)
            {
                messageReceived = _messageBuffer;
                _messageBuffer = null;
                _currentPosition = 0;
                _totalMessageSize = 0;
            }

            _lastFlag = (byte)curChainPos;
            return messageReceived;
        }

        private void Reset()
        {
            _messageBuffer = null;
            _currentPosition = 0;
        }
    }
}
