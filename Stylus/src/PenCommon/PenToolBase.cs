/*
 * Provides the shared run path for tool executors. ExecuteTool calls the subclass's Execute, times
 * it, and reports the result through a telemetry client. That client is held in a static field, so
 * every subclass shares it. Transport stays null until SetDevice receives an ITransportMngr, so
 * SetDevice has to come before Execute uses it. The tool name and telemetry properties are taken
 * from the runtime type name and from the version of the assembly containing this base class.
 */
using NLog;
using ProtocolManager;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using TelmetryInfra;
using MideMex.Common;

namespace PenCommon
{    
    public abstract class PenToolBase : IToolExecutor
    {
        private const string START_TOOL = "StartTool";
        private const string TOOL_NAME_POST_FIX = "ToolExecutor";
        /// <summary>
        /// Upper bound for the final Flush in ExecuteTool, so reporting cannot hold up the tool's
        /// exit beyond this many seconds.
        /// </summary>
        private const int FLUSH_TASK_TIMEOUT_SECONDS = 3;
        protected static readonly Logger _log = LogManager.GetCurrentClassLogger();
        protected static readonly HostTelemetryClient _telemetryClient = new HostTelemetryClient(Assembly.GetCallingAssembly(), false);        
        public abstract void Config(object option);

        public abstract string Author();

        protected ITransportMngr Transport
        {
            get;
            private set;
        }

        protected abstract int Execute();

        public void ExecuteTool(out int returnCode, out string outString)
        {
            DateTimeOffset start = DateTimeOffset.Now;
            // Execute runs outside the try block, so an exception from it leaves ExecuteTool
            // before any telemetry is recorded or flushed. outString is always returned empty.
            returnCode = Execute();
            outString = string.Empty;
            DateTimeOffset end = DateTimeOffset.Now;

            int code = returnCode;

            try
            {
                // The request is marked successful only when Execute returned 0 and the client is
                // not in debug mode. For example, code 0 in debug mode is sent with success false,
                // and code 5 is always sent as a failure with response code "5".
                _telemetryClient?.TrackRequest(GetToolName(), start, end - start, code.ToString(), code == 0 && !_telemetryClient.IsDebugMode);
                _telemetryClient?.SetMetricDictionary(GetTelemetryData());
                _telemetryClient?.TrackEvent(START_TOOL);
            }
            catch (Exception ex)
            {
                // Telemetry failures are logged and reported but not rethrown, so returnCode still
                // reaches the caller.
                _log.Error(ex);
                _telemetryClient?.TrackException(ex);
            }

            // Flush runs whether or not the tracking calls threw.
            _telemetryClient?.Flush(TimeSpan.FromSeconds(FLUSH_TASK_TIMEOUT_SECONDS));
        }

        public abstract string Description();        

        public void SetDevice(ref object device)
        {
            ITransportMngr transport = device as ITransportMngr;

            // Anything that is not an ITransportMngr, including null, is ignored and any Transport
            // set earlier is kept. The ref parameter is never reassigned.
            if (transport is null)
            {
                return;
            }

            Transport = transport;
        }

        protected string GetToolName()
        {
            // Replace removes every occurrence of the suffix, so FlashToolExecutor becomes Flash.
            // A class named exactly ToolExecutor leaves an empty name and throws.
            var name = GetType().Name.Replace(TOOL_NAME_POST_FIX, string.Empty);

            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }
            throw new Exception("Invalid tool name");
        }
        protected IDictionary<string, string> GetTelemetryData()
        {
            Dictionary<string, string> returnedDictionary = new Dictionary<string, string>();

            // If building the entries throws, for example from GetToolName, the empty dictionary
            // created first is returned. Version comes from GetExecutingAssembly, which is this
            // base class's assembly, not the subclass's.
            try
            {
                returnedDictionary = new Dictionary<string, string>
                {
                    { "ToolName", GetToolName() ?? "" },
                    { "Version", $"{Assembly.GetExecutingAssembly().GetName().Version}" },
                    { "IsDebug", $"{_telemetryClient?.IsDebugMode}" }
                };
            }
            catch (Exception ex)
            {
                 _log.Error(ex);
                _telemetryClient.TrackException(ex);
            }

            return returnedDictionary;
        }
    }
}
