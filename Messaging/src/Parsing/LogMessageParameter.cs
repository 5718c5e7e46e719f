/*
 * Pairs a parameter's position in a log with its raw 32-bit value.
 */
namespace Messaging.Parsing
{
	public struct LogMessageParameter
	{
		public int Index;
		public uint Value;
	}
}
