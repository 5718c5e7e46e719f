/*
 * Sends touch-and-pen telemetry as self-describing EventSource events under one fixed provider
 * name. Each of the four overrides opens a new TelemetryEventSource and writes one event. The
 * event's fields are the version properties from EventWrapper plus the payload of the method's
 * data container. The source is disposed when the method returns.
 */
namespace MessagesManagement.Wrappers
{
    using System.Diagnostics.Tracing;
    using BaseClasses;
    using DataContainers;
    using System.Linq;
    using System.Collections.Concurrent;

    public class CosmosWrapper : EventWrapper
    {
        private const string PROVIDER = "Microsoft.Surface.TouchAndPen.SelfHost";
        /// <summary>
        /// Built once per wrapper and shared by every Write call, so all four event kinds go out
        /// with the same options.
        /// </summary>
        private readonly EventSourceOptions _options = TelemetryEventSource.TelemetryOptions();

        public override void WrapMessage(string eventName, TouchAndPenEventDataContainer data)
        {
            using EventSource eventSource = new TelemetryEventSource(PROVIDER);
            // Write serializes the anonymous object's properties as named event fields, so
            // renaming or removing a member here changes the emitted schema.
            eventSource.Write(eventName, _options, new
            {
                ToolVersion,
                FirmwareVersion,
                MiddlewareVersion,
                GfxDriverName,
                GfxDriverVersion,
                IptDriverVersion,
                data.MessageArrivalTime,
                data.ModuleId,
                data.MessageId,
                data.ParameterId,
                data.Value,
                data.Status
            });
        }

        public override void WrapStartupMessage(string eventName, TouchAndPenStartupEventDataContainer data)
        {
            using EventSource eventSource = new TelemetryEventSource(PROVIDER);
            eventSource.Write(eventName, _options, new
            {
                ToolVersion,
                FirmwareVersion,
                MiddlewareVersion,
                GfxDriverName,
                GfxDriverVersion,
                IptDriverVersion,
                data.BootloaderVersion,
                data.SystemUpTime,
                data.Status
            });
        }

        public override void WrapErrorMessage(string eventName, TouchAndPenEventErrorDataContainer data)
        {
            using EventSource eventSource = new TelemetryEventSource(PROVIDER);
            eventSource.Write(eventName, _options, new
            {
                ToolVersion,
                FirmwareVersion,
                MiddlewareVersion,
                GfxDriverName,
                GfxDriverVersion,
                IptDriverVersion,
                data.ModuleId,
                data.MessageId,
                data.Error,
                data.Count
            });
        }

        public override void WrapSnapshotMessage(string eventName, TouchAndPenEventSnapshotDataContainer data)
        {
            // Turns the three-level dictionary into nested module, message and parameter sequences
            // so the event carries it as structured data. Each level looks its keys up again in
            // the same dictionary, and Select is deferred, so the values are read only when the
            // sequence is enumerated. For example, module 3 whose message 10 holds parameter 2 = 7
            // becomes one module entry containing one message entry containing the pair
            // {parameterId 2, value 7}.
            var snapshotArrayData = data.SnapshotDataDiff.Keys.Select(moduleId => new
            {
                moduleId,
                moduleSnapshot = data.SnapshotDataDiff[moduleId].Keys.Select(messageId => new
                {
                    messageId,
                    moduleMessageSnapshot = data.SnapshotDataDiff[moduleId][messageId].Keys.Select(parameterId => new
                    {
                        parameterId,
                        value = data.SnapshotDataDiff[moduleId][messageId][parameterId]
                    })
                })
            });

            using EventSource eventSource = new TelemetryEventSource(PROVIDER);
            eventSource.Write(eventName, _options, new
            {
                ToolVersion,
                FirmwareVersion,
                MiddlewareVersion,
                GfxDriverName,
                GfxDriverVersion,
                IptDriverVersion,
                snapshotArrayData
            });
        }
    }
}
