using System.IO;
using NUnit.Framework;
using SLEETTools.Common;

namespace Device.Tests
{
    [TestFixture]
    public class ShortsDetectionTests : DeviceTestBase
    {
        private string _report;

        [SetUp]
        public void NewReportPath()
        {
            // A fresh random path per test keeps an earlier test's report from satisfying these
            // asserts; the tool writes the report here through -o.
            _report = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        }

        [TearDown]
        public void DeleteReport()
        {
            // File.Delete does not throw when the file is absent, which matters after a run that
            // never writes a report.
            File.Delete(_report);
        }

        [Test]
        public void AllLinesInLimitsPass()
        {
            var (exitCode, output) = RunShortsDetection(Example("topology.csv"));

            Assert.AreEqual(0, exitCode, output);
            string report = File.ReadAllText(_report);
            StringAssert.Contains("Horizontal Short Detection Test,P,P,P,P,", report);
            StringAssert.Contains("Shorts Test Horizontal passed", report);
            StringAssert.Contains("Shorts Test Vertical passed", report);
        }

        [Test]
        public void ShortedLineFailsAndIsMarked()
        {
            // V1 is pad 1 of ayalon 1 in the example topology; a quarter of its reference is below
            // the 0.8 x reference limit.
            ushort saved = State.ShortsDetectionValues[1][1];
            // With 1000 mV as the reference, 8192 reads as 250 mV, under the 0.8 x 1000 = 800 mV
            // limit. State is shared, so the finally block restores the saved value for later
            // tests.
            State.ShortsDetectionValues[1][1] = 8192;
            try
            {
                var (exitCode, output) = RunShortsDetection(Example("topology.csv"));

                Assert.AreEqual((int)SLEETErrorCodes.ShortsDetectionValueLowerThanMin, exitCode, output);
                string report = File.ReadAllText(_report);
                // Only the vertical line on pad 1 fails; the horizontal lines keep passing.
                StringAssert.Contains("Vertical Short mV Magnitude,1000,250,1000,", report);
                StringAssert.Contains("Vertical Short Detection Test,P,F,P,", report);
                StringAssert.Contains("Shorts Test Horizontal passed", report);
                StringAssert.Contains("Shorts Test Vertical failed", report);
            }
            finally
            {
                State.ShortsDetectionValues[1][1] = saved;
            }
        }

        [Test]
        public void TopologySavedOnWindowsWithoutSioColumnsPasses()
        {
            // CRLF line endings, rows of the three required columns only, no newline after the last row.
            string topology = Path.GetTempFileName();
            // The empty trailing columns are stripped and the last newline trimmed before LF
            // becomes CRLF, because once converted, ",,\n" and a trailing "\n" would no longer
            // match.
            File.WriteAllText(topology, File.ReadAllText(Example("topology.csv")).Replace(",,\n", "\n").TrimEnd('\n').Replace("\n", "\r\n"));
            try
            {
                var (exitCode, output) = RunShortsDetection(topology);

                Assert.AreEqual(0, exitCode, output);
                StringAssert.Contains("Horizontal Short Detection Test,P,P,P,P,", File.ReadAllText(_report));
            }
            finally
            {
                File.Delete(topology);
            }
        }

        [Test]
        public void MissingTopologyFileFailsWithoutReport()
        {
            var (exitCode, output) = RunShortsDetection(Path.Combine(Path.GetTempPath(), "no_such_topology.csv"));

            Assert.AreEqual((int)SLEETErrorCodes.InternalError, exitCode);
            StringAssert.Contains("LoadHwConfigAndLimits failed", output);
            // The tool must fail while loading the topology, before any report file is created.
            FileAssert.DoesNotExist(_report);
        }

        private (int exitCode, string output) RunShortsDetection(string topology)
        {
            return RunMideMex("SLEET", "-t", "ShortsDetection", "-p", topology, "-l", Example("limits.csv"), "-o", _report);
        }

        /// <summary>
        /// A file of the tool's example data, found from the test folder up to the repository root.
        /// </summary>
        private static string Example(string name)
        {
            var folder = new DirectoryInfo(TestContext.CurrentContext.TestDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "SLEETShortsDetectionTool")))
            {
                folder = folder.Parent;
            }

            return Path.Combine(folder.FullName, "SLEETShortsDetectionTool", "example", name);
        }
    }
}
