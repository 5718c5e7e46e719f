using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using ProcLauncherInfra.Runnable;

namespace ProcLauncherInfra
{
    /// <summary>
    /// Holds every loaded sequence and the selected one; launching and killing run on background
    /// threads over the selected list, and all elements share the launcher's cancellation source
    /// captured at load time.
    /// </summary>
    public class ProcessLauncher
    {
        #region members

        /// <summary>
        /// Contains all the elements per configuration file as a list. (even these that are not currently running)
        /// Dictionary is used as: [key: conf file path] [value: all elements in the file (and their dependencies)].
        /// </summary>
        private Dictionary<string, IList<RunnableElement>> _elementsPerFileDictionary = new Dictionary<string, IList<RunnableElement>>();

        /// <summary>
        /// Currently running/last run elements.
        /// </summary>
        private IList<RunnableElement> _currentElementsList = new List<RunnableElement>();

        /// <summary>
        /// Used to cancel the launch operation.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Used to cancel the launch thread operation.
        /// </summary>
        private CancellationTokenSource _launchThreadCancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Readers are stateless per call; the JSON reader takes content, the INI reader takes a
        /// path.
        /// </summary>
        private readonly JsonConfigurationReader mJsonConfigurationReader = new JsonConfigurationReader();
        private readonly IniConfigurationReader mIniConfigurationReader = new IniConfigurationReader();

        /// <summary>
        /// Only the most recent kill thread is kept; a newer Kill replaces the reference, so Abort
        /// joins only that one.
        /// </summary>
        private Thread _killElementsBackgroundWorker;

        #endregion

        #region Events

        //a signal that event raized after the abort operation is done
        public event Action AbortDoneEvent;

        //a signal that event raized after the kill operation is done
        public event Action KillDoneEvent;

        //a signal that event raized when time out reached for element
        public event EventHandler<RunnableElement> TimeOutEvent;

        //a signal that event raized after the launch of a process is began
        public event EventHandler<RunnableElement> LaunchStartedEvent;

        //a signal that event raized after the launch of a process has ended
        public event EventHandler<RunnableElement> LaunchEndedEvent;

        //a signal that event raized when the launch operation is done and all the proces are up.
        //The event is not raised when the launch operation is aborted!
        public event Action LaunchDoneEvent;

        //a signal that the launcher went into an error state.
        public event EventHandler<string> ErrorEvent;

        //a signal that the launcher went into an error state with the exception thrown
        public event EventHandler<Exception> ErrorExtendedEvent;

        //a signal that the launcher went into an error state of wrong exit code from process.
        public event EventHandler<(RunnableElement element, int exitCode)> WrongExitCodeEvent;

        //a signal that the launcher has a status update to inform
        public event EventHandler<string> StatusUpdateEvent;

        /// <summary>
        /// Exposes the live selected list, so it reflects whatever SelectConfiguration last
        /// assigned.
        /// </summary>
        public IEnumerable<RunnableElement> ElementProcessList => _currentElementsList;

        /// <summary>
        /// Keys are JSON file names without extension, generated GUIDs, or whatever names the INI
        /// reader produced.
        /// </summary>
        public IList<string> Configurations => _elementsPerFileDictionary.Keys.ToList();

        #endregion

        #region API

        /// <summary>
        /// Delete all existing configurations and create new Configurations.
        /// </summary>
        /// <param name="configurationFilesPath">configuration files path</param>
        /// <param name="isProcessRunningDelegate"> for testing</param>
        /// <param name="killProcessDelegate"> for testing</param>
        /// <param name="isPluginConnectedDelegate"> for testing</param>
        public void ReloadConfigurations(IList<string> configurationFilesPath,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate = null,
            ManualElementHandler.KillProcessDelegate killProcessDelegate = null,
            PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate = null)
        {
            // Clearing first means a file that fails to load leaves no stale entry behind under
            // its name.
            _elementsPerFileDictionary.Clear();

            foreach (var configurationFile in configurationFilesPath)
            {
                AddConfigurations(configurationFile, isProcessRunningDelegate, killProcessDelegate, isPluginConnectedDelegate);
            }
        }

        /// <summary>
        /// Add new configurations specified in file.
        /// </summary>
        /// <param name="configurationFilePath"></param>
        /// <param name="isProcessRunningDelegate"> for testing</param>
        /// <param name="killProcessDelegate"> for testing</param>
        /// <param name="isPluginConnectedDelegate"> for testing</param>
        public void AddConfigurations(string configurationFilePath,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate,
            PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate)
        {
            try
            {
                // Missing or blank paths are ignored silently; no error event is raised for them.
                if (string.IsNullOrWhiteSpace(configurationFilePath) || !File.Exists(configurationFilePath))
                {
                    return;
                }

                // Extensions are compared lowercased, so ".JSON" and ".Ini" are accepted; any
                // other extension is ignored.
                var extension = Path.GetExtension(configurationFilePath).ToLower();

                if (extension == ".json")
                {
                    // The sequence is keyed by file name only, so two JSON files with the same
                    // name in different folders overwrite each other.
                    var autoSequenceName = Path.GetFileNameWithoutExtension(configurationFilePath);
                    _elementsPerFileDictionary[autoSequenceName] =
                        mJsonConfigurationReader.ReadConfiguration(File.ReadAllText(configurationFilePath), _cancellationTokenSource,
                            isProcessRunningDelegate, killProcessDelegate, isPluginConnectedDelegate);

                    // Loading a JSON file also makes it the selected sequence.
                    SelectConfiguration(autoSequenceName);
                }
                else if (extension == ".ini")
                {
                    // The INI file's sequences are added under their section names, replacing
                    // ones of the same name, and the selection does not change.
                    foreach (var sequence in mIniConfigurationReader.ReadConfiguration(configurationFilePath,
                        _cancellationTokenSource,
                        isProcessRunningDelegate, killProcessDelegate, isPluginConnectedDelegate))
                    {
                        _elementsPerFileDictionary[sequence.Key] = sequence.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through both events and not rethrown, so callers must
                // subscribe to learn of failures.
                OnErrorEvent($"{configurationFilePath}: {ex.Message}");
                OnErrorExtendedEvent(ex);
            }
        }

        /// <summary>
        /// Add new configurations specified in file and select the configuration to be current launching configuration.
        /// </summary>
        /// <param name="configurationFilePath"></param>
        /// <param name="sequenceName"></param>
        /// <param name="isProcessRunningDelegate"> for testing</param>
        /// <param name="killProcessDelegate"> for testing</param>
        /// <param name="isPluginConnectedDelegate"> for testing</param>
        public void AddConfigurations(string configurationFilePath, string sequenceName,
                ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
                ManualElementHandler.KillProcessDelegate killProcessDelegate,
                PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate)
        {
            try
            {
                AddConfigurations(configurationFilePath, isProcessRunningDelegate, killProcessDelegate, isPluginConnectedDelegate);
                // Throws KeyNotFoundException if the file did not produce this name (for example
                // it was missing); that is caught and reported below.
                SelectConfiguration(sequenceName);
            }
            catch (Exception ex)
            {
                OnErrorEvent($"{configurationFilePath}: {ex.Message}");
                OnErrorExtendedEvent(ex);
            }
        }

        /// <summary>
        /// Add new configurations specified in file str and select the configuration to be current launching configuration.
        /// </summary>
        /// <param name="configurationFileContent"></param>
        /// <param name="isProcessRunningDelegate"> for testing</param>
        /// <param name="killProcessDelegate"> for testing</param>
        /// <param name="isPluginConnectedDelegate"> for testing</param>
        public void AddConfigurationsFromString(string configurationFileContent,
                ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
                ManualElementHandler.KillProcessDelegate killProcessDelegate,
                PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate)
        {
            if (string.IsNullOrWhiteSpace(configurationFileContent))
            {
                return;
            }

            // A fresh GUID key means text-loaded sequences never overwrite each other or
            // file-based ones.
            var newSequenceName = Guid.NewGuid().ToString();
            _elementsPerFileDictionary[newSequenceName] = mJsonConfigurationReader.ReadConfiguration(configurationFileContent, _cancellationTokenSource, isProcessRunningDelegate, killProcessDelegate, isPluginConnectedDelegate);
            SelectConfiguration(newSequenceName);
        }

        /// <summary>
        /// Select current configurations config file to be the launch configuration.
        /// </summary>
        /// <param name="name"></param>
        public void SelectConfiguration(string name)
        {
            // Throws KeyNotFoundException for an unknown name; the list is shared, not copied.
            _currentElementsList = _elementsPerFileDictionary[name];
        }

        /// <summary>
        /// Run all the launchables from the selected config file.(_currentElementsList)
        /// </summary>
        /// <param name="wait">If true - wait till processes are running</param>
        public void Run(bool wait = false)
        {
            // Kills the previous run synchronously first so old processes are gone before the new
            // launch starts.
            Kill(true);

            var launchThread = new Thread(LaunchThreadFunction)
            {
                IsBackground = true
            };

            launchThread.Start();

            if (wait)
            {
                // Join blocks until every element has been started or the loop was cancelled.
                launchThread.Join();
            }
        }

        /// <summary>
        /// Abort the launch operation and the background tasks (like the 'kill' operation).
        /// </summary>
        public void Abort(bool wait = false)
        {
            // Cancelling the shared source stops the polling loops in manual and plugin waits so
            // the launch thread can reach its cancellation check.
            _cancellationTokenSource?.Cancel();
            _launchThreadCancellationTokenSource?.Cancel();
            Kill(wait);
            // Waits for the kill thread, so Abort returns only after all kills were attempted even
            // when wait is false.
            _killElementsBackgroundWorker?.Join();
            _killElementsBackgroundWorker = null;
            // Replaced because a cancelled source cannot be reset, but elements already loaded
            // still hold the old cancelled source; only sequences loaded after this get the new
            // one.
            _cancellationTokenSource = new CancellationTokenSource();

            OnAbortDone();
        }

        /// <summary>
        /// Kill all currently running processes.
        /// </summary>
        public void Kill(bool wait = false)
        {
            _killElementsBackgroundWorker = new Thread(KillThreadFunction)
            {
                IsBackground = true
            };

            // The thread argument is !wait: KillDoneEvent is raised only for asynchronous kills,
            // so Run's internal synchronous kill does not raise it.
            _killElementsBackgroundWorker.Start(!wait);

            if (wait)
            {
                _killElementsBackgroundWorker.Join();
            }
        }

        /// <summary>
        /// Write the given elements to a JSON string.
        /// </summary>
        public string OutputConfigurationToJson(IList<RunnableElement> runnableElements)
        {
            // Elements become properties of "Launchables" keyed by Name; JObject.Add throws on a
            // duplicate name.
            var json = new JObject { ["Launchables"] = new JObject() };

            foreach (var element in runnableElements)
            {
                var currentElement = element.ToJson();
                json["Launchables"].Value<JObject>().Add(new JProperty(element.Name, currentElement));
            }

            return json.ToString();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Kill all the processes in the list (very commonly run on a different thread).
        /// </summary>
        private void KillThreadFunction(object boolThreadParameter)
        {
            // Iterates the list selected at thread start time; selecting another sequence
            // meanwhile can make it kill a different list.
            foreach (var element in _currentElementsList)
            {
                element.Kill();
            }

            if ((bool)boolThreadParameter)
            {
                OnKillDone();
            }
        }

        private void LaunchThreadFunction()
        {
            // Elements run strictly in list order; each Start blocks this thread until that
            // element is done or cancelled.
            for (var runIndex = 0; runIndex < _currentElementsList.Count; runIndex++)
            {
                if (_launchThreadCancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }

                var runnableItem = _currentElementsList[runIndex];

                // A failure of one element is reported and the loop continues with the next, so
                // LaunchDoneEvent can still fire after errors.
                try
                {
                    OnLaunchStarted(runnableItem);
                    runnableItem.Start();
                    OnLaunchEnded(runnableItem);
                }
                catch (WrongExitCodeException wex)
                {
                    OnWrongExitCodeEvent(runnableItem, wex.ExitCode);
                }
                catch (TimeOutException)
                {
                    OnTimeOutEvent(runnableItem);
                }
                catch (Exception ex)
                {
                    OnErrorEvent($"{runnableItem.Name} failed to start" + Environment.NewLine + ex.Message);
                    OnErrorExtendedEvent(ex);
                }
            }

            // The launch cancellation is reset here, not in Abort, so a cancelled launch clears it
            // for the next Run; LaunchDoneEvent is skipped on cancellation.
            if (_launchThreadCancellationTokenSource.IsCancellationRequested)
            {
                _launchThreadCancellationTokenSource = new CancellationTokenSource();
            }
            else
            {
                OnLaunchDone();
            }
        }

        #endregion

        #region Event call

        /// <summary>
        /// Called when the kill operation is done.
        /// </summary>
        protected virtual void OnKillDone()
            => KillDoneEvent?.Invoke();

        /// <summary>
        /// Called when the abort operation is done.
        /// </summary>
        protected virtual void OnAbortDone()
            => AbortDoneEvent?.Invoke();

        /// <summary>
        /// Called when the launch operation is done -- all the processes are up without errors.
        /// </summary>
        protected virtual void OnLaunchDone()
            => LaunchDoneEvent?.Invoke();

        /// <summary>
        /// Called when an error occurred.
        /// </summary>
        /// <param name="error">Error description.</param>
        protected virtual void OnErrorEvent(string error)
            => ErrorEvent?.Invoke(this, error);

        /// <summary>
        /// Called when an error occurred with the exception thrown
        /// </summary>
        /// <param name="ex">Exception thrown.</param>
        protected virtual void OnErrorExtendedEvent(Exception ex)
            => ErrorExtendedEvent?.Invoke(this, ex);

        /// <summary>
        /// Called when the launch of process has began.
        /// </summary>
        /// <param name="element">Runnable element whose launch has begun.</param>
        protected virtual void OnLaunchStarted(RunnableElement element)
            => LaunchStartedEvent?.Invoke(this, element);

        protected virtual void OnLaunchEnded(RunnableElement element)
            => LaunchEndedEvent?.Invoke(this, element);

        protected virtual void OnStatusUpdateEvent(string status)
            => StatusUpdateEvent?.Invoke(this, status);

        protected virtual void OnWrongExitCodeEvent(RunnableElement element, int exitCode)
            => WrongExitCodeEvent?.Invoke(this, (element, exitCode));

        protected virtual void OnTimeOutEvent(RunnableElement element)
            => TimeOutEvent?.Invoke(this, element);

        #endregion

    }
}
