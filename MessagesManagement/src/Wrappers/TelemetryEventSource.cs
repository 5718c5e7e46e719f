namespace MessagesManagement.Wrappers
{
    using System.Diagnostics.Tracing;

    /// <summary>
    /// An EventSource of the given provider name that writes self-describing events; events written
    /// with TelemetryOptions carry the telemetry keyword.
    /// </summary>
    public class TelemetryEventSource : EventSource
    {
        private const EventKeywords TELEMETRY_KEYWORD = (EventKeywords)0x0000200000000000;

        public TelemetryEventSource(string eventSourceName)
            : base(eventSourceName, EventSourceSettings.EtwSelfDescribingEventFormat)
        {
        }

        public static EventSourceOptions TelemetryOptions()
        {
            return new EventSourceOptions { Keywords = TELEMETRY_KEYWORD };
        }
    }
}
