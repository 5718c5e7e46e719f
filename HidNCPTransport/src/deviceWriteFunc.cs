/*
 * Function signature that takes a byte-array message and returns an NCP_STATUS result.
 */
using NCPTransportAPI;

namespace HidNCPTransport
{
    public  delegate NCP_STATUS NcpDeviceWriteFunc(byte[] message);
}
