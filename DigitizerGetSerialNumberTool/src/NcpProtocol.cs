using System;
using NCPTransport;
using NCPTransportAPI.NCPTypes;

namespace Digitizer.GetSerialNumberTool
{
    /// <summary>
    /// Base of the tool's NCP command classes: sends one command to the entity it holds and
    /// returns the reply payload, or throws when the device gives none.
    /// </summary>
    public class NcpProtocol
    {
        protected AccessNcpTransport _device;
        protected byte _entityIndex;

        public NcpProtocol(ref AccessNcpTransport device, byte entity = 0)
        {
            _device = device;
            _entityIndex = entity;
        }

        /// <summary>
        /// Throws CommandFailedException when no reply arrives and DeviceLockedException when the
        /// device answers without the data asked for.
        /// </summary>
        protected byte[] Send(MessageGroup group, CNMCodes code, byte[] data, uint timeout)
        {
            byte[] response;
            if (!_device.WriteMessage(group, (byte)code, data, true, out response, timeout, _entityIndex))
            {
                throw new CommandFailedException($"No response to group {group} code {code} for entity {_entityIndex}");
            }

            if (response == null || response.Length < data.Length)
            {
                throw new DeviceLockedException($"Device answered group {group} code {code} for entity {_entityIndex} without data");
            }

            return response;
        }
    }

    public class CommandFailedException : Exception
    {
        public CommandFailedException(string message) : base(message)
        {
        }
    }

    public class DeviceLockedException : Exception
    {
        public DeviceLockedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when the tool cannot connect to the device under test.
    /// </summary>
    public class DutConnectionException : Exception
    {
        public DutConnectionException() : base("Failed to connect to device")
        {
        }
    }

    /// <summary>
    /// Entity (sensor id) range of the device: an index at or above MAX_CHANNEL_ID asks for every
    /// channel from FIRST_CHANNEL_ID.
    /// </summary>
    public enum MessageDestinationSid : byte
    {
        FIRST_CHANNEL_ID = 0,
        MAX_CHANNEL_ID = 4
    }
}
