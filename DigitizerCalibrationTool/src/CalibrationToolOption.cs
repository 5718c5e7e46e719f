/*
 * Declares the calibration tool's command-line options, each property bound to a flag through the
 * Option attribute with its default value and help text.
 */
using CommandLineLocal;
using DigitizerTools.Common;

namespace Digitizer.CalibrationTool
{
    public class CalibrationToolOption : FirmwareOptionBase
    {
        private string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t Calibration [-k] [value] [-r] [value] [-s] [value] [--device] [value] [-c] [value] [--verbose]";

        /// <summary>
        /// Leaving the station out keeps it null, which makes Calibrate skip writing the
        /// calibration time and station to the device.
        /// </summary>
        [Option('k', "station", DefaultValue = null, HelpText = "Assembly Line Manufacture Station ID")]
        public byte? StationID { get; set; }

        [Option('r', "read", DefaultValue = false, HelpText = "Read last calibration time and station from device")]
        public bool ReadLastCalibTime { get; set; }

        /// <summary>
        /// The default of 0 passes the entity index check even on a device that reports no
        /// entities.
        /// </summary>
        [Option('s', "sid", DefaultValue = (byte)0, HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        /// <summary>
        /// Also handed to Calibrate as the device path, where it only extends the start log
        /// message.
        /// </summary>
        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        [Option("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        [Option("unsolicitedPort", Required = false, DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }

        [Option("withCopy", Required = false, DefaultValue = false, HelpText = "Make Calibration with Copy")]
        public bool WithCopy { get; set; }

        /// <summary>
        /// Same default as the constant in CalibrationLogic; the check is inclusive, so a run
        /// lasting exactly this many seconds fails.
        /// </summary>
        [Option("calibrationMinTime", Required = false, DefaultValue =3, HelpText = "Minimal calibration time in sec, fail in case calibration finish before")]
        public int CalibrationMinTime { get; set; }

        /// <summary>
        /// The getter always returns the fixed usage text; the setter ignores the assigned value
        /// and writes that same text to the base property.
        /// </summary>
        public override string SpecificHelp
        {
            get
            {
                return _SpecificHelp;
            }

            set
            {
                base.SpecificHelp = _SpecificHelp;
            }
        }
    }
}
