/*
 * Tracks a process that is started elsewhere, identified by its executable's name and its
 * arguments. Start polls until the process is reported running, WaitForClose polls until it is
 * gone, and Kill ends it. When the injected delegates are given, they do the checking and the
 * killing; otherwise WaitForClose and Kill look processes up by name. Each wait loop also ends as
 * soon as the shared cancellation source is cancelled, so cancelling it stops a pending Start or
 * WaitForClose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ProcLauncherInfra.Runnable
{
    public class ManualElementHandler : IElementHandler
    {
        private readonly string mProcessName;
        private readonly CancellationTokenSource mCancellationTokenSource;
        private readonly string mArguments;
        #region API

        public delegate bool IsProcessRunningDelegate(string processName, string arguments);

        private readonly IsProcessRunningDelegate mIsProcessRunningDelegate;

        public delegate void KillProcessDelegate(string processName, string arguments);

        private readonly KillProcessDelegate mKillProcessDelegate;

        public ManualElementHandler(string exePath, CancellationTokenSource cancellationTokenSource, string arguments, IsProcessRunningDelegate isProcessRunningDelegate, KillProcessDelegate killProcessDelegate)
        {
            // Only the bare name is kept, the form that looking up processes by name needs; for
            // example "C:\tools\app.exe" becomes "app".
            mProcessName = Path.GetFileNameWithoutExtension(exePath);
            mCancellationTokenSource = cancellationTokenSource;
            mArguments = arguments;
            mIsProcessRunningDelegate = isProcessRunningDelegate;
            mKillProcessDelegate = killProcessDelegate;
        }

        public void Start()
        {
            var isSuccess = false;

            // The loop ends when the process is reported running or when cancellation is
            // requested, whichever comes first.
            while (!isSuccess && !mCancellationTokenSource.IsCancellationRequested)
            {
                // With no delegate, ?? true makes the first pass succeed, so Start returns at once
                // without checking anything.
                isSuccess = mIsProcessRunningDelegate?.Invoke(mProcessName, mArguments) ?? true;
            }
        }

        /// <summary>
        /// Returns 0 whether the process closed or the wait was cancelled, so the result carries no
        /// real exit code.
        /// </summary>
        public int WaitForClose()
        {
            if (mIsProcessRunningDelegate != null)
            {
                var success = true;

                // Keeps polling while the delegate still reports the process running; a false
                // result or cancellation ends the wait.
                while (success && !mCancellationTokenSource.IsCancellationRequested)
                {
                    success = mIsProcessRunningDelegate(mProcessName, mArguments);
                }

            }
            else
            {
                // With no delegate, it waits on the process table by name and ignores the
                // arguments.
                WaitForProcess(mProcessName);
            }

            return 0;
        }

        /// <summary>
        /// With a delegate, the delegate alone decides what is ended; without one, every process
        /// with this name is killed whatever its arguments.
        /// </summary>
        public void Kill()
        {
            if (mKillProcessDelegate != null)
            {
                mKillProcessDelegate(mProcessName, mArguments);
            }
            else
            {
                foreach (var process in Process.GetProcessesByName(mProcessName))
                {
                    process.Kill();
                }
            }
        }

        public void SetVisibility(bool isVisible)
        {
            return;
        }

        #endregion

        #region Private methods

        private void WaitForProcess(string processName)
        {
            var isOpen = true;

            while (isOpen && !mCancellationTokenSource.IsCancellationRequested)
            {
                // Waits until no process with the name remains, i.e. until it
                // closes.
                isOpen = Process.GetProcessesByName(processName).Length != 0;
            }
        }

        #endregion

        public string GetStandardOutput()
        {
            throw new NotImplementedException();
        }

        public string GetStandardError()
        {
            throw new NotImplementedException();
        }
    }
}
