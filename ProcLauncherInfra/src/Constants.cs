/*
 * Shared string keys and markers for the two configuration readers: JSON property names (the
 * top-level Launchables and Aliases objects plus per-launchable keys), INI action keys and
 * sequence markers, argument prefixes, file extensions, and the enum that both readers map a
 * launchable's type text onto. The readers lowercase the type text and parse it ignoring case, so
 * the enum member names are the accepted spellings.
 */
using System.Diagnostics.CodeAnalysis;

namespace ProcLauncherInfra
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class Constants
    {
        /// <summary>
        /// JObject lookups use exact, case-sensitive property names, so a JSON configuration must
        /// match these spellings.
        /// </summary>
        public const string LAUNCHABLES_KEY = "Launchables";
        public const string ALIASES_KEY = "Aliases";

        public const string VISIBLE_KEY = "visible";
        public const string ENABLED_KEY = "enabled";
        public const string MANUAL_KEY = "manual";
        public const string BLOCKING_KEY = "blocking";
        public const string DELAY_KEY = "delay";
        public const string TYPE_KEY = "type";
        public const string ARGUMENTS_KEY = "arguments";

        public const string EXE_KEY = "exe";
        public const string PY_KEY = "py";
        public const string POWER_SHELL_KEY = "ps1";
        public const string UWP_KEY = "uwp";
        public const string INTERPRETER_KEY = "interpreter";
        public const string WAIT_FOR_CONNECTION_KEY = "WaitForConnection";
        public const string PLUGIN_NAME_KEY = "pluginName";
        public const string INPUT_TYPES_KEY = "inputTypes";
        public const string OUTPUT_TYPES_KEY = "outputTypes";


        public const string SHORT_ARGUMENT = "-";
        public const string LONG_ARGUMENT = "--";
        /// <summary>
        /// These are composed at compile time: NAME_ARGUMENT is "-n", and the input and output ones
        /// are "-i" and "-o".
        /// </summary>
        public const string NAME_ARGUMENT = SHORT_ARGUMENT + "n";
        public const string INPUT_TYPES_ARGUMENT = SHORT_ARGUMENT + "i";
        public const string OUTPUT_TYPES_ARGUMENT = SHORT_ARGUMENT + "o";

        public const string COMMAND_STRING_INI = "CommandString";
        public const string SUB_FOLDER_NAME_INI = "SubFolderName";
        public const string TIME_OUT_INI = "TimeOut";
        public const string MIN_TIME_INI = "MinTime";
        public const string R_CODE_BASE_INI = "RCodeBase";
        public const string TYPE_INI = "Type";
        public const string POWER_SHELL_DIR_INI = "PowerShellDir";

        /// <summary>
        /// The INI reader matches these markers with Contains, so a sequence entry counts as a
        /// marker if it includes the text anywhere.
        /// </summary>
        public const string ON_FAIL_INI = "--ON_FAIL--";
        public const string LOOPSTART = "--LOOPSTART";
        public const string LOOPEND = "--LOOPEND--";
        public const string INI_EXTENSION = ".ini";
        public const string JSON_EXTENSION = ".json";

        public enum LaunchableTypes
        {
            Exe,
            Py,
            PluginExe,
            PluginPy,
            Ps1,
            Uwp
        }
    }
}
