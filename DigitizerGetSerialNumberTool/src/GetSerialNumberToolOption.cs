/*
 * Defines the command-line options of the serial-number tool. Each property's Option attribute
 * gives its switch name, default and help text. The executor reads these values to connect to the
 * device and to choose which entities to query.
 */
using System;
using CommandLineLocal;
using DigitizerTools.Common;
using MideMex.Common;

namespace Digitizer.GetSerialNumberTool
{
    public class GetSerialNumberToolOption : FirmwareOptionBase
    {
        public override string SpecificHelp
        {
            get
            { return _SpecificHelp; }
            set
            {
                base.SpecificHelp = _SpecificHelp;
            }
        }
        private string _SpecificHelp = "Tool usage example: MideMex Digitizer -t GetSerialNumber [--device] [value] [--verbose][-s] [value]";

        [Option("device", Required = false, DefaultValue = null, HelpText = "For local execution: Device HID ID if exists more than one device. For remote execution: IP of remote machine in format x.x.x.x")]
        public String DeviceID { get; set; }

        /// <summary>
        /// This port and the next apply only to remote execution. When they are not given, 8000 and
        /// 8001 are used.
        /// </summary>
        [Option("generalPort", Required = false, DefaultValue = 8000, HelpText = "General port for remote execution")]
        public int GeneralPort { get; set; }

        [Option("unsolicitedPort", Required = false ,DefaultValue = 8001, HelpText = "Unsolicited port for remote execution")]
        public int UnsolicitedPort { get; set; }

        /// <summary>
        /// Selects which device entity is read and defaults to 0. Values at or above MAX_CHANNEL_ID
        /// make the executor read a range of entities instead.
        /// </summary>
        [Option('s',"Sid", DefaultValue = (byte)0, HelpText = "Device entity index")]
        public Byte DeviceIndex { get; set; }

        /// <summary>
        /// Passed to each serial-number request as the response timeout in milliseconds.
        /// </summary>
        [Option('w', "wait", DefaultValue = (uint)3000, HelpText = "Maximum timeout in MS to wait for device response")]
        public uint TimeOut { get; set; }
    } 
}
