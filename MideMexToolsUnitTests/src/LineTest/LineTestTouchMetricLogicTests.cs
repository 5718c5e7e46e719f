/*
 * Tests for the touch-metric stage of the line test, driven by a recorded touch log. Each analysis
 * test reads the recording into a list of messages through MessageHandler. It feeds every message
 * to LineTestTouchMetricLogic, calling AnalyzeRawDataBuffer and then AnalyzeTestResult. After a
 * fixed wait it inspects the per-antenna verdict arrays. Passing cases expect only "P" or "DC"
 * verdicts; lowering a magnitude limit must produce at least one other verdict; start and end
 * offsets set how many antennas are marked "DC".
 */
using NUnit.Framework;
using System;
using Digitizer.LineTestTool.Logic;
using System.IO;
using NCPTransportAPI.NCPTypes;
using System.Linq;
using System.Threading;

namespace MideMex.ToolsUnitTests.LineTest
{
    public class LineTestTouchMetricLogicTests
    {
        /// <summary>
        /// The recording is expected to pass with default limits, so the fail tests get their
        /// failures only by tightening one limit.
        /// </summary>
        private static readonly string SAMPLE_FILE_NAME = "TouchRecordPass.log";
        private static readonly string RECORDING_FOLDER_NAME = "Dumps";
        private static readonly string LINETEST_FOLDER_NAME = "LineTest";
        /// <summary>
        /// Climbs three directory levels above the working directory, then descends into
        /// LineTest/Dumps, so the tests depend on being run from a fixed depth below the folder
        /// that holds the recordings.
        /// </summary>
        private readonly string SAMPLE_TOUCH_RECORDING_FILE_LOCATION = Path.Join(Directory.GetParent(Environment.CurrentDirectory).Parent.Parent.FullName, LINETEST_FOLDER_NAME, RECORDING_FOLDER_NAME, SAMPLE_FILE_NAME);
        /// <summary>
        /// Milliseconds slept after the last message; the assertions read MetricResults only after
        /// this delay.
        /// </summary>
        private const int WAIT_TIMEOUT_TO_PROCESS_REPORTS = 5000;

        [Test]
        public void InitLineTestTouchMetricLogic()
        {
            // Start 1 and end -1 are the offsets shared by most tests here; the ignore tests below
            // treat the absolute values of both as the number of edge antennas excluded.
            var testConfiguration = new TestConfiguration
            {
                VerticalStartAntenna = 1,
                VerticalEndAntenna = -1,
            };
            var sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 5,
                VerticalAntennas = 5,
            };

            var lineTetsTouchMetricLogic = new LineTestTouchMetricLogic(testConfiguration, sensorConfiguration);
            // A freshly built logic object has received no data, so the test must not report
            // itself finished.
            Assert.IsFalse(lineTetsTouchMetricLogic.IsTestFinished);
        }

        [Test]
        public void InitTouchMetricResults()
        {
            var testConfiguration = new TestConfiguration
            {
                VerticalStartAntenna = 1,
                VerticalEndAntenna = -1,
            };
            var sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27,
            };

            // Each result map must be sized horizontal by vertical, here 21 by 27, matching the
            // sensor rather than the configured start and end range.
            var touchMetricResults = new TouchMetricResults(testConfiguration, sensorConfiguration);
            Assert.AreEqual(touchMetricResults.RelativeTestFinalResults.GetLength(0), sensorConfiguration.HorizontalAntennas);
            Assert.AreEqual(touchMetricResults.RelativeTestFinalResults.GetLength(1), sensorConfiguration.VerticalAntennas);
            Assert.AreEqual(touchMetricResults.RelativeMinTestFinalResults.GetLength(0), sensorConfiguration.HorizontalAntennas);
            Assert.AreEqual(touchMetricResults.RelativeMinTestFinalResults.GetLength(1), sensorConfiguration.VerticalAntennas);
            Assert.AreEqual(touchMetricResults.RelativeMinTestFinalResults.GetLength(0), sensorConfiguration.HorizontalAntennas);
            Assert.AreEqual(touchMetricResults.RelativeMaxTestFinalResults.GetLength(1), sensorConfiguration.VerticalAntennas);
        }

        [Test]
        public void TouchMetricResultsAnalysisMinMapFail()
        {
            // Same setup as the passing analysis test except for
            // TouchRelativeMinMagnitudeHighLimit = 20, which should push some antennas of the
            // recording past the limit.
            var testConfiguration = new TestConfiguration
            {
                VerticalStartAntenna = 1,
                VerticalEndAntenna = -1,
                HorizontalStartAntenna = 1,
                HorizontalEndAntenna = -1,
                DeviceTypeUnderTest = TestConfiguration.DeviceType.Debi,
                TouchRelativeMinMagnitudeHighLimit = 20,
            };
            var sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27,
            };

            var messageHandler = new MessageHandler(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);
            var messages = messageHandler.ReadMessageFromFile(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);

            var lineTetsTouchMetricLogic = new LineTestTouchMetricLogic(testConfiguration, sensorConfiguration);
            foreach (var message in messages)
            {
                // Both calls are made for every message in this order, so the result is
                // re-evaluated after each buffer rather than once at the end.
                lineTetsTouchMetricLogic.AnalyzeRawDataBuffer(message);
                lineTetsTouchMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Cast<string> flattens the verdict array, and the assertion holds only if at least
            // one antenna has a verdict other than pass ("P") or excluded ("DC").
            Assert.IsFalse(lineTetsTouchMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
            Assert.IsFalse(lineTetsTouchMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
        }

        [Test]
        public void TouchMetricResultsAnalysisMaxMapFail()
        {
            // Mirrors the min-map fail test, but tightens TouchRelativeMaxMagnitudeHighLimit to 20
            // instead.
            var testConfiguration = new TestConfiguration
            {
                VerticalStartAntenna = 1,
                VerticalEndAntenna = -1,
                HorizontalStartAntenna = 1,
                HorizontalEndAntenna = -1,
                DeviceTypeUnderTest = TestConfiguration.DeviceType.Debi,
                TouchRelativeMaxMagnitudeHighLimit = 20,
            };
            var sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27,
            };

            var messageHandler = new MessageHandler(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);
            var messages = messageHandler.ReadMessageFromFile(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);

            var lineTetsTouchMetricLogic = new LineTestTouchMetricLogic(testConfiguration, sensorConfiguration);
            foreach (var message in messages)
            {
                lineTetsTouchMetricLogic.AnalyzeRawDataBuffer(message);
                lineTetsTouchMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            Assert.IsFalse(lineTetsTouchMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
            Assert.IsFalse(lineTetsTouchMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
        }

        [Test]
        public void TouchMetricResultsAnalysisTest()
        {
            // No limits are overridden, so the recording must yield only "P" or "DC" on both axes.
            var testConfiguration = new TestConfiguration
            {
                VerticalStartAntenna = 1,
                VerticalEndAntenna = -1,
                HorizontalStartAntenna = 1,
                HorizontalEndAntenna = -1,
                DeviceTypeUnderTest = TestConfiguration.DeviceType.Debi,
            };
            var sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27,
            };

            var messageHandler = new MessageHandler(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);
            var messages = messageHandler.ReadMessageFromFile(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);

            var lineTetsTouchMetricLogic = new LineTestTouchMetricLogic(testConfiguration, sensorConfiguration);
            foreach (var message in messages)
            {
                lineTetsTouchMetricLogic.AnalyzeRawDataBuffer(message);
                lineTetsTouchMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Both axes must be free of any other verdict for the recording to count as a pass.
            Assert.IsTrue(lineTetsTouchMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
            Assert.IsTrue(lineTetsTouchMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().All(x => x == "P" || x == "DC"));
        }

        [Test]
        public void TouchMetricResultsAnalysisTestIgnoreTwoAnntenasForVeritcal()
        {
            // Only the vertical offsets are set here; the horizontal offsets keep their
            // TestConfiguration defaults and are not asserted.
            var testConfiguration = new TestConfiguration
            {
                VerticalStartAntenna = 2,
                VerticalEndAntenna = -2,
            };
            var sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27,
            };

            var messageHandler = new MessageHandler(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);
            var messages = messageHandler.ReadMessageFromFile(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);

            var lineTetsTouchMetricLogic = new LineTestTouchMetricLogic(testConfiguration, sensorConfiguration);

            // Absolute values are summed because the end offset is negative; 2 + |-2| = 4 antennas
            // are expected to be excluded.
            var ignoredAntennas = Math.Abs(testConfiguration.VerticalEndAntenna) + Math.Abs(testConfiguration.VerticalStartAntenna);
            // 27 vertical antennas minus 4 excluded gives 23 antennas that should be evaluated and
            // pass.
            var antennasToClac = sensorConfiguration.VerticalAntennas - ignoredAntennas;
            foreach (var message in messages)
            {
                lineTetsTouchMetricLogic.AnalyzeRawDataBuffer(message);
                lineTetsTouchMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Exactly 23 vertical verdicts must be "P" and exactly 4 must be "DC", so any stray
            // verdict or a miscounted offset breaks one of the two equalities.
            Assert.AreEqual(lineTetsTouchMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().Where(x => x == "P").Count(), antennasToClac);
            Assert.AreEqual(lineTetsTouchMetricLogic.MetricResults.FinalResultsVerticalAntennas.Cast<string>().ToList().Where(x => x == "DC").Count(), ignoredAntennas);
        }

        [Test]
        public void TouchMetricResultsAnalysisTestIgnoreTwoAnntenasForHorizental()
        {
            // Horizontal counterpart of the vertical ignore test, leaving the vertical offsets at
            // their defaults.
            var testConfiguration = new TestConfiguration
            {
                HorizontalStartAntenna = 2,
                HorizontalEndAntenna = -2,
            };
            var sensorConfiguration = new SensorConfiguration()
            {
                HorizontalAntennas = 21,
                VerticalAntennas = 27,
            };

            var messageHandler = new MessageHandler(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);
            var messages = messageHandler.ReadMessageFromFile(SAMPLE_TOUCH_RECORDING_FILE_LOCATION);

            var lineTetsTouchMetricLogic = new LineTestTouchMetricLogic(testConfiguration, sensorConfiguration);

            var ignoredAntennas = Math.Abs(testConfiguration.HorizontalEndAntenna) + Math.Abs(testConfiguration.HorizontalStartAntenna);
            // 21 horizontal antennas minus the 4 excluded gives 17 expected "P" verdicts.
            var antennasToClac = sensorConfiguration.HorizontalAntennas - ignoredAntennas;
            foreach (var message in messages)
            {
                lineTetsTouchMetricLogic.AnalyzeRawDataBuffer(message);
                lineTetsTouchMetricLogic.AnalyzeTestResult();
            }

            Thread.Sleep(WAIT_TIMEOUT_TO_PROCESS_REPORTS);

            // Each assertion holds only when every horizontal antenna is either evaluated to "P"
            // or excluded as "DC".
            Assert.AreEqual(lineTetsTouchMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().Where(x => x == "P").Count(), antennasToClac);
            Assert.AreEqual(lineTetsTouchMetricLogic.MetricResults.FinalResultsHorizontalAntennas.Cast<string>().ToList().Where(x => x == "DC").Count(), ignoredAntennas);
        }
    }
}
