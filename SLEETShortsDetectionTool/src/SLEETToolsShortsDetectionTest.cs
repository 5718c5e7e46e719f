/*
 * Runs a shorts-detection test on the connected antennas over the transport and writes a report.
 * ShortsDetectionTest is the entry point and calls the other steps in a fixed order. It loads the
 * topology and limits, then reads reference and shorts values from firmware for each entry in the
 * topology's ayalonsList. It scales those readings into a per-direction ShortsDetectionTestData,
 * checks each sensor against its limits, and hands the data to ShortsDetectionReport. The
 * topology, limits, firmware dictionary and test data are passed between the private steps rather
 * than stored on the instance, so each call starts from fresh state.
 */
using DigitizerTools.Common;
using NCPTransport;
using NLog;
using NLog.Config;
using SLEET.ShortsDetectionTool;
using SLEETTools.Common;
using System;
using System.Collections.Generic;

namespace SLEET.ShortsDetectionTool
{
    /// <summary>
    /// Its only instance state is the shared static logger, so one instance can run repeated tests.
    /// </summary>
    public class SLEETToolsShortsDetectionTest
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Groups the command-line inputs so the loader and firmware reader take one argument.
        /// EntityIndex is passed unchanged to every firmware command.
        /// </summary>
        public class UserParams
        {
            public string TopologyFileName;

            public string LimitsFileName;

            public string OutFileName;

            /// <summary>
            /// Only a request. The uniformity check still needs matching limits, as tested in
            /// EnableUniformityTestIfLimitsAvailable.
            /// </summary>
            public bool Uniformity;
            public byte EntityIndex;

            public UserParams(string topologyFileName, string limitsFileName, string outFileName, bool uniformity, byte entityIndex = 0)
            {
                this.TopologyFileName = topologyFileName;
                this.LimitsFileName = limitsFileName;
                this.OutFileName = outFileName;
                this.Uniformity = uniformity;
                this.EntityIndex = entityIndex;
            }
        };

        /// <summary>
        /// Raw firmware readings for one ayalon. Both arrays are indexed by a sensor's PadNumber,
        /// not its SensorNumber.
        /// </summary>
        private struct SLEETToolsShortsTestResponse
        {
            public ushort[] RefValues;
            public ushort[] ShortValues;
        };


        /// <summary>
        /// Each stage runs only if the one before it returned Success. The returned code is the
        /// first failure among the stages, unless report generation fails, which overrides it.
        /// </summary>
        public SLEETErrorCodes ShortsDetectionTest(
            ref AccessNcpTransport device,
            string topologyFileName,
            string limitsFileName,
            string outFileName,
            bool uniformity,
            bool invertLabelX,
            bool invertLabelY,
            bool invertValuesX,
            bool invertValuesY,
            byte entityIndex = 0)
        {
            SLEETErrorCodes ret = 0;
            UserParams parms = new UserParams(topologyFileName, limitsFileName, outFileName, uniformity, entityIndex);
            SLEETSensorTopology hwConfig = null;
            SLEETThresholdValues limits = null;
            ShortsDetectionTestData testdata = null;
            Dictionary<int, SLEETToolsShortsTestResponse> fwResponse = new Dictionary<int, SLEETToolsShortsTestResponse>();
            // Set only once firmware data is in hand. From then on a report is written even if the
            // limit checks fail, so failing sensors still appear in the output file.
            bool doProcessOutput = false;

            // Initialization
            if ((ret = LoadHwConfigAndLimits(parms, ref hwConfig, ref limits)) != SLEETErrorCodes.Success)
            {
                // A load failure skips the firmware read, so the device is never contacted.
                _log.Error("LoadHwConfigAndLimits failed" + ret);
            }

            // Get RefV and Shorts from FW
            else if ((ret = GetReferenceAndShortsValues(ref device, parms, ref hwConfig, fwResponse)) != SLEETErrorCodes.Success)
            {
                // fwResponse may hold entries for ayalons read before the failure, but they are
                // not processed.
                _log.Error("GetReferenceAndShortsValues failed");
            }
            else
            {
                // Flag to always output a report if data is available
                doProcessOutput = true;

                // The sensor counts from the topology size the H and V arrays that later steps
                // index by SensorNumber.
                testdata = new ShortsDetectionTestData(hwConfig.numHSensors, hwConfig.numVSensors);
                // Must run before RunAllShortsTest, which reads runUniformityTest to decide
                // whether to do the adjacent-sensor comparison.
                EnableUniformityTestIfLimitsAvailable(uniformity, limits, hwConfig, testdata);

                // Fills scaled values and limits into testdata, so the limit checks below read
                // only from testdata.
                if ((ret = this.ProcessFwResponseAndTestLimits(ref hwConfig, ref limits, fwResponse, ref testdata)) != SLEETErrorCodes.Success)
                {
                    _log.Error("ProcessFwResponseAndTestLimits finished");
                }

                else
                {
                    // Check for RefV and Shorts value into limits
                    if ((ret = RunAllShortsTest(hwConfig, limits, testdata)) != SLEETErrorCodes.Success)
                    {
                        // ret now holds the first failing check's code. The report below still
                        // runs.
                        _log.Error("Run all tests failed");
                    }
                }
            }

            // When false, no test data exists, so the report is skipped and the earlier error code
            // is returned.
            if (doProcessOutput)
            {

                // limits and hwConfig are non-null here, because reaching this point requires
                // LoadHwConfigAndLimits to have succeeded.
                ShortsDetectionReport report = new ShortsDetectionReport(limits, hwConfig);
                SLEETErrorCodes ret_report = report.GenerateReport(testdata, invertLabelX, invertLabelY, invertValuesX, invertValuesY, outFileName);
                if (ret_report != SLEETErrorCodes.Success)
                {
                    // A report failure replaces any test result code, so a caller cannot tell both
                    // apart from the return value.
                    ret = ret_report;
                    _log.Info($"GenerateReport failed return code= {ret}");
                }
            }
            else
            {
                _log.Info($"Failed to get antenna MCU. RunAllShortsTest return code= {ret}");
            }

            return ret;
        }

        /// <summary>
        /// Topology must load first, because the limits parser needs its H and V sensor counts. On
        /// any exception the out references may be partly assigned, and the caller checks only the
        /// return code.
        /// </summary>
        private static SLEETErrorCodes LoadHwConfigAndLimits(UserParams userParams,
                                                                         ref SLEETSensorTopology hwConfig,
                                                                         ref SLEETThresholdValues limits)
        {
            SLEETErrorCodes ret = SLEETErrorCodes.Success;

            try
            {
                hwConfig = new SLEETSensorTopology(userParams.TopologyFileName);
                limits = new SLEETThresholdValues(userParams.LimitsFileName, hwConfig.numHSensors, hwConfig.numVSensors);
            }
            catch (Exception ex)
            {
                // The exception is logged at Info level and turned into InternalError. Parsing and
                // file errors are not told apart.
                _log.Info(ex);
                ret = SLEETErrorCodes.InternalError;
                return ret;
            }

            return ret;
        }

        /// <devdoc>
        /// Read each Shorts reference file 1 byte command, NOT used for 4 byte command
        /// </devdoc>
        private static SLEETErrorCodes GetReferenceAndShortsValues(ref AccessNcpTransport device,
                                                                                UserParams userParams,
                                                                                ref SLEETSensorTopology hwConfig,
                                                                                Dictionary<int, SLEETToolsShortsTestResponse> fwResponse)
        {
            byte buf;
            byte pattern = 0;
            // Starts as a failure code, so an empty ayalonsList returns InternalError and the
            // caller skips processing and the report.
            SLEETErrorCodes status = SLEETErrorCodes.InternalError;

            // For each AYALON and antenna get the RefV and Shorts
            foreach (int ayalon in hwConfig.ayalonsList)
            {
                // The ayalon ID from the list is converted with AyalonMapping before it goes to
                // the firmware. The dictionary stays keyed by the unmapped ID.
                _log.Debug("topology: {0} antenna: {1}", hwConfig.ayalonsTopology,
                    SLEETSensorTopology.AyalonMapping(ayalon));

                // Arrays are sized to the per-ayalon antenna count from topology, which bounds the
                // PadNumber values used later.
                SLEETToolsShortsTestResponse response = new SLEETToolsShortsTestResponse()
                {
                    RefValues = new ushort[hwConfig.TotalAntennasPerAyalon],
                    ShortValues = new ushort[hwConfig.TotalAntennasPerAyalon]
                };

                // Get Ref V values with 1 byte command 
                status = SLEETWrapperNcpMessagesApi.SendReadReferenceValuesCmd(ref device,
                        hwConfig.ayalonsTopology,
                        SLEETSensorTopology.AyalonMapping(ayalon),
                        pattern,
                        ref response.RefValues,
                        out buf,
                        userParams.EntityIndex);

                // On the first failed read the loop stops. That ayalon and any later ones are left
                // out of fwResponse, and the error code is returned.
                if (status != SLEETErrorCodes.Success)
                {
                    _log.Error("Failed read ref values: " + status);
                    break;
                }

                // Get Shorts values with 1 byte command 
                status = SLEETWrapperNcpMessagesApi.SendReadShortsDetectionCmd(ref device,
                  hwConfig.ayalonsTopology,
                  SLEETSensorTopology.AyalonMapping(ayalon),
                  ref response.ShortValues,
                  out buf,
                  userParams.EntityIndex);


                if (status != SLEETErrorCodes.Success)
                {
                    _log.Error("Failed read shorts values: " + status);
                    break;
                }

                // The entry is stored only after both reads succeed, so each key holds a complete
                // pair. Assignment through the indexer replaces an entry if the list repeats an
                // ayalon.
                fwResponse[ayalon] = response;
            }

            // After a full loop this is the last read's status, which is Success.
            return status;
        }

        /// <summary>
        /// Copies the reference-value window from limits into testdata according to the limits file
        /// format. Format 1 applies one window to both directions. Format 2 sets only the window
        /// for the sensor's direction, and a direction other than H or V changes nothing. Any other
        /// format leaves both windows as they were.
        /// </summary>
        private static SLEETErrorCodes GetDetectionLimit(SLEETSensorTopology.sensortopology s, SLEETThresholdValues limits, ref ShortsDetectionTestData testdata)
        {
            SLEETErrorCodes ret = SLEETErrorCodes.Success;

            switch (limits.limitFileFormat)
            {
                // Format 1 writes both directions whatever s.Direction is.
                case 1:
                    testdata.AntH.TestLimits.ShortReference.Min = limits.ShortReferenceMin;
                    testdata.AntH.TestLimits.ShortReference.Max = limits.ShortReferenceMax;
                    testdata.AntV.TestLimits.ShortReference.Min = limits.ShortReferenceMin;
                    testdata.AntV.TestLimits.ShortReference.Max = limits.ShortReferenceMax;
                    break;

                case 2:
                    switch (s.Direction)
                    {
                        case "H":
                            testdata.AntH.TestLimits.ShortReference.Min = limits.HShortReferenceMin;
                            testdata.AntH.TestLimits.ShortReference.Max = limits.HShortReferenceMax;
                            break;

                        case "V":
                            testdata.AntV.TestLimits.ShortReference.Min = limits.VShortReferenceMin;
                            testdata.AntV.TestLimits.ShortReference.Max = limits.VShortReferenceMax;
                            break;
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Walks every topology entry and fills testData for connected, non-reference sensors. Each
        /// such sensor's AyalonID must be a key in fwResponse, and its PadNumber must be within
        /// that entry's arrays. Its SensorNumber must be within the H or V arrays.
        /// </summary>
        private SLEETErrorCodes ProcessFwResponseAndTestLimits(ref SLEETSensorTopology hwConfig,
                                                               ref SLEETThresholdValues limits,
                                                               Dictionary<int, SLEETToolsShortsTestResponse> fwResponse,
                                                               ref ShortsDetectionTestData testData)
        {
            SLEETErrorCodes ret = SLEETErrorCodes.Success;

            // Convert read/write data to mV to check against threshold
            foreach (SLEETSensorTopology.sensortopology s in hwConfig.topology)
            {
                // Unconnected ("NC") pads and reference antennas get no data and no limits. Their
                // slots keep their defaults.
                if ((s.Direction != "NC") && (s.IsRefAntenna == false))
                {
                    // Firmware values are looked up by ayalon and pad, then stored by sensor
                    // number, which maps the hardware layout onto the logical sensor order.
                    ushort refVal = fwResponse[s.AyalonID].RefValues[s.PadNumber];
                    ushort shortVal = fwResponse[s.AyalonID].ShortValues[s.PadNumber];
                    double refv = SLEETSensorTopology.ScaleValue(refVal);
                    double shortsDetectionV = SLEETSensorTopology.ScaleValue(shortVal);
                    // The detection window scales with the sensor's own reference value. For
                    // example, a scaled reference of 500 with ShortPercentDiffMin 0.9 and
                    // ShortPercentDiffMax 1.1 gives a window of 450 to 550.
                    double shortsMinDetection = refv * limits.ShortPercentDiffMin;
                    double shortsMaxDetection = refv * limits.ShortPercentDiffMax;

                    switch (s.Direction)
                    {
                        case "H":
                            testData.AntH.ScaledResponse.ReferenceVal[s.SensorNumber] = refv;
                            testData.AntH.ScaledResponse.DetectionVal[s.SensorNumber] = shortsDetectionV;
                            testData.AntH.TestLimits.ShortDetection[s.SensorNumber].Min = shortsMinDetection;
                            testData.AntH.TestLimits.ShortDetection[s.SensorNumber].Max = shortsMaxDetection;

                            // The per-pair limit array has one fewer entry than there are sensors,
                            // so the length test skips the last sensor instead of indexing past
                            // the end.
                            if ((limits.limitFileFormat == 2) && (s.SensorNumber < limits.HUniformityMax.Length))
                            {
                                testData.AntH.TestLimits.ShortsUniformity[s.SensorNumber] = limits.HUniformityMax[s.SensorNumber];
                            }

                            // Runs again for every sensor, but in each format it writes the same
                            // direction-wide values, so the result does not depend on sensor
                            // order.
                            GetDetectionLimit(s, limits, ref testData);
                            testData.AntH.Antenae[s.SensorNumber] = s;
                            break;

                        case "V":
                            testData.AntV.ScaledResponse.ReferenceVal[s.SensorNumber] = refv;
                            testData.AntV.ScaledResponse.DetectionVal[s.SensorNumber] = shortsDetectionV;
                            testData.AntV.TestLimits.ShortDetection[s.SensorNumber].Min = shortsMinDetection;
                            testData.AntV.TestLimits.ShortDetection[s.SensorNumber].Max = shortsMaxDetection;

                            if ((limits.limitFileFormat == 2) && (s.SensorNumber < limits.VUniformityMax.Length))
                            {
                                testData.AntV.TestLimits.ShortsUniformity[s.SensorNumber] = limits.VUniformityMax[s.SensorNumber];
                            }

                            GetDetectionLimit(s, limits, ref testData);
                            testData.AntV.Antenae[s.SensorNumber] = s;
                            break;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Sets result to "P" or "F" and returns a code that says which bound was broken. Both
        /// bounds are inclusive, so a value equal to Min or Max passes.
        /// </summary>
        private static SLEETErrorCodes CheckShortsReferenceValLimits(double val, ShortsDetectionTestData.MinMax limit, ref string result)
        {
            SLEETErrorCodes ret = SLEETErrorCodes.Success;
            result = "P";

            if (val < limit.Min)
            {
                result = "F";
                ret = SLEETErrorCodes.ShortsRefValueLowerThanMin;
            }
            else if (val > limit.Max)
            {
                result = "F";
                ret = SLEETErrorCodes.ShortsRefValueHigherThanMax;
            }

            return ret;
        }

        /// <summary>
        /// Works like the reference check, with the detection-specific error codes. Equal to either
        /// bound passes.
        /// </summary>
        private static SLEETErrorCodes CheckShortsDetectionValLimits(double val, ShortsDetectionTestData.MinMax limit, ref string result)
        {
            SLEETErrorCodes ret = SLEETErrorCodes.Success;
            result = "P";

            if (val < limit.Min)
            {
                result = "F";
                ret = SLEETErrorCodes.ShortsDetectionValueLowerThanMin;
            }
            else if (val > limit.Max)
            {
                result = "F";
                ret = SLEETErrorCodes.ShortsDetectionValueHigherThanMax;
            }

            return ret;
        }

        /// <summary>
        /// Compares sensor antNum with its neighbour antNum+1 and records the larger of the two
        /// relative differences. With refValue 100 and 110 the difference is 10, and 10/110 is
        /// about 0.091 and 10/100 is 0.1. It stores 0.1 and fails against a limit of 0.08.
        /// </summary>
        private static SLEETErrorCodes CheckForUniformity(uint antNum,
                                                          double[] refValue,
                                                          double limit,
                                                          ref double[] calUniformity,
                                                          ref string testResult)
        {
            SLEETErrorCodes ret = SLEETErrorCodes.InternalError;
            testResult = "NA";

            SLEETErrorCodes combinedReturnCode = SLEETErrorCodes.Success;
            // The last sensor has no right-hand neighbour. It keeps "NA", nothing is written to
            // calUniformity, and Success is returned.
            if (antNum < (refValue.Length - 1))
            {
                double refVal_i = refValue[antNum];
                double refVal_iPlus1 = refValue[antNum + 1];
                double uniformityPercent = Math.Max(
                     Math.Abs((refVal_iPlus1 - refVal_i) / refVal_iPlus1),
                     Math.Abs((refVal_iPlus1 - refVal_i) / refVal_i));

                // The computed ratio is stored even when it passes, so the report can show every
                // pair's value.
                calUniformity[antNum] = uniformityPercent;

                if (uniformityPercent > limit)
                {
                    testResult = "F";
                    ret = SLEETErrorCodes.TestFailUniformityLowerThanMin;
                    combinedReturnCode = combinedReturnCode == SLEETErrorCodes.Success ? ret : combinedReturnCode;
                }
                else
                {
                    testResult = "P";
                }
            }
            else
            {
                _log.Error("CheckForUniformity: {0} is last antenna", antNum);
            }
            // Returns Success on a pass or on the last-sensor case, and the uniformity failure
            // code otherwise.
            return combinedReturnCode;
        }

        /// <summary>
        /// Picks which stored reference window applies to the topology entry at antNum. Format 1
        /// always returns the H window, because both directions share values in that format. An
        /// unknown format or direction returns a default MinMax.
        /// </summary>
        private ShortsDetectionTestData.MinMax GetReferenceLimits(SLEETSensorTopology hwConfig,
                                                                  SLEETThresholdValues limits,
                                                                  ShortsDetectionTestData testdata,
                                                                  uint antNum)
        {
            ShortsDetectionTestData.MinMax minMax = new ShortsDetectionTestData.MinMax();
            switch (limits.limitFileFormat)
            {
                case 1:
                    minMax = testdata.AntH.TestLimits.ShortReference;
                    break;

                case 2:
                    // Indexes the topology list by antNum, so it assumes topology order matches
                    // the sensor numbering the caller uses.
                    switch (hwConfig.topology[(int)antNum].Direction)
                    {
                        case "H":
                            minMax = testdata.AntH.TestLimits.ShortReference;
                            break;

                        case "V":
                            minMax = testdata.AntV.TestLimits.ShortReference;
                            break;
                    }
                    break;
            }
            return minMax;
        }

        /// <summary>
        /// Runs the reference, detection and optional uniformity checks for every H sensor and then
        /// every V sensor, and writes "P", "F" or "NA" into testData results. Every check runs even
        /// after a failure, so the report shows every sensor. Only the first failing code is
        /// returned.
        /// </summary>
        private static SLEETErrorCodes RunAllShortsTest(SLEETSensorTopology hwConfig,
                                                                     SLEETThresholdValues limits,
                                                                     ShortsDetectionTestData testData)
        {
            _log.Info("Start run all tests");
            SLEETErrorCodes ret;
            // Keeps the first failure seen. If the reference check fails low and a later detection
            // check fails high, the returned code is still ShortsRefValueLowerThanMin.
            SLEETErrorCodes combinedReturnCode = SLEETErrorCodes.Success;

            //H ANT check
            for (uint i = 0; i < testData.AntH.numAnt; i++)
            {
                // RefV
                double refValue = testData.AntH.ScaledResponse.ReferenceVal[i];
                // The same direction-wide reference window applies to every sensor in this
                // direction. Detection windows are per sensor.
                ShortsDetectionTestData.MinMax min_max = testData.AntH.TestLimits.ShortReference;
                ret = CheckShortsReferenceValLimits(refValue, min_max, ref testData.AntH.TestResult.ShortsRefernceResult[i]);
                // Replaces combinedReturnCode only when this check failed and no earlier check
                // has.
                combinedReturnCode = ret == SLEETErrorCodes.Success ? combinedReturnCode : combinedReturnCode == SLEETErrorCodes.Success ? ret : combinedReturnCode;

                // Shorts Detection
                double detectionValue = testData.AntH.ScaledResponse.DetectionVal[i];
                min_max = testData.AntH.TestLimits.ShortDetection[i];
                ret = CheckShortsDetectionValLimits(detectionValue, min_max, ref testData.AntH.TestResult.ShortsDetectionResult[i]);
                combinedReturnCode = ret == SLEETErrorCodes.Success ? combinedReturnCode : combinedReturnCode == SLEETErrorCodes.Success ? ret : combinedReturnCode;

                // Uniformity
                if (testData.runUniformityTest &&
                   (i < (testData.AntH.numAnt - 1)))
                {
                    // Pair i uses limit i, which matches the numHSensors - 1 limits required
                    // before runUniformityTest can be set.
                    double uniformityLimit = testData.AntH.TestLimits.ShortsUniformity[i];
                    // Init the result to N/A
                    testData.AntH.TestResult.ShortsUniformityResult[i] = "NA";
                    ret = CheckForUniformity(
                        i,
                        testData.AntH.ScaledResponse.ReferenceVal,
                        uniformityLimit,
                        ref testData.AntH.ScaledResponse.CalcShortsUniformity,
                        ref testData.AntH.TestResult.ShortsUniformityResult[i]);
                    combinedReturnCode = ret == SLEETErrorCodes.Success ? combinedReturnCode : combinedReturnCode == SLEETErrorCodes.Success ? ret : combinedReturnCode;
                }
            }

            // Logs the combined code after the H pass only, so this value covers just H sensors.
            _log.Info("before limits check: " + combinedReturnCode);

            //V ANT check
            for (uint i = 0; i < testData.AntV.numAnt; i++)
            {
                // RefV
                double refValue = testData.AntV.ScaledResponse.ReferenceVal[i];
                ShortsDetectionTestData.MinMax min_max = testData.AntV.TestLimits.ShortReference;
                ret = CheckShortsReferenceValLimits(refValue, min_max, ref testData.AntV.TestResult.ShortsRefernceResult[i]);
                combinedReturnCode = ret == SLEETErrorCodes.Success ? combinedReturnCode : combinedReturnCode == SLEETErrorCodes.Success ? ret : combinedReturnCode;

                // Shorts Detection
                double detectionValue = testData.AntV.ScaledResponse.DetectionVal[i];
                min_max = testData.AntV.TestLimits.ShortDetection[i];
                ret = CheckShortsDetectionValLimits(detectionValue, min_max, ref testData.AntV.TestResult.ShortsDetectionResult[i]);
                combinedReturnCode = ret == SLEETErrorCodes.Success ? combinedReturnCode : combinedReturnCode == SLEETErrorCodes.Success ? ret : combinedReturnCode;

                // Uniformity
                if (testData.runUniformityTest &&
                    (i < (testData.AntV.numAnt - 1)))
                {
                    double uniformityLimit = testData.AntV.TestLimits.ShortsUniformity[i];
                    // Init the result to N/A
                    testData.AntV.TestResult.ShortsUniformityResult[i] = "NA";
                    ret = CheckForUniformity(
                        i,
                        testData.AntV.ScaledResponse.ReferenceVal,
                        uniformityLimit,
                        ref testData.AntV.ScaledResponse.CalcShortsUniformity,
                        ref testData.AntV.TestResult.ShortsUniformityResult[i]);
                    combinedReturnCode = ret == SLEETErrorCodes.Success ? combinedReturnCode : combinedReturnCode == SLEETErrorCodes.Success ? ret : combinedReturnCode;
                }
            }
            return combinedReturnCode;
        }

        /// <summary>
        /// Turns on the uniformity check only when the command line asks for it and both limit
        /// arrays have the right length. Otherwise it logs a warning and leaves runUniformityTest
        /// as testData set it, without failing the run.
        /// </summary>
        private static void EnableUniformityTestIfLimitsAvailable(bool uniformityCmdLine,
                                                         SLEETThresholdValues limits,
                                                         SLEETSensorTopology hwConfig,
                                                         ShortsDetectionTestData testData)
        {
            if (uniformityCmdLine)
            {
                // Both directions must have limits, because RunAllShortsTest checks H and V with
                // the same flag.
                if ((limits.HUniformityMax != null)
                    && (limits.VUniformityMax != null))
                {
                    // One limit per adjacent pair: 8 H sensors need exactly 7 H limits. Any other
                    // length disables the check instead of risking an out-of-range read.
                    if ((limits.HUniformityMax.Length == (hwConfig.numHSensors - 1)) &&
                        (limits.VUniformityMax.Length == (hwConfig.numVSensors - 1)))
                    {
                        testData.runUniformityTest = uniformityCmdLine;
                    }
                    else
                    {
                        _log.Warn("Invalid Shorts uniformity test limit in file");
                    }
                }
                else
                {
                    _log.Warn("Shorts uniformity test limit not provided in input file");
                }
            }
        }
    }
}
