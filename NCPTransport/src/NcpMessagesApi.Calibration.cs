using System;
using NCPTransportAPI.NCPTypes;

namespace NCPTransport
{
    /// <summary>
    /// Calibration calls: start a calibration and poll its status, the time and station of the
    /// last calibration, and the validity of the calibration maps.
    /// </summary>
    public static partial class NcpMessagesApi
    {
        #region Calibration

        /// <summary>
        /// Reads the station, local time offset (hours) and UTC time of the last calibration; the
        /// device keeps the time as seconds since 1970-01-01 UTC.
        /// </summary>
        public static bool GetCalibrationTimeZoneAndPlace(ref AccessNcpTransport device, out byte stationId,
            out byte timeZone, out DateTime utcCalibTime, byte sensorId = 0)
        {
            stationId = 0;
            timeZone = 0;
            utcCalibTime = DateTime.MinValue;
            var timePlace = new CalibTimePlace();
            if (!SendAndParse(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_GET_CALIB_PROPERTIES, null,
                    ref timePlace, sensorId))
            {
                return false;
            }

            stationId = timePlace.StationID;
            timeZone = timePlace.TimeOffSet;
            utcCalibTime = DateTimeOffset.FromUnixTimeSeconds(timePlace.Ticks).UtcDateTime;
            return true;
        }

        public static bool SetCalibrationTimeZoneAndPlace(ref AccessNcpTransport device, DateTime utcCalibTime,
            byte timeZone, byte stationId, byte sensorId = 0)
        {
            var timePlace = new CalibTimePlace
            {
                StationID = stationId,
                TimeOffSet = timeZone,
                Ticks = (uint)new DateTimeOffset(DateTime.SpecifyKind(utcCalibTime, DateTimeKind.Utc)).ToUnixTimeSeconds()
            };
            return Send(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_SET_CALIB_PROPERTIES, timePlace, out _,
                sensorId);
        }

        /// <summary>
        /// Starts a calibration; with copy the device also copies the new maps to the other firmware.
        /// </summary>
        public static bool BeginCalibaration(ref AccessNcpTransport device, byte sensorId = 0, bool withCopy = false)
        {
            var code = withCopy ? CNMCodes.eCNM_CONTROL_CALIB_WITH_COPY_BEGIN : CNMCodes.eCNM_CONTROL_CALIB_BEGIN;
            return Send(device, MessageGroup.CNM, (byte)code, null, out _, sensorId);
        }

        /// <summary>
        /// The reply holds the status byte (CalibrationStatusByte) and, from LFF devices, a second
        /// byte with the LFF status (null when absent).
        /// </summary>
        public static bool GetCalibrationStatus(ref AccessNcpTransport device, out CalibResult calibResult,
            out byte? lffStatus, byte sensorId = 0)
        {
            calibResult = CalibResult.Unknown;
            lffStatus = null;
            if (!Send(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_CALIB_STATUS_GEST, null, out var response,
                    sensorId) || response == null || response.Length < 1)
            {
                return false;
            }

            switch ((CalibrationStatusByte)response[0])
            {
                case CalibrationStatusByte.InProgress:
                    calibResult = CalibResult.CAL_RESULT_IN_PROCESS;
                    break;
                case CalibrationStatusByte.Pass:
                    calibResult = CalibResult.CAL_RESULT_SUCCEEDED;
                    break;
                case CalibrationStatusByte.Failed:
                    calibResult = CalibResult.CAL_RESULT_FAILED;
                    break;
            }

            if (response.Length > 1)
            {
                lffStatus = response[1];
            }

            return true;
        }

        /// <summary>
        /// Status 1 means the calibration maps are valid, 0 that they are not.
        /// </summary>
        public static bool IsCalibrationValid(ref AccessNcpTransport device, ref byte status, byte sensorId = 0,
            uint timeout = DEFAULT_TIMEOUT_MS)
        {
            return SendAndParse(device, MessageGroup.Bootloader, (byte)BLCodes.eBL_IS_CALIBRATION_VALIDATE, null,
                ref status, sensorId, timeout);
        }

        /// <summary>
        /// Invalidates the calibration maps of the running firmware, or of both firmwares.
        /// </summary>
        public static bool InvalidateCalibrationMaps(ref AccessNcpTransport device, bool both, byte sensorId = 0,
            uint timeout = DEFAULT_TIMEOUT_MS)
        {
            return Send(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_INVALIDATE_MAPS,
                new[] { both ? (byte)1 : (byte)0 }, out _, sensorId, timeout);
        }

        #endregion
    }
}
