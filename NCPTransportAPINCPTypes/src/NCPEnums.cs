/*
 * Declares calibration result and status codes, the CLI target, pen detection states, two
 * interfaces for antenna-junction and calibration-map values, and several byte-packed structs.
 * Each struct uses sequential layout with Pack = 1, so the marshaler places fields back to back
 * with no padding and ByValArray arrays inline. Field order and field types therefore define the
 * byte layout exactly. Multi-byte fields are copied in the host's byte order.
 */
using System;
using System.Runtime.InteropServices;

namespace NCPTransportAPI.NCPTypes
{
    /// <summary>
    /// The CAL_RESULT_ members are aliases that share values 1 to 3 with Pass, Fail and InProgress,
    /// so ToString on such a value may return either name, and a switch cannot list both names of
    /// one value as cases; only CAL_RESULT_TURN_OVER (4) is a distinct value.
    /// </summary>
    public enum CalibResult : int
    {
        Unknown = 0,
        Pass = 1,
        Fail = 2,
        InProgress = 3,
        CAL_RESULT_SUCCEEDED = Pass,
        CAL_RESULT_FAILED = Fail,
        CAL_RESULT_IN_PROCESS = InProgress,
        CAL_RESULT_TURN_OVER = 4
    }

    /// <summary>
    /// These values are unrelated to CalibResult: Pass here is 0x21 (33) while CalibResult.Pass is
    /// 1, so a cast between the two enums gives an undefined value and needs an explicit mapping
    /// instead.
    /// </summary>
    public enum CalibrationStatusByte : int
    {
        InProgress = 0x63,
        Pass = 0x21,
        Failed = 0x42,
        CalibrationMagicNumber = 0xAB
    }
    

    public enum CliType : int
    {
        FW = 0,
        MW = 1
    }

    /// <summary>
    /// Backed by byte, so it takes exactly one byte as the first field of PenStatus.
    /// </summary>
    public enum PenDetectionStatus : byte
    {
        NotDetected = 0,
        Hover = 1,
        Tip = 2
    }

    /// <summary>
    /// Packed size is 5 bytes: Format at offset 0 and Capsule at offset 1, with no alignment
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CapsuleVersion
    {
        public Byte Format;
        public uint Capsule;
    }


    /// <summary>
    /// Packed size is 4 header bytes plus the 231-byte inline Data array, 235 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AntennaJunctionsComplexValue
    {
        public Byte MapType;
        public Byte ValueType;
        public byte Axis;
        public byte Aligmnent;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 231)]
        public byte[] Data;
    }

    public interface IAntennaJunctionsValue
    {
        void SetMapType(byte mapType);
        ushort GetAntennaIndex();
        void SetAntennaIndex(ushort antennaIndex);
        byte[] GetData();
        byte[] ToBytes();
        void ParseFromBuffer(byte[] buffer);
    }

    /// <summary>
    /// Has the same members as IAntennaJunctionsValue plus SetBandId.
    /// </summary>
    public interface ICalibrationMapAntennaValue
    {
        void SetMapType(byte mapType);
        ushort GetAntennaIndex();
        void SetAntennaIndex(ushort antennaIndex);
        void SetBandId(byte bandId);
        byte[] GetData();
        byte[] ToBytes();
        void ParseFromBuffer(byte[] buffer);
    }

    /// <summary>
    /// Packed size is 11 bytes: MapVersion at offset 1, MapOffset at 3, MapSize at 7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CnmMapParams
    {
        public Byte MapType;
        public UInt16 MapVersion;
        public uint MapOffset;
        public uint MapSize;
    }

    /// <summary>
    /// Two inline CnmMapParams entries of 11 bytes each, 22 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CnmReadWriteMaps
    {
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public CnmMapParams[]  MapsDataArray;
    }

    /// <summary>
    /// Packed size is 25 bytes; for example Pos_H sits at offset 10, ID at 15 and Spare1 at 24, so
    /// inserting or retyping a field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PenStatus
    {
        public PenDetectionStatus Status;
        public UInt16 Treshold_H;
        public UInt16 Treshold_V;
        public UInt16 Mag_H;
        public UInt16 Mag_V;
        public byte Pressure;
        public UInt16 Pos_H;
        public UInt16 Pos_V;
        public byte Buttons;
        public uint ID;
        public byte Battery;
        public uint Spare;
        public byte Spare1;
    }
    /// <summary>
    /// Packed size is 9 bytes: one band byte followed by two 4-byte shift values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MagShiftData
    {
        public Byte BandIndex;
        public uint CalibShift;
        public uint CalibAccuracyShift;
    }

    
    /*G6 Debug commands*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct G6DebugParamsPayload
    {
        /// <summary>
        /// The SizeConst attributes below are written as the literals 4 and 5 rather than these
        /// constants, so changing a constant does not change the 40-byte marshaled layout (4 bytes
        /// plus 16 plus 20).
        /// </summary>
        public const int WINDOWS_BITMAP_ARRAY_SIZE = 4;
        public const int ANTENNAS_BITMAP_ARRAY_SIZE = 5;

        public byte IsDebugEnable;
        public byte Action; 
        public byte DataType; 
        public byte OutputChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] WindowsBitmapArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public uint[] AntennasBitmapArray;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EmbeddedDebugReadAddrStruct
    { 
        /// <summary>
        /// Marshal.SizeOf reports 12 bytes, so only the first 4 bytes of Data are covered by the
        /// declared layout.
        /// </summary>
        public uint Address;
        public uint Length;
        public uint Data;  //must be always the last parameter (variable length)
    }

    /*MW comands*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GetZeroActivationInfo 
    {
       /// <summary>
       /// Packed size is 15 bytes: the signed tiltThreshold at offset 1 and 12 reserved bytes from
       /// offset 3.
       /// </summary>
       public byte status;
        public short tiltThreshold;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] reserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PanelAlignmentOffsetPayload
    {
        /// <summary>
        /// Packed size is 7 bytes, with OffsetValue at offset 3.
        /// </summary>
        public byte Action;
        public byte IsSupported;
        public byte PanelNumber;
        public uint OffsetValue;
    }
}
