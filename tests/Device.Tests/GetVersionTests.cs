using DigitizerTools.Common;
using NCPTransportAPI.NCPTypes;
using NUnit.Framework;

namespace Device.Tests
{
    [TestFixture]
    public class GetVersionTests : DeviceTestBase
    {
        [Test]
        public void ReadsAllVersions()
        {
            var (exitCode, output) = RunMideMex("Digitizer", "-t", "GetVersion");

            Assert.AreEqual(0, exitCode);
            StringAssert.Contains("Bootloader version: 105 Source 1", output);
            StringAssert.Contains("FW version: 2.5.1234", output);
            StringAssert.Contains("Middleware version: 1.4.77", output);
        }

        [Test]
        public void FullFirmwareVersionShowsClassAndType()
        {
            var (exitCode, output) = RunMideMex("Digitizer", "-t", "GetVersion", "-v", "Firmware", "-f");

            Assert.AreEqual(0, exitCode);
            StringAssert.Contains("Version 2.5.1234, Platform 3.2", output);
            StringAssert.Contains("Class: G5 iTouch LFF Operational", output);
            StringAssert.Contains("Type:Factory", output);
            StringAssert.DoesNotContain("Bootloader version", output);
        }

        [Test]
        public void BootloaderOnlyPrintsBootloader()
        {
            var (exitCode, output) = RunMideMex("Digitizer", "-t", "GetVersion", "-v", "Bootloader");

            Assert.AreEqual(0, exitCode);
            StringAssert.Contains("Bootloader version: 105 Source 1", output);
            StringAssert.DoesNotContain("FW version", output);
            StringAssert.DoesNotContain("Middleware", output);
        }

        [Test]
        public void EmptyBootloaderVersionFailsTheCommand()
        {
            var saved = State.BlVersion;
            State.BlVersion = new BootLoaderVersion();
            try
            {
                var (exitCode, output) = RunMideMex("Digitizer", "-t", "GetVersion", "-v", "Bootloader");

                Assert.AreEqual((int)FirmwareErrorCodes.CommandFailed, exitCode);
                StringAssert.Contains("Bootloader version: N\\A", output);
            }
            finally
            {
                State.BlVersion = saved;
            }
        }

        [Test]
        public void NoDeviceGivesConnectionFailure()
        {
            var (exitCode, output) = RunMideMexOnPorts(FreePort(), FreePort(), "Digitizer", "-t", "GetVersion");

            Assert.AreEqual((int)FirmwareErrorCodes.ConnectionFailed, exitCode);
            StringAssert.Contains("Failed to connect to device", output);
        }
    }
}
