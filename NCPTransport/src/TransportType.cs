namespace NCPTransport
{
    /// <summary>
    /// Member names double as the values of the XML Id attribute.
    /// </summary>
    public enum TransportType
    {
        NcpThcOverFtdiTransport, // combination of NCP and THC over FTDI SPI
        NcpOverHidTransport, // NCP over HID
        NcpOverHidTransportNew, // NCP over HID for the new SDK
        NcpOverRimTransport,  // NCP over RIM
        SerialNew, // forced type of the Digitizer tools (used only with isForceTransport)
        TcpEthernetTransport // NCP to a remote debug server over TCP (IP device paths)
    }
}
