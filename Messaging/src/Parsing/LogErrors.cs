/*
 * Reasons one log in a message failed to parse or resolve; LogParsingError is an alias with the
 * same value as ParsingError.
 */
namespace Messaging.Parsing
{
	public enum LogErrors
	{
		LogLengthIsLessThanMinimum,
		UnknownModuleId,
		UnknownMessageId,
		UnequalExpectedAndActualNumOfParams,
		ParsingError,
		LogParsingError = ParsingError
	}
}
