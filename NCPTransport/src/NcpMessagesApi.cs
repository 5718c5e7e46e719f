using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace NCPTransport
{
    /// <summary>
    /// One static call per device command: each builds its request from the NCP codes and payload
    /// structs, sends it through AccessNcpTransport.WriteMessage and parses the reply into its
    /// out/ref arguments. A failed write or a reply too short for its struct returns false. Each
    /// area adds its calls in its own NcpMessagesApi.&lt;Area&gt;.cs file, using the helpers here.
    /// </summary>
    public static partial class NcpMessagesApi
    {
        /// <summary>
        /// Wait for one reply, in ms (WriteMessage tries up to three times).
        /// </summary>
        private const uint DEFAULT_TIMEOUT_MS = 1000;

        #region Version

        public static bool GetFwVersion(ref AccessNcpTransport device, ref FirmwareVersion version, byte sensorId = 0,
            int timeout = (int)DEFAULT_TIMEOUT_MS)
        {
            return SendAndParse(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_FW_VERSION_GET, null, ref version,
                sensorId, (uint)timeout);
        }

        public static bool GetFwType(ref AccessNcpTransport device, ref FirmwareType type, ref FirmwareClass firmwareClass,
            byte sensorId = 0)
        {
            var info = new FirmwareTypeInfo();
            if (!SendAndParse(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_FW_TYPE_GET, null, ref info, sensorId))
            {
                return false;
            }

            type = info.Type;
            firmwareClass = info.Class;
            return true;
        }

        public static bool GetBlVersion(ref AccessNcpTransport device, ref BootLoaderVersion version, byte sensorId = 0)
        {
            return SendAndParse(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_BL_VERSION_GET, null, ref version,
                sensorId);
        }

        public static bool GetMiddlewareVersion(ref AccessNcpTransport device, ref FirmwareVersion version)
        {
            return SendAndParse(device, MessageGroup.MW, (byte)MWCodes.eMW_GET_VERSION, null, ref version, 0);
        }

        #endregion

        #region Shared helpers

        /// <summary>
        /// Sends one request (a null payload goes as an empty one) and waits for its reply payload.
        /// </summary>
        private static bool Send(AccessNcpTransport device, MessageGroup group, byte code, byte[] payload,
            out byte[] response, byte sensorId, uint timeout = DEFAULT_TIMEOUT_MS)
        {
            response = null;
            if (device == null)
            {
                return false;
            }

            return device.WriteMessage(group, code, payload ?? new byte[0], true, out response, timeout, sensorId);
        }

        /// <summary>
        /// Sends the request struct as the payload and waits for the reply.
        /// </summary>
        private static bool Send<TRequest>(AccessNcpTransport device, MessageGroup group, byte code, TRequest request,
            out byte[] response, byte sensorId, uint timeout = DEFAULT_TIMEOUT_MS) where TRequest : struct
        {
            return Send(device, group, code, StructBytesConvertor.StructureToBytes(request), out response, sensorId, timeout);
        }

        /// <summary>
        /// Sends one request and reads the start of the reply payload into reply.
        /// </summary>
        private static bool SendAndParse<TReply>(AccessNcpTransport device, MessageGroup group, byte code, byte[] payload,
            ref TReply reply, byte sensorId, uint timeout = DEFAULT_TIMEOUT_MS) where TReply : struct
        {
            if (!Send(device, group, code, payload, out var response, sensorId, timeout))
            {
                return false;
            }

            uint position = 0;
            return StructBytesConvertor.BytesToStruct(response, ref position, ref reply);
        }

        #endregion
    }
}
