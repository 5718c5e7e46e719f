/*
 * Wraps a TransportCS.NCPTransportCS driver object behind AccessNcpTransport, and forwards
 * connection, unsolicited-message setup and message traffic to it. Connect picks the driver
 * overload by whether a device path was given, and stores the result in the inherited _isConnected
 * flag, which Disconnect clears. WriteMessage copies the payload into a GlobalBuffer and passes
 * raw pointers to the driver. It then copies the reply back into a managed array trimmed to the
 * length the driver reports. The driver does its own framing, so the raw Write path is not used
 * here.
 */
using System;
using NCPTransportAPI;
using NCPTransportAPI.NCPMessages;
using NCPTypes = NCPTransportAPI.NCPTypes;
using TransportCS;

namespace NCPTransport
{
    class OldNcpTransportCs : AccessNcpTransport
    {
        private readonly string mDevicePath;
        private readonly int mGeneralPort;
        private readonly int mUnsolicitedPort;

        readonly TransportCS.NCPTransportCS mDevice;

        public override NCP_CONNECTION_TYPE ConnectionType => mDevice.ConnectionType;
        public override byte NumberOfLffEntries => mDevice.NumberOfLFFEntries;
        public override bool Connected => mDevice.Connected;

        public OldNcpTransportCs(UnsolicitedMessageCallback unsolicitedMessageCallback, string devicePath, int generalPort, int unsolicitedPort) : base(unsolicitedMessageCallback)
        {
            mDevice = new TransportCS.NCPTransportCS();
            // Subscribed once, in the constructor, so write errors reported by the driver reach
            // the inherited handler for the object's whole lifetime.
            mDevice.OnWriteErrorAction += OnWriteErrorAction;
            mDevicePath = devicePath;
            mGeneralPort = generalPort;
            mUnsolicitedPort = unsolicitedPort;
        }

        public override bool Connect()
        {
            // A null, empty or whitespace path selects the driver's default overload, and then the
            // stored ports are not passed at all.
            bool connected = String.IsNullOrWhiteSpace(mDevicePath) ?
                mDevice.Connect(OnUnsolicitedMessageReceived) :
                mDevice.Connect(mDevicePath, OnUnsolicitedMessageReceived, mGeneralPort, mUnsolicitedPort);

            _isConnected = connected;

            return _isConnected;
        }

        public override void Disconnect()
        {
            mDevice.Disconnect();
            _isConnected = false;
        }

        public override bool ConfigUnsolicited(bool isEnable, NCPTypes.MessageGroup group, byte code) => mDevice.ConfigUnsolicited(isEnable, group, code);

        public override bool WriteMessage(NCPTypes.MessageGroup group, byte code, byte[] payload, bool isWait, out byte[] response, uint timeout, byte sensorId = 0)
        {
            // Left null unless the driver call succeeds, so callers get null on failure.
            response = null;

            // The response buffer holds the largest NCP frame, so a reply longer than the payload
            // fits; the driver writes the reply's length back into responseLength.
            uint responseLength = ushort.MaxValue;
            GlobalBuffer responsePointer = new GlobalBuffer((int)responseLength);
            // The payload must not be null, since its Length is read here. An empty payload gives
            // a zero-length buffer and a length of 0.
            GlobalBuffer payloadPointer = new GlobalBuffer(payload.Length);

            payloadPointer.WriteByteArray(payload, 0, 0, payload.Length);
            var writeMessage = mDevice.WriteMessage(group, code, payloadPointer.Pointer, (uint)payload.Length, responsePointer.Pointer, ref responseLength, timeout, sensorId);

            if (writeMessage)
            {
                response = responsePointer.ToByteArray();
                // For example, if the driver sets responseLength to 12, the reply is cut to its
                // first 12 bytes. Math.Min stops Resize from growing the array if the reported
                // length exceeds what ToByteArray returned.
                Array.Resize(ref response, (int)Math.Min(responseLength, (uint)response.Length));
            }

            return writeMessage;
        }

        // WriteMessage above hands each message to the driver, which frames it itself; no raw frame
        // is ever written through this path.
        protected override bool Write(byte[] buffer) => false;

        public override bool TryGetLatestDeviceMessage(ref byte msgGroup, ref byte msgCode, ref byte sid, ref uint returnCode) =>
                mDevice.TryGetLatestDeviceMessage(ref msgGroup, ref msgCode, ref sid, ref returnCode);

        #region DumpFile

        /// <summary>
        /// The dump path goes straight to the driver, which does the dumping itself.
        /// </summary>
        protected override void SetDump(string dumpPath) => mDevice.DumpPath = dumpPath;

        #endregion
    }
}
