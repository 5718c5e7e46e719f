/*
 * Reads the requested maps from a digitizer device, runs the configured limit, uniformity and
 * saturation tests on each one, and writes a text report for each region. TestMaps drives the
 * flow. It reads the sensor size, stores the region layout through CalcRegionConfiguration and
 * builds one map object per distinct map type, or per type and band. For each map it then reads
 * the map and calls RunTests, which sets the test objects on the shared MapsTestData and runs
 * them. ReportResults turns the results into one StringBuilder per region before the map is
 * dumped. RunTests must run before TestMaps appends the per-region summary, because RunTests
 * builds the static summary builders they share.
 */
using Digitizer.MapsTool.Logic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Digitizer.MapsTestTool.Logic
{
    public static class MapsTestLogic
    {
        private static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Writes, for each region, the input Max/Min limits and the margin limits as
        /// comma-separated fields. Only when that region's error code is not eNoErr does it add the
        /// calculated value with its junction and end the line; otherwise the row is left open. The
        /// array sb must hold at least cl.Output.Length builders.
        /// </summary>
        static public void CreateCalcLimitsTestReport(CalcLimitsTest cl, ref System.Text.StringBuilder[] sb)
        {
            for (int regionIndex = 0; regionIndex < cl.Output.Length; regionIndex++)
            {
                // A null input row means no calc limits were given for that region, so its output
                // is not read at all.
                if (cl.Input[regionIndex] != null)
                {
                    sb[regionIndex].AppendFormat($"Region-{regionIndex} Limits(Max/Min),{cl.Input[regionIndex].Max},{cl.Input[regionIndex].Min},");

                    double minMarginLimit = cl.Output[regionIndex].LimitsMargin.Min;
                    double maxMarginLimit = cl.Output[regionIndex].LimitsMargin.Max;
                    sb[regionIndex].AppendFormat($"MarginLimits(Max/Min),{maxMarginLimit},{minMarginLimit},");

                    if (cl.Output[regionIndex].ErrorCode != (int)MapTestErrorCodes.eNoErr)
                    {
                        double val = cl.Output[regionIndex].Val;
                        AntJunction jn = cl.Output[regionIndex].Jn;
                        sb[regionIndex].AppendLine($"CalcVal,{val},@({jn.Row},{jn.Col})");
                    }
                }
            }
        }

        /// <summary>
        /// Appends a four-line block for each region that has output: pair labels, input limits,
        /// calculated differences, and a pass or failure line. The limits row comes from
        /// ut.InputLimit, which all regions share.
        /// </summary>
        static public void CreateUniformityTestReport(UniformityTest ut, ref System.Text.StringBuilder[] sb, bool isHUniformity, int maxNumberOfRegions, bool invertLabelXAxis, bool invertLabelYAxis)
        {
            StringBuilder sbHdr = new StringBuilder(); //line1
            StringBuilder sbLimits = new StringBuilder(); //line2, Diff limits
            StringBuilder sbCalc = new StringBuilder(); //line3, Calc diff
            StringBuilder sbResult = new StringBuilder(); // line4

            for (int i = 0; i < ut.Output.Length; i++)
            {
                // Regions with null output get no uniformity block, not even the title.
                if (ut.Output[i] != null)
                {
                    // The four row builders are reused across regions, so each region starts by
                    // clearing them.
                    sbHdr.Clear();
                    sbLimits.Clear();
                    sbCalc.Clear();
                    sbResult.Clear();
                    sb[i].AppendLine("");
                    sb[i].AppendLine((isHUniformity) ? "H UniformityTest" : "V UniformityTest");

                    sbHdr.Append("Index,");
                    var regionList = new List<string>();
                    // invert records whether the labels were reversed, so the failure index below
                    // is mirrored the same way.
                    bool invert = false;
                    // There is one label per adjacent pair of sums, so four sums give
                    // "0->1,1->2,2->3,".
                    for (int j = 0; j < ut.Output[i].CalcSums.Length - 1; j++)
                    {
                        regionList.Add($"{j}->{j + 1},");
                    }
                    if (invertLabelXAxis && !isHUniformity) // inverted only if V under inverted axis
                    {                        
                        regionList.Reverse();
                        invert = true;
                    }
                    if (invertLabelYAxis && isHUniformity) // inverted only if H under inverted axis
                    {
                        regionList.Reverse();
                        invert = true;
                    }

                    regionList.ForEach(item => { sbHdr.Append(item); });

                    sbLimits.Append("Diff Limit,");
                    for (int k = 0; k < ut.InputLimit.Length; k++)
                    {
                        sbLimits.AppendFormat($"{ut.InputLimit[k]:0.00},");
                    }

                    sbCalc.Append($"Calc Diff,");
                    for (int l = 0; l < ut.Output[i].CalcVector.Length; l++)
                    {
                        sbCalc.AppendFormat($"{ut.Output[i].CalcVector[l]:0.000},");
                    }

                    if (ut.Output[i].ErrorCode != (int)MapTestErrorCodes.eNoErr)
                    {
                        // The limit, the calculated value and both sums are read with the
                        // unmirrored FailedIndex; only the printed indexes are mirrored. CalcSums
                        // needs at least FailedIndex + 2 entries. Example: with CalcVector length
                        // 3 and FailedIndex 0 under inversion, the text shows index-2, sum[2->3]
                        // and sum[3->4].
                        int failIdx = ut.Output[i].FailedIndex;
                        double limit = ut.InputLimit[failIdx];
                        double cVal = ut.Output[i].CalcVector[failIdx];
                        double s0 = ut.Output[i].CalcSums[failIdx];
                        double s1 = ut.Output[i].CalcSums[failIdx + 1];
                        if (invert == true)
                        {
                            failIdx = ut.Output[i].CalcVector.Length - 1 - ut.Output[i].FailedIndex;
                        }
                        sbResult.AppendFormat($"Uniformity Failed at index-{failIdx} limit={limit}, calculated={cVal:0.000}, " + $"sum[{failIdx}->{failIdx + 1}]={s0}, " + $"sum[{failIdx + 1}->{failIdx + 2}]={s1}");
                    }
                    else
                    {
                        sbResult.Append("No uniformity issues identified");
                    }

                    // Rows are written in a fixed order after the blank line and the title:
                    // labels, limits, calc, result.
                    sb[i].AppendLine(sbHdr.ToString());
                    sb[i].AppendLine(sbLimits.ToString());
                    sb[i].AppendLine(sbCalc.ToString());
                    sb[i].AppendLine(sbResult.ToString());
                }
            }
        }

        /// <summary>
        /// Saturation results are not split by region: the title, the SatLo/SatHi limits and the
        /// result line all go into sb[0].
        /// </summary>
        static public void CreateSaturationTestReport(SaturationTest st, ref System.Text.StringBuilder[] sb)
        {
            StringBuilder sbLine = new StringBuilder();
            StringBuilder sbResult = new StringBuilder();

            // Any non-zero error code counts as a failure; the failure line gives the value, the
            // computed Min/Max and the junction row and column.
            if (st.Output.ErrorCode != 0)
            {
                int row = st.Output.Jn.Row;
                int col = st.Output.Jn.Col;
                double min = st.Output.CalcSatlimit.Min;
                double max = st.Output.CalcSatlimit.Max;
                double val = st.Output.Val;
                sbResult.AppendFormat($"Saturation Test failed: val={val}, Min/Max={min},{max}, @({row},{col})");
            }
            else
            {
                sbResult.Append("No saturation issues identified");
            }

            sb[0].AppendLine("");
            sb[0].AppendLine("SaturationTest");
            sb[0].AppendFormat($"Limits: , {st.Output.SatLo}, {st.Output.SatHi}");
            sb[0].AppendLine(""); // separate the limits and output lines
            sb[0].AppendLine(sbResult.ToString());
        }
        
        /// <summary>
        /// Appends each section in the order calc limits, horizontal uniformity, vertical
        /// uniformity, saturation, and skips any test whose object is null. RunTests resets all
        /// four before each map, so only that map's tests appear. maxNumberOfRegions is only passed
        /// on to the uniformity report.
        /// </summary>
        static public void ReportResults(TestData tData, ref System.Text.StringBuilder[] sbReport, int maxNumberOfRegions, bool invertLabelXAxis, bool invertLabelYAxis)
        {
            if (tData.ClLimitsTest != null)
            {
                CreateCalcLimitsTestReport(tData.ClLimitsTest, ref sbReport);
            }

            if (tData.HuLimitsTest != null)
            {
                CreateUniformityTestReport(tData.HuLimitsTest, ref sbReport, isHUniformity: true, maxNumberOfRegions, invertLabelXAxis, invertLabelYAxis);
            }

            if (tData.VuLimitsTest != null)
            {
                CreateUniformityTestReport(tData.VuLimitsTest, ref sbReport, isHUniformity: false, maxNumberOfRegions, invertLabelXAxis, invertLabelYAxis);
            }

            if (tData.SatTest != null)
            {
                CreateSaturationTestReport(tData.SatTest, ref sbReport);
            }
        }

        /// <summary>
        /// Shared summary text: TestMaps starts it with a heading and logs it at the end, and
        /// RunTests appends one block per map. Nothing shown clears it, so it grows across every
        /// map and every call in the process.
        /// </summary>
        private static readonly System.Text.StringBuilder _sbSummaryTestResult = new System.Text.StringBuilder();
        /// <summary>
        /// Per-region copies of the summary plus a result line, rebuilt by RunTests for each map.
        /// Entries stay null for regions whose RegionActiveMode is 0, and TestMaps reads only the
        /// other entries.
        /// </summary>
        private static StringBuilder[] _sbSummaryTestResultPerRegion;

        /// <summary>
        /// Shared static state: RunTests sets the test objects of each map in turn, and the region
        /// layout stays for every map.
        /// </summary>
        static public TestData MapsTestData = new TestData();

        /// <summary>
        /// Returns eCouldNotReadSensorConfiguration when the configuration read fails, and 2 for an
        /// entity index at or above the device's entry count; index 0 is always accepted. It
        /// returns eCouldNotReadMap when a map read fails, and otherwise the first non-eOk code
        /// from the tests. Each key in mapsToTest is (map type, band or -1, limit type), and each
        /// value holds one limits row per region slot.
        /// </summary>
        static public int TestMaps(
            ref NCPTransport.AccessNcpTransport device,
            Dictionary<Tuple<TestMapType, int, TestLimitType>, double[][]> mapsToTest,
            bool displayMaps,
            int timeout,
            byte sensorId,
            string outFileName,
            bool invertMapXaxis,
            bool invertMapYaxis,
            bool invertLabelXaxis,
            bool invertLabelYaxis,
            TelmetryInfra.HostTelemetryClient telemetryClient)
        {
            if (sensorId > 0)
            {
                 _log.Info("Getting maps for entity " + sensorId);
            }
            else
            {
                _log.Info("Getting maps");
            }
            if ((sensorId == 0) || (sensorId < device.NumberOfLffEntries))
            {
                NCPTransportAPI.NCPTypes.SensorConfiguration sensorConfig;
                // This read, with a fixed 1000u timeout argument, supplies the antenna counts that
                // size every map object below.
                if (!NCPTransport.NcpMessagesApi.GetConfiguration(ref device, out sensorConfig, sensorId, 1000u))
                {
                    _log.Error("Failed to read sensor configuration");
                    return (int)EExitCodes.eCouldNotReadSensorConfiguration;
                }
                else
                {
                    _log.Info($"Sensor size is H:{sensorConfig.HorizontalAntennas} V:{sensorConfig.VerticalAntennas}");

                    // Must run before the map loop: it fills MapsTestData.AntennasRoi, whose
                    // RegionActiveMode length sizes the report array and decides which regions get
                    // summaries.
                    CalcRegionConfiguration(ref device, sensorId, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas);

                    // mapsToTest has one key per limit type, so one map can appear under several
                    // keys. The lists below ensure each map type, or each type and band pair, is
                    // read only once.
                    List<TestMapBase> allMaps = new(); // all the maps to read from device
                    List<TestMapType> mapsToTest_regular = new();
                    List<TestMapType> mapsToTest_oneByte = new();
                    List<Tuple<TestMapType, int>> uniqueBands = new();

                    foreach (var mapToTest in mapsToTest)
                    {
                        switch (mapToTest.Key.Item1)
                        {
                            // Baseline and flash pen calibration maps are banded: each distinct
                            // band gets its own map object, read from flash.
                            case TestMapType.AnalysisBaseLineMap:
                                int bandId = mapToTest.Key.Item2;
                                Tuple<TestMapType, int> mt = Tuple.Create(TestMapType.AnalysisBaseLineMap, bandId);
                                if (!uniqueBands.Contains(mt))
                                {
                                    uniqueBands.Add(mt);
                                    allMaps.Add(new TestMapShort(mapToTest.Key.Item1, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas, (byte)bandId, outFileName)
                                        { MapReadingType = TestMapBase.MapReadingType.Flash });
                                }
                                break;
                            case TestMapType.AnalysisFlashPenCalibration:
                                int bId = mapToTest.Key.Item2;
                                Tuple<TestMapType, int> mapType = Tuple.Create(TestMapType.AnalysisFlashPenCalibration, bId);
                                if (!uniqueBands.Contains(mapType))
                                {
                                    uniqueBands.Add(mapType);
                                    allMaps.Add(new TestMapShort(mapToTest.Key.Item1, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas, (byte)bId, outFileName)
                                    {
                                        MapReadingType = TestMapBase.MapReadingType.Flash
                                    });
                                }
                                break;
                            // RAM maps carry no band, so 0xff is passed as the band and only one
                            // object per type is kept.
                            case TestMapType.AnalysisRamOtfcRelativeDelta:
                                if (!mapsToTest_regular.Contains(TestMapType.AnalysisRamOtfcRelativeDelta))
                                {
                                    mapsToTest_regular.Add(TestMapType.AnalysisRamOtfcRelativeDelta);
                                    allMaps.Add(new TestMapShort(mapToTest.Key.Item1, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas, band: 0xff, outFileName)
                                    {
                                        MapReadingType = TestMapBase.MapReadingType.Ram
                                    });
                                }

                                break;
                            case TestMapType.AnalysisRamActivePenCalibration:
                                if (!mapsToTest_regular.Contains(TestMapType.AnalysisRamActivePenCalibration))
                                {
                                    mapsToTest_regular.Add(TestMapType.AnalysisRamActivePenCalibration);
                                    allMaps.Add(new TestMapShort(mapToTest.Key.Item1, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas, band: 0xff, outFileName)
                                    {
                                        MapReadingType = TestMapBase.MapReadingType.Ram
                                    });
                                }
                                break;
                            case TestMapType.AnalysisActiveMap:
                                if (!mapsToTest_regular.Contains(TestMapType.AnalysisActiveMap))
                                {
                                    mapsToTest_regular.Add(TestMapType.AnalysisActiveMap);
                                    allMaps.Add(new TestMapShort(mapToTest.Key.Item1, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas, band: 0xff, outFileName)
                                    {
                                        MapReadingType = TestMapBase.MapReadingType.Ram
                                    });
                                }
                                break;
                            // The fingers map uses the one-byte map class and is given no reading
                            // type here.
                            case TestMapType.AnalysisFingersOneByteAffectMap:
                                if (!mapsToTest_oneByte.Contains(TestMapType.AnalysisFingersOneByteAffectMap))
                                {
                                    mapsToTest_oneByte.Add(TestMapType.AnalysisFingersOneByteAffectMap);
                                    allMaps.Add(new TestMapOneByte(mapToTest.Key.Item1, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas, outFileName));
                                }
                                break;
                            // The diff map is read as RAM minus flash.
                            case TestMapType.AnalysisDiffMaps:
                                if (!mapsToTest_regular.Contains(TestMapType.AnalysisDiffMaps))
                                {
                                    mapsToTest_regular.Add(TestMapType.AnalysisDiffMaps);
                                    allMaps.Add(new TestMapShort(mapToTest.Key.Item1, sensorConfig.HorizontalAntennas, sensorConfig.VerticalAntennas, band: 0xff, outFileName)
                                    {
                                        MapReadingType = TestMapBase.MapReadingType.RamMinusFlash
                                    });
                                }
                                break;
                        }
                    }

                    // Keeps the first non-eOk code returned by the tests, and a later map's code
                    // does not replace it. A read failure overrides it and ends the loop.
                    int maxExitCode = (int)EExitCodes.eOk;
                    _sbSummaryTestResult.AppendLine("Test Summary:");
                    foreach (var map in allMaps)
                    {
                        // A failed read stops all remaining maps; the summary is still logged
                        // before eCouldNotReadMap is returned.
                        if (!map.Read(ref device, sensorId, timeout))
                        {
                            maxExitCode = (int)EExitCodes.eCouldNotReadMap;
                            break;
                        }

                        // Testing produce the results and limits in the report
                        int exitCode = RunTests(mapsToTest, map);
                        maxExitCode = maxExitCode == (int)EExitCodes.eOk ? exitCode : maxExitCode;

                        // Calc the max number of regions to report
                        int maxNumberOfRegions = mapsToTest
                            .Where(mapToTest => mapToTest.Key.Item1 == TestMapType.AnalysisBaseLineMap && mapToTest.Key.Item3 == TestLimitType.CalcLimit)
                            .Select(mapToTest => mapToTest.Value.Count(x => { return x != null; }))
                            .Concat(new[] { 0 }).Max();

                        // Get the report from the test
                        StringBuilder[] sbReport = new StringBuilder[MapsTestData.AntennasRoi.RegionActiveMode.Length];
                        // A fresh report builder is created for every region slot, inactive ones
                        // included, so ReportResults can index any region the tests produce.
                        for (int i = 0; i < MapsTestData.AntennasRoi.RegionActiveMode.Length; i++)
                        {
                            sbReport[i] = new System.Text.StringBuilder();
                        }
                        // maxNumberOfRegions is the largest count of non-null region rows among
                        // baseline calc-limit keys. It is 0 when there is no such key, because the
                        // appended 0 keeps Max from failing on an empty sequence. Example: b0
                        // limits for regions 0 and 2 give 2. The value is the same for every map.
                        ReportResults(MapsTestData, ref sbReport, maxNumberOfRegions, invertLabelXaxis, invertLabelYaxis);

                        for (int i = 0; i < MapsTestData.AntennasRoi.RegionActiveMode.Length; i++)
                        {
                            // This is the same test RunTests used when it created the summary
                            // entry, so no null entry is appended.
                            if (MapsTestData.AntennasRoi.RegionActiveMode[i] != 0)
                            {
                                sbReport[i].AppendLine(string.Empty); // new line before summary report
                                // The per-region summary array is sized by the test result count,
                                // which is RegionActiveMode's length for every map.
                                sbReport[i].Append(_sbSummaryTestResultPerRegion[i]);
                            }
                        }

                        // Dump the map and it's report to file
                        _log.Info("Before dump");
                        // The dump receives the per-region reports; inactive regions hold only
                        // what ReportResults wrote into them.
                        map.DumpMap(displayMaps, invertMapXaxis, invertMapYaxis, invertLabelXaxis, invertLabelYaxis, ref sbReport, maxNumberOfRegions, telemetryClient, sensorId);
                    }

                    _log.Info(_sbSummaryTestResult.ToString());
                    return maxExitCode;
                }
            }
            else
            {
                _log.Error($"Invalid entity index {sensorId}! Device has {device.NumberOfLffEntries} entities");
                return 2;
            }
        }

        /// <summary>
        /// Sets MapsTestData.AntennasRoi from the device. If the read fails, or every region mode
        /// is 2, it falls back to four region slots with only slot 0 on, spanning the whole sensor.
        /// Otherwise it marks as on each region whose FirstHAnt is not 255 and keeps the reported
        /// mode for the rest.
        /// </summary>
        private static void CalcRegionConfiguration(ref NCPTransport.AccessNcpTransport device, byte sensorId, ushort horAntsNum, ushort vertAntsNum)
        {
            _log.Info("Try read regions info from device");
            NCPTransportAPI.NCPTypes.RegionConfiguration regionConfiguration = new();
            bool success = NCPTransport.NcpMessagesApi.GetRegionConfiguration(ref device, ref regionConfiguration, sensorId, 1000u);
            bool allRegionsInactive = false;
            if (success)
            {
                // If all the regions are inactive, we should dump the whole map.
                if (regionConfiguration.RegionActiveMode.All(x => { return x == 2; }) == true)
                {
                    allRegionsInactive = true;
                }
            }

            if (!success || allRegionsInactive)
            {
                _log.Info("Read region info from device not supported or ignored - set to default");
                // Fallback example: a 32 by 20 sensor gives region 0 as H 0-31 and V 0-19. Slots 1
                // to 3 keep mode 0, so the report and summary loops skip them.
                regionConfiguration.RegionActiveMode = new byte[4];
                regionConfiguration.AntennasRegions = new NCPTransportAPI.NCPTypes.SensorRegion[4];

                regionConfiguration.AntennasRegions[0] = new();
                regionConfiguration.RegionActiveMode[0] = (byte)RegionActiveMode.On;
                regionConfiguration.AntennasRegions[0].FirstHAnt = 0;
                regionConfiguration.AntennasRegions[0].FirstVAnt = 0;
                regionConfiguration.AntennasRegions[0].LastHAnt = (ushort)(horAntsNum - 1); //Firmware expects closed range
                regionConfiguration.AntennasRegions[0].LastVAnt = (ushort)(vertAntsNum - 1);
            }
            else
            {
                _log.Info("Read region info from device succeeded");

                // active regions have a "FirstHAnt" other than 255
                for (int i = 0; i < regionConfiguration.AntennasRegions.Length; i++)
                {
                    if (regionConfiguration.AntennasRegions[i].FirstHAnt != 255) {
                        regionConfiguration.RegionActiveMode[i] = (byte)RegionActiveMode.On;
                        _log.Info($"region: {i} Horizontal:{regionConfiguration.AntennasRegions[i].FirstHAnt}-{regionConfiguration.AntennasRegions[i].LastHAnt}  Vertical:{regionConfiguration.AntennasRegions[i].FirstVAnt}-{regionConfiguration.AntennasRegions[i].LastVAnt}");
                    }
                }
            }

            MapsTestData.AntennasRoi = regionConfiguration;
        }

        /// <summary>
        /// Sets up this map's tests on MapsTestData from the keys that match its type and band,
        /// runs them, and turns the per-region results into summary builders. Returns the first
        /// non-eOk code among active regions, or eOk.
        /// </summary>
        private static int RunTests(Dictionary<Tuple<TestMapType, int, TestLimitType>, double[][]> mapsToTest, TestMapBase map)
        {
            int exitCode = (int)EExitCodes.eOk;

            //SummaryTestResult relevant to one map with multiple active regions
            _sbSummaryTestResult.AppendLine("");
            _sbSummaryTestResult.AppendFormat($"Selected Map =0x{(int)map.MapType:X2}, ");
            // band stays -1 for unbanded maps, the same index the limit parser stores for them, so
            // the keys below can match.
            int band = -1;
            if (map.MapType == TestMapType.AnalysisBaseLineMap || map.MapType == TestMapType.AnalysisFlashPenCalibration)
            {
                band = ((TestMapShort)map).BandId.Value;
                _sbSummaryTestResult.AppendFormat($"band=0x{band}, ");
            }
            // The calc-limits key is tried first, then the key is rebuilt for each of the other
            // limit types.
            Tuple<TestMapType, int, TestLimitType> key = new(map.MapType, band, TestLimitType.CalcLimit);

            // A test with no key for this map stays unset instead of keeping an earlier map's.
            MapsTestData.ClLimitsTest = null;
            MapsTestData.HuLimitsTest = null;
            MapsTestData.VuLimitsTest = null;
            MapsTestData.SatTest = null;

            _sbSummaryTestResult.AppendLine("");
            _sbSummaryTestResult.AppendFormat($"  Test => ");

            if (mapsToTest.ContainsKey(key))
            {
                MapsTestData.ClLimitsTest = new CalcLimitsTest(mapsToTest[key]);
                _sbSummaryTestResult.AppendFormat($"CalcLimits, ");
            }

            key = new(map.MapType, band, TestLimitType.HorizontalUniformity);
            if (mapsToTest.ContainsKey(key))
            {
                var limits = mapsToTest[key];
                // Only the region 0 limits row becomes InputLimit. limits.Length, the number of
                // region slots, goes to the constructor along with the map height.
                MapsTestData.HuLimitsTest = new UniformityTest(map.Height, limits.Length)
                {
                    InputLimit = limits[0]
                };
                _sbSummaryTestResult.AppendFormat($"H_Uniformity, ");
            }

            key = new(map.MapType, band, TestLimitType.VerticalUniformity);
            if (mapsToTest.ContainsKey(key))
            {
                var limits = mapsToTest[key];
                MapsTestData.VuLimitsTest = new UniformityTest(map.Width, limits.Length)
                {
                    InputLimit = limits[0]
                };
                _sbSummaryTestResult.AppendFormat($"V_Uniformity, ");
            }

            key = new(map.MapType, band, TestLimitType.Saturation);
            if (mapsToTest.ContainsKey(key))
            {
                // Saturation needs only the key to be present; no limits are taken from the
                // dictionary for it here.
                MapsTestData.SatTest = new SaturationTest();
                _sbSummaryTestResult.AppendFormat($"Saturation, ");
            }
            _sbSummaryTestResult.AppendLine("");

            // Run all the tests
            int[] testResults = map.Test(MapsTestData);
            // Sized from this map's results, one entry per region. RegionActiveMode is indexed by
            // the same i, so it must have at least that many entries.
            _sbSummaryTestResultPerRegion = new StringBuilder[testResults.Length];
            for (int i = 0; i < testResults.Length; i++)
            {
                // Regions with mode 0 get no summary entry and do not affect the exit code.
                if (MapsTestData.AntennasRoi.RegionActiveMode[i] != 0)
                {
                    _sbSummaryTestResultPerRegion[i] = new();
                    _sbSummaryTestResultPerRegion[i].Append(_sbSummaryTestResult);
                    // Each active region copies the whole shared summary so far, then adds its own
                    // result code and the matching MapTestErrorCodes name.
                    _sbSummaryTestResultPerRegion[i].AppendFormat($"  Test Result: {testResults[i]} => {(MapTestErrorCodes)testResults[i]}");
                    // Set the first non ok code exit code
                    if (testResults[i] != (int)EExitCodes.eOk && exitCode == 0)
                    {
                        exitCode = testResults[i];
                    }
                }
            }
            return exitCode;
        }
    }
}
