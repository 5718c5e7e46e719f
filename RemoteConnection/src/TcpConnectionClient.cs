using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Threading;
using NLog;
using NCPTransportAPI;

namespace RemoteConnection
{
    /// <summary>
    /// Two TCP links: "general" carries request/reply traffic on the caller's thread, and
    /// "unsolicited" is drained by a background listener thread. Each frame is a 4-digit ASCII
    /// decimal length followed by that many bytes.
    /// </summary>
    public class TcpConnectionClient : IConnectionClient
    {
        private static readonly Logger mNcpLog = NcpMessagesLogger.GetLogger();
        /// <summary>
        /// Width of the ASCII length prefix. Four digits cap a frame body at 9999 bytes.
        /// </summary>
        private const int TOTAL_SIZE_HEADER_LENGTH = 4;
        private const int WAIT_CLOSE_TIMEOUT_MS = 7000;
        /// <summary>
        /// Applied to both streams. A stalled read then throws IOException, which ends the read
        /// with false.
        /// </summary>
        private const int STREAM_READ_TIMEOUT_MS = 5000;

        private readonly object mTcpClientLock = new object();
        private Thread _listenerThread;
        private CancellationTokenSource _listenerCancellationToken;
        private readonly EventWaitHandle mListenerThreadCloseEvent;
        private TcpClient _tcpClientGeneral;
        private TcpClient _tcpClientUnsolicited;
        private NetworkStream _generalStream;
        private NetworkStream _unsolicitedStream;
        private Action<byte[]> _onMessageReceived;

        /// <summary>
        /// The listener loop runs only if both sockets were connected at thread start.
        /// </summary>
        private bool _isConnected => _isGeneralSocketConnected && _isUnsolicitedSocketConnected;
        private bool _isGeneralSocketConnected => _tcpClientGeneral != null && _generalStream != null && _tcpClientGeneral.Connected;
        private bool _isUnsolicitedSocketConnected => _tcpClientUnsolicited != null && _unsolicitedStream != null && _tcpClientUnsolicited.Connected;

        public TcpConnectionClient()
        {
            _tcpClientGeneral = null;
            _tcpClientUnsolicited = null;
            _generalStream = null;
            _unsolicitedStream = null;
            _onMessageReceived = null;
            _listenerThread = null;
            _listenerCancellationToken = null;
            // AutoReset: a single Set from the listener thread releases one waiting Disconnect
            // call.
            mListenerThreadCloseEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
        }

        public bool ConnectToServer(IPAddress ip, int generalPort, int unsolicitedPort, Action<byte[]> onMessageReceived)
        {
            _tcpClientGeneral = new TcpClient();
            _tcpClientUnsolicited = new TcpClient();
            _onMessageReceived = onMessageReceived;
            
            try
            {
                _tcpClientGeneral.Connect(ip, generalPort);
                // If the general connect succeeds and the unsolicited one throws, the general
                // client stays connected until Disconnect is called.
                _tcpClientUnsolicited.Connect(ip, unsolicitedPort);

                _generalStream = _tcpClientGeneral.GetStream();
                _generalStream.ReadTimeout = STREAM_READ_TIMEOUT_MS;
                
                _unsolicitedStream = _tcpClientUnsolicited.GetStream();
                _unsolicitedStream.ReadTimeout = STREAM_READ_TIMEOUT_MS;
            }
            catch (SocketException e)
            {
                mNcpLog.Error($"failed connecting to socket with error code {e.ErrorCode}");
                return false;
            }

            _listenerCancellationToken = new CancellationTokenSource();
            _listenerThread = new Thread(ListenerThreadFunc);
            _listenerThread.Start();
            return true;
        }

        public void Disconnect()
        {
            // Cleared first so the listener thread stops handing buffers to the callback while it
            // shuts down.
            _onMessageReceived = null;

            if (_listenerThread != null)
            {
                _listenerCancellationToken?.Cancel();
                // The listener can take up to one read timeout to notice cancellation, so 7000 ms
                // leaves room above the 5000 ms read timeout. A listener still running then ends
                // once the sockets below are disposed (Thread.Abort is not supported on .NET).
                if (!mListenerThreadCloseEvent.WaitOne(WAIT_CLOSE_TIMEOUT_MS))
                {
                    _listenerThread = null;
                }
            }

            // The sockets are disposed after the listener has stopped or timed out, so any read
            // still blocked fails with an exception instead of hanging.
            _tcpClientGeneral?.Dispose();
            _tcpClientGeneral = null;

            _generalStream?.Dispose();
            _generalStream = null;

            _tcpClientUnsolicited?.Dispose();
            _tcpClientUnsolicited = null;

            _unsolicitedStream?.Dispose();
            _unsolicitedStream = null;

            _listenerCancellationToken?.Dispose();
            _listenerCancellationToken = null;
        }

        /// <summary>
        /// This function invoked like a Receive function, by the overlying Console client, using a lock
        /// </summary>
        /// <param name="buffer">Remote NCP message formatted</param>
        /// <returns>True on success. False on failure</returns>
        public bool ReceiveOnGeneral(out byte[] buffer)
        {
            buffer = new byte[0];
            var isConnected = _isGeneralSocketConnected;
            if (isConnected)
            {
                // The lock serializes access to the general stream. The connection check made
                // above it is not repeated inside the lock.
                lock (mTcpClientLock)
                {
                    isConnected = ReadRemoteMessageFromStream(_generalStream, out buffer);
                }
            }
            return isConnected;
        }

        /// <summary>
        /// This function s called by the overlying Console client, using a lock
        /// </summary>
        /// <param name="buffer">Remote NCP message formatted</param>
        /// <returns>True on success. False on failure</returns>
        public bool SendOnGeneral(byte[] buffer)
        {
            var isConnected = _isGeneralSocketConnected;
            if (isConnected)
            {
                lock (mTcpClientLock)
                {
                    isConnected = SendOnStream(_generalStream, buffer);
                }
            }
            return isConnected;
        }

        private void ListenerThreadFunc()
        {
            if (_isConnected)
            {
                // Failed or timed-out reads simply loop again. Cancellation or the peer closing
                // the unsolicited link ends the loop, and then the close event is signalled.
                while (!_listenerCancellationToken.Token.IsCancellationRequested)
                {
                    if (ReadRemoteMessageFromStream(_unsolicitedStream, out var buffer))
                    {
                        _onMessageReceived?.Invoke(buffer);
                    }
                    else if (IsUnsolicitedPeerClosed())
                    {
                        mNcpLog.Error("Unsolicited connection closed by peer");
                        break;
                    }
                }
                mListenerThreadCloseEvent.Set();
            }
        }

        private bool IsUnsolicitedPeerClosed()
        {
            var socket = _tcpClientUnsolicited?.Client;
            try
            {
                return socket == null || (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0);
            }
            catch (SocketException)
            {
                return true;
            }
            catch (ObjectDisposedException)
            {
                return true;
            }
        }

        private static bool SendOnStream(NetworkStream stream, byte[] buffer)
        {
            // The length is zero-padded to four digits, so 42 becomes "0042". A length above 9999
            // would produce more than four digits and break the framing.
            var dataToSend = $"{buffer.Length.ToString($"D{TOTAL_SIZE_HEADER_LENGTH}")}".ToCharArray();
            var message = Encoding.ASCII.GetBytes(dataToSend).Concat(buffer).ToArray();
            
            try
            {
                stream.Write(message, 0, message.Length);
            }
            catch (Exception e)
            {
                mNcpLog.Error($"Write on NetworkStream failed with exception: {e}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Read on stream a message by first reading the length and than the next bytes
        /// </summary>
        /// <param name="stream">NetworkStream (TCP)</param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private bool ReadRemoteMessageFromStream(NetworkStream stream, out byte[] buffer)
        {
            buffer = new byte[0];

            if (stream == null)
            {
                return false;
            }
            
            // A prefix that is not numeric, for example after the stream loses sync, makes the
            // whole message fail.
            if (!ReadBytesFromStream(stream, TOTAL_SIZE_HEADER_LENGTH, out var lengthBuffer) ||
                !int.TryParse(Encoding.ASCII.GetString(lengthBuffer), out var totalSize))
            {
                return false;
            }

            if (totalSize < 0)
            {
                mNcpLog.Error($"Received invalid message length: {totalSize}");
                return false;
            }

            mNcpLog.Debug($"Read from stream: total size = {totalSize}");

            // A declared length of 0 gives an empty buffer and returns true.
            return ReadBytesFromStream(stream, totalSize, out buffer);
        }
        
        /// <summary>
        /// Reads 'numBytesToRead' bytes from given stream.  
        /// Function attempts to read until exactly 'numBytesToRead' bytes are read.
        /// The process can be aborted via '_listenerCancellationToken'
        /// </summary>
        /// <param name="stream">NetworkStream (TCP)</param>
        /// <param name="numBytesToRead">Number of bytes to read from stream</param>
        /// <param name="outBuffer">Buffer in which the received bytes are written</param>
        /// <returns>True - if exactly 'numBytesToRead' bytes were read and no exception occurred.</returns>
        private bool ReadBytesFromStream(NetworkStream stream, int numBytesToRead, out byte[] outBuffer)
        {
            outBuffer = new byte[numBytesToRead];
            int readTotal = 0;

            while (readTotal < numBytesToRead)
            {
                try
                {
                    // This checks the listener's cancellation token for the general stream too, so
                    // general reads stop once a disconnect starts.
                    if (_listenerCancellationToken.Token.IsCancellationRequested)
                    {
                        return false;
                    }

                    int read = stream.Read(outBuffer, readTotal, outBuffer.Length - readTotal);
                    // Zero bytes read means the peer closed the connection; the short count is
                    // then reported by the check below.
                    if (read == 0)
                    {
                        break;
                    }
                    readTotal += read;
                }
                catch (System.IO.IOException)
                {
                    return false;
                }
            }

            if (readTotal != numBytesToRead)
            {
                mNcpLog.Error($"Received wrong message length: {readTotal} - expected message length {numBytesToRead}");
                return false;
            }
            return true;
        }
    }
}
