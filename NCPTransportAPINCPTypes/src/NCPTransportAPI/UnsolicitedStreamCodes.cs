using NCPTransportAPI.NCPTypes;

namespace NCPTransportAPI
{
    /// <summary>
    /// Code of the unsolicited LFF records in the LFF file API group.
    /// </summary>
    public static class NCPEmbeddedLowFreqFileMessages
    {
        public const byte UNSOL_RESPONSE_INSPECT_LFF = (byte)LFFCodes.eINPUT_RECORD_TRANSMIT;
    }

    /// <summary>
    /// Code of the unsolicited middleware debug messages in the embedded debug group.
    /// </summary>
    public static class NCPDebugEmbeddedAppMiddleWareMessages
    {
        public const byte UNSOL_RESPONSE_INSPECT_MIDDLEWARE = (byte)EmbeddedDebugCodes.eCNM_EMBEDDED_DEBUG_MW_DBG_MSG;
    }
}
