/*
 * Implements the maps test command. It turns limit settings, taken from the command line or from a
 * limits file, into a dictionary keyed by (map type, band index, limit type), connects to the
 * device and passes the dictionary to MapsTestLogic.TestMaps. Parsing runs in stages: saturation,
 * calc limits, then horizontal and vertical uniformity. Each stage runs only when the one before
 * it succeeded or had no input. A limits file is rewritten into the same space-separated tokens
 * the command line uses, so both routes share ProcessSaturation and ProcessLimits.
 * MapsTestToolOption declares the options.
 */
using CommandLineLocal;
using DigitizerTools.Common;
using Digitizer.MapsTestTool.Logic;
using Digitizer.MapsTool;
using NCPTransport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using NCPTransportAPI;
using MideMex.Common;
using static NCPStateMachine.NCPStateMachineTypes;

namespace Digitizer.MapsTestTool
{
    public class MapsTestToolExecutor : FirmwareToolBase
    {
        /// <summary>
        /// Set by Config through an as cast, so an option object of another type leaves it null.
        /// </summary>
        private MapsTestToolOption _options;
        /// <summary>
        /// Number of region slots in each limits entry; only region indexes 0 to 3 are accepted.
        /// </summary>
        private const int MAX_REGIONS = 4;
        private const string TEST_NAME_MAPS_TEST = "MAPS_TEST";

        public override string Author() { return "Sam Example"; }

        override public string ToolDescription => "Runs limits, saturation and uniformity test on Maps";

        public override void Config(object option) { _options = option as MapsTestToolOption; }

        /// <summary>
        /// Limits are parsed before connecting, and a parse error returns without touching the
        /// device. Once parsing succeeds, the device is disconnected and the communication dump
        /// closed even when connecting failed. Exceptions from TestMaps become
        /// UNEXPECTED_EXCEPTION; exceptions thrown while parsing are not caught here.
        /// </summary>
        protected override int Execute()
        {
            int ret;

            Dictionary<Tuple<TestMapType, int, TestLimitType>, double[][]> dict = new Dictionary<Tuple<TestMapType, int, TestLimitType>, double[][]>();
            if ((ret = ProcessTestLimitsUserParams(_options, ref dict)) == (int)ErrorCode.NO_ERROR)
            {
                CommunicationDump communicationDump = new CommunicationDump(_telemetryClient){TestName = TEST_NAME_MAPS_TEST};
                string communicationDumpFileName = communicationDump.SetDumpFileName();

                if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose, communicationDumpFileName))
                {
                    ret = (int)ErrorCode.CONNECTION_ERROR;
                }
                else
                {
                    try
                    {
                        string mapFilePath = MapsTool.MapsToolExecutor.GetMapFilePath(_options.OutFileName, !_options.NoTimeExtensionOutfile);
                        _log.Info("\n\rMaps Test:");
                        // Delay is passed as the TestMaps timeout, and DeviceIndex as the sensor
                        // id.
                        ret = MapsTestLogic.TestMaps(ref _device, dict, _options.displayMaps, _options.Delay, _options.DeviceIndex,
                            mapFilePath, _options.InvertMapX, _options.InvertMapY,
                            _options.InvertLabelX, _options.InvertLabelY, _telemetryClient);
                    }
                    catch (Exception e)
                    {
                        ret = (int)ErrorCode.UNEXPECTED_EXCEPTION;
                        _log.Fatal($"Exception thrown: {e}");
                        _telemetryClient.TrackException(e);
                    }
                }
                DisconnectDevice();
                CloseCommunicationDump(ret, communicationDump);
            }

            _log.Info($"MapsTest finished with return code {ret}");
            return (ret);
        }

        /// <summary>
        /// Parses a comma-separated list such as "b0,b11" into keys with null values. The first
        /// character picks the map type. b and k need a band number after the letter, so b11 gives
        /// 11, and 'l' is not accepted here. An empty token, for example from a trailing comma,
        /// fails the whole list before anything is added.
        /// </summary>
        private static int ProcessSaturation(string inStr, TestLimitType limitType, ref Dictionary<Tuple<TestMapType, int, TestLimitType>, double[][]> selectedTests)
        {
            int errCode = (int)ErrorCode.NO_ERROR;
            int mapIndex = -1;
            TestMapType mapType = default(TestMapType);
            var splittedStr1 = inStr.Split(',');
            if (Array.FindIndex(splittedStr1, x=>x == "") >= 0)
            {
                errCode = (int)ErrorCode.INPUT_ERROR;
                return errCode;
            }
            foreach (var str in splittedStr1)
            {
                switch (str[0])
                {
                    case 'a':
                        mapType = TestMapType.AnalysisActiveMap;
                        break;
                    case 'b':
                        mapType = TestMapType.AnalysisBaseLineMap;
                        if (str.Length < 2)
                        {
                            errCode = (int)ErrorCode.INPUT_ERROR;
                        }
                        else
                        {
                            // Convert.ToInt32 throws on a non-numeric band such as "bx", and the
                            // exception is not caught in this method.
                            mapIndex = Convert.ToInt32(str.Substring(1, str.Length - 1));
                        }
                        break;
                    case 'f':
                        mapType = TestMapType.AnalysisFingersOneByteAffectMap;
                        break;
                    case 'i':
                        mapType = TestMapType.AnalysisRamOtfcRelativeDelta;
                        break;
                    case 'j':
                        mapType = TestMapType.AnalysisRamActivePenCalibration;
                        break;
                    case 'k':
                        mapType = TestMapType.AnalysisFlashPenCalibration;
                        if (str.Length < 2)
                        {
                            errCode = (int)ErrorCode.INPUT_ERROR;
                        }
                        else
                        {
                            mapIndex = Convert.ToInt32(str.Substring(1, str.Length - 1));
                        }
                        break;
                    default:
                        errCode = (int)ErrorCode.INPUT_ERROR;
                        break;
                }
                if (errCode != (int)ErrorCode.NO_ERROR)
                {
                    break;
                }
                // Add throws ArgumentException for a repeated token, as in "b0,b0".
                selectedTests.Add(new Tuple<TestMapType, int, TestLimitType>(mapType, mapIndex, limitType), null);
            }
            return errCode;
        }

        /// <summary>
        /// Parses tokens such as "a:100,300", "b11:250,1240" or "r:1". A region token sets the
        /// region for all following tokens until the next region token; before any, the region is
        /// 0. Each key gets MAX_REGIONS rows, and a token fills the row at the current region.
        /// Example: "a:100,300 r:1 a:150,350" stores rows 0 and 1 under one key, with rows 2 and 3
        /// left null.
        /// </summary>
        private static int ProcessLimits(string[] inStr, TestLimitType limitType, ref Dictionary<Tuple<TestMapType, int, TestLimitType>, double[][]> selectedTests)
        {
            int errCode = (int)ErrorCode.NO_ERROR;
            TestMapType mapType = default(TestMapType);
            int mapIndex;
            string mapIndexStr = string.Empty;
            int region = 0;
            string[] splittedStr2;
            string[] splittedStr3;

            foreach (var str in inStr)
            {
                mapIndex = -1;
                mapIndexStr = string.Empty;
                splittedStr2 = str.Split(':');
                // Any first part that contains 'r' is treated as a region token, not only "r"
                // itself.
                if (splittedStr2[0].Contains("r"))
                {
                    if (splittedStr2.Length < 2 || splittedStr2[0].Length < 1 || splittedStr2[1].Length < 1)
                    {
                        errCode = (int)ErrorCode.INPUT_ERROR;
                        break;
                    }
                    region = Convert.ToInt32(splittedStr2[1]);
                    if (region < 0 || region >= MAX_REGIONS)
                    {
                        _log.Error($"Wrong region: {region}");
                        errCode = (int)ErrorCode.INPUT_ERROR;
                        break;
                    }
                    continue;
                }
                // The part after the colon must have at least three characters, the shortest form
                // of two values, as in "1,2".
                if (splittedStr2.Length < 2 || splittedStr2[0].Length < 1 || splittedStr2[1].Length < 3)
                {
                    errCode = (int)ErrorCode.INPUT_ERROR;
                    break;
                }

                switch (splittedStr2[0][0])
                {
                    case 'a':
                        mapType = TestMapType.AnalysisActiveMap;
                        break;
                    case 'b':
                        mapType = TestMapType.AnalysisBaseLineMap;
                        if (splittedStr2[0].Length < 2)
                        {
                            errCode = (int)ErrorCode.INPUT_ERROR;
                        }
                        else
                        {
                            mapIndexStr = splittedStr2[0];
                            mapIndex = Convert.ToInt32(mapIndexStr.Substring(1, mapIndexStr.Length - 1));
                        }
                        break;
                    case 'f':
                        mapType = TestMapType.AnalysisFingersOneByteAffectMap;
                        break;
                    case 'i':
                        mapType = TestMapType.AnalysisRamOtfcRelativeDelta;
                        break;
                    case 'j':
                        mapType = TestMapType.AnalysisRamActivePenCalibration;
                        break;
                    case 'l':
                        mapType = TestMapType.AnalysisDiffMaps;
                        break;
                    case 'k':
                        mapType = TestMapType.AnalysisFlashPenCalibration;
                        if (splittedStr2[0].Length < 2)
                        {
                            errCode = (int)ErrorCode.INPUT_ERROR;
                        }
                        else
                        {
                            mapIndexStr = splittedStr2[0];
                            mapIndex = Convert.ToInt32(mapIndexStr.Substring(1, mapIndexStr.Length - 1));
                        }
                        break;
                    default:
                        errCode = (int)ErrorCode.INPUT_ERROR;
                        break;
                }
                if (errCode != (int)ErrorCode.NO_ERROR)
                {
                    break;
                }

                splittedStr3 = splittedStr2[1].Split(',');
                // At least two values are required, and empty entries, as in "100,,300", are
                // rejected.
                if (splittedStr3.Length < 2 || Array.FindIndex(splittedStr3, x => x == "") >= 0)
                {
                    errCode = (int)ErrorCode.INPUT_ERROR;
                    break;
                }

                // Parsing uses the invariant culture, so "0.12" reads the same in every locale;
                // bad numbers throw FormatException, which is not caught here.
                var doubleLimits = Array.ConvertAll(splittedStr3, s => double.Parse(s, CultureInfo.InvariantCulture));

                try
                {
                    var key = Tuple.Create(mapType, mapIndex, limitType);
                    // A second token for the same key and region overwrites the earlier row
                    // without error.
                    if (!selectedTests.ContainsKey(key))
                    {
                        var value = new double[MAX_REGIONS][];
                        value[region] = doubleLimits;
                        selectedTests.Add(key, value);
                    }
                    else
                    {
                        selectedTests[key][region] = doubleLimits;
                    }
                }
                catch (ArgumentException e)
                {
                    _log.Error($"Limits for region {region} already exists. Exit test");
                    errCode = (int)ErrorCode.INPUT_ERROR;
                    _telemetryClient.TrackException(e);
                    break;
                }
            }
            return errCode;
        }

        /// <summary>
        /// Takes the four inputs from the options unless a limits file is named, in which case all
        /// four come from the file. A null input skips its stage. If the file cannot be read, all
        /// four stay null, every stage is skipped and CSV_READ_ERROR is returned. Otherwise the
        /// result is the first failing stage's code, or NO_ERROR.
        /// </summary>
        private int ProcessTestLimitsUserParams(Object option, ref Dictionary<Tuple<TestMapType, int, TestLimitType>, double[][]> selectedTests)
        {
            int errCode = (int)ErrorCode.NO_ERROR;
            string str1 = null;
            string[] strC = null, strRU = null, strVU = null;

            if (string.IsNullOrEmpty(_options.LimitFileName))
            {
                str1 = _options.SatMaps;
                strC = _options.CaclLimits;
                strRU = _options.HUlimits;
                strVU = _options.VUlimits;
            }
            else
            {
                List<string> csvList = new List<string>();
                errCode = ReadInputFile(_options.LimitFileName, ref csvList);
                if (errCode == (int)ErrorCode.NO_ERROR)
                {
                    str1 = ParseSatMap(ref csvList);
                    strC = ParseCaclLimits(ref csvList);
                    strRU = ParseUniformityLimits(ref csvList, true);
                    strVU = ParseUniformityLimits(ref csvList, false);
                }
            }

            // The assignment inside each condition keeps the failing stage's code and stops the
            // stages after it.
            if (str1 == null || (errCode = ProcessSaturation(str1, TestLimitType.SaturationLimit, ref selectedTests)) == (int)ErrorCode.NO_ERROR)
            {
                if (strC == null || (errCode = ProcessLimits(strC, TestLimitType.CalcLimit, ref selectedTests)) == (int)ErrorCode.NO_ERROR)
                {
                    if (strRU == null || (errCode = ProcessLimits(strRU, TestLimitType.H_UniformityLimit, ref selectedTests)) == (int)ErrorCode.NO_ERROR)
                    {
                        if (strVU != null)
                        {
                            errCode = ProcessLimits(strVU, TestLimitType.V_UniformityLimit, ref selectedTests);
                        }
                    }
                }
            }
            return errCode;
        }

        /// <summary>
        /// Collects lines that contain "hu" or "vu" anywhere, drops the "hu," or "vu," marker and
        /// joins the first field to the rest, so "hu,b0:,0.12,0.06" becomes "b0:0.12,0.06". The
        /// results are joined with spaces and split again, giving one token per matching line.
        /// </summary>
        private static string[] ParseUniformityLimits(ref List<string> csv, bool isHorizontalUniformity)
        {
            string axis = isHorizontalUniformity ? "hu" : "vu";
            List<string> result = csv.FindAll(item => item.Contains(axis));
            string ret = string.Empty;
            foreach (string str in result)
            {
                var arr = str.Replace("\r", "").Replace(axis + ",", "").Split(',');
                string mapTypeStr = arr[0];
                string restOfArr = string.Join(",", arr.Skip(1).Take(arr.Length).ToArray());

                ret += mapTypeStr + restOfArr + " ";
            }
            // With no matching lines this returns null, so the stage is skipped.
            return ret.Length == 0 ? null : ret.TrimEnd().Split(' ');
        }

        /// <summary>
        /// Rewrites rows that contain "r:", with fields region, map, min and max, into
        /// ProcessLimits tokens. Rows "r:0,a:,100,300", "r:0,b11:,250,1240" and "r:1,a:,150,350"
        /// give "r:0", "a:100,300", "b11:250,1240", "r:1", "a:150,350". A matching row with fewer
        /// than four fields makes the indexing throw.
        /// </summary>
        private static string[] ParseCaclLimits(ref List<string> csv)
        {
            List<string> result = csv.FindAll(item => item.Contains("r:"));
            string ret = string.Empty;
            string lastRegion = null;
            foreach (string str in result)
            {
                var arr = str.Replace("\r", "").Split(',');
                string regionStr = arr[0];
                string mapTypeStr = arr[1];
                string minStr = arr[2];
                string maxStr = arr[3];

                // The region token is emitted whenever it differs from the previous row's region.
                if (regionStr != lastRegion)
                {
                    lastRegion = regionStr;
                    ret += regionStr + " " + mapTypeStr + minStr + "," + maxStr + " ";
                }
                else
                {
                    ret += mapTypeStr + minStr + "," + maxStr + " ";
                }

            }
            return ret.Length == 0 ? null : ret.TrimEnd().Split(' ');
        }

        /// <summary>
        /// Uses the first line that contains "Saturation" and strips the "Saturation Maps Types:,"
        /// prefix and carriage returns, so "Saturation Maps Types:,b0,b11" yields "b0,b11" for
        /// ProcessSaturation.
        /// </summary>
        private static string ParseSatMap(ref List<string> csv)
        {
            // Returns null when the file has no "Saturation" line, so the saturation stage is
            // skipped.
            return csv.Find(item => item.Contains("Saturation"))?.Replace("Saturation Maps Types:,", "").Replace("\r", "");
        }

        /// <summary>
        /// Splits on '\n' only, so lines ending in "\r\n" keep a trailing '\r', which the parse
        /// methods strip. On any failure csv is left unchanged, and CSV_READ_ERROR is returned
        /// after logging.
        /// </summary>
        private static int ReadInputFile(string inputFileName, ref List<string> csv)
        {
            int errCode = (int)ErrorCode.NO_ERROR;
            try
            {
                string fileContent = File.ReadAllText(inputFileName);
                csv = fileContent.Split('\n').ToList();
            }
            catch (Exception e)
            {
                errCode = (int)ErrorCode.CSV_READ_ERROR;
                _log.Error("Failed loading limits file.");
                _log.Fatal(e);
                _telemetryClient.TrackException(e);
            }
            return errCode;
        }

        public MapsTestToolExecutor() { }
    }


    /// <summary>
    /// Command-line options for the maps test; Execute and ProcessTestLimitsUserParams read them
    /// through _options.
    /// </summary>
    public class MapsTestToolOption : FirmwareOptionBase
    {
        /// <summary>
        /// The getter returns the fixed usage text below; the setter ignores the value it is given
        /// and passes that same text to the base property.
        /// </summary>
        public override string SpecificHelp
        {
            get => _SpecificHelp;
            set { base.SpecificHelp = _SpecificHelp; }
        }

        /// <summary>
        /// TestMaps always accepts 0; any other index must be below the device's entry count.
        /// </summary>
        [OptionAttribute('s', "sid", DefaultValue = (byte)0, HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        [OptionAttribute('d', "Delay", DefaultValue = (byte)0, HelpText = "Delay between antennas reads")]
        public byte Delay { get; set; }

        [OptionAttribute("dm", DefaultValue = false, HelpText = "Display Maps on console")]
        public bool displayMaps { get; set; }

        [OptionAttribute("sa", HelpText = "Checks if map values are saturated")]
        public string SatMaps { get; set; }

        /// <summary>
        /// These values go to ProcessLimits as TestLimitType.CalcLimit, and only when no limits
        /// file is given.
        /// </summary>
        [OptionArrayAttribute("limits", HelpText = "Check calculated limits for each map; --limits [r:<region>](if not specified region=0) a:<min>,<max> b0:<min>,<max> ...; eg. --limits a:100,300 b11:250,1240 r:1 a:100,300 b11:250,1240")]
        public string[] CaclLimits { get; set; }

        [OptionArrayAttribute("hu", HelpText = "Check Horizontal Uniformity limits for each map; --hu b0:#,#,#,#..# b5:#,#,#,#..#")]
        public string[] HUlimits { get; set; }

        [OptionArrayAttribute("vu", HelpText = "Check Vertical Uniformity limits for each map; --vu a:#,#,#,#..# b10:#,#,#,#..#")]
        public string[] VUlimits { get; set; }

        /// <summary>
        /// Combined with NoTimeExtensionOutfile through MapsToolExecutor.GetMapFilePath before it
        /// is used as the map file path.
        /// </summary>
        [OptionAttribute("outfile", DefaultValue = "", HelpText = "Name of the file to store maps - (default - tool adds date and time to end of file name, unlike Maps tool, for example: TespMap.csv -> TestMap_2020-05-17_17_35_06.csv)")]
        public string OutFileName { get; set; }

        [OptionAttribute("noTimeExtensionOutfile", DefaultValue = false, HelpText = "Don't add date and time extension to specified outfile")]
        public bool NoTimeExtensionOutfile { get; set; }

        [OptionAttribute("imy", DefaultValue = false, HelpText = "Invert map dumping on Vertical(Y) axes - This parameter compiled in FW , can be different between projects")]
        public bool InvertMapY { get; set; }

        [OptionAttribute("imx", DefaultValue = false, HelpText = "Invert map dumping on Horizontal(X) axes - This parameter compiled in FW, can be different between projects")]
        public bool InvertMapX { get; set; }

        /// <summary>
        /// Besides the dump, the label flags decide in the uniformity report whether pair labels
        /// and the failure index are reversed: X for vertical, Y for horizontal.
        /// </summary>
        [OptionAttribute("ily", DefaultValue = false, HelpText = "Invert map labels on Vertical(Y) axes - Can be different between projects")]
        public bool InvertLabelY { get; set; }

        [OptionAttribute("ilx", DefaultValue = false, HelpText = "Invert map labels on Horizontal(X) axes - Can be different between projects")]
        public bool InvertLabelX { get; set; }

        [OptionAttribute("limitFile", DefaultValue = "", HelpText = "Name of the limits file")]
        public string LimitFileName { get; set; }

        [OptionAttribute("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        /// <summary>
        /// GeneralPort and UnsolicitedPort are passed to ConnectDevice together with DeviceID.
        /// </summary>
        [OptionAttribute("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        [OptionAttribute("unsolicitedPort", Required = false, DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }
        /// <summary>
        /// Usage text returned by SpecificHelp.
        /// </summary>
        string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t MapsTest [-d] [value] [-dm] [value]"
            + " [-sa] [value] [-limits] [value] [-hu] [value] [-vu] [value] [-outfile] [value] [-imy] [value]"
            + " [-imx] [value] [-ily] [value] [-ilx] [value] [-s] [value] [--device] [value] [--verbose]"
            + "\n\nReal World Example: MideMex Digitizer -t MapsTest --outfile C:\\Reports\\MapsTestReport.csv"
            + " --sa b0,b11 --limits b0:1200,4000 b11:4200,9000"
            + " --hu b0:0.12,0.06,...,0.12 b11:0.12,0.06,...,0.12"
            + " --vu b0:0.12,0.06,...,0.12 b11:0.12,0.06,...,0.12";
    }

}
