/*
 * Header fields the generic code reads and writes: checksum, total length and message code.
 */
using System;

namespace ProtocolManager
{
    public interface IHeader
    {
        Int32 Checksum { get; set; }

        UInt16 Length { get; set; }

        byte MessageCode { get; set; }
    }
}
