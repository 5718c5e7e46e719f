/*
 * Defines the command-line options for the trigger tester mode tool and the two enums they use.
 * Each property is filled from its flag or falls back to the default given in its attribute. The
 * executor then reads them: DeviceIndex becomes the sensor id, Timeout goes to each command, and
 * DeviceID and the ports go to the connection. Action picks Set or Get, and Mode is used only by
 * Set.
 */
using DigitizerTools.Common;
using CommandLineLocal;

namespace Digitizer.TriggerTesterModeTool
{
    /// <summary>
    /// Trigger Tester Mode Tool options
    /// </summary>
    public class TriggerTesterModeToolOption : FirmwareOptionBase
    {
        /// <summary>
        /// The fixed usage text for this tool. The flags match the short and long names declared
        /// below.
        /// </summary>
        private string _SpecificHelp = "Specific Usage Example: MideMex Digitizer -t TriggerTesterMode "
                    + "[-w] [value] [-s] [value] [-a] [value] [-m] [value] [--device] [value] [--verbose]";

        public override string SpecificHelp
        {
            get { return _SpecificHelp; }
            // The value passed in is ignored; the base property always receives the fixed text.
            set { base.SpecificHelp = _SpecificHelp; }
        }

        /// <summary>
        /// Device index for command's destination
        /// </summary>
        [OptionAttribute('s', "sid", DefaultValue = (byte)0x00, 
            HelpText = "Device entity index")]
        public byte DeviceIndex { get; set; }

        /// <summary>
        /// Timeout value，default 3000 ms
        /// </summary>
        [OptionAttribute('w', "wait", DefaultValue = 3000u,
            HelpText = "Maximum timeout in MS to wait for device response")]
        public uint Timeout { get; set; }

        /// <summary>
        /// Device identification
        /// </summary>
        [OptionAttribute("device", Required = false, DefaultValue = null,
            HelpText = "For local execution: Device HID ID if exists more than one device."
            + " For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        /// <summary>
        /// General port for remote execution
        /// </summary>
        [OptionAttribute("generalPort", Required = false, DefaultValue = 8000, 
            HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        /// <summary>
        /// Unsolicited port for remote execution
        /// </summary>
        [OptionAttribute("unsolicitedPort", Required = false, DefaultValue = 8001, 
            HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }
        
        /// <summary>
        /// Configuration action
        /// </summary>
        [OptionAttribute('a', "action", Required = true,
            HelpText = "Action: { Set = 0, Get = 1 }")]
        public ConfigurationAction Action { get; set; }
        
        /// <summary>
        /// Trigger tester mode / Operational mode
        /// </summary>
        [OptionAttribute('m', "mode", Required = false, DefaultValue = ConfigurationMode.TesterMode,
            HelpText = "Mode: { TesterMode = 0, OperationalMode = 1 }")]
        public ConfigurationMode Mode { get; set; }
    }

    /// <summary>
    /// Numeric values match the help text of the -a option, so -a 0 means Set and -a 1 means Get.
    /// </summary>
    public enum ConfigurationAction
    {
        Set = 0,
        Get = 1
    }
    
    /// <summary>
    /// TesterMode is also the default for -m, so a Set without -m switches the device to tester
    /// mode.
    /// </summary>
    public enum ConfigurationMode
    {
        TesterMode = 0,
        OperationalMode = 1
    }
}
