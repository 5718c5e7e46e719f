/*
 * Passes the command-line arguments to the command handler, logs the exit code it reports, and
 * returns that code as the process exit status.
 */
using NLog;
using MideMex.Common;

namespace MideMex
{
    class Program
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        static int Main(string[] args)
        {
            new MideMexCommandHandler().RunMideMexCommand(args, out int exitCode, out _);
            _log.Info($"Exit code: {exitCode}");
            return exitCode;
        }
    }
}
