/*
 * Runs MideMexCommandHandler.RunMideMexCommand with argument arrays shaped like a command line and
 * checks the exit code it returns. For usage output, the tests also check what it writes to the
 * console. Each test builds a fresh handler, so nothing carries over between tests.
 */
using System;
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
            // Points the Version tool at the file of the assembly that holds the handler, so the
            // path given after -v always exists.
            string assembly = typeof(MideMexCommandHandler).Assembly.Location;

            new MideMexCommandHandler().RunMideMexCommand(new[] { "Infra", "-t", "Version", "-v", assembly }, out int exitCode, out _);

            Assert.AreEqual(0, exitCode);
        }

        [Test]
        public void VersionToolFailsOnMissingAssembly()
        {
            // The path names a file under the temp folder that is not expected to be there.
            new MideMexCommandHandler().RunMideMexCommand(new[] { "Infra", "-t", "Version", "-v", Path.Combine(Path.GetTempPath(), "missing.dll") }, out int exitCode, out _);

            Assert.AreEqual(-4, exitCode);
        }

        [TestCase("Infra", "-t", "NoSuchTool")]
        [TestCase("Infra")]
        public void BadCommandGivesUsageCode(params string[] args)
        {
            new MideMexCommandHandler().RunMideMexCommand(args, out int exitCode, out _);

            Assert.AreEqual(MideMexCommandHandler.UsageErrorCode, exitCode);
        }

        /// <summary>
        /// --help asks for the usage: the options, with an error line only for an unknown option.
        /// </summary>
        [TestCase("--help", false)]
        [TestCase("--bogus", true)]
        public void ToolUsageShowsErrorsOnlyForBadOptions(string option, bool error)
        {
            // Console output goes to a StringWriter so the usage text can be inspected. The
            // finally block restores the original writer even if the call throws, so later tests
            // are not left writing into this buffer.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            int exitCode;
            try
            {
                new MideMexCommandHandler().RunMideMexCommand(new[] { "Infra", "-t", "Version", option }, out exitCode, out _);
            }
            finally
            {
                Console.SetOut(console);
            }

            // Both cases end with the same code, so only the printed text tells a help request
            // from a bad option.
            Assert.AreEqual(MideMexCommandHandler.UsageErrorCode, exitCode);
            StringAssert.Contains("--version-assembly-name", output.ToString());
            Assert.AreEqual(error, output.ToString().Contains("Unknown option"));
        }
    }
}
