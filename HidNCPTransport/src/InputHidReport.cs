/*
 * Wraps one raw input report: SetData keeps the given array as Buffer and takes its first byte as
 * Id.
 */
using System;

namespace HidNCPTransport
{
    public class InputHidReport
    {
        public void SetData(byte[] arrBytes)
        {
            Buffer = arrBytes;
            BufferLength = Buffer.Length;
            Id = arrBytes[0];
        }

        public byte[] Buffer { get; private set; }
        public byte Id { get; private set; }

        public int BufferLength { get; private set; }
    }
}
