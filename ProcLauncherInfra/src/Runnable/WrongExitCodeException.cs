using System;

namespace ProcLauncherInfra.Runnable
{
    /// <summary>
    /// A blocking element ended with a non-zero exit code.
    /// </summary>
    public class WrongExitCodeException : Exception
    {
        public WrongExitCodeException(int exitCode)
            : base($"Exit code: {exitCode}")
        {
            ExitCode = exitCode;
        }

        public int ExitCode { get; }
    }
}
