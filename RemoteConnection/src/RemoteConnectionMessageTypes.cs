/*
 * Numeric codes shared with the server. Message types and protocols are cast to uint for
 * RemoteNCPHeader, and status codes are the result of every client call.
 */
namespace RemoteConnection
{
    /// <summary>
    /// Copy of NCPTransport.h - nlRX
    /// </summary>
    public enum RemoteConnectionMessageType
    {
        MSG_OPEN = 0,
        MSG_WRITE = 1,
        MSG_WRITE_ON_DISCONNECT = 2,
        MSG_REGISTER_UNSOLICITED = 3,
        MSG_READ = 4,
        MSG_CLOSE = 5
    }

    /// <summary>
    /// Copy of NCPTransport.h - nlRX
    /// </summary>
    public enum RemoteConnectionProtocol
    {
        /// <summary>
        /// The cast to uint used in the header turns -1 into 4294967295, so the reply must carry
        /// that same value to match.
        /// </summary>
        HID = -1,
        INTERNAL = 0,
        NCP_AUTO_SENSOR = 1,
        NCP_USB_SENSOR = 2,
        NCP_SPI_SENSOR = 3,
        NCP_I2C_SENSOR = 4,
        SPI_SPI_SENSOR = 5,
        /// <summary>
        /// Alias with the same value as NCP_AUTO_SENSOR (1). Both names send identical headers.
        /// </summary>
        Ncp = NCP_AUTO_SENSOR
    }

    /// <summary>
    /// Copy of ErrorCodes.h - nlRX
    /// </summary>
    public enum RemoteConnectionStatusCode
    {
        STATUS_OK = 0,
        /// <summary>
        /// Alias of STATUS_OK, so comparisons with either name are equivalent.
        /// </summary>
        Ok = STATUS_OK,
        STATUS_GENERAL_ERROR = 1,
        STATUS_NOT_CONNECTED_TO_SERVER = 2,
        STATUS_CONNECTION_TO_SERVER_FAILED = 3,
        STATUS_SEND_ON_GENERAL_PORT_FAILED = 4,
        STATUS_SEND_ON_UNSOLICITED_PORT_FAILED = 5,
        STATUS_UNSUPPORTED_MESSAGE_TYPE = 6,
        STATUS_CANNOT_READ_CONFIGURATION_FILE = 7,
        STATUS_BAD_CLIENT_MESSAGE_DATA = 8,
        STATUS_NCP_HOST_ADDR_IN_USE = 9,
        STATUS_BAD_MESSAGE_PROTOCOL = 10,
        STATUS_NO_REPLY = 11, 
        STATUS_WRITE_NCP_FAILED = 12,
        STATUS_PROTOCOL_NOT_CONNECTED = 13,
        STATUS_MESSAGE_HANDLER_CONFLICT = 14,
        STATUS_MESSAGES_UPON_DISCONNECT_REACHED_SIZE_LIMIT = 15,
        STATUS_VERSION_MISMATCH = 16,
    }
}
