/*
 * Holds a plugin's name and a flag saying whether launching should wait for the plugin to connect.
 * When the flag is set, WaitForPluginConnection polls the injected delegate until it reports a
 * connection or the shared cancellation source is cancelled. The static PluginArguments builds the
 * plugin's command-line switches and skips any switch whose value the caller's own arguments
 * already contain.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;


namespace ProcLauncherInfra.Runnable
{
    public class PluginElementInfra : IPluginElement
    {

        #region API


        public delegate bool IsPluginConnectedDelegate(string pluginName);

        private readonly string mPluginName;
        /// <summary>
        /// Can change after construction through IsWaitForConnection; WaitForPluginConnection reads
        /// it each time it is called.
        /// </summary>
        private bool _IsWaitForConnection;
        private readonly IsPluginConnectedDelegate mIsPluginConnectedDelegate;
        private readonly CancellationTokenSource mCancellationTokenSource;

        public bool IsWaitForConnection
        {
            get => _IsWaitForConnection;
            set => _IsWaitForConnection = value;
        }

        public string PluginName => mPluginName;

        public PluginElementInfra(string pluginName, bool isWaitForConnection, IsPluginConnectedDelegate isPluginConnectedDelegate, CancellationTokenSource cancellationTokenSource)
        {
            mPluginName = pluginName;
            _IsWaitForConnection = isWaitForConnection;
            mIsPluginConnectedDelegate = isPluginConnectedDelegate;
            mCancellationTokenSource = cancellationTokenSource;
        }

        /// <summary>
        /// pluginArguments must not be null because Contains is called on it. Example: name "cam",
        /// inputs ["a","b"], no outputs, arguments "-x" gives "-n cam -i a,b  -x". The empty output
        /// part leaves a double space inside the string, because Trim only removes spaces at the
        /// ends.
        /// </summary>
        public static string PluginArguments(string pluginName, IEnumerable<string> inputTypes,
            IEnumerable<string> outputTypes, string pluginArguments)
        {
            // This is a substring test on the comma-joined list, so the -i switch is dropped
            // whenever that text appears anywhere in the arguments, even inside another value.
            var addIn = inputTypes != null && inputTypes.Any() && !pluginArguments.Contains(string.Join(",", inputTypes)) ? $"-i {string.Join(",", inputTypes)}" : string.Empty;
            var addOut = outputTypes != null && outputTypes.Any() && !pluginArguments.Contains(string.Join(",", outputTypes)) ? $"-o {string.Join(",", outputTypes)}" : string.Empty;
            var addPlu = pluginName != string.Empty && !pluginArguments.Contains(pluginName) ? $"-n {pluginName}" : string.Empty;

            return $"{addPlu} {addIn} {addOut} {pluginArguments}".Trim();
        }

        public void WaitForPluginConnection()
        {
            if (_IsWaitForConnection)
            {
                bool isSuccess = false;

                while (!isSuccess && !mCancellationTokenSource.IsCancellationRequested)
                {
                    // With no delegate, ?? true ends the wait on the first pass.
                    isSuccess = mIsPluginConnectedDelegate?.Invoke(mPluginName) ?? true;
                }
            }
        }

        #endregion


    }
}
