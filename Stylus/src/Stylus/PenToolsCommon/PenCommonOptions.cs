/*
 * Declares the command-line options shared by pen tools: HID usage page and ID, device wait and
 * message timeouts, device selection, GATT service choice and first-pen mode. Defaults are carried
 * by the Option attributes.
 */
using CommandLineLocal;
using MideMex.Common;

namespace Stylus.PenToolsCommon
{
    public abstract class PenCommonOptions : ToolOptionBase
    {
        /// <summary>
        /// 0xFF07 lies in the HID vendor-defined usage page range 0xFF00 to 0xFFFF. These constants
        /// supply the attribute defaults below.
        /// </summary>
        public const ushort usagePage = 0xFF07;//mouse_3050ish template
        public const byte usageID = 0x51;

        /// <summary>
        /// This property and the next two are abstract, so each derived options class supplies the
        /// storage while the attribute here fixes the option name and default.
        /// </summary>
        [Option("usage-page", DefaultValue = usagePage, HelpText = "Hid usage page")]
        public abstract ushort UsagePage { get; set; }

        [Option("usage-id", DefaultValue = usageID, HelpText = "Hid usage ID")]
        public abstract byte UsageId { get; set; }
    
        [Option("wait-time", DefaultValue = 5, HelpText = "Max time in seconds to wait for device")]
        public abstract int WaitSecondsForDevice { get; set; }

        /// <summary>
        /// The value combines a transport prefix and an identifier separated by "::". The default
        /// empty string leaves device selection unspecified.
        /// </summary>
        [Option("device", DefaultValue = "", HelpText = "transport::deviceID Transport and Device ID or Bluetooth address. Transports supported: ble. (example: ble::c6:24:0a:c6:21:86 or ble::0175107717574")]
        public string DeviceId { get; set; }

        [Option("message-return", DefaultValue = 55, HelpText = "Number of seconds to wait for device to return a message")]
        public int MaxSecondsWaitForMessageResponse { get; set; }

        [Option("service-uid", DefaultValue = "", HelpText = "Service short UID value in hex format(Used for GATT device). If empty string will choose first service")]
        public string ServiceUID {get; set; }

        [Option("use-first-pen", DefaultValue = false, HelpText = "Tool will run on first detected pen paired to host device")]
        public bool UseOnFirstPen { get; set; }
    }
}
