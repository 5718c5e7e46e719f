/*
 * Implements a command-line firmware tool that either reads or triggers a device's TDM replacement
 * mode. Parsed options arrive through Config, then Execute rejects requests with both or neither
 * of the trigger and get flags, opens a communication dump, and connects to the device by ID and
 * ports. It then sends the chosen request with the device index and timeout. Failures map to
 * firmware error codes, and the device is disconnected and the dump closed with the final code,
 * which is then returned.
 */
using System;
using CommandLineLocal;
using DigitizerTools.Common;
using NCPTransport;
using MideMex.Common;

namespace Digitizer.TDMReplacementModeTool
{

    public class TDMReplacementModeToolExecutor : FirmwareToolBase
    {
        /// <summary>
        /// Static, so it is shared by every executor instance; it holds the dump file name that
        /// ConnectDevice records traffic into.
        /// </summary>
        private static string dumpFilePath = string.Empty;
        private TDMReplacementModeToolOption _options;
        private const string TEST_NAME_TRIGGER_TDM_MODE = "Trigger TDM Mode";

        public override string Author()
        {
            return "";
        }

        public override string ToolDescription => "Controls the TDM Replacement Mode";

        public override void Config(object option)
        {
            // The as cast yields null for any other option type, and Execute reads _options
            // directly, so Config must be given a TDMReplacementModeToolOption before Execute
            // runs.
            _options = option as TDMReplacementModeToolOption;
        }

        protected override int Execute()
        {
            var exitCode = FirmwareErrorCodes.FWE_SUCCESS;

            // Validate that both booleans are not the same.
            if (_options.IsValidUserInput)
            {
                // IsValidUserInput is true for a rejected combination, so passing both --trigger
                // and --get, or neither, returns FWE_INVALID_USAGE before any dump or connection
                // is made.
                _log.Info("Invalid usage, you must use either trigger or get mode.");
                return (int)FirmwareErrorCodes.FWE_INVALID_USAGE;
            }

            var communicationDump = new CommunicationDump(_telemetryClient)
            {
                TestName = TEST_NAME_TRIGGER_TDM_MODE
            };
            // The same dump object is closed with the exit code at the end of Execute.
            dumpFilePath = communicationDump.SetDumpFileName();

            if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort,
                    _options.Verbose, dumpFilePath))
            {
                // No request is sent when connecting fails, but the disconnect and dump close
                // below still run.
                exitCode = FirmwareErrorCodes.FWE_GENERAL_ERROR;
            }
            else
            {
                try
                {
                    var info = "TDM Replacement Mode start";
                    if (!string.IsNullOrWhiteSpace(_options.DeviceID))
                    {
                        info += " for device path: " + _options.DeviceID;
                    }
                    _log.Info(info);

                    // If the user has specified the option to read the tdm mode.
                    if (_options.ReadTdmReplacementMode)
                    {
                        byte tdmMode;
                        // The device reply fills tdmMode, which is logged as a number; a false
                        // return sets FWE_OPERATION_FAILED.
                        if (!NcpMessagesApi.GetTDMMode(ref _device, out tdmMode, _options.DeviceIndex, _options.Timeout))
                        {
                            _log.Error("Failed to get TDM mode");
                            exitCode = FirmwareErrorCodes.FWE_OPERATION_FAILED;
                        }

                        _log.Info($"TDM Mode: {tdmMode}");
                    }

                    // Trigger the tdm mode.
                    if (_options.TriggerTdMode)
                    {
                        // Validation admits exactly one flag, so only one of the read and trigger
                        // branches runs in a call.
                        if (!NcpMessagesApi.TriggerTDMMode(ref _device, _options.DeviceIndex, _options.Timeout))
                        {
                            _log.Error("Failed to trigger TDM mode");
                            exitCode = FirmwareErrorCodes.FWE_OPERATION_FAILED;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception from either request becomes FWE_UNKNOWN_ERROR and is also
                    // reported to telemetry.
                    exitCode = FirmwareErrorCodes.FWE_UNKNOWN_ERROR;
                    _log.Fatal($"Exception thrown: {exception}");
                    _telemetryClient.TrackException(exception);
                }
            }

            // Reached on every path after validation, whether connecting, the request or nothing
            // failed.
            DisconnectDevice();
            CloseCommunicationDump((int)exitCode, communicationDump);
            return (int)exitCode;
        }


    }

    public class TDMReplacementModeToolOption : FirmwareOptionBase
    {
        private string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t TDMReplacementMode [--trigger] [value] [--get] [value] [-s] [value] [--device] [value] [--verbose]";
        public override string SpecificHelp
        {
            get { return _SpecificHelp; }
            // The assigned value is ignored; the base property always receives the fixed usage
            // text.
            set { base.SpecificHelp = _SpecificHelp; }
        }
   
        [Option("trigger", DefaultValue = false, HelpText = "Trigger TDM Replacement Mode")]
        public bool TriggerTdMode { get; set; }

        [Option("get", DefaultValue = false, HelpText = "Get the trigger mode")]
        public bool ReadTdmReplacementMode { get; set; }

        /// <summary>
        /// Passed unchanged to both requests as the wait limit, 1000 ms unless overridden.
        /// </summary>
        [Option('w', "wait", DefaultValue = (uint)1000, HelpText = "Maximum timeout in MS to wait for device response")]
        public uint Timeout { get; set; }

        [Option('s', "sid", DefaultValue = (byte)0, HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        [Option("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        [Option("unsolicitedPort", Required = false, DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }

        [Option("isValidUserInput", Required = false)]
        public bool IsValidUserInput { get { return TriggerTdMode && ReadTdmReplacementMode || !TriggerTdMode && !ReadTdmReplacementMode; } set { } }
    }
}
