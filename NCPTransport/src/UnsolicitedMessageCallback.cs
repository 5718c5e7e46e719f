/*
 * Callback type given to transport constructors to receive unsolicited DeviceMessage objects.
 */
using NCPTransportAPI;

namespace NCPTransport
{
    public delegate void UnsolicitedMessageCallback(DeviceMessage newMessage);
}
