/*
 * Provides the shared run sequence for firmware tools. ExecuteTool loads the NLog configuration if
 * none is set, sends start telemetry, runs the subclass's Execute, returns the lines captured by
 * the memory logger, records a telemetry request, and then optionally flushes. Subclasses open and
 * release the device through ConnectDevice and DisconnectDevice. These track whether the transport
 * was created here or passed in through SetDevice, so an external transport that was already
 * connected is left open. The logger and telemetry client are static and shared by every tool
 * instance in the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NLog.Targets;
using NLog.Config;
using MideMex.Common;
using NLog;
using NCPTransport;
using TelmetryInfra;

namespace DigitizerTools.Common
{
    public abstract class FirmwareToolBase : IToolExecutor
    {
        protected static readonly Logger _log = LogManager.GetCurrentClassLogger();

        protected static readonly HostTelemetryClient _telemetryClient = new HostTelemetryClient(Assembly.GetCallingAssembly(), false);

        // Properties

        /* If true, the tool is expected to close the telemetry client before existing the application - and will not rely
         * on external code to close it. If false, it is expected that the user of this tool will take care of closing the
         * telemetry client via calling the CloseTool method. */
        public bool AutomaticClose { get; set; } = true;

        public abstract string ToolDescription
        {
            get;
        }

        public abstract void Config(object option);

        protected abstract int Execute();

        public abstract string Author();

        // Methods
        public string Description()
        {
            return ToolDescription;
        }

        /// <summary>
        /// returnCode is whatever Execute returns, and outString holds the memory logger's lines
        /// joined by newlines, or is empty if that target cannot be read.
        /// </summary>
        public void ExecuteTool(out int returnCode, out string outString)
        {
            DateTimeOffset requestStartTime = DateTimeOffset.Now;

            // The configuration is loaded only when none is set, so a configuration the host
            // already installed is kept.
            if (LogManager.Configuration == null)
            {
                LoadNLogConfiguration();
            }

            // The tool name and version are attached before the start event so that the event
            // carries them.
            _telemetryClient?.SetMetricDictionary(GetTelemetryData());
            _telemetryClient?.TrackEvent(START_TOOL);
            returnCode = Execute();
            outString = string.Empty;

            try
            {
                MemoryTarget memTarget = LogManager.Configuration.FindTargetByName<MemoryTarget>("MemoryLogger");
                IList<string> logs = memTarget.Logs;
                outString = string.Join("\n", logs);
                // Clearing the buffer makes the next run under the same configuration return only
                // its own lines.
                memTarget.Logs.Clear();
            }
            catch (Exception ex)
            {
                _log.Warn(string.Format("Unable to get output string from memory logger: {0}", ex));
                _telemetryClient.TrackException(ex);
            }

            DateTimeOffset requestEndTime = DateTimeOffset.Now;
            // The request time covers Execute and log collection, and success means exactly 0; for
            // example, a code of 8 is sent as "8" and marked failed.
            int intReturnCode = returnCode;
            try
            {
                _telemetryClient?.TrackRequest(GetToolName(), requestStartTime,
                    requestEndTime - requestStartTime, intReturnCode.ToString(), intReturnCode == 0);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                _telemetryClient?.TrackException(ex);
            }

            // When AutomaticClose is false, the caller must call CloseTool itself for telemetry to
            // be flushed.
            if (AutomaticClose)
            {
                CloseTool();
            }
        }

        public void LoadNLogConfiguration()
        {
            try
            {
                // Reads NLog.config from this assembly's directory; if that fails, the exception
                // goes only to telemetry and Configuration is left unchanged.
                LogManager.Configuration = new XmlLoggingConfiguration(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "NLog.config"));
            }
            catch (Exception ex)
            {
                _telemetryClient.TrackException(ex);
            }
        }

        public void StopConsoleLogging()
        {
            if (LogManager.Configuration == null)
            {
                LoadNLogConfiguration();
            }
            // Removes the target named console if it exists and does nothing otherwise; the
            // configuration is loaded first so that the target can be found.
            if (LogManager.Configuration?.FindTargetByName(NLOG_CONSOLE_TARGET_NAME) != null)
            {
                LogManager.Configuration?.RemoveTarget(NLOG_CONSOLE_TARGET_NAME);
            }
        }

        public void SetDevice(ref object device)
        {
            // A transport set here makes ConnectDevice treat the device as external instead of
            // creating a new one.
            _device = AccessNcpTransportFactory.CastObjectToAccessNcpTransport(device);
        }

        /*
         * flushTimeoutSeconds:  The timeout of the telemetry flush operation.
         */
        public void CloseTool(int flushTimeoutSeconds = FLUSH_TASK_TIMEOUT_SECONDS)
        {
            // Passes the timeout, 3 seconds by default, to the client's flush.
            _telemetryClient?.Flush(TimeSpan.FromSeconds(flushTimeoutSeconds));
        }

        protected FirmwareToolBase() {}

        protected NCPTransport.AccessNcpTransport _device;

        /// <summary>
        /// Creates a serial transport on the given ports when none was set; otherwise it reuses the
        /// supplied transport and only redirects its dump path. It returns false only when a
        /// connect attempt fails.
        /// </summary>
        protected bool ConnectDevice(string devicePath = "", int generalPort = 8000, int unsolicitedPort = 8001,
            bool isPrintNcpErrors = false, string dumpFilePath = "", UnsolicitedMessageCallback unsolicitedMessageCallback = null,
            HeatReportDelegate heatReportDelegate = null)
        {
            if (_device == null)
            {
                _isDeviceExternal = false;
                _device = AccessNcpTransportFactory.Create(devicePath, generalPort, unsolicitedPort, dumpFilePath, unsolicitedMessageCallback, TransportType.SerialNew, false, null, heatReportDelegate);
            }
            else
            {
                _isDeviceExternal = true;
                _device.DumpPath = dumpFilePath;
                if (_device.Connected)
                {
                    // If the received _device is already connected, use it correctly
                    _isExternalDeviceConnected = true;
                }
            }

            // Write errors are printed only when isPrintNcpErrors is true; otherwise any action
            // left on a reused transport is cleared.
            _device.OnWriteErrorAction = isPrintNcpErrors ? OnWriteMessageAction.GetAction() : null;

            if (!string.IsNullOrWhiteSpace(devicePath))
            {
                _log.Info("Running remotely on: " + devicePath);
            }

            // Connect if not already connected
            if (!_device.Connected)
            {
                if (!_device.Connect())
                {
                    _log.Error("Failed to connect to device");
                    return false;
                }
            }

            return true;
        }

        protected bool _isDeviceExternal;
        protected bool _isExternalDeviceConnected;
        protected void DisconnectDevice()
        {
            // Clears the dump path that ConnectDevice set, even when the transport stays open.
            _device.DumpPath = string.Empty;
            // Disconnected device only if it's internal or if it's external but it isn't connected.
            if (!_isDeviceExternal || !_isExternalDeviceConnected)
            {
                _device?.Disconnect();
            }
            // Dispose the internally-allocated _device
            if (!_isDeviceExternal)
            {
                // Only a transport created in ConnectDevice is disposed; one passed through
                // SetDevice remains the caller's to dispose.
                _device?.Dispose();
            }
        }

        protected void CloseCommunicationDump(int retCode, CommunicationDump communicationDump)
        {
            // A successful run deletes the dump file, while any nonzero code writes the dump to
            // the log and renames the file, so failed runs keep their traffic.
            if (retCode == 0)
            {
                communicationDump.DeleteDumpFile();
            }
            else
            {
                communicationDump.DumpToLog();
                communicationDump.RenameDumpFile();
            }
        }

        protected string GetToolName()
        {
            // Strips the ToolExecutor suffix from the runtime type name, so
            // CalibrationToolExecutor becomes Calibration; a class named exactly ToolExecutor
            // gives an empty name and throws.
            string toolName = GetType().Name.Replace(TOOL_NAME_POST_FIX, string.Empty);
            if (!string.IsNullOrEmpty(toolName))
            {
                return toolName;
            }

            throw new Exception("Invalid tool name");
        }

        protected IDictionary<string, string> GetTelemetryData()
        {
            Dictionary<string, string> telemetryData = new Dictionary<string, string>();

            try
            {
                // If GetToolName throws, the empty dictionary created above is returned, so
                // telemetry still receives a metric dictionary.
                telemetryData = new Dictionary<string, string>
                {
                    {"ToolName", GetToolName() ?? string.Empty},
                    {"Version", $"{Assembly.GetExecutingAssembly().GetName().Version}"}
                };
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                _telemetryClient.TrackException(ex);
            }

            return telemetryData;
        }

        private const string START_TOOL = "StartTool";
        private const string TOOL_NAME_POST_FIX = "ToolExecutor";
        private const string NLOG_CONSOLE_TARGET_NAME = "console";
        protected const string MISSING_FILES = "MissingFiles";
        private const int FLUSH_TASK_TIMEOUT_SECONDS = 3;
    }
}
