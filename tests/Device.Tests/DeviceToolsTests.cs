using Digitizer.GetSerialNumberTool;
using DigitizerTools.Common;
using NUnit.Framework;

namespace Device.Tests
{
    /// <summary>
    /// Calibration, TDMReplacementMode, TriggerTesterMode, InvalidateMaps, IsCalibrationValid and
    /// GetSerialNumber run through MideMex against the stand-in.
    /// </summary>
    [TestFixture]
    public class DeviceToolsTests : DeviceTestBase
    {
        [Test]
        public void CalibrationCompletesAndReadShowsWrittenStation()
        {
            // Station 7 is written here so that the read below has a known value to find.
            var (exitCode, output) = RunMideMex("Digitizer", "-t", "Calibration", "-k", "7");

            Assert.AreEqual(0, exitCode);
            StringAssert.Contains("Calibration in process", output);
            StringAssert.Contains("Calibration OK", output);

            (exitCode, output) = RunMideMex("Digitizer", "-t", "Calibration", "-r");

            Assert.AreEqual(0, exitCode);
            // The trailing space pins the number, so an output such as "Station 70" would not
            // match.
            StringAssert.Contains("Station 7 ", output);
        }

        [Test]
        public void CalibrationFinishingWithinMinimumTimeFails()
        {
            int saved = State.CalibrationPolls;
            // With CalibrationPolls at 1 the calibration ends too quickly, which the tool must
            // reject with EXECUTION_FAILD_ERROR and the message checked below.
            State.CalibrationPolls = 1;
            try
            {
                var (exitCode, output) = RunMideMex("Digitizer", "-t", "Calibration");

                Assert.AreEqual((int)FirmwareErrorCodes.EXECUTION_FAILD_ERROR, exitCode);
                StringAssert.Contains("Calibration process can not be so fast", output);
            }
            finally
            {
                State.CalibrationPolls = saved;
            }
        }

        /// <summary>
        /// These tools refuse a nonzero entity index at or above the device's entity count before
        /// sending anything (the remote transport reports no entities).
        /// </summary>
        [TestCase("Calibration", "-r")]
        [TestCase("Calibration", "-k", "3")]
        [TestCase("InvalidateMaps")]
        [TestCase("IsCalibrationValid")]
        public void EntityIndexOutOfRangeIsRefused(params string[] toolArgs)
        {
            // Entity index 1 is nonzero and not below an entity count of 0, so each tool must
            // refuse it before sending, with SendCommandToFwFailed.
            var (exitCode, output) = RunTool(toolArgs, "-s", "1");

            Assert.AreEqual((int)FirmwareErrorCodes.SendCommandToFwFailed, exitCode);
            StringAssert.Contains("Invalid entity index 1!", output);
        }

        [Test]
        public void TdmTriggerThenGetShowsReplacementMode()
        {
            try
            {
                var (exitCode, _) = RunMideMex("Digitizer", "-t", "TDMReplacementMode", "--trigger");
                Assert.AreEqual(0, exitCode);

                var (getCode, output) = RunMideMex("Digitizer", "-t", "TDMReplacementMode", "--get");
                Assert.AreEqual(0, getCode);
                StringAssert.Contains("TDM Mode: 1", output);
            }
            finally
            {
                // Reset to 0 even when an assertion fails, so the trigger above does not leak into
                // other TDM tests.
                State.TdmMode = 0;
            }
        }

        /// <summary>
        /// The first case passes both options and the empty case passes neither; each must be
        /// rejected as invalid usage.
        /// </summary>
        [TestCase("--get", "--trigger")]
        [TestCase]
        public void TdmNeedsExactlyOneOfGetAndTrigger(params string[] options)
        {
            // An empty case reaches RunTool as "Digitizer -t TDMReplacementMode" followed only by
            // the connection options.
            var (exitCode, output) = RunTool(new[] { "TDMReplacementMode" }, options);

            Assert.AreEqual((int)FirmwareErrorCodes.FWE_INVALID_USAGE, exitCode);
            StringAssert.Contains("Invalid usage", output);
        }

        [Test]
        public void TesterModeSetThenGet()
        {
            try
            {
                var (exitCode, _) = RunMideMex("Digitizer", "-t", "TriggerTesterMode", "-a", "Set", "-m", "TesterMode");
                Assert.AreEqual(0, exitCode);

                var (getCode, output) = RunMideMex("Digitizer", "-t", "TriggerTesterMode", "-a", "Get");
                Assert.AreEqual(0, getCode);
                StringAssert.Contains("mode is Tester", output);

                // The options here are given as numbers, and the exit code is not checked; the
                // assertion holds only if this run cleared the tester mode that was set above.
                RunMideMex("Digitizer", "-t", "TriggerTesterMode", "-a", "0", "-m", "1");
                Assert.IsFalse(State.TesterMode);
            }
            finally
            {
                State.TesterMode = false;
            }
        }

        [Test]
        public void InvalidateMapsThenIsCalibrationValidReportsInvalid()
        {
            try
            {
                var (exitCode, _) = RunMideMex("Digitizer", "-t", "InvalidateMaps", "-b");
                Assert.AreEqual(0, exitCode);
                Assert.IsFalse(State.CalibrationMapsValid);

                var (validCode, output) = RunMideMex("Digitizer", "-t", "IsCalibrationValid");
                // Invalid maps give the FAILURE exit code rather than a transport error.
                Assert.AreEqual((int)FirmwareErrorCodes.FAILURE, validCode);
                StringAssert.Contains("Calibration maps aren't valid", output);
            }
            finally
            {
                // Setting this back to true keeps IsCalibrationValidPassesForValidMaps independent
                // of the order the tests run in.
                State.CalibrationMapsValid = true;
            }
        }

        [Test]
        public void IsCalibrationValidPassesForValidMaps()
        {
            var (exitCode, output) = RunMideMex("Digitizer", "-t", "IsCalibrationValid");

            Assert.AreEqual(0, exitCode);
            StringAssert.Contains("Calibration maps are valid", output);
        }

        [Test]
        public void GetSerialNumberPrintsChipSerialNumber()
        {
            var (exitCode, output) = RunMideMex("Digitizer", "-t", "GetSerialNumber");

            Assert.AreEqual(0, exitCode);
            StringAssert.Contains("Serial Number: 0x123456789ABCDEF", output);
        }

        /// <summary>
        /// An index at or above MAX_CHANNEL_ID reads every entity below it.
        /// </summary>
        [Test]
        public void GetSerialNumberAtMaxChannelReadsEachEntity()
        {
            byte saved = State.EntityCount;
            // With five entities, index 5 makes the tool read entities 0 to 4, and the serial
            // number rises by one per entity.
            State.EntityCount = 5;
            try
            {
                var (exitCode, output) = RunMideMex("Digitizer", "-t", "GetSerialNumber", "-s", "5");

                Assert.AreEqual(0, exitCode);
                StringAssert.Contains("Serial Number: 0x123456789ABCDEF", output);
                // Entity 4 reads 0x123456789ABCDEF + 4 = 0x123456789ABCDF3.
                StringAssert.Contains("Serial Number: 0x123456789ABCDF3", output);
                // 0x...DF4 would be entity 5, which the device does not have, so it must not be
                // read.
                StringAssert.DoesNotContain("0x123456789ABCDF4", output);
            }
            finally
            {
                State.EntityCount = saved;
            }
        }

        /// <summary>
        /// Commands these tools send to an entity the device does not have get return code 3, and
        /// fail at once instead of waiting out every retry.
        /// </summary>
        [TestCase("Failed to get TDM mode", "TDMReplacementMode", "--get")]
        [TestCase("Failed to trigger TDM mode", "TDMReplacementMode", "--trigger")]
        [TestCase("Failed to send set trigger tester mode command", "TriggerTesterMode", "-a", "Get")]
        [TestCase("Failed to send set trigger tester mode command", "TriggerTesterMode", "-a", "Set")]
        [TestCase("Failed to get response from FW", "GetSerialNumber")]
        public void CommandToUnknownEntityFails(string message, params string[] toolArgs)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var (exitCode, output) = RunTool(toolArgs, "-s", "1", "-w", "3000");

            // Finishing under 3000 ms shows that the tool stopped at the first return code 3
            // instead of retrying.
            Assert.Less(stopwatch.ElapsedMilliseconds, 3000);
            Assert.AreEqual((int)FirmwareErrorCodes.SendCommandToFwFailed, exitCode);
            StringAssert.Contains(message, output);
        }

        [Test]
        public void GetSerialNumberOfLockedChipFails()
        {
            // A locked chip must make GetSerialNumber exit with DeviceLocked; the flag is cleared
            // in the finally block.
            State.ChipLocked = true;
            try
            {
                var (exitCode, output) = RunMideMex("Digitizer", "-t", "GetSerialNumber");

                Assert.AreEqual((int)FirmwareErrorCodes.DeviceLocked, exitCode);
                StringAssert.Contains("Device is locked", output);
            }
            finally
            {
                State.ChipLocked = false;
            }
        }

        [Test]
        public void GetSerialNumberWithoutDeviceThrows()
        {
            // FreePort returns a loopback port whose listener has already stopped, so both
            // connects fail, and the exception escapes RunMideMexCommand instead of becoming an
            // exit code.
            Assert.Throws<DutConnectionException>(() =>
                RunMideMexOnPorts(FreePort(), FreePort(), "Digitizer", "-t", "GetSerialNumber"));
        }

        private static (int exitCode, string output) RunTool(string[] toolArgs, params string[] more)
        {
            var args = new System.Collections.Generic.List<string> { "Digitizer", "-t" };
            args.AddRange(toolArgs);
            args.AddRange(more);
            return RunMideMex(args.ToArray());
        }
    }
}
