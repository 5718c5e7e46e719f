/*
 * Checks the requested entity index against the device's NumberOfLffEntries, sends the invalidate
 * calibration maps command through NcpMessagesApi, and logs the outcome. It returns true only when
 * the command reports success, and it sends nothing if the index is out of range.
 */
using DigitizerTools.Common;
using NCPTransport;
using NLog;

namespace Digitizer.InvalidateMapsTool
{
    public class MapsInvalidatorLogic
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        private const int TIMEOUT = 3000;

        public byte TargetEntityIndex { get; set; }
        public bool InvalidateBoth { get; set; }
        public uint Timeout { get; set; }

        public MapsInvalidatorLogic()
        {
            // This is the fallback when the caller never sets Timeout.
            Timeout = TIMEOUT;
        }


        public bool Run(ref AccessNcpTransport device)
        {
            _log.Info($"Running invalidate FW maps");

            if (TargetEntityIndex > 0)
            {
                _log.Info($"Entity index {TargetEntityIndex}");
            }

            bool isSuccess = false;

            // Index 0 always passes the check, and any other index must be below
            // NumberOfLffEntries. For example, with 4 entries, indexes 1 to 3 are sent and index 4
            // is rejected.
            if ((TargetEntityIndex > 0) && (TargetEntityIndex >= device.NumberOfLffEntries))
            {
                _log.Error($"Invalid entity index {TargetEntityIndex}! Device has {device.NumberOfLffEntries} entities");
            }
            else
            {
                _log.Info($"Sending invalidate maps command");
                // InvalidateBoth targets both firmware images rather than only the running one.
                isSuccess = NcpMessagesApi.InvalidateCalibrationMaps(ref device, InvalidateBoth, TargetEntityIndex, Timeout);

                if (!isSuccess)
                {
                    _log.Error("Failed to send invalidate maps command");
                }
            }
            
            if (isSuccess)
            {
                _log.Info("Success");
            }
            else
            {
                _log.Error("Failure");
            }

            return isSuccess;
        }
    }
}
