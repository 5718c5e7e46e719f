using Messaging.Parsing;

namespace Messaging.Providing
{
	/// <summary>
	/// One entry ISeveritiesFilter.GetSeverities returns.
	/// </summary>
	public class GetSeveritiesParams
	{
		public byte ModuleId { get; set; }
		public LogsSeverity Severity { get; set; }
	}
}
