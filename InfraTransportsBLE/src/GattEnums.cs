/*
 * Groups GATT short UUIDs as lowercase hex text with a "0x" prefix, split into service and
 * characteristic sets, and defines a small value type for a characteristic reading. The UUIDs here
 * are strings, while the value type holds its UUID as a 16-bit number, so any code linking the two
 * must convert between the forms.
 */
namespace Infra.Transports.BLE
{
    public static class GattEnums
    {
        /// <summary>
        /// Short Uuids of services
        /// </summary>
        public static class GattServiceShortUuid
        {
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/services/
            /// </summary>
            public static string GetVersionService = "0x1800";
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/services/
            /// </summary>
            public static string DeviceInformationService = "0x180a";
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/services/
            /// </summary>
            public static string BatteryService = "0x180f";
        }
        /// <summary>
        /// Short Uuids of characteristics
        /// </summary>
        public static class GattCharacteristicsShortUuid
        {
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/characteristics/
            /// </summary>
            public static string FirmwareRevision = "0x2a26";
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/characteristics/
            /// </summary>
            public static string HardwareRevision = "0x2a27";
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/characteristics/
            /// </summary>
            public static string ManufacturareName = "0x2a29";
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/characteristics/
            /// </summary>
            public static string PnPid = "0x2a50";
            /// <summary>
            /// https://www.bluetooth.com/specifications/gatt/characteristics/
            /// </summary>
            public static string BatteryLevel = "0x2a19";
            /// <summary>
            /// These characteristic entries follow the same "0x" plus four lowercase hex digit form
            /// as the entries above.
            /// </summary>
            public static string DeviceName = "0x2a00";
            public static string Appearance = "0x2a01";
            public static string Ppcp = "0x2a04";
            public static string SerialNumber = "0x2a25";
        }

    }

    /// <summary>
    /// Pairs a numeric 16-bit characteristic UUID with its raw value bytes; copying the struct
    /// copies the array reference, so copies share the same byte buffer.
    /// </summary>
    public struct CharacteristicValue
    {
        public ushort Uuid;
        public byte[] Bytes;
    }
}
