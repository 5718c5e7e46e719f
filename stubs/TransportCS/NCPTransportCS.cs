// Stand-in for the native NCP driver wrapper (no NCP driver here): it reports not connected,
// Connect fails and no message is written or received.
using System;
using System.Collections.Generic;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;

namespace TransportCS
{
    public class NCPTransportCS
    {
        public Action<IEnumerable<string>> OnWriteErrorAction;

        public NCP_CONNECTION_TYPE ConnectionType => NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NONE;

        public byte NumberOfLFFEntries => 0;

        public bool Connected => false;

        public string DumpPath { get; set; }

        public bool Connect(Action<DeviceMessage> unsolicitedMessageCallback)
        {
            return false;
        }

        public bool Connect(string devicePath, Action<DeviceMessage> unsolicitedMessageCallback, int generalPort, int unsolicitedPort)
        {
            return false;
        }

        public void Disconnect()
        {
        }

        public bool ConfigUnsolicited(bool isEnable, MessageGroup group, byte code)
        {
            return false;
        }

        public bool WriteMessage(MessageGroup group, byte code, IntPtr payload, uint payloadLength, IntPtr response,
            ref uint responseLength, uint timeout, byte sensorId)
        {
            return false;
        }

        public bool TryGetLatestDeviceMessage(ref byte msgGroup, ref byte msgCode, ref byte sensorId, ref uint returnCode)
        {
            return false;
        }
    }
}
