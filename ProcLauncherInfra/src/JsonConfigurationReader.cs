/*
 * Builds a flat list of runnable elements from JSON text parsed with Newtonsoft.Json. An optional
 * top-level Aliases object is first loaded into the static _aliasesDict. After that, every string
 * read from a launchable, from paths to flags, passes through ExpandAliases, which substitutes
 * $name$ aliases and then environment variables. Each property of the Launchables object becomes
 * one element named by the property key, and its type picks one of four builders. The builders
 * share GetBasicParamsFromJson for common options and GetPluginParamsFromJson for plugin options,
 * and elements are returned in property order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json.Linq;
using ProcLauncherInfra.Runnable;

namespace ProcLauncherInfra
{
    public class JsonConfigurationReader
    {
        /// <summary>
        /// Static, so it is shared by all instances and replaced by each ReadConfiguration call;
        /// ExpandAliases reads it, so it must be assigned before any expansion runs.
        /// </summary>
        private static IDictionary<string, string> _aliasesDict;

        public IList<RunnableElement> ReadConfiguration(
            string jsonText,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate,
            PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate)
        {
            var launchables = new List<RunnableElement>();

            // Takes JSON text, not a file path; malformed text makes JObject.Parse throw before
            // anything is built.
            var jsonObj = JObject.Parse(jsonText);
            _aliasesDict = GetAliasesDictionary(jsonObj);

            // Launchables is required and must be a JSON object whose values are objects as well.
            var launchablesObj = jsonObj[Constants.LAUNCHABLES_KEY].Value<JObject>();
            foreach (var keyValPair in launchablesObj)
            {
                var launchableJsonObj = keyValPair.Value.Value<JObject>();
                // A launchable without a type entry fails here, since the indexer gives null. The
                // text is lowercased and parsed ignoring case, so "PluginExe" and "pluginexe" both
                // select PluginExe.
                Enum.TryParse(launchableJsonObj[Constants.TYPE_KEY].ToString().ToLower(), true, out Constants.LaunchableTypes launchableType);

                var name = keyValPair.Key;

                RunnableElement retVal;

                switch (launchableType)
                {
                    case Constants.LaunchableTypes.Exe:
                        retVal = GetExeElement(name, launchableJsonObj, cancellationTokenSource, isProcessRunningDelegate, killProcessDelegate);
                        break;
                    case Constants.LaunchableTypes.PluginExe:
                        retVal = GetExePluginElement(name, launchableJsonObj, cancellationTokenSource, isProcessRunningDelegate, killProcessDelegate, isPluginConnectedDelegate);
                        break;
                    case Constants.LaunchableTypes.Py:
                        retVal = GetPyElement(name, launchableJsonObj, cancellationTokenSource, isProcessRunningDelegate, killProcessDelegate);
                        break;
                    case Constants.LaunchableTypes.PluginPy:
                        retVal = GetPyPluginElement(name, launchableJsonObj, cancellationTokenSource, isProcessRunningDelegate, killProcessDelegate, isPluginConnectedDelegate);
                        break;
                    // Ps1 and Uwp are valid enum values but have no JSON builder, so they throw
                    // here.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                launchables.Add(retVal);
            }

            return launchables;
        }

        /// <summary>
        /// When a key is absent or its value can't be converted, these defaults apply: manual
        /// false, enabled true, delay 0, blocking false, arguments empty and visible true.
        /// </summary>
        private static void GetBasicParamsFromJson(JObject launchableJsonObj,
            out bool isManual, out bool isEnabled, out uint delay, out bool isBlocking, out string arguments,
            out bool isVisible)
        {
            isManual = GetParameterOrDefault(Constants.MANUAL_KEY, launchableJsonObj, false);
            isEnabled = GetParameterOrDefault(Constants.ENABLED_KEY, launchableJsonObj, true);
            delay = GetParameterOrDefault(Constants.DELAY_KEY, launchableJsonObj, (uint) 0);
            isBlocking = GetParameterOrDefault(Constants.BLOCKING_KEY, launchableJsonObj, false);
            arguments = GetParameterOrDefault(Constants.ARGUMENTS_KEY, launchableJsonObj, string.Empty);
            isVisible = GetParameterOrDefault(Constants.VISIBLE_KEY, launchableJsonObj, true);
        }

        private static void GetPluginParamsFromJson(JObject launchableJsonObj,
            out bool isWaitForConnection, out string pluginName, out string[] inputTypes, out string[] outputTypes)
        {
            isWaitForConnection = GetParameterOrDefault(Constants.WAIT_FOR_CONNECTION_KEY, launchableJsonObj, false);
            pluginName = GetParameterOrDefault(Constants.PLUGIN_NAME_KEY, launchableJsonObj, String.Empty);

            var inputTypesStr = GetParameterOrDefault(Constants.INPUT_TYPES_KEY, launchableJsonObj, String.Empty);
            // The list is comma-separated and not trimmed, so "a, b" gives "a" and " b". A missing
            // or blank value gives null rather than an empty array.
            inputTypes = string.IsNullOrWhiteSpace(inputTypesStr) ? null : inputTypesStr.Split(',');

            var outputTypesStr = GetParameterOrDefault(Constants.OUTPUT_TYPES_KEY, launchableJsonObj, String.Empty);
            outputTypes = string.IsNullOrWhiteSpace(outputTypesStr) ? null : outputTypesStr.Split(',');
        }

        private static ExeElement GetExeElement(
            string name, JObject launchableJsonObj,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate)
        {
            // The exe key is required; a missing key gives a null token and ToString throws.
            // Aliases and environment variables in the path are expanded.
            var exe = ExpandAliases(launchableJsonObj[Constants.EXE_KEY].ToString());

            GetBasicParamsFromJson(launchableJsonObj,
                out var isManual, out var isEnabled, out var delay, out var isBlocking, out var arguments, out var isVisible);

            return new ExeElement(isManual, isEnabled, name, delay, isBlocking, exe,
                cancellationTokenSource, arguments, isVisible, null,
                isProcessRunningDelegate, killProcessDelegate, -1, false);
        }

        private static ExePluginElement GetExePluginElement(
            string name, JObject launchableJsonObj,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate,
            PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate)
        {
            var exe = ExpandAliases(launchableJsonObj[Constants.EXE_KEY].ToString());

            GetBasicParamsFromJson(launchableJsonObj,
                out var isManual, out var isEnabled, out var delay, out var isBlocking, out var arguments, out var isVisible);

            GetPluginParamsFromJson(launchableJsonObj,
                out var isWaitForConnection, out var pluginName, out var inputTypes, out var outputTypes);

            return new ExePluginElement(isManual, isEnabled, name, delay, isBlocking, exe,
                cancellationTokenSource, isVisible,
                isWaitForConnection, isPluginConnectedDelegate,
                pluginName, inputTypes, outputTypes, arguments,
                isProcessRunningDelegate, killProcessDelegate, -1);
        }

        private static PyElement GetPyElement(
            string name, JObject launchableJsonObj,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate
                isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate)
        {
            // Both py and interpreter are required in the same way as exe.
            var pyFilename =
                ExpandAliases(launchableJsonObj[Constants.PY_KEY].ToString());
            var interpreter =
                ExpandAliases(launchableJsonObj[Constants.INTERPRETER_KEY].ToString());

            GetBasicParamsFromJson(launchableJsonObj,
                out var isManual, out var isEnabled, out var delay, out var isBlocking, out var arguments,
                out var isVisible);

            return new PyElement(isManual, isEnabled, name, delay, isBlocking,
                interpreter, pyFilename, arguments, cancellationTokenSource,
                isVisible, isProcessRunningDelegate, killProcessDelegate);
        }

        private static PyPluginElement GetPyPluginElement(
            string name, JObject launchableJsonObj,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate
                isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate,
            PluginElementInfra.IsPluginConnectedDelegate
                isPluginConnectedDelegate)
        {
            var pyFilename = ExpandAliases(launchableJsonObj[Constants.PY_KEY].ToString());
            var interpreter = ExpandAliases(launchableJsonObj[Constants.INTERPRETER_KEY].ToString());

            GetBasicParamsFromJson(launchableJsonObj,
                out var isManual, out var isEnabled, out var delay, out var isBlocking, out var arguments,
                out var isVisible);

            GetPluginParamsFromJson(launchableJsonObj,
                out var isWaitForConnection, out var pluginName, out var inputTypes, out var outputTypes);

            // Arguments sit in the slot after the script name here, and an empty string fills the
            // position after the output types, where the exe plugin builder passes arguments.
            return new PyPluginElement(isManual, isEnabled, name, delay,
                isBlocking, interpreter, pyFilename, arguments,
                cancellationTokenSource, isVisible, isWaitForConnection,
                isPluginConnectedDelegate, pluginName, inputTypes, outputTypes,
                string.Empty, isProcessRunningDelegate, killProcessDelegate);
        }

        private static IDictionary<string, string> GetAliasesDictionary(JObject jsonRoot)
        {
            var aliasesDict = new Dictionary<string, string>();

            // Aliases is optional; without it the dictionary stays empty and only environment
            // variables are expanded.
            var aliasesToken = jsonRoot[Constants.ALIASES_KEY];
            if (aliasesToken != null)
            {
                foreach (var keyValPair in aliasesToken.Value<JObject>())
                {
                    aliasesDict[keyValPair.Key] = keyValPair.Value.Value<string>();
                }
            }

            return aliasesDict;
        }

        /// <summary>
        /// Every value, whatever its JSON type, is turned into text, alias-expanded and converted
        /// with Convert.ChangeType, and any conversion failure quietly returns the default. A JSON
        /// true becomes "True" and converts back to bool. For example, "delay": "$D$" with alias D
        /// set to 5 gives "5" and then 5u, while "-1" overflows uint and yields 0.
        /// </summary>
        private static T GetParameterOrDefault<T>(string key, JObject json, T defaultValue)
        {
            if (!json.ContainsKey(key))
            {
                return defaultValue;
            }

            var valAsStr = ExpandAliases(json[key].ToString());

            try
            {
                return (T) Convert.ChangeType(valAsStr, typeof(T));
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Each $key$ occurrence is replaced with its alias value before %NAME% environment
        /// variables are expanded, so an alias value may itself hold %NAME% references. For
        /// example, with ROOT set to "tools", "$ROOT$/a.exe" becomes "tools/a.exe". Unknown aliases
        /// and unset variables stay as written.
        /// </summary>
        private static string ExpandAliases(string str)
        {
            foreach (var keyValPair in _aliasesDict)
            {
                str = str.Replace("$" + keyValPair.Key + "$", keyValPair.Value);
            }

            return Environment.ExpandEnvironmentVariables(str);
        }
    }
}
