/*
 * Sends the trigger tester mode get and set commands to a device over an NCP transport and turns
 * each call's success flag into a firmware error code. Both commands use the SensorId and Timeout
 * properties, so callers set those before calling Get or Set.
 */
using DigitizerTools.Common;
using NCPTransport;
using NLog;

namespace Digitizer.TriggerTesterModeTool
{
    /// <summary>
    /// Trigger Tester Mode Tool logic class
    /// </summary>
    public class TriggerTesterModeLogic
    {
        /// <summary>
        /// One logger shared by every instance. Success, the mode read back and failures all go to
        /// it.
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        
        public uint Timeout { get; set; }
        public byte SensorId { get; set; }
        public readonly string DumpFilePath;

        /// <summary>
        /// Get Trigger Tester Mode
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public FirmwareErrorCodes Get(ref AccessNcpTransport device)
        {
            _log.Info("Sending get trigger tester mode command");
            // Filled by GetTesterMode: true is reported as Tester and false as Operational.
            bool mode;
            // The device is passed by reference, so the API may replace the caller's transport
            // object.
            if (NcpMessagesApi.GetTesterMode(ref device, SensorId, Timeout, out mode))
            {
                _log.Info("Success");
                _log.Info("mode is " + (mode ? "Tester" : "Operational") + " ");
                return FirmwareErrorCodes.Success;
            }
            else
            {
                _log.Error("Failed to send set trigger tester mode command");
                // Any failure of the get request ends up here, with no further detail about the
                // cause.
                return FirmwareErrorCodes.FailureOnGetProductVersion;
            }
        }

        /// <summary>
        /// Set Trigger Tester Mode
        /// </summary>
        /// <param name="device"></param>
        /// <param name="mode">false = Operational; true = Tester</param>
        /// <returns></returns>
        public FirmwareErrorCodes Set(ref AccessNcpTransport device, bool mode)
        {
            _log.Info("Sending Set trigger tester mode command");
            // The bool goes straight to the device: true asks for tester mode and false for
            // operational mode.
            if (NcpMessagesApi.SetTesterMode(ref device, SensorId, Timeout, mode))
            {
                _log.Info("Success");
                return FirmwareErrorCodes.Success;
            }
            _log.Error("Failed to send set trigger tester mode command");
            // A failed set returns this non-success code, and the caller passes it on unchanged.
            return FirmwareErrorCodes.FailureOnSetLedState;
        }
    }
}
