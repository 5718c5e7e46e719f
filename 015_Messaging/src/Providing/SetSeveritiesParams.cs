namespace Messaging.Providing
{
	/// <summary>
	/// One entry ISeveritiesFilter.SetSeverities takes.
	/// </summary>
	public class SetSeveritiesParams
	{
	}
}
