using System;
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace NCPTransport
{
    /// <summary>
    /// The map tools' calls: sensor and region configuration, the operating band, the map shift of a
    /// band and the antenna rows of the RAM, calibration (flash) and search maps. The map tools call
    /// some of them in two shapes (out and ref); one shape forwards to the other.
    /// </summary>
    public static partial class NcpMessagesApi
    {
        #region Maps

        public static bool GetConfiguration(ref AccessNcpTransport device, out SensorConfiguration configuration,
            byte sensorId, uint timeout)
        {
            configuration = default(SensorConfiguration);
            var payload = new SensorConfigurationPayload();
            if (!SendAndParse(device, MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_SENSOR_CONFIG, null,
                    ref payload, sensorId, timeout))
            {
                return false;
            }

            // Sensors with more than 255 antennas on an axis give their counts in the large screen fields.
            configuration.HorizontalAntennas = payload.HorizontalAntennasLargeScreen != 0 ? payload.HorizontalAntennasLargeScreen : payload.HorizontalAntennas;
            configuration.VerticalAntennas = payload.VerticalAntennasLargeScreen != 0 ? payload.VerticalAntennasLargeScreen : payload.VerticalAntennas;
            return true;
        }

        public static bool GetConfiguration(ref AccessNcpTransport device, ref SensorConfiguration configuration, byte sensorId)
        {
            return GetConfiguration(ref device, out configuration, sensorId, DEFAULT_TIMEOUT_MS);
        }

        /// <summary>
        /// Reads the four regions (byte antenna indices on the wire, 255 for an unused region).
        /// </summary>
        public static bool GetRegionConfiguration(ref AccessNcpTransport device, ref RegionConfiguration configuration,
            byte sensorId, uint timeout)
        {
            var payload = new RegionConfigurationByteAntIndices();
            if (!SendAndParse(device, MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALUSIS_GET_REGION_CONFIGURATION,
                    null, ref payload, sensorId, timeout))
            {
                return false;
            }

            configuration.RegionActiveMode = payload.RegionActiveMode;
            configuration.AntennasRegions = new SensorRegion[payload.AntennasRegions.Length];
            for (int i = 0; i < payload.AntennasRegions.Length; i++)
            {
                configuration.AntennasRegions[i].FirstHAnt = payload.AntennasRegions[i].FirstHAnt;
                configuration.AntennasRegions[i].LastHAnt = payload.AntennasRegions[i].LastHAnt;
                configuration.AntennasRegions[i].FirstVAnt = payload.AntennasRegions[i].FirstVAnt;
                configuration.AntennasRegions[i].LastVAnt = payload.AntennasRegions[i].LastVAnt;
            }

            return true;
        }

        /// <summary>
        /// Reads the band the device works on now.
        /// </summary>
        public static bool GetOperatingFrequency(ref AccessNcpTransport device, ref byte band, byte sensorId, int timeout)
        {
            return SendAndParse(device, MessageGroup.CNM, (byte)CNMCodes.eCNM_GET_CURRENT_FREQUENCY, null, ref band, sensorId,
                (uint)timeout);
        }

        public static bool GetOperatingFrequency(ref AccessNcpTransport device, out byte band, byte sensorId)
        {
            band = 0;
            return GetOperatingFrequency(ref device, ref band, sensorId, (int)DEFAULT_TIMEOUT_MS);
        }

        /// <summary>
        /// Reads the shift and accuracy of a band's map; the device answers with the band they belong to.
        /// </summary>
        public static bool MapShiftGet(ref AccessNcpTransport device, byte band, out byte bandOut, out uint shift,
            out uint accuracy, byte sensorId, int timeout)
        {
            var data = new MagShiftData();
            bool success = SendAndParse(device, MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_BIT_SHIFT,
                new[] { band }, ref data, sensorId, (uint)timeout);
            bandOut = data.BandIndex;
            shift = data.CalibShift;
            accuracy = data.CalibAccuracyShift;
            return success;
        }

        public static bool MapShiftGet(ref AccessNcpTransport device, byte band, ref byte bandOut, ref uint shift,
            ref uint accuracy, byte sensorId)
        {
            return MapShiftGet(ref device, band, out bandOut, out shift, out accuracy, sensorId, (int)DEFAULT_TIMEOUT_MS);
        }

        /// <summary>
        /// Reads one antenna row of a RAM map: request map type and ushort antenna index, reply the
        /// row's ushort values.
        /// </summary>
        public static bool ReadAntennaJunctionsUshortArray(ref AccessNcpTransport device, byte mapType, ushort antenna,
            ref ushort[] values, byte sensorId = 0, int timeout = (int)DEFAULT_TIMEOUT_MS)
        {
            byte[] request = { mapType, (byte)antenna, (byte)(antenna >> 8) };
            return Send(device, MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_USHORT_ANT_INDEX,
                       request, out var response, sensorId, (uint)timeout) &&
                   CopyValues(response, 0, values);
        }

        /// <summary>
        /// Reads one antenna row of a band's calibration map from flash: request map type, byte
        /// antenna index and band, reply the row's ushort values.
        /// </summary>
        public static bool CalibrationMapAntennaGet(ref AccessNcpTransport device, byte mapType, byte antenna, byte band,
            ref ushort[] values, byte sensorId = 0, int timeout = (int)DEFAULT_TIMEOUT_MS)
        {
            byte[] request = { mapType, antenna, band };
            return Send(device, MessageGroup.Analysis,
                       (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_CALIBRATION_BYTE_ANT_INDEX, request,
                       out var response, sensorId, (uint)timeout) &&
                   CopyValues(response, 0, values);
        }

        /// <summary>
        /// Reads one antenna row of a one-byte map: request map type and byte antenna index, reply
        /// the row's bytes.
        /// </summary>
        public static bool ReadAntennaJunctionsByteArray(ref AccessNcpTransport device, byte mapType, ushort antenna,
            ref byte[] values, byte sensorId, int timeout)
        {
            byte[] request = { mapType, (byte)antenna };
            return Send(device, MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_BYTE_ANT_INDEX,
                       request, out var response, sensorId, (uint)timeout) &&
                   CopyValues(response, 0, values);
        }

        /// <summary>
        /// Reads the real or imaginary parts of a search map's long (x) or short (y) vector; the
        /// reply's Data holds them as ints.
        /// </summary>
        public static bool ReadAntennaJunctionsComplex(ref AccessNcpTransport device, byte mapType, bool real, bool xAxis,
            ref int[] values, byte sensorId, int timeout)
        {
            var request = new AntennaJunctionsComplexValue
            {
                MapType = mapType,
                ValueType = (byte)(real ? 0 : 1),
                Axis = (byte)(xAxis ? 0 : 1),
                Data = new byte[231]
            };
            var reply = new AntennaJunctionsComplexValue();
            uint position = 0;
            return Send(device, MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_COMPLEX, request,
                       out var response, sensorId, (uint)timeout) &&
                   StructBytesConvertor.BytesToStruct(response, ref position, ref reply) &&
                   CopyValues(reply.Data, 0, values);
        }

        /// <summary>
        /// Fills values (an array of a primitive type) from the reply bytes at offset; false when the
        /// reply is too short.
        /// </summary>
        private static bool CopyValues(byte[] response, int offset, Array values)
        {
            int length = Buffer.ByteLength(values);
            if (response == null || response.Length - offset < length)
            {
                return false;
            }

            Buffer.BlockCopy(response, offset, values, 0, length);
            return true;
        }

        #endregion
    }
}
