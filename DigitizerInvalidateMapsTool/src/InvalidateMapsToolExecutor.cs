/*
 * Runs the map invalidation end to end. It builds a MapsInvalidatorLogic from the parsed options
 * and opens a communication dump. It then connects to the device, runs the logic, and turns the
 * outcome into a FirmwareErrorCodes value that is returned as the exit code. Config must be called
 * before Execute, because Execute reads _options without a null check.
 */
using Digitizer.InvalidateMapsTool;
using DigitizerTools.Common;
using NCPTransport;
using System;
using TelmetryInfra;
using MideMex.Common;

namespace Digitizer.InvalidateMapsTool
{
    public class InvalidateMapsToolExecutor : DigitizerTools.Common.FirmwareToolBase
    {
        private const string TEST_NAME_INVALIDATE_MAPS = "Invalidate_Maps";
        private InvalidateMapsToolOption _options;

        public override string Author()
        {
            return "Alex Doe";
        }

        public override string ToolDescription => "Invalidate the entire calibration maps of the running FW";

        public override void Config(Object option)
        {
            // The as cast leaves _options null when the argument is not an
            // InvalidateMapsToolOption.
            _options = option as InvalidateMapsToolOption;
        }

        protected override int Execute()
        {
            FirmwareErrorCodes exitStatus = FirmwareErrorCodes.TEST_PASSED;

            var targetInvalidator = new MapsInvalidatorLogic
            {
                TargetEntityIndex = _options.DeviceIndex,
                InvalidateBoth = _options.Both,
                Timeout = _options.Timeout
            };

            var communicationDump = new CommunicationDump(_telemetryClient)
            {
                TestName = TEST_NAME_INVALIDATE_MAPS
            };

            // The dump file name is created first because ConnectDevice takes it as a parameter.
            var dumpFileName = communicationDump.SetDumpFileName();
            if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose, dumpFileName))
            {
                exitStatus = FirmwareErrorCodes.COMMUNICATION_FAILURE;
            }
            else
            {
                try
                {
                    // Invoke the main logic in order to return the result
                    if (!targetInvalidator.Run(ref _device))
                    {
                        exitStatus = FirmwareErrorCodes.TEST_FAILED;
                    }
                }
                catch (Exception exp)
                {
                    exitStatus = FirmwareErrorCodes.UNKNOWN_TOOL_ERROR;
                    _log.Fatal($"Exception thrown: {exp}");
                    _telemetryClient.TrackException(exp);
                }
            }

            // This runs on every path, including a failed connection.
            DisconnectDevice();
            // The dump is closed with the final status, so the recorded outcome matches the
            // returned exit code.
            CloseCommunicationDump((int)exitStatus, communicationDump);

            return (int)exitStatus;
        }
    }
}
