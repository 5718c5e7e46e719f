namespace Messaging.Parsing
{
	/// <summary>
	/// Names one kind of log by its module and message id.
	/// </summary>
	public class LogMessageTypeInfo
	{
		public byte ModuleId { get; set; }
		public ushort MessageId { get; set; }
	}
}
