/*
 * Listens to a live ETW session for one provider and passes each received event to a
 * caller-supplied callback. The constructor checks for elevation and validates the provider GUID.
 * Start opens a fixed-name session, attaches the callback to every event or to one named event,
 * enables the provider, then blocks while a background task processes events. Stop disposes the
 * source and session, either after the timeout or on Ctrl+C.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Diagnostics.Tracing;
using Microsoft.Diagnostics.Tracing.Parsers;
using Microsoft.Diagnostics.Tracing.Session;

namespace TraceLoggingExtract
{
    public class TraceLoggingExtractor
    {
        private readonly Action<TraceEvent> _eventReceivedAction;
        private Guid _providerGuid;
        private string _providerName;
        private TraceEventSession _traceEventSession;
        private ETWTraceEventSource _traceEventSource;
        private string _eventName;
        private const string SESSION_NAME = "TraceLoggingSession";

        public delegate void TraceLoggingEventReceivedCallback(TraceEvent newEvent);

        public TraceLoggingExtractor(string providerGuidString, string providerName,
            TraceLoggingEventReceivedCallback eventReceivedCallback, string eventName = null)
        {
            _providerName = providerName;
            _eventName = eventName;

            // Enabling a provider needs administrator rights, so the constructor fails early
            // instead of failing later in Start.
            if (TraceEventSession.IsElevated() != true)
            {
                throw new AccessViolationException("To turn on ETW events you need to be Administrator, please run from an Admin process.");
            }

            // A malformed string makes the Guid constructor throw FormatException before this
            // check is reached.
            _providerGuid = new Guid(providerGuidString);
            if (_providerGuid == Guid.Empty)
            {
                throw new ArgumentException(
                    string.Format(@"Error could not find supplied GUID {0}",
                        _providerGuid));
            }

            _eventReceivedAction = (data) => { eventReceivedCallback(data); };
        }

        public void Start(uint? timeoutInSeconds = default(uint?))
        {
            // With StopOnDispose set, disposing the session also stops the ETW session rather than
            // leaving it running.
            _traceEventSession = new TraceEventSession(SESSION_NAME)
            {
                StopOnDispose = true
            };

            Console.CancelKeyPress += (object sender, ConsoleCancelEventArgs e) =>
            {
                Stop();
            };

            // filter to our specific guid, and set a callback
            _traceEventSource = new ETWTraceEventSource(SESSION_NAME, TraceEventSourceType.Session);
            var traceEvent = new RegisteredTraceEventParser(_traceEventSource);

            // A null event name forwards every event the parser raises; otherwise only events
            // matching both the provider name and the event name are forwarded.
            if (_eventName == null)
            {
                // subscribe to all events
                traceEvent.All += _eventReceivedAction;
            }
            else
            {
                // subscribe to the named event only
                traceEvent.AddCallbackForProviderEvent(_providerName, _eventName, _eventReceivedAction);
            }

            // The callbacks are attached before the provider is enabled.
            _traceEventSession.EnableProvider(_providerGuid, TraceEventLevel.Always);

            // process event source in a background task
            var stopwatch = Task.Run(() => _traceEventSource.Process());

            // With a timeout of 30, the call waits up to 30 seconds and then stops; without a
            // timeout it blocks until processing ends, for example after Ctrl+C calls Stop.
            if (timeoutInSeconds != null)
            {
                stopwatch.Wait(TimeSpan.FromSeconds((int)timeoutInSeconds));
                Stop();
            }
            else
            {
                stopwatch.Wait();
            }
        }

        /// <summary>
        /// Disposing the source makes Process return, which completes the task Start is waiting on.
        /// </summary>
        private void Stop()
        {
            _traceEventSource.Dispose();
            _traceEventSession.Dispose();
        }
    }
}
