/*
 * Implements the debug-server client on top of an IConnectionClient, which is a
 * TcpConnectionClient here. Connect opens the TCP links, hands OnMessageReceived to the transport
 * for unsolicited traffic, and then sends an INTERNAL open whose payload is a two-byte version
 * followed by the ASCII name. Every request goes through SendMessage. It wraps the payload in a
 * RemoteNCPHeader carrying a running message number, writes it on the general port and blocks for
 * one reply, which is accepted only if its Type and Protocol match. The transport's listener
 * thread calls OnMessageReceived, which passes MSG_READ payloads to the callback that Connect
 * stored. Calls made before Connect fail in SendOnGeneral because no socket is connected.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using NLog;
using NCPTransportAPI;
using NCPTransportAPI.NCPMessages;

namespace RemoteConnection
{
    /// <summary>
    /// Single threaded client! Calls block until the expected response is received.
    /// </summary>
    public class DebugServerClient : IDebugServerClient
    {
        /// <summary>
        /// Major and minor version go into payload bytes 0 and 1 of the INTERNAL open sent by
        /// Connect.
        /// </summary>
        public const byte DEBUG_SERVER_MAJOR_VERSION = 0;
        public const byte DEBUG_SERVER_MINOR_VERSION = 1;
        /// <summary>
        /// Byte offset at which the client name starts in the open payload.
        /// </summary>
        public const int DEBUG_SERVER_VERSION_SIZE = 2;

        /// <summary>
        /// Time Disconnect waits after sending MSG_CLOSE before it disposes the sockets. The caller
        /// is blocked for this whole second.
        /// </summary>
        private const int WAIT_SERVER_CLOSE_TIMEOUT_MS = 1000;
        private static readonly Logger mNcpLog = NcpMessagesLogger.GetLogger();
        
        private readonly IConnectionClient mConnectionClient;
        /// <summary>
        /// Goes into each request header, and is advanced only after a send succeeds, so a failed
        /// send reuses the same number.
        /// </summary>
        private uint _nextMessageNumber;
        /// <summary>
        /// Read on the transport's listener thread by OnMessageReceived, and written by Connect.
        /// </summary>
        private Action<byte[]> _onRead;
        
        public DebugServerClient()
        {
            mConnectionClient = new TcpConnectionClient();
            _nextMessageNumber = 0;
            _onRead = null;
        }

        public RemoteConnectionStatusCode Connect(
            string name,
            System.Net.IPAddress ip, 
            int generalPort, 
            int unsolicitedPort,
            Action<byte[]> onRead)
        {
            // Stored before ConnectToServer because that call starts the listener thread, which
            // may deliver a MSG_READ straight away.
            _onRead = onRead;

            mNcpLog.Debug($"Connecting to server - name {name}, ip {ip}, generalPort {generalPort}, unsolicitedPort {unsolicitedPort}");
            if (!mConnectionClient.ConnectToServer(ip, generalPort, unsolicitedPort, OnMessageReceived))
            {
                mNcpLog.Error("Failed to connect to server");
                return RemoteConnectionStatusCode.STATUS_CONNECTION_TO_SERVER_FAILED;
            }

            // Example: name "ab" gives a 4-byte payload [0, 1, 'a', 'b']. Encoding.ASCII yields
            // one byte per char, so name.Length matches the encoded length.
            byte[] payload = new byte[name.Length + DEBUG_SERVER_VERSION_SIZE];
            payload[0] = DEBUG_SERVER_MAJOR_VERSION;
            payload[1] = DEBUG_SERVER_MINOR_VERSION;
            Array.Copy(Encoding.ASCII.GetBytes(name), 0, payload, DEBUG_SERVER_VERSION_SIZE, name.Length);
            // The INTERNAL open acts as the handshake. If it fails, Disconnect is called so the
            // sockets and listener opened above do not stay alive.
            if (SendMessage(RemoteConnectionMessageType.MSG_OPEN, RemoteConnectionProtocol.INTERNAL, payload) != RemoteConnectionStatusCode.STATUS_OK)
            {
                mNcpLog.Error("Failed to send 'Connect to Debug Server' message - disconnecting");
                Disconnect();
                return RemoteConnectionStatusCode.STATUS_CONNECTION_TO_SERVER_FAILED;
            }

            return RemoteConnectionStatusCode.STATUS_OK;
        }
        
        public RemoteConnectionStatusCode Disconnect()
        {
            mNcpLog.Debug("Disconnecting from server");

            // A failed close is only logged. The sockets are torn down regardless, and STATUS_OK
            // is returned in every case.
            if (SendMessage(RemoteConnectionMessageType.MSG_CLOSE, RemoteConnectionProtocol.INTERNAL) !=
                RemoteConnectionStatusCode.STATUS_OK)
            {
                mNcpLog.Error("Failed to send 'Disconnect from Debug Server' message, closing connection anyway");
            }

            Thread.Sleep(WAIT_SERVER_CLOSE_TIMEOUT_MS);
            mConnectionClient.Disconnect();

            mNcpLog.Debug("Disconnected from server");
            return RemoteConnectionStatusCode.STATUS_OK;
        }

        public RemoteConnectionStatusCode Open(RemoteConnectionProtocol protocol)
        {
            return SendMessage(RemoteConnectionMessageType.MSG_OPEN, protocol);
        }

        public RemoteConnectionStatusCode Close(RemoteConnectionProtocol protocol)
        {
            return SendMessage(RemoteConnectionMessageType.MSG_CLOSE, protocol);
        }

        public RemoteConnectionStatusCode Write(RemoteConnectionProtocol protocol, byte[] data)
        {
            return SendMessage(RemoteConnectionMessageType.MSG_WRITE, protocol, data);
        }

        public RemoteConnectionStatusCode WriteUponDisconnect(RemoteConnectionProtocol protocol, byte[] data)
        {
            return SendMessage(RemoteConnectionMessageType.MSG_WRITE_ON_DISCONNECT, protocol, data);
        }

        /// <summary>
        /// After this succeeds, MSG_READ frames for the protocol arrive through OnMessageReceived
        /// rather than as replies here.
        /// </summary>
        public RemoteConnectionStatusCode RegisterUnsolicited(RemoteConnectionProtocol protocol)
        {
            return SendMessage(RemoteConnectionMessageType.MSG_REGISTER_UNSOLICITED, protocol);
        }

        /// <summary>
        /// Based on SendMsg, send messages on general port,
        /// and receives the message responses.
        /// </summary>
        /// <param name="messageType">RemoteConnectionMessageType</param>
        /// <param name="protocol">RemoteConnectionProtocol</param>
        /// <param name="data">Raw data</param>
        /// <returns>RemoteConnectionStatusCode</returns>
        public RemoteConnectionStatusCode SendMessage(
            RemoteConnectionMessageType messageType,
            RemoteConnectionProtocol protocol,
            byte[] data = null)
        {
            // With no data the header Length is 0 and only the header is sent.
            if (data == null)
            {
                data = new byte[0];
            }

            mNcpLog.Debug($"Sending message: type {messageType}, protocol {protocol}, length {data.Length}");

            var header = new RemoteNCPHeader
            {
                Number = _nextMessageNumber,
                Type = (uint)messageType,
                Protocol = (uint)protocol,
                Reserved = 0,
                Length = (uint)data.Length
            };

            var message = new RemoteNCPMessage(header, data);
            // SendOnGeneral adds a 4-digit ASCII length prefix to the frame. It returns false when
            // the general socket is not connected.
            if (!mConnectionClient.SendOnGeneral(message.ToByteArray()))
            {
                mNcpLog.Error($"Failed to send message with type {messageType}, protocol {protocol}");
                return RemoteConnectionStatusCode.STATUS_SEND_ON_GENERAL_PORT_FAILED;
            }

            _nextMessageNumber++;
            // Blocks until one length-prefixed frame arrives. The general stream's 5000 ms read
            // timeout ends the wait with STATUS_NO_REPLY.
            if (!mConnectionClient.ReceiveOnGeneral(out var buffer))
            {
                mNcpLog.Warn($"No response received to message with type {messageType}, protocol {protocol}");
                return RemoteConnectionStatusCode.STATUS_NO_REPLY;
            }

            // Only the reply header is checked. Its Number is not compared with the request, and
            // any reply payload is ignored.
            uint offset = 0;
            RemoteNCPHeader replyMessageHeader = new RemoteNCPHeader();

            // The header is parsed from the start of the reply. The reply is accepted only when it
            // matches the Type and Protocol of the request.
            if (!StructBytesConvertor.BytesToStruct(
                    buffer,
                    ref offset,
                    ref replyMessageHeader) ||
                !replyMessageHeader.IsMatch((uint)messageType, (uint)protocol)) 
            {
                mNcpLog.Error($"Received wrong message type: messageType={replyMessageHeader.Type}, protocol={replyMessageHeader.Protocol}. Expected: messageType={messageType}, protocol={protocol}");
                return RemoteConnectionStatusCode.STATUS_CONNECTION_TO_SERVER_FAILED;
            }

            return RemoteConnectionStatusCode.STATUS_OK;
        }

        /// <summary>
        /// Actual Listening for message from server
        /// </summary>
        /// <param name="buffer"></param>
        private void OnMessageReceived(byte[] buffer)
        {
            // Runs on the transport's listener thread, once for each unsolicited frame.
            var ncpMessage = new RemoteNCPMessage();
            string errorMessage;
            if (!ncpMessage.FromByteArray(buffer, out errorMessage))
            {
                // Dumps the raw frame as space-separated decimal byte values, for example "0 0 0 0
                // 4 ...".
                var pp = buffer.Select(x => (int)x).ToArray();
                var pi = string.Join(" ", pp);
                mNcpLog.Error($"Error Parsing remote message: {errorMessage}. \n Buffer: {pi}");
                return;
            }

            // Frame types other than MSG_READ are dropped without any log entry.
            if (ncpMessage.Header.Type == (int)RemoteConnectionMessageType.MSG_READ)
            {
                _onRead?.Invoke(ncpMessage.Data);
            }
        }
    }
}
