/*
 * Maps a configured transport type to the object that moves NCP bytes over one physical interface:
 * new HID, RIM, or THC over FTDI. NcpOverHidTransport has no case here, so
 * AccessNcpTransportFactory handles that type before this is reached.
 */
using System;
using FtdiWrapper;
using HidNCPTransport;
using NCPTransportAPI;
using RimNCPTransport;

namespace NCPTransport
{
    internal static class NcpHandlerFactory
    {
        public static INCPHandlerInterface Create(TransportType type, string devicePath = "",
            FtdiTransportConfig ftdiTransportConfig = default)
        {
            INCPHandlerInterface handler;

            switch (type)
            {
                case TransportType.NcpOverHidTransportNew:
                    handler = new HidNcpHandler();
                    // A numeric device path selects the HID id, for example "2" gives HidId 2. A
                    // non-numeric path keeps the handler's default.
                    if (!string.IsNullOrEmpty(devicePath) && int.TryParse(devicePath, out int id))
                    {
                        ((HidNcpHandler) handler).HidId = id;
                    }

                    break;

                case TransportType.NcpOverRimTransport:
                    handler = new RimNcpHandler();
                    break;

                case TransportType.NcpThcOverFtdiTransport:
                    handler = new ThcOverFtdiNcpHandler(ftdiTransportConfig);
                    break;

                default:
                    // Any type not listed here throws, including NcpOverHidTransport.
                    throw new Exception("TransportType: " + Enum.GetName(typeof(TransportType), type) + " not supported");
            }

            return handler;
        }
    }
}
