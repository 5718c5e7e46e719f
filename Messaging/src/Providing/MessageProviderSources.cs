/*
 * Names the two kinds of message source: audit log and telemetry.
 */
namespace Messaging.Providing
{
	public enum MessageProviderSources
	{
		AuditLog,
		Telemetry
	}
}
