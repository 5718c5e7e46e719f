/*
 * Holds one protocol message as a header struct plus a payload object and converts it to and from
 * wire bytes, with the marshalled header first and the payload bytes after it. To send,
 * CalculateMessageHeader fills the length and checksum into the header, and GetMessageBytes is
 * called afterwards. To receive, CreateFromBytes parses the header and hands the remaining bytes
 * to the payload object.
 */
using System;
using System.Linq;
using NLog;

namespace ProtocolManager
{
    public class GenericMessage<TPayloadType, TDataType, THeader> : IMessage<TDataType, THeader>
        where TPayloadType : IPayload<TDataType>, new()
        where THeader : struct, IHeader
    {
        public GenericMessage()
        {
            
        }
        
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        private readonly GenericHeaderParser<THeader> _headerParser = new GenericHeaderParser<THeader>();
        /// <summary>
        /// The payload object both stores the payload value and serializes it, which is why it
        /// needs a parameterless constructor.
        /// </summary>
        private readonly TPayloadType _payloadParser = new TPayloadType();

        private THeader _header = new THeader();

        private bool CalculateChecksum(out int checksum, ICehcksumCalculator checksumCalculator)
        {
            // Zeroed first, so the checksum is computed over the message with its checksum field
            // at 0.
            _header.Checksum = 0;
            byte[] msgBytes = this.GetMessageBytes();
            int length = msgBytes.Length;
            var calcCheckOk = checksumCalculator.CalculateChecksum(msgBytes, 0, length, out byte calcChecksum);
            checksum = calcChecksum;
            return calcCheckOk;
        }

        private bool SetPayloadBytes(byte[] payload, ref uint pos, int length)
        {
            return (_payloadParser.CreateFromBytes(payload, ref pos, length));
        }

        private uint GetPayloadLength()
        {
            return _payloadParser.GetPayloadLength();
        }

        private byte[] GetPayloadBytes()
        {
            return (_payloadParser.GetBytes());
        }

        public EErrorCodes CreateFromBytes(byte[] msgBytes)
        {
            if (msgBytes == null)
            {
                _log.Error("Message bytes is null");
                throw new Exception();
            }
            // A buffer shorter than the marshalled header is rejected before parsing. A header
            // size of 0 lets any buffer through this check.
            if (msgBytes.Length < _headerParser.GetHeaderSize())
            {
                _log.Error("Message bytes too short");
                return EErrorCodes.FailedParsingHeader;
            }
            uint bytesRead = 0;
            // bytesRead advances past the header and then serves as the payload's starting offset.
            _headerParser.ParseHeader(msgBytes, out THeader header, ref bytesRead);
            SetHeader(header);
            // All bytes after the header go to the payload; for example, 20 bytes with an 8-byte
            // header leave 12 payload bytes.
            int payloadLength = msgBytes.Length - (int)bytesRead;
            if (!SetPayloadBytes(msgBytes, ref bytesRead, payloadLength))
            {
                return EErrorCodes.FailedParsingPayload;
            }
            return EErrorCodes.NoError;
        }

        public bool CalculateMessageHeader(ICehcksumCalculator checksumCalculator)
        {
            // Total length is payload length plus header size; for example, 12 + 8 = 20, stored in
            // the 16-bit Length field.
            uint msgLength = this.GetPayloadLength();
            msgLength += (ushort)_headerParser.GetHeaderSize();
            _header.Length = (ushort)msgLength;
            // Must come after the length update, because the checksum covers the header bytes, and
            // those include the length.
            if (!CalculateChecksum(out int Checksum, checksumCalculator))
            {
                _log.Error("Failed calculate message checksum");
                return false;
            }
            _headerParser.SetChecksum(ref _header, Checksum);
            return true;
        }

        public byte[] GetMessageBytes()
        {
            var headerBytes = this._headerParser.HeaderToBytes(this.GetHeader());
            return headerBytes.Concat(this.GetPayloadBytes()).ToArray();
        }

        public TDataType GetPayload()
        {
            return _payloadParser.Payload;
        }

        /// <summary>
        /// The copy gets a fresh payload object and receives the header by value. Whether the
        /// payload value itself is copied depends on the payload type: RawDataPayload clones byte
        /// arrays, while other types store what they are given.
        /// </summary>
        public object Clone()
        {
            var clonedMessage = new GenericMessage<TPayloadType, TDataType, THeader>();
            clonedMessage.SetPayload(GetPayload());
            clonedMessage.SetHeader(GetHeader());
            return clonedMessage;
        }

        public void SetHeader(THeader header)
        {
            this._header = header;
        }

        public THeader GetHeader()
        {
            return (_header);
        }

        public void SetPayload(TDataType payload)
        {
            _payloadParser.SetPayload(payload);
        }
    }
}
