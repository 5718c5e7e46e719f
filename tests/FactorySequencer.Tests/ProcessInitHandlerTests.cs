/*
 * Runs ProcessInitHandler.RunProcess end to end on an ini file written into a fresh temp folder,
 * then reads back the single CSV log it writes and checks the exit code, the Pass or Fail
 * subfolder, the header lines and the step rows. SetUp creates the folder and TearDown deletes it,
 * so each test starts empty. One test instead loads two ini files into ProcessLauncher. The steps
 * call /bin/echo, /bin/true and /bin/sh, so the tests need a Unix-like host.
 */
using System;
using System.IO;
using System.Linq;
using FactorySequencerInfra;
using NUnit.Framework;

namespace FactorySequencer.Tests
{
    [TestFixture]
    public class ProcessInitHandlerTests
    {
        private string _folder;

        [SetUp]
        public void SetUp()
        {
            // The "N" GUID format gives each test its own folder, so runs never share or reuse
            // logs.
            _folder = Path.Combine(Path.GetTempPath(), "FactorySequencerTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        [TearDown]
        public void TearDown()
        {
            // Recursive delete removes seq.ini and the whole out tree with its Pass or Fail
            // subfolder.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Runs "Main Sequence" for serial SN1 and returns the only CSV under the output folder;
        /// Single throws if zero or several logs were written.
        /// </summary>
        private string RunSequence(string ini, string device, out int exitCode)
        {
            var iniPath = Path.Combine(_folder, "seq.ini");
            File.WriteAllText(iniPath, ini);
            var outputFolder = Path.Combine(_folder, "out");

            exitCode = new ProcessInitHandler().RunProcess(iniPath, "Main Sequence", "SN1", outputFolder, device);

            return Directory.GetFiles(outputFolder, "*.csv", SearchOption.AllDirectories).Single();
        }

        [Test]
        public void PassingSequenceIsFiledUnderPass()
        {
            var ini = string.Join(Environment.NewLine,
                "[General]", "Station=Bench", "DEVICE_PATH_OR_IP=", "DEVICE=",
                "[Main Sequence]", "--LOOPSTART 2", "Echo", "--LOOPEND--", "True",
                "[Echo]", "Type=Exe", "CommandString=/bin/echo __DEVICE__", "RCodeBase=0",
                "[True]", "Type=Exe", "CommandString=/bin/true", "RCodeBase=0");

            var log = RunSequence(ini, "127.0.0.1", out var exitCode);
            var lines = File.ReadAllLines(log);

            Assert.AreEqual(0, exitCode);
            Assert.AreEqual("Pass", new FileInfo(log).Directory.Name);
            CollectionAssert.IsSubsetOf(new[] { "Station: Bench", "UUT_SN: SN1", "--device 127.0.0.1" }, lines);
            // LOOPSTART 2 runs Echo twice, True runs once after LOOPEND, and exactly one summary
            // row starts with PASS.
            Assert.AreEqual(2, lines.Count(l => l.StartsWith("Echo,PASS,")));
            Assert.AreEqual(1, lines.Count(l => l.StartsWith("True,PASS,")));
            Assert.AreEqual(1, lines.Count(l => l.StartsWith("PASS,")));
        }

        [Test]
        public void ReloadingTwoIniFilesKeepsTheSequencesOfBoth()
        {
            var first = Path.Combine(_folder, "first.ini");
            var second = Path.Combine(_folder, "second.ini");
            File.WriteAllLines(first, new[] { "[Main Sequence]", "True", "[True]", "Type=Exe", "CommandString=/bin/true", "RCodeBase=0" });
            File.WriteAllLines(second, new[] { "[Recovery Sequence]", "True", "[True]", "Type=Exe", "CommandString=/bin/true", "RCodeBase=0" });
            var launcher = new ProcLauncherInfra.ProcessLauncher();

            launcher.ReloadConfigurations(new[] { first, second });

            // AreEquivalent ignores order; the [True] section appears in both files, yet both
            // sequence names must be listed.
            CollectionAssert.AreEquivalent(new[] { "Main Sequence", "Recovery Sequence" }, launcher.Configurations);
        }

        [Test]
        public void FailingStepRunsItsOnFailSequence()
        {
            var ini = string.Join(Environment.NewLine,
                "[Main Sequence]", "--ON_FAIL-- Recovery Sequence", "Fail", "True",
                "[Recovery Sequence]", "Recover",
                "[Fail]", "Type=Exe", "CommandString=/bin/sh -c \"exit 3\"", "RCodeBase=100",
                "[True]", "Type=Exe", "CommandString=/bin/true", "RCodeBase=0",
                "[Recover]", "Type=Exe", "CommandString=/bin/echo recovered", "RCodeBase=0");

            var log = RunSequence(ini, "", out var exitCode);
            var lines = File.ReadAllLines(log);

            // 103 is RCodeBase 100 plus the shell's exit code 3.
            Assert.AreEqual(103, exitCode);
            Assert.AreEqual("Fail", new FileInfo(log).Directory.Name);
            Assert.AreEqual(1, lines.Count(l => l.StartsWith("Fail,FAIL,") && l.EndsWith(",103")));
            // With no True row, the sequence stops at the failing step, and the "recovered" line
            // shows the ON_FAIL sequence ran.
            Assert.AreEqual(0, lines.Count(l => l.StartsWith("True,")));
            CollectionAssert.Contains(lines, "recovered");
            Assert.AreEqual(1, lines.Count(l => l.StartsWith("FAIL,") && l.EndsWith(",103,")));
        }
    }
}
