using System;
using System.Net;

namespace RemoteConnection
{
    /// <summary>
    /// Interface for C# client of nlRX debug server.
    /// </summary>
    public interface IDebugServerClient
    {
        /// <summary>
        /// Connect to the debug server.
        /// </summary>
        /// <param name="name">A name of for the application using client.</param>
        /// <param name="ip">The IP of the server.</param>
        /// <param name="generalPort">The TCP port used for general messages.</param>
        /// <param name="unsolicitedPort">The TCP port used for sensor fault messages.</param>
        /// <param name="onRead">This function is called when a message containing data is received from a protocol that was registered as unsolicited.
        ///                      OnRead invocation is ordered - messages are handled in order they were received.</param>
        /// <returns>
        /// <c>STATUS_CONNECTION_TO_SERVER_FAILED</c> - transport through message queues destination cannot be determined.<br/>
        /// <c>STATUS_OK</c> - success.
        /// </returns>
        RemoteConnectionStatusCode Connect(string name, 
            IPAddress ip,
            int generalPort, 
            int unsolicitedPort,
            Action<byte[]> onRead);

        /// <summary>
        /// Disconnect from the debug server
        /// </summary>
        /// <returns></returns>
        RemoteConnectionStatusCode Disconnect();

        /// <summary>
        /// Open stream with nlRX to forward NCP messages to remote core.
        /// </summary>
        /// <param name="protocol">NCP core stream to be opened.</param>
        /// <returns>
        /// <c>STATUS_NO_REPLY</c> - transport timeout, message wasn't forwarded.<br/>
        /// <c>STATUS_CONNECTION_TO_SERVER_FAILED</c> - transport on general port failed.<br/>
        /// <c>STATUS_OK</c> - success.
        /// </returns>
        RemoteConnectionStatusCode Open(RemoteConnectionProtocol protocol);

        /// <summary>
        /// Close stream with nlRX to stop forwarding NCP messages to remote core.
        /// </summary>
        /// <param name="protocol">NCP core stream to be closed</param>
        /// <returns>
        /// <c>STATUS_NO_REPLY</c> - transport timeout, message wasn't forwarded.<br/>
        /// <c>STATUS_CONNECTION_TO_SERVER_FAILED</c> - transport on general port failed.<br/>
        /// <c>STATUS_OK</c> - success. 
        /// </returns>
        RemoteConnectionStatusCode Close(RemoteConnectionProtocol protocol);

        /// <summary>
        /// Write specific data to stream with nlRX to forward specific NCP message to remote core. Fail if stream was not opened beforehand.
        /// </summary>
        /// <param name="protocol">NCP core stream.</param>
        /// <param name="buffer">Specific NCP message in rew (NCPLib) format.</param>
        /// <returns>
        /// <c>STATUS_NO_REPLY</c> - transport until nlRX timeout, message wasn't forwarded.<br/>
        /// <c>STATUS_CONNECTION_TO_SERVER_FAILED</c> - transport on general port failed.<br/>
        /// <c>STATUS_OK</c> - success.
        /// </returns>
        RemoteConnectionStatusCode Write(RemoteConnectionProtocol protocol, byte[] buffer);

        /// <summary>
        /// While stream to core exists - register internally to receive specific NCP messages after connection to stream is closed.
        /// </summary>
        /// <param name="protocol">NCP core stream.</param>
        /// <param name="buffer">Specific NCP message in rew (NCPLib) format.</param>
        /// <returns>
        /// <c>STATUS_NO_REPLY</c> - transport until timeout, message wasn't forwarded.<br/>
        /// <c>STATUS_CONNECTION_TO_SERVER_FAILED</c> - transport on general port failed.<br/>
        /// <c>STATUS_OK</c> - success.
        /// </returns>
        RemoteConnectionStatusCode WriteUponDisconnect(RemoteConnectionProtocol protocol, byte[] buffer);

        /// <summary>
        /// Start receiving asynchronous data on a specific stream. The messages are still arrived via the generic mechanism, 
        /// but are emitted to the user through a callback provided at the Connect stage.
        /// </summary>
        /// <param name="protocol">NCP core stream.</param>
        /// <returns>
        /// <c>STATUS_NO_REPLY</c> - transport until timeout, message wasn't forwarded.<br/>
        /// <c>STATUS_CONNECTION_TO_SERVER_FAILED</c> - transport on general port failed.<br/>
        /// <c>STATUS_OK</c> - success.
        /// </returns>
        RemoteConnectionStatusCode RegisterUnsolicited(RemoteConnectionProtocol protocol);

        /// <summary>
        /// Send a message of the given type on the general port and wait for its response.
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="protocol">NCP core stream.</param>
        /// <param name="buffer">Raw data.</param>
        /// <returns>
        /// <c>STATUS_SEND_ON_GENERAL_PORT_FAILED</c> - message could not be sent.<br/>
        /// <c>STATUS_NO_REPLY</c> - no response received.<br/>
        /// <c>STATUS_CONNECTION_TO_SERVER_FAILED</c> - response could not be parsed.<br/>
        /// <c>STATUS_OK</c> - success.
        /// </returns>
        RemoteConnectionStatusCode SendMessage(RemoteConnectionMessageType messageType, RemoteConnectionProtocol protocol, byte[] buffer);
    }
}
