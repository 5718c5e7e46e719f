/*
 * Message-level error codes; LogsError is set when a log is truncated or parsing throws.
 */
namespace Messaging.Parsing
{
	public enum MessageErrors
	{
		NullMessage,
		EmptyMeassage,
		MessageLengthIsLessThanMinimum,
		LogsError,
		LowPowerMode
	}
}
