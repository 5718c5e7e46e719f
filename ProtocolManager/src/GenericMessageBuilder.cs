/*
 * Reassembles complete protocol messages from a stream of received byte chunks and raises
 * OnMsgBufferReady once per message. Bytes accumulate in a list. When a start sequence is
 * configured, data before it is discarded, the length is read from the header's length field, and
 * a message is cut out once enough bytes are held. Any bytes left over are fed back through
 * ProcessBytes. Without a start sequence, framing relies on the length field alone. All of this is
 * per-instance state, so chunks must arrive in stream order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace ProtocolManager
{
    internal class GenericMessageBuilder<THeader> : IMessageBufferBuilder where THeader : IHeader, new()
    {
        /// <summary>
        /// In start-sequence mode, once _startFound is set, the list begins with the start
        /// sequence.
        /// </summary>
        private readonly List<byte> _bytesList = new List<byte>();

        private ICehcksumCalculator _checksumCalculator;
        private IHeaderParser<THeader> _headerParser;
        private readonly IProtocolConstants _constants;

        private bool _startFound;
        /// <summary>
        /// Length of the message being assembled. Both -1 (initial) and 0 (after Reset) mean the
        /// length is not yet known.
        /// </summary>
        private int _currentMsgSize = -1;

        public event Action<byte[]> OnMsgBufferReady;
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        public GenericMessageBuilder(ICehcksumCalculator checksum, IHeaderParser<THeader> headerParser, IProtocolConstants constants)
        {
            _log.Info("Init GenericMessageBuilder");
            _checksumCalculator = checksum;
            _headerParser = headerParser;
            _constants = constants;
        }

        private void Reset()
        {
            _startFound = false;
            _currentMsgSize = 0;
            _bytesList.Clear();
        }

        /// <summary>
        /// Length-only framing: reads the length field from the front of the list and emits a
        /// message once that many bytes are held. For example, a length of 20 with 25 bytes held
        /// emits 20 bytes and feeds the other 5 back in.
        /// </summary>
        public void ProcessBytesNoStartByte()
        {
            int packetLength = ParseMessageLength(_bytesList.ToArray());
            if (packetLength > 0 && _bytesList.Count >= packetLength)
            {
                byte[] res = _bytesList.GetRange(0, packetLength).ToArray();
                OnMsgBufferReady?.Invoke(res);
                List<byte> restList = null;
                if (_bytesList.Count > packetLength)
                {
                    restList = _bytesList.GetRange(packetLength, _bytesList.Count - packetLength);
                }
                Reset();
                if (restList != null)
                {
                    ProcessBytes(restList.ToArray());
                }
            }
        }

        /// <summary>
        /// bytesNum of -1 means the whole buffer. Any other count outside 0..buffer.Length is
        /// logged and ignored, and so is an empty buffer.
        /// </summary>
        public void ProcessBytes(byte[] buffer, int bytesNum = -1)
        {
            if (bytesNum == -1)
            {
                bytesNum = buffer.Length;
            }
            if (bytesNum < 0 || bytesNum > buffer.Length)
            {
                _log.Error("Got wrong length parameter: " + bytesNum);
                return;
            }
            if (buffer.Length == 0)
            {
                _log.Error("Got wrong buffer");
                return;
            }

            _bytesList.AddRange(buffer.Take(bytesNum));
            // An empty start sequence switches to length-only framing, which works on the list
            // that already holds the new bytes.
            if (_constants.StartByte.Length == 0)
            {
                ProcessBytesNoStartByte();
                return;
            }
            int startPos = FindStartBytes(_bytesList.ToArray(), 0);
            // SearchBytes skips whole matches, not bytes: 1 skips the match at startPos.
            int nextStartPos = FindStartBytes(_bytesList.ToArray(), 1);

            if (!_startFound)
            {
                if (startPos == -1)
                {
                    // Keeps only the last StartByte.Length bytes while searching, so a start
                    // sequence split across two chunks can still match once the rest arrives.
                    if (_bytesList.Count() > _constants.StartByte.Length)
                    {
                        _bytesList.RemoveRange(0, _bytesList.Count() - _constants.StartByte.Length);
                    }

                    return;
                }

                _startFound = true;
                // Bytes before the start sequence are dropped, and nextStartPos is shifted by the
                // same amount so it stays valid in the trimmed list.
                _bytesList.RemoveRange(0, startPos);
                if (nextStartPos != -1)
                {
                    nextStartPos -= startPos;
                }
                startPos = 0;
            }

            // start found
            if (_currentMsgSize <= 0 && _startFound)
            {
                // The length field is read at its fixed offset from the start sequence, which now
                // begins the list. A result of -1 means too few bytes so far, and a length of 0 is
                // also treated as not ready. Once set, the size is kept across calls until Reset.
                int length = ParseMessageLength(_bytesList.ToArray());
                if (length > 0)
                {
                    _currentMsgSize = length;
                }
                else
                {
                    // full header not recieved yet
                    return;
                }
            }

            // Distance to the next start sequence; it is negative when there is none, for example
            // -1 - 0.
            int packetLength = nextStartPos - startPos;
            // Search for unexpected occurrance of start bytes
            if (nextStartPos > startPos)
            {
                // Unexpected occurrence
                if (_currentMsgSize > packetLength || _currentMsgSize == 0)
                {
                    // The current message would run into the next start sequence, so its bytes are
                    // dropped and framing restarts there. For example, a start at 10 with a length
                    // of 16 drops bytes 0..9. A length of 8 instead lets the message complete and
                    // leaves the later start in the remainder.
                    byte[] res = _bytesList.GetRange(nextStartPos, _bytesList.Count - nextStartPos).ToArray();
                    Reset();
                    ProcessBytes(res);
                    return;
                }
            }

            if (packetLength <= 0)
            {
                packetLength = _bytesList.Count;
            }
            if (_startFound && _bytesList.Count >= _currentMsgSize)
            {
                // Only the first _currentMsgSize bytes form the message. Anything after them is
                // saved before Reset clears the list and is then fed back through ProcessBytes, so
                // one chunk can yield several messages by recursion.
                byte[] res = _bytesList.GetRange(0, _currentMsgSize).ToArray();
                OnMsgBufferReady?.Invoke(res);
                List<byte> restList = null;
                if (_bytesList.Count > _currentMsgSize)
                {
                    restList = _bytesList.GetRange(_currentMsgSize, _bytesList.Count - _currentMsgSize);
                }
                Reset();
                if (restList != null)
                {
                    ProcessBytes(restList.ToArray());
                }
            }
        }

        public int ParseMessageLength(byte[] msgBytes)
        {
            // The length field's offset is counted from the start of msgBytes. Its value is
            // compared with the list size, so it stands for the whole message length in bytes.
            return (GenericMessageHelper.CalculateMessageLength(msgBytes, _constants.LengthBytesPos, _constants.LengthBytesNum, _constants.LittleEndian));
        }

        public int FindStartBytes(byte[] msgBytes, int offset)
        {
            if (_constants.StartByte.Length == 0)
            {
                // With no start sequence configured, the offset is returned unchanged, as if a
                // match sat at that position.
                return offset;
            }
            return (GenericMessageHelper.SearchBytes(msgBytes, _constants.StartByte, offset));
        }

        public int GetStartBytesLength()
        {
            return _constants.StartByte.Length;
        }
    }
}
