/*
 * Builds the transport for a device from the shared transport configuration, which is loaded or
 * created once when the class is first used. If the configured type is NcpOverHidTransport, the
 * legacy class gets the ports directly. Otherwise, a device path containing a dot selects the
 * network transport, and anything else selects the local transport with an FTDI SPI configuration.
 * Only the remote and local branches set DumpPath.
 */
using System.Net;
using FtdiWrapper;

namespace NCPTransport
{
    public static class AccessNcpTransportFactory
    {
        private const string IP_PARTS_SEPARATOR = ".";

        private const string DEFAULT_DEVICE_PATH = "";
        private const int DEFAULT_GENERAL_PORT = 8000;
        private const int DEFAULT_UNSOLICITED_PORT = 8001;


        /// <summary>
        /// Initialised once per process. ConfigParser caches its result, so this is the same object
        /// it holds, and changes made to it here last for the rest of the process.
        /// </summary>
        private static readonly TransportConfig _transportConfig = ConfigParser.GetTransportConfig();

        public static AccessNcpTransport Create(string devicePath = DEFAULT_DEVICE_PATH,
            int generalPort = DEFAULT_GENERAL_PORT,
            int unsolicitedPort = DEFAULT_UNSOLICITED_PORT, string dumpPath = "",
            UnsolicitedMessageCallback unsolicitedMessageCallback = null, TransportType forceTransportType = TransportType.NcpOverHidTransport,
            bool isForceTransport = false, FtdiTransportConfig ftdiTransportConfig = null,
            HeatReportDelegate heatReportDelegate = null)
        {
            if (isForceTransport)
            {
                // This overwrites the shared configuration, not a copy, so the forced type also
                // applies to every later Create call made with isForceTransport false.
                _transportConfig.Type.Id = forceTransportType;
            }

            if (_transportConfig.Type.Id == TransportType.NcpOverHidTransport)
            {
                return new OldNcpTransportCs(unsolicitedMessageCallback, devicePath, generalPort, unsolicitedPort);
            }

            //assuming devicePath is an IP address like this 192.168.2.105
            if (!string.IsNullOrWhiteSpace(devicePath) && devicePath.Contains(IP_PARTS_SEPARATOR))
            {
                // A dotted path that does not parse as an address returns null rather than falling
                // back to the local transport. For example, "dev.x" gives null.
                if (IPAddress.TryParse(devicePath, out var remoteIp))
                {
                    return new RemoteNcpTransport(unsolicitedMessageCallback, remoteIp,
                        generalPort, unsolicitedPort)
                    {
                        DumpPath = dumpPath,
                    };
                }

                //if none works return null
                return null;
            }

            // Used only when the caller passes no FTDI settings: quad SPI I/O, 80 MHz system clock
            // divided by 4, and 4 mA drive on all three outputs.
            ftdiTransportConfig ??= new FtdiTransportConfig(FT4222_SPIMode.SPI_IO_QUAD, FT4222_ClockRate.SYS_CLK_80,
                FT4222_SPIClock.CLK_DIV_4, SPI_DrivingStrength.DS_4MA, SPI_DrivingStrength.DS_4MA,
                SPI_DrivingStrength.DS_4MA);

            // The object initializer runs after the constructor, so setting DumpPath here opens
            // the dump file on the handler that the constructor already created.
            return new LocalNcpTransport(unsolicitedMessageCallback, _transportConfig.Type.Id, devicePath, ftdiTransportConfig)
            {
                DumpPath = dumpPath,
                DevicePath = devicePath
            };
        }

        /// <summary>
        /// Casting object to Ncp transport
        /// </summary>
        /// <param name="obj">
        /// Object to cast
        /// </param>
        /// <returns>AccessNcpTransport</returns>
        public static AccessNcpTransport CastObjectToAccessNcpTransport(object obj)
        {
            // Any other object, including null, yields null.
            switch (obj)
            {
                case OldNcpTransportCs transportCs:
                    return transportCs;

                case RemoteNcpTransport transport:
                    return transport;

                case LocalNcpTransport transport:
                    return transport;

                default:
                    return null;
            }
        }
    }
}
