/*
 * Defines the command-line options for the version tool: which version to read, whether to show
 * full strings, and which local device or remote host and ports to use. The executor reads these
 * options after Config. A null DeviceID selects a local run, and DeviceIndex feeds the
 * entity-count override in GetFwVersionLogic.
 */
using System;
using CommandLineLocal;
using DigitizerTools.Common;
using MideMex.Common;

namespace Digitizer.GetVersionTool
{
    /// <summary>
    /// Version to read from FW
    /// </summary>
    public enum VersionToRead
    {
        /// <summary>
        /// Parsed from the -v option. The executor maps these values onto
        /// GetFwVersionLogic.VersionToRead, and All selects every version.
        /// </summary>
        Bootloader,
        Middleware,
        Firmware,
        All
    };

    public class GetVersionToolOption : FirmwareOptionBase
    {
        //ex: MideMex Digitizer -t GetVersion [-v] [value] [-f] [value] [--device] [value] [--verbose]  
        private string _SpecificHelp = "Tool usage example: MideMex Digitizer -t GetVersion [-v] [value] [-f] [value] [--device] [value] [--verbose]";
        /// <summary>
        /// The getter always returns the fixed usage text above.
        /// </summary>
        public override string SpecificHelp { get => _SpecificHelp; set => base.SpecificHelp = _SpecificHelp; }


        [Option('v', "type", DefaultValue = VersionToRead.All, HelpText = "Specify specific version to read (Bootloader, Middleware, Firmware,All)")]
        public VersionToRead VersionToRead { get; set; }

        [Option('f', "full", DefaultValue = false, HelpText = "Specify to display full version")]
        public bool FullVersion { get; set; }

        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public string DeviceID { get; set; }

        /// <summary>
        /// The ports apply only to remote runs, where DeviceID holds an IP address.
        /// </summary>
        [Option("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        [Option("unsolicitedPort", Required = false, DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }

        /// <summary>
        /// MIT new protocol demand
        /// </summary>
        [Option('s', "sid", DefaultValue = (Byte)0, HelpText = "Device entity index")]
        public Byte DeviceIndex { get; set; }
    }
}
