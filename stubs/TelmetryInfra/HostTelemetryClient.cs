// Stand-in for the telemetry service client (no telemetry service here): it sends nothing and
// writes what it is given to the NLog logger "Telemetry".
using System;
using System.Collections.Generic;
using System.Reflection;
using NLog;

namespace TelmetryInfra
{
    public class HostTelemetryClient
    {
        private static readonly Logger _log = LogManager.GetLogger("Telemetry");
        private readonly string _source;

        public HostTelemetryClient(Assembly assembly, bool isDebugMode)
        {
            _source = assembly?.GetName().Name;
            IsDebugMode = isDebugMode;
        }

        public bool IsDebugMode { get; }

        public void SetMetricDictionary(IDictionary<string, string> metrics)
        {
            foreach (var metric in metrics ?? new Dictionary<string, string>())
            {
                _log.Trace($"{_source} metric {metric.Key}={metric.Value}");
            }
        }

        public void TrackEvent(string eventName) => _log.Trace($"{_source} event {eventName}");

        public void TrackException(Exception exception) => _log.Trace($"{_source} exception {exception?.Message}");

        public void TrackRequest(string name, DateTimeOffset start, TimeSpan duration, string responseCode, bool success)
        {
            _log.Trace($"{_source} request {name} at {start:o} took {duration} code {responseCode} success {success}");
        }

        public void Flush(TimeSpan timeout)
        {
        }
    }
}
