/*
 * Carries NCP frames to a remote debug server through IDebugServerClient, registering under a
 * fixed client name. Connect hands the server address, both ports and OnRead to the client, and
 * treats only an Ok status as connected. Write logs a copy of the frame with a feature-id header
 * added, then sends the original frame. OnRead drops empty buffers, passes the rest to the
 * inherited OnNcpBytesReceived, and then logs them in the same header-prefixed form.
 */
using System.Net;
using NCPTransportAPI;
using NCPTransportAPI.NCPMessages;
using RemoteConnection;

namespace NCPTransport
{
    class RemoteNcpTransport : AccessNcpTransport
    {
        private const string REMOTE_DEBUG_SERVER_CLIENT_NAME = "Transport2";
        private readonly IDebugServerClient mDebugServerClient;
        private readonly IPAddress mIpAddress;
        private readonly int mGeneralPort;
        private readonly int mUnsolicitedPort;

        public RemoteNcpTransport(UnsolicitedMessageCallback unsolicitedMessageCallback, IPAddress ipAddress, int generalPort, int unsolicitedPort) : base(unsolicitedMessageCallback)
        {
            mDebugServerClient = new DebugServerClient();

            mIpAddress = ipAddress;
            mGeneralPort = generalPort;
            mUnsolicitedPort = unsolicitedPort;
        }

        public override bool Connect()
        {
            var connectResponse = mDebugServerClient.Connect(REMOTE_DEBUG_SERVER_CLIENT_NAME, mIpAddress, mGeneralPort, mUnsolicitedPort, OnRead);
            // Any status other than Ok leaves the transport disconnected, so the next Write will
            // refuse to send.
            _isConnected = connectResponse == RemoteConnectionStatusCode.Ok;

            return _isConnected;
        }

        public override void Disconnect()
        {
            mDebugServerClient.Disconnect();
            _isConnected = false;
        }

        protected override bool Write(byte[] buffer)
        {
            // Nothing is logged or sent while disconnected.
            if (!_isConnected)
            {
                return false;
            }

            // The header-prefixed buff is used only to build the log text. The unmodified buffer
            // is what goes to the server below.
            FeatureIdHeaderHandler.AddFeatureIdHeader(buffer, out var buff, false);
            var ncpBufferStr = NCPMessagesParser.NCPBufferToString(buff);
            _ncpLog.Info("HidD_SetFeature:" + ncpBufferStr);

            var ret = mDebugServerClient.Write(RemoteConnectionProtocol.Ncp, buffer);
            if (ret != RemoteConnectionStatusCode.Ok)
            {
                // A failed send is logged to both the NCP message log and the general log, and the
                // method returns false.
                string logErrMsg = $"Failed to send message to remote server, return code: {ret} (RemoteConnectionProtocol)";
                _ncpLog.Error(logErrMsg);
                _log.Error(logErrMsg);
            }

            return ret == RemoteConnectionStatusCode.Ok;
        }

        private void OnRead(byte[] buffer)
        {
            // An empty buffer is only warned about. It is neither passed on nor logged as data.
            if (buffer.Length == 0)
            {
                _ncpLog.Warn("OnRead received buffer with length 0");
                return;
            }

            OnNcpBytesReceived(buffer);

            FeatureIdHeaderHandler.AddFeatureIdHeader(buffer, out var buff, false);
            var ncpBufferStr = NCPMessagesParser.NCPBufferToString(buff);
            _ncpLog.Info("Get buffer:     " + ncpBufferStr);
        }
    }
}
