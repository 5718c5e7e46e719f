/*
 * Implements INCPHandlerInterface over a ThcProtocol that talks SPI through an FTDI FT4222. The
 * constructor builds the protocol from an FtdiTransportConfig, or the defaults when none is given,
 * and routes its DataAvailableEvent into OnNcpBytesReceived. Connect opens the protocol and
 * asserts the trigger, and only then reports a THC connection. Write adds a feature-id header,
 * dumps and logs the frame, and sends it through SetFeature. Incoming data is logged, has its
 * first byte removed, and is raised through OnBytesRead. The handler always reports zero LFF
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FtdiWrapper;
using NCPTransportAPI;
using NCPTransportAPI.NCPMessages;
using NLog;
using ThcDriver;


namespace NCPTransport
{
    public sealed class ThcOverFtdiNcpHandler : INCPHandlerInterface
    {
        private const int NUM_OF_LFF_ENTRIES = 0;
        private NCP_CONNECTION_TYPE _connectionType;
        private bool _isConnected;
        private DumpHandler _dumpHandler;

        private readonly ThcProtocol mThcProtocol;

        public event Action<byte[]> OnBytesRead;

        #region Constructor

        public ThcOverFtdiNcpHandler(FtdiTransportConfig ftdiTransportConfig = null)
        {
            _isConnected = false;
            _connectionType = NCP_CONNECTION_TYPE.NCP_TYPE_UNKNOWN;
            // Subscribers can only attach after construction. Data that arrives with no subscriber
            // is logged and then dropped.
            OnBytesRead = null;
            ftdiTransportConfig = ftdiTransportConfig ?? new FtdiTransportConfig();
            mThcProtocol = new ThcProtocol(false, ftdiTransportConfig.SpiMode, ftdiTransportConfig.ClkRate, ftdiTransportConfig.SpiClockDivider, ftdiTransportConfig.ClockStrength, ftdiTransportConfig.IoStrength, ftdiTransportConfig.SsoStrength, "FTDUTQSPIA", "FTDUTQSPIB");
            mThcProtocol.DataAvailableEvent += OnNcpBytesReceived;
        }

        #endregion

        #region INCPHandlerInterface Methods

        public NCP_STATUS Connect()
        {
            // A repeated Connect returns without touching the device.
            if (_isConnected)
            {
                return NCP_STATUS.NCP_STATUS_ALREADY_CONNECTED;
            }

            _isConnected = mThcProtocol.Connect();
            if (_isConnected)
            {
                // The trigger is asserted and the type set only after a successful connect.
                // Disconnect does not reset the type, so it stays THC afterwards.
                mThcProtocol.TriggerAsserted();
                _connectionType = NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_THC;
            }

            if (!_isConnected)
            {
                return NCP_STATUS.NCP_STATUS_DEVICE_NOT_CONNECTED;
            }

            return NCP_STATUS.NCP_STATUS_OK;
        }

        public NCP_CONNECTION_TYPE GetConnectionType()
        {
            return _connectionType;
        }

        /// <summary>
        /// Returns OK whether or not a connection was open.
        /// </summary>
        public NCP_STATUS Disconnect()
        {
            if (_isConnected)
            {
                mThcProtocol.Disconnect();
        
                _isConnected = false;
            }

            return NCP_STATUS.NCP_STATUS_OK;
        }

        public byte GetNumberOfLFFEntries()
        {
            return NUM_OF_LFF_ENTRIES;
        }

        public bool IsConnected()
        {
            return _isConnected;
        }

        public void SetDumpHandler(ref DumpHandler dumpHandler)
        {
            // A null handler is allowed, in which case Write skips dumping.
            _dumpHandler = dumpHandler;
        }

        public NCP_STATUS Write(byte[] buffer)
        {
            FeatureIdHeaderHandler.AddFeatureIdHeader(buffer, out var buff, false);
            var ncpBufferStr = NCPMessagesParser.NCPBufferToString(buff);
            // The dump and the log both show the header-prefixed frame, the same bytes that
            // SetFeature sends.
            _dumpHandler?.DumpNcpBuffer(ncpBufferStr, NcpBufferType.NcpBufferTypeSent);
            _ncpLog.Info($"HidD_SetFeature: {ncpBufferStr}");

            // Any responses SetFeature collects are discarded. Only FT_OK counts as success, and
            // every other status maps to failure.
            List<byte[]> responses;
            return mThcProtocol.SetFeature(buff, out responses) == FT_STATUS.FT_OK ? NCP_STATUS.NCP_STATUS_SUCCESS : NCP_STATUS.NCP_STATUS_FAILURE;
        }

        #endregion

        #region Private Methodes

        private void OnNcpBytesReceived(byte[] buffer)
        {
            var ncpBufferStr = NCPMessagesParser.NCPBufferToString(buffer);
            _ncpLog.Info("Get buffer:     " + ncpBufferStr);

            // For example, [id, 0x10, 0x20] becomes [0x10, 0x20]. An empty buffer yields an empty
            // array rather than an exception.
            var newBuffer = buffer.Skip(1).ToArray(); // NCP expects buffer without Feature Id header
            OnBytesRead?.Invoke(newBuffer);
        }

        #endregion

        #region Logger

        private static readonly Logger _ncpLog = NcpMessagesLogger.GetLogger();

        #endregion
    }
}
