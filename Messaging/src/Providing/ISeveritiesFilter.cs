/*
 * Reads current severity settings into an out list and applies new ones; both calls return
 * success.
 */
using System.Collections.Generic;

namespace Messaging.Providing
{
	public interface ISeveritiesFilter
	{
		bool GetSeverities(out List<GetSeveritiesParams> severities);
		bool SetSeverities(IEnumerable<SetSeveritiesParams> severities);
	}
}
