/*
 * Sits between a transport and application code. Outgoing messages get their length and checksum
 * filled in and are sent as bytes. Incoming bytes flow from the transport to the message buffer
 * builder, whose complete buffers are dispatched by header to registered callbacks. Callbacks are
 * stored per message code in a dictionary keyed through the header parser's comparer. Each one
 * wraps a handler that verifies the checksum and parses the bytes into a clone of a template
 * message. Init must run first, since it creates the callback map and subscribes to the transport
 * and builder events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using NLog;

namespace ProtocolManager
{
    public class ProtocolMngr<THeader> : IDisposable where THeader : IHeader
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A value of 0 means waiting with no time limit, ended only by a reply or by cancellation.
        /// </summary>
        public int WaitingResponseTimeoutInSeconds { get; set; }
        /// <summary>
        /// Read only in Init, so setting it afterwards has no effect.
        /// </summary>
        public bool SaveRawIoBytesToFile { get; set; }

        /// <summary>
        /// Copied to the transport in Init.
        /// </summary>
        public bool AutoReconnect { get; set; }

        private readonly ICehcksumCalculator _checksumCalculator;
        private readonly IHeaderParser<THeader> _headerParser;
        private readonly IMessageBufferBuilder _messageBufferBuilder;
        private readonly ITransportMngr _transport;

        /// <summary>
        /// Stays null unless SaveRawIoBytesToFile was set at Init and the file opened. Both
        /// raw-byte callbacks write to it when it is set.
        /// </summary>
        private StreamWriter _rawBytesOutputFile = null;
        /// <summary>
        /// A relative path, so the file is created in the process's current directory.
        /// </summary>
        private const string RawOutputFileName = "TransportBytesSend.txt";

        public ITransportMngr TransportMngr => _transport;

        /// <summary>
        /// Raised for each complete message buffer before it is dispatched to callbacks.
        /// </summary>
        public event Action<byte[]> OnReceivedcompleteMessage;
        /// <summary>
        /// Raised with each transport chunk before the chunk is passed to the builder.
        /// </summary>
        public event Action<byte[], int> OnReceivedBytesFromTransport;
        public event Action<byte[], int> OnBytesSentFromTransport;

        private readonly object _callbakLockObj = new object();
        /// <summary>
        /// Maps a header, compared by message code only, to its callbacks. Each callback is keyed
        /// by the caller's original delegate so that the same delegate can unregister it. Guarded
        /// by _callbakLockObj and null until Init runs.
        /// </summary>
        private Dictionary<THeader, Dictionary<Delegate, Action<byte[]>>> _callbackMap;

        /// <summary>
        /// Serializes the raw-file writes made by the send and receive callbacks.
        /// </summary>
        private object _rawBytesFileLockObj = new object();

        public ProtocolMngr(ITransportMngr transport, IHeaderParser<THeader> headerParser, ICehcksumCalculator checksumCalc, IMessageBufferBuilder builder)
        {
            _transport = transport;
            _headerParser = headerParser;
            _checksumCalculator = checksumCalc;
            _messageBufferBuilder = builder;
        }

        public EErrorCodes Init()
        {
            if (_transport == null || _headerParser == null || _checksumCalculator == null || _messageBufferBuilder == null)
            {
                _log.Error("Failed init manager. Manager not initialized properly");
                return EErrorCodes.InitializationError;
            }
            _transport.AutoReconnect = AutoReconnect;
            // The header parser is the comparer, so two headers with the same message code share
            // one entry even when their other fields differ.
            _callbackMap = new Dictionary<THeader, Dictionary<Delegate, Action<byte[]>>>(_headerParser);
            _transport.OnProcessBytes += OnTransportBytesRead;
            _transport.OnRawBytesSent += OnRawBytesSentCallback;
            _transport.OnRawBytesRecieved += OnRawBytesRecieved;
            _messageBufferBuilder.OnMsgBufferReady += NewMessageBufferReady;

            if (SaveRawIoBytesToFile)
            {
                try
                {
                    // false truncates an existing file, so each Init starts the log afresh.
                    _rawBytesOutputFile = new StreamWriter(RawOutputFileName, false);
                }
                catch (Exception e)
                {
                    _log.Error("Failed open raw bytes output file: " + RawOutputFileName, e);
                    _rawBytesOutputFile = null;
                }
            }
            return EErrorCodes.NoError;
        }

        private void OnRawBytesSentCallback(byte[] bytes, int length)
        {
            // A cheap exit when logging is off. The check is repeated under the lock because
            // Dispose can set the field to null.
            if (_rawBytesOutputFile == null)
            {
                return;
            }
            try
            {
                lock (_rawBytesFileLockObj)
                {
                    if (_rawBytesOutputFile != null)
                    {
                        // << marks sent bytes and >> marks received ones. Only the first length
                        // bytes are written, as dash-separated hex pairs.
                        _rawBytesOutputFile.WriteLine("<<" + BitConverter.ToString(bytes.Take(length).ToArray()));
                        _rawBytesOutputFile.Flush();
                    }
                }
            }
            catch (Exception exp)
            {
                _log.Error("Failed writing bytes to raw bytes file", exp);
            }
        }

        private void OnRawBytesRecieved(byte[] bytes, int length)
        {
            if (_rawBytesOutputFile == null)
            {
                return;
            }
            try
            {
                lock (_rawBytesFileLockObj)
                {
                    if (_rawBytesOutputFile != null)
                    {
                        _rawBytesOutputFile.WriteLine(">>" + BitConverter.ToString(bytes.Take(length).ToArray()));
                        _rawBytesOutputFile.Flush();
                    }
                }
            }
            catch (Exception exp)
            {
                _log.Error("Failed writing bytes to raw bytes file", exp);
            }
        }

        private void NewMessageBufferReady(byte[] msgBytes)
        {
            if (msgBytes == null)
            {
                _log.Error("Received empty message byte array");
                return;
            }

            // Fires even for buffers whose header then fails to parse or that have no registered
            // callback.
            OnReceivedcompleteMessage?.Invoke(msgBytes);


            uint pos = 0;
            // A struct header is never null, so for struct headers only the parse result decides.
            if (!_headerParser.ParseHeader(msgBytes, out THeader header, ref pos) || (header == null))
            {
                _log.Error($"Failed parse message header");
                return;
            }

            // Callbacks run while the lock is held, so an unregistration from another thread waits
            // until this buffer has been dispatched.
            lock (_callbakLockObj)
            {

                // Messages whose code has no registered callback are dropped without logging.
                if (!_callbackMap.ContainsKey(header))
                {
                    return;
                }

                foreach (KeyValuePair<Delegate, Action<byte[]>> msgCallback in _callbackMap[header])
                {
                    msgCallback.Value(msgBytes);
                }
            }
        }

        private void OnTransportBytesRead(byte[] bytesRead, int bytesNumToRead)
        {
            OnReceivedBytesFromTransport?.Invoke(bytesRead, bytesNumToRead);
            // bytesNumToRead limits how much of bytesRead the builder uses; the builder treats -1
            // as the whole array.
            _messageBufferBuilder.ProcessBytes(bytesRead, bytesNumToRead);
        }

        public EErrorCodes SendRawData(byte[] bytesToSend, CancellationToken cancellationToken = new CancellationToken())
        {
            // Returns TransportError when there is no transport, and otherwise whatever the
            // transport returns.
            return _transport == null ? EErrorCodes.TransportError : _transport.SendData(bytesToSend, cancellationToken);
        }

        public EErrorCodes SendMessage<TPayloadData>(IMessage<TPayloadData, THeader> msg, CancellationToken cancellationToken = new CancellationToken())
        {
            // Fills the length and checksum into msg's header in place, so sending changes msg.
            if (!msg.CalculateMessageHeader(_checksumCalculator))
            {
                return EErrorCodes.FailedParsingSendMessage;
            }
            byte[] msgBytes = msg.GetMessageBytes();
            return SendRawData(msgBytes, cancellationToken);
        }

        /// <summary>
        /// action must be the same delegate passed at registration, because the inner dictionary is
        /// keyed by it. An unknown header makes the indexer throw KeyNotFoundException, which is
        /// logged and reported as false.
        /// </summary>
        public bool UnregisterFromMessageCallback(THeader headerToRemove, Delegate action)
        {
            try
            {
                lock (_callbakLockObj)
                {
                    return (_callbackMap[headerToRemove].Remove(action));
                }
            }
            catch (Exception exp)
            {
                // The header is identified by its comparer hash, which is the message code's hash.
                _log.Error("Failed unregistered from message: " + _headerParser.GetHashCode(headerToRemove));
                _log.Error(exp.ToString());
            }

            return (false);
        }

        public bool RegisterToMessageCallback<TPayloadData>(IMessage<TPayloadData, THeader> msgToReceive, Action<IMessage<TPayloadData, THeader>, EErrorCodes> action)
        {
            // One clone is made per registration and refilled for each matching message, so every
            // call to action gets the same object holding the latest message.
            IMessage<TPayloadData, THeader> retMsg = (IMessage<TPayloadData, THeader>)msgToReceive.Clone();

            THeader messageHeader = retMsg.GetHeader();
            Action<byte[]> actionCallback = (byte[] msgBytes) =>
            {
                uint pos = 0;
                // A header that fails to parse is also reported to action as a checksum error,
                // with retMsg left holding its previous contents.
                if (!_headerParser.ParseHeader(msgBytes, out THeader header, ref pos) || !_checksumCalculator.VerifyChecksum(msgBytes, 0, msgBytes.Length, header.Checksum))
                {
                    _log.Error("Got message with wrong checksum");
                    action(retMsg, EErrorCodes.WrongMessageCheckSum);
                    return;
                }

                // Payload parse errors are passed to action together with the message rather than
                // dropped.
                EErrorCodes retVal = retMsg.CreateFromBytes(msgBytes);
                action(retMsg, retVal);
            };

            lock (_callbakLockObj)
            {
                if (!_callbackMap.ContainsKey(messageHeader))
                {
                    _callbackMap[messageHeader] = new Dictionary<Delegate, Action<byte[]>> {};
                }
                // Add throws ArgumentException if the same action delegate is already registered
                // for this message code. Otherwise the method returns true.
                _callbackMap[messageHeader].Add(action, actionCallback);
            }

            return true;
        }

        /// <summary>
        /// Registers a one-shot handler for msgToReceive's code, sends the bytes, then blocks until
        /// the handler fires, the token is cancelled or the timeout passes. The handler is removed
        /// in finally on every path.
        /// </summary>
        private IMessage<TPayloadData, THeader> SendBytesAndWaitResponse<TPayloadData>(IMessage<TPayloadData, THeader> msgToReceive, 
                                                                                      byte[] bytesToSend, 
                                                                                      out EErrorCodes errorCode,
                                                                                      CancellationToken cancellationToken = new CancellationToken())
        {
            IMessage<TPayloadData, THeader> retMsg = null;
            THeader messageHeader = msgToReceive.GetHeader();
            ManualResetEvent ev = new ManualResetEvent(false);
            EErrorCodes retErrorCode = EErrorCodes.NoError;

            Action<IMessage<TPayloadData, THeader>, EErrorCodes> action = null;
            try
            {
                // called lets only the first matching message complete the wait. Later ones that
                // arrive before unregistration are ignored.
                bool called = false;
                object lockObj = new object();

                action = (IMessage<TPayloadData, THeader> msg, EErrorCodes error) =>
                {
                    lock (lockObj)
                    {
                        if (called)
                        {
                            return;
                        }
                        called = true;
                    }
                    // The results are stored before ev.Set, so the waiting thread reads them only
                    // after they are written.
                    retErrorCode = error;
                    retMsg = msg;
                    ev.Set();
                };
                if (_transport == null)
                {
                    _log.Error("Transport layer is null");
                    errorCode = EErrorCodes.WrongArguments;
                    return (null);
                }
                // Registered before sending, so a fast reply cannot arrive before its handler
                // exists.
                RegisterToMessageCallback(msgToReceive, action);
                EErrorCodes ret = SendRawData(bytesToSend, cancellationToken);
                if (ret != EErrorCodes.NoError)
                {
                    _log.Error("Failed sending data: " + bytesToSend);
                    errorCode = ret;
                    return (null);
                }

                // Cancellation ends either wait through the token's wait handle; it returns rather
                // than throwing.
                if (WaitingResponseTimeoutInSeconds == 0)
                {
                    WaitHandle.WaitAny(new[] {cancellationToken.WaitHandle, ev});
                }
                else
                {
                    WaitHandle.WaitAny(new[] {cancellationToken.WaitHandle, ev}, TimeSpan.FromSeconds(WaitingResponseTimeoutInSeconds));
                }

                // A null message with NoError means no handler ran, so timeout or cancellation;
                // any other error code means the reply failed checksum or parsing.
                if (retMsg == null || retErrorCode != EErrorCodes.NoError)
                {
                    if (retErrorCode == EErrorCodes.NoError)
                    {
                        _log.Error("Failed receiving message got timeout");
                        // IMPORTANT to distinguish between timeout and "real" error so will be notified somehow
                        errorCode = EErrorCodes.OperationCanceledOrTimedOut;
                    }
                    else
                    {
                        _log.Error("Failed receiving message error received: " + retErrorCode);
                        errorCode = retErrorCode;
                    }
                    return (null);
                }
                else
                {
                    errorCode = EErrorCodes.NoError;
                    return retMsg;
                }
            }
            catch (OperationCanceledException)
            {
                // WaitAny does not throw on cancellation, so this covers an
                // OperationCanceledException thrown by other calls in the try block.
                _log.Info("Send and receive message cancelled");
                errorCode = EErrorCodes.OperationCanceledOrTimedOut;
                return (null);
            }
            finally
            {
                // Runs on timeout and on send failure as well, so a late reply is no longer routed
                // to this handler.
                UnregisterFromMessageCallback(messageHeader, action);
            }
        }

        /// <summary>
        /// The reply is matched by message code only. The returned message is the clone made at
        /// registration, not msgToReceive itself. A failure to compute the request header is
        /// reported as FailedParsingPayload.
        /// </summary>
        public IMessage<TReceivePayloadDataType, THeader> SendMessageAndWaitResponse<TSendPayloadDataType, TReceivePayloadDataType>(IMessage<TSendPayloadDataType, THeader> sendMsg, 
                                                                                                              IMessage<TReceivePayloadDataType, THeader> msgToReceive, 
                                                                                                              out EErrorCodes errorCode,
                                                                                                              CancellationToken cancellationToken = new CancellationToken())
        {
            if (!sendMsg.CalculateMessageHeader(_checksumCalculator))
            {
                _log.Error("Failed calculate message header");
                errorCode = EErrorCodes.FailedParsingPayload;
                return (null);
            }
            return SendBytesAndWaitResponse(msgToReceive, sendMsg.GetMessageBytes(), out errorCode, cancellationToken);
        }

        #region IDisposable Support
        private bool _disposedValue; // To detect redundant calls

        /// <summary>
        /// Closes the raw bytes file, detaches the bytes handler and then disposes the transport.
        /// _disposedValue is set whether or not disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_rawBytesOutputFile != null)
                {
                    _rawBytesOutputFile.Dispose();
                    _rawBytesOutputFile = null;
                }

                _transport.OnProcessBytes -= OnTransportBytesRead;
                _transport.Dispose();
            }

            _disposedValue = true;
        }

        /// <summary>
        /// A second call returns early.
        /// </summary>
        public void Dispose()
        {
            if (_disposedValue)
            {
                return;
            }
            Dispose(true);
        }

        #endregion
    }
}
