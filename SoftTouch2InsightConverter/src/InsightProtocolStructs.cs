using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SoftTouch2InsightConverter
{
    /// <summary>
    /// This is a repository of Insight protocol related definitions. DO NOT CHANGE THEM WITHOUT DIRECT INVOLVEMENT OF ALGO GROUP!!!!
    /// </summary>
    public static class Codes
    {
        /// <summary>
        /// These values are written into every InsightRecordHeader and must match what the analysis
        /// tool expects.
        /// </summary>
        public const byte Group = 10;
        public const byte Code = 0x54;
        public const byte SensorId = 0; // No Specific Sensor
    }

    /// <summary>
    /// This is the header of each record sent over soft touch
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IntelHeader
    {
        public uint DataType;// Enum MeasurementDataTypes - Type Of Measurement
        public uint DataLength; // Length of data in Bytes
        public uint BufferID; //Buffer ID
        public uint ProtocolVersion; // High Byte is Major, Low Byte is Minor, Set to 1: (Soft-Touch Protocol -> 1.0)
        public Byte CompatabilityID; //Current  (Soft-Touch Protocol -> 0)
        public uint CreationTimeStamp; // Timestamp when created at sensor manager
        public uint SentTimeStamp; // Timestamp when sent from sensor manager
        public Byte IsFrameData; // 1 - Frame Data // 0- Other Data Type
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] PaddingBytes1;
        public byte Source; // Use for Touch Sense Only : Sensor Manager sensor/panel ID in case of Touchsense  frames.For Other types should be empty.(zero).
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public Byte[] PaddingBytes2;
        /// <summary>
        /// DataLength is what the converter uses to skip records. This field is not read by the
        /// shown code.
        /// </summary>
        public uint TotalMessageSize; // HD_SIZE + (NFrames*FH_SIZE) + (NUFrames*UFH_SIZE) + S_DataSize. : HD_SIZE! (Bytes)
        public uint Magic; // 0xDDCCBBAA when sent from LFF device
    }

    /// <summary>
    /// This is the structure of the frame header
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FrameHeader
    {
        public uint FrameIndex; // Frame Running Counter
        public ushort NumOfUframes; //  Num of µFrames 
        public ushort Status; // Status
        public uint SpecialData; //  Frame type for seasons, sensor and process ID for change events, sync pulse etc.
    }

    /// <summary>
    /// This is the structure of the micro structure header
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UFrameHeader
    {
        public ushort Index; // index
        public ushort DataType; // Section Type
        public uint DataLength;  // Length of frame (in Bytes) 
        public uint TimeStamp;
        public uint Crc32; // CRC32 Checksum For Frame Data //For insight do not use CRC!
    }

    //We will not parse frame data and send it as is to insight. Only structures that are encapsulating inisight packet struurs are predefined
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InsightRecordHeader
    {
        public byte Group;
        public byte Code;
        public byte SensorId;// Can be ID for independe sensor data cycles
        /// <summary>
        /// The 16-bit size caps a single output record at 65535 bytes.
        /// </summary>
        public UInt16 Size; // Full datagram length, in bytes
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InsightPacketHeader
    {
        public UInt16 Counter; //Runing number for fragmented packets
        public uint DataSize; // This packet size, in Bytes.
        /// <summary>
        /// A byte-backed enum, so it takes one byte in the packed header.
        /// </summary>
        public PacketType Type;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InsightFrameFrameValdityFooter
    {
        public uint CompresssedSize; // Compressed Packet Size
        public UInt16 CompresedCheckSum; // Compressed Checksum
        public UInt16 NumberOfPackets; // SP_COMP_N_PACKETS – Number of packets in current frame that make up this frame. Always 1 in our case.
        public Byte IsCommpressionOK; // SP_COMP_SUCCESS – \1 if packet contains data in compressed format. false in our case.
        public UInt16 Spare1; // Spare byte. Currently set to zero.
        public Byte Spare2; // Spare byte. Currently set to zero.
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FeasibilitySectionHeader
    {
        public SectionType SectionType;
        public byte Usages;
        public UInt16 Size;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FeasibiltyCycleHeaderSection
    {
        public FeasibilitySectionHeader Header;
        public byte ReportModes;
        public byte SystemState;
        public UInt16 CycleIndex;
        public uint TimeStamp;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FeasibiltyTopologySection
    {
        public FeasibilitySectionHeader Header;
        public byte NumberOfHAntennas;
        public byte NumberOfVAntennas;
        public byte FirstHAntennaIndex;
        public byte LastHAntennaIndex;
        public byte FirstVAntennaIndex;
        public byte LastVAntennaIndex;
        public byte NumberOfWindows;
        public byte Spare;
    }


    public enum PacketType : byte
    {
        FirstPacket = 0,
        LastPacket = 1,
        Other = 2,
        Single = 3,

    }

    /// <summary>
    /// Backed by a byte so it can be read directly from the section header. Values are wire codes,
    /// and their order in the list does not matter.
    /// </summary>
    public enum SectionType : Byte
    {
        Header = 0, //Frame information and report modes.
        Compression = 1, //Section that contains compression info.
        IrregularEvent = 2, //Section that contains error code for miss-match in number of Channels /H/W is Oscillating/ etc.
        Topology = 3, //Section that contains antenna information.
        FrequenciesNoiseInfo = 4, //Section that contains all frequencies noise info ((3ch X 128bb : Long Format!!!)).
        BandNoiseInfo = 5, //Section that contains all groups noise info ((3ch X 4bb : Long Format!!!)).
        GainConfig = 6, //Section that contains for each Ch {dft_q_vec_type_source_H_V) the Gain for this scan.
        NoisePenIndication = 7, //Section that contains Pen indication.
        WindowsDFTHeader = 8, //Indicate soon after the header from which windows are the values presented during this frame frame.
        NoiseSenseInfo = 10, //New channel/Mixed noises monitor info for sanity
        ReportPen = 16, // Data on barcodes, errors and swipe events in PEN mode (SIS_toSAW).
        ReportTouch = 17, // Data and events in TOUCH mode (SIS_toSAW).
        BlobTouch = 18, /*40 bytes, 50 bytes min (Data Of 4Blobs), only Metadata!!!*/
        BlobPen = 19, /* 46 bytes, by design there is no need for this section. It is permanent!!!*/ 
        TouchedAntennas = 21, // Indices of touched H/V antennas.
        MagnitudePen = 32, //Magnitude & phase data  for Pen 16bit
        MagnitudeST = 35, //Magnitude & phase data -soft touch 16bit 
        MagnitudeMT = 36, //Magnitude & phase data -multi touch 16bit
        MultiTouchFrame = 37, //Magnitude data from all ff modes: off/t/m/p 8bit
        RLEMagnitudeMT = 38, //Magnitude & phase data -multi touch 16bit
        DFTWindow = 48, // Y axis data (DFT) (Uint16*) for a given window starting from off frequency.
        TSWindow = 49, // X axis data (TS) for a given window starting from off frequency.
        CampoCandidates = 51, // Data that specify candidates for NoisePen/RealPen.
        PenTrackingBeacon = 64, // Data on pen beacon tracking.
        PenTrackingDigital = 65, // Data on pen digital input tracking.
        PenTrackingPressure = 66, // Data on pen pressure tracking.
        PenProcessingData = 90,    // Pen state changes and working points            
        PenDFTWindow = 92,         // Pen ZW
        PenGeneralData = 87,         // Pen Gen Data
        G6Debug = 101, //Section for G6 debug data
        G6DebugFlashData = 102, //Section for G6 flash data data
        G6DebugBootloaderParams = 103, //Section for G6 flash data data
        Status = 170,
        Footer = 255, // Frame checksum
    }

    public enum ReportModes : byte
    {
        // Single modes
        DFT = 0x01, //DFT
        TS = 0x02, //TS
        MAG = 0x04, //Magnitude and Phase
        Blob = 0x08, //Blobs
        Pen = 0x10, //Pen
        Report = 0x20, //Report
        // Combinations
        MultiFrame = MAG | Report // basically for Feasibilty
    }
}
