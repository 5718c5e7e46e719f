using Digitizer.LineTestTool.Logic;
using NCPTransportAPI.NCPTypes;
using NUnit.Framework;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace MideMex.ToolsUnitTests.LineTest
{
    public class LineTestPenMetricLogicTests
    {
        // Folder for Sample files.
        private static readonly string SAMPLE_FILE_NAME = "PenRecordPass.log";
        private static readonly string RECORDING_FOLDER_NAME = "Dumps";
        private static readonly string LINETEST_FOLDER_NAME = "LineTest";

        // Get the sample file 
        private readonly string SAMPLE_PEN_RECORDING_FILE_LOCATION
            = Path.Join(Directory.GetParent(Environment.CurrentDirectory).Parent.Parent.FullName, LINETEST_FOLDER_NAME, RECORDING_FOLDER_NAME, SAMPLE_FILE_NAME);

        // Timeout to process the reports.
        private const int WAIT_TIMEOUT_TO_PROCESS_REPORTS = 10000;

        /// <summary>
        /// Initiate Pen rapid metric logic with the given parameters.
        /// </summary>
        [Test]
        public void InitLineTestPenMetricLogic()
        {
            // Start 1 and End -1 skip one antenna at each end of the vertical range.
            TestConfiguration testConfiguration = new TestConfiguration()
            {
                // For test simplicity, Ignoring All Antennas
                VerticalStartAntenna = 1,
                VerticalEndAntenna = (-1),
            };

            SensorConfiguration sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 5,
                VerticalAntennas = 5
            };

            LineTestPenMetricLogic lineTestPenMetricLogic
                = new LineTestPenMetricLogic(testConfiguration, sensorConfiguration);

            // A freshly built logic has processed no reports, so the test must not be finished.
            Assert.IsFalse(lineTestPenMetricLogic.IsTestFinished);
        }

        /// <summary>
        /// Test initiating PenMetricResults class.
        /// </summary>
        [Test]
        public void InitPenMetricResults()
        {
            TestConfiguration testConfiguration = new TestConfiguration()
            {
                // For test simplicity, Ignoring All Antennas
                VerticalStartAntenna = 1,
                VerticalEndAntenna = (-1),
            };

            SensorConfiguration sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27
            };

            // Each result array is sized horizontal by vertical, here 21 by 27, whatever antennas
            // the test configuration skips.
            PenMetricResults penMetricResults = new PenMetricResults(testConfiguration, sensorConfiguration);

            // Check all results array are in the corrent size.
            Assert.AreEqual(penMetricResults.TotalEnergyBeaconLegacyFrquencyFinalResults.GetLength(0), sensorConfiguration.HorizontalAntennas);
            Assert.AreEqual(penMetricResults.TotalEnergyBeaconLegacyFrquencyFinalResults.GetLength(1), sensorConfiguration.VerticalAntennas);

            Assert.AreEqual(penMetricResults.TotalEnergyPortTypeFrquencyFinalResults.GetLength(0), sensorConfiguration.HorizontalAntennas);
            Assert.AreEqual(penMetricResults.TotalEnergyPortTypeFrquencyFinalResults.GetLength(1), sensorConfiguration.VerticalAntennas);

            Assert.AreEqual(penMetricResults.TotalEnergyPortTypeFrquency.GetLength(0), sensorConfiguration.HorizontalAntennas);
            Assert.AreEqual(penMetricResults.TotalEnergyPortTypeFrquency.GetLength(1), sensorConfiguration.VerticalAntennas);

            Assert.AreEqual(penMetricResults.TotalEnergyBeaconLegacyFrquency.GetLength(0), sensorConfiguration.HorizontalAntennas);
            Assert.AreEqual(penMetricResults.TotalEnergyBeaconLegacyFrquency.GetLength(1), sensorConfiguration.VerticalAntennas);

        }


        /// <summary>
        /// Test Pen metric results analysis and P/F compare using I-7526 test file.
        /// This test apply the configurationt that lead to total energy fail.
        /// This test tests the automatic fail mechanisim.
        /// </summary>
        [Test]
        public void PenMetricResultsAnalysisTotalEnergyFail()
        {
            // One antenna is skipped at each end on both axes, as in the other analysis tests.
            TestConfiguration testConfiguration = new TestConfiguration()
            {
                // For test simplicity, Ignoring All Antennas
                VerticalStartAntenna = 1,
                VerticalEndAntenna = (-1),
                HorizontalStartAntenna = 1,
                HorizontalEndAntenna = (-1),
                DeviceTypeUnderTest = TestConfiguration.DeviceType.Pen,

                // For this test only, set 200 as the high threshold.
                // I.e. the configuration that lead to total energy fail.
                PenBeaconLegacyTotalEnergyHighLimit = 200
            };

            SensorConfiguration sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27
            };

            // Parse test file
            MessageHandler parseRePortParser = new MessageHandler(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            // Get all messages from the record file. 
            List<byte[]> reports = parseRePortParser.ReadMessageFromFile(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            LineTestPenMetricLogic lineTestPenMetricLogic
               = new LineTestPenMetricLogic(testConfiguration, sensorConfiguration);

            // Each report is analyzed and then judged in turn; the results are read only after the
            // wait below.
            foreach (byte[] report in reports)
            {
                lineTestPenMetricLogic.AnalyzeRawDataBuffer(report);
                lineTestPenMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Skipped antennas are marked "DC" and passing ones "P"; any other value counts as a
            // failure, so at least one must be present.
            Assert.IsFalse(lineTestPenMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
            Assert.IsFalse(lineTestPenMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));

        }


        /// <summary>
        /// Test Pen metric results analysis and P/F compare using I-7526 test file.
        /// This test apply the configuration that lead to magnitude fail.
        /// This test tests the automatic fail mechanisim.
        /// </summary>
        [Test]
        public void PenMetricResultsAnalysisMagnitudeFail()
        {
            TestConfiguration testConfiguration = new TestConfiguration()
            {
                // For test simplicity, Ignoring All Antennas
                VerticalStartAntenna = 1,
                VerticalEndAntenna = (-1),
                HorizontalStartAntenna = 1,
                HorizontalEndAntenna = (-1),
                DeviceTypeUnderTest = TestConfiguration.DeviceType.Pen,

                // For this test only, set 1_000 as the high threshold.
                // I.e. the configuration that lead to magnitude fail.
                PenBeaconLegacyMagnitudeHighLimit = 1_000
            };

            SensorConfiguration sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27
            };

            // Parse test file
            MessageHandler parseRePortParser = new MessageHandler(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            // Get all messages from the record file. 
            List<byte[]> reports = parseRePortParser.ReadMessageFromFile(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            LineTestPenMetricLogic lineTestPenMetricLogic
               = new LineTestPenMetricLogic(testConfiguration, sensorConfiguration);

            foreach (byte[] report in reports)
            {
                lineTestPenMetricLogic.AnalyzeRawDataBuffer(report);
                lineTestPenMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Expects at least one antenna on each axis to be neither "P" nor "DC".
            Assert.IsFalse(lineTestPenMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
            Assert.IsFalse(lineTestPenMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
        }

        /// <summary>
        /// Test Pen metric results analysis and P/F compare using I-7526 test file.
        /// This test should PASS all tests.
        /// </summary>
        [Test]
        public void PenMetricResultsAnalysisTest()
        {
            // Default limits are kept, so the recording should pass every tested antenna.
            TestConfiguration testConfiguration = new TestConfiguration()
            {
                // For test simplicity, Ignoring All Antennas
                VerticalStartAntenna = 1,
                VerticalEndAntenna = (-1),
                HorizontalStartAntenna = 1,
                HorizontalEndAntenna = (-1),
                DeviceTypeUnderTest = TestConfiguration.DeviceType.Pen
            };

            SensorConfiguration sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27
            };

            // Parse test file
            MessageHandler parseRePortParser = new MessageHandler(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            // Get all messages from the record file. 
            List<byte[]> reports = parseRePortParser.ReadMessageFromFile(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            LineTestPenMetricLogic lineTestPenMetricLogic
               = new LineTestPenMetricLogic(testConfiguration, sensorConfiguration);

            foreach (byte[] report in reports)
            {
                lineTestPenMetricLogic.AnalyzeRawDataBuffer(report);
                lineTestPenMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Every antenna must be either "P" or tested-and-skipped "DC" for this recording.
            Assert.IsTrue(lineTestPenMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
            Assert.IsTrue(lineTestPenMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));

        }


        /// <summary>
        /// Test Pen metric results analysis and P/F compare using I-7526 test file.
        /// This test should PASS all tests.
        /// </summary>
        [Test]
        public void PenMetricResultsAnalysisTestIgnoreTwoAnntenasForVeritcal()
        {
            // Ignore two first and two last vertical antennas.
            TestConfiguration testConfiguration = new TestConfiguration()
            {
                VerticalStartAntenna = 2,
                VerticalEndAntenna = (-2),
            };

            SensorConfiguration sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27
            };

            // Parse test file
            MessageHandler parseRePortParser = new MessageHandler(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            // Get all messages from the record file. 
            List<byte[]> reports = parseRePortParser.ReadMessageFromFile(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            LineTestPenMetricLogic lineTestPenMetricLogic
               = new LineTestPenMetricLogic(testConfiguration, sensorConfiguration);

            // Number of antennas ignored.
            int ignoredAntennas = Math.Abs(testConfiguration.VerticalEndAntenna)
                + Math.Abs(testConfiguration.VerticalStartAntenna);

            // Number of antennas to test. The rest antennas are ignored.
            int antennasToTest = sensorConfiguration.VerticalAntennas - ignoredAntennas;

            foreach (byte[] report in reports)
            {
                lineTestPenMetricLogic.AnalyzeRawDataBuffer(report);
                lineTestPenMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Every tested vertical antenna must pass, so the "P" count equals exactly the tested
            // count.
            Assert.AreEqual(lineTestPenMetricLogic.
                    MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().Where(x => x == "P").Count(), antennasToTest);
            // Skipped antennas are always reported as "DC", never as a pass or a fail.
            Assert.AreEqual(lineTestPenMetricLogic.
                        MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().Where(x => x == "DC").Count(), ignoredAntennas);
        }


        /// <summary>
        /// Test Pen metric results analysis and P/F compare using I-7526 test file.
        /// This test should PASS all tests.
        /// </summary>
        [Test]
        public void PenMetricResultsAnalysisTestIgnoreTwoAnntenasForHorizental()
        {
            // Ignore two first and two last horizontal antennas.
            TestConfiguration testConfiguration = new TestConfiguration()
            {
                HorizontalStartAntenna = 2,
                HorizontalEndAntenna = (-2),
            };

            SensorConfiguration sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27
            };

            // Parse test file
            MessageHandler parseRePortParser = new MessageHandler(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            // Get all messages from the record file. 
            List<byte[]> reports = parseRePortParser.ReadMessageFromFile(SAMPLE_PEN_RECORDING_FILE_LOCATION);

            LineTestPenMetricLogic lineTestPenMetricLogic
               = new LineTestPenMetricLogic(testConfiguration, sensorConfiguration);

            // Number of antennas ignored.
            int ignoredAntennas = Math.Abs(testConfiguration.HorizontalEndAntenna)
                + Math.Abs(testConfiguration.HorizontalStartAntenna);

            // Number of antennas to test. The rest antennas are ignored.
            int antennasToTest = sensorConfiguration.HorizontalAntennas - ignoredAntennas;

            foreach (byte[] report in reports)
            {
                lineTestPenMetricLogic.AnalyzeRawDataBuffer(report);
                lineTestPenMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // The "P" count must equal the tested count, so every tested horizontal antenna must
            // pass.
            Assert.AreEqual(lineTestPenMetricLogic.
                 MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().Where(x => x == "P").Count(), antennasToTest);
            Assert.AreEqual(lineTestPenMetricLogic.
                         MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().Where(x => x == "DC").Count(), ignoredAntennas);
        }
    }
}
