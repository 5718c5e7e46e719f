/*
 * Runs the shorts detection test as a tool. Config stores the parsed options, and Execute opens a
 * communication dump, connects to the device, runs the test with the option values and returns the
 * resulting error code as an int.
 */
using SLEETTools.Common;
using System;
using DigitizerTools.Common;
using NLog;

namespace SLEET.ShortsDetectionTool
{
    public class ShortsDetectionToolExecutor : FirmwareToolBase
    {
        private const string TEST_NAME_SHORT_DETECTION = "SHORT_DETECTION";
        private ShortsDetectionToolOption _options;
        public override string Author()
        {
            return "Dana";
        }
        public override string ToolDescription
        {
            get { return "Detect shorts in sensor trace"; }
        }

        /// <summary>
        /// The as cast gives null for any other option type. Execute reads _options without a
        /// check, so Config must receive a ShortsDetectionToolOption first.
        /// </summary>
        public override void Config(object option)
        {
            _options = option as ShortsDetectionToolOption;
        }

        protected override int Execute()
        {
            _log.Info("Start shorts detection test");
            SLEETErrorCodes err;
            SLEETToolsShortsDetectionTest st = new SLEETToolsShortsDetectionTest();
            MideMex.Common.CommunicationDump Dump = new MideMex.Common.CommunicationDump() { TestName = TEST_NAME_SHORT_DETECTION };
            var dumpFileName = Dump.SetDumpFileName();

            // A failed connection yields CONNECT_FAILED without running the test, and an exception
            // from the test becomes UNEXPECTED and is logged. Disconnect and dump closing run in
            // both cases, and the dump is closed with the final code.
            if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose, dumpFileName))
            {
                err = SLEETErrorCodes.CONNECT_FAILED;
            }
            else
            {
                try
                {
                    err = st.ShortsDetectionTest(ref _device,_options.TopologyFileName,_options.LimitsFileName,_options.OutFileName,_options.Uniformity,_options.InvertLabelX,_options.InvertLabelY,_options.InvertValuesX,_options.InvertValuesY, _options.EntityIndex);
                }
                catch (Exception e)
                {
                    err = SLEETErrorCodes.UNEXPECTED;
                    _log.Fatal($"Exception thrown: {e}");
                }
            }
            DisconnectDevice();
            
            CloseCommunicationDump((int)err, Dump);
            _log.Info("Shorts Detection test completed with result: " + err);
            return (int)err;
        }
    }
}
