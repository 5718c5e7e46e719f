/*
 * Holds a map of unsigned 16-bit values, with one row per antenna and Width columns, read from
 * RAM, from a flash calibration map, or from both. Prefetch settles the band index and fetches the
 * calibration shift and accuracy, which flash reads and calculated values depend on, so it must
 * run before ReadAntenna. Dump writes a header and then the raw rows, filling the calculated
 * arrays as it goes; the optional calculated section is printed afterwards from those arrays.
 * MapReadingType defaults to Ram and must be set before Read to choose another mode.
 */
using System;
using System.IO;
using System.Text;
using NCPTransport;
using NCPTransportAPI;
using TelmetryInfra;

namespace Digitizer.MapsTool.Logic
{
    internal class DeviceMapShort : DeviceMapBase
    {
        public const byte RAM_BIT_SIFT_BAND_ID = 0xFF;
        /// <summary>
        /// Row arrays are allocated in ReadAntenna, so a row that was never read stays null.
        /// </summary>
        private readonly ushort[][] mData;
        private readonly ushort[][] mCalcData;
        /// <summary>
        /// Filled only in RamMinusFlash mode, from CalculatedDiffValue, while the flash rows are
        /// being dumped.
        /// </summary>
        private readonly int[][] mCalcDataDiff;
        private readonly ushort[][] mDataRam;
        private readonly ushort[][] mDataFlash;

        /// <summary>
        /// Holds the band given by the caller. Prefetch may overwrite it with the index the device
        /// reports.
        /// </summary>
        private byte? _bandId;
        private uint _calibAccuracy;
        private uint _calibShift;

        public MapReadingType MapReadingType { get; set; }

        public DeviceMapShort(DeviceMapType type, int height, int width, byte? bandId, string outFileName,
            HostTelemetryClient telemetryClient) : base(type, height, width, outFileName, telemetryClient)
        {
            _bandId = bandId;
            _calibAccuracy = 0;
            _calibShift = 0;
            mData = new ushort[height][];
            mCalcData = new ushort[height][];
            mCalcDataDiff = new int[height][];
            mDataRam = new ushort[height][];
            mDataFlash = new ushort[height][];
        }

        internal override bool Prefetch(ref AccessNcpTransport device, byte sensorId)
        {
            // Ram and Flash modes use the band given to the constructor. RamMinusFlash first
            // replaces it with the device's current operating band and then looks up the shift.
            if (MapReadingType != MapReadingType.RamMinusFlash)
            {
                return GetBitShift(ref device, sensorId);
            }

            if (!GetOperatingFrequency(ref device, sensorId))
            {
                _log.Error("Failed to get current working frequency");
                return false;
            }

            return GetBitShift(ref device, sensorId);
        }

        private bool GetOperatingFrequency(ref AccessNcpTransport device, byte sensorId)
        {
            _log.Info("Trying to get current working frequency");

            byte bandIndex = 0;
            if (!NcpMessagesApi.GetOperatingFrequency(ref device, ref bandIndex, sensorId, 1000))
            {
                return false;
            }

            _log.Info($"Current working frequency is {(int) bandIndex}");
            // Later flash reads, the dump header and the BandId file-name suffix all use this
            // band.
            _bandId = bandIndex;

            return true;
        }

        /// <summary>
        /// A null band still gives the suffix "_Band", with no number after it.
        /// </summary>
        internal override string BandId => BandIdSupported ? $"_Band{_bandId}" : string.Empty;

        private bool GetBitShift(ref AccessNcpTransport device, byte sensorId)
        {
            bool success = false;
            byte bandIndex = 0;
            // Without a band there is nothing to ask for, so shift and accuracy keep their earlier
            // values, 0 from the constructor, and false is returned.
            if (_bandId.HasValue)
            {
                _log.Info("Trying to read magshift info for band index " + _bandId);
                success = NcpMessagesApi.MapShiftGet(ref device, _bandId.Value, ref bandIndex, ref _calibShift,
                    ref _calibAccuracy, sensorId);

                if (!success)
                {
                    _log.Warn("Failed to get magshift info for band index " + _bandId);
                }
                else
                {
                    _log.Info($"Band Id:{bandIndex} Shift {_calibShift}  Accuracy {_calibAccuracy}");
                    // The band index returned by the device replaces the one that was requested.
                    // On failure, _bandId stays as requested.
                    _bandId = bandIndex;
                }
            }
            else
            {
                _log.Error("Band ID parameter is missing");
            }

            return success;
        }

        internal override bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId)
        {
            // Fresh arrays are allocated on every call, so reading a row again discards its
            // earlier values. All five arrays are created in every mode, so the dump loops never
            // meet a null row for a row that was read.
            mData[antennaIndex] = new ushort[Width];
            mCalcData[antennaIndex] = new ushort[Width];
            mDataRam[antennaIndex] = new ushort[Width];
            mDataFlash[antennaIndex] = new ushort[Width];
            mCalcDataDiff[antennaIndex] = new int[Width];
            switch (MapReadingType)
            {
                case MapReadingType.Ram:
                    if (!NcpMessagesApi.ReadAntennaJunctionsUshortArray(ref device, (byte) MapType,
                        (ushort) antennaIndex, ref mData[antennaIndex], sensorId))
                    {
                        return false;
                    }
                    break;
                case MapReadingType.Flash:
                    // Flash reads need _bandId to hold a value; otherwise Value throws
                    // InvalidOperationException. The antenna index is narrowed to a byte for this
                    // call.
                    if (!NcpMessagesApi.CalibrationMapAntennaGet(ref device, (byte) MapType, (byte) antennaIndex,
                        _bandId.Value, ref mData[antennaIndex], sensorId))
                    {
                        return false;
                    }
                    break;
                // Both maps are read for the same row, RAM first, and the row fails if either call
                // fails.
                case MapReadingType.RamMinusFlash:
                    if (!NcpMessagesApi.ReadAntennaJunctionsUshortArray(ref device,
                        (byte) DeviceMapType.RamTrack, (ushort) antennaIndex, ref mDataRam[antennaIndex], sensorId))
                    {
                        return false;
                    }
                    if (!NcpMessagesApi.CalibrationMapAntennaGet(ref device, (byte) DeviceMapType.FlashTrack,
                        (byte) antennaIndex, _bandId.Value, ref mDataFlash[antennaIndex], sensorId))
                    {
                        return false;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return true;
        }

        private static int CalculatedDiffValue(ushort dataRamValue, ushort dataFlashValue)
        {
            // Both inputs are first reinterpreted as signed 16-bit values. RAM 1000 and flash 500
            // give 2047 - 1000 - 500 = 547, while a raw value of 40000 counts as -25536.
            return 2047 - (short) dataRamValue - (short) dataFlashValue;
        }

        internal override bool ReadSearchMap(ref AccessNcpTransport device, byte sensorId)
        {
            throw new NotSupportedException();
        }

        protected override bool Dump(StreamWriter writer, bool logCalculatedMap, bool logHeadLine)
        {
            StringBuilder sbHeader = new StringBuilder();
            StringBuilder sbMaps = new StringBuilder();
            // The header records the map type code in hex, the size, the band, and the shift and
            // accuracy found by Prefetch.
            sbHeader.AppendLine($@"MapType,0x{(byte) MapType:X2},Height,{Height},Width,{Width},");
            sbHeader.AppendLine($"Band ID,{_bandId},");
            sbHeader.AppendLine($"Mag Shift,{_calibShift},");
            sbHeader.AppendLine($"Mag Accuracy,{_calibAccuracy},");
            writer.Write(sbHeader.ToString());

            if (logHeadLine)
            {
                // No line break follows this label, so it shares a line with the V column headers
                // that DumpMap writes next.
                sbMaps.AppendFormat("Map,");
            }

            // DumpMap must run before DumpCalculatedMap, because DumpMap is what fills mCalcData
            // or mCalcDataDiff.
            DumpMap(ref sbMaps, logHeadLine);
            if (logCalculatedMap)
            {
                sbMaps.AppendFormat("Calculated Map,");
                DumpCalculatedMap(ref sbMaps);
            }

            writer.Write(sbMaps.ToString());
            return true;
        }

        private void DumpMap(ref StringBuilder sbMaps, bool logHeadLine)
        {
            sbMaps.AppendFormat($"");
            // Column labels V0 to V(Width-1) are written only when head lines are requested, and
            // the H row labels follow the same flag.
            if (logHeadLine)
            {
                for (int i = 0; i < Width; i++)
                {
                    sbMaps.AppendFormat($@"V{i},");
                }

                sbMaps.AppendLine("");
            }

            if (MapReadingType != MapReadingType.RamMinusFlash)
            {
                DumpSingleMap(ref sbMaps, logHeadLine);
                return;
            }

            DumpRamAndFlashMaps(ref sbMaps, logHeadLine);
        }

        /// <summary>
        /// Each row starts with its "Ram" or "Flash" label, then its values; a blank line follows
        /// each of the two maps.
        /// </summary>
        private void DumpRamAndFlashMaps(ref StringBuilder sbMaps, bool logHeadLine)
        {
            for (int row = 0; row < Height; row++)
            {
                if (logHeadLine)
                {
                    sbMaps.AppendFormat($@"H{row},");
                }
                sbMaps.Append("Ram,");

                for (int column = 0; column < Width; column++)
                {
                    sbMaps.AppendFormat($@"{mDataRam[row][column]},");
                }

                sbMaps.AppendLine(string.Empty);
            }

            sbMaps.AppendLine(string.Empty);

            for (int row = 0; row < Height; row++)
            {
                if (logHeadLine)
                {
                    sbMaps.AppendFormat($@"H{row},");
                }
                sbMaps.Append("Flash,");
                for (int column = 0; column < Width; column++)
                {
                    // The value for each cell is stored here as a side effect, so the calculated
                    // section can print it later.
                    mCalcDataDiff[row][column] = CalculatedDiffValue(mDataRam[row][column], mDataFlash[row][column]);
                    sbMaps.AppendFormat($@"{mDataFlash[row][column]},");
                }

                sbMaps.AppendLine(string.Empty);
            }

            sbMaps.AppendLine(string.Empty);
        }

        private void DumpSingleMap(ref StringBuilder sbMaps, bool logHeadLine)
        {
            for (int row = 0; row < Height; row++)
            {
                if (logHeadLine)
                {
                    sbMaps.AppendFormat($@"H{row},");
                }

                for (int column = 0; column < Width; column++)
                {
                    // Each raw value is converted through CalculatedMapValue and kept for the
                    // calculated section.
                    mCalcData[row][column] = CalculatedMapValue(mData[row][column]);
                    sbMaps.AppendFormat($@"{mData[row][column]},");
                }

                sbMaps.AppendLine(string.Empty);
            }
        }

        private void DumpCalculatedMap(ref StringBuilder sbMaps)
        {
            // Unlike the raw map, the calculated section always carries V and H labels, whatever
            // logHeadLine is set to.
            for (int i = 0; i < Width; i++)
            {
                sbMaps.AppendFormat($@"V{i},");
            }
            sbMaps.AppendLine("");

            for (int row = 0; row < Height; row++)
            {
                sbMaps.AppendFormat($@"H{row},");
                for (int column = 0; column < Width; column++)
                {
                    // RamMinusFlash prints the CalculatedDiffValue results, and the other modes
                    // print the square-root values.
                    var value = MapReadingType != MapReadingType.RamMinusFlash
                        ? mCalcData[row][column]
                        : mCalcDataDiff[row][column];
                    sbMaps.AppendFormat($@"{value},");
                }

                sbMaps.AppendLine(string.Empty);
            }
        }

        internal ushort CalculatedMapValue(double v)
        {
            // The accuracy and shift exponents are added together. With accuracy 10 and shift 6,
            // 2^16 = 65536 divided by a raw 256 gives 256, whose square root truncates to 16.
            // Larger raw values give smaller results.
            return (ushort) Math.Sqrt(Math.Pow(2, _calibAccuracy + _calibShift) / v);
        }
    }
}
