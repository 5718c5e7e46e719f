using System;
using System.Linq;
using NCPTransportAPI.NCPTypes;

namespace NCPTransportAPI.NCPMessages
{
    /// <summary>
    /// Builds and parses NCP frames. Layout (multi-byte fields in host byte order):
    /// 0 start byte 0x7E; 1-2 HostAddress; 3-4 TotalLength (whole frame, checksum included);
    /// 5 MsgType; 6 MsgGroup; 7 MsgCode; 8-11 ReturnCode (0 in requests); 12 SensorId;
    /// 13... payload; last byte checksum, chosen so that all bytes of the frame sum to 0 mod 256.
    /// The SensorId byte sits right after the ReturnCode, so the header is 13 bytes.
    /// </summary>
    public static class NCPMessagesParser
    {
        public const byte START_BYTE = 0x7E;
        public const byte MSG_TYPE_CALL = 0x01;
        public const byte MSG_TYPE_NO_ACK = 0x41;
        public const byte MSG_TYPE_RESPONSE = 0x81;
        public const int HEADER_SIZE = 13;
        private const int CHECKSUM_SIZE = 1;

        /// <summary>
        /// A request: MsgType call when isWait (a reply is wanted), no-ack otherwise; ReturnCode 0.
        /// </summary>
        public static bool BuildNCPMessage(bool isWait, MessageGroup group, byte code, byte[] payload, byte sensorId,
            ushort hostId, out byte[] message)
        {
            var header = new NCPHeader
            {
                HostAddress = hostId,
                MsgType = isWait ? MSG_TYPE_CALL : MSG_TYPE_NO_ACK,
                MsgGroup = (byte)group,
                MsgCode = code,
                ReturnCode = 0,
                SensorId = sensorId
            };
            return BuildNCPMessage(header, payload, out message);
        }

        /// <summary>
        /// Any frame from its header fields; fails when the frame would not fit TotalLength.
        /// </summary>
        public static bool BuildNCPMessage(NCPHeader header, byte[] payload, out byte[] message)
        {
            message = null;
            payload ??= new byte[0];
            int totalLength = HEADER_SIZE + payload.Length + CHECKSUM_SIZE;
            if (totalLength > ushort.MaxValue)
            {
                return false;
            }

            message = new byte[totalLength];
            message[0] = START_BYTE;
            BitConverter.GetBytes(header.HostAddress).CopyTo(message, 1);
            BitConverter.GetBytes((ushort)totalLength).CopyTo(message, 3);
            message[5] = header.MsgType;
            message[6] = header.MsgGroup;
            message[7] = header.MsgCode;
            BitConverter.GetBytes(header.ReturnCode).CopyTo(message, 8);
            message[12] = header.SensorId;
            Array.Copy(payload, 0, message, HEADER_SIZE, payload.Length);
            message[totalLength - 1] = GetCheckSum(message, totalLength - 1);
            return true;
        }

        /// <summary>
        /// Fails when the buffer holds no whole frame (too short, no start byte, TotalLength beyond
        /// the buffer); bytes after TotalLength (report padding) are ignored.
        /// </summary>
        public static bool TryParseNCPMessage(byte[] buffer, out NCPHeader header, out byte[] payload, out bool isValidCheckSum)
        {
            header = new NCPHeader();
            payload = null;
            isValidCheckSum = false;
            if (buffer == null || buffer.Length < HEADER_SIZE + CHECKSUM_SIZE || buffer[0] != START_BYTE)
            {
                return false;
            }

            int totalLength = BitConverter.ToUInt16(buffer, 3);
            if (totalLength < HEADER_SIZE + CHECKSUM_SIZE || totalLength > buffer.Length)
            {
                return false;
            }

            header.HostAddress = BitConverter.ToUInt16(buffer, 1);
            header.MsgType = buffer[5];
            header.MsgGroup = buffer[6];
            header.MsgCode = buffer[7];
            header.ReturnCode = BitConverter.ToUInt32(buffer, 8);
            header.SensorId = buffer[12];
            payload = new byte[totalLength - HEADER_SIZE - CHECKSUM_SIZE];
            Array.Copy(buffer, HEADER_SIZE, payload, 0, payload.Length);
            isValidCheckSum = GetCheckSum(buffer, totalLength - 1) == buffer[totalLength - 1];
            return true;
        }

        public static bool IsResponseMsgType(byte msgType)
        {
            return msgType == MSG_TYPE_RESPONSE;
        }

        public static bool IsUnsolicitedMsgType(byte msgType)
        {
            return msgType != MSG_TYPE_RESPONSE;
        }

        public static string NCPBufferToString(byte[] buffer)
        {
            return buffer == null ? string.Empty : string.Join(" ", buffer.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Negated sum of the first len bytes taken as signed values.
        /// </summary>
        private static byte GetCheckSum(byte[] buffer, int len)
        {
            int checkSum = 0;
            for (int i = 0; i < len; i++)
            {
                checkSum += (sbyte)buffer[i];
            }

            return (byte)(0 - checkSum);
        }
    }
}
