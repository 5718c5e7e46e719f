using System.Collections.Generic;

namespace Messaging.Parsing
{
	/// <summary>
	/// One log entry of a message: its raw head fields and parameters, and, when mapping files are
	/// loaded, its module name, severity and text.
	/// </summary>
	public class Log
	{
		public byte NumOfParams { get; set; }
		public byte? ModuleId { get; set; }
		public string ModuleIdFriendlyName { get; set; }
		public ushort? MessageId { get; set; }
		public ushort? SequenceNumber { get; set; }
		public ushort Time { get; set; }
		public List<uint> Parameters { get; set; }
		public bool IsError { get; set; }
		public LogErrors Error { get; set; }
		public string Text { get; set; }
		public int? Severity { get; set; }

		/// <summary>
		/// The LogsSeverity name of Severity; null when no severity is known.
		/// </summary>
		public string SeverityFriendlyName => Severity.HasValue ? ((LogsSeverity)Severity.Value).ToString() : null;

		/// <summary>
		/// True when the log comes from the module and message the type names.
		/// </summary>
		public bool IsOfType(LogMessageTypeInfo messageType)
		{
			return ModuleId == messageType.ModuleId && MessageId == messageType.MessageId;
		}
	}
}
