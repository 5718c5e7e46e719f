/*
 * Header parser that is also an equality comparer, so it can key dictionaries by header.
 */
using System.Collections.Generic;

namespace ProtocolManager
{
    public interface IHeaderParser<THeader> : IEqualityComparer<THeader>
    {
        bool ParseHeader(byte[] msgBytes, out THeader header, ref uint pos);
    }
}
