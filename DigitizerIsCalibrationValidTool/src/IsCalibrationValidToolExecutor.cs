/*
 * Runs the calibration-maps check as a firmware tool and maps its outcome to an integer exit code.
 * Config must be called before Execute, because Execute reads the device index and connection
 * settings from the stored options. Execute names a communication dump, connects, and runs
 * IsCalibrationMapsValidLogic on the shared device. On both the connect-failure path and the run
 * path it disconnects and closes the dump before returning the code.
 */
using DigitizerTools.Common;
using System;
using MideMex.Common;

namespace Digitizer.IsCalibrationValidTool
{
    public class IsCalibrationValidToolExecutor : FirmwareToolBase
    {
        private const string TEST_NAME_IS_CALIBRATION_VALID = "IS_CALIBRATION_VALID";

        private IsCalibrationValidToolOption _options;

        public override string Author()
        {
            return "Sam Example";
        }

        public override string ToolDescription
        {
            get { return "Check if calibration maps are Valid"; }
        }

        public override void Config(object option)
        {
            // An option object of any other type leaves _options null.
            _options = option as IsCalibrationValidToolOption;
        }

        protected override int Execute()
        {
            FirmwareErrorCodes exitCode = FirmwareErrorCodes.SUCCESS;
            IsCalibrationMapsValidLogic logic = new IsCalibrationMapsValidLogic() { TargetEntityIndex = _options.DeviceIndex };

            var dumpLog = new CommunicationDump(_telemetryClient) { TestName = TEST_NAME_IS_CALIBRATION_VALID };
            // The dump file name is passed to ConnectDevice so the device traffic is recorded
            // under this test name.
            var dumpFileName = dumpLog.SetDumpFileName();

            if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose, dumpFileName, null))
            {
                exitCode = FirmwareErrorCodes.FAILED_TO_CONNECT_TO_DEVICE;
            }
            else
            {
                try
                {
                    // Invalid maps and a failed query both make Run return false, which gives
                    // FAILURE. Only a thrown exception gives TOOL_EXCEPTION.
                    if (!logic.Run(ref _device))
                    {
                        exitCode = FirmwareErrorCodes.FAILURE;
                    }
                }
                catch (Exception e)
                {
                    exitCode = FirmwareErrorCodes.TOOL_EXCEPTION;
                    _log.Fatal($"Exception thrown: {e}");
                    _telemetryClient.TrackException(e);
                }
            }

            DisconnectDevice();
            // The final exit code is recorded with the dump, so it reflects any failure set above.
            CloseCommunicationDump((int)exitCode, dumpLog);
            return (int)exitCode;
        }
    }
}
