/*
 * Abstract base for one device map test: reads a map row by row from a sensor over an NCP
 * transport, writes it to a CSV file and checks its values against limits. Read calls Prefetch
 * once, then ReadAntenna for each of the Height rows with up to ten attempts each, and stops at
 * the first row that still fails. DumpMap picks the target file and hands the writing to the
 * derived Dump, catching any exception it throws. The check helpers return error codes, and
 * TrackLimitsMargin accumulates the observed range in the shared MarginLimits across calls.
 */
using Digitizer.MapsTool.Logic;
using NCPTransport;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;


namespace Digitizer.MapsTestTool.Logic
{
    public abstract class TestMapBase
    {
        // Encoding of inside the Map
        public enum MapReadingType
        {
            Ram = 0,
            Flash,
            RamMinusFlash
        }

        protected static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        public int Height { get; }
        public int Width { get; }

        // true if calibration band Id required parameter
        internal bool BandIdSupported
        {
            get
            {
                // Only these two map types return true; every other type reports false.
                return (this.MapType == TestMapType.AnalysisBaseLineMap || this.MapType == TestMapType.AnalysisFlashPenCalibration);
            }
        }

        protected abstract bool Dump(string str, bool append, bool displayMap, bool invertMapXAxis, bool invertMapYAxis, bool invertLabelXAxis,bool invertLabelYAxis,  StringBuilder[] reportLog, int maxNumberOfRegions);
        internal abstract bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId);
        public abstract int[] Test(TestData testData);

        public TestMapType MapType { get; }
        public string OutFile { get; }
        internal MinMax MarginLimits = new MinMax();
        /// <summary>
        /// Default does nothing and lets Read go on; an override returning false stops Read before
        /// any row is read.
        /// </summary>
        internal virtual bool Prefetch(ref NCPTransport.AccessNcpTransport device, byte sensorId)
        {
            return true;
        }

        private string GetFileName(byte sensorId = 0)
        {
            DateTime time = DateTime.Now;
            if (sensorId != 0)
            { 
                // The map type goes in as two hex digits, and the sensor id is added only when it
                // is non-zero, so sensor 0 gets the shorter name built below.
                return string.Format("CalibMap0x{0:x2}_Sensor_{1:d2}_{2:d2}{3:d2}{4:d4}_{5:d2}{6:d2}{7:d3}.csv", (byte)this.MapType, sensorId, time.Day, time.Month, time.Year, time.Hour, time.Second, time.Millisecond);
            }

            return string.Format("CalibMap0x{0:x2}_{1:d2}{2:d2}{3:d4}_{4:d2}{5:d2}{6:d3}.csv", (byte)this.MapType, time.Day, time.Month, time.Year, time.Hour, time.Second, time.Millisecond);
        }

        protected TestMapBase(TestMapType mapType, int height, int width, string outfile)
        {
            MapType = mapType;
            Height = height;
            Width = width;
            OutFile = outfile;
            // Min and Max start inverted so that the first tracked value always replaces Min,
            // while Max only moves for values above 0.
            MarginLimits.Max = 0;
            MarginLimits.Min = int.MaxValue;
        }

        public bool DumpMap(bool displayMap,bool invertMapXAxis, bool invertMapYAxis, bool invertLabelXAxis, bool invertLabelYAxis, ref StringBuilder[] reportLog, int maxNumberOfRegions, TelmetryInfra.HostTelemetryClient telemetryClient, byte sensorId = 0)
        {
            bool success = false;

            string file;
            bool append;

            // Without an output file, a file name is generated in the current path for each map.
            if (string.IsNullOrWhiteSpace(this.OutFile))
            {
                file = GetFileName(sensorId); 
                append = false;
            }
            else
            {
                file = this.OutFile;
                // With a fixed OutFile, every dumped map is appended to that same file instead of
                // overwriting it.
                append = true;
            }
            
            try
            {
                success = this.Dump(file, append, displayMap, invertMapXAxis, invertMapYAxis, invertLabelXAxis, invertLabelYAxis, reportLog, maxNumberOfRegions);
            }
            catch(Exception ex)
            {
                // Any exception from the derived Dump becomes a false result after it is logged
                // and sent to telemetry, so callers only ever see the boolean.
                success = false;
                _log.Error("Failed to create dump file. Error: " + ex.Message);
                telemetryClient.TrackException(ex);
            }

            if (success)
            {
                // Debug.WriteLine is compiled only into DEBUG builds, so release builds give no
                // confirmation here.
                Debug.WriteLine("Dump file " + Path.GetFullPath(file) + " created");
            }
            return success;
        }

        private bool ReadAntennaWithRetries(ref AccessNcpTransport device, byte sensorId, int sleep, int index)
        {
            bool res = false;
            // At most ten attempts per row, with no backoff beyond the fixed sleep.
            int MaxRetries = 10; // 10 simple brute force retries
            for (int i = 0; i < MaxRetries; i++)
            {
                res = ReadAntenna(index, ref device, sensorId);
 
                if(sleep > 0)
                {
                    // The sleep runs after every attempt, including a successful one, so each row
                    // read costs at least one sleep when sleep is positive.
                    System.Threading.Thread.Sleep(sleep);
                }

                if(true == res)
                {
                    break;
                }
                // Logged after every failed attempt, including the tenth, before the loop gives
                // up.
                _log.Warn("Antenna:" + index + " retry to read " + (i + 1));
            }
            return res;
        }

        public bool Read(ref AccessNcpTransport device, byte sensorId, int sleep)
        {
            string stepname = string.Format("Going to read map:{0}(0x{1:x2})\t", (TestMapType)MapType, (byte)MapType);
            _log.Info(stepname);

            bool res = false;

            // A Prefetch failure returns at once without the "Map read failure" log below.
            res = Prefetch(ref device, sensorId);
            if(false == res)
            {
                return false;
            }

            // Row indices run from 0 to Height - 1; with Height 0 the result stays the Prefetch
            // result, so "Map read OK" is logged.
            for (int i = 0; i < Height; i++)
            {
                res = ReadAntennaWithRetries(ref device, sensorId, sleep, i);
                if (false == res)
                {
                    break;
                }
            }

            if(true == res)
            {
                _log.Info("Map read OK");
            }
            else
            {
                _log.Error("Map read failure");
            }
            return res;
        }

        /// <summary>
        /// Checks a value against the low and high limits
        /// </summary>
        /// <returns>7 (MapTestErrorCodes.ErrCode_OutOfLimitLow) - low limit failed</returns>
        /// <returns>8 (MapTestErrorCodes.ErrCode_OutOfLimitHigh) - high limit failed</returns>
        /// <returns>0 (MapTestErrorCodes.eNoErr) - no error</returns>
        internal int LimitsCheck(double v, double min, double max)
        {
            int rVal = (int)MapTestErrorCodes.eNoErr;
            // Both bounds are inclusive: v = 5 with min 5 and max 10 passes. If min exceeds max, a
            // value below min is reported as low.
            if (v < min)
            {
                rVal = (int)MapTestErrorCodes.ErrCode_OutOfLimitLow;
            }
            else if (v > max)
            {
                rVal = (int)MapTestErrorCodes.ErrCode_OutOfLimitHigh;
            }
            return rVal;
        }


        /// <summary>
        /// Method calculates the vector of |sum[i]-sum[i+1]|/min(sum[i],sum[i+1]) and checks it against the limits
        /// </summary>
        internal int UniformityCheck(double[] sums, double[] limits, ref UniformityTestOutput output)
        {
            // Requires sums to hold at least limits.Length + 1 entries, because each step reads
            // sums[i + 1].
            double[] percentageVector = new double[limits.Length];
            int rVal = (int)MapTestErrorCodes.eNoErr;
            output.ErrorCode = rVal;

            for (int i = 0; i < limits.Length; i++)
            {
                double diff = Math.Abs(sums[i] - sums[i + 1]);
                double percentage = 0;
                // When either sum is zero or negative the ratio stays 0, so that pair always
                // passes.
                if ((sums[i] > 0) && (sums[i + 1] > 0))
                {
                    // Taking the larger ratio divides by the smaller sum: for sums 100 and 80 the
                    // difference 20 gives 0.2 and 0.25, so 0.25 is stored, and a limit of 0.2
                    // fails at index 0.
                    percentage = Math.Max((diff / sums[i]), (diff / sums[i + 1]));
                }

                percentageVector[i] = percentage;
                // Only the first failing pair sets FailedIndex and ErrorCode, but the loop still
                // fills the whole percentage vector.
                if (percentage > limits[i] && rVal == (int)MapTestErrorCodes.eNoErr)
                {
                    rVal = (int)MapTestErrorCodes.Error_UniformityFail;
                    output.FailedIndex = i;
                    output.ErrorCode = rVal;
                }
            }

            output.CalcVector = percentageVector;
            // This stores the caller's own array reference, so later changes to sums show up in
            // the output.
            output.CalcSums = sums;
            
            return rVal;
        }

        internal int HUniformityCheck(double[] sums, double[] limits, ref UniformityTestOutput output)
        {
            // On a mismatch the output is left as the caller passed it, and UniformityCheck is not
            // reached.
            if (limits.Length != sums.Length - 1)
            {
                // Limit asked in INI file doesn't match device metadata, return exitcode without reading map.
                return 2;
            }

            return UniformityCheck(sums, limits, ref output);
        }

        internal int VUniformityCheck(double[] sums, double[] limits, ref UniformityTestOutput output)
        {
            // Identical to HUniformityCheck; the two differ only in which sums the caller passes.
            if (limits.Length != sums.Length - 1)
            {
                // Limit asked in INI file doesn't match device metadata, return exitcode without reading map.
                return 2;
            }

            return UniformityCheck(sums, limits, ref output);
        }

        internal Tuple<string, string> GetMapAndBandNames(TestMapType mapType, byte? bandId)
        {
            string mapName = "";
            string bandName = "";
            switch (mapType)
            {
                case TestMapType.AnalysisActiveMap:
                    mapName = "active";
                    bandName = "a";
                    break;
                case TestMapType.AnalysisBaseLineMap:
                    mapName = "flash";
                    // For the baseline map the band name is the numeric band id, and a null id
                    // gives an empty string.
                    bandName = bandId.ToString();
                    break;
                case TestMapType.AnalysisFingersOneByteAffectMap:
                    mapName = "fingereffect";
                    bandName = "f";
                    break;
                case TestMapType.AnalysisRamOtfcRelativeDelta:
                    mapName = "RamOtfcRelativeDelta";
                    bandName = "i";
                    break;
                case TestMapType.AnalysisRamActivePenCalibration:
                    mapName = "RamActivePenCalibration";
                    bandName = "j";
                    break;
                case TestMapType.AnalysisFlashPenCalibration:
                    mapName = "FlashPenCalibration";
                    bandName = "k";
                    break;
                case TestMapType.AnalysisDiffMaps:
                    mapName = "RamMinusFlash";
                    bandName = "l";
                    break;
            }
            // Map types not listed above return two empty strings.
            return Tuple.Create(mapName, bandName);
        }

        internal string PopulateCalculatedResultsMatrix(int rVal, int vertical, int horizontal)
        {
            // Only the pass and the two limit codes map to labels; any other code, saturation
            // included, returns null.
            switch (rVal)
            {
                case (int)MapTestErrorCodes.eNoErr:
                    return "P";
                case (int)MapTestErrorCodes.ErrCode_OutOfLimitHigh:
                    return "OOSH";
                case (int)MapTestErrorCodes.ErrCode_OutOfLimitLow:
                    return "OOSL";
                default:
                    return null;
            }
        }

        internal ushort CalculatedMapValue(double v, uint calibAccuracy, uint calibShift)
        {
            // The value is sqrt(2^(accuracy + shift) / v), truncated to ushort: accuracy 10, shift
            // 2 and v = 16 give sqrt(4096 / 16) = 16.
            return (ushort)(Math.Sqrt(Math.Pow(2, (int)calibAccuracy + calibShift) / v));
        }

        internal int SaturationCheck(double v, double lo, double hi)
        {
            // Both bounds are inclusive, so values equal to lo or hi pass.
            if (v < lo || v > hi)
            {
                return (int)MapTestErrorCodes.Error_SaturationFailure;
            }
            return (int)MapTestErrorCodes.eNoErr;
        }

        /// <summary>
        /// To get the REPORTED min/max values regardless of the limits comparison
        /// </summary>
        internal void TrackLimitsMargin(double v)
        {
            if (v < MarginLimits.Min)
            {
                MarginLimits.Min = v;
            }

            if (v > MarginLimits.Max)
            {
                MarginLimits.Max = v;
            }
        }
    }
}
