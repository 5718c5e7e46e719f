/*
 * Turns an INI launch configuration into ordered lists of runnable elements, one list per section
 * whose name contains "Sequence". ReadConfiguration parses the file once into
 * _parsedIniDictionary, where a sequence section holds a list of entry lines and an action section
 * holds key/value pairs. The private lookups read that shared field, so they only work after the
 * parse step. Each sequence entry is either a control marker (on-fail target, loop start or loop
 * end) or the name of an action section. Action sections are built into FactoryExeElement objects
 * by a per-type builder that reads the shared keys through GetCommonIniParams.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using ProcLauncherInfra.Parsers;
using ProcLauncherInfra.Runnable;

namespace ProcLauncherInfra
{
    public class IniConfigurationReader
    {
        /// <summary>
        /// Replaced on every ReadConfiguration call; maps section names to either a
        /// List&lt;string&gt; of sequence entries or an OrderedDictionary of action keys.
        /// </summary>
        private OrderedDictionary _parsedIniDictionary;

        public Dictionary<string, IList<RunnableElement>> ReadConfiguration(
            string iniFile,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate
                isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate,
            PluginElementInfra.IsPluginConnectedDelegate isPluginConnectedDelegate)
        {
            var actions = new Dictionary<string, IList<RunnableElement>>();
            var iniParser = new IniParser();
            _parsedIniDictionary = iniParser.ParseFromFile(iniFile);
            // Matching is by case-sensitive substring, so "MainSequence" and "Sequence2" both
            // qualify while "mainsequence" does not.
            var sequenceNameList = _parsedIniDictionary.Keys.Cast<string>()
                .Where(k => k.Contains("Sequence"));
            foreach (var sequenceName in sequenceNameList)
            {
                var sequence = GetSequence(sequenceName).ToList();
                // The list is added before any entries are read, so a sequence section with no
                // usable entries still appears, with an empty list.
                actions.Add(sequenceName, new List<RunnableElement>());
                int loopCount = 0;
                int loopStart = 0;
                // Reset for each sequence; once an on-fail marker is seen, every later action in
                // the same sequence carries that name until another marker replaces it.
                string onFailSequenceName = string.Empty;

                for (var i = 0; i < sequence.Count; i++)
                {
                    if (sequence[i].Contains(Constants.ON_FAIL_INI))
                    {
                        // For example, "--ON_FAIL-- Recovery" gives "Recovery".
                        onFailSequenceName = sequence[i]
                            .Replace(Constants.ON_FAIL_INI, "").Trim();
                        continue;
                    }

                    if (sequence[i].Contains(Constants.LOOPSTART))
                    {
                        // The last space-separated token is the total number of passes, and the
                        // stored count is the extra passes; the entry must end in an integer or
                        // Convert.ToInt32 throws. Only one loop is tracked, so a second start
                        // marker replaces the first.
                        loopCount = Convert.ToInt32(sequence[i]
                            .Split(' ').Last().Trim()) - 1;
                        loopStart = i;
                        continue;
                    }

                    // Trace for "--LOOPSTART 3": loopCount starts at 2. At the first two end
                    // markers, i returns to loopStart and the for increment lands just after it,
                    // leaving 1 and then 0. At the third, the test fails and the end marker falls
                    // to the action lookup, which skips it. Each pass adds fresh elements, so the
                    // body is added three times. A count of 1 or less runs it once.
                    if (sequence[i].Contains(Constants.LOOPEND) &&
                        loopCount > 0)
                    {
                        i = loopStart;
                        loopCount--;
                        continue;
                    }

                    // Entries that don't name an action section are skipped without error.
                    if (!GetSingleActionFromSequence(sequence[i],
                        out var singleActionDictionary)) continue;
                    // Lowercasing plus the case-insensitive parse lets "EXE", "Exe" and "exe" all
                    // match. A section without a Type key fails here because the indexer returns
                    // null.
                    var type = singleActionDictionary[Constants.TYPE_INI]
                        .ToString().ToLower();
                    // An unrecognised type throws rather than being built as an exe element.
                    if (!Enum.TryParse(type, true, out Constants.LaunchableTypes
                        launchableType))
                        throw new ArgumentOutOfRangeException();
                    RunnableElement retVal;
                    switch (launchableType)
                    {
                        case Constants.LaunchableTypes.Exe:
                            retVal = GetFactoryExeElement(
                                singleActionDictionary, sequence[i],
                                onFailSequenceName,
                                cancellationTokenSource,
                                isProcessRunningDelegate,
                                killProcessDelegate);
                            break;
                        case Constants.LaunchableTypes.Ps1:
                            retVal = GetFactoryPS1Element(
                                singleActionDictionary, sequence[i],
                                onFailSequenceName,
                                cancellationTokenSource,
                                isProcessRunningDelegate,
                                killProcessDelegate);
                            break;
                        case Constants.LaunchableTypes.Uwp:
                            retVal = GetFactoryUwpElement(
                                singleActionDictionary, sequence[i],
                                onFailSequenceName,
                                cancellationTokenSource,
                                isProcessRunningDelegate,
                                killProcessDelegate);
                            break;
                        // Py, PluginExe and PluginPy parse successfully but have no INI builder,
                        // so they also throw here.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    actions[sequenceName].Add(retVal);
                }
            }

            return actions;
        }

        private IEnumerable<string> GetSequence(string sequenceName)
        {
            // When the name is absent or names an action section, the caller gets an empty
            // sequence instead of an exception.
            if (!_parsedIniDictionary.Contains(sequenceName) ||
                !(_parsedIniDictionary[sequenceName] is List<string>))
            {
                return new List<string>();
            }

            return (List<string>) _parsedIniDictionary[sequenceName];
        }

        private bool GetSingleActionFromSequence(string actionName,
            out OrderedDictionary actionDictionary)
        {
            if (_parsedIniDictionary.Contains(actionName) &&
                _parsedIniDictionary[actionName] is OrderedDictionary)
            {
                actionDictionary =
                    (OrderedDictionary) _parsedIniDictionary[actionName];
                return true;
            }

            actionDictionary = new OrderedDictionary();
            return false;
        }

        /// <summary>
        /// Missing string keys become empty strings and missing numeric keys become -1. A present
        /// numeric key whose value isn't an integer makes Convert.ToInt32 throw.
        /// </summary>
        private static void GetCommonIniParams(OrderedDictionary actionDictionary,
            out string commandString, out string subFolderName,
            out int timeOut, out int minTime, out int rCodeBase,
            out string powerShellDir)
        {
            commandString =
                actionDictionary.Contains(Constants.COMMAND_STRING_INI)
                    ? actionDictionary[Constants.COMMAND_STRING_INI].ToString()
                    : string.Empty;

            subFolderName = actionDictionary.Contains(Constants.SUB_FOLDER_NAME_INI)
                ? actionDictionary[Constants.SUB_FOLDER_NAME_INI]
                    .ToString()
                : string.Empty;

            powerShellDir = actionDictionary.Contains(Constants.POWER_SHELL_DIR_INI)
                ? actionDictionary[Constants.POWER_SHELL_DIR_INI]
                    .ToString()
                : string.Empty;

            timeOut = actionDictionary.Contains(Constants.TIME_OUT_INI)
                ? Convert.ToInt32(actionDictionary[Constants.TIME_OUT_INI])
                : -1;
            minTime = actionDictionary.Contains(Constants.MIN_TIME_INI)
                ? Convert.ToInt32(actionDictionary[Constants.MIN_TIME_INI])
                : -1;
            rCodeBase =
                actionDictionary.Contains(Constants.R_CODE_BASE_INI)
                    ? Convert.ToInt32(
                        actionDictionary[Constants.R_CODE_BASE_INI])
                    : -1;
        }

        private static FactoryExeElement GetFactoryExeElement(
            OrderedDictionary actionDictionary,
            string name, string onFailSequenceName,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate)
        {
            GetCommonIniParams(actionDictionary, out var commandString,
                out var subFolderName,
                out var timeOut, out var minTime, out var rCodeBase,
                out var powerShellDir);
            // The first space-separated token is the executable, the rest are the arguments. For
            // example, "a.exe -x a.exe" gives the arguments "-x a.exe".
            var splitted = commandString.Split(' ');
            var exeName = splitted.First().Trim();
            var arguments = string.Join(" ", splitted.Skip(1)).Trim();
            var dir = string.Empty;
            // Without a subfolder the bare name is used; with "tools" and "a.exe", Path.Combine
            // puts "a.exe" under "tools" using the platform's separator. An empty command string
            // gives an empty name and no arguments.
            var fullpath = string.IsNullOrEmpty(subFolderName)
                ? exeName
                : System.IO.Path.Combine(subFolderName, exeName);
            // When there are no arguments, this string ends with a single space.
            var displayedPath = fullpath + " " + arguments;
            // The slot after the on-fail name is null here, whereas the PowerShell builder passes
            // the subfolder in that position.
            return new FactoryExeElement(false, true, name, 0, true, fullpath,
                cancellationTokenSource,
                arguments, false, rCodeBase, dir, displayedPath,
                onFailSequenceName, null,
                isProcessRunningDelegate, killProcessDelegate, timeOut, minTime,
                true);
        }


        /// <summary>
        /// Uses the first token as the path with no subfolder joining. It displays only that token,
        /// without arguments, and passes false as the last constructor argument where the other two
        /// builders pass true.
        /// </summary>
        private static FactoryExeElement GetFactoryUwpElement(OrderedDictionary actionDictionary, string name,
            string onFailSequenceName, CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate)
        {
            GetCommonIniParams(actionDictionary, out var commandString, out var subFolderName,
                out var timeOut, out var minTime, out var rCodeBase,
                out var powerShellDir);
            var splitted = commandString.Split(' ');
            var exeName = splitted.First().Trim();
            var arguments = string.Join(" ", splitted.Skip(1)).Trim();
            var fullpath = exeName;
            var displayedPath = exeName ?? "";
            return new FactoryExeElement(false, true, name, 0, true, fullpath, cancellationTokenSource, arguments,
                false, rCodeBase, "", displayedPath, onFailSequenceName, null, isProcessRunningDelegate,
                killProcessDelegate, timeOut, minTime, false);
        }

        /// <summary>
        /// The command string is not split: the PowerShell directory goes into the path slot, the
        /// whole command string becomes the arguments, and the subfolder goes in the slot after the
        /// on-fail name. For example, PowerShellDir "ps" with CommandString "run.ps1 -v" displays
        /// as "ps run.ps1 -v".
        /// </summary>
        private ExeElement GetFactoryPS1Element(OrderedDictionary actionDictionary,
            string name, string onFailSequenceName,
            CancellationTokenSource cancellationTokenSource,
            ManualElementHandler.IsProcessRunningDelegate isProcessRunningDelegate,
            ManualElementHandler.KillProcessDelegate killProcessDelegate)
        {
            GetCommonIniParams(actionDictionary, out var commandString, out var subFolderName,
                out var timeOut, out var minTime, out var rCodeBase,
                out var powerShellDir);
            var workingDirectory = powerShellDir;
            var displayedPath = powerShellDir + " " + commandString;
            return new FactoryExeElement(false, true, name, 0, true, workingDirectory,
                cancellationTokenSource, commandString, false, rCodeBase, string.Empty, displayedPath,
                onFailSequenceName, subFolderName, isProcessRunningDelegate, killProcessDelegate,
                timeOut, minTime, true);
        }
    }
}
