namespace NCPTransportAPI
{
    /// <summary>
    /// Status of an NCP handler call. Callers spell success (and "already connected") more than one
    /// way; each spelling is an alias with the same value.
    /// </summary>
    public enum NCP_STATUS
    {
        NCP_STATUS_SUCCESS = 0,
        NCP_STATUS_OK = NCP_STATUS_SUCCESS,
        NCP_SUCCESS = NCP_STATUS_SUCCESS,
        NCP_STATUS_FAILURE = 1,
        NCP_STATUS_ALREADY_CONNECTED = 2,
        NCP_STATUS_ALREADY_INITIALIZED = NCP_STATUS_ALREADY_CONNECTED,
        NCP_STATUS_DEVICE_NOT_CONNECTED = 3,
        NCP_WRITE_ERROR = 4
    }

    /// <summary>
    /// Physical link an NCP handler found. NON/NONE/UNKNOWN name the same "no link" value, and the
    /// I2C link is spelled I2C and NCP_UART_I2C.
    /// </summary>
    public enum NCP_CONNECTION_TYPE
    {
        NCP_CONNECTION_TYPE_NONE = 0,
        NCP_CONNECTION_TYPE_NON = NCP_CONNECTION_TYPE_NONE,
        NCP_TYPE_UNKNOWN = NCP_CONNECTION_TYPE_NONE,
        NCP_CONNECTION_TYPE_NCP_UART_I2C = 1,
        NCP_CONNECTION_TYPE_I2C = NCP_CONNECTION_TYPE_NCP_UART_I2C,
        NCP_CONNECTION_TYPE_NCP_UART_I2C_32BITS = 2,
        NCP_CONNECTION_TYPE_BOARD_UART = 3,
        NCP_CONNECTION_TYPE_THC = 4
    }

    /// <summary>
    /// Direction of a buffer written to the dump file.
    /// </summary>
    public enum NcpBufferType
    {
        NcpBufferTypeSent,
        NcpBufferTypeReceived
    }
}
