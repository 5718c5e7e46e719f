/*
 * Defines the command-line options for the map tool: mode picks read or write, MapsPath is the
 * prefix for the Map_i files, DeviceIndex selects the device entity, and DeviceID with the two
 * ports picks a local or a remote device.
 */
using CommandLineLocal;
using DigitizerTools.Common;
using MideMex.Common;

namespace Digitizer.ReadWriteMapsTool
{
    /// <summary>
    /// The values match the mode help text, with 0 for read and 1 for write.
    /// </summary>
    public enum ReadWriteMode : int
    {
        Read = 0,
        Write = 1
    }
    public class ReadWriteMapsToolOption : FirmwareOptionBase
    {
        private string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t ReadWriteMaps -m [r/w] [-p] [value] [-s] [value] [--device] [value] [-generalPort] [Port] [-unsolicitedPort] [Port]";

        public override string SpecificHelp
        {
            get { return _SpecificHelp; }
            // The setter ignores the value it is given and copies the fixed help text to the base
            // property.
            set { base.SpecificHelp = _SpecificHelp; }
        }

        [Option('m', "mode", Required = true, HelpText = "mode of operation : 0 - Read , 1 - write")]
        public ReadWriteMode mode { get; set; }

        /// <summary>
        /// Used as a raw prefix for file names, so a custom path should end with a separator.
        /// </summary>
        [Option('p', "mapsPath", Required = false, DefaultValue = ".\\", HelpText = "Specify file path to save the report.")]
        public string MapsPath { get; set; }

        /// <summary>
        /// WriteMap also checks this index against the device's entry count before writing.
        /// </summary>
        [Option('s', "sid", DefaultValue = (byte)0, HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        [Option("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int generalPort { get; set; }

        [Option("unsolicitedPort", Required = false, DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int unsolicitedPort { get; set; }
    }
}
