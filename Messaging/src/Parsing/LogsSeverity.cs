namespace Messaging.Parsing
{
	/// <summary>
	/// Severity values of the mapping files' severity attribute, most severe first.
	/// </summary>
	public enum LogsSeverity
	{
		Critical,
		Error,
		Warning,
		Info,
		Debug
	}
}
