/*
 * Declares the payload callback type and the adapter contract that DataProvider uses to register,
 * query and toggle broadcasting on a device. Each method returns a success or state flag.
 */
using NCPTransport;

namespace LFF_DataProvider
{
    public delegate void NewMessageDelegate(byte[] message);

    internal interface IProtocolAdapter
    {
        bool RegisterForUnsolicited(ref AccessNcpTransport device, bool register);
        bool IsBroadcasting(ref AccessNcpTransport device);

        bool EnableDisableBroadcasting(ref AccessNcpTransport device, bool enable);
    }
}
