// Stands in for the digitizer's operating modes: the TDM replacement mode a trigger switches on,
// and the tester / operational mode.
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    public partial class DeviceState
    {
        /// <summary>
        /// Mode byte after a TDM replacement mode trigger.
        /// </summary>
        public const byte TDM_REPLACEMENT_MODE = 1;

        public byte TdmMode;

        public bool TesterMode;

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_TRIGGER_TDM_MODE_GET)]
        private uint GetTdmMode(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            reply = new[] { TdmMode };
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_TRIGGER_TDM_MODE_SET)]
        private uint TriggerTdmMode(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            TdmMode = TDM_REPLACEMENT_MODE;
            return 0;
        }

        /// <summary>
        /// Answers 1 in tester mode, 0 in operational mode.
        /// </summary>
        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_GET_TESTER_MODE)]
        private uint GetTesterMode(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            reply = new[] { TesterMode ? (byte)1 : (byte)0 };
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_SET_TESTER_MODE)]
        private uint SetTesterMode(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            if (payload.Length < 1)
            {
                return RC_BAD_PAYLOAD;
            }

            TesterMode = payload[0] != 0;
            return 0;
        }
    }
}
