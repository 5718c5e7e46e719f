/*
 * Loads the assembly at the path held in the options and logs its version number. Config must run
 * before ExecuteTool, because ExecuteTool reads the stored options. Any exception is caught,
 * logged and reported as return code -4 rather than thrown.
 */
using System;
using System.Reflection;
using MideMex.Common;
using NLog;
namespace Infra.VersionTool
{
    public class VersionToolExecutor : IToolExecutor
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        private VersionToolOption _versionToolOption;
        public string Author()
        {
            return "Jordan Avery";
        }

        public string Description()
        {
            return "Current version of Surface Tools MideMex";
        }

        public void Config(object option)
        {
            // The 'as' cast leaves the field null for an option of any other type, and ExecuteTool
            // then ends with return code -4.
            _versionToolOption = option as VersionToolOption;
        }

        public void SetDevice(ref object device)
        {

        }

        public void ExecuteTool(out int returnCode, out string outString)
        {
            returnCode = 0;
            outString = string.Empty;
            try
            {
                _log.Info("Start execution of tool Version.");
                // A blank path skips the load, so the tool only logs start and end and returns 0.
                if(!string.IsNullOrWhiteSpace(_versionToolOption.VersionAssemblyName))
                {
                    var assembly = Assembly.LoadFrom(_versionToolOption.VersionAssemblyName);
                    var mideMexVersion = assembly.GetName().Version;
                    _log.Info(" MideMex version:" + mideMexVersion.ToString());
                }
                _log.Info("End execution of tool Version.");
            }
            catch (Exception ex)
            {
                returnCode = -4;
                _log.Error("Failed version tool execution.");
                _log.Fatal(ex);
            }
        }
    }
}
