// Stands in for the digitizer's test firmware: the reference and shorts detection values of each
// antenna of each ayalon, answered to the reference and shorts detection reads.
using System;
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    public partial class DeviceState
    {
        public const int TEST_FW_AYALONS = 4;
        public const int TEST_FW_ANTENNAS_PER_AYALON = 48;

        /// <summary>
        /// Raw reference value per ayalon and antenna pad (32768 is about 1000 mV).
        /// </summary>
        public ushort[][] ReferenceValues = TestFwValues(32768);

        /// <summary>
        /// Raw shorts detection value per ayalon and antenna pad; equal to the reference when the
        /// line has no short.
        /// </summary>
        public ushort[][] ShortsDetectionValues = TestFwValues(32768);

        [NcpCommand(MessageGroup.Tests, (byte)TestFwCodes.ReadReferenceValues)]
        private uint ReadReferenceValues(byte sensorId, byte[] payload, out byte[] reply)
        {
            var message = new OptimusReadReferenceTestMsg();
            uint position = 0;
            reply = null;
            if (!StructBytesConvertor.BytesToStruct(payload, ref position, ref message))
            {
                return RC_UNKNOWN_COMMAND;
            }

            message.payload.status = AyalonValues(ReferenceValues, message.payload.AtrigNumber, message.payload.Data);
            reply = StructBytesConvertor.StructureToBytes(message);
            return 0;
        }

        [NcpCommand(MessageGroup.Tests, (byte)TestFwCodes.ReadShortsDetectionValues)]
        private uint ReadShortsDetectionValues(byte sensorId, byte[] payload, out byte[] reply)
        {
            var message = new OptimusShortDetecttionTestMsg();
            uint position = 0;
            reply = null;
            if (!StructBytesConvertor.BytesToStruct(payload, ref position, ref message))
            {
                return RC_UNKNOWN_COMMAND;
            }

            message.payload.status = AyalonValues(ShortsDetectionValues, message.payload.AtrigNumber, message.payload.Data);
            reply = StructBytesConvertor.StructureToBytes(message);
            return 0;
        }

        private static ushort[][] TestFwValues(ushort value)
        {
            var values = new ushort[TEST_FW_AYALONS][];
            for (int ayalon = 0; ayalon < TEST_FW_AYALONS; ayalon++)
            {
                values[ayalon] = new ushort[TEST_FW_ANTENNAS_PER_AYALON];
                Array.Fill(values[ayalon], value);
            }

            return values;
        }

        /// <summary>
        /// Writes the values of the one ayalon a bit map selects (ayalon n is 16 to the power n) into
        /// data; returns the test status: 1 when it ran, 0 when the bit map selects no single ayalon.
        /// </summary>
        private static byte AyalonValues(ushort[][] values, ushort ayalonBitMap, byte[] data)
        {
            for (int ayalon = 0; ayalon < TEST_FW_AYALONS; ayalon++)
            {
                if (ayalonBitMap == 1 << (4 * ayalon))
                {
                    Buffer.BlockCopy(values[ayalon], 0, data, 0, TEST_FW_ANTENNAS_PER_AYALON * sizeof(ushort));
                    return 1;
                }
            }

            return 0;
        }
    }
}
