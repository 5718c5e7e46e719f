/*
 * Holds the command-line options every tool shares: the target device (a HID ID locally or an IP
 * address remotely), the general and unsolicited ports used for remote execution, and an entity
 * index. Each Option attribute gives a switch's long name, an optional short letter and its
 * default.
 */
using MideMex.Common;
using CommandLineLocal;

namespace SLEETTools.Common
{
    public abstract class SLEETOptionBase : ToolOptionBase
    {
        /// <summary>
        /// A null default means no device is named.
        /// </summary>
        [Option("device", Required = false, HelpText = "For local execution: Device HID ID if exists more than one device" +
            ". For remote execution: IP of remote machine in format x.x.x.x", DefaultValue = null)]
        public string DeviceID { get; set; }

        [Option("generalPort", Required = false, HelpText = "General port for remote execution",
         DefaultValue = 8000)]
        public int GeneralPort { get; set; }

        [Option("unsolicitedPort", Required = false, HelpText = "Unsolicited port for remote execution",
         DefaultValue = 8001)]
        public int UnsolicitedPort { get; set; }

        /// <summary>
        /// DefaultValue is written as a byte so that its type matches the property.
        /// </summary>
        [Option('s', "sid", HelpText = "Device entity index", DefaultValue = (byte)0)]
        public byte EntityIndex { get; set; }

        protected SLEETOptionBase()
        {
        }
    }
}
