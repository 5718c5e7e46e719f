/*
 * Reads and switches two device modes over the CNM message group, through the shared Send and
 * SendAndParse helpers. The getters send an empty request and read the reply's first byte. The
 * setters ignore the reply payload, so true only means the exchange succeeded.
 */
using NCPTransportAPI.NCPTypes;

namespace NCPTransport
{
    /// <summary>
    /// Operating mode calls: the TDM replacement mode and the tester mode.
    /// </summary>
    public static partial class NcpMessagesApi
    {
        #region Modes

        public static bool GetTDMMode(ref AccessNcpTransport device, out byte mode, byte sensorId = 0,
            uint timeout = DEFAULT_TIMEOUT_MS)
        {
            // Stays 0 on failure, since a short or missing reply leaves the parsed value
            // unchanged.
            mode = 0;
            return SendAndParse(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_TRIGGER_TDM_MODE_GET, null, ref mode,
                sensorId, timeout);
        }

        /// <summary>
        /// Switches the device to TDM replacement mode.
        /// </summary>
        public static bool TriggerTDMMode(ref AccessNcpTransport device, byte sensorId = 0, uint timeout = DEFAULT_TIMEOUT_MS)
        {
            return Send(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_TRIGGER_TDM_MODE_SET, null, out _, sensorId,
                timeout);
        }

        /// <summary>
        /// The reply byte is 1 in tester mode, 0 in operational mode.
        /// </summary>
        public static bool GetTesterMode(ref AccessNcpTransport device, byte sensorId, uint timeout, out bool tester)
        {
            // Reported as false whenever the exchange fails.
            tester = false;
            byte mode = 0;
            if (!SendAndParse(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_GET_TESTER_MODE, null, ref mode, sensorId,
                    timeout))
            {
                return false;
            }

            // Any non-zero reply byte counts as tester mode; for example, 2 yields true.
            tester = mode != 0;
            return true;
        }

        public static bool SetTesterMode(ref AccessNcpTransport device, byte sensorId, uint timeout, bool tester)
        {
            // One-byte payload: 1 selects tester mode, 0 selects operational mode.
            return Send(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_SET_TESTER_MODE, new[] { tester ? (byte)1 : (byte)0 },
                out _, sensorId, timeout);
        }

        #endregion
    }
}
