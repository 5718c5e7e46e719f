// Stands in for the digitizer's maps: the sensor and region configuration, the operating band and
// map shift, the RAM maps (track, OTFC relative delta, active pen calibration), the one-byte and
// search maps, and the flash area with its maps table (the calibration maps of every band) that
// the map tools read and the backup tool rewrites.
using System;
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    public partial class DeviceState
    {
        public const int MAP_H_ANTENNAS = 6;

        public const int MAP_V_ANTENNAS = 4;

        /// <summary>
        /// Bands held by each flash map.
        /// </summary>
        public const int MAP_BANDS = 2;

        public const int FLASH_SIZE = 0x1000;

        /// <summary>
        /// Return code of a map or flash request the device cannot serve (unknown map, band or address).
        /// </summary>
        private const uint RC_INVALID_MAP_REQUEST = 3;

        /// <summary>
        /// Band id asking for the map shift of the band in use.
        /// </summary>
        private const byte CURRENT_BAND = 0xFF;

        private const byte FLASH_TRACK_MAP = 0x01;

        private const byte RAM_TRACK_MAP = 0x10;

        private const byte RAM_OTFC_RELATIVE_DELTA_MAP = 0x50;

        private const byte RAM_ACTIVE_PEN_CALIBRATION_MAP = 0x51;

        private const byte FLASH_PEN_CALIBRATION_MAP = 0x60;

        public SensorConfigurationPayload SensorConfig = new SensorConfigurationPayload
        {
            HorizontalAntennas = MAP_H_ANTENNAS,
            VerticalAntennas = MAP_V_ANTENNAS
        };

        /// <summary>
        /// Region 0 covers the whole sensor; regions 1 to 3 are unused (first antenna 255).
        /// </summary>
        public RegionConfigurationByteAntIndices RegionConfig = new RegionConfigurationByteAntIndices
        {
            RegionActiveMode = new byte[] { 1, 0, 0, 0 },
            AntennasRegions = new[]
            {
                new SensorRegionByteAntIndices { FirstVAnt = 0, LastVAnt = MAP_V_ANTENNAS - 1, FirstHAnt = 0, LastHAnt = MAP_H_ANTENNAS - 1 },
                new SensorRegionByteAntIndices { FirstVAnt = 255, LastVAnt = 255, FirstHAnt = 255, LastHAnt = 255 },
                new SensorRegionByteAntIndices { FirstVAnt = 255, LastVAnt = 255, FirstHAnt = 255, LastHAnt = 255 },
                new SensorRegionByteAntIndices { FirstVAnt = 255, LastVAnt = 255, FirstHAnt = 255, LastHAnt = 255 }
            },
            Reserved = new byte[2]
        };

        public byte OperatingBand;

        public uint MapShift = 4;

        public uint MapAccuracy = 16;

        /// <summary>
        /// Flash offset and size of each calibration map (MAP_BANDS bands of H x V ushorts, band by
        /// band, antenna by antenna).
        /// </summary>
        public CnmReadWriteMaps MapsTable = new CnmReadWriteMaps
        {
            MapsDataArray = new[]
            {
                new CnmMapParams { MapType = FLASH_TRACK_MAP, MapVersion = 1, MapOffset = 0x100, MapSize = MAP_BANDS * MAP_H_ANTENNAS * MAP_V_ANTENNAS * 2 },
                new CnmMapParams { MapType = FLASH_PEN_CALIBRATION_MAP, MapVersion = 1, MapOffset = 0x400, MapSize = MAP_BANDS * MAP_H_ANTENNAS * MAP_V_ANTENNAS * 2 }
            }
        };

        public byte[] Flash = NewFlash();

        public bool StopCycle;

        /// <summary>
        /// Platform version stamp of the last flash write.
        /// </summary>
        public ushort FlashPlatformVersion;

        /// <summary>
        /// Flash with both maps filled: value 1000 + 100 band + 300 h + 50 v (pen map: + 1000).
        /// </summary>
        private static byte[] NewFlash()
        {
            var flash = new byte[FLASH_SIZE];
            for (int band = 0; band < MAP_BANDS; band++)
            {
                for (int h = 0; h < MAP_H_ANTENNAS; h++)
                {
                    for (int v = 0; v < MAP_V_ANTENNAS; v++)
                    {
                        int index = ((band * MAP_H_ANTENNAS + h) * MAP_V_ANTENNAS + v) * 2;
                        int value = 1000 + 100 * band + 300 * h + 50 * v;
                        BitConverter.GetBytes((ushort)value).CopyTo(flash, 0x100 + index);
                        BitConverter.GetBytes((ushort)(value + 1000)).CopyTo(flash, 0x400 + index);
                    }
                }
            }

            return flash;
        }

        /// <summary>
        /// The flash bytes of one antenna row of a band of a calibration map, or null when the map
        /// type, band or antenna is unknown.
        /// </summary>
        private byte[] CalibrationRow(byte mapType, int antenna, int band)
        {
            int rowSize = MAP_V_ANTENNAS * 2;
            foreach (var map in MapsTable.MapsDataArray)
            {
                if (map.MapType == mapType && band < MAP_BANDS && antenna < MAP_H_ANTENNAS)
                {
                    var row = new byte[rowSize];
                    Array.Copy(Flash, map.MapOffset + (band * MAP_H_ANTENNAS + antenna) * rowSize, row, 0, rowSize);
                    return row;
                }
            }

            return null;
        }

        [NcpCommand(MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_SENSOR_CONFIG)]
        private uint GetSensorConfiguration(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = StructBytesConvertor.StructureToBytes(SensorConfig);
            return 0;
        }

        [NcpCommand(MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALUSIS_GET_REGION_CONFIGURATION)]
        private uint GetRegionConfiguration(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = StructBytesConvertor.StructureToBytes(RegionConfig);
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_GET_CURRENT_FREQUENCY)]
        private uint GetOperatingFrequency(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = new[] { OperatingBand };
            return 0;
        }

        /// <summary>
        /// Request: band (0xFF = the band in use). Reply: MagShiftData of that band.
        /// </summary>
        [NcpCommand(MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_BIT_SHIFT)]
        private uint GetMapShift(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            byte band = payload.Length < 1 || payload[0] == CURRENT_BAND ? OperatingBand : payload[0];
            if (band >= MAP_BANDS)
            {
                return RC_INVALID_MAP_REQUEST;
            }

            reply = StructBytesConvertor.StructureToBytes(new MagShiftData
            {
                BandIndex = band,
                CalibShift = MapShift,
                CalibAccuracyShift = MapAccuracy
            });
            return 0;
        }

        /// <summary>
        /// Request: map type, ushort antenna. Reply: the antenna's ushort row; the RAM track and
        /// active pen calibration maps are the flash maps of the band in use, the OTFC relative
        /// delta map is 100 + 10 h + v.
        /// </summary>
        [NcpCommand(MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_USHORT_ANT_INDEX)]
        private uint GetRamMapRow(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 3)
            {
                return RC_INVALID_MAP_REQUEST;
            }

            int antenna = BitConverter.ToUInt16(payload, 1);
            switch (payload[0])
            {
                case RAM_TRACK_MAP:
                    reply = CalibrationRow(FLASH_TRACK_MAP, antenna, OperatingBand);
                    break;
                case RAM_ACTIVE_PEN_CALIBRATION_MAP:
                    reply = CalibrationRow(FLASH_PEN_CALIBRATION_MAP, antenna, OperatingBand);
                    break;
                case RAM_OTFC_RELATIVE_DELTA_MAP when antenna < MAP_H_ANTENNAS:
                    reply = new byte[MAP_V_ANTENNAS * 2];
                    for (int v = 0; v < MAP_V_ANTENNAS; v++)
                    {
                        BitConverter.GetBytes((ushort)(100 + 10 * antenna + v)).CopyTo(reply, v * 2);
                    }

                    break;
            }

            return reply == null ? RC_INVALID_MAP_REQUEST : 0;
        }

        /// <summary>
        /// Request: map type, byte antenna, band. Reply: the antenna's ushort row from flash.
        /// </summary>
        [NcpCommand(MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_CALIBRATION_BYTE_ANT_INDEX)]
        private uint GetCalibrationMapRow(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = payload.Length < 3 ? null : CalibrationRow(payload[0], payload[1], payload[2]);
            return reply == null ? RC_INVALID_MAP_REQUEST : 0;
        }

        /// <summary>
        /// Request: map type, byte antenna. Reply: the antenna's row of the finger effect map
        /// (value 10 h + v).
        /// </summary>
        [NcpCommand(MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_BYTE_ANT_INDEX)]
        private uint GetOneByteMapRow(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 2 || payload[1] >= MAP_H_ANTENNAS)
            {
                return RC_INVALID_MAP_REQUEST;
            }

            reply = new byte[MAP_V_ANTENNAS];
            for (int v = 0; v < MAP_V_ANTENNAS; v++)
            {
                reply[v] = (byte)(10 * payload[1] + v);
            }

            return 0;
        }

        /// <summary>
        /// Request: AntennaJunctionsComplexValue header (value type 0 real / 1 imaginary, axis 0 x /
        /// 1 y). Reply: the same struct, Data holding one int per antenna of the axis (real 100 i,
        /// imaginary -50 i).
        /// </summary>
        [NcpCommand(MessageGroup.Analysis, (byte)AnalysisToolCodes.eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_COMPLEX)]
        private uint GetSearchMapVector(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 3)
            {
                return RC_INVALID_MAP_REQUEST;
            }

            var value = new AntennaJunctionsComplexValue { MapType = payload[0], ValueType = payload[1], Axis = payload[2], Data = new byte[231] };
            int count = payload[2] == 0 ? MAP_H_ANTENNAS : MAP_V_ANTENNAS;
            for (int i = 0; i < count; i++)
            {
                BitConverter.GetBytes(payload[1] == 0 ? 100 * i : -50 * i).CopyTo(value.Data, i * 4);
            }

            reply = StructBytesConvertor.StructureToBytes(value);
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_TOGGLE_STOP_CYCLE)]
        private uint ToggleStopCycle(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            StopCycle = payload.Length > 0 && payload[0] != 0;
            return 0;
        }

        [NcpCommand(MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_READ_MAP_DATA)]
        private uint ReadMapsData(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = StructBytesConvertor.StructureToBytes(MapsTable);
            return 0;
        }

        /// <summary>
        /// Request: FlashMemoryHdr. Reply: Length bytes of flash from Address.
        /// </summary>
        [NcpCommand(MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_GET_FLASH)]
        private uint ReadFlash(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            var header = new FlashMemoryHdr();
            uint position = 0;
            if (!StructBytesConvertor.BytesToStruct(payload, ref position, ref header) ||
                header.Address + header.Length > FLASH_SIZE)
            {
                return RC_INVALID_MAP_REQUEST;
            }

            reply = new byte[header.Length];
            Array.Copy(Flash, header.Address, reply, 0, header.Length);
            return 0;
        }

        /// <summary>
        /// Request: the ushort platform version stamp of the flash write that follows.
        /// </summary>
        [NcpCommand(MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_PREPARE_FOR_FLASH_WRITE)]
        private uint PrepareFlashWrite(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            if (payload.Length < 2)
            {
                return RC_INVALID_MAP_REQUEST;
            }

            FlashPlatformVersion = BitConverter.ToUInt16(payload, 0);
            return 0;
        }

        /// <summary>
        /// Request: FlashMemoryHdr, then Length bytes written to flash from Address.
        /// </summary>
        [NcpCommand(MessageGroup.MEMORY, (byte)MemoryCodes.FW_CODE_SET_FLASH)]
        private uint WriteFlash(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = null;
            var header = new FlashMemoryHdr();
            uint position = 0;
            if (!StructBytesConvertor.BytesToStruct(payload, ref position, ref header) ||
                payload.Length - position < header.Length || header.Address + header.Length > FLASH_SIZE)
            {
                return RC_INVALID_MAP_REQUEST;
            }

            Array.Copy(payload, position, Flash, header.Address, header.Length);
            return 0;
        }
    }
}
