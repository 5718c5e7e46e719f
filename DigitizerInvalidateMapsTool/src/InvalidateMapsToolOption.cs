/*
 * Declares the tool's command-line options, which are bound through Option attributes and read by
 * the executor. The defaults are entity index 0, the running firmware only, a 3000 ms wait, and
 * ports 8000 and 8001 for remote execution.
 */
using CommandLineLocal;
using DigitizerTools.Common;

namespace Digitizer.InvalidateMapsTool
{
    public class InvalidateMapsToolOption : FirmwareOptionBase
    {
        private string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t InvalidateMaps [-b] [value] [-w] [value] [-s] [value] [--device] [value] [--verbose]";
        public override string SpecificHelp
        {
            get => _SpecificHelp;
            // The setter ignores the assigned value and copies the fixed local text to the base
            // property, so the getter always returns that text.
            set => base.SpecificHelp = _SpecificHelp;
        }

        #region Tool Parameters

        /// <summary>
        /// The value 0 skips the entity range check in MapsInvalidatorLogic.
        /// </summary>
        [Option('s',"sid",DefaultValue = (byte)0,
            HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        [Option('b', "both", DefaultValue = false,
            HelpText = "Invalidate maps of the both FW's. Not only running")]
        public bool Both { get; set; }

        /// <summary>
        /// This value always overrides the logic's own default, because the executor copies it
        /// unconditionally.
        /// </summary>
        [Option('w', "wait", DefaultValue = (uint)3000,
            HelpText = "Maximum timeout in MS to wait for device response")]
        public uint Timeout { get; set; }

        #region Common Options
        /// <summary>
        /// A null value leaves device selection to ConnectDevice.
        /// </summary>
        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        [Option("generalPort", Required = false, DefaultValue = (int) 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        [Option("unsolicitedPort", Required = false, DefaultValue = (int) 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }
        #endregion
        #endregion
    }
}
