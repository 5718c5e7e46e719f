/*
 * Adapts a physical NCP handler, chosen by NcpHandlerFactory, to the base transport. Outgoing
 * buffers from WriteMessage go to the handler's Write. Bytes the handler reads are raised through
 * OnBytesRead into the base parser, which matches responses to the waiting sender or dispatches
 * unsolicited messages. Connect fills in the connection type and LFF count that the base class
 * exposes.
 */
using NCPTransportAPI;

namespace NCPTransport
{
    /// <summary>
    /// Class for software running on the same host as the device. Route NCP data transfer over local transport of USB (HID or SPI)
    /// </summary>
    internal class LocalNcpTransport : AccessNcpTransport
    {
        /// <summary>
        /// Object to handle transporting NCP bytes over specific physical interface
        /// </summary>
        private readonly INCPHandlerInterface mNcpHandler;
        public string DevicePath { get; set; }

        public LocalNcpTransport(UnsolicitedMessageCallback unsolicitedMessageCallback, TransportType transportType,
            string devicePath = "", FtdiTransportConfig ftdiTransportConfig = default) :
            base(unsolicitedMessageCallback)
        {
            mNcpHandler = NcpHandlerFactory.Create(transportType, devicePath, ftdiTransportConfig);
            // Subscribing in the constructor means responses reach the base class's wait before
            // any message is sent.
            mNcpHandler.OnBytesRead += OnNcpBytesReceived;
        }

        #region Public API methods
        /// <summary>
        /// On failure, _isConnected keeps its previous value, which is false after construction.
        /// </summary>
        public override bool Connect()
        {
            var status = mNcpHandler.Connect();
            if (status == NCP_STATUS.NCP_STATUS_SUCCESS)
            {
                _connectionType = mNcpHandler.GetConnectionType();
                _numberOfLffEntries = mNcpHandler.GetNumberOfLFFEntries();
                _isConnected = true;
            }

            return _isConnected;
        }

        public override void Disconnect()
        {
            mNcpHandler.Disconnect();
            // The dump file is closed here, but _dumpPath keeps its value.
            _dumpHandler?.Close();
            _dumpHandler = null;
            _isConnected = false;
        }
        #endregion

        #region Override Protected Methods
        protected override bool Write(byte[] buffer)
        {
            var status = mNcpHandler.Write(buffer);
            if (status != NCP_STATUS.NCP_STATUS_SUCCESS)
            {
                string errorStr = string.Format($"Failed to send message to device, return code: {status} (NCP_STATUS)");
                _ncpLog.Error(errorStr);
                // Logged to both the message log and the general log. The base WriteMessage then
                // adds its own failure report.
                _log.Error(errorStr);
            }
            return status == NCP_STATUS.NCP_STATUS_SUCCESS;
        }

        /// <summary>
        /// Any active dump is torn down first: the handler is detached by passing it null, and the
        /// old file is closed. Then a new dump is opened if a path is given. For example, setting
        /// "a" and then "b" closes a's file and opens b's, while setting "" only tears down.
        /// </summary>
        protected override void SetDump(string dumpPath)
        {
            if (!string.IsNullOrEmpty(_dumpPath))
            {
                DumpHandler tmpDumpHandler = null;
                mNcpHandler.SetDumpHandler(ref tmpDumpHandler);
                _dumpHandler?.Close();
                _dumpHandler = null;
                _dumpPath = string.Empty;
            }

            if (dumpPath != string.Empty)
            {
                _dumpPath = dumpPath;
                _dumpHandler = new DumpHandler(_dumpPath);
                mNcpHandler.SetDumpHandler(ref _dumpHandler);
            }
        }
        #endregion

    }
}
