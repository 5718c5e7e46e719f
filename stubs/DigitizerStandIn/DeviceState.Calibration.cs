// Stands in for the digitizer's calibration: a calibration run that reports in-process for a few
// status polls and then succeeds, the time and station of the last calibration, and the validity
// of the calibration maps that invalidating clears and a finished calibration sets again.
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    public partial class DeviceState
    {
        /// <summary>
        /// Return code of a request for an entity (sensor id) the device does not have.
        /// </summary>
        private const uint RC_UNKNOWN_ENTITY = 3;

        /// <summary>
        /// Entities (sensor ids 0..EntityCount-1) the calibration, mode and serial number commands
        /// answer for.
        /// </summary>
        public byte EntityCount = 1;

        /// <summary>
        /// Status polls a started calibration stays in process; 8 polls at the tool's 500 ms take
        /// longer than its 3 s minimum calibration time.
        /// </summary>
        public int CalibrationPolls = 8;

        public CalibrationStatusByte CalibrationStatus = CalibrationStatusByte.Pass;

        /// <summary>
        /// Station, local time offset and UTC time (seconds since 1970) of the last calibration.
        /// </summary>
        public CalibTimePlace CalibrationTimePlace = new CalibTimePlace { StationID = 1, TimeOffSet = 0, Ticks = 1704067200 };

        public bool CalibrationMapsValid = true;

        private int _calibrationPollsLeft;

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_CALIB_BEGIN)]
        private uint BeginCalibration(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            CalibrationStatus = CalibrationStatusByte.InProgress;
            _calibrationPollsLeft = CalibrationPolls;
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_CALIB_WITH_COPY_BEGIN)]
        private uint BeginCalibrationWithCopy(byte sensorId, byte[] payload, out byte[] reply)
        {
            return BeginCalibration(sensorId, payload, out reply);
        }

        /// <summary>
        /// Answers the status byte; a calibration in process succeeds on its last poll.
        /// </summary>
        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_CALIB_STATUS_GEST)]
        private uint GetCalibrationStatus(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            if (CalibrationStatus == CalibrationStatusByte.InProgress && --_calibrationPollsLeft <= 0)
            {
                CalibrationStatus = CalibrationStatusByte.Pass;
                CalibrationMapsValid = true;
            }

            reply = new[] { (byte)CalibrationStatus };
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_GET_CALIB_PROPERTIES)]
        private uint GetCalibrationTimePlace(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            reply = StructBytesConvertor.StructureToBytes(CalibrationTimePlace);
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_SET_CALIB_PROPERTIES)]
        private uint SetCalibrationTimePlace(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            uint position = 0;
            return StructBytesConvertor.BytesToStruct(payload, ref position, ref CalibrationTimePlace) ? 0 : RC_BAD_PAYLOAD;
        }

        /// <summary>
        /// Answers 1 while the calibration maps are valid, 0 once invalidated.
        /// </summary>
        [NcpCommand(MessageGroup.Bootloader, (byte)BLCodes.eBL_IS_CALIBRATION_VALIDATE)]
        private uint IsCalibrationValid(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (sensorId >= EntityCount)
            {
                return RC_UNKNOWN_ENTITY;
            }

            reply = new[] { CalibrationMapsValid ? (byte)1 : (byte)0 };
            return 0;
        }

        /// <summary>
        /// The payload byte asks for the maps of both firmwares (1) or the running one (0).
        /// </summary>
        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_INVALIDATE_MAPS)]
        private uint InvalidateCalibrationMaps(byte sensorId, byte[] payload, out byte[] reply)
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

            CalibrationMapsValid = false;
            return 0;
        }
    }
}
