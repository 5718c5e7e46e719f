/*
 * Declares the map tool's command-line arguments, which the parser fills through the Option
 * attributes before MapsToolExecutor reads them. Each boolean map flag adds one map type to the
 * download list. Band ids and the output path shape what is read and where it is written, and the
 * device and port options choose the connection.
 */
using CommandLineLocal;
using DigitizerTools.Common;

namespace Digitizer.MapsTool
{
    /// <summary>
    /// Tool arguments
    /// </summary>
    public class MapsToolOption : FirmwareOptionBase
    {
        private string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t Maps [-d] [value] [-b] [value] [-a] [value] [-f] [value] [-g] [value] [-h] [value] [--band] [value] [--outfile] [value] [-c] [value] [-e] [value] [-s] [value] [--device] [value] [--verbose]\n\nReal World Example: MideMex Digitizer -t Maps -b --band 0";

        public override string SpecificHelp
        {
            // The getter returns the fixed usage text.
            get
            {
                return _SpecificHelp;
            }

            set
            {
                base.SpecificHelp = _SpecificHelp;
            }
        }

        /// <summary>
        /// Logged as Sid and passed to GetMaps as the device index.
        /// </summary>
        [Option('s', "sid", DefaultValue = (byte)0, HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        /// <summary>
        /// Passed to GetMaps as the delay; the default is 0.
        /// </summary>
        [Option('d', "Delay", DefaultValue = (byte)0, HelpText = "Delay between antennas reads")]
        public byte Delay { get; set; }

        /// <summary>
        /// This flag and -k require --band; without it the executor rejects the run with a
        /// bad-parameter code.
        /// </summary>
        [Option('b', "base", HelpText = "Download Base Map (Flash track)")]
        public bool FlashTrackMap { get; set; }

        [Option('a', "active", HelpText = "Download Active Map (Ram track)")]
        public bool RamTrackMap { get; set; }

        [Option('f', "finger", HelpText = "Download finger effect Map (relative)")]
        public bool RelativeMap { get; set; }

        [Option('g', "CalibrationSearchMap", HelpText = "Download Calibration Search Map")]
        public bool CalibrationSearchMap { get; set; }

        [Option('h', "ActiveSearchMap", HelpText = "Download Active Search Map")]
        public bool ActiveSearchMap { get; set; }

        [Option('i', "OtfcRelativeDeltaMap", HelpText = "OTFC relative delta map from RAM (relevant only for Aruba) ")]
        public bool RamOtfcRelativeDelta { get; set; }

        [Option('j', "ActivePenCalibration", HelpText = "Active Pen Calibration map from RAM (relevant only for Aruba)")]
        public bool RamActivePenCalibration { get; set; }

        [Option('k', "PenCalibration", HelpText = "Pen Calibration map from flash (relevant only for Aruba)")]
        public bool FlashPenCalibration { get; set; }

        [Option('l', "DiffMaps", HelpText = "Diff between Ram and Flash maps for the current bandId (relevant only for Aruba)")]
        public bool DiffMaps { get; set; }

        /// <summary>
        /// Comma-separated integers such as 1,3, each parsed with int.Parse. Used only when -b or
        /// -k is given; otherwise band 0 is used.
        /// </summary>
        [Option("band", HelpText = "Defined band ID for base map (it can be comma separated values")]
        public string BandId { get; set; }

        /// <summary>
        /// Empty by default. GetMapFilePath then returns it unchanged and creates no directory.
        /// </summary>
        [Option("outfile", DefaultValue = "", HelpText = "Name of the file to store maps - (default - tool doesn't add date and time to end of file name, unlike MapsTest tool)")]
        public string OutFileName { get; set; }

        /// <summary>
        /// Takes effect only when an outfile is given, which then gets a timestamp and a .csv
        /// extension.
        /// </summary>
        [Option("timeExtensionOutfile", DefaultValue = false, HelpText = "Add date and time extension to specified outfile")]
        public bool TimeExtensionOutfile { get; set; }

        /// <summary>
        /// This flag and -e are passed unchanged to GetMaps.
        /// </summary>
        [Option("c", DefaultValue=false, HelpText = "Log Calculated Map")]
        public bool LogCalculatedMap { get; set; }

        [Option("e", DefaultValue = false, HelpText = "Log headline")]
        public bool LogheadLine { get; set; }

        //Special entries after fusion with UsbConsole
        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        ///<summary>
        /// General port for remote execution
        ///</summary>
        [Option("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        ///<summary>
        /// Unsolicited port for remote execution
        ///</summary>
        [Option("unsolicitedPort", Required = false, DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }
    }
}
