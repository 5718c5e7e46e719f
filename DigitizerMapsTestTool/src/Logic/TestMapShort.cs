/*
 * Reads a map with 16 bits per junction, one antenna row at a time, tests it per region, and
 * writes one CSV per region that is not Off. MapReadingType picks the source: a RAM map, a flash
 * calibration map for a band, or a RAM active map plus a flash baseline that Test combines into a
 * difference map. Prefetch must run before the reads, because it fills in the band (from the
 * device in difference mode) and the shift and accuracy that Test uses to derive calculated
 * values. Test stores the region configuration, the calculated maps and the per-junction result
 * text, and Dump relies on all of them, so Dump has to follow Test.
 */
using System;
using System.Linq;
using System.Text;
using NCPTransport;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;

namespace Digitizer.MapsTestTool.Logic
{
    /// <summary>
    /// Chooses the array a dump reads: DumpMap handles the two data values and DumpResultsMap the
    /// two results values; any other value leaves an empty array.
    /// </summary>
    public enum DataToDump
    {
        OriginalData,
        CalculatedData,
        OriginalDataResults,
        CalculatedDataResults
    }

    public class TestMapShort : TestMapBase
    {
        public const byte RAM_BIT_SIFT_BAND_ID = 0xFF;

        /// <summary>
        /// Raw readings in Ram and Flash mode; the next four arrays hold the calculated map, the
        /// difference map and the two sources of the difference, each with one row per antenna
        /// index.
        /// </summary>
        private readonly ushort[][] mData;
        private readonly ushort[][] mCalcData;
        private readonly int[][] mCalcDataDiff;
        private readonly ushort[][] mDataRam;
        private readonly ushort[][] mDataFlash;
        /// <summary>
        /// Per-junction result text, set only for junctions that Test checks against limits; Dump
        /// prints any other cell as empty.
        /// </summary>
        private readonly string[,] mCalculatedDataResultsMatrix;
        private readonly string[,] mDataResultsMatrix;
        /// <summary>
        /// Set at the end of Test; until then Dump writes no calculated section.
        /// </summary>
        private bool _calcMapComputed = false;
        /// <summary>
        /// Null until Test runs, and every step of Dump reads region bounds from it.
        /// </summary>
        private RegionConfiguration _activeRegions;
        private readonly StringBuilder mMapsFailureReason;

        public MapReadingType MapReadingType { get; set; }

        /// <summary>
        /// Starts as the constructor's band, may be replaced by the device's operating band in
        /// difference mode, and is then replaced by the band the shift query reports.
        /// </summary>
        private byte? _bandId;
        /// <summary>
        /// Both stay 0 unless GetBitShift succeeds, and Test still uses them if it did not.
        /// </summary>
        private uint _calibAccuracy;
        private uint _calibShift;
        private const int SMALL_ANT_BUFFER_LENGTH = 232;

        public TestMapShort(TestMapType type, int height, int width, byte? band, string outFileName) : base(type, height, width,outFileName)
        {
            _bandId = band;
            _calibAccuracy = 0x0;
            _calibShift = 0x0;
            mData = new ushort[height][];
            mCalcData = new ushort[height][];
            mCalcDataDiff = new int[height][];
            mDataRam = new ushort[height][];
            mDataFlash = new ushort[height][];
            mCalculatedDataResultsMatrix = new string[height, width];
            mDataResultsMatrix = new string[height, width];
            mMapsFailureReason = new StringBuilder();
        }
        public byte? BandId => _bandId;

        /// <summary>
        /// Returns false if the band query fails, and otherwise the result of the shift query, so a
        /// missing band also makes it return false.
        /// </summary>
        internal override bool Prefetch(ref AccessNcpTransport device, byte sensorId)
        {
            if (MapReadingType == MapReadingType.RamMinusFlash)
            {
                // In Get Calculated DIFF MAP issue a freqInetrval command to fill in the band id
                if (!GetOperatingFrequency(ref device, sensorId)) // get device current bandId
                    return false;
            }

            return GetBitShift(ref device, sensorId);
        }

        private bool GetOperatingFrequency(ref AccessNcpTransport device, byte sensorId)
        {
            _log.Info("Trying to get current working frequency");
            byte bandId;
            if (!NcpMessagesApi.GetOperatingFrequency(ref device, out bandId, sensorId))
            {
                return false;
            }

            _log.Info($"Current working frequency is {bandId}");
            // Overwrites any band passed to the constructor.
            _bandId = bandId;
            return true;
        }

        private bool GetBitShift(ref AccessNcpTransport device, byte sensorId)
        {
            var res = false;
            // With no band, the query is skipped, an error is logged and false is returned,
            // leaving shift and accuracy unchanged.
            if (_bandId != null)
            {
                _log.Info("Trying to read magshift info for band index "+_bandId);
                byte bandIdResult;
                // The out arguments write the shift and accuracy fields directly.
                res = NcpMessagesApi.MapShiftGet(ref device, _bandId.Value, out bandIdResult, out _calibShift,
                    out _calibAccuracy, sensorId, 1000);
                if (!res)
                {
                    _log.Warn($"Failed to get magshift info for band index {_bandId}");
                }
                else
                {
                    _log.Info($"Band Id:{bandIdResult} Shift {_calibShift}  Accuracy {_calibAccuracy}");
                    // The band the device reports replaces the requested one, and it is what Dump
                    // prints.
                    _bandId = bandIdResult;
                }
            }

            else
            {
                _log.Error("Band ID parameter is missing");
            }

            return res;
        }

        internal override bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId)
        {
            // All five rows are allocated whatever the mode, so Test and Dump can index any of the
            // arrays for a row that was read.
            mData[antennaIndex] = new ushort[Width];
            mCalcData[antennaIndex] = new ushort[Width];
            mDataRam[antennaIndex] = new ushort[Width];
            mDataFlash[antennaIndex] = new ushort[Width];
            mCalcDataDiff[antennaIndex] = new int[Width];

            switch (MapReadingType)
            {
                case MapReadingType.Ram:
                    if (!NcpMessagesApi.ReadAntennaJunctionsUshortArray(ref device, (byte)MapType, (ushort) antennaIndex,
                        ref mData[antennaIndex], sensorId))
                        return false;
                    break;

                case MapReadingType.Flash:
                    // BandId.Value throws InvalidOperationException when no band is set, so
                    // Prefetch needs to have succeeded first.
                    if (!NcpMessagesApi.CalibrationMapAntennaGet(ref device, (byte)MapType, (byte) antennaIndex,
                        BandId.Value, ref mData[antennaIndex], sensorId))
                        return false;
                    break;

                case MapReadingType.RamMinusFlash:
                    // This mode ignores MapType: it always reads the active map from RAM and the
                    // baseline map from flash for the current band.
                    if (!NcpMessagesApi.ReadAntennaJunctionsUshortArray(ref device, (byte)TestMapType.AnalysisActiveMap, (ushort) antennaIndex,
                        ref mDataRam[antennaIndex], sensorId))
                        return false;
                    if (!NcpMessagesApi.CalibrationMapAntennaGet(ref device, (byte) TestMapType.AnalysisBaseLineMap, (byte) antennaIndex,
                        BandId.Value, ref mDataFlash[antennaIndex], sensorId))
                        return false;
                    break;

                default:
                    // Any other reading mode is rejected with an exception rather than a false
                    // return.
                    throw new ArgumentOutOfRangeException();
            }

            return true;
        }

        /// <summary>
        /// Writes one CSV per region that is not Off; with more than one such region, each file
        /// name gets the region number.
        /// </summary>
        protected override bool Dump(string fileName, bool append, bool displayMap, bool invertMapXAxis,bool invertMapYAxis,bool invertLabelXAxis,bool invertLabelYAxis, StringBuilder[] reportLog, int maxNumberOfRegions)
        {
            StringBuilder sbMaps = new StringBuilder();
            StringBuilder sbMapsResults = new StringBuilder();

            (string bandName, string bandId) = GetMapAndBandNames(MapType, _bandId);
            // Regions that are not Off, Ignore included; their count decides whether file names
            // get a region suffix.
            var ActiveRegionsList = Enumerable.Range(0, _activeRegions.RegionActiveMode.Count()).Where(i => _activeRegions.RegionActiveMode[i] != (byte) RegionActiveMode.Off).ToList();

            for (int region = 0; region < _activeRegions.RegionActiveMode.Length; region++)
            {
                // Ignore regions (2) pass this check and get a file too, as they are counted above.
                if (_activeRegions.RegionActiveMode[region] != (byte) RegionActiveMode.Off)
                {
                    sbMaps.Clear();
                    sbMapsResults.Clear();
                    string localFileName = string.Empty;
                    // h counts the region's rows and v its columns, so FirstHAnt 0 and LastHAnt 9
                    // give h = 10.
                    int h = _activeRegions.AntennasRegions[region].LastHAnt - _activeRegions.AntennasRegions[region].FirstHAnt + 1;
                    int v = _activeRegions.AntennasRegions[region].LastVAnt - _activeRegions.AntennasRegions[region].FirstVAnt + 1;
                    sbMaps.AppendLine($@"MapType,0x{(byte)MapType:X2},Height,{h},Width,{v},");
                    sbMaps.AppendLine($@"Band ID,{_bandId},");
                    sbMaps.AppendLine($@"Mag Shift,{_calibShift},");
                    sbMaps.AppendLine($@"Mag Accuracy,{_calibAccuracy},");

                    if (ActiveRegionsList.Count > 1)
                    {
                        // The suffix goes before the last four characters, so out.csv with region
                        // 1 becomes out_Region#1.csv; a name of four characters or fewer leaves
                        // localFileName empty.
                        int insertPos = fileName.Length - 4;
                        if (insertPos > 0)
                        {
                            localFileName = fileName.Insert(insertPos, "_Region#" + region.ToString());
                        }
                    }
                    else
                    {
                        localFileName = fileName;
                    }

                    using (System.IO.StreamWriter fileStream = new System.IO.StreamWriter(localFileName, append))
                    {
                        // Difference mode has no raw section; its values live only in
                        // mCalcDataDiff and appear under the Calculated section.
                        if (MapReadingType != MapReadingType.RamMinusFlash)
                        {
                            sbMapsResults.AppendFormat("{0},{1},", bandId, bandName);
                            PrintLogHeader(invertLabelXAxis, sbMapsResults, region);
                            sbMapsResults.AppendLine("");

                            int k = 0;
                            for (ushort i = _activeRegions.AntennasRegions[region].FirstHAnt; i <= _activeRegions.AntennasRegions[region].LastHAnt; i++)
                            {
                                int index;
                                // index picks the map row, mirrored against Height when
                                // invertMapYAxis is set, while index2 is a row label counted from
                                // 0 within the region: rows 4 to 6 are labelled H0 to H2, or H2 to
                                // H0 when invertLabelYAxis is set.
                                if (invertMapYAxis) { index = Height - i - 1; } else { index = i; }
                                int index2;
                                if (invertLabelYAxis) { index2 = h - k - 1; } else { index2 = k; }
                                sbMapsResults.AppendFormat("{0},H{1},", bandId, index2);
                                DumpMap(invertMapXAxis, invertMapYAxis, invertLabelYAxis, sbMapsResults, bandId, index, region, DataToDump.OriginalData);
                                DumpResultsMap(invertMapXAxis, invertMapYAxis, invertLabelYAxis, sbMapsResults, bandId, index, region, DataToDump.OriginalDataResults);
                                sbMapsResults.AppendLine("");
                                k++;
                            }
                        }
                        // This section is written only after Test has run; in difference mode it
                        // is the only data section.
                        if (_calcMapComputed)
                        {
                            sbMapsResults.AppendFormat("{0},Calculated,", bandId);
                            PrintLogHeader(invertLabelXAxis, sbMapsResults, region);
                            sbMapsResults.AppendLine("");
                            int k = 0;
                            for (ushort i = _activeRegions.AntennasRegions[region].FirstHAnt; i <= _activeRegions.AntennasRegions[region].LastHAnt; i++)
                            {
                                int index;
                                if (invertMapYAxis) { index = Height - i - 1; } else { index = i; }
                                int index2;
                                if (invertLabelYAxis) { index2 = h - k - 1; } else { index2 = k; }
                                sbMapsResults.AppendFormat("{0},H{1},", bandId, index2);
                                DumpMap(invertMapXAxis, invertMapYAxis, invertLabelYAxis, sbMapsResults, bandId, index, region, DataToDump.CalculatedData);
                                DumpResultsMap(invertMapXAxis, invertMapYAxis, invertLabelYAxis, sbMapsResults, bandId, index, region, DataToDump.CalculatedDataResults);
                                sbMapsResults.AppendLine("");
                                k++;
                            }
                        }

                        fileStream.Write(sbMaps.ToString());
                        fileStream.Write(sbMapsResults.ToString());
                        // reportLog is indexed by region number, so it needs an entry for every
                        // region that is not Off; the failure text is written into every region
                        // file.
                        fileStream.WriteLine(mMapsFailureReason.ToString());
                        fileStream.WriteLine(reportLog[region].ToString());
                        // The file is written either way; displayMap only adds a copy to the log.
                        if (displayMap)
                        {
                            _log.Info(sbMaps.ToString());
                            _log.Info(sbMapsResults.ToString());
                            _log.Info(mMapsFailureReason.ToString());
                            _log.Info(reportLog[region].ToString());
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Appends one cell per region column, FirstVAnt to LastVAnt, mirrored against Width when
        /// invertMapXAxis is set; junctions outside the requested region are left out, and
        /// difference mode always prints mCalcDataDiff whatever dataToDump says.
        /// </summary>
        private void DumpMap(bool invertMapXAxis, bool invertMapYAxis, bool invertLabelYAxis, StringBuilder sbMaps, string bandName, int ver, int region, DataToDump dataToDump)
        {
            ushort[][] usedData = new ushort[0][];
            switch (dataToDump)
            {
                case DataToDump.OriginalData:
                    usedData = mData;
                    break;
                case DataToDump.CalculatedData:
                    usedData = mCalcData;
                    break;
            }

            for (ushort hor = _activeRegions.AntennasRegions[region].FirstVAnt; hor <= _activeRegions.AntennasRegions[region].LastVAnt; hor++)
            {
                int index;
                if (invertMapXAxis) { index = Width - hor - 1; } else { index = hor; }
                if (AntennasROIHelper.IsAntennaInRequestedRegion(_activeRegions, index, ver, region))
                {
                    if (MapReadingType != MapReadingType.RamMinusFlash)
                    {
                        sbMaps.AppendFormat("{0},", usedData[ver][index]);
                    }
                    else
                    {
                        sbMaps.AppendFormat("{0},", mCalcDataDiff[ver][index]);
                    }
                }
            }
        }

        private void DumpResultsMap(bool invertMapXAxis, bool invertMapYAxis, bool invertLabelYAxis, StringBuilder sbMaps, string bandName, int ver, int region, DataToDump dataToDump)
        {
            string[,] usedData = new string[0,0];
            switch (dataToDump)
            {
                case DataToDump.OriginalDataResults:
                    usedData = mDataResultsMatrix;
                    break;
                case DataToDump.CalculatedDataResults:
                    usedData = mCalculatedDataResultsMatrix;
                    break;
            }

            // This blank cell separates the value block from the result block on the same line.
            sbMaps.AppendFormat(" ,");
            for (ushort hor = _activeRegions.AntennasRegions[region].FirstVAnt; hor <= _activeRegions.AntennasRegions[region].LastVAnt; hor++)
            {
                int index;
                if (invertMapXAxis) { index = Width - hor - 1; } else { index = hor; }

                // A junction in no active region gets a blank cell instead of its result text.
                if (AntennasROIHelper.IsAntennaInActiveRegion(_activeRegions, index, ver) < 0)
                {
                    sbMaps.AppendFormat(" ,");
                    continue;
                }

                sbMaps.AppendFormat("{0},", usedData[ver,index]);
            }
        }

        /// <summary>
        /// Writes the column labels twice, once over the values and once over the results, with the
        /// legend cell between them; the label count comes from the region's column range.
        /// </summary>
        private void PrintLogHeader(bool invertLabelXAxis, StringBuilder sbMaps, int region)
        {
            int v = _activeRegions.AntennasRegions[region].LastVAnt - _activeRegions.AntennasRegions[region].FirstVAnt + 1;
            for (int j = 0; j < v; j++)
            {
                int index;
                if (invertLabelXAxis) { index = v - j - 1; } else { index = j; }
                sbMaps.AppendFormat($"V{index},");
            }
            sbMaps.AppendFormat("Results Matrix Legend: P=PASS; OOSH=OutOfSpecHigh; OOSL=OutOfSpecLow ,");
            for (int j = 0; j < v; j++)
            {
                int index;
                if (invertLabelXAxis) { index = v - j - 1; } else { index = j; }
                sbMaps.AppendFormat($"V{index},");
            }
        }


        /// <summary>
        /// Each reading is cast to short, so values above 32767 count as negative: RAM 1000 and
        /// flash 500 give 547, but RAM 40000 becomes -25536 and gives 27083.
        /// </summary>
        private static int CalculatedDiffValue(ushort dataRamValue, ushort dataFlashValue)
        {
            return (2047 - (short)dataRamValue - (short)dataFlashValue);
        }


        public override int[] Test(TestData testData)
        {
            int res = (int) MapTestErrorCodes.Success;

            double[] columnHSums = new double[Height];
            double[] columnVSums = new double[Width];

            Array.Clear(columnHSums, 0, Height);
            Array.Clear(columnVSums, 0, Width);

            bool singleMapLimitFailed = false;
            bool singleMapSatFailed = false;

            _activeRegions = testData.AntennasRoi;

            // if missing limit for region, assume region off and silence invlide region warning BUG#1196966 
            for (int activeRegionIndex = 0; activeRegionIndex < _activeRegions.RegionActiveMode.Length; activeRegionIndex++)
            {
                // Changes the shared mode array in place, so callers see these regions as Off
                // afterwards.
                if (testData.ClLimitsTest != null && testData.ClLimitsTest.Input[activeRegionIndex] == null)
                {
                    _activeRegions.RegionActiveMode[activeRegionIndex] = 0;
                }
            }
            // Every region starts at 0, Success; a region that is not On keeps 0 unless a junction
            // check below sets a code.
            int[] regionsResults = new int[_activeRegions.RegionActiveMode.Length];
            for (int activeRegionIndex = 0; activeRegionIndex < _activeRegions.RegionActiveMode.Length; activeRegionIndex++)
            {
                if (_activeRegions.RegionActiveMode[activeRegionIndex] == (byte) RegionActiveMode.On)
                {
                    regionsResults[activeRegionIndex] = 0;
                }
            }

            // satHi is 65534, and satLo is 2^accuracy / 65535 + 1, rounded, so accuracy 0 gives 1,
            // 16 gives 2 and 20 gives 17.
            double satHi = Math.Round(Math.Pow(2.0, 16.0) - 2);
            double satLo = Math.Round(Math.Pow(2.0, _calibAccuracy) / (Math.Pow(2.0, 16.0) - 1) + 1);

            // The bounds are published once, before any junction is checked.
            if (testData.SatTest != null)
            {
                testData.SatTest.Output.SatLo = satLo;
                testData.SatTest.Output.SatHi = satHi;
            }
            for (int v = 0; v < Height; v++)
            {
                for (int h = 0; h < Width; h++)
                {
                    // Reads the same mode array that the loop above changed.
                    int regionIndex = AntennasROIHelper.IsAntennaInActiveRegion(testData.AntennasRoi, h, v);
                    int calcMapVal = 0;
                    int val = 0;
                    if ((regionIndex >= 0) && (regionIndex <= testData.AntennasRoi.AntennasRegions.Length)) // if antenna in active region
                    {
                        if (MapReadingType != MapReadingType.RamMinusFlash)
                        {
                            // calcMapVal keeps the raw reading for the saturation check, while
                            // val, the value from CalculatedMapValue with the band's accuracy and
                            // shift, goes to the limits check and the sums.
                            mCalcData[v][h] = CalculatedMapValue(mData[v][h], _calibAccuracy, _calibShift);
                            calcMapVal = mData[v][h];
                            val = mCalcData[v][h];
                        }
                        else
                        {
                            // In difference mode calcMapVal stays 0, and the saturation check
                            // below is skipped.
                            val = CalculatedDiffValue(mDataRam[v][h], mDataFlash[v][h]);
                            mCalcDataDiff[v][h] = val;
                        }

                        // calculated map limits test:
                        if (testData.ClLimitsTest != null)
                        {
                            res = LimitsCheck(val, testData.ClLimitsTest.Input[regionIndex].Min, testData.ClLimitsTest.Input[regionIndex].Max);
                            mCalculatedDataResultsMatrix[v,h] = PopulateCalculatedResultsMatrix(res,v,h);

                            // The margin fields are copied after each junction, so each region's
                            // output keeps the values as they stood after its last junction.
                            TrackLimitsMargin(val);
                            testData.ClLimitsTest.Output[regionIndex].LimitsMargin.Min = MarginLimits.Min;
                            testData.ClLimitsTest.Output[regionIndex].LimitsMargin.Max = MarginLimits.Max;
                            // The flag covers the whole map: only the first failing junction
                            // anywhere is recorded, in the output of that junction's region.
                            if (!singleMapLimitFailed)
                            {
                                if (res != (int) MapTestErrorCodes.Success)
                                {
                                    singleMapLimitFailed = true;
                                    testData.ClLimitsTest.Output[regionIndex].Jn.Row = v;
                                    testData.ClLimitsTest.Output[regionIndex].Jn.Col = h;
                                    testData.ClLimitsTest.Output[regionIndex].Val = val;
                                    testData.ClLimitsTest.Output[regionIndex].ErrorCode = res;
                                }
                            }
                            // The first nonzero code wins, so later junctions of the region cannot
                            // change it.
                            regionsResults[regionIndex] = regionsResults[regionIndex] == 0 ? res : regionsResults[regionIndex];
                        }

                        // Saturation test:

                        if (testData.SatTest != null && (MapReadingType != MapReadingType.RamMinusFlash))
                        {
                            res = SaturationCheck(calcMapVal, satLo, satHi);
                            // As with limits, only the map's first saturation failure is recorded,
                            // in a single output.
                            if (!singleMapSatFailed)
                            if (res != (int) MapTestErrorCodes.Success)
                            {
                                singleMapSatFailed = true;
                                testData.SatTest.Output.Jn.Row = v;
                                testData.SatTest.Output.Jn.Col = h;
                                testData.SatTest.Output.ErrorCode = res;
                                testData.SatTest.Output.Val = calcMapVal;
                                testData.SatTest.Output.CalcSatlimit = new MinMax();
                                testData.SatTest.Output.CalcSatlimit.Min = satLo;
                                testData.SatTest.Output.CalcSatlimit.Max = satHi;
                            }
                                
                            // A saturation code only replaces a region result that is still 0.
                            regionsResults[regionIndex] = regionsResults[regionIndex] == 0 ? res : regionsResults[regionIndex];
                        }


                        // sum
                        columnHSums[v] += val;
                        columnVSums[h] += val;
                    }
                }
            }
            _calcMapComputed = true;
            // Unlike the one-byte test, this visits every region and skips only Off ones, so
            // Ignore regions get uniformity checks too.
            for (int i = 0; i < _activeRegions.RegionActiveMode.Length; i++)
            {
                ushort firstHAnt = _activeRegions.AntennasRegions[i].FirstHAnt;
                ushort lastHAnt = _activeRegions.AntennasRegions[i].LastHAnt;
                ushort firstVAnt = _activeRegions.AntennasRegions[i].FirstVAnt;
                ushort lastVAnt = _activeRegions.AntennasRegions[i].LastVAnt;

                // h Uniformity test over active antennas only
                double[] hActive = columnHSums.Skip(firstHAnt).Take(lastHAnt - firstHAnt + 1).ToArray();
                if (testData.HuLimitsTest != null)
                {
                    if (_activeRegions.RegionActiveMode[i] == (byte)RegionActiveMode.Off)
                    {
                        // continue also skips the vertical check below for this region.
                        continue;
                    }
                    testData.HuLimitsTest.Output[i] = new UniformityTestOutput(hActive.Length);
                    res = HUniformityCheck(hActive, testData.HuLimitsTest.InputLimit, ref testData.HuLimitsTest.Output[i]);
                    testData.HuLimitsTest.Output[i].CalcSums = hActive;
                    regionsResults[i] = regionsResults[i] == 0 ? res : regionsResults[i];
                }

                // v Uniformity test over active antennas only
                double[] vActive = columnVSums.Skip(firstVAnt).Take(lastVAnt - firstVAnt + 1).ToArray();
                if (testData.VuLimitsTest != null)
                {
                    if (_activeRegions.RegionActiveMode[i] == (byte)RegionActiveMode.Off)
                    {
                        continue;
                    }
                    testData.VuLimitsTest.Output[i] = new UniformityTestOutput(vActive.Length);
                    res = VUniformityCheck(vActive, testData.VuLimitsTest.InputLimit, ref testData.VuLimitsTest.Output[i]);
                    testData.VuLimitsTest.Output[i].CalcSums = vActive;
                    regionsResults[i] = regionsResults[i] == 0 ? res : regionsResults[i];
                }
            }
            // Each entry holds the first nonzero code found for its region, or 0.
            return regionsResults;
        }
    }
}
