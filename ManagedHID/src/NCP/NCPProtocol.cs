/*
 * Frames and checks NCP messages: a fixed header (start byte, host address, total length, type,
 * group, code, return code), an optional payload and a trailing checksum. Build writes an outgoing
 * frame. TryParsePreamble reads a header back out of a received buffer and can verify its length
 * and checksum. The two ID tests split incoming frames into responses and spontaneous messages.
 * Both directions share GetCheckSum and the framing overhead from GetNCPProtocolLen.
 */
using System;
using System.Runtime.InteropServices;

namespace NCP
{
    public static class NCPProtocol
    {
        public static byte StartByte = 126;
        private static byte ResponceByteID = 129;
        private static byte Message_Type_Call = 1;
        private static byte Message_Type_No_ACK = 65;

        public static bool TryParsePreamble(byte[] buffer, bool ValidateCheckSum, out NCP_HEADER NCPHeader)
        {
            NCPHeader = new NCP_HEADER();
            int CurrentPosition = 0;
            // Sums the sizes of the header fields one by one, giving the least a buffer must hold
            // before any field is read.
            int MinHeaderLen = Marshal.SizeOf(NCPHeader.NCPStartByte) + Marshal.SizeOf(NCPHeader.HostAddress) +
                Marshal.SizeOf(NCPHeader.TotalLength) + Marshal.SizeOf(NCPHeader.MSGType) +
                Marshal.SizeOf(NCPHeader.MSGGroup) + Marshal.SizeOf(NCPHeader.MSGCode) +
                Marshal.SizeOf(NCPHeader.ReturnCode);
            if (buffer == null || buffer.Length < MinHeaderLen)
            {
                return false;
            }


            NCPHeader.NCPStartByte = buffer[0];
            CurrentPosition += Marshal.SizeOf(NCPHeader.NCPStartByte);
            NCPHeader.HostAddress = BitConverter.ToUInt16(buffer, CurrentPosition);
            CurrentPosition += Marshal.SizeOf(NCPHeader.HostAddress);
            NCPHeader.TotalLength = BitConverter.ToUInt16(buffer, CurrentPosition);
            CurrentPosition += Marshal.SizeOf(NCPHeader.TotalLength);
            NCPHeader.MSGType = buffer[CurrentPosition];
            CurrentPosition += Marshal.SizeOf(NCPHeader.MSGType);
            NCPHeader.MSGGroup = buffer[CurrentPosition];
            CurrentPosition += Marshal.SizeOf(NCPHeader.MSGGroup);
            NCPHeader.MSGCode = buffer[CurrentPosition];
            CurrentPosition += Marshal.SizeOf(NCPHeader.MSGCode);
            NCPHeader.ReturnCode = BitConverter.ToUInt32(buffer, CurrentPosition);

            if (ValidateCheckSum)
            {
                // TotalLength must cover at least the framing overhead and fit in the buffer;
                // bytes past it, such as report padding, are ignored.
                ushort TotalMsgLen = NCPHeader.TotalLength;
                if (CalcPayloadLen(TotalMsgLen) < 0)
                {
                    return false;
                }
                if (TotalMsgLen > buffer.Length)
                {
                    return false;
                }
                // The checksum covers every byte of the frame before its last one.
                byte CalcedCheckSum = GetCheckSum(buffer, TotalMsgLen - 1);
                byte RecievedCheckSum = buffer[TotalMsgLen - 1];
                if (CalcedCheckSum != RecievedCheckSum)
                {
                    return false;
                }

            }
            return true;
        }

        public static int CalcPayloadLen(int FrameSize)
        {
            int NCPProtocolLen = GetNCPProtocolLen();
            return FrameSize - NCPProtocolLen;
        }

        static int GetNCPProtocolLen()
        {
            return Marshal.SizeOf(typeof(NCP_HEADER)) + Marshal.SizeOf(typeof(NCP_CHECK_SUM));
        }

        /// <summary>
        /// Adds the bytes as signed values and negates the sum, so a frame's bytes including the
        /// checksum add to 0 mod 256. For example, bytes 126 and 1 sum to 127, giving (byte)-127 =
        /// 129, and 126 + 1 + 129 = 256.
        /// </summary>
        static byte GetCheckSum(byte[] buff, int len)
        {
            int CheckSum = 0;
            for (int i = 0; i < len; i++)
            {
                CheckSum += (sbyte)buff[i];
            }
            return (byte)(0 - CheckSum);
        }

        /// <summary>
        /// MSGType 129 marks a response; every other type counts as spontaneous, so exactly one of
        /// these two tests holds.
        /// </summary>
        public static bool isResponceBit(byte ID)
            => (ID == ResponceByteID);

        public static bool isSpontaniuse(byte ID)
            => (ID != ResponceByteID);

        public static bool Build(bool NeedAck, byte Group, byte Code, byte[] Data, out byte[] Message)
        {
            Message = null;
            NCP_HEADER MsgHeader = new NCP_HEADER();
            MsgHeader.HostAddress = 0xCAFE;
            MsgHeader.MSGCode = Code;
            MsgHeader.MSGGroup = Group;
            if (NeedAck == true)
            {
                MsgHeader.MSGType = Message_Type_Call;
            }
            else
            {
                MsgHeader.MSGType = Message_Type_No_ACK;
            }
            MsgHeader.NCPStartByte = StartByte;
            MsgHeader.ReturnCode = 0; // must be 0;
            MsgHeader.TotalLength = (ushort)GetNCPProtocolLen();
            if (Data != null)
            {
                MsgHeader.TotalLength += (ushort)Data.Length;
            }
            Message = new byte[MsgHeader.TotalLength];
            // Pinning a boxed copy of the header exposes its bytes in marshalled layout, which are
            // copied to the start of the frame; the handle is freed right after.
            GCHandle gCHandle = GCHandle.Alloc(MsgHeader, GCHandleType.Pinned);
            IntPtr Header = gCHandle.AddrOfPinnedObject();
            int CurrntPosition = 0;
            Marshal.Copy(gCHandle.AddrOfPinnedObject(), Message, CurrntPosition, Marshal.SizeOf(MsgHeader));
            gCHandle.Free();

            if (Data != null)
            {
                CurrntPosition += Marshal.SizeOf(MsgHeader);
                Array.Copy(Data, 0, Message, CurrntPosition, Data.Length);
            }
            // The checksum goes in the last byte, computed over all bytes before it; Build returns
            // true whenever it gets this far.
            byte CheckSum = GetCheckSum(Message, Message.Length - 1);
            Message[Message.Length - 1] = CheckSum; 
            return true;
        }
    }
}
