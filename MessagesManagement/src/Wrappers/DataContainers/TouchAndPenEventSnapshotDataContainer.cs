/*
 * Holds snapshot values keyed by module id, then message id, then parameter id.
 */
using System.Collections.Concurrent;

namespace MessagesManagement.Wrappers.DataContainers
{
    public class TouchAndPenEventSnapshotDataContainer
    {
        public ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>> SnapshotDataDiff;
    }
}
