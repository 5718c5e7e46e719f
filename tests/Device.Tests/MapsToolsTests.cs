using System;
using System.IO;
using System.Linq;
using Digitizer.MapsTestTool.Logic;
using DigitizerStandIn;
using DigitizerTools.Common;
using NCPTransportAPI.NCPTypes;
using NUnit.Framework;

namespace Device.Tests
{
    /// <summary>
    /// The map tools (Maps, MapsTest, ReadWriteMaps) against the stand-in's 6 x 4 sensor, whose
    /// band 0 base map holds 1000 + 300 h + 50 v (calculated values 32 down to 19).
    /// </summary>
    [TestFixture]
    public class MapsToolsTests : DeviceTestBase
    {
        private string _folder;

        [SetUp]
        public void CreateFolder()
        {
            _folder = Path.Combine(Path.GetTempPath(), "MapsToolsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        [TearDown]
        public void DeleteFolder()
        {
            Directory.Delete(_folder, true);
        }

        [TestCase("-b", "0x01", "1000,1050,1100,1150,", "2500,2550,2600,2650,")]
        [TestCase("-j", "0x51", "2000,2050,2100,2150,", "3500,3550,3600,3650,")]
        public void MapsWritesOneRowPerAntenna(string map, string mapType, string firstRow, string lastRow)
        {
            string file = Path.Combine(_folder, "base.csv");

            var (exitCode, _) = RunMideMex("Digitizer", "-t", "Maps", map, "--band", "0", "--outfile", file);

            Assert.AreEqual(0, exitCode);
            string[] lines = File.ReadAllLines(file);
            CollectionAssert.AreEqual(new[] { $"MapType,{mapType},Height,6,Width,4,", "Band ID,0,", "Mag Shift,4,", "Mag Accuracy,16," }, lines.Take(4));
            Assert.AreEqual(DeviceState.MAP_H_ANTENNAS, lines.Length - 4);
            Assert.AreEqual(firstRow, lines[4]);
            Assert.AreEqual(lastRow, lines[9]);
        }

        [TestCase("b0:10,40", MapTestErrorCodes.Success, "P,P,P,P,")]
        [TestCase("b0:25,40", MapTestErrorCodes.CalcualtedMapValOutOfLimitsLow, "CalcVal,24,@(2,2)")]
        [TestCase("b0:10,30", MapTestErrorCodes.CalcualtedMapValOutOfLimitsHigh, "CalcVal,32,@(0,0)")]
        [TestCase("k0:25,40", MapTestErrorCodes.CalcualtedMapValOutOfLimitsLow, "CalcVal,22,@(0,0)")]
        public void MapsTestChecksCalculatedLimits(string limits, MapTestErrorCodes expected, string reported)
        {
            string file = Path.Combine(_folder, "test.csv");

            var (exitCode, _) = RunMideMex("Digitizer", "-t", "MapsTest", "--limits", limits, "--outfile", file, "--noTimeExtensionOutfile");

            Assert.AreEqual((int)expected, exitCode);
            StringAssert.Contains(reported, File.ReadAllText(file));
        }

        /// <summary>
        /// With no --limits there are no calculated limits, and every region stays on; a map
        /// tested after one with limits has none of its own. The finger effect map (10 h + v) has
        /// row sums 6, 46, ... 206.
        /// </summary>
        [TestCase("--sa b0", MapTestErrorCodes.Success, "No saturation issues identified")]
        [TestCase("--sa f", MapTestErrorCodes.Success, "Test Summary")]
        [TestCase("--hu b0:0.5,0.01,0.5,0.5,0.5", MapTestErrorCodes.UniformityOutOfLimits, "Uniformity Failed at index-1")]
        [TestCase("--hu f:0.5,0.5,0.5,0.5,0.5", MapTestErrorCodes.UniformityOutOfLimits, "Uniformity Failed at index-0")]
        [TestCase("--hu f:7,1,0.5,0.5,0.5", MapTestErrorCodes.Success, "No uniformity issues identified")]
        [TestCase("--vu b0:0.001,0.001,0.001 --ilx", MapTestErrorCodes.UniformityOutOfLimits, "Uniformity Failed at index-2 limit=0.001, calculated=0.014, sum[2->3]=149, sum[3->4]=147")]
        [TestCase("--limits b0:19,32 --hu f:7,1,0.5,0.5,0.5", MapTestErrorCodes.Success, "No uniformity issues identified")]
        public void MapsTestRunsWithoutCalculatedLimits(string options, MapTestErrorCodes expected, string reported)
        {
            string file = Path.Combine(_folder, "test.csv");

            var (exitCode, _) = RunMideMex(new[] { "Digitizer", "-t", "MapsTest" }.Concat(options.Split(' ')).Concat(new[] { "--outfile", file, "--noTimeExtensionOutfile" }).ToArray());

            Assert.AreEqual((int)expected, exitCode);
            string report = File.ReadAllText(file);
            StringAssert.Contains(reported, report);
            StringAssert.DoesNotContain("System.Text", report);
        }

        [Test]
        public void MapsTestRunsTheStagesALimitsFileGives()
        {
            string limits = Path.Combine(_folder, "limits.csv");
            string file = Path.Combine(_folder, "test.csv");
            // Calculated limits only: no Saturation, hu or vu lines.
            File.WriteAllText(limits, "r:0,b0:,25,40\n");

            var (exitCode, _) = RunMideMex("Digitizer", "-t", "MapsTest", "--limitFile", limits, "--outfile", file, "--noTimeExtensionOutfile");

            Assert.AreEqual((int)MapTestErrorCodes.CalcualtedMapValOutOfLimitsLow, exitCode);
            StringAssert.Contains("CalcVal,24,@(2,2)", File.ReadAllText(file));
        }

        /// <summary>
        /// The device leaves region 0 unused and gives region 1 the whole sensor.
        /// </summary>
        [Test]
        public void MapsTestChecksTheRegionTheDeviceGives()
        {
            var saved = State.RegionConfig;
            State.RegionConfig = new RegionConfigurationByteAntIndices
            {
                RegionActiveMode = new byte[4],
                AntennasRegions = new[] { saved.AntennasRegions[1], saved.AntennasRegions[0], saved.AntennasRegions[2], saved.AntennasRegions[3] }
            };
            string file = Path.Combine(_folder, "test.csv");
            try
            {
                var (exitCode, _) = RunMideMex("Digitizer", "-t", "MapsTest", "--hu", "f:0.5,0.5,0.5,0.5,0.5", "--outfile", file, "--noTimeExtensionOutfile");

                Assert.AreEqual((int)MapTestErrorCodes.UniformityOutOfLimits, exitCode);
                StringAssert.Contains("Uniformity Failed at index-0", File.ReadAllText(file));
            }
            finally
            {
                State.RegionConfig = saved;
            }
        }

        [Test]
        public void ReadWriteMapsRestoresTheFlashItRead()
        {
            byte[] savedFlash = (byte[])State.Flash.Clone();
            bool savedValid = State.CalibrationMapsValid;
            string prefix = _folder + Path.DirectorySeparatorChar;
            try
            {
                Assert.AreEqual(0, RunMideMex("Digitizer", "-t", "ReadWriteMaps", "-m", "0", "-p", prefix).exitCode);
                Array.Clear(State.Flash, 0, State.Flash.Length);

                Assert.AreEqual(0, RunMideMex("Digitizer", "-t", "ReadWriteMaps", "-m", "1", "-p", prefix).exitCode);

                CollectionAssert.AreEqual(savedFlash, State.Flash);
                Assert.AreEqual(State.FwVersion.Platform.PlatformMajor + State.FwVersion.Platform.PlatformMinor, State.FlashPlatformVersion);
                Assert.IsFalse(State.StopCycle);
            }
            finally
            {
                State.Flash = savedFlash;
                State.CalibrationMapsValid = savedValid;
            }
        }

        [Test]
        public void ReadWriteMapsWithoutMapFilesFails()
        {
            bool savedValid = State.CalibrationMapsValid;
            try
            {
                var (exitCode, output) = RunMideMex("Digitizer", "-t", "ReadWriteMaps", "-m", "1", "-p", _folder + Path.DirectorySeparatorChar);

                Assert.AreEqual((int)FirmwareErrorCodes.ERROR_INVALID_PARAMS, exitCode);
                StringAssert.Contains("Map_0 not found", output);
            }
            finally
            {
                State.CalibrationMapsValid = savedValid;
            }
        }
    }
}
