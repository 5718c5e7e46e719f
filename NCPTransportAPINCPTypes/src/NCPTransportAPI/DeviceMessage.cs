/*
 * Small value types for the message path. DeviceMessage carries one unsolicited message's group,
 * code and payload. DeviceMessageType names a group/code pair whose equality and hash agree, so
 * hashed collections treat equal pairs as one key. DeviceMessageInfo keeps a message's header
 * fields from a Set until a later Get reads them back.
 */
namespace NCPTransportAPI
{
    /// <summary>
    /// One unsolicited message from the device: its group, code and payload.
    /// </summary>
    public class DeviceMessage
    {
        public DeviceMessage(byte group, byte code, byte[] payload)
        {
            Group = group;
            Code = code;
            // The payload array is stored as given, not copied, so later changes the caller makes
            // to it show through Data.
            Data = payload;
        }

        public byte Group { get; }

        public byte Code { get; }

        public byte[] Data { get; }
    }

    /// <summary>
    /// A group/code pair. Compared by value: two instances with the same pair are equal.
    /// </summary>
    public class DeviceMessageType
    {
        private byte _group;
        private byte _code;

        /// <summary>
        /// A parameterless instance starts at group 0, code 0, the same pair that Reset sets.
        /// </summary>
        public DeviceMessageType()
        {
        }

        public DeviceMessageType(byte group, byte code)
        {
            Set(group, code);
        }

        public void Set(byte group, byte code)
        {
            _group = group;
            _code = code;
        }

        public void Reset()
        {
            Set(0, 0);
        }

        public bool IsMatchingGroupCode(byte group, byte code)
        {
            return _group == group && _code == code;
        }

        public override bool Equals(object obj)
        {
            // Equality goes through IsMatchingGroupCode on the other instance; null or any other
            // type gives false.
            return obj is DeviceMessageType other && other.IsMatchingGroupCode(_group, _code);
        }

        public override int GetHashCode()
        {
            // The group fills the high byte and the code the low byte, so each pair gets a
            // distinct hash: group 0x12 with code 0x34 gives 0x1234.
            return (_group << 8) | _code;
        }

        public static bool operator ==(DeviceMessageType left, DeviceMessageType right)
        {
            // Two nulls are equal, and a null left side equals only a null right side; otherwise
            // Equals decides, which also gives false for a null right side.
            return left is null ? right is null : left.Equals(right);
        }

        public static bool operator !=(DeviceMessageType left, DeviceMessageType right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// Group, code, sensor id and return code of the last accepted device message.
    /// </summary>
    public class DeviceMessageInfo
    {
        private byte _group;
        private byte _code;
        private byte _sensorId;
        private uint _returnCode;

        public void Set(byte group, byte code, byte sensorId, uint returnCode)
        {
            _group = group;
            _code = code;
            _sensorId = sensorId;
            _returnCode = returnCode;
        }

        public void Get(out byte group, out byte code, out byte sensorId, out uint returnCode)
        {
            group = _group;
            code = _code;
            sensorId = _sensorId;
            returnCode = _returnCode;
        }
    }
}
