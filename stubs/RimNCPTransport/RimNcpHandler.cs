// Stand-in for the RIM NCP link handler (no RIM link here): Connect reports the device not
// connected and nothing is written or received.
using System;
using NCPTransportAPI;

namespace RimNCPTransport
{
    public class RimNcpHandler : INCPHandlerInterface
    {
        public event Action<byte[]> OnBytesRead;

        public NCP_STATUS Connect()
        {
            return NCP_STATUS.NCP_STATUS_DEVICE_NOT_CONNECTED;
        }

        public NCP_STATUS Disconnect()
        {
            return NCP_STATUS.NCP_STATUS_SUCCESS;
        }

        public NCP_STATUS Write(byte[] buffer)
        {
            return NCP_STATUS.NCP_STATUS_DEVICE_NOT_CONNECTED;
        }

        public NCP_CONNECTION_TYPE GetConnectionType()
        {
            return NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NONE;
        }

        public byte GetNumberOfLFFEntries()
        {
            return 0;
        }

        public bool IsConnected()
        {
            return false;
        }

        public void SetDumpHandler(ref DumpHandler dumpHandler)
        {
        }
    }
}
