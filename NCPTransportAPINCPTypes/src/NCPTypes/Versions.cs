/*
 * Structs that mirror the device's packed version replies, so StructBytesConvertor can read them
 * straight from a reply payload, plus text helpers for logs. FirmwareVersion is always read in its
 * legacy layout. When its Format byte says 2 or 3, ToFormat2 or ToFormat3 re-marshals the same
 * bytes into the matching layout. The extension class formats firmware type and class values and
 * supplies the all-zero byte test behind FirmwareVersion.IsEmpty.
 */
using System;
using System.Runtime.InteropServices;
using NCPTransportAPI.NCPMessages;

namespace NCPTransportAPI.NCPTypes
{
    /// <summary>
    /// Platform part of a firmware version.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FirmwarePlatform
    {
        public byte PlatformMajor;
        public byte PlatformMinor;
    }

    /// <summary>
    /// A firmware or middleware version as the device sends it (12 bytes). Format 2 and 3 mark the
    /// newer layouts of the same 12 bytes, read through ToFormat2() and ToFormat3(); any other
    /// format is this legacy layout. All zero means no version was read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FirmwareVersion
    {
        public const byte FORMAT_2 = 2;
        public const byte FORMAT_3 = 3;

        /// <summary>
        /// Sequential order with Pack = 1 fixes the offsets: Format 0, Platform 1-2, Major 3, Minor
        /// 4, Build 5-6, then Type, Protocol and the reserved bytes.
        /// </summary>
        public byte Format;
        public FirmwarePlatform Platform;
        public byte Major;
        public byte Minor;
        public ushort Build;
        public FWType Type;
        public Protocol Protocol;
        public byte Reserved1;
        public byte Reserved2;
        public byte Reserved3;

        /// <summary>
        /// The whole struct is marshalled and every byte checked, so a version whose only non-zero
        /// bytes are reserved ones is not empty.
        /// </summary>
        public bool IsEmpty => StructBytesConvertor.StructureToBytes(this).All0();

        public bool IsVer2Protocol => Format == FORMAT_2;

        public bool IsVer3Protocol => Format == FORMAT_3;

        public FirmwareVersion_v2 ToFormat2()
        {
            return Reinterpret<FirmwareVersion_v2>();
        }

        public FirmwareVersion_v3 ToFormat3()
        {
            return Reinterpret<FirmwareVersion_v3>();
        }

        /// <summary>
        /// Build prints in decimal without padding: Major 1, Minor 2, Build 300 gives "1.2.300".
        /// </summary>
        public string ToShortFriendlyString()
        {
            return $"{Major}.{Minor}.{Build}";
        }

        public string ToFriendlyString()
        {
            return $"Version {ToShortFriendlyString()}, Platform {Platform.PlatformMajor}.{Platform.PlatformMinor}, " +
                   $"Type {Type}, Protocol {Protocol}";
        }

        private T Reinterpret<T>() where T : struct
        {
            uint pos = 0;
            T result = default;
            // The struct is turned into bytes and read back as T from offset 0. If T needed more
            // bytes than there are, BytesToStruct would return false and the default T would be
            // returned. Both the v2 and v3 layouts add up to 12 bytes.
            StructBytesConvertor.BytesToStruct(StructBytesConvertor.StructureToBytes(this), ref pos, ref result);
            return result;
        }
    }

    /// <summary>
    /// Platform version number of the format 2 layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PlatformVersionNumber
    {
        public byte Generation;
        public byte ChangeCount;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FirmwarePlatform_v2
    {
        public PlatformVersionNumber VersionNumber;
    }

    /// <summary>
    /// Format 2 layout of the 12 version bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FirmwareVersion_v2
    {
        public byte Format;
        public FirmwarePlatform_v2 Platform;
        public byte Major;
        public byte Minor;
        public ushort Build;
        /// <summary>
        /// Variant, Signing and Official stay raw bytes and are cast to their enums only in
        /// FriendlyString, so values without an enum name read back unchanged.
        /// </summary>
        public byte Variant;
        public byte Signing;
        public byte Official;
        public ushort Reserved;

        public string ShortFriendlyString => $"{Major}.{Minor}.{Build}";

        public string FriendlyString =>
            $"Version {ShortFriendlyString}, Platform {Platform.VersionNumber.Generation}.{Platform.VersionNumber.ChangeCount}, " +
            $"Variant {(VariantType)Variant}, Signing {(VariantSigning)Signing}, {(VariantOfficial)Official}";
    }

    /// <summary>
    /// Format 3 layout of the 12 version bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FirmwareVersion_v3
    {
        /// <summary>
        /// In this layout Build moves to offsets 3-4 and the platform bytes are gone; Variant,
        /// Signing and Official sit at 5-7 and Capsule fills 8-11.
        /// </summary>
        public byte Format;
        public byte Major;
        public byte Minor;
        public ushort Build;
        public byte Variant;
        public byte Signing;
        public byte Official;
        public uint Capsule;

        public string ShortFriendlyString => $"{Major}.{Minor}.{Build}";

        /// <summary>
        /// Capsule prints as eight hex digits, so 0x1A shows as 0x0000001A.
        /// </summary>
        public string FriendlyString =>
            $"Version {ShortFriendlyString}, Capsule 0x{Capsule:X8}, Variant {(VariantType)Variant}, " +
            $"Signing {(VariantSigning)Signing}, {(VariantOfficial)Official}";
    }

    /// <summary>
    /// Bootloader version and the source it runs from, as the device sends them (3 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BootLoaderVersion
    {
        public ushort Version;
        public byte Source;

        /// <summary>
        /// Version takes bytes 0-1 and Source byte 2; the struct counts as empty only when both are
        /// zero.
        /// </summary>
        public bool IsEmpty => Version == 0 && Source == 0;
    }

    /// <summary>
    /// Product version of a middleware DLL file.
    /// </summary>
    public struct DllVersion
    {
        public ushort ProductMajorPart;
        public ushort ProductMinorPart;
        public ushort ProductBuildPart;
        public ushort ProductPrivatePart;

        public bool IsEmpty => ProductMajorPart == 0 && ProductMinorPart == 0 && ProductBuildPart == 0 &&
                               ProductPrivatePart == 0;
    }

    /// <summary>
    /// Reply of eCNM_CONTROL_FW_TYPE_GET (2 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FirmwareTypeInfo
    {
        public FirmwareType Type;
        public FirmwareClass Class;
    }

    public static class FirmwareTypeExtensions
    {
        public static string ToFriendlyString(this FirmwareType type)
        {
            // A value without a member name gives text such as "Unknown (0x07)" instead of a bare
            // number.
            return Enum.IsDefined(typeof(FirmwareType), type) ? type.ToString() : $"Unknown (0x{(byte)type:X2})";
        }

        public static string ToFriendlyString(this FirmwareClass firmwareClass)
        {
            // NotSupportred is checked first so it gets its own wording instead of its member
            // name.
            if (firmwareClass == FirmwareClass.NotSupportred)
            {
                return "Not supported";
            }

            // Other defined names print with underscores turned into spaces, so a member named A_B
            // shows as "A B".
            return Enum.IsDefined(typeof(FirmwareClass), firmwareClass)
                ? firmwareClass.ToString().Replace('_', ' ')
                : $"Unknown (0x{(byte)firmwareClass:X2})";
        }

        internal static bool All0(this byte[] bytes)
        {
            // Array.TrueForAll returns true for an empty array, so a zero-length buffer counts as
            // all zero.
            return Array.TrueForAll(bytes, b => b == 0);
        }
    }
}
