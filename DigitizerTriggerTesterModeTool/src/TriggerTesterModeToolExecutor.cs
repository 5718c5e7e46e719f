/*
 * Runs the trigger tester mode tool once. It builds the mode logic from the parsed options, opens
 * a communication dump, connects to the device and then runs either Set or Get. It always
 * disconnects and closes the dump, and returns the firmware error code as an int. Config has to
 * run before Execute, because Execute reads every setting from _options.
 */
using System;
using DigitizerTools.Common;
using NLog;
using MideMex.Common;

namespace Digitizer.TriggerTesterModeTool
{
    /// <summary>
    /// Trigger tester mode Tool - Executor class
    /// </summary>
    public class TriggerTesterModeToolExecutor : FirmwareToolBase
    {
        /// <summary>
        /// Test name given to the communication dump; SetDumpFileName uses it when it builds the
        /// dump file name.
        /// </summary>
        private const string TEST_NAME_TRIGGER_TESTER_MODE = "Trigger_Tester_Mode_";
        private TriggerTesterModeToolOption _options;

        public override string Author() { return "Jane Roe"; }

        /// <summary>
        /// Tool description
        /// </summary>
        public override string ToolDescription
        {
            get { return "Trigger tester mode (get / set)"; }
        }

        /// <summary>
        /// Tool configuration
        /// </summary>
        /// <param name="option"></param>
        public override void Config(object option)
        {
            // The as cast leaves _options null when option is not a TriggerTesterModeToolOption.
            _options = option as TriggerTesterModeToolOption;
        }

        /// <summary>
        /// Test execution
        /// </summary>
        /// <returns></returns>
        protected override int Execute()
        {
            var firmwareErrorCode = FirmwareErrorCodes.Success;
            var triggerTesterModeLogic = new TriggerTesterModeLogic
            {
                SensorId = _options.DeviceIndex,
                Timeout = _options.Timeout,
            };

            //Initialize communication dump
            var communicationDump = new CommunicationDump { TestName = TEST_NAME_TRIGGER_TESTER_MODE };
            // The dump path is handed to ConnectDevice, so traffic from the connection onward is
            // recorded.
            var dumpFilePath = communicationDump.SetDumpFileName();

            //Connect to device
            if (!ConnectDevice(_options.DeviceID, _options.GeneralPort,
                    _options.UnsolicitedPort, _options.Verbose, dumpFilePath))
            {
                firmwareErrorCode = FirmwareErrorCodes.FailureOnInitDevice;
            }
            else
            {
                try
                {
                  // An Action other than Set or Get matches no case, so the code stays Success.
                  switch (_options.Action)
                    {
                        case ConfigurationAction.Set:
                            {
                                // Only ConfigurationMode.TesterMode maps to true. OperationalMode,
                                // or any other value, sends false.
                                firmwareErrorCode = triggerTesterModeLogic.Set(ref _device,_options.Mode == ConfigurationMode.TesterMode);
                               break;
                            }
                        case ConfigurationAction.Get:
                            {
                                firmwareErrorCode = triggerTesterModeLogic.Get(ref _device);
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown by the action becomes MemoryException, and the full
                    // exception text is logged as fatal.
                    firmwareErrorCode = FirmwareErrorCodes.MemoryException;
                    _log.Fatal(string.Format("Exception thrown: {0}", ex));
                }
            }
            // Runs whether or not the connection succeeded, before the dump is closed.
            DisconnectDevice();

            //Dump Communication
            CloseCommunicationDump((int)firmwareErrorCode, communicationDump);

            // Callers receive the enum value as an int, so Success is 0 only if the enum defines
            // it that way.
            return (int)firmwareErrorCode;
        }

    }
}
