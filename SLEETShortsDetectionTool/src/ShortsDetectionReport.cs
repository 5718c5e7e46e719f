/*
 * Builds a CSV-style shorts test report for horizontal and vertical sensors and writes every line
 * both to a file and to the console. The constructor keeps the threshold values and the sensor
 * topology. GenerateReport first builds the uniformity limit rows, then opens the output file and
 * calls PrepareReportHeaderStrings to put a label at the head of each row. It then walks the
 * horizontal sensors and the vertical sensors in turn, appending one comma-terminated cell per
 * sensor to each row builder. Each block ends with a pass or fail line derived from the per-sensor
 * "F" results, and failures come back as an error code instead of an exception.
 */
using SLEETTools.Common;
using System;
using System.IO;
using System.Text;
using static SLEET.ShortsDetectionTool.ShortsDetectionTestData;
using NLog;
using static SLEETTools.Common.SLEETThresholdValues;

namespace SLEET.ShortsDetectionTool
{
    public class ShortsDetectionReport
    {
        #region private members
        /// <summary>
        /// One builder per horizontal report row. Each starts with its label from
        /// PrepareReportHeaderStrings and then gets one cell per sensor. Nothing here clears them,
        /// so one instance yields one report, and a second GenerateReport call would extend the
        /// rows already built.
        /// </summary>
        private StringBuilder sbHReferenceLimits = new StringBuilder();
        private StringBuilder sbHShortDetectionPercentMinValues = new StringBuilder();
        private StringBuilder sbHShortDetectionPercentMaxValues = new StringBuilder();
        private StringBuilder sbHSensorShortsReferenceData = new StringBuilder();
        private StringBuilder sbHSensorShortsUniformityCalcData = new StringBuilder();
        private StringBuilder sbHSensorShortsUniformityLimit = new StringBuilder();
        private StringBuilder sbHSensorShortsUniformityResult = new StringBuilder();
        private StringBuilder sbHSensorShortsReferenceResult = new StringBuilder();
        private StringBuilder sbHSensorShortsDetectionData = new StringBuilder();
        private StringBuilder sbHSensorShortsDetectionRsult = new StringBuilder();
        private StringBuilder sbHSensorNumber = new StringBuilder();
        private StringBuilder sbHSensorAyalonPadNumber = new StringBuilder();
        private StringBuilder sbHSensorNumberRelation = new StringBuilder();

        /// <summary>
        /// Vertical counterparts of the row builders above, filled in the same order by the
        /// vertical loop.
        /// </summary>
        private StringBuilder sbVReferenceLimits = new StringBuilder();
        private StringBuilder sbVShortDetectionPercentMinValues = new StringBuilder();
        private StringBuilder sbVShortDetectionPercentMaxValues = new StringBuilder();
        private StringBuilder sbVSensorShortsReferenceData = new StringBuilder();
        private StringBuilder sbVSensorShortsUniformityCalcData = new StringBuilder();
        private StringBuilder sbVSensorShortsUniformityLimit = new StringBuilder();
        private StringBuilder sbVSensorShortsUniformityResult = new StringBuilder();
        private StringBuilder sbVSensorShortsReferenceResult = new StringBuilder();
        private StringBuilder sbVSensorShortsDetectionData = new StringBuilder();
        private StringBuilder sbVSensorShortsDetectionRsult = new StringBuilder();
        private StringBuilder sbVSensorNumber = new StringBuilder();
        private StringBuilder sbVSensorAyalonPadNumber = new StringBuilder();
        private StringBuilder sbVSensorNumberRelation = new StringBuilder();

        /// <summary>
        /// Supplied at construction. limits gives the header values and the uniformity maxima, and
        /// hwConfig gives the sensor counts that bound every loop in GenerateReport.
        /// </summary>
        private SLEETThresholdValues limits;
        private SLEETSensorTopology hwConfig;
        private static readonly NLog.Logger _log = LogManager.GetCurrentClassLogger();

        #endregion
        public ShortsDetectionReport(SLEETThresholdValues th, SLEETSensorTopology hwc)
        {
            limits = th;
            hwConfig = hwc;
        }
        /// <summary>
        /// Writes the leading label cell of every row. For ALL_SENSORS the reference limits line
        /// takes the global min and max, and for PER_SENSOR it takes the H and V specific pairs.
        /// Any other limitFileFormat leaves both reference limit rows empty, so an empty line is
        /// written in their place. This must run before the sensor loops append their cells.
        /// </summary>
        private void PrepareReportHeaderStrings()
        {
            switch (limits.limitFileFormat)
            {
                case (int)SLEETThresholdValues.LimitFileFormat.ALL_SENSORS:
                    sbHReferenceLimits.AppendFormat("H Reference (min:max){0}:{1}", limits.ShortReferenceMin, limits.ShortReferenceMax);
                    sbVReferenceLimits.AppendFormat("V Reference (min:max){0}:{1}", limits.ShortReferenceMin, limits.ShortReferenceMax);
                    break;
                case (int)SLEETThresholdValues.LimitFileFormat.PER_SENSOR:
                    sbHReferenceLimits.AppendFormat("H Reference (min:max){0}:{1}", limits.HShortReferenceMin, limits.HShortReferenceMax);
                    sbVReferenceLimits.AppendFormat("V Reference (min:max){0}:{1}", limits.VShortReferenceMin, limits.VShortReferenceMax);
                    break;
            }

            // The ratio of the reference magnitude is printed with three decimals in the label
            // cell, while the per-sensor min and max cells that follow are printed as whole
            // numbers.
            sbHShortDetectionPercentMinValues.AppendFormat("Short min= {0:0.000}*Ref Mag,", limits.ShortPercentDiffMin);
            sbHShortDetectionPercentMaxValues.AppendFormat("Short max= {0:0.000}*Ref Mag,", limits.ShortPercentDiffMax);
            sbHSensorShortsReferenceData.Append("Horizontal Short Reference mV Magnitude,");
            sbHSensorShortsUniformityCalcData.Append("Uniformity,");
            sbHSensorShortsUniformityResult.Append("Uniformity Result,");
            sbHSensorShortsReferenceResult.Append("Horizontal Short Reference Test Result,");
            sbHSensorShortsDetectionData.Append("Horizontal Short mV Magnitude,");
            sbHSensorShortsDetectionRsult.Append("Horizontal Short Detection Test,");
            sbHSensorNumber.Append("H Sensor#,");
            sbHSensorAyalonPadNumber.Append("H Antenna Pad#,");
            sbHSensorNumberRelation.Append("H Sensor#,");

            sbVShortDetectionPercentMinValues.AppendFormat("Short min= {0:0.000}*Ref Mag,", limits.ShortPercentDiffMin);
            sbVShortDetectionPercentMaxValues.AppendFormat("Short max= {0:0.000}*Ref Mag,", limits.ShortPercentDiffMax);
            sbVSensorShortsReferenceData.Append("Vertical Short Reference mV Magnitude,");
            sbVSensorShortsUniformityCalcData.Append("Uniformity,");
            sbVSensorShortsUniformityResult.Append("Uniformity Result,");
            sbVSensorShortsReferenceResult.Append("Vertical Short Reference Test Result,");
            sbVSensorShortsDetectionData.Append("Vertical Short mV Magnitude,");
            sbVSensorShortsDetectionRsult.Append("Vertical Short Detection Test,");
            sbVSensorNumber.Append("V Sensor#,");
            sbVSensorAyalonPadNumber.Append("V Antenna Pad#,");
            sbVSensorNumberRelation.Append("V Sensor#,");
        }
        /// <summary>
        /// Returns NOERROR once both blocks are written. If anything throws, it logs the message
        /// and returns REPORT_NOT_SAVED; this covers failing to open outFileName and an index past
        /// the end of a data array. The label flags reorder only the sensor name rows, and the
        /// value flags reorder the data rows. The Y flags apply to horizontal sensors and the X
        /// flags to vertical ones.
        /// </summary>
        public SLEETErrorCodes GenerateReport(ShortsDetectionTestData S,
                                                        bool invertLabelX, bool invertLabelY, bool invertValuesX, bool invertValuesY,
                                                        string outFileName)
        {
            try
            {
                _log.Info("Start generate report");
                //Uniformity limit
                sbHSensorShortsUniformityLimit.Append("Uniformity Max Limit,");
                // With invertValuesY set, j runs backward: for 3 limits the cells hold entries 2,
                // 1, 0. A null array leaves the row as the bare label.
                if (limits.HUniformityMax != null)
                {
                    for (int i = 0; i < limits.HUniformityMax.Length; i++)
                    {
                        var j = invertValuesY ? limits.HUniformityMax.Length - i - 1 : i;
                        sbHSensorShortsUniformityLimit.AppendFormat("{0:0.000},", limits.HUniformityMax[j]);
                    }
                }

                // Vertical limits are reversed by invertValuesX rather than Y, matching the index
                // order of the vertical loop below.
                sbVSensorShortsUniformityLimit.Append("Uniformity Max Limit,");
                if (limits.VUniformityMax != null)
                {
                    for (int i = 0; i < limits.VUniformityMax.Length; i++)
                    {
                        var j = invertValuesX ? limits.VUniformityMax.Length - i - 1 : i;
                        sbVSensorShortsUniformityLimit.AppendFormat("{0:0.000},", limits.VUniformityMax[j]);
                    }
                }

                // Disposing the writer flushes it. If an exception escapes the loops, the lines
                // written so far stay in the file while the catch below reports REPORT_NOT_SAVED.
                using (StreamWriter sw = new StreamWriter(outFileName))
                {
                    PrepareReportHeaderStrings();

                    // Each flag becomes true once any sensor on its axis has an "F" in its
                    // reference, detection or uniformity result, and then stays true.
                    bool Hfail = false;
                    bool Vfail = false;

                    #region H data preparation to file and console
                    for (int H = 0; H < hwConfig.numHSensors; H++)
                    {
                        // i indexes the sensor name row and j the data rows, so labels and values
                        // can be flipped independently. For example, with 4 sensors and both flags
                        // set, H = 0 gives i = j = 3.
                        var i = invertLabelY ? hwConfig.numHSensors - H - 1 : H;
                        var j = invertValuesY ? hwConfig.numHSensors - H - 1 : H;
                        sbHShortDetectionPercentMinValues.AppendFormat("{0:0},", S.AntH.TestLimits.ShortDetection[j].Min);
                        sbHShortDetectionPercentMaxValues.AppendFormat("{0:0},", S.AntH.TestLimits.ShortDetection[j].Max);


                        sbHSensorShortsReferenceData.AppendFormat("{0:0},", S.AntH.ScaledResponse.ReferenceVal[j]);
                        // Uniformity has one entry per adjacent sensor pair, so it has numHSensors
                        // - 1 entries and the last sensor gets no cell. When values are inverted
                        // the entry used is j - 1. With 4 sensors, H = 0 gives j = 3 and index 2,
                        // H = 2 gives j = 1 and index 0, and H = 3 is skipped, so the index never
                        // goes below 0.
                        if (H < S.AntH.ScaledResponse.CalcShortsUniformity.Length)
                        {
                            var index = invertValuesY ? j - 1 : H;
                            sbHSensorShortsUniformityCalcData.AppendFormat("{0:0.000},", S.AntH.ScaledResponse.CalcShortsUniformity[index]);
                            sbHSensorShortsUniformityResult.AppendFormat("{0},", S.AntH.TestResult.ShortsUniformityResult[index]);
                        }

                        sbHSensorShortsReferenceResult.AppendFormat("{0:0},", S.AntH.TestResult.ShortsRefernceResult[j]);
                        sbHSensorShortsDetectionData.AppendFormat("{0:0},", S.AntH.ScaledResponse.DetectionVal[j]);
                        sbHSensorShortsDetectionRsult.AppendFormat("{0:0},", S.AntH.TestResult.ShortsDetectionResult[j]);
                        sbHSensorNumber.AppendFormat("{0}{1},", S.AntH.Antenae[i].Direction, S.AntH.Antenae[i].SensorNumber);
                        // The pad row follows the value order j, not the label order i, so it
                        // lines up with the data cells.
                        sbHSensorAyalonPadNumber.AppendFormat("A{0}P{1:00},", S.AntH.Antenae[j].AyalonID, S.AntH.Antenae[j].PadNumber);

                        string hrefRes = S.AntH.TestResult.ShortsRefernceResult[j];
                        string hdetRes = S.AntH.TestResult.ShortsDetectionResult[j];
                        // The sensor with no uniformity entry counts as passing. Uniformity
                        // results feed Hfail even when runUniformityTest is false and their rows
                        // are not printed. Only the exact string "F" counts as a failure.
                        string huniRes = "P";
                        if (H < S.AntH.ScaledResponse.CalcShortsUniformity.Length)
                        {
                            var index = invertValuesY ? j - 1 : H;
                            huniRes = S.AntH.TestResult.ShortsUniformityResult[index];
                        }
                        Hfail = Hfail || (hdetRes == "F" || hrefRes == "F" || huniRes == "F");
                    }

                    // Writes one relation cell per adjacent pair, so there are numHSensors - 1
                    // cells. With labels inverted and 4 sensors, H = 0 gives i = 2 and pairs entry
                    // 2 with entry 3, and H = 2 gives i = 0. Every cell reads entry i and then
                    // entry i + 1.
                    for (int H = 0; H < hwConfig.numHSensors - 1; H++)
                    {
                        var i = invertLabelY ? hwConfig.numHSensors - H - 2 : H;
                        sbHSensorNumberRelation.AppendFormat("{0}{1}->{2},", S.AntH.Antenae[i].Direction, S.AntH.Antenae[i].SensorNumber, S.AntH.Antenae[i + 1].SensorNumber);
                    }

                    // The order of these writes fixes the report layout. The three uniformity rows
                    // appear only when the test data asks for the uniformity test.
                    WriteLineToFileAndConsole(sw, sbHReferenceLimits.ToString());
                    WriteLineToFileAndConsole(sw, sbHSensorShortsReferenceData.ToString());
                    WriteLineToFileAndConsole(sw, sbHSensorShortsReferenceResult.ToString());
                    WriteLineToFileAndConsole(sw, sbHShortDetectionPercentMinValues.ToString());
                    WriteLineToFileAndConsole(sw, sbHShortDetectionPercentMaxValues.ToString());
                    WriteLineToFileAndConsole(sw, sbHSensorShortsDetectionData.ToString());
                    WriteLineToFileAndConsole(sw, sbHSensorShortsDetectionRsult.ToString());
                    WriteLineToFileAndConsole(sw, sbHSensorNumber.ToString());
                    WriteLineToFileAndConsole(sw, sbHSensorAyalonPadNumber.ToString());

                    if (S.runUniformityTest)
                    {
                        WriteLineToFileAndConsole(sw, sbHSensorShortsUniformityCalcData.ToString());
                        WriteLineToFileAndConsole(sw, sbHSensorShortsUniformityLimit.ToString());
                        WriteLineToFileAndConsole(sw, sbHSensorShortsUniformityResult.ToString());
                    }

                    WriteLineToFileAndConsole(sw, sbHSensorNumberRelation.ToString());
                    WriteLineToFileAndConsole(sw, Hfail ? "Shorts Test Horizontal failed" : "Shorts Test Horizontal passed");
                    // A blank line separates the horizontal block from the vertical one.
                    WriteLineToFileAndConsole(sw, "");

                    #endregion

                    #region V data from topology and response to file and console
                    // Follows the same steps as the horizontal loop, using the X flags and the
                    // vertical data; the index examples there apply here too.
                    for (int V = 0; V < hwConfig.numVSensors; V++)
                    {
                        var i = invertLabelX ? hwConfig.numVSensors - V - 1 : V;
                        var j = invertValuesX ? hwConfig.numVSensors - V - 1 : V;
                        sbVShortDetectionPercentMinValues.AppendFormat("{0:0},", S.AntV.TestLimits.ShortDetection[j].Min);
                        sbVShortDetectionPercentMaxValues.AppendFormat("{0:0},", S.AntV.TestLimits.ShortDetection[j].Max);
                        sbVSensorShortsReferenceData.AppendFormat("{0:0},", S.AntV.ScaledResponse.ReferenceVal[j]);
                        sbVSensorNumber.AppendFormat("{0}{1},", S.AntV.Antenae[i].Direction, S.AntV.Antenae[i].SensorNumber);
                        sbVSensorAyalonPadNumber.AppendFormat("A{0}P{1:00},", S.AntV.Antenae[j].AyalonID, S.AntV.Antenae[j].PadNumber);

                        // The vertical uniformity array is also one entry shorter and uses the
                        // same j - 1 index, so the last vertical sensor gets no uniformity cell.
                        if (V < S.AntV.ScaledResponse.CalcShortsUniformity.Length)
                        {
                            var index = invertValuesX ? j - 1 : V;
                            sbVSensorShortsUniformityCalcData.AppendFormat("{0:0.000},", S.AntV.ScaledResponse.CalcShortsUniformity[index]);
                            sbVSensorShortsUniformityResult.AppendFormat("{0},", S.AntV.TestResult.ShortsUniformityResult[index]);
                        }

                        sbVSensorShortsReferenceResult.AppendFormat("{0:0},", S.AntV.TestResult.ShortsRefernceResult[j]);
                        sbVSensorShortsDetectionData.AppendFormat("{0:0},", S.AntV.ScaledResponse.DetectionVal[j]);
                        sbVSensorShortsDetectionRsult.AppendFormat("{0:0},", S.AntV.TestResult.ShortsDetectionResult[j]);

                        string vrefRes = S.AntV.TestResult.ShortsRefernceResult[j];
                        string vdetRes = S.AntV.TestResult.ShortsDetectionResult[j];
                        string vuniRes = "P";
                        if (V < S.AntV.ScaledResponse.CalcShortsUniformity.Length)
                        {
                            var index = invertValuesX ? j - 1 : V;
                            vuniRes = S.AntV.TestResult.ShortsUniformityResult[index];
                        }
                        Vfail = Vfail || (vdetRes == "F" || vrefRes == "F" || vuniRes == "F");
                    }
                    // Builds the vertical relation row with numVSensors - 1 cells, indexed as in
                    // the horizontal relation loop.
                    for (int V = 0; V < hwConfig.numVSensors - 1; V++)
                    {
                        var i = invertLabelX ? hwConfig.numVSensors - V - 2 : V;
                        sbVSensorNumberRelation.AppendFormat("{0}{1}->{2},", S.AntV.Antenae[i].Direction, S.AntV.Antenae[i].SensorNumber, S.AntV.Antenae[i + 1].SensorNumber);
                    }

                    // Vertical rows are written in the same order as the horizontal ones. No blank
                    // line follows the final result line.
                    WriteLineToFileAndConsole(sw, sbVReferenceLimits.ToString());
                    WriteLineToFileAndConsole(sw, sbVSensorShortsReferenceData.ToString());
                    WriteLineToFileAndConsole(sw, sbVSensorShortsReferenceResult.ToString());
                    WriteLineToFileAndConsole(sw, sbVShortDetectionPercentMinValues.ToString());
                    WriteLineToFileAndConsole(sw, sbVShortDetectionPercentMaxValues.ToString());
                    WriteLineToFileAndConsole(sw, sbVSensorShortsDetectionData.ToString());
                    WriteLineToFileAndConsole(sw, sbVSensorShortsDetectionRsult.ToString());
                    WriteLineToFileAndConsole(sw, sbVSensorNumber.ToString());
                    WriteLineToFileAndConsole(sw, sbVSensorAyalonPadNumber.ToString());
                    if (S.runUniformityTest)
                    {
                        WriteLineToFileAndConsole(sw, sbVSensorShortsUniformityCalcData.ToString());
                        WriteLineToFileAndConsole(sw, sbVSensorShortsUniformityLimit.ToString());
                        WriteLineToFileAndConsole(sw, sbVSensorShortsUniformityResult.ToString());
                    }
                    WriteLineToFileAndConsole(sw, sbVSensorNumberRelation.ToString());

                    WriteLineToFileAndConsole(sw, Vfail ? "Shorts Test Vertical failed" : "Shorts Test Vertical passed");

                    #endregion
                }

                return SLEETErrorCodes.NOERROR;
            }
            catch (Exception er)
            {
                _log.Error("exception: " + er.Message.ToString());
                return SLEETErrorCodes.REPORT_NOT_SAVED;
            }
        }

        /// <summary>
        /// Writes the same text as one line to the report file and one to the console, so the
        /// console shows the report as it is saved.
        /// </summary>
        private static void WriteLineToFileAndConsole(StreamWriter f, string str)
        {
            f.WriteLine(str);
            Console.WriteLine(str);
        }
    }
}
