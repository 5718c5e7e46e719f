/*
 * Declares the tool's command-line options through Option attributes, each with its default. The
 * executor reads these properties to pick the entity index and the device connection. The port
 * defaults apply to remote execution.
 */
using CommandLineLocal;
using DigitizerTools.Common;
using MideMex.Common;

namespace Digitizer.IsCalibrationValidTool
{
    public class IsCalibrationValidToolOption : FirmwareOptionBase
    {
        private string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t IsCalibrationValid [-s] [value] [--device] [value] [--verbose]";

        /// <summary>
        /// The default 0 selects the index that the logic accepts without checking the device's
        /// entry count.
        /// </summary>
        [Option('s', "sid", DefaultValue = (byte)0, HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        [Option("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        [Option("unsolicitedPort", Required = false, DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }

        public override string SpecificHelp
        {
          get =>  _SpecificHelp ;
          // The setter ignores the assigned value and stores _SpecificHelp in the base instead.
          // The getter therefore returns this tool's usage text.
          set =>  base.SpecificHelp = _SpecificHelp;
        }
    }
}
