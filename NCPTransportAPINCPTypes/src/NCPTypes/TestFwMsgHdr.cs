using System.Runtime.InteropServices;

namespace NCPTransportAPI.NCPTypes
{
    /// <summary>
    /// Header in front of every test-firmware command payload (4 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TestFwMsgHdr
    {
        public byte TestCode;
        public byte Reserved;
        public ushort PayloadLength;
    }
}
