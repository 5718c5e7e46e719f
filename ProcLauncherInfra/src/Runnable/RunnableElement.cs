/*
 * Runs one launchable step and leaves the actual work to subclasses. Start applies the enabled
 * flag, the delay and the blocking rule, then calls the subclass's ElementStart and
 * WaitForElementClose. It runs on the caller's thread, so a delay or a blocking element holds that
 * thread until it is done. ToJson writes the constructor's settings back under the Constants keys.
 * ExistsOnPath looks for a file name as given and then in each PATH folder.
 */
using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ProcLauncherInfra.Runnable
{
    /// <summary>
    /// One launchable of a sequence. Start waits the delay, starts the element and, for a blocking
    /// one, waits for its end; a non-zero exit code is thrown as WrongExitCodeException.
    /// </summary>
    public abstract class RunnableElement
    {
        private readonly bool _isEnabled;
        private readonly uint _delay;
        private readonly bool _isBlocking;

        protected RunnableElement(bool isManual, bool isEnabled, string name, uint delay, bool isBlocking, bool isVisible,
            string arguments, CancellationTokenSource cancellationTokenSource)
        {
            IsManual = isManual;
            _isEnabled = isEnabled;
            Name = name;
            _delay = delay;
            _isBlocking = isBlocking;
            IsVisible = isVisible;
            Arguments = arguments;
            CancellationTokenSource = cancellationTokenSource;
        }

        public string Name { get; }

        public bool IsManual { get; set; }

        public bool IsVisible { get; set; }

        public string Arguments { get; }

        public CancellationTokenSource CancellationTokenSource { get; }

        public void Start()
        {
            // A disabled element returns at once, with no delay, no start and no exception.
            if (!_isEnabled)
            {
                return;
            }

            // The delay is in milliseconds and comes before every start, blocking or not. For
            // example, 500 holds the caller for half a second before ElementStart runs.
            Thread.Sleep((int)_delay);
            ElementStart();

            // A non-blocking element returns as soon as it is started, and its exit code is never
            // checked.
            if (!_isBlocking)
            {
                return;
            }

            var exitCode = WaitForElementClose();

            // Zero counts as success. Any other code, negative ones included, is thrown inside
            // WrongExitCodeException, which carries that code.
            if (exitCode != 0)
            {
                throw new WrongExitCodeException(exitCode);
            }
        }

        protected abstract void ElementStart();

        protected abstract int WaitForElementClose();

        public abstract void Kill();

        public abstract bool IsExist();

        public abstract string GetElementPath();

        public abstract void SetManual(bool isManual);

        public abstract void SetVisible(bool isVisible);

        /// <summary>
        /// Writes the keys the JSON reader reads back.
        /// </summary>
        public virtual JObject ToJson()
        {
            // Name is not written here.
            return new JObject
            {
                new JProperty(Constants.MANUAL_KEY, IsManual),
                new JProperty(Constants.ENABLED_KEY, _isEnabled),
                new JProperty(Constants.DELAY_KEY, _delay),
                new JProperty(Constants.BLOCKING_KEY, _isBlocking),
                new JProperty(Constants.ARGUMENTS_KEY, Arguments),
                new JProperty(Constants.VISIBLE_KEY, IsVisible)
            };
        }

        /// <summary>
        /// True when the file exists as given or in one of the PATH folders.
        /// </summary>
        public static bool ExistsOnPath(string fileName)
        {
            // A relative name is resolved against the current directory before PATH is searched.
            if (File.Exists(fileName))
            {
                return true;
            }

            // A missing PATH becomes an empty string, which splits into one empty entry.
            // Path.Combine with an empty folder gives the bare file name, which was already
            // checked above, so the method returns false.
            var paths = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;

            foreach (var path in paths.Split(Path.PathSeparator))
            {
                if (File.Exists(Path.Combine(path, fileName)))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
