// Stands in for the digitizer chip's serial number.
using System;
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    public partial class DeviceState
    {
        /// <summary>
        /// Serial number of entity 0; entity n answers ChipSerialNumber + n.
        /// </summary>
        public ulong ChipSerialNumber = 0x0123456789ABCDEF;

        /// <summary>
        /// A locked chip answers the serial number request without data.
        /// </summary>
        public bool ChipLocked;

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_GET_CHIP_SERIAL_NUMBER)]
        private uint GetChipSerialNumber(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            reply = ChipLocked ? new byte[0] : BitConverter.GetBytes(ChipSerialNumber + sensorId);
            return 0;
        }
    }
}
