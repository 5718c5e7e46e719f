using System.IO;
using System.Reflection;
using MideMex.Common;
using NUnit.Framework;

namespace MideMex.Tests
{
    [TestFixture]
    public class MideMexCommandHandlerTests
    {
        [Test]
        public void VersionToolReportsAnAssemblyVersion()
        {
            string assembly = typeof(MideMexCommandHandler).Assembly.Location;

            new MideMexCommandHandler().RunMideMexCommand(new[] { "Infra", "-t", "Version", "-v", assembly }, out int exitCode, out _);

            Assert.AreEqual(0, exitCode);
        }

        [Test]
        public void VersionToolFailsOnMissingAssembly()
        {
            new MideMexCommandHandler().RunMideMexCommand(new[] { "Infra", "-t", "Version", "-v", Path.Combine(Path.GetTempPath(), "missing.dll") }, out int exitCode, out _);

            Assert.AreEqual(-4, exitCode);
        }

        [TestCase("Infra", "-t", "NoSuchTool")]
        [TestCase("Infra", "-t", "Version", "--no-such-option")]
        [TestCase("Infra")]
        public void BadCommandGivesUsageCode(params string[] args)
        {
            new MideMexCommandHandler().RunMideMexCommand(args, out int exitCode, out _);

            Assert.AreEqual(MideMexCommandHandler.UsageErrorCode, exitCode);
        }
    }
}
