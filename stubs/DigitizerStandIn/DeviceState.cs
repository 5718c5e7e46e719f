// Stands in for the digitizer's firmware: the device state the NCP commands read and change, and
// the dispatch of each NCP request to the [NcpCommand] method for its group and code.
using System;
using System.Collections.Generic;
using System.Reflection;
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    /// <summary>
    /// Marks a DeviceState method as the handler of one NCP group/code. The method has the shape
    /// <c>uint Name(byte sensorId, byte[] payload, out byte[] reply)</c> and returns the NCP return
    /// code (0 = success).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NcpCommandAttribute : Attribute
    {
        public NcpCommandAttribute(MessageGroup group, byte code)
        {
            Group = group;
            Code = code;
        }

        public MessageGroup Group { get; }

        public byte Code { get; }
    }

    /// <summary>
    /// The device state; each area adds its fields and [NcpCommand] methods in its own
    /// DeviceState.&lt;Area&gt;.cs file.
    /// </summary>
    public partial class DeviceState
    {
        /// <summary>
        /// Return code of a request no command handles.
        /// </summary>
        public const uint RC_UNKNOWN_COMMAND = 1;

        private readonly Dictionary<(byte, byte), MethodInfo> _commands = new Dictionary<(byte, byte), MethodInfo>();
        private readonly Action<byte[]> _sendRead;
        private readonly object _lock = new object();

        internal DeviceState(Action<byte[]> sendRead)
        {
            _sendRead = sendRead;
            foreach (var method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var command = method.GetCustomAttribute<NcpCommandAttribute>();
                if (command != null)
                {
                    _commands[((byte)command.Group, command.Code)] = method;
                }
            }
        }

        /// <summary>
        /// Sends an unsolicited NCP frame (not a response) to every connected client.
        /// </summary>
        public void SendUnsolicited(MessageGroup group, byte code, byte[] payload)
        {
            var header = new NCPHeader
            {
                MsgType = NCPMessagesParser.MSG_TYPE_NO_ACK,
                MsgGroup = (byte)group,
                MsgCode = code
            };
            if (NCPMessagesParser.BuildNCPMessage(header, payload, out var frame))
            {
                _sendRead(frame);
            }
        }

        /// <summary>
        /// Runs the command of one request frame; returns the response frame, or null when the frame
        /// does not parse or wants no reply.
        /// </summary>
        internal byte[] HandleFrame(byte[] frame)
        {
            if (!NCPMessagesParser.TryParseNCPMessage(frame, out var request, out var payload, out bool checksumOk) ||
                !checksumOk)
            {
                return null;
            }

            uint returnCode = RC_UNKNOWN_COMMAND;
            byte[] reply = new byte[0];
            if (_commands.TryGetValue((request.MsgGroup, request.MsgCode), out var method))
            {
                var args = new object[] { request.SensorId, payload, null };
                lock (_lock)
                {
                    returnCode = (uint)method.Invoke(this, args);
                }

                reply = (byte[])args[2] ?? new byte[0];
            }

            if (request.MsgType != NCPMessagesParser.MSG_TYPE_CALL)
            {
                return null;
            }

            var response = request;
            response.MsgType = NCPMessagesParser.MSG_TYPE_RESPONSE;
            response.ReturnCode = returnCode;
            return NCPMessagesParser.BuildNCPMessage(response, reply, out var responseFrame) ? responseFrame : null;
        }
    }
}
