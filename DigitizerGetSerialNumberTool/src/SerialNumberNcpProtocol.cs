/*
 * Sends the tester get-serial-number message to one entity and decodes the reply as a 64-bit
 * number.
 */
using System;
using System.Runtime.InteropServices;
using DigitizerTools.Common;
using NCPTransport;
using NCPTransportAPI.NCPTypes;

namespace  Digitizer.GetSerialNumberTool
{
    internal class SerialNumberNcpProtocol : NcpProtocol
    {
        public SerialNumberNcpProtocol(ref AccessNcpTransport device, byte entity = 0) : base(ref device, entity)
        { }

        public UInt64 GetSerialNumber(byte entityIndex, uint timeout = 3000)
        {
            _entityIndex = entityIndex;
            // Eight bytes, the size of UInt64. The request carries this buffer filled with zeros.
            int dataLength = Marshal.SizeOf(typeof(UInt64));
            byte[] data = new byte[dataLength];
            byte[] responseData = Send(MessageGroup.TESTER, CNMCodes.CNM_971_TESTER_GET_SERIAL_NUMBER, data, timeout);
            // Decodes the first eight reply bytes in the host's byte order. A reply shorter than
            // eight bytes makes BitConverter throw.
            return BitConverter.ToUInt64(responseData, 0);

        }
    }
}
