/*
 * Wraps one System.Diagnostics.Process. The constructor sets the path, arguments, working
 * directory, optional capture of stdout and stderr, and window visibility. Start launches the
 * process and begins asynchronous reading of the redirected streams. WaitForClose waits up to the
 * timeout; if the timeout passes, it kills the process and throws TimeOutException, and otherwise
 * it returns the exit code. Captured lines accumulate in two string fields, which
 * GetStandardOutput and GetStandardError return.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ProcLauncherInfra.Runnable
{
    internal class ProcessElementHandler : IElementHandler
    {
        /// <summary>
        /// The default of -1 makes WaitForExit(int) wait with no limit.
        /// </summary>
        private readonly int mMillisecondsTimeOut;
        private readonly Process mProcess = new Process();

        private string mStandardOutput = string.Empty;
        private string mStandardError = string.Empty;

        public ProcessElementHandler(string filePath, string arguments, bool isVisible, string workingDirectoryPath = null, int timeOut = -1, bool isReDirectOutput = false)
        {
            mProcess.StartInfo.FileName = filePath;
            mProcess.StartInfo.Arguments = arguments;
            mMillisecondsTimeOut = timeOut;
            
            mProcess.StartInfo.RedirectStandardOutput = isReDirectOutput;
            // Each non-empty line is appended with "\n". Empty lines and the null that marks end
            // of stream add nothing.
            mProcess.OutputDataReceived += (sender, e) =>
            {
                mStandardOutput += !string.IsNullOrEmpty(e.Data) ? e.Data + "\n" : string.Empty;
            };

            mProcess.StartInfo.RedirectStandardError = isReDirectOutput;
            mProcess.ErrorDataReceived += (sender, e) =>
            {
                mStandardError += !string.IsNullOrEmpty(e.Data) ? e.Data + "\n" : string.Empty;
            };

            var workingDirectory = workingDirectoryPath;

            if (string.IsNullOrWhiteSpace(workingDirectory))
            {
                // If no directory is given, the executable's own folder is used. A bare file name
                // yields "", which the next check leaves unset. A null result, as for a root path,
                // throws.
                workingDirectory = Path.GetDirectoryName(filePath) ?? throw new InvalidOperationException();
            }

            if (!string.IsNullOrWhiteSpace(workingDirectory))
            {
                mProcess.StartInfo.WorkingDirectory = workingDirectory;
            }

            // Must come after both redirect flags are set, because SetVisibility reads them to
            // choose UseShellExecute.
            SetVisibility(isVisible);
        }

        public void Start()
        {
            mProcess.Start();
            
            // Asynchronous reading can only begin after Start, and only on a stream that was
            // redirected.
            if(mProcess.StartInfo.RedirectStandardOutput)
            {
                mProcess.BeginOutputReadLine();
            }

            if (mProcess.StartInfo.RedirectStandardError)
            {
                mProcess.BeginErrorReadLine();
            }
        }

        public int WaitForClose()
        {
            // Example: with timeOut 5000, a process still running after 5 s is killed and
            // TimeOutException is thrown instead of an exit code being returned.
            if (!mProcess.WaitForExit(mMillisecondsTimeOut))
            {
                Kill();
                throw new TimeOutException();
            }

            // Only the wait without a time out also waits for the redirected output to be read.
            mProcess.WaitForExit();
            return mProcess.ExitCode;
        }

        /// <summary>
        /// Refresh drops cached state so HasExited is current. InvalidOperationException, raised
        /// for instance when the process was never started, is swallowed, so Kill may be called at
        /// any time.
        /// </summary>
        public void Kill()
        {
            try
            {
                mProcess.Refresh();
                if (mProcess.HasExited)
                {
                    return;
                }
                mProcess.Kill();
            }
            catch (Exception e) when (e is InvalidOperationException || e is NullReferenceException)
            { }
        }

        public void SetVisibility(bool isVisible)
        {
            try
            {
                // Shell execute shows a window, but redirection requires UseShellExecute false, so
                // a visible element with redirection relies on CreateNoWindow false instead.
                mProcess.StartInfo.UseShellExecute = isVisible && !mProcess.StartInfo.RedirectStandardOutput && !mProcess.StartInfo.RedirectStandardError;
                mProcess.StartInfo.CreateNoWindow = !isVisible;
            }
            catch (Exception e) when (e is PlatformNotSupportedException)
            { }
        }

        public string GetStandardOutput()
        {
            // When output is redirected, returns the text gathered so far; the text is complete
            // only once WaitForClose has returned.
            if (!mProcess.StartInfo.RedirectStandardOutput)
            {
                throw new NotImplementedException();
            }

            return mStandardOutput;
        }

        public string GetStandardError()
        {
            if (!mProcess.StartInfo.RedirectStandardError)
            {
                throw new NotImplementedException();
            }

            return mStandardError;
        }
    }
}
