using Messaging.Parsing;

namespace Messaging.Providing
{
	/// <summary>
	/// One entry ISeveritiesFilter.SetSeverities takes.
	/// </summary>
	public class SetSeveritiesParams
	{
		public byte ModuleId { get; set; }
		public LogsSeverity Severity { get; set; }
	}
}
