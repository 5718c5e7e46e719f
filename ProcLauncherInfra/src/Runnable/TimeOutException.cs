using System;

namespace ProcLauncherInfra.Runnable
{
    /// <summary>
    /// An element did not end within its time out and was killed.
    /// </summary>
    public class TimeOutException : Exception
    {
    }
}
