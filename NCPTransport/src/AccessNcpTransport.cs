using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;
using NCPTransportAPI.NCPMessages;
using NLog;

namespace NCPTransport
{
    /// <summary>
    /// A base class for each of the transports the implement the NCP protocol in order to talk to the device.
    /// This class implements most of the API functions by itself and relies on the sub class to provide transport level functionality.
    /// </summary>
    public abstract class AccessNcpTransport : IDisposable
    {
        /// <summary>
        /// Invoked with the list of error lines (summary plus message details) whenever
        /// WriteMessage returns false after a failed send or a missing response.
        /// </summary>
        public Action<IEnumerable<string>> OnWriteErrorAction;

        #region Constructor Destructor
        /// <summary>
        /// The callback, when given, is subscribed to OnUnsolicitedMessage; it only fires for
        /// group/code pairs registered through ConfigUnsolicited.
        /// </summary>
        protected AccessNcpTransport(UnsolicitedMessageCallback unsolicitedMessageCallback = null)
        {
            OnUnsolicitedMessage += unsolicitedMessageCallback;
            _connectionType = NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NON;
            _isConnected = false;
            _isWaitingForResponse = false;
            _responseBuffer = null;
            // AutoReset so each Set releases exactly one WaitOne; the event and buffer are reset
            // before each attempt, and a Set racing that reset can still wake a wait, which is why
            // the buffer is checked for null after waking.
            mResponseEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            mExpectedResponseMessageType = new();
            mLastDeviceMessageInfo = new();
            _dumpPath = string.Empty;
            _dumpHandler = null;
            // Random per instance so responses can be matched to this host through the header host
            // address; responses carrying another host id are dropped.
            mHostId = GenerateHostId();
            mRegisteredUnsolicitedMessageTypes = new List<DeviceMessageType>();
        }
        #endregion
        #region Consts
        /// <summary>
        /// Amount of bytes in host id which is part of the NCP header.
        /// </summary>
        private const int BYTES_IN_HOST_ID = 2;
        /// <summary>
        /// The maximum number of retries to send a message and to wait for response.
        /// </summary>
        private const int MAX_NUMBER_OF_RETRIES = 3;
        #endregion
        public virtual string DumpPath
        {
            get => _dumpPath;
            // Setting the path goes through SetDump, which does nothing in the base class, so only
            // subclasses that override it actually record traffic.
            set => SetDump(value);
        }
        public virtual NCP_CONNECTION_TYPE ConnectionType => _connectionType;
        public virtual byte NumberOfLffEntries => _numberOfLffEntries;
        public virtual bool Connected => _isConnected;
        public virtual bool IsDeviceHasI2CDescriptor => ConnectionType == NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_I2C;
        #region common interface methods
        /// <summary>
        /// Connects to the device.
        /// Returns if the connection was successfully established.
        /// </summary>
        /// <returns>
        /// Is connection established
        /// </returns>
        public abstract bool Connect();

        /// <summary>
        /// Disconnecting from device and frees all resources.
        /// </summary>
        public abstract void Disconnect();

        /// <summary>
        /// Writes given buffer to device.
        /// Used internally to send NCP messages.
        /// </summary>
        /// <param name="buffer">
        /// The array of bytes which will be sent to device
        /// assumed to contain the NCP header.
        /// </param>
        /// <returns>
        /// Is Write operation succeeded
        /// </returns>
        protected abstract bool Write(byte[] buffer);

        /// <summary>
        /// Disconnect is only called when connected; the dump handler is closed either way.
        /// </summary>
        public void Dispose()
        {
            if (_isConnected)
            {
                Disconnect();
            }

            _dumpHandler?.Close();
        }

        /// <summary>
        /// Returns false when enabling an already registered pair or disabling one that is not
        /// registered.
        /// </summary>
        public virtual bool ConfigUnsolicited(bool isEnable, MessageGroup group, byte code)
        {
            if (!isEnable)
            {
                return UnregisterUnsolicitedMessage((byte)group, code);
            }

            return RegisterUnsolicitedMessage((byte)group, code);
        }

        /// <summary>
        /// With isWait false the request is written once and response stays null. With isWait true
        /// it is retried up to MAX_NUMBER_OF_RETRIES (3) times, each waiting up to timeout ms, so
        /// the worst case is about 3 x timeout; a reply with a non-zero return code fails it at once.
        /// </summary>
        public virtual bool WriteMessage(MessageGroup group, byte code, byte[] payload, bool isWait, out byte[] response,
            uint timeout, byte sensorId = 0)
        {
            response = null;
            bool sendStatus;
            byte[] request;
            // The same request bytes are resent on every retry.
            sendStatus = NCPMessagesParser.BuildNCPMessage(isWait, group, code, payload, sensorId, mHostId, out request);
            if (!sendStatus)
            {
                return false;
            }

            if (!isWait)
            {
                sendStatus = Write(request);
            }
            else
            {
                int timesToRetry = 0;
                bool added2LValue = false;
                while (timesToRetry < MAX_NUMBER_OF_RETRIES)
                {
                    // The expectation is set before writing so a fast reply arriving during Write
                    // is not discarded by HandleResponse as unexpected.
                    lock (mLockResponseBuffer)
                    {
                        _responseBuffer = null;
                    }

                    mResponseEventWaitHandle.Reset();
                    ConfigWaitingForResponse((byte)group, code, true);
                    sendStatus = Write(request);
                    if (sendStatus)
                    {
                        //wait for the response
                        sendStatus = mResponseEventWaitHandle.WaitOne((int)timeout);
                        if (sendStatus)
                        {
                            //verify that the buffer is updated and not null
                            if (_responseBuffer == null)
                            {
                                sendStatus = false;
                                // A wake-up without a buffer is a reply with a non-zero return
                                // code, so the command is not resent.
                                break;
                            }

                            lock (mLockResponseBuffer)
                            {
                                response = new byte[_responseBuffer.Length];
                                Array.Copy(_responseBuffer, response, _responseBuffer.Length);
                                // Clearing the buffer keeps a later call from reading this
                                // response again.
                                _responseBuffer = null;
                                added2LValue = true;
                            }

                            break;
                        }
                    }

                    timesToRetry++;
                }

                // Cleared on every exit path so replies after this point are logged and ignored
                // rather than stored.
                ConfigWaitingForResponse((byte)group, code, false);
                //if send failed wiat failed or response text buffer is null
                if (!added2LValue)
                {
                    //might happend if no responce has been returned
                    List<string> errorList = new()
                    {
                        "Response message was expected but not received."
                    };
                    // payload is dereferenced here, so a null payload throws when a wait fails.
                    string errorStr = string.Format($"Outgoing Message Details: Group:0x{(byte)group:X} Code:0x{code:X} " +
                                                    $"payload Len:{payload.Length} Timeout:{timeout} ms Sensor ID:0x{sensorId:X}");
                    errorList.Add(errorStr);
                    foreach (string error in errorList)
                    {
                        _log.Error(error);
                    }

                    OnWriteErrorAction?.Invoke(errorList);
                    return false;
                }
            }

            // Reached only when isWait is false and Write failed; wait failures already returned
            // above.
            if (!sendStatus)
            {
                List<string> errorList = new()
                {
                    "Failed to send message to device."
                };
                string errorStr = string.Format($"Outgoing Message Details: Group:0x{(byte)group:X} Code:0x{code:X} " +
                                                $"payload Len:{payload.Length} Timeout:{timeout} ms Sensor ID:0x{sensorId:X}");
                errorList.Add(errorStr);
                byte lastGroup = 0, lastCode = 0, lastSid = 0;
                uint lastReturnCode = 0;
                // Appends the last accepted response, which may belong to an earlier command.
                if (TryGetLatestDeviceMessage(ref lastGroup, ref lastCode, ref lastSid, ref lastReturnCode))
                {
                    string lastStr = string.Format($"Last device message: Group:0x{lastGroup:X} Code:0x{lastCode:X} " +
                                                   $"Sensor ID:0x{lastSid:X} Return Code 0x{lastReturnCode:X}");
                    errorList.Add(lastStr);
                }

                foreach (string error in errorList)
                {
                    _log.Error(error);
                }

                OnWriteErrorAction?.Invoke(errorList);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when not connected, leaving the ref arguments unchanged.
        /// </summary>
        public virtual bool TryGetLatestDeviceMessage(ref byte msgGroup, ref byte msgCode, ref byte sid, ref uint returnCode)
        {
            if (_isConnected)
            {
                lock (mLockLastDeviceMessage)
                {
                    mLastDeviceMessageInfo.Get(out msgGroup, out msgCode, out sid, out returnCode);
                }

                return true;
            }

            return false;
        }

        public event UnsolicitedMessageCallback OnUnsolicitedMessage;
        #endregion

        #region Protected methods

        protected virtual void SetDump(string dumpPath)
        {
            //do nothing as dump is disabled by default
        }

        protected void OnNcpBytesReceived(byte[] data)
        {
            // Unparseable data is dropped; a bad checksum below is only warned about and the
            // message is still handled.
            if (!NCPMessagesParser.TryParseNCPMessage(data, out var header, out byte[] payload, out bool isValidCheckSum))
            {
                _ncpLog.Error("Failed parsing received NCP message");
                return;
            }

            if (!isValidCheckSum)
            {
                _ncpLog.Warn("Check sum is not valid for message: group={0}, code={1}", header.MsgGroup,
                    header.MsgCode);
            }

            if (NCPMessagesParser.IsResponseMsgType(header.MsgType))
            {
                // Responses addressed to another host id are ignored silently.
                if (header.HostAddress == mHostId)
                {
                    HandleResponse(header, payload);
                }

                return;
            }

            if (NCPMessagesParser.IsUnsolicitedMsgType(header.MsgType))
            {
                HandleUnsolicited(header, payload);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Sets or clears the expected group/code and the waiting flag together under one lock so
        /// HandleResponse never sees one without the other.
        /// </summary>
        private void ConfigWaitingForResponse(byte group, byte code, bool isStartWaiting)
        {
            lock (mLockResponseExpectationHandling)
            {
                if (isStartWaiting)
                {
                    mExpectedResponseMessageType.Set(group, code);
                    _isWaitingForResponse = true;
                }
                else
                {
                    mExpectedResponseMessageType.Reset();
                    _isWaitingForResponse = false;
                }
            }
        }

        private static ushort GenerateHostId()
        {
            var random = new Random();
            var bytes = new byte[BYTES_IN_HOST_ID];
            random.NextBytes(bytes);
            // Two random bytes give a host id from 0 to 65535.
            return BitConverter.ToUInt16(bytes, 0);
        }

        private void HandleResponse(NCPHeader msgHeader, byte[] msgPayload)
        {
            lock (mLockResponseExpectationHandling)
            {
                if (!_isWaitingForResponse)
                {
                    _ncpLog.Debug("Received response but no one is waiting for a response.");
                    return;
                }

                // A response for another group/code is skipped and the sender keeps waiting for
                // the expected one.
                if (new DeviceMessageType(msgHeader.MsgGroup, msgHeader.MsgCode) != mExpectedResponseMessageType)
                {
                    _ncpLog.Warn("message arrived with different Group code from expected. Continue to wait. " +
                                 $"Group: {msgHeader.MsgGroup} Code: {msgHeader.MsgCode}.");
                    return;
                }
            }

            // Only responses accepted by the checks above update the last device message.
            lock (mLockLastDeviceMessage)
            {
                mLastDeviceMessageInfo.Set(msgHeader.MsgGroup, msgHeader.MsgCode, msgHeader.SensorId, msgHeader.ReturnCode);
            }

            // A non-zero return code wakes the sender with no response, so the command fails at
            // once and its code is the last device message.
            if (msgHeader.ReturnCode != 0)
            {
                _ncpLog.Error($"message arrived with returnCode {msgHeader.ReturnCode}.");
                mResponseEventWaitHandle.Set();
                return;
            }

            lock (mLockResponseBuffer)
            {
                // The payload is copied so the caller of OnNcpBytesReceived can reuse its array.
                _responseBuffer = new byte[msgPayload.Length];
                Array.Copy(msgPayload, _responseBuffer, msgPayload.Length);
            }

            mResponseEventWaitHandle.Set();
        }

        private void HandleUnsolicited(NCPHeader msgHeader, byte[] msgPayload)
        {
            // Unsolicited messages for pairs not registered are dropped.
            if (IsUnsolicitedMessageExists(msgHeader.MsgGroup, msgHeader.MsgCode, out _))
            {
                var message = new DeviceMessage(msgHeader.MsgGroup, msgHeader.MsgCode, msgPayload);
                OnUnsolicitedMessageReceived(message);
            }
        }

        protected void OnUnsolicitedMessageReceived(DeviceMessage message)
        {
            OnUnsolicitedMessage?.Invoke(message);
        }

        private bool RegisterUnsolicitedMessage(byte group, byte code)
        {
            // The check and the Add take the lock separately, so two concurrent registrations of
            // the same pair can both add it.
            if (IsUnsolicitedMessageExists(group, code, out _))
            {
                return false;
            }

            var deviceMessageType = new DeviceMessageType(group, code);

            lock (mLockUnsolicitedMessageTypes)
            {
                mRegisteredUnsolicitedMessageTypes.Add(deviceMessageType);
            }

            return true;
        }

        private bool UnregisterUnsolicitedMessage(byte group, byte code)
        {
            if (!IsUnsolicitedMessageExists(group, code, out var registeredUnsolicitedMessageType))
            {
                return false;
            }
            lock (mLockUnsolicitedMessageTypes)
            {
                mRegisteredUnsolicitedMessageTypes.Remove(registeredUnsolicitedMessageType);
            }
            return true;
        }

        private bool IsUnsolicitedMessageExists(byte group, byte code, out DeviceMessageType unsolicitedMessageType)
        {
            lock (mLockUnsolicitedMessageTypes)
            {
                var matchingTypes = mRegisteredUnsolicitedMessageTypes
                    .Where(registeredUnsolicitedMessageType =>
                        registeredUnsolicitedMessageType.IsMatchingGroupCode(group, code))
                    .ToList();

                unsolicitedMessageType = matchingTypes.FirstOrDefault();
            }
            // Relies on DeviceMessageType being a reference type, so FirstOrDefault yields null
            // when nothing matches.
            return unsolicitedMessageType != null;
        }
        #endregion

        #region fields
        /// <summary>
        /// The logger object for the sub class to use
        /// </summary>
        protected static readonly Logger _ncpLog = NcpMessagesLogger.GetLogger();
        protected static readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The type of transport the device has
        /// </summary>
        protected NCP_CONNECTION_TYPE _connectionType;

        /// <summary>
        /// the amount of LFF entries that the device has.
        /// Available only after successfully entering Connected state
        /// </summary>
        protected byte _numberOfLffEntries;

        /// <summary>
        /// Is transport connected
        /// </summary>
        protected bool _isConnected;
        /// <summary>
        /// when  in dump mode, this is path to which dump files should be updated
        /// </summary>
        protected string _dumpPath;

        /// <summary>
        /// when in dump mode, this points to the DumpHandler object which handles dump file access.
        /// </summary>
        protected DumpHandler _dumpHandler;
        #endregion
        #region fields


        private readonly object mLockResponseExpectationHandling = new object();
        private readonly object mLockResponseBuffer = new object();
        private readonly object mLockLastDeviceMessage = new object();
        private readonly object mLockUnsolicitedMessageTypes = new object();

        /// <summary>
        /// used to save (locally, in memory) the received message from the device.
        /// </summary>
        private byte[] _responseBuffer;
        /// <summary>
        /// Whether one of the threads is waiting for a response from the device, and if not an unsolicited message is received from the device.
        /// </summary>
        private bool _isWaitingForResponse;

        /// <summary>
        /// A member to indicate the response message type expected to receive from device.
        /// Since for each command a response message is expected with group and code - there can be only one response that meets this fields at a time.
        /// </summary>
        private readonly DeviceMessageType mExpectedResponseMessageType;

        private readonly DeviceMessageInfo mLastDeviceMessageInfo;

        /// <summary>
        /// Handles the responses between messages sent and received to/from the device.
        /// </summary>
        private readonly EventWaitHandle mResponseEventWaitHandle;
        /// <summary>
        /// List of unsolicited message types which were configured to receive.
        /// </summary>
        private readonly List<DeviceMessageType> mRegisteredUnsolicitedMessageTypes;

        private readonly ushort mHostId;

        #endregion

    }

}
