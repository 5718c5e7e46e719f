/*
 * Reassembles a message from chunks whose second byte holds a countdown flag: the high bit is set
 * and the low bits count the chunks still to come. State persists between Collect calls, so chunks
 * must arrive in order. A gap, a short chunk or an unflagged chunk drops the partial message and
 * returns null, and the chunk counting 0 returns the finished buffer.
 */
using System;

namespace ManagedHID
{
    public class CI2CMessageCollector
    {
        const ushort MAX_REPORT_LEN = 60;
        const ushort PACKET_SIZE_IN = 29;
        const ushort LARGE_PACKET_SIZE_IN = 252;

        Byte[] mMessageBuffer;
        byte mLastFlag;
        ushort mTotalMessageSize;
        ushort mCurrentPosition;

        public CI2CMessageCollector()
        {
            mMessageBuffer = null;
            mLastFlag = 0;
            mTotalMessageSize = 0;
            mCurrentPosition = 0;
        }



        public byte[] Collect(byte[] chunk)
        {
            byte[] retVal = null;
            if (chunk == null || chunk.Length < 2)
            {
                Reset();
                return null;
            }
            byte flag = chunk[1];
            byte VendorID = chunk[0];
            int ChunkLen = chunk.Length;
            bool ChunkSizeIsNotOk = ((chunk.Length == 0) );
            
            if (((flag & 0x80) == 0) | ChunkSizeIsNotOk)
            {
                Reset();
                return null;
            }
            flag = (byte)(flag - 0x80);
            // Each chunk must carry a count one below the previous one. The check is skipped when
            // no message is in progress, because the buffer is null then.
            if ((mMessageBuffer != null) && flag != (mLastFlag - 1))
            {
                // Message lost!!!
                Reset();
                mTotalMessageSize = 0;
                return null;
            }

            if (mMessageBuffer == null)
            {
                // Sizes the buffer from the first chunk, assuming every chunk has this chunk's
                // payload length, plus one leading byte that stays zero. For example, a 31-byte
                // chunk with flag byte 0x82 gives 3 * 29 + 1 = 88 bytes.
                mTotalMessageSize = (ushort)((flag + 1) * (ChunkLen-2) + 0x01);
                mMessageBuffer = new byte[mTotalMessageSize];
                

            }
            int srcPosition = 2;
            if (1 + mCurrentPosition + (ChunkLen - 2) > mMessageBuffer.Length)
            {
                Reset();
                mTotalMessageSize = 0;
                return null;
            }

            Array.Copy(chunk, srcPosition, mMessageBuffer, (1+mCurrentPosition), ChunkLen - 2);
            mCurrentPosition += (ushort)(ChunkLen - 2);
            if (flag == 0)
            {
                retVal = mMessageBuffer;

                mMessageBuffer = null;
                mCurrentPosition = 0;
                mTotalMessageSize = 0;
            }
            mLastFlag = flag;
            return retVal;

        }

        private void Reset()
        {
            mMessageBuffer = null;
            mCurrentPosition = 0;

        }


    }
}
