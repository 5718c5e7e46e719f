/*
 * Sets telemetry activity, sending mode and sending timeout, returning success as a bool.
 */
namespace Messaging.Providing
{
	public interface IActivityConfigurator
	{
		bool Configure(byte telemetryActivity, byte telemetrySending, uint telemetrySendingTimeout);
	}
}
