/*
 * Runs the calibration tool as a firmware tool. It opens a communication dump and connects to the
 * device named in the options. It then runs either the read-back of the last calibration or a full
 * calibration, and maps the outcome to a FirmwareErrorCodes value returned as an int. Config must
 * be called before Execute, because Execute reads the stored options.
 */
using Digitizer.CalibrationTool;
using DigitizerTools.Common;
using NCPTransportAPI;
using System;
using MideMex.Common;

namespace Digitizer.CalibrationTool
{
    public class CalibrationToolExecutor : FirmwareToolBase, IToolExecutor
    {
        public const string TEST_NAME_CALIBRATION = "Calibration";
        private CalibrationToolOption _options;
        public override string Author()
        {
            return "Jordan";
        }

        public override string ToolDescription
        {
            get { return "Calibrates device firmware"; }
        }

        public override void Config(object option)
        {
            _options = option as CalibrationToolOption;
        }

        protected override int Execute()
        {
            FirmwareErrorCodes err = FirmwareErrorCodes.NO_ERROR;
            var commDump = new CommunicationDump(_telemetryClient) { TestName = TEST_NAME_CALIBRATION };
            string fileName = commDump.SetDumpFileName();
            // The connection is given the dump file name created just above, so SetDumpFileName
            // has to run first.
            var connectDevice = ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose, fileName);
            if (!connectDevice)
            {
                err = FirmwareErrorCodes.LOCAL_COMMUNICATION_ERROR;
            }
            else
            {
                try
                {
                    bool execResult = false;
                    // The read flag takes precedence; when it is set, no calibration starts and
                    // the calibration-only options are ignored.
                    if (_options.ReadLastCalibTime)
                    {
                        execResult = CalibrationLogic.ReadLastCalibTime(ref _device, _options.DeviceIndex);
                    }
                    else
                    {
                        execResult = CalibrationLogic.Calibrate(ref _device, _options.DeviceIndex, _options.DeviceID, _options.StationID, _options.WithCopy, _options.CalibrationMinTime);
                    }
                    if (!execResult)
                    {
                        err = FirmwareErrorCodes.EXECUTION_FAILD_ERROR;
                    }
                }
                catch (System.Exception exc)
                {
                    // Exceptions from either branch become UNKNOWN_ERROR and are logged and sent
                    // to telemetry instead of propagating.
                    err = FirmwareErrorCodes.UNKNOWN_ERROR;
                    _log.Fatal($"Exception thrown: {exc}");
                    _telemetryClient.TrackException(exc);
                }
            }
            // Reached both on the connection-failure path and after the try/catch, so the device
            // is released and the dump is closed with the final error code.
            DisconnectDevice();
            CloseCommunicationDump((int)err, commDump);
            return (int)err;
        }
    }
}
