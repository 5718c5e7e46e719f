/*
 * Two IProtocolAdapter implementations map register, query and toggle-broadcast onto different NCP
 * message groups. The LFF adapter uses a middleware control report byte, where 1 means on. The
 * Shrink adapter uses the debug message filter, where any nonzero value means on. Enabling sets
 * INSPECT_EXTERNAL_ONLY and disabling sets DISABLE.
 */
using NCPTransport;
using NCPTransportAPI;
using NCPTypes = NCPTransportAPI.NCPTypes;

namespace LFF_DataProvider
{
    internal class ProtocolAdapterLFF : IProtocolAdapter
    {
        public bool RegisterForUnsolicited(ref AccessNcpTransport device, bool register)
        {
            return device.ConfigUnsolicited(register, NCPTypes.MessageGroup.Embedded_LifeForceFileApi, NCPEmbeddedLowFreqFileMessages.UNSOL_RESPONSE_INSPECT_LFF);
        }

        public bool IsBroadcasting(ref AccessNcpTransport device)
        {
            bool currentState = false;
            byte isBroadcasting = 0;
            // If the query call fails, the method reports not broadcasting.
            if (NcpMessagesApi.GetMiddleWareControlReport(ref device, ref isBroadcasting))
            {
                // Only exactly 1 counts as on. A report of 0 or 2 yields false.
                currentState = isBroadcasting == 1;
            }
            return currentState;
        }

        public bool EnableDisableBroadcasting(ref AccessNcpTransport device, bool enable)
        {
            return NcpMessagesApi.SetMiddleWareControlReport(ref device, enable ? (byte)1 : (byte)0);
        }
    }

    internal class ProtocolAdapterShrink : IProtocolAdapter
    {
        public bool RegisterForUnsolicited(ref AccessNcpTransport device, bool register)
        {
            return device.ConfigUnsolicited(register, NCPTypes.MessageGroup.Embedded_Debug, NCPDebugEmbeddedAppMiddleWareMessages.UNSOL_RESPONSE_INSPECT_MIDDLEWARE);
        }

        public bool IsBroadcasting(ref AccessNcpTransport device)
        {
            bool broadcasting = false;
            NCPTypes.MWDebugMessageFilter filter = default;
            if (NcpMessagesApi.EmbeddedDebugGetMessageFilter(ref device, ref filter))
            {
                // Any filter value other than zero counts as broadcasting.
                broadcasting = filter != 0;
            }
            return broadcasting;
        }

        public bool EnableDisableBroadcasting(ref AccessNcpTransport device, bool enable)
        {
            // The result out-value is never read. Only the call's bool return is passed back.
            uint result = 0;
            return NcpMessagesApi.EmbeddedDebugSetMessageFilter(ref device, enable ? NCPTypes.MWDebugMessageFilter.INSPECT_EXTERNAL_ONLY : NCPTypes.MWDebugMessageFilter.DISABLE, ref result);
        }
    }
}
