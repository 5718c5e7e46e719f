using System;
using System.Collections.Generic;
using System.Linq;
using Messaging.Parsing;
using NCPTransport;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;

namespace Messaging.Providing
{
	/// <summary>
	/// One unsolicited stream of the Log group. Start registers the stream's code with the transport,
	/// hands its own messages to the callback and asks the device (sensor deviceIndex) to send it; Stop
	/// asks the device to stop and undoes both. The audit-log stream is its own severities filter
	/// and the telemetry stream its own activity configurator; each is null on the other stream.
	/// </summary>
	internal class MessagesProvider : IMessagesProvider, ISeveritiesFilter, IActivityConfigurator
	{
		private const uint TIMEOUT_MS = 1000;
		private const byte DISABLE = 0;
		private const byte ENABLE = 1;

		private readonly AccessNcpTransport _device;
		private readonly byte _code;
		private readonly UnsolicitedMessageCallback _callback;
		private readonly byte _deviceIndex;
		private bool _started;

		public MessagesProvider(AccessNcpTransport device, LogCodes code, UnsolicitedMessageCallback callback, byte deviceIndex)
		{
			_device = device;
			_code = (byte)code;
			_callback = callback;
			_deviceIndex = deviceIndex;
		}

		public ISeveritiesFilter Filter => _code == (byte)LogCodes.Auditlog ? this : null;
		public IActivityConfigurator ActivityConfigurator => _code == (byte)LogCodes.Telemetry ? this : null;

		public bool Start()
		{
			if (_started || !_device.ConfigUnsolicited(true, MessageGroup.Log, _code))
			{
				return false;
			}

			_device.OnUnsolicitedMessage += HandOn;
			_started = true;
			if (SetDeviceSending(ENABLE))
			{
				return true;
			}

			Stop();
			return false;
		}

		/// <summary>
		/// The stream is unregistered even when the device does not answer the disable request.
		/// </summary>
		public bool Stop()
		{
			if (!_started)
			{
				return false;
			}

			var stopped = SetDeviceSending(DISABLE);
			_device.OnUnsolicitedMessage -= HandOn;
			_device.ConfigUnsolicited(false, MessageGroup.Log, _code);
			_started = false;

			return stopped;
		}

		/// <summary>
		/// The transport raises every registered stream; only this stream's messages go on.
		/// </summary>
		private void HandOn(DeviceMessage message)
		{
			if (message.Group == (byte)MessageGroup.Log && message.Code == _code)
			{
				_callback(message);
			}
		}

		public void Dispose()
		{
			Stop();
		}

		private bool SetDeviceSending(byte state)
		{
			return _device.WriteMessage(MessageGroup.Log, _code, new[] { state }, true, out _, TIMEOUT_MS, _deviceIndex);
		}

		/// <summary>
		/// Payload: a (module id, severity) byte pair per entry.
		/// </summary>
		public bool SetSeverities(IEnumerable<SetSeveritiesParams> severities)
		{
			var payload = severities.SelectMany(entry => new[] { entry.ModuleId, (byte)entry.Severity }).ToArray();
			return _device.WriteMessage(MessageGroup.Log, (byte)AuditLogCodes.SetSeverityLevelPerModule, payload, true, out _, TIMEOUT_MS, _deviceIndex);
		}

		/// <summary>
		/// The reply holds a (module id, severity) byte pair per module; severities is null when
		/// the device does not answer.
		/// </summary>
		public bool GetSeverities(out List<GetSeveritiesParams> severities)
		{
			severities = null;
			if (!_device.WriteMessage(MessageGroup.Log, (byte)AuditLogCodes.GetSeverityLevelPerModule, new byte[0], true, out byte[] reply, TIMEOUT_MS, _deviceIndex))
			{
				return false;
			}

			severities = new List<GetSeveritiesParams>();
			for (int i = 0; i + 1 < reply.Length; i += 2)
			{
				severities.Add(new GetSeveritiesParams { ModuleId = reply[i], Severity = (LogsSeverity)reply[i + 1] });
			}

			return true;
		}

		/// <summary>
		/// Payload: activity (u8), sending (u8), sending timeout (u32, little-endian).
		/// </summary>
		public bool Configure(byte telemetryActivity, byte telemetrySending, uint telemetrySendingTimeout)
		{
			var payload = new[] { telemetryActivity, telemetrySending }.Concat(BitConverter.GetBytes(telemetrySendingTimeout)).ToArray();
			return _device.WriteMessage(MessageGroup.Log, (byte)TelemetryCodes.SetTelemetryActivity, payload, true, out _, TIMEOUT_MS, _deviceIndex);
		}
	}
}
