using NCPTransport;
using NCPTransportAPI.NCPTypes;

namespace Messaging.Providing
{
	/// <summary>
	/// One unsolicited stream of the Log group. Start registers the stream's code with the transport,
	/// hands its messages to the callback and asks the device (sensor deviceIndex) to send it; Stop
	/// asks the device to stop and undoes both.
	/// </summary>
	internal class MessagesProvider : IMessagesProvider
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

		/// <summary>
		/// Severities and telemetry activity are not set through this provider: both are null.
		/// </summary>
		public ISeveritiesFilter Filter => null;
		public IActivityConfigurator ActivityConfigurator => null;

		public bool Start()
		{
			if (_started || !_device.ConfigUnsolicited(true, MessageGroup.Log, _code))
			{
				return false;
			}

			_device.OnUnsolicitedMessage += _callback;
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
			_device.OnUnsolicitedMessage -= _callback;
			_device.ConfigUnsolicited(false, MessageGroup.Log, _code);
			_started = false;

			return stopped;
		}

		public void Dispose()
		{
			Stop();
		}

		private bool SetDeviceSending(byte state)
		{
			return _device.WriteMessage(MessageGroup.Log, _code, new[] { state }, true, out _, TIMEOUT_MS, _deviceIndex);
		}
	}
}
