/*
 * Byte-level framing helpers: finding a byte sequence in a buffer, and reading a multi-byte
 * unsigned length field in either byte order.
 */
using System;

namespace ProtocolManager
{
    public static class GenericMessageHelper
    {
        public static int SearchBytes(byte[] haystack, byte[] needle, int skip = 0)
        {
            int len = needle.Length;
            int limit = haystack.Length - len;

            for (int i = 0; i <= limit; i++)
            {
                int k = 0;
                for (; k < len; k++)
                {
                    if (needle[k] != haystack[i + k]) break;
                }
                if (k == len)
                {
                    // skip counts the matches to pass over, so skip 1 returns the second match.
                    // Matches may overlap: a two-byte needle AA AA in AA AA AA matches at 0 and
                    // then at 1.
                    if (skip-- <= 0)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        public static int CalculateMessageLength(byte[] msgArr, int lengthPos, int lengthNum, bool littleEndian = true)
        {
            if (msgArr.Length < lengthPos + lengthNum)
            {
                return -1;
            }

            int msgLen = 0;
            for (int i = 0; i < lengthNum; i++)
            {
                // Big-endian reads the field from its last byte backwards, so step i always weighs
                // 256^i. For example, bytes 01 02 give 513 little-endian and 258 big-endian.
                msgLen += msgArr[(!littleEndian) ? (lengthPos + (lengthNum - 1) - i) : (lengthPos + i)] * (int)Math.Pow(256, i);
            }

            return msgLen;
        }
    }
}
