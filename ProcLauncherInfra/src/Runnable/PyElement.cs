/*
 * Describes a Python launchable as an ExeElement whose executable is the interpreter. The script's
 * file name is put at the front of the arguments, and the script's folder is passed as the working
 * directory. IsExist, GetElementPath and ToJson extend the base with the script path.
 * PyPluginElement appends plugin switches to the arguments and, after the base start step, waits
 * for the plugin to connect through a PluginElementInfra that shares the element's cancellation
 * source.
 */
using System.Threading;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;

namespace ProcLauncherInfra.Runnable
{
    public class PyElement : ExeElement
    {
        public string PyScriptPath { get; set; }

        public PyElement(bool isManual, bool isEnabled, string name, uint delay, bool isBlocking, string interpreterPath, string pyScriptPath,
            string arguments, CancellationTokenSource cancellationTokenSource, bool isVisible,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate = null, ManualElementHandler.KillProcessDelegate killProcessDelegate = null)
            : base(isManual, isEnabled, name, delay, isBlocking, interpreterPath, cancellationTokenSource, GetArguments(pyScriptPath, arguments), isVisible,
                  GetPyWorkingDirectory(pyScriptPath), isProcessRunningDelegate, killProcessDelegate)
        {
            PyScriptPath = pyScriptPath;
        }

        private static string GetArguments(string pyScriptPath, string arguments)
        {
            // Only the file name is passed, which works because the working directory given to the
            // base is the script's folder.
            var pyScriptName = Path.GetFileName(pyScriptPath);

            // Example: "C:\s\run.py" with "-v" gives "run.py -v", and null arguments give
            // "run.py". If the arguments already contain "run.py", even as part of a longer word,
            // they are only trimmed.
            if (!(arguments ?? "").Contains(pyScriptName))
            {
                return $"{pyScriptName} {arguments}".Trim();
            }

            return (arguments ?? "").Trim();
        }

        private static string GetPyWorkingDirectory(string pyScriptPath)
        {
            // Stays null when no script path is given.
            string pyWorkingDirectory = null;
            if (!string.IsNullOrWhiteSpace(pyScriptPath))
            {
                pyWorkingDirectory = Path.GetDirectoryName(pyScriptPath);
            }

            return pyWorkingDirectory;
        }

        public override bool IsExist()
        {
            // An empty script path counts as present, so only the base check applies. Otherwise
            // the script must exist as a file or be found by ExistsOnPath.
            return base.IsExist() && 
                   (string.IsNullOrWhiteSpace(PyScriptPath) || File.Exists(PyScriptPath) || ExistsOnPath(PyScriptPath));
        }

        public override string GetElementPath()
        {
            return PyScriptPath;
        }

        public override JObject ToJson()
        {
            var jObj = base.ToJson();
            // JObject.Add throws if a property with the same name already exists, so the base JSON
            // must not already hold "interpreter" or "py".
            jObj.Add(new JProperty("interpreter", ExePath));
            jObj.Add(new JProperty("py", PyScriptPath));
            // The indexer replaces whatever type the base wrote.
            jObj["type"] = Constants.LaunchableTypes.Py.ToString();

            return jObj;
        }
    }

    public class PyPluginElement : PyElement, IPluginElement
    {
        private readonly IPluginElement mPluginElementInfra;
        
        public bool IsWaitForConnection
        {
            get => mPluginElementInfra.IsWaitForConnection;
            set => mPluginElementInfra.IsWaitForConnection = value;
        }

        public string PluginName => mPluginElementInfra.PluginName;

        /// <summary>
        /// Plugin switches are appended after the caller's arguments, and GetArguments then
        /// prefixes the script name. Example: arguments "-v", plugin "cam", no types, script
        /// "run.py" gives "run.py -v -n cam".
        /// </summary>
        public PyPluginElement(bool isManual, bool isEnabled, string name, uint delay, bool isBlocking, string interpreterPath, string pyScriptPath, string arguments, CancellationTokenSource cancellationTokenSource, bool isVisible, bool isWaitForConnection, PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate, string pluginName, IEnumerable<string> inputTypes, IEnumerable<string> outputTypes, string pluginArguments = "", ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate = null, ManualElementHandler.KillProcessDelegate killProcessDelegate = null) : base(isManual, isEnabled, name, delay, isBlocking, interpreterPath, pyScriptPath, $"{arguments} {PluginElementInfra.PluginArguments(pluginName, inputTypes, outputTypes,pluginArguments)}", cancellationTokenSource, isVisible, isProcessRunningDelegate, killProcessDelegate)
        {
            // Shares the element's cancellation source, so cancelling it ends the connection wait
            // as well.
            mPluginElementInfra = new PluginElementInfra(pluginName, isWaitForConnection, isPluginConnectedDelegate, cancellationTokenSource);
        }

        /// <summary>
        /// The element's start does not finish until the plugin connects, when waiting is enabled,
        /// or until cancellation.
        /// </summary>
        protected override void ElementStart()
        {
            base.ElementStart();
            
            WaitForPluginConnection();
        }

        public void WaitForPluginConnection()
        {
            mPluginElementInfra.WaitForPluginConnection();
        }

        public override JObject ToJson()
        {
            var json = base.ToJson();
            // Replaces the "Py" type that PyElement.ToJson set.
            json["type"] = Constants.LaunchableTypes.PluginPy.ToString();
            json["WaitForConnection"] = IsWaitForConnection;
            json["pluginName"] = PluginName;

            return json;
        }
    }
}
