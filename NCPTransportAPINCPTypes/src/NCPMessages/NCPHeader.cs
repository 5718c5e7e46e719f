namespace NCPTransportAPI.NCPMessages
{
    /// <summary>
    /// The header fields of one NCP frame (see NCPMessagesParser for where each sits).
    /// </summary>
    public struct NCPHeader
    {
        public ushort HostAddress;
        public byte MsgType;
        public byte MsgGroup;
        public byte MsgCode;
        public uint ReturnCode;
        public byte SensorId;
    }
}
