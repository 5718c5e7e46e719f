namespace Messaging.Providing
{
	/// <summary>
	/// One entry ISeveritiesFilter.GetSeverities returns.
	/// </summary>
	public class GetSeveritiesParams
	{
	}
}
