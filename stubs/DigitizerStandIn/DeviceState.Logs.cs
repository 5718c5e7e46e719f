// Stands in for the digitizer's log and LFF streams: the audit log and telemetry of the Log group
// (with the audit log's severity level per module and the telemetry activity settings) and the LFF
// records (on the embedded debug group while the middleware debug filter inspects them, on the LFF
// file API group while the LFF control report is on), sent on the unsolicited link while enabled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    public partial class DeviceState
    {
        /// <summary>
        /// Interval of the audit-log messages and LFF records, in ms.
        /// </summary>
        public const int STREAM_PERIOD_MS = 50;

        public const int LFF_BLOCK_SIZE = 32;

        public const byte TOUCH_MODULE_ID = 1;

        public const byte PEN_MODULE_ID = 2;

        /// <summary>
        /// Message id of the counters log of each module (AuditLogMapping.xml names them).
        /// </summary>
        public const ushort COUNTERS_MESSAGE_ID = 1;

        /// <summary>
        /// Severity (LogsSeverity value) of each module's counters log, as AuditLogMapping.xml gives it.
        /// </summary>
        public const byte TOUCH_COUNTERS_SEVERITY = 3;

        public const byte PEN_COUNTERS_SEVERITY = 4;

        /// <summary>
        /// Least important severity (Debug): a module at this level sends all its audit logs.
        /// </summary>
        public const byte DEBUG_SEVERITY = 4;

        /// <summary>
        /// Return code of a request whose payload is too short.
        /// </summary>
        private const uint RC_BAD_PAYLOAD = 2;

        /// <summary>
        /// Type byte of an audit-log message header.
        /// </summary>
        private const byte AUDIT_LOG_MESSAGE_TYPE = 0;

        private const byte TELEMETRY_MESSAGE_TYPE = 8;

        public bool AuditLogEnabled;

        public bool TelemetryEnabled;

        public byte TelemetryActivity;

        public byte TelemetrySending = 1;

        public uint TelemetrySendingTimeout;

        /// <summary>
        /// Audit-log severity level per module: a log goes out when its severity value is at most
        /// the level (at least as important).
        /// </summary>
        public readonly SortedDictionary<byte, byte> SeverityLevels = new SortedDictionary<byte, byte>
        {
            [TOUCH_MODULE_ID] = DEBUG_SEVERITY,
            [PEN_MODULE_ID] = DEBUG_SEVERITY
        };

        public byte LffControlReport;

        public uint MwDebugFilter;

        public ushort CycleNumber;

        public uint TouchFrames;

        public uint TouchDropped;

        public uint PenReports;

        public uint PenStatus = 0x0F;

        public uint LffBlockNumber;

        /// <summary>
        /// Payload of every audit-log message and every LFF record sent, in order.
        /// </summary>
        public readonly List<byte[]> AuditLogMessagesSent = new List<byte[]>();

        public readonly List<byte[]> LffBlocksSent = new List<byte[]>();

        private readonly Dictionary<byte, ushort> _logSequenceNumbers = new Dictionary<byte, ushort>();
        private Timer _streamTimer;

        private bool TelemetrySendingOn => TelemetryEnabled && TelemetrySending != 0;

        private bool LffOnEmbeddedDebug => (MwDebugFilter & (uint)MWDebugMessageFilter.INSPECT_EXTERNAL_ONLY) != 0;

        [NcpCommand(MessageGroup.Log, (byte)LogCodes.Auditlog)]
        private uint SetAuditLog(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 1)
            {
                return RC_BAD_PAYLOAD;
            }

            AuditLogEnabled = payload[0] != 0;
            UpdateStreams();
            return 0;
        }

        [NcpCommand(MessageGroup.Log, (byte)LogCodes.Telemetry)]
        private uint SetTelemetry(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 1)
            {
                return RC_BAD_PAYLOAD;
            }

            TelemetryEnabled = payload[0] != 0;
            UpdateStreams();
            return 0;
        }

        /// <summary>
        /// Payload: a (module id, severity level) byte pair per module.
        /// </summary>
        [NcpCommand(MessageGroup.Log, (byte)AuditLogCodes.SetSeverityLevelPerModule)]
        private uint SetSeverityLevels(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length % 2 != 0)
            {
                return RC_BAD_PAYLOAD;
            }

            for (int i = 0; i < payload.Length; i += 2)
            {
                SeverityLevels[payload[i]] = payload[i + 1];
            }

            return 0;
        }

        [NcpCommand(MessageGroup.Log, (byte)AuditLogCodes.GetSeverityLevelPerModule)]
        private uint GetSeverityLevels(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = SeverityLevels.SelectMany(level => new[] { level.Key, level.Value }).ToArray();
            return 0;
        }

        /// <summary>
        /// Payload: activity (u8), sending (u8), sending timeout (u32).
        /// </summary>
        [NcpCommand(MessageGroup.Log, (byte)TelemetryCodes.SetTelemetryActivity)]
        private uint SetTelemetryActivity(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 2 + sizeof(uint))
            {
                return RC_BAD_PAYLOAD;
            }

            TelemetryActivity = payload[0];
            TelemetrySending = payload[1];
            TelemetrySendingTimeout = BitConverter.ToUInt32(payload, 2);
            return 0;
        }

        [NcpCommand(MessageGroup.MW, (byte)MWCodes.eCNM_LFF_CONTROL_GET)]
        private uint GetLffControlReport(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = new[] { LffControlReport };
            return 0;
        }

        [NcpCommand(MessageGroup.MW, (byte)MWCodes.eCNM_LFF_CONTROL_SET)]
        private uint SetLffControlReport(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 1)
            {
                return RC_BAD_PAYLOAD;
            }

            LffControlReport = payload[0];
            UpdateStreams();
            return 0;
        }

        [NcpCommand(MessageGroup.EmbeddedDebug, (byte)EmbeddedDebugCodes.eCNM_EMBEDDED_DEBUG_FILTER_GET)]
        private uint GetMwDebugFilter(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = BitConverter.GetBytes(MwDebugFilter);
            return 0;
        }

        /// <summary>
        /// Answers with the filter now in force.
        /// </summary>
        [NcpCommand(MessageGroup.EmbeddedDebug, (byte)EmbeddedDebugCodes.eCNM_EMBEDDED_DEBUG_FILTER_SET)]
        private uint SetMwDebugFilter(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < sizeof(uint))
            {
                return RC_BAD_PAYLOAD;
            }

            MwDebugFilter = BitConverter.ToUInt32(payload, 0);
            reply = BitConverter.GetBytes(MwDebugFilter);
            UpdateStreams();
            return 0;
        }

        /// <summary>
        /// Runs the stream timer while any stream is on.
        /// </summary>
        private void UpdateStreams()
        {
            bool anyOn = AuditLogEnabled || TelemetryEnabled || LffControlReport == 1 || LffOnEmbeddedDebug;
            if (anyOn && _streamTimer == null)
            {
                _streamTimer = new Timer(OnStreamTick, null, STREAM_PERIOD_MS, STREAM_PERIOD_MS);
            }
            else if (!anyOn && _streamTimer != null)
            {
                _streamTimer.Dispose();
                _streamTimer = null;
            }
        }

        /// <summary>
        /// Sends under the command lock, so a record sent before a disable request reaches the
        /// client before that request's reply.
        /// </summary>
        private void OnStreamTick(object state)
        {
            lock (_lock)
            {
                var logs = AuditLogEnabled || TelemetrySendingOn ? NextCountersLogs() : null;
                if (AuditLogEnabled)
                {
                    byte[] message = BuildLogMessage(AUDIT_LOG_MESSAGE_TYPE, logs.Where(log => log.Severity <= SeverityLevels[log.Module]).ToArray());
                    AuditLogMessagesSent.Add(message);
                    SendUnsolicited(MessageGroup.Log, (byte)LogCodes.Auditlog, message);
                }

                if (TelemetrySendingOn)
                {
                    SendUnsolicited(MessageGroup.Log, (byte)LogCodes.Telemetry, BuildLogMessage(TELEMETRY_MESSAGE_TYPE, logs));
                }

                if (LffOnEmbeddedDebug || LffControlReport == 1)
                {
                    byte[] block = BuildLffBlock();
                    LffBlocksSent.Add(block);
                    if (LffOnEmbeddedDebug)
                    {
                        SendUnsolicited(MessageGroup.EmbeddedDebug, NCPDebugEmbeddedAppMiddleWareMessages.UNSOL_RESPONSE_INSPECT_MIDDLEWARE, block);
                    }

                    if (LffControlReport == 1)
                    {
                        SendUnsolicited(MessageGroup.Embedded_LifeForceFileApi, NCPEmbeddedLowFreqFileMessages.UNSOL_RESPONSE_INSPECT_LFF, block);
                    }
                }
            }
        }

        /// <summary>
        /// The counters log of each module for one cycle, numbered per module; both streams carry
        /// the same logs.
        /// </summary>
        private (byte Module, byte Severity, ushort SequenceNumber, uint[] Parameters)[] NextCountersLogs()
        {
            CycleNumber++;
            TouchFrames += 120;
            TouchDropped += (uint)(CycleNumber % 2);
            PenReports += 240;
            var logs = new[]
            {
                (Module: TOUCH_MODULE_ID, Severity: TOUCH_COUNTERS_SEVERITY, SequenceNumber: (ushort)0, Parameters: new[] { TouchFrames, TouchDropped }),
                (Module: PEN_MODULE_ID, Severity: PEN_COUNTERS_SEVERITY, SequenceNumber: (ushort)0, Parameters: new[] { PenReports, PenStatus })
            };
            for (int i = 0; i < logs.Length; i++)
            {
                _logSequenceNumbers.TryGetValue(logs[i].Module, out ushort sequenceNumber);
                logs[i].SequenceNumber = _logSequenceNumbers[logs[i].Module] = ++sequenceNumber;
            }

            return logs;
        }

        /// <summary>
        /// One audit-log or telemetry message: header cycle (u16), log count (u16), type (u8), 3
        /// padding bytes; each log parameter count (u8), module (u8), message id (u16), sequence
        /// number (u16), time (u16) and its u32 parameters.
        /// </summary>
        private byte[] BuildLogMessage(byte type, (byte Module, byte Severity, ushort SequenceNumber, uint[] Parameters)[] logs)
        {
            var bytes = new List<byte>();
            bytes.AddRange(BitConverter.GetBytes(CycleNumber));
            bytes.AddRange(BitConverter.GetBytes((ushort)logs.Length));
            bytes.Add(type);
            bytes.AddRange(new byte[3]);
            foreach (var log in logs)
            {
                bytes.Add((byte)log.Parameters.Length);
                bytes.Add(log.Module);
                bytes.AddRange(BitConverter.GetBytes(COUNTERS_MESSAGE_ID));
                bytes.AddRange(BitConverter.GetBytes(log.SequenceNumber));
                bytes.AddRange(BitConverter.GetBytes((ushort)Environment.TickCount));
                foreach (uint parameter in log.Parameters)
                {
                    bytes.AddRange(BitConverter.GetBytes(parameter));
                }
            }

            return bytes.ToArray();
        }

        /// <summary>
        /// One LFF record: its number (u32), the touch frame count (u32), then bytes counting up
        /// from the record number.
        /// </summary>
        private byte[] BuildLffBlock()
        {
            LffBlockNumber++;
            var block = new byte[LFF_BLOCK_SIZE];
            BitConverter.GetBytes(LffBlockNumber).CopyTo(block, 0);
            BitConverter.GetBytes(TouchFrames).CopyTo(block, 4);
            for (int i = 8; i < block.Length; i++)
            {
                block[i] = (byte)(LffBlockNumber + i);
            }

            return block;
        }
    }
}
