/*
 * Defines the message group numbers and the per-group command codes that identify messages,
 * together with byte-packed header and payload structs for bootloader and DFU transfer, flash
 * access, sensor configuration, register and production tests, and region configuration. Several
 * enums contain aliases that share a value with another member, and codes from different enums
 * overlap numerically, so a code byte is only meaningful together with its group. Each struct
 * marked Pack = 1 is laid out field by field with no padding and ByValArray arrays inline. Every
 * *Msg struct places a TestFwMsgHdr directly before its payload.
 */
using NLog;
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace NCPTransportAPI.NCPTypes
{
    /// <summary>
    /// Some members share a value (Debug and Feasibility are both 10, TESTER equals CNM,
    /// Embedded_Debug equals EmbeddedDebug, Embedded_LifeForceFileApi equals MW), so ToString on
    /// those values can return either name, and a switch cannot use two names of one value as
    /// cases.
    /// </summary>
    public enum MessageGroup : byte
    {
        MEMORY = 1,
        Variables = 2,
        Functions = 3,
        Status = 4,
        Control = 5,
        FWUP = 6,
        Bootloader = 7,
        Tests = 8,
        Log = 9,
        Debug = 10,
        Feasibility = 10,
        Analysis_Old = 11,
        /// <summary>
        /// Values jump from 11 to 16 and then to 32 (0x20), so the groups are not a contiguous
        /// range.
        /// </summary>
        EmbeddedDebug = 16,
        CNM = 32,
        Analysis = 33,
        MTRIG = 34,
        MW = 35,
        ProductionMode = 36,
        /// <summary>
        /// The chip serial number command goes to the CNM group.
        /// </summary>
        TESTER = CNM,
        Embedded_Debug = EmbeddedDebug,
        /// <summary>
        /// The LFF stream and its control report (MWCodes.eCNM_LFF_CONTROL_GET/SET) are middleware
        /// messages.
        /// </summary>
        Embedded_LifeForceFileApi = MW,
    }

    /// <summary>
    /// Codes 0x07 to 0x09 equal the LFFCodes members of the same names, but 0x0A here is touch
    /// processing get while in LFFCodes it is the debug message to host, so the same byte reads
    /// differently depending on the enum.
    /// </summary>
    public enum MWCodes : byte
    {
        eMW_GET_VERSION = 2,
        eMW_LOGGER_SET = 4,
        eCNM_LFF_CONTROL_GET = 0x07,
        eCNM_LFF_CONTROL_SET = 0x08,
        eINPUT_RECORD_TRANSMIT = 0x09,
        eMW_TOUCH_PROCESSING_CONTROL_GET = 0x0A,
        eMW_TOUCH_PROCESSING_CONTROL_SET = 0x0B,
        eMW_ZERO_FORCED_GET_INFO = 0x0C,
        eMW_ZERO_FORCED_SET_ACTIVATION_STATUS = 0x0D,
        eMW_ZERO_FORCED_SET_TILT_THRESHOLD = 0x0E,
        eMW_ZERO_FORCE_INKING_CONTROL_GET = 0x0F,
        eMW_ZERO_FORCE_INKING_CONTROL_SET = 0x10,
        eMW_CONTROL_CLI_MW = 0x31,
    };

    /// <summary>
    /// Categories are single bits combined with OR; for example WARNINGS | ERRORS is 128 + 512 =
    /// 640.
    /// </summary>
    [Flags]
    public enum MWDebugMessageFilter : uint
    {
        E_DBG_MSG_NONE = 0,
        E_DBG_MSG_INFORMER = (1 << 0),
        E_DBG_MSG_GENERIC = (1 << 1),
        E_DBG_MSG_FROM_SPI_READWRITE = (1 << 2),
        E_DBG_MSG_GENERAL_FROM_DMA_CB = (1 << 3),
        E_DBG_MSG_TO_PARSER = (1 << 4),
        E_DBG_MSG_TO_SYNC = (1 << 5),
        E_DBG_MSG_PROFILING = (1 << 6),
        E_DBG_MSG_WARNINGS = (1 << 7),
        E_DBG_MSG_FATAL_ERRORS = (1 << 8),
        E_DBG_MSG_ERRORS = (1 << 9),
        E_DBG_MSG_PEN_DFT_REALTIME_DATA = (1 << 10),
        E_DBG_MSG_TOUCH_REALTIME_DATA = (1 << 11),
        E_DBG_MSG_INTERRUPT = (1 << 12),
        E_DBG_MSG_CAMPO_TELEMETRY = (1 << 13),
        /// <summary>
        /// Evaluates to 8192 + 1 = 8193 (0x2001), which sets bits 0 and 13 rather than one new bit,
        /// so as a flag value it overlaps INFORMER and CAMPO_TELEMETRY.
        /// </summary>
        E_DBG_MSG_LAST = (1 << 13) + 1,
        DISABLE = E_DBG_MSG_NONE,
        /// <summary>
        /// The one category the LFF data provider switches on to receive the middleware stream.
        /// </summary>
        INSPECT_EXTERNAL_ONLY = E_DBG_MSG_INFORMER,
    }

    /// <summary>
    /// DFL codes use 1, 4, 6 and 7; DFU and validation codes use 0x10 to 0x14, 0x17 and 0x19 to
    /// 0x1B, leaving gaps.
    /// </summary>
    public enum BLCodes : byte
    {
        eBL_BL_LOAD = 1,
        eBL_DFL_DATA_FRAME = 4,
        eBL_DFL_END = 6,
        eBL_JUMP_TO_CODE = 7,
        eBL_DFU_START = 0x10,
        eBL_DFU_BLOCK_HEADER = 0x11,
        eBL_DFU_DATA_FRAME = 0x12,
        eBL_DFU_COMPLETE = 0x13,
        eBL_DFU_LOAD_FW = 0x14,
        eBL_DFU_TEST_FW = 0x17,
        eBL_DFU_SET_VALID = 0x19,
        eBL_IS_CALIBRATION_VALIDATE = 0x1A,
        eBL_INVALIDATE = 0x1B,
    };


    public enum Protocol : byte
    {
        NA = 0,
        FW_INTEL_GPU = 1,
        FW_LFF_TAM = 2
    }


    public enum AuditLogCodes : byte
    {
        SetSeverityLevelPerModule = 162,
        GetSeverityLevelPerModule = 163
    }

    public enum TelemetryCodes : byte
    {
        SetTelemetryActivity = 169, //0xA9
        GetTelemetryActivity = 170  //0xAA
    }

    public enum LogCodes : byte
    {
        Auditlog = 160,
        Telemetry = 168,
        Logger = 173,
    }


    /// <summary>
    /// Request codes run from 1 to 10, response-named codes from 80 (0x50) to 85, the frequency
    /// filter window setters are 86 and 87, and 255 marks an error.
    /// </summary>
    public enum DebugCodes : byte
    {
        eCNM_DEBUG_GET_DEBUG_VER = 1, //0x01
        eCNM_DEBUG_ENTER_DEBUG_MODE = 2, //0x02
        eCNM_DEBUG_EXIT_DEBUG_MODE = 3, //0x03
        eCNM_DEBUG_SET_CONFIG = 4, //0x04 
        eCNM_DEBUG_GET_CONFIG = 5, //0x05
        eCNM_DEBUG_SET_VALUES = 6, //0x06
        eCNM_DEBUG_ECHO = 7, //0x07
        eCNM_DEBUG_SET_FW_DATA = 8, //0x08
        eCNM_DEBUG_GET_FW_DATA = 9, //0x09
        eCNM_DEBUG_CHANGE_FREQUENCY = 10, //0x0A
        eCNM_DEBUG_TIME_SAMPLE_RESPONSE = 80, //FeasibilityTimeSamples Response //0x50
        eCNM_DEBUG_FULL_SCREEN_DFT_RESPONSE = 81, //DftSamplingResponse //0x51
        eCNM_DEBUG_TIME_SAMPLE_G4_5_RESPONSE = 82, //0x52
        eCNM_DEBUG_FULL_SCREEN_MAG_RESPONSE = 83, //0x53
        eCNM_DEBUG_BLOB_MODE_RESPONSE = 84, //0x54
        eCNM_DEBUG_PEN_BLOB_MODE_RESPONSE = 85, //0x55
        eCNM_DEBUG_SET_FREQ_FILTER_WINDOW = 86, //0x56
        eCNM_DEBUG_SET_FREQ_FILTER_WINDOW_NEW = 87, //0x57
        eCNM_DEBUG_ERROR = 255 //0xFF
    }

    public enum EmbeddedDebugCodes : byte
    {
        eCNM_EMBEDDED_DEBUG_GET_STATUS = 0,
        eCNM_EMBEDDED_DEBUG_FILTER_SET = 1,
        eCNM_EMBEDDED_DEBUG_FILTER_GET = 2,
        eCNM_EMBEDDED_DEBUG_FW_DBG_MSG = 5,
        eCNM_EMBEDDED_DEBUG_MW_DBG_MSG = 6,
        eCNM_EMBEDDED_DEBUG_READ_ADDR = 8,
        eCNM_EMBEDDED_DEBUG_READ_RESP = 10,
        eCNM_EMBEDDED_DEBUG_PROFILING_FILTER_SET = 11,
        eCNM_EMBEDDED_DEBUG_PROFILING_FILTER_GET = 12
    }

    /// <summary>
    /// These equal DebugCodes enter and exit (2 and 3), in line with MessageGroup.Feasibility
    /// sharing value 10 with Debug.
    /// </summary>
    public enum FeasibilityCodes : byte
    {
        FeasibilityModeEnter = 2,
        FeasibilityModeExit = 3

    }


    public enum FeasibilityMode : byte
    {
        DFT = 1,
        Samples = 2,
        MAG = 3,
        Blob = 4
    }


    /// <summary>
    /// Values are written in mixed bases; 97 to 101 are 0x61 to 0x65, while LFF_TAM and Intel_GPU
    /// are given in hex.
    /// </summary>
    public enum FWType : byte
    {
        Unused = 0,
        LFF_TAM = 0x41,   // FI was 'A'
        Intel_GPU = 0x49,
        StandAlone = 97,
        Intel_SFT_G5 = 98,
        LFF_G5 = 99,
        LFF_G5_FW_A = 100/*0x64*/,
        LFF_G5_FW_B = 101  /*0x65*/
    }

    public enum FirmwareType : byte
    {
        Factory = 0,
        Alternate = 1
    }

    /// <summary>
    /// 0x34 is 52, the same number as CNMCodes.eCNM_CONTROL_PREPARE_FOR_FLASH_WRITE.
    /// </summary>
    public enum MemoryCodes : byte
    {
        FW_CODE_GET_MEMORY = 1,
        FW_CODE_GET_FLASH = 3,
        FW_CODE_SET_FLASH = 4,
        FW_CODE_ERASE_FLASH = 5,
        FW_CODE_SET_FLASH_NO_ERASE = 6,
        FW_CODE_REWRITE_CONFIG = 9,
        FW_CODE_READ_MAP_DATA = 10,
        FW_CODE_PREPARE_FOR_FLASH_WRITE = 0x34
    }


    /// <summary>
    /// Members are not in numeric order: 0x10 and 0x11 (16, 17) are declared before 10 and 11, and
    /// 0x6C is 108, which follows 107, so look codes up by value rather than by position.
    /// </summary>
    public enum CNMCodes : byte
    {
        eCNM_CONTROL_FW_VERSION_GET = 1,
        eCNM_CONTROL_BL_VERSION_GET = 3,
        eCNM_CONTROL_FW_TYPE_GET = 5,
        eCNM_CONTROL_GET_OTFC_STATUS = 0x10,
        eCNM_CONTROL_REPORTS_SET = 0x11,
        eCNM_CONTROL_CALIB_BEGIN = 10,
        eCNM_CONTROL_CALIB_STATUS_GEST = 11,
        eCNM_CONTROL_SET_OTFC_STATUS = 15,
        eCNM_GET_CURRENT_FREQUENCY = 22,
        eCNM_CONTROL_REPORTS_GET = 32,
        eCNM_CONTROL_PREPARE_FOR_FLASH_WRITE = 52,
        eCNM_CONTROL_MAGNITUDE_BROADCASTING = 54,
        eCNM_CONTROL_SET_FW_MT_MODE = 66,
        eCNM_CONTROL_GET_FW_MT_MODE = 67,
        eCNM_CONTROL_TOGGLE_FW = 80,
        eCNM_CONTROL_INVALIDATE_MAPS = 82,
        eCNM_CONTROL_SET_POSTPROCESSING = 83,
        eCNM_CONTROL_SET_DEBUG_COMANDS = 84,
        eCNM_CONTROL_GET_DEBUG_COMANDS = 85,
        eCNM_CONTROL_SET_CALIB_PROPERTIES = 86,
        eCNM_CONTROL_GET_CALIB_PROPERTIES = 87,
        eCNM_CONTROL_SET_ACTIVE_DISPLAYS = 88,
        eCNM_CONTROL_GET_ACTIVE_DISPLAYS = 89,
        eCNM_CONTROL_SET_HASTA_TX_DATA = 96,
        eCNM_CONTROL_GET_CXR_COEF = 97,
        eCNM_CONTROL_CLI = 98,
        eCNM_CONTROL_TRIGGER_TDM_MODE_SET = 99,
        eCNM_CONTROL_TRIGGER_TDM_MODE_GET = 100,
        eCNM_CONTROL_CALIB_WITH_COPY_BEGIN = 101,
        eCNM_CONTROL_GET_CAPSULE_VERSION = 102,
        eCNM_CONTROL_SET_CYCLE_ROW = 103,
        eCNM_CONTROL_SET_G6_DEBUG_ENABLED = 104,
        eCNM_SET_TESTER_MODE = 105,
        eCNM_CONTROL_G6_DEBUG_PARAMS = 106,
        eCNM_CONTROL_CLEAR_G6_DEBUG_PARAMS = 107,
        eCNM_GET_TESTER_MODE = 0x6C,
        eCNM_CONTROL_GET_SET_PANEL_ALIGNMENT_OFFSET = 0x70,
        eCNM_TOGGLE_STOP_CYCLE = 0x71,
        eCNM_GET_CHIP_SERIAL_NUMBER = 0x72,
        /// <summary>
        /// Alias for 0x72 (114); a reverse lookup of 114 may return either name.
        /// </summary>
        CNM_971_TESTER_GET_SERIAL_NUMBER = eCNM_GET_CHIP_SERIAL_NUMBER

    }

    /// <summary>
    /// Codes 6 and 8 to 15 are unassigned; antenna-junction reads have byte-index variants (16, 18)
    /// and ushort-index variants (21, 22).
    /// </summary>
    public enum AnalysisToolCodes : byte
    {
        eCNM_ANALYSIS_GET_SN = 1,
        eCNM_ANALYSIS_GET_SENSOR_CONFIG = 2,
        eCNM_ANALYSIS_GET_FLASH_CALIB_MAP_ANT = 3,
        eCNM_ANALYSIS_GET_WORKING_CALIB_MAP_ANT = 4,
        eCNM_ANALYSIS_GET_FINGER_EFFECT_MAP_ANT = 5,
        eCNM_ANALYSIS_GET_PEN_STATUS = 7,
        eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_BYTE_ANT_INDEX = 16,	//0x10
        eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_COMPLEX = 17,	//0x11
        eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_CALIBRATION_BYTE_ANT_INDEX = 18,	//0x12
        eCNM_ANALYSIS_GET_BIT_SHIFT = 19, //0x13
        eCNM_ANALUSIS_GET_REGION_CONFIGURATION = 20, //0x14
        eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_USHORT_ANT_INDEX = 21, //0x15
        eCNM_ANALYSIS_GET_ANTENNA_JUNCTION_CALIBRATION_USHORT_ANT_INDEX = 22,	//0x16
    }


    public enum RewriteConfigCodes : byte
    {
        eCNM_CONFIG_START = 1,
        eCNM_CONFIG_CONT = 2,
        eCNM_CONFIG_STOP = 3,
        eCNM_CONFIG_UPDATE_FLASH = 4
    }

    public enum LFFCodes : byte
    {
        eCNM_LFF_CONTROL_GET = 0x07,
        eCNM_LFF_CONTROL_SET = 0x08,
        eINPUT_RECORD_TRANSMIT = 0x09,
        eCNM_DEBUG_MESSAGE_TO_HOST = 0x0A
    }

    public enum StatusCodes : byte
    {
        eCNM_STATUS_GET_SECURE_UPDATE_STATUS = 3
    }

    public enum ProductionModeCodes : byte
    {
        eCNM_MAP_SWEEP_TEST = 3,
        eCNM_CHANNEL_LOAD_TEST = 4,
        eCNM_UNSOLICITED_PRODUCTION_RESPONSE = 5,
        eCNM_SIG_SUB_CALIBRATION_TEST = 6,
        eCNM_UNSOLICITED_SIG_SUB_CALIBRATION_TEST_RESPONSE = 7,
    }

    /// <summary>
    /// Packed size is 9 bytes: DataLength at offset 0, Address at 4, LastBlockFlag at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DFUBlockHeader
    {
        public uint DataLength;
        public uint Address;
        public byte LastBlockFlag;
    }

    /// <summary>
    /// Packed size is 8 bytes: PacketCounter at 0, PacketAddress at 2, PacketLength at 6; the
    /// 16-bit counter and length cap each at 65535.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DFUPacketHeader
    {
        public UInt16 PacketCounter;
        public uint PacketAddress;
        public UInt16 PacketLength;
    }

    /// <summary>
    /// Packed size is 6 bytes; the UInt16 Length limits one request to 65535 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FlashMemoryHdr
    {
        public uint Address;
        public UInt16 Length;
    }

    /// <summary>
    /// Packed size is 10 bytes: the 4-byte Password comes first and the 6-byte FlashMemoryHdr is
    /// placed inline from offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FlashPaswordMemoryHdr
    {
        public uint Password;
        public FlashMemoryHdr Header;
    }


    /// <summary>
    /// Packed size is 22 bytes: four byte counts, four UInt16 fields from offset 4, Spare3 at 12,
    /// Spare4 at 14 and Spare5 at 18.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SensorConfigurationPayload
    {
        public byte HorizontalAntennas;
        public byte VerticalAntennas;
        public byte BPReferenceHorizontalAntennas;
        public byte BPReferenceVerticalAntennas;
        public UInt16 PhysicalSizeHeight;
        public UInt16 PhysicalSizeWidth;
        public UInt16 HorizontalAntennasLargeScreen;
        public UInt16 VerticalAntennasLargeScreen;
        public UInt16 Spare3;
        public uint Spare4;
        public uint Spare5;
    }


    /// <summary>
    /// Has no StructLayout attribute, so its layout follows default alignment; its UInt16 fields
    /// can hold both the byte counts and the UInt16 large-screen counts of
    /// SensorConfigurationPayload.
    /// </summary>
    public struct SensorConfiguration
    {
        public UInt16 HorizontalAntennas;
        public UInt16 VerticalAntennas;
    }

    public enum VariantType : int
    {
        Debug = 0,
        SelfHost = 1,
        Release = 2,
        Ship = 3
    }

    public enum VariantSigning : int
    {
        Unsigned = 0,
        Test = 1,
        Attestation = 2,
        BriratecProduction = 3
    }

    public enum VariantReserved : int
    {
        Default = 0
    }

    public enum VariantOfficial : int
    {
        Private = 0,
        Official = 1
    }

    /// <summary>
    /// The high nibble groups Operational (0x0_), Tester (0x1_) and Debug (0x2_), and the low
    /// nibble picks Stand_Alone (1), iTouch (2) or iTouch_LFF (3); for example 0x12 is
    /// G5_iTouch_Tester.
    /// </summary>
    public enum FirmwareClass : byte
    {
        NotSupportred = 0x00,
        G5_Stand_Alone_Operational = 0x01,
        G5_iTouch_Operational = 0x02,
        G5_iTouch_LFF_Operational = 0x03,
        G5_Stand_Alone_Tester = 0x11,
        G5_iTouch_Tester = 0x12,
        G5_iTouch_LFF_Tester = 0x13,
        G5_Stand_Alone_Debug = 0x21,
        G5_iTouch_Debug = 0x22,
        G5_iTouch_LFF_Debug = 0x23,
    }

    /*set*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CnmToggleStopCycleReq
    {
        public byte IsStopCycle;
    }


    /// <summary>
    /// The payload follows the header directly, so the message size is the header size plus the
    /// 6-byte AyalonRegPayload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AyalonRegCmdMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public AyalonRegPayload payload;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AyVersionTestPayloadMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public AyVersionTestPayload payload;
    }

    /// <summary>
    /// Size is the header size plus the 7-byte AyalonDSCRegPayload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AyalonDSCRegCmdMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public AyalonDSCRegPayload payload;
    }

    /// <summary>
    /// Size is the header size plus the 15-byte DsioTestPayload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DsioTestPayloadMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public DsioTestPayload payload;
    }

    /// <summary>
    /// Packed size is 15 bytes: testType, the 12-byte SioReDirection inline from offset 1, then the
    /// two bad-SIO bytes at 13 and 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DsioTestPayload
    {
        public byte testType;
        public SioReDirection sioReDir;
        public Byte numberOfBadSio;
        public Byte firstBadSio;
    }


    /// <summary>
    /// Packed size is 6 bytes: count, Bitmap at 1, Address at 3, Data at 5.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AyalonRegPayload
    {
        public Byte numRdWrOperations;
        public UInt16 Bitmap;
        public UInt16 Address;           // regester address
        public byte Data;
    }


    /// <summary>
    /// Packed size is 7 bytes, with RegisterAddress at offset 4 and RegisterValue at 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public  struct AyalonDSCRegPayload
    {
        public Byte numRdWrOperations;
        public UInt16 WinId;
        public Byte AtrigId;
        public UInt16 RegisterAddress;           // regester address
        public byte RegisterValue;
    }

    /// <summary>
    /// Packed size is 6 bytes, with versionAddress at offset 3 and version at 5.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AyVersionTestPayload
    {
        public Byte numRdWrOperations;
        public UInt16 AtrigNumber;
        public UInt16 versionAddress;
        public byte version;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OpenEnhancedReadTestMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public OpenEnhancedReadTestPayload payload;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OptimusReadReferenceTestMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public ReadReferenceTestPayload payload;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OptimusShortDetecttionTestMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public ShortsDetectionTestPayload payload;
    }


    /// <summary>
    /// 9 header bytes plus 191 data bytes make 200; the six test payloads in this file each total
    /// 200 bytes, so adding a header field means shrinking Data by the same amount to keep that
    /// size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadReferenceTestPayload
    {
        public UInt16 extTestNumber;
        public UInt16 topology;
        public UInt16 AtrigNumber;
        public byte MasterSlaveMode;
        public byte OpenShortTest;
        public byte status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public byte[] Data;
    }

    /// <summary>
    /// 8 header bytes plus 192 data bytes make 200.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ShortsDetectionTestPayload
    {
        public UInt16 extTestNumber;
        public UInt16 topology;
        public UInt16 AtrigNumber;
        public byte reserved;
        public byte status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
        public byte[] Data;
    }

    /// <summary>
    /// 5 header bytes plus 195 data bytes make 200.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OpenEnhancedReadTestPayload
    {
        public UInt16 extTestNumber;
        public UInt16 AtrigNumber;
        public byte status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 195)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OpenBasicConfigTestMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public OpenBasicConfigTestPayload payload;
    }

    /// <summary>
    /// 6 header bytes plus 194 data bytes make 200.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OpenBasicConfigTestPayload
    {
        public UInt16 extTestNumber;
        public UInt16 AtrigNumber;
        public byte testPlatform;
        public byte status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 194)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OpenH2AllTestMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public OpenH2AllTestPayload payload;
    }

    /// <summary>
    /// 6 header bytes plus 194 data bytes make 200.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OpenH2AllTestPayload
    {
        public UInt16 extTestNumber;
        public UInt16 AtrigNumber;
        public byte antennaID;
        public byte status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 194)]
        public byte[] Data;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadDsNoiseCmdMsg
    {
        public TestFwMsgHdr testFWMsgHeader;
        public ReadDsNoiseCmdPayload payload;
    }
    
    /// <summary>
    /// 7 header bytes plus 193 data bytes make 200.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadDsNoiseCmdPayload
    {
        public UInt16 extTestNumber;
        public UInt16 topology;
        public UInt16 AtrigNumber;
        public byte status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 193)]
        public byte[] Data;
    }

    /// <summary>
    /// Packed size is 24 bytes; the first pairs list LongAxis before ShortAxis, but the last two
    /// pairs list ShortAxis first, and that declared order is the byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ChannelLoadStartPayload
    {
        public byte NumWindowsA;
        public byte NumWindowsB;
        public uint FreqLongAxis;
        public uint FreqShortAxis;
        public byte TxResistorIndexLongAxis;
        public byte TxResistorIndexShortAxis;
        public byte InputCapIndexLongAxis;
        public byte InputCapIndexShortAxis;
        public byte FeedbackCapIndexLongAxis;
        public byte FeedbackCapIndexShortAxis;
        public byte CTiaIndexLongAxis;
        public byte CTiaIndexShortAxis;
        public byte RightShiftLongAxis;
        public byte RightShiftShortAxis;
        public byte FeedbackFreqIndexShortAxis;
        public byte FeedbackFreqIndexLongAxis;
        public byte InputFreqIndexShortAxis;
        public byte InputFreqIndexLongAxis;
    }

    /// <summary>
    /// Packed size is 9 bytes, with the 32-bit Frequency at offset 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MapSweepStartPayload
    {
        public Byte NumWindows;
        public UInt32 Frequency;
        public byte RTiaIndex;
        public byte CTiaIndex;
        public byte RightShift;
        public byte TxTrim;
    }

    /// <summary>
    /// Packed size is 5 bytes, with NumOfSamples at offset 3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SigSubCalibrationTestsStartResponsePayload
    {
        public Byte NumOfLongAnts;
        public Byte NumOfShortAnts;
        public byte RightShift;
        public UInt16 NumOfSamples;
    }

    /// <summary>
    /// Packed size is 2 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ProductionTestsStartResponsePayload
    {
        public Byte NumOfLongAnts;
        public Byte NumOfShortAnts;
    }

    /// <summary>
    /// Packed size is 552 bytes: 8 header bytes, RealPart at offset 8 and ImagePart at 280, each
    /// 136 Int16 values that always occupy 272 bytes whatever NumDfts holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ProductionTestUnsolicetedPayload
    {
        public Byte TestType;
        public Byte AdditionalData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved;
        public UInt16 NumDfts;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 136)]
        public Int16[] RealPart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 136)]
        public Int16[] ImagePart;
    }


    /// <summary>
    /// Packed size is 1 + 680 × 2 × 2 = 2721 bytes, with ImagePart starting at offset 1361.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SigSubTestUnsolicetedMessagePayload
    {
        public Byte Axis;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 680)]
        public Int16[] RealPart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 680)]
        public Int16[] ImagePart;
    }

    /// <summary>
    /// Packed size is 6 bytes, with Ticks at offset 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CalibTimePlace
    {
        public byte StationID;
        public byte TimeOffSet;
        public uint Ticks;
    }

    /// <summary>
    /// Packed size is 22 bytes: 4 mode bytes, four 4-byte regions from offset 4, and 2 reserved
    /// bytes at 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegionConfigurationByteAntIndices
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] RegionActiveMode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SensorRegionByteAntIndices[] AntennasRegions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Reserved;
    }
    /// <summary>
    /// Each index is one byte, so antennas above 255 cannot be expressed in this layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SensorRegionByteAntIndices
    {
        public byte FirstVAnt;
        public byte LastVAnt;
        public byte FirstHAnt;
        public byte LastHAnt;
    }


    /// <summary>
    /// Occupies 12 bytes inline wherever it is embedded.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SioReDirection
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] ExpectedAsio;

    }
}
