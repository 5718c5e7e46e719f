/*
 * Runs executables as launch elements by forwarding start, close-wait, kill, visibility and output
 * reads to a handler object chosen from the manual flag. The constructor keeps the arguments it
 * needs (working directory, delegates, timeout, redirection) so SetManual can rebuild the handler
 * with the same settings. ExePluginElement adds a blocking wait for its plugin after the process
 * starts, and FactoryExeElement only carries extra data. ToJson builds on the base object; each
 * subclass adds or overwrites keys.
 */
namespace ProcLauncherInfra.Runnable
{
    using System.Threading;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Runs an executable through either a manual handler that only watches an externally started
    /// process, or a process handler that starts it itself.
    /// </summary>
    public class ExeElement : RunnableElement
    {
        /// <summary>
        /// Changing ExePath later does not touch the current handler, which keeps the path it was
        /// built with; only a later SetManual builds a handler from the new value.
        /// </summary>
        public string ExePath { get; set; }

        /// <summary>
        /// Kept only for rebuilding a process handler; null or blank makes that handler use the
        /// exe's own folder as the working directory.
        /// </summary>
        private readonly string mWorkingDirectoryPath;
        private readonly ManualElementHandler.IsProcessRunningDelegate mIsProcessRunningDelegate;
        private readonly ManualElementHandler.KillProcessDelegate mKillProcessDelegate;
        /// <summary>
        /// Milliseconds handed to the process handler's WaitForExit, where -1 waits forever; the
        /// manual handler has no timeout.
        /// </summary>
        private readonly int mTimeOut;
        private readonly bool mIsReDirectOutput;
        /// <summary>
        /// Not readonly because SetManual swaps it, and every start, wait, kill and output call
        /// goes through whichever handler is current.
        /// </summary>
        private IElementHandler _elementHandler;

        public ExeElement(bool isManual, bool isEnabled, string name, uint delay, bool isBlocking, string exePath,
            CancellationTokenSource cancellationTokenSource, string arguments, bool isVisible, string workingDirectoryPath = null,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate = null, ManualElementHandler.KillProcessDelegate killProcessDelegate = null,
            int timeOut = -1, bool isReDirectOutput = false)
            : base(isManual, isEnabled, name, delay, isBlocking, isVisible, arguments, cancellationTokenSource)
        {
            ExePath = exePath;
            mWorkingDirectoryPath = workingDirectoryPath;
            mIsProcessRunningDelegate = isProcessRunningDelegate;
            mKillProcessDelegate = killProcessDelegate;
            mTimeOut = timeOut;
            mIsReDirectOutput = isReDirectOutput;

            // The handler kind is fixed at construction; SetManual rebuilds it.
            if (isManual)
            {
                // The manual handler polls by process name and ignores visibility, working
                // directory, timeout and output redirection.
                _elementHandler =
                    new ManualElementHandler(exePath, cancellationTokenSource, arguments, isProcessRunningDelegate, killProcessDelegate);
            }
            else
            {
                _elementHandler = new ProcessElementHandler(exePath, arguments, isVisible, workingDirectoryPath, timeOut, isReDirectOutput);
            }
        }

        #region private methods

        protected override void ElementStart()
        {
            _elementHandler.Start();
        }

        protected override int WaitForElementClose()
        {
            // A manual handler always returns 0 here; a process handler returns the real exit
            // code, or kills the process and throws TimeOutException when the timeout passes
            // first.
            return _elementHandler.WaitForClose();
        }

        #endregion

        #region API

        public override void Kill()
        {
            _elementHandler.Kill();
        }

        public override bool IsExist()
        {
            return ExistsOnPath(ExePath);
        }

        public override string GetElementPath()
        {
            return ExePath;
        }

        public override void SetManual(bool isManual)
        {
            // The old handler is dropped, so any output it had collected is no longer reachable
            // through GetStandardOutput.
            IsManual = isManual;

            if (isManual)
            {
                _elementHandler = new ManualElementHandler(ExePath, CancellationTokenSource,
                    Arguments, mIsProcessRunningDelegate, mKillProcessDelegate);
            }
            else
            {
                // The rebuilt process handler keeps the original timeout and output redirection.
                _elementHandler = new ProcessElementHandler(ExePath, Arguments, IsVisible, mWorkingDirectoryPath, mTimeOut, mIsReDirectOutput);
            }
        }

        public override void SetVisible(bool isVisible)
        {
            IsVisible = isVisible;
            // On a process handler this only changes the start settings, so it takes effect at the
            // next start; a manual handler ignores it.
            _elementHandler.SetVisibility(isVisible);
        }

        public override JObject ToJson()
        {
            var jObj = base.ToJson();
            jObj.Add(new JProperty("exe", ExePath));
            // The type is written as the enum member's name, so readers must match that spelling.
            jObj.Add(new JProperty("type", Constants.LaunchableTypes.Exe.ToString()));

            return jObj;
        }

        public string GetStandardOutput()
        {
            // Throws NotImplementedException for a manual handler or when output redirection was
            // off at construction.
            return _elementHandler.GetStandardOutput();
        }

        public string GetStandardError()
        {
            return _elementHandler.GetStandardError();
        }

        #endregion
    }

    /// <summary>
    /// Executable that after starting waits until its plugin reports connected; plugin name and
    /// types are folded into the command-line arguments.
    /// </summary>
    public class ExePluginElement : ExeElement, IPluginElement
    {
        /// <summary>
        /// Built with the same cancellation source as the exe handler, so cancelling that source
        /// ends both the process polling and the connection wait.
        /// </summary>
        private readonly IPluginElement mPluginElementInfra;

        public bool IsWaitForConnection
        {
            get => mPluginElementInfra.IsWaitForConnection;
            set => mPluginElementInfra.IsWaitForConnection = value;
        }

        public string PluginName => mPluginElementInfra.PluginName;

        /// <summary>
        /// Arguments are computed by PluginArguments before the base constructor runs, and that
        /// result becomes the stored Arguments, so a SetManual rebuild reuses it. A null working
        /// directory is passed and redirection is left off, so GetStandardOutput throws for this
        /// element.
        /// </summary>
        public ExePluginElement(bool isManual, bool isEnabled, string name, uint delay, bool isBlocking, string exePath, CancellationTokenSource cancellationTokenSource, bool isVisible, bool isWaitForConnection, PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate,
            string pluginName, System.Collections.Generic.IEnumerable<string> inputTypes, System.Collections.Generic.IEnumerable<string> outputTypes, string pluginArguments = "", ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate = null, ManualElementHandler.KillProcessDelegate killProcessDelegate = null, int timeOut = -1) : base(isManual, isEnabled, name, delay,
            isBlocking, exePath, cancellationTokenSource,PluginElementInfra.PluginArguments(pluginName,inputTypes,outputTypes,pluginArguments), isVisible, null, isProcessRunningDelegate, killProcessDelegate, timeOut)
        {
            mPluginElementInfra = new PluginElementInfra(pluginName, isWaitForConnection, isPluginConnectedDelegate, cancellationTokenSource);
        }

        protected override void ElementStart()
        {
            base.ElementStart();

            // Runs after the process starts, so the connection wait adds to the element's start
            // time and blocks the launch sequence.
            WaitForPluginConnection();
        }

        public void WaitForPluginConnection()
        {
            mPluginElementInfra.WaitForPluginConnection();
        }

        public override JObject ToJson()
        {
            var json = base.ToJson();
            // Overwrites the "type" written by ExeElement, since a duplicate Add would throw.
            json["type"] = Constants.LaunchableTypes.PluginExe.ToString();
            // The indexer adds the key or replaces an existing one, unlike Add, which would throw
            // on a duplicate.
            json["WaitForConnection"] = IsWaitForConnection;
            json["pluginName"] = PluginName;

            return json;
        }
    }
    /// <summary>
    /// Adds return-code, minimum-time, log folder, command and failure-sequence data; start and
    /// stop behaviour are unchanged from ExeElement.
    /// </summary>
    public class FactoryExeElement : ExeElement, IFactoryElement
    {
        /// <summary>
        /// Unlike ExePluginElement, this forwards the working directory and the redirection flag,
        /// so its output can be captured with GetStandardOutput and GetStandardError.
        /// </summary>
        public FactoryExeElement(bool isManual, bool isEnabled, string name, uint delay, bool isBlocking, string exePath, CancellationTokenSource cancellationTokenSource, string arguments, bool isVisible, int rCode, string logFolder, string cmd, string onFailSequenceName, string workingDirectoryPath = null, ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate = null, ManualElementHandler.KillProcessDelegate killProcessDelegate = null, int timeOut = -1, int minTime = -1, bool isReDirectOut = false) : base(isManual, isEnabled, name, delay, isBlocking, exePath, cancellationTokenSource, arguments, isVisible, workingDirectoryPath, isProcessRunningDelegate, killProcessDelegate, timeOut, isReDirectOut)
        {
            ReturnCodeBase = rCode;
            MinTime = minTime;
            ExternalLogFolder = logFolder;
            Cmd = cmd;
            OnFailSequenceName = onFailSequenceName;
        }

        /// <summary>
        /// Stored exactly as given; this class itself does not compare the element's exit code with
        /// this value or enforce MinTime.
        /// </summary>
        public int ReturnCodeBase { get; }
        public int MinTime { get; }
        public string ExternalLogFolder { get; }
        public string Cmd { get; }
        public string OnFailSequenceName { get; }

    }
}
