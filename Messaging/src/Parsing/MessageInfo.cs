namespace Messaging.Parsing
{
	/// <summary>
	/// One message entry of a mapping file: its parameter count, severity and text with %d/%x
	/// placeholders.
	/// </summary>
	public class MessageInfo
	{
		public int NumOfParams { get; set; }
		public int Severity { get; set; }
		public string Text { get; set; }
	}
}
