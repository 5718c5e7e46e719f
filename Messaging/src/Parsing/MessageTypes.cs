/*
 * Message type byte values; any byte not listed is parsed as Unknown.
 */
namespace Messaging.Parsing
{
	public enum MessageTypes : byte
	{
		AuditLog = 0,
		Telemetry = 8,
		Unknown = 9
	}
}
