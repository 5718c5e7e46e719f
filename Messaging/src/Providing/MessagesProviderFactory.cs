using NCPTransport;
using NCPTransportAPI.NCPTypes;

namespace Messaging.Providing
{
	/// <summary>
	/// Makes the provider of one source: the audit-log or the telemetry stream of the device's Log
	/// group. Returns null for a source it does not know.
	/// </summary>
	public static class MessagesProviderFactory
	{
		public static IMessagesProvider Create(ref AccessNcpTransport device, MessageProviderSources source, UnsolicitedMessageCallback callback, byte deviceIndex)
		{
			switch (source)
			{
				case MessageProviderSources.AuditLog:
					return new MessagesProvider(device, LogCodes.Auditlog, callback, deviceIndex);
				case MessageProviderSources.Telemetry:
					return new MessagesProvider(device, LogCodes.Telemetry, callback, deviceIndex);
				default:
					return null;
			}
		}
	}
}
