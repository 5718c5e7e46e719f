using System;
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace NCPTransport
{
    /// <summary>
    /// The map backup calls: stop the work cycle, read the maps table and read or write the flash
    /// regions it names. Flash goes in chunks of FLASH_CHUNK_SIZE bytes, each request led by a
    /// FlashMemoryHdr (address and length).
    /// </summary>
    public static partial class NcpMessagesApi
    {
        #region Flash

        private const int FLASH_CHUNK_SIZE = 128;

        /// <summary>
        /// IsStopCycle 1 stops the device's work cycle, 0 resumes it.
        /// </summary>
        public static bool ToggleStopCycle(ref AccessNcpTransport device, CnmToggleStopCycleReq request, int timeout,
            byte sensorId)
        {
            return Send(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_TOGGLE_STOP_CYCLE, request, out _, sensorId, (uint)timeout);
        }

        /// <summary>
        /// Reads the maps table: type, version, flash offset and size of each map.
        /// </summary>
        public static bool ReadMapsData(ref AccessNcpTransport device, ref CnmReadWriteMaps maps, int timeout, byte sensorId)
        {
            return SendAndParse(device, MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_READ_MAP_DATA, null, ref maps, sensorId,
                (uint)timeout);
        }

        /// <summary>
        /// Reads size bytes of flash from offset; an empty array when a read fails.
        /// </summary>
        public static byte[] ReadFromFlash(ref AccessNcpTransport device, uint offset, uint size, byte sensorId, int timeout)
        {
            var data = new byte[size];
            for (uint done = 0; done < size; done += FLASH_CHUNK_SIZE)
            {
                var header = new FlashMemoryHdr { Address = offset + done, Length = (ushort)Math.Min(FLASH_CHUNK_SIZE, size - done) };
                if (!Send(device, MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_GET_FLASH, header, out var response, sensorId,
                        (uint)timeout) || response.Length < header.Length)
                {
                    return new byte[0];
                }

                Array.Copy(response, 0, data, done, header.Length);
            }

            return data;
        }

        /// <summary>
        /// Announces the write with the platform version stamp, then writes data to flash from offset.
        /// </summary>
        public static bool WriteToFlash(ref AccessNcpTransport device, byte[] data, uint offset, ushort platformVersion,
            byte sensorId, int timeout)
        {
            if (!Send(device, MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_PREPARE_FOR_FLASH_WRITE,
                    BitConverter.GetBytes(platformVersion), out _, sensorId, (uint)timeout))
            {
                return false;
            }

            for (int done = 0; done < data.Length; done += FLASH_CHUNK_SIZE)
            {
                var header = new FlashMemoryHdr { Address = offset + (uint)done, Length = (ushort)Math.Min(FLASH_CHUNK_SIZE, data.Length - done) };
                byte[] headerBytes = StructBytesConvertor.StructureToBytes(header);
                var payload = new byte[headerBytes.Length + header.Length];
                headerBytes.CopyTo(payload, 0);
                Array.Copy(data, done, payload, headerBytes.Length, header.Length);
                if (!Send(device, MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_SET_FLASH, payload, out _, sensorId, (uint)timeout))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
