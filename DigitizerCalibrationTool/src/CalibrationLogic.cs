/*
 * Runs a digitizer calibration over an NCP transport connection and reads back when and where the
 * last calibration ran. Calibrate checks the entity index and asks the device to start. It then
 * polls the device's status until the device reports success or failure, and it rejects a success
 * that came too fast. If a station ID is given, it also writes the UTC time, the local hour offset
 * and the station ID to the device. ReadLastCalibTime applies the same index rule and only logs
 * the stored values. The device handle is passed by ref through every call, so all requests use
 * one connection.
 */
using NLog;
using System;
using System.Linq;
using System.Threading;
using static NCPTransport.NcpMessagesApi;
using NCPTransportAPI.NCPTypes;

namespace Digitizer.CalibrationTool
{
    public static class CalibrationLogic
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Default lower bound in seconds for Calibrate; a run that finishes in this time or less
        /// counts as failed.
        /// </summary>
        private const int CALIBRATION_MIN_TIME = 3;

        public static bool ReadLastCalibTime(ref NCPTransport.AccessNcpTransport device, Byte entityIndex = (byte)0)
        {
            _log.Info("Going to read last calibration time and place from device");
            bool res = false;
            // Index 0 is always accepted; a nonzero index must be below the entity count, so with
            // 3 entries 1 and 2 pass and 3 is rejected.
            if (entityIndex > 0 && entityIndex >= device.NumberOfLffEntries)
            {
                _log.Error($"Invalid entity index {entityIndex}! Device has {device.NumberOfLffEntries} entities");
                res = false;
            }
            else
            {
                byte timeZone;
                byte stationId;
                DateTime utcCalibTime;

                // The values read here are only logged; the return value only tells the caller
                // whether the device answered.
                if (!GetCalibrationTimeZoneAndPlace(ref device, out stationId, out timeZone, out utcCalibTime, entityIndex))
                {
                    _log.Error("Failed to read calibration time and station");
                    res = false;
                }
                else
                {
                    _log.Info($"Calibration time in UTC : {utcCalibTime} Station {stationId} Local Station time offset {timeZone} hours");
                    res = true;
                }
            }
            return res;
        }

        public static bool Calibrate(ref NCPTransport.AccessNcpTransport device, Byte entityIndex = (byte)0, string devicePath = null, Byte? stationId = null,
            bool withCopy = false, int calibrationMinTime = CALIBRATION_MIN_TIME)
        {
            bool res = false;
            var logMsg = "Calibration start";
            if (entityIndex > 0)
            {
                logMsg = logMsg + $" for entity: {entityIndex.ToString()}";
            }
            if (!string.IsNullOrWhiteSpace(devicePath))
            {
                logMsg = logMsg + " for device path: " + devicePath;
            }
            _log.Info(logMsg);
            // Same entity index rule as ReadLastCalibTime; on rejection res stays false and
            // nothing is sent to the device.
            if (entityIndex > 0 && entityIndex >= device.NumberOfLffEntries)
            {
                _log.Error($"Invalid entity index {entityIndex}! Device has {device.NumberOfLffEntries} entities");
            }
            else
            {
                // withCopy goes straight into the start request; if the start fails, no polling
                // and no station write happen.
                res = BeginCalibaration(ref device, entityIndex, withCopy);

                if (!res)
                {
                    _log.Error("Failed to send calibration start");
                }
                else
                {
                    var msg = "For battery operated devices, disconnect the power supply, and perform calibration at room temperature while keeping fluorescent light at a distance, and do not touch the screen while calibration in progress";
                    _log.Info(msg);
                    //start calculating calibration total time 
                    var calibStartTime = DateTime.Now;
                    //calib started, wait for end
                    res = WaitForCalibrationEnd(entityIndex, ref device);
                    // The elapsed time covers only the polling loop, which sleeps 500 ms before
                    // its first status read.
                    var calibTotalTime = DateTime.Now - calibStartTime;
                    // The test uses <=, so with the default of 3 a success after 2.8 or 3.0
                    // seconds becomes a failure, while 3.2 seconds passes.
                    if (res && (calibTotalTime.TotalSeconds <= calibrationMinTime))
                    {
                        res = false;
                        _log.Error($"Calibration succeeded but elapsed time is {(int)calibTotalTime.TotalSeconds} seconds. Calibration process can not be so fast");
                    }
                    if (stationId != null)
                    {
                        //make sure to set it on the correct device, even if there are multiple devices in use
                        _log.Info($"sending time and station id of last calibration to device");
                        // Runs whenever a station ID was given and the start was accepted,
                        // whatever the wait returned; the offset keeps only whole hours, and a
                        // failed write only warns without changing res.
                        if (!SetCalibrationTimeZoneAndPlace(ref device, DateTime.Now.ToUniversalTime(), (byte)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Hours, stationId.Value,entityIndex))
                        {
                            _log.Warn("Failed to send time and station id of last calibration to device");
                        }
                    }
                }
            }
            return res;
        }
       
        /// <summary>
        /// Polls every 500 ms; the counter starts at 120 and the loop stops once it reaches 1, so
        /// there are at most 119 polls, about one minute. A continue jumps to the loop condition,
        /// so failed reads also use up polls.
        /// </summary>
        private static bool WaitForCalibrationEnd(Byte entityIndex, ref NCPTransport.AccessNcpTransport device)
        {
            int delta = 0;
            int calibStatusRetriesCount = 120;
            bool resultBool = false;
            do
            {
                calibStatusRetriesCount--;
                Thread.Sleep(500);
                CalibResult calibResult;
                byte? LFFStatus;
                resultBool = GetCalibrationStatus(ref device, out calibResult, out LFFStatus, entityIndex);
                if (!resultBool)
                {
                    // delta counts consecutive failed reads; five in a row end the wait with
                    // resultBool still false.
                    delta++;
                    if (delta == 5)
                    {
                        _log.Error($"failed to get calibration status for {delta} times");
                        break;
                    }
                    continue;
                }

                delta = 0;
                // Still-running states force false, so running out of polls reports failure.
                if (calibResult == CalibResult.CAL_RESULT_IN_PROCESS || CalibResult.CAL_RESULT_TURN_OVER == calibResult)
                {
                    _log.Info(calibResult.ToFriendlyString(LFFStatus));
                    resultBool = false;
                }
                else if ((CalibResult.CAL_RESULT_FAILED == calibResult) || (CalibResult.CAL_RESULT_SUCCEEDED == calibResult))
                {
                    // A terminal state ends the wait; of the two, only success returns true.
                    resultBool = CalibResult.CAL_RESULT_SUCCEEDED == calibResult;
                    if (resultBool)
                    {
                        _log.Info(calibResult.ToFriendlyString(LFFStatus));
                        break;
                    }
                    _log.Error(calibResult.ToFriendlyString(LFFStatus));
                    break;
                }

            } while (calibStatusRetriesCount > 1);
            if (resultBool)
            {
                _log.Info("Calibration OK");
            }
            else
            {
                _log.Error("Calibration failed");
            }
            return resultBool;
        }
    }
}
