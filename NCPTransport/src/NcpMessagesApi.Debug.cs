using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace NCPTransport
{
    /// <summary>
    /// The LFF data provider's calls: the middleware LFF control report and the embedded debug
    /// message filter that switch the device's LFF streams on and off.
    /// </summary>
    public static partial class NcpMessagesApi
    {
        #region Debug

        /// <summary>
        /// Reads the LFF control report byte (1 while the device broadcasts LFF records).
        /// </summary>
        public static bool GetMiddleWareControlReport(ref AccessNcpTransport device, ref byte report)
        {
            return SendAndParse(device, MessageGroup.MW, (byte)MWCodes.eCNM_LFF_CONTROL_GET, null, ref report, 0);
        }

        public static bool SetMiddleWareControlReport(ref AccessNcpTransport device, byte report)
        {
            return Send(device, MessageGroup.MW, (byte)MWCodes.eCNM_LFF_CONTROL_SET, new[] { report }, out _, 0);
        }

        public static bool EmbeddedDebugGetMessageFilter(ref AccessNcpTransport device, ref MWDebugMessageFilter filter)
        {
            uint value = 0;
            if (!SendAndParse(device, MessageGroup.EmbeddedDebug, (byte)EmbeddedDebugCodes.eCNM_EMBEDDED_DEBUG_FILTER_GET,
                    null, ref value, 0))
            {
                return false;
            }

            filter = (MWDebugMessageFilter)value;
            return true;
        }

        /// <summary>
        /// Sends the filter; result is the value the device answers with.
        /// </summary>
        public static bool EmbeddedDebugSetMessageFilter(ref AccessNcpTransport device, MWDebugMessageFilter filter,
            ref uint result)
        {
            return SendAndParse(device, MessageGroup.EmbeddedDebug, (byte)EmbeddedDebugCodes.eCNM_EMBEDDED_DEBUG_FILTER_SET,
                StructBytesConvertor.StructureToBytes((uint)filter), ref result, 0);
        }

        #endregion
    }
}
