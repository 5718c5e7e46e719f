/*
 * Defines the byte layouts exchanged with the pen: a 12-byte header, device firmware update (DFU)
 * payloads, and fixed-size request and response structs. The four DFU structs implement FromBytes
 * and ToBytes by hand, placing each field at a fixed offset with BitConverter and bit masks. The
 * other structs have no such methods and depend on their field order, Pack = 1 and MarshalAs
 * sizes. PenBleTransportFactory uses PenHeaderPayload as the header type of its BLE transport and
 * fills it through CreateHeader. Its GATT adapters return GetPenIdResponse and
 * BatteryStatusPayload through StructByteConverter.
 */
using ProtocolManager;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Stylus.PenToolsCommon
{    
    /// <summary>
    /// Wire payloads for the pen protocol; all structs use Pack = 1 so their marshalled size
    /// matches the byte layout on the wire.
    /// </summary>
    public class Payloads
    {
        /// <summary>
        /// The values run from 0 to 17, so each fits the one-byte ReturnCode field of
        /// PenHeaderPayload once cast. CreateHeader leaves that field at 0, which is SUCCESS here.
        /// </summary>
        public enum eHeaderReturnCodes
        {
            SUCCESS = 0,
            UNKNOWN_START_BYTE = 1,
            UNKNOWN_MSG_CODE = 2,
            UNKNOWN_HOST_ADDRESS = 3,
            UNKNOWN_CLIENT_ADDRESS = 4,
            UNKNOWN_MSG_TYPE = 5,
            MISSING_PACKET = 6,
            WRONG_CHECKSUM = 7,
            PARAMETER_INVALID = 8,
            OPERATION_FAILED = 9,
            WRONG_MSG_SIZE = 10,
            TEST_MSG_NOT_ENABLED = 11,
            NO_BURNED_PARAMETERS = 12,
            INVALID_OPERATION_SET_NVM_AFTER_VOLATILE = 13,
            INVALID_OPERATION_SET_VOLATILE_AFTER_NVM = 14,
            MSG_RECEIVE_FAILED_TIMEOUT = 15,
            MSG_RECEIVE_FAILED_WRONG_LENGTH = 16,
            DEVICE_NOT_READY = 17
        }

        /// <summary>
        /// Byte-backed so that a value can be stored directly in the TypeAndAddress byte of the
        /// header.
        /// </summary>
        public enum eHeaderTypeAndAddress : byte
        {
            MCU = 0,
            BLE = 1
        }
                
        /*
         * Common Payloads
         */
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PenHeaderPayload : IHeader
        {
            /// <summary>
            /// CreateHeader fills this with a clone of the shared start-byte constant, so changing
            /// one header's array leaves the constant and other headers untouched.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] StartBytes;
            public byte TypeAndAddress;
            /// <summary>
            /// CreateHeader sets this from an EPenOpCodes value cast to byte; the transport
            /// adapters are registered per header, and so per opcode.
            /// </summary>
            public byte MessageCode { get; set; }
            public byte Sequence;
            public byte ReturnCode;
            /// <summary>
            /// The fields add up to 4+1+1+1+1+2+1+1 = 12 bytes.
            /// </summary>
            public ushort Length { get; set; }
            public byte Reserved;
            /// <summary>
            /// Kept as a single byte so the checksum occupies one byte of the header; the int
            /// Checksum property below is its only accessor.
            /// </summary>
            byte _checksum;
            /// <summary>
            /// Assigning 0x1FF stores 0xFF, because the setter casts to byte.
            /// </summary>
            public int Checksum { get { return _checksum; } set { _checksum = (byte)value; } }
        }

        /// <summary>
        /// Read and written as 16 bytes: a 3-byte reserved field, token at byte 3, then three
        /// 32-bit fields at 4, 8 and 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DfuOfferReaponsePayload : ISerializablePayloadData
        {
            /// <summary>
            /// Typed as uint, but on the wire it shares its 4-byte slot with token, as ToBytes
            /// shows.
            /// </summary>
            public uint reserved1;
            public byte token;
            public uint reserved2;
            public uint reject_reason;
            public uint status;

            /// <summary>
            /// Returns false without touching offset when fewer than 16 bytes are given; otherwise
            /// offset advances by 15.
            /// </summary>
            public bool FromBytes(byte[] bytes, ref uint offset, int length)
            {
                // Only length is checked, not bytes.Length, so offset + 16 must lie inside bytes;
                // otherwise BitConverter throws.
                if (length < 16 /*sizeof(DfuOfferReaponsePayload)*/)
                {
                    return false;
                }

                this.reserved1 = (uint)(bytes[offset] >> 16 + bytes[offset + 1] >> 8 + bytes[offset + 2]);
                offset += 3;
                // The token sits in the fourth byte of the payload, after the 3-byte reserved
                // field.
                token = bytes[offset];
                offset += 1;
                // BitConverter follows the machine's byte order, which is little-endian on the
                // usual .NET platforms, and ToBytes uses the same calls.
                reserved2 = BitConverter.ToUInt32(bytes, (int)offset);
                offset += 4;
                reject_reason = BitConverter.ToUInt32(bytes, (int)offset);
                offset += 4;
                status = BitConverter.ToUInt32(bytes, (int)offset);
                offset += 4;

                return true;
            }

            /// <summary>
            /// reserved1 is written as 4 little-endian bytes, and token then overwrites byte 3, so
            /// only its low 3 bytes survive.
            /// </summary>
            public byte[] ToBytes()
            {
                // Fixed at 16 bytes, the same size FromBytes requires as its minimum.
                int length = 16;
                byte[] retBytes = new byte[length];

                BitConverter.GetBytes(reserved1).CopyTo(retBytes, 0);
                retBytes[3] = token;
                BitConverter.GetBytes(reserved2).CopyTo(retBytes, 4);
                BitConverter.GetBytes(reject_reason).CopyTo(retBytes, 8);
                BitConverter.GetBytes(status).CopyTo(retBytes, 12);
                return retBytes;
            }
        }

        /// <summary>
        /// Byte 1 packs three fields: bits 0-5 reserved1, bit 6 forceImidiateReset, bit 7
        /// forceIgnore.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DfuOfferPayload : ISerializablePayloadData
        {

            /// <summary>
            /// Byte 0 holds segment, byte 1 the packed flags, byte 2 componentID, byte 3 token, and
            /// bytes 4, 8 and 12 the three 32-bit fields.
            /// </summary>
            public byte segment;
            public byte reserved1;
            public byte forceImidiateReset;
            public byte forceIgnore;
            public byte componentID;
            public byte token;
            public uint fwVersion;
            public uint variants;
            public uint reserved2;

            /// <summary>
            /// Reads 1+1+1+1+4+4+4 = 16 bytes, so on success offset ends 16 past where it started.
            /// As elsewhere, offset + 16 must lie within bytes.
            /// </summary>
            public bool FromBytes(byte[] bytes, ref uint offset, int length)
            {
                if (length < 16 /*sizeof(DfuOfferPayload)*/)
                {
                    return false;
                }

                segment = bytes[offset];
                offset += 1;
                reserved1 = (byte)(bytes[offset] & 0x3F);
                // A flags byte of 0xC5 gives reserved1 = 5, forceImidiateReset = 1 and forceIgnore
                // = 1.
                forceImidiateReset = (byte)((bytes[offset] & 0x40) >> 6);
                forceIgnore = (byte)((bytes[offset] & 0x80) >> 7);
                offset += 1;
                componentID = bytes[offset];
                offset += 1;
                token = bytes[offset];
                offset += 1;
                fwVersion = BitConverter.ToUInt32(bytes, (int)offset);
                offset += 4;
                variants = BitConverter.ToUInt32(bytes, (int)offset);
                offset += 4;
                reserved2 = BitConverter.ToUInt32(bytes, (int)offset);
                offset += 4;

                return true;
            }

            /// <summary>
            /// Any non-zero flag value is written as a single set bit, so reading it back always
            /// yields 0 or 1.
            /// </summary>
            public byte[] ToBytes()
            {
                int length = 16;
                byte[] retBytes = new byte[length];

                retBytes[0] = segment;
                // The mask keeps reserved1 out of the flag bits: a reserved1 of 0x45 is written as
                // 0x05.
                retBytes[1] = (byte)(reserved1 & 0x3F);
                if (forceImidiateReset != 0)
                {
                    retBytes[1] |= 0x40;
                }
                if (forceIgnore != 0)
                {
                    retBytes[1] |= 0x80;
                }
                retBytes[2] = componentID;
                retBytes[3] = token;
                BitConverter.GetBytes(fwVersion).CopyTo(retBytes, 4);
                BitConverter.GetBytes(variants).CopyTo(retBytes, 8);
                BitConverter.GetBytes(reserved2).CopyTo(retBytes, 12);
                return retBytes;


            }
        }

        /// <summary>
        /// Variable-length block: an 8-byte header (flags, total length, sequence, address)
        /// followed by msgLength - 8 data bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DfuContentPayload : ISerializablePayloadData
        {
            /// <summary>
            /// Each flag holds the value of its bit field after shifting: 0 or 1 for the single-bit
            /// flags, 0-3 for flagReserved2 and 0-7 for flagReserved1.
            /// </summary>
            public byte flagReserved1;

            public byte flagVerify;

            public byte flagReserved2;

            public byte flagLastBlock;

            public byte flagFirstBlock;

            /// <summary>
            /// Counts the 8 header bytes plus the data. Being one byte, it is at most 255, which
            /// allows at most 247 data bytes.
            /// </summary>
            public byte msgLength;

            /// <summary>
            /// Signed, so sequence values of 0x8000 and above read back as negative numbers.
            /// </summary>
            public short sequence;

            public uint address;

            public byte[] data;

            /// <summary>
            /// The first check compares against msgLength still held from before the call; the byte
            /// read from the buffer is checked again once it has been parsed.
            /// </summary>
            public bool FromBytes(byte[] bytes, ref uint offset, int length)
            {
                if (length < 8 || length < msgLength)
                {
                    return false;
                }

                // Parsing advances a local cursor, and offset changes only on success. A false
                // return from the second check still leaves the flags and msgLength already
                // overwritten.
                int currentPointer = (int)offset;

                // Flag byte layout: bits 0-2 reserved1, bit 3 verify, bits 4-5 reserved2, bit 6
                // last block, bit 7 first block.
                flagReserved1 = (byte)(bytes[currentPointer] & 7);
                flagVerify = (byte)((bytes[currentPointer] & 8) >> 3);
                flagReserved2 = (byte)(((bytes[currentPointer] & 48) >> 4)); //can be used to indicate what kind of service pack  
                flagLastBlock = (byte)(((bytes[currentPointer] & 64) >> 6));
                flagFirstBlock = (byte)(((bytes[currentPointer] & 128) >> 7));

                currentPointer += 1;
                msgLength = (byte)(bytes[currentPointer]);

                // msgLength counts the 8 header bytes, so values below 8 are rejected, and the
                // whole block must fit inside the buffer.
                if (msgLength < 8 || length < msgLength || (int)offset + msgLength > bytes.Length)
                {
                    return false;
                }

                currentPointer += 1;
                // Sequence occupies bytes 2-3 of the block and address bytes 4-7; the data starts
                // at byte 8.
                sequence = BitConverter.ToInt16(bytes, (int)(currentPointer));

                currentPointer += 2;
                address = BitConverter.ToUInt32(bytes, (int)(currentPointer));

                currentPointer += 4;

                // A msgLength of 40 gives 32 data bytes; a msgLength of exactly 8 gives an empty
                // array.
                data = new byte[msgLength - 8];
                // A msgLength of exactly 8 skips the copy, leaving data as an empty array rather
                // than null.
                if (data.Length > 0)
                {
                    Array.Copy(bytes, currentPointer, data, 0, msgLength - 8); //copy only the data which is (totalLength - first 8 bytes)
                }                    

                // Here currentPointer equals offset + 8, so offset becomes offset + msgLength. For
                // example, offset 12 with msgLength 40 gives a cursor of 20 and a new offset of 20
                // - 8 + 40 = 52.
                offset = (uint)(currentPointer - 8) + msgLength;

                return true;
            }

            /// <summary>
            /// msgLength is copied as given and is not recomputed from data, so the caller must set
            /// it to 8 + data.Length.
            /// </summary>
            public byte[] ToBytes()
            {
                // A null or empty data array yields only the 8-byte header.
                int length = 8;
                if( (data != null) && (data.Length > 0) )
                {
                    length += data.Length;
                }
                
                byte[] retBytes = new byte[length];

                // Each field is masked to its width before shifting, so out-of-range values cannot
                // spill into neighbouring bits. For example, flagVerify = 3 sets only bit 3, and
                // first, last and verify all set give 0x80 | 0x40 | 0x08 = 0xC8.
                retBytes[0] = (byte)(flagReserved1 & 7);
                retBytes[0] |= (byte)((1 & flagVerify) << 3);
                retBytes[0] |= (byte)((flagReserved2  & 3) << 4);
                retBytes[0] |= (byte)((1 & flagLastBlock) << 6); 
                retBytes[0] |= (byte)((1 & flagFirstBlock) << 7);
                retBytes[1] = msgLength;
                BitConverter.GetBytes(sequence).CopyTo(retBytes, 2);
                BitConverter.GetBytes(address).CopyTo(retBytes, 4);
                if ((data != null) && (data.Length > 0))
                {
                    Array.Copy(data, 0, retBytes, 8, data.Length); 
                }
                return retBytes;   
            }
        }

        /// <summary>
        /// 16 bytes on the wire: sequence, reserved1, status at byte 4, a 3-byte reserved2 at 5,
        /// then reserved3 and reserved4 at 8 and 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DfuStatusPayload : ISerializablePayloadData
        {
            /// <summary>
            /// Sequence takes bytes 0-1, reserved1 bytes 2-3 and status byte 4.
            /// </summary>
            public short sequence;
            public short reserved1;
            public byte status;
            public int reserved2;
            public int reserved3;
            public int reserved4;

            public bool FromBytes(byte[] bytes, ref uint offset, int length)
            {
                if (length < 16 /*sizeof(DfuStatusPayload)*/)
                {
                    return false;
                }

                // A local cursor is used, and offset is assigned once at the end. As in the other
                // parsers, bytes must hold 16 bytes from offset.
                int currentPointer = (int)offset;

                sequence = BitConverter.ToInt16(bytes, (int)(currentPointer));
                currentPointer += 2;

                reserved1 = BitConverter.ToInt16(bytes, (int)(currentPointer));
                currentPointer += 2;

                status = bytes[currentPointer];
                currentPointer += 1;

                // A 4-byte read masked to 24 bits, since the field occupies only bytes 5-7 before
                // reserved3.
                reserved2 = BitConverter.ToInt32(bytes, (int)(currentPointer)) & 0x00FFFFFF;
                // The cursor moves by 3 rather than 4, so reserved3 starts at byte 8 and overlaps
                // the last byte of the 4-byte read above.
                currentPointer += 3;

                reserved3 = BitConverter.ToInt32(bytes, (int)(currentPointer));
                currentPointer += 4;

                reserved4 = BitConverter.ToInt32(bytes, (int)(currentPointer));
                // Offset ends 16 bytes past its starting value.
                offset = (uint)(currentPointer) + 4; 

                return true;
            }

            /// <summary>
            /// Always produces 16 bytes, mirroring the offsets FromBytes reads.
            /// </summary>
            public byte[] ToBytes()
            {
                int length = 16;
                byte[] retBytes = new byte[length];

                BitConverter.GetBytes(sequence).CopyTo(retBytes, 0);
                BitConverter.GetBytes(reserved1).CopyTo(retBytes, 2);
                retBytes[4] = status;
                // Copies bytes 1-3 of the little-endian value into 5-7, the opposite of the low 3
                // bytes that FromBytes reads.
                Array.Copy(BitConverter.GetBytes(reserved2), 1, retBytes, 5, 3);
                BitConverter.GetBytes(reserved3).CopyTo(retBytes, 8);
                BitConverter.GetBytes(reserved4).CopyTo(retBytes, 12);

                return retBytes;
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SendTokenActionPayload
        {
           /// <summary>
           /// A fixed 16-byte token with no hand-written serializer, so its layout comes only from
           /// marshalling.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
           public byte[] token;
        }

        
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BatteryStatusPayload
        {
            /// <summary>
            /// 1+1+1+2+1 = 6 bytes. The BatteryService adapter fills only batteryPrecentage, so the
            /// other fields go out as zero.
            /// </summary>
            public byte chargingStatus;
            public byte batteryPrecentage;
            public byte faultReg;
            public short fieldStrength;
            public byte batteryLife;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLETestMode
        {
            /// <summary>
            /// Modes are int-backed while the mode field below is a byte, so a value must be cast
            /// to fit it.
            /// </summary>
            public enum eBLETestModes : int
            {
                Normal = 0,
                DTM = 1,
                ContineusWave = 2,
                ModulatedCarrier = 3,
                RX =4
            }
            public byte mode;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FieldTestCommandBLETransportPayload
        {
            /// <summary>
            /// 1+1+1+1+4+4+4 = 16 bytes.
            /// </summary>
            public byte command;
            public byte subCommand;
            public byte status;
            public byte reserved1;
            public uint flags;
            public uint reserved2;
            public uint reserved3;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FieldTestCommandResponsePayload
        {
            /// <summary>
            /// Two shorts, 4 bytes in total.
            /// </summary>
            public short reserved1;
            public short reserved2;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FieldTestCommandPayload
        {
            /// <summary>
            /// The 16-byte code followed by four single bytes gives a 20-byte struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] code;
            public byte enabled;
            public byte reserved1;
            public byte reserved2;
            public byte reserved3;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FlashParamsResponsePayload
        {
            public int tipUnique;
            public short fullPressure;
            public short inkPressure;
            public short hoverPressure;
            public short csCalibration;
            /// <summary>
            /// Reserved padding of 232 bytes, which keeps the marshalled struct at 244 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 232)]
            public byte[] reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GetChargingStateResponsePayload
        {
            /// <summary>
            /// The same 6-byte layout as BatteryStatusPayload, with the first byte named status.
            /// </summary>
            public byte status;
            public byte batteryPecentage;
            public byte faultReg;
            public short fieldStrength;
            public byte  batteryLife;
        }
                
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GetFwVersionResponsePayload
        {
            /// <summary>
            /// 4+1+1+2 = 8 bytes.
            /// </summary>
            public UInt32 FwVersion;
            public byte HwRevision;
            public byte isDevBoard;
            public short reserved2;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GetFwVersionResponsePayloadBluetooht
        {
            /// <summary>
            /// 4 single bytes, 12 component IDs and 12 four-byte versions, 64 bytes in total.
            /// </summary>
            public byte componontsCount;
            public byte reserved1;
            public byte reserved2;
            public byte HwRevision;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] componentsIDs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public UInt32[] fwVersion;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GetPenIdResponse
        {
            /// <summary>
            /// The struct declares no CharSet, so the default ANSI marshalling writes each char as
            /// one byte, giving 16 bytes. The GATT adapter copies up to 16 serial characters into
            /// it and leaves the rest as zero.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] serialNumber;
            public UInt32 penID;
            public UInt32 version;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GetIDResponse
        {
            /// <summary>
            /// A single 32-bit value.
            /// </summary>
            public UInt32 id;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GetSetFlashParamsPayload
        {
            /// <summary>
            /// Adds a leading setget byte to the same fields as FlashParamsResponsePayload, here
            /// unsigned, giving 1+4+8+232 = 245 bytes.
            /// </summary>
            public byte setget;
            public UInt32 tipUnique;
            public UInt16 fullPressure;
            public UInt16 inkPressure;
            public UInt16 hoverPressure;
            public UInt16 csCalibration;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 232)]
            public byte[] reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GetSetPenIdPayload
        {
            /// <summary>
            /// 4+12+12+22+2 = 52 bytes.
            /// </summary>
            public UInt32 penID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] newProcessedPenID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] newProcessedPenIDAware;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public byte[] legacyProcessedPenID;
            public UInt16 reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LedTestModePayload
        {
            /// <summary>
            /// One byte, so the marshalled struct is a single byte.
            /// </summary>
            public byte enabled;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SetLedStatePayload
        {
            /// <summary>
            /// Two one-byte states, white first and then red.
            /// </summary>
            public byte whiteLedState;
            public byte redLedState;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SetLoggingPayload
        {
            /// <summary>
            /// 4 single bytes, a 32-bit value and an 8-byte list, 16 bytes in total.
            /// </summary>
            public byte loggerFlags;
            public byte loggerLevelBitmask;
            public byte subsystemCount;
            public byte reserved;
            public UInt32 stopOnMessage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] subsystemList;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SetLoggingResponsePayload
        {
            /// <summary>
            /// 4+4+4 single bytes, 12 bytes in total.
            /// </summary>
            public UInt32 crc;
            public UInt32 timestamp;
            public byte flags;
            public byte levelMin;
            public byte levelMax;
            public byte reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SetStreamingPayload
        {
            /// <summary>
            /// 1+1+2+1+1 = 6 bytes, with the interval as a signed 16-bit value.
            /// </summary>
            public byte streamingDest;
            public byte messageType;
            public short streamingFlashParamsInterval;
            public byte duration;
            public byte reserved;
        }
    }
}
