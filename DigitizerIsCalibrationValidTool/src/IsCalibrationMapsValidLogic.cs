/*
 * Asks a connected device whether one entity's calibration maps are valid and turns the reported
 * status byte into a boolean. Run first checks the entity index against the device's entry count,
 * then sends the query and logs the outcome. It returns true only when the status equals the valid
 * value.
 */
using NCPTransport;

namespace Digitizer.IsCalibrationValidTool
{
    public class IsCalibrationMapsValidLogic
    {
        private static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        private const int MAPS_NOT_VALID_RESPONSE = 0;
        private const int MAPS_VALID_RESPONSE = 1;

        public byte TargetEntityIndex { get; set; }

        /// <summary>
        /// Run Is Calibration Maps Valid logic
        /// </summary>
        /// <param name="device">Device driver</param>
        /// <returns>true if the calibration maps are valid</returns>
        public bool Run(ref AccessNcpTransport device)
        {
            _log.Info("Running is calibration maps valid");
            if (TargetEntityIndex > 0)
            {
                _log.Info("Entity index {0}", TargetEntityIndex);
            }
            bool success = false;

            // Starts as not-valid, so a rejected index makes Run return false without contacting
            // the device.
            byte calibrationValidStatus = MAPS_NOT_VALID_RESPONSE;

            // TargetEntityIndex is a byte, so the first test only matches index 0, which skips the
            // entry-count check. Any other index must be below NumberOfLffEntries: with 3 entries,
            // 2 passes and 3 is rejected.
            var isValidTarget = TargetEntityIndex <= 0 || TargetEntityIndex < device.NumberOfLffEntries;

            if (!isValidTarget)
            {
                _log.Error($"Invalid entity index {TargetEntityIndex}! Device has {device.NumberOfLffEntries} entities");
            }
            else
            {
                success = NcpMessagesApi.IsCalibrationValid(ref device, ref calibrationValidStatus, TargetEntityIndex, 1000u);

                if (!success)
                {
                    _log.Error("Error checking calibration is valid.");
                }
                else
                {
                    _log.Info(calibrationValidStatus == MAPS_NOT_VALID_RESPONSE ? "Calibration maps aren't valid" : "Calibration maps are valid");
                }
            }
            if (success)
                _log.Info("Success");
            else
                _log.Error("Failure");

            // The result comes from the status byte, not from success; success only picks the
            // Success or Failure log line.
            return calibrationValidStatus == MAPS_VALID_RESPONSE;
        }
    }
}
