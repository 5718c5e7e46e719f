/*
 * Converts a SoftTouch capture file into an Insight record file plus a CSV index. Each source
 * record is an IntelHeader (64 bytes), then a FrameHeader (12 bytes), then a run of UFrameHeader
 * (16 bytes) and payload pairs. ParseOneRecord reads one such record and returns its payloads, and
 * WriteOneRecord wraps each payload in an Insight record header, a packet header and a validity
 * footer before appending it. ConvertToInsight drives this loop, resetting and then updating the
 * three counters that the read-only properties expose. GetDataOffsets and the ranged
 * ConvertToInsight walk records by header only, using IntelHeader.DataLength to jump to the next
 * record.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SoftTouch2InsightConverter
{
    public class Converter
    {
        /// <summary>
        /// These are per-run counters, cleared by ResetStats at the start of each ConvertToInsight
        /// call. They count records that yielded at least one payload, payloads written, and
        /// payloads whose write returned false.
        /// </summary>
        private uint mReadedPackets = 0;
        /// <summary>
        /// This 16-bit count also becomes InsightPacketHeader.Counter for the next packet written,
        /// so in an unchecked context it wraps to 0 after 65535.
        /// </summary>
        private UInt16 mConvertedPackets = 0;
        private uint mRejectedPacktes = 0;

        /// <summary>
        /// Lists, for each record, the file position just after its first micro-frame header and
        /// the number of bytes left in the record after that point. DataLength counts the bytes
        /// after the IntelHeader, so subtracting the FrameHeader (12) and one UFrameHeader (16)
        /// gives the rest. Example: a record at 0 with DataLength 100 yields (92, 72), and the next
        /// record is read at 92 + 72 = 164. The walk stops at end of file or when an Intel or frame
        /// header no longer fits.
        /// </summary>
        public Tuple<long, long>[] GetDataOffsets(string SourceFile)
        {
            List<Tuple<long, long>> OffsetAndLenght = new List<Tuple<long, long>>();
            IntelHeader IntelH = new IntelHeader();
            FrameHeader FrameH = new FrameHeader();
            UFrameHeader UFrameH = new UFrameHeader();
            long AdditionalData = 0;
            using (FileStream fsInFile = new FileStream(SourceFile, FileMode.Open, FileAccess.Read))
            {
                bool ret = true;
                while ((fsInFile.Position < fsInFile.Length) && ret == true)
                {
                    fsInFile.Position += AdditionalData;
                    ret = ReadHeaderFromFile<IntelHeader>(fsInFile, ref IntelH);
                    if (ret)
                    {
                        ret = ReadHeaderFromFile<FrameHeader>(fsInFile, ref FrameH);
                        if (ret)
                        {
                            ReadHeaderFromFile<UFrameHeader>(fsInFile, ref UFrameH);
                            AdditionalData =
                                IntelH.DataLength -
                                Marshal.SizeOf(UFrameH) - Marshal.SizeOf(FrameH);
                            {
                                OffsetAndLenght.Add(
                                    new Tuple<long, long>
                                    (
                                        fsInFile.Position,
                                        AdditionalData
                                    )
                                );
                            }
                        }
                    }
                }
                return OffsetAndLenght.ToArray();
            }
        }


        /// <summary>
        /// This is the magic value that marks an IntelHeader as sent from the LFF device. Only
        /// headers with this value pass CompatabilityID on as the sensor index.
        /// </summary>
        private const uint lff_magic_number = 0xDDCCBBAA;
    
    
        private static bool IsIntelHeaderSentFromLFFevice(IntelHeader header)
        {
            return (header.Magic == lff_magic_number);
        }


        /// <summary>
        /// This function parses a file received from SoftTouch and writes the modified 
        /// file into a file to be read by Insight
        /// </summary>
        /// <param name="SourceFile"></param>
        /// <param name="TargetFile"></param>
        /// <param name="CSVFile"></param>
        /// <param name="ProgressUpdater"></param>
        /// <returns></returns>
        public bool ConvertToInsight(string SourceFile, string TargetFile, string CSVFile, Action<int> ProgressUpdater, int From, int To)
        {
            bool Status = true;
            double Progress = 0;
            ResetStats();
            List<byte[]> Buffers = null;
            if (!File.Exists(SourceFile))
            {
                return false;
            }


            // Open files to read from/write to
            FileStream FilteReader = new FileStream(SourceFile, FileMode.Open, FileAccess.Read);
            // The target file is recreated on each run and the CSV writer overwrites CSVFile. All
            // three streams are closed only after the record loop ends.
            FileStream FileWriter = new FileStream(TargetFile, FileMode.Create, FileAccess.Write);
            StreamWriter CSVWriter = new StreamWriter(CSVFile);



            // ParseOneRecord writes one CSV row per micro-frame, in the column order of this
            // header line.
            CSVWriter.WriteLine($"ID,Offset,Intel Data Type,Intel Data len,Frame index,Num of UFrames,UFrame index,Uframe Type,UFrame Len,Sections");

            IntelHeader IntelH = new IntelHeader();
            FrameHeader Frame = new FrameHeader();
            UFrameHeader UFrame = new UFrameHeader();
            long AdditionalData = 0;
            int index = 0;

            // Skips the first From records without converting them, using the same header-only
            // jump as GetDataOffsets. A failed Intel or frame header read sets Status false, which
            // also prevents the conversion loop from running. Example: From = 10 leaves the reader
            // at the start of the eleventh record.
            while( Status && (index < From) ) {
                Trace.WriteLine($"index {index}, offset {FilteReader.Position}");
                Status = ReadHeaderFromFile<IntelHeader>(FilteReader, ref IntelH);
                if (Status)
                {
                    Status = ReadHeaderFromFile<FrameHeader>(FilteReader, ref Frame);
                    if (Status)
                    {
                        ReadHeaderFromFile<UFrameHeader>(FilteReader, ref UFrame);
                        AdditionalData =
                            IntelH.DataLength -
                            Marshal.SizeOf(UFrame) - Marshal.SizeOf(Frame);
                        FilteReader.Position += AdditionalData;
                        index++;
                    }
                }
            }


            // Converts at most To - From records that produced payloads; records with no
            // micro-frames still move the reader on but are not counted. Example: From = 10 and To
            // = 15 converts five records after the skipped ten. If To is not above From, nothing
            // is converted.
            while ((FilteReader.Position < FilteReader.Length) & Status & (mReadedPackets < (To - From)))
            {
                byte Source = 0;
                Status = ParseOneRecord(ref FilteReader, ref CSVWriter, out Buffers, out Source);

                // Source stays 0 unless the record carries the LFF magic. WriteOneRecord stores
                // Source plus one as the SensorId.
                if (Status && Buffers != null && Buffers.Any())
                {
                    mReadedPackets++;
                    foreach (byte[] item in Buffers)
                    {

                        // Status ends up holding the result of the last payload write in the
                        // record, so only that write decides whether the outer loop continues.
                        Status = WriteOneRecord(ref FileWriter, item, Source);
                        if (Status)
                        {
                            mConvertedPackets++;
                        }
                        else
                        {
                            mRejectedPacktes++;
                        }
                    }
                }

                // Progress is the percentage of the source read so far. The callback fires only
                // when progress has grown by more than 5 points since the last report. Example:
                // after a report at 5.3, the next report comes once progress passes 10.3.
                double CurrentProgress = (((double)FilteReader.Position) / FilteReader.Length) * 100;
                if (CurrentProgress - Progress > 5)
                {
                    Progress = CurrentProgress;
                    if (ProgressUpdater != null)
                    {
                        ProgressUpdater((int)CurrentProgress);
                    }
                }
            }

            FilteReader.Close();
            FileWriter.Close();
            CSVWriter.Close();
            return Status;
        }

        /// <summary>
        /// Converts the whole file with no progress callback.
        /// </summary>
        public bool ConvertToInsight(string SourceFile, string TargetFile, string CSVFile)
        {
            return ConvertToInsight(SourceFile, TargetFile, CSVFile, null);
        }


        /// <summary>
        /// This function parses a file received from SoftTouch and writes the modified 
        /// file into a file to be read by Insight
        /// </summary>
        /// <param name="SourceFile"></param>
        /// <param name="TargetFile"></param>
        /// <param name="CSVFile"></param>
        /// <param name="ProgressUpdater"></param>
        /// <returns></returns>
        public bool ConvertToInsight(string SourceFile, string TargetFile, string CSVFile, Action<int> ProgressUpdater)
        {
            bool Status = true;
            double Progress = 0;
            ResetStats();
            List<byte[]> Buffers = null;
            if (!File.Exists(SourceFile))
            {
                return false;
            }

            // Open files to read from/write to
            FileStream FilteReader = new FileStream(SourceFile, FileMode.Open, FileAccess.Read);
            FileStream FileWriter = new FileStream(TargetFile, FileMode.Create, FileAccess.Write);
            StreamWriter CSVWriter = new StreamWriter(CSVFile);
            CSVWriter.WriteLine($"ID,Offset,Intel Data Type,Intel Data len,Frame index,Num of UFrames,UFrame index,Uframe Type,UFrame Len,Sections");
            // This is the same record loop as the ranged overload, but with no skip and no record
            // limit. It runs until end of file or the first parse failure.
            while ((FilteReader.Position < FilteReader.Length) & Status)
            {
                byte Source = 0;
                Status = ParseOneRecord(ref FilteReader, ref CSVWriter, out Buffers, out Source);
                if (Status && Buffers != null && Buffers.Any())
                {
                    mReadedPackets++;
                    foreach (byte[] item in Buffers)
                    {
                        Status = WriteOneRecord(ref FileWriter, item, Source);
                        if (Status)
                        {
                            mConvertedPackets++;
                        }
                        else
                        {
                            mRejectedPacktes++;
                        }
                    }
                }

                double CurrentProgress = (((double)FilteReader.Position) / FilteReader.Length) * 100;
                if (CurrentProgress - Progress > 5)
                {
                    Progress = CurrentProgress;
                    if (ProgressUpdater != null)
                    {
                        ProgressUpdater((int)CurrentProgress);
                    }
                }
            }

            FilteReader.Close();
            FileWriter.Close();
            CSVWriter.Close();
            return Status;
        }


        /// <summary>
        /// This function parses a record received from SoftTouch to byte array
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="CSVStream"></param>
        /// <param name="Buffers"></param>
        /// <returns></returns>
        private bool ParseOneRecord(ref FileStream Stream, ref StreamWriter CSVStream, out List<byte[]> Buffers, out byte SensorIdex)
        {
            byte[] Buffer = null;
            SensorIdex = 0;

            Buffers = new List<byte[]>();
            IntelHeader IntelH = new IntelHeader();
            FrameHeader Frame = new FrameHeader();
            UFrameHeader UFrame = new UFrameHeader();
            // Reads one complete record from the current position and leaves the stream at the
            // start of the next record. The offset before the Intel header goes into the CSV. The
            // position just after the Intel header anchors the final skip, because DataLength
            // counts the bytes that follow that header.
            long OffsetBeforeReadIntelHeader = Stream.Position;
            if (!ReadHeaderFromFile<IntelHeader>(Stream, ref IntelH))
            {
                return false;
            }

            long IntelHeadLastOffset = Stream.Position;


            if (!ReadHeaderFromFile<FrameHeader>(Stream, ref Frame))
            {
                return false;
            }

            // Only headers carrying the LFF magic pass CompatabilityID through as the sensor
            // index; every other header maps to 0.
            SensorIdex = IntelH.CompatabilityID;
            if (!IsIntelHeaderSentFromLFFevice(IntelH))
            {
                SensorIdex = 0;
            }


            ushort NumOfUframes = Frame.NumOfUframes;
            // A record with NumOfUframes 0 returns true with an empty Buffers list, which callers
            // skip without counting.
            for (int i = 0; i < NumOfUframes; i++)
            {
                if (!ReadHeaderFromFile<UFrameHeader>(Stream, ref UFrame))
                {
                    return false;
                }

                uint DataLength = UFrame.DataLength;
                // DataLength is unsigned, so this test catches only zero.
                if ((long)DataLength <= 0)
                {
                    Console.WriteLine($"Intel frame size is {DataLength} bytes ! ");
                    return false;
                }

                // A payload that would run past end of file makes this method return false, and
                // the caller then stops with Status false.
                if ((long)DataLength + Stream.Position > Stream.Length)
                {
                    Console.WriteLine($"Need to read {DataLength} bytes but offset is {Stream.Position} and File size is {Stream.Length} ");
                    return false;
                }
                Buffer = new byte[DataLength];
                Stream.Read(Buffer, 0, (int)DataLength);
                Buffers.Add(Buffer);


                System.Collections.Generic.HashSet<SectionType> Sections = new System.Collections.Generic.HashSet<SectionType>();
                string sections = string.Empty;
                // The Sections column lists each section type found, in the form
                // "(Header)(Topology)". It stays empty when a section header in the payload is cut
                // off.
                if ( InsightProtocol.ExtractSectionTypesFromBuffer(Buffer, out Sections) )
                {
                    sections = Sections.Aggregate(sections, (current, t) => current + $"({t})");
                }

                CSVStream.WriteLine($"{IntelH.CompatabilityID:d1},0x{OffsetBeforeReadIntelHeader:X8},0x{IntelH.DataType:x},0x{IntelH.DataLength:x8},{Frame.FrameIndex},{Frame.NumOfUframes},{UFrame.Index},0x{UFrame.DataType:x},{UFrame.DataLength},{sections}");


            }
            // Jumps over any bytes that DataLength declares beyond what the frame and micro-frames
            // used. Example: DataLength 200 with one 100-byte payload consumes 12 + 16 + 100 = 128
            // bytes, so the stream skips 72. If more than DataLength was consumed, the position is
            // left where it is.
            long OffsetDifference = Stream.Position - IntelHeadLastOffset;
            if (OffsetDifference < IntelH.DataLength)
            {
                Stream.Position += IntelH.DataLength - OffsetDifference;
            }
            return true;
        }


        /// <summary>
        /// This function reads any structure from filesteam
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fs"></param>
        /// <param name="Header"></param>
        /// <returns></returns>
        private bool ReadHeaderFromFile<T>(FileStream fs, ref T Header) where T : struct
        {
            // When the struct would run past end of file, this returns false before reading and
            // leaves the position unchanged. A short read returns false after the position has
            // already moved.
            int size = Marshal.SizeOf(typeof(T));
            //Check that file has headers to read
            if (fs.Position + size > fs.Length)
            {
                return false;
            }

            byte[] Buffer = new byte[size];

            //Check that the whole header has been read
            if (fs.Read(Buffer, 0, size) != size)
            {
                return false;
            }

            uint offset = 0;
            return CastHelper.FastBytesToStruct<T>(Buffer, ref offset, ref Header);
        }

        /// <summary>
        /// This function encapsulates byte array to
        /// record header + packet header + Insight message and footer and then appends to the a file
        /// </summary>
        /// <param name="File"></param>
        /// <param name="Buffer"></param>
        /// <returns></returns>
        private bool WriteOneRecord(ref FileStream File, byte[] Buffer, byte SensorId)
        {
            if (Buffer == null)
            {
                return false;
            }


            // The output layout is the record header (5 bytes), the packet header (7), the
            // payload, then the validity footer (12). Example: a 100-byte payload gives DataSize
            // 112 and record Size 7 + 100 + 12 = 119.
            byte[] validityFooter = CreateValidityFooter(Buffer);
            InsightPacketHeader PacketHeader = new InsightPacketHeader();
            // Counter takes the number of successful writes so far, so the first packet of a run
            // gets 0.
            PacketHeader.Counter = mConvertedPackets;
            PacketHeader.DataSize = (uint)(Buffer.Length + validityFooter.Length);
            PacketHeader.Type = PacketType.Single;

            byte[] For_PacketHeader = CastHelper.StrucutureToBytes(PacketHeader);

            InsightRecordHeader RecordHeader = new InsightRecordHeader();
            RecordHeader.Size = (ushort)(For_PacketHeader.Length + Buffer.Length + validityFooter.Length);
            RecordHeader.Group = Codes.Group;
            RecordHeader.Code = Codes.Code;
            // Source index 0 is written as SensorId 1.
            RecordHeader.SensorId = (byte)(SensorId + 1);
            byte[] For_RecordHeader = CastHelper.StrucutureToBytes(RecordHeader);

            File.Write(For_RecordHeader, 0, For_RecordHeader.Length);
            File.Write(For_PacketHeader, 0, For_PacketHeader.Length);
            File.Write(Buffer, 0, Buffer.Length);
            File.Write(validityFooter, 0, validityFooter.Length);
            return true;
        }



        /// <summary>
        /// Builds the same packet as WriteOneRecord but returns it in memory. NewBuffer holds the
        /// packet header, the payload and the footer in that order, without the record header
        /// bytes. Example: a 100-byte payload gives a 7 + 100 + 12 = 119-byte array.
        /// </summary>
        public bool WriteOneRecordToBuffer( byte[] Buffer, int SensorId, out byte[] NewBuffer )
        {
            NewBuffer = null;
            if (Buffer == null)
            {
                return false;
            }


            byte[] validityFooter = CreateValidityFooter(Buffer);
            InsightPacketHeader PacketHeader = new InsightPacketHeader();
            PacketHeader.Counter = mConvertedPackets;
            PacketHeader.DataSize = (uint)(Buffer.Length + validityFooter.Length);
            PacketHeader.Type = PacketType.Single;

            byte[] For_PacketHeader = CastHelper.StrucutureToBytes(PacketHeader);

            InsightRecordHeader RecordHeader = new InsightRecordHeader();
            RecordHeader.Size = (ushort)(For_PacketHeader.Length + Buffer.Length + validityFooter.Length);
            RecordHeader.Group = Codes.Group;
            RecordHeader.Code = Codes.Code;
            RecordHeader.SensorId = (byte)(SensorId + 1);
            byte[] For_RecordHeader = CastHelper.StrucutureToBytes(RecordHeader);


            int TotalBytes = 0;
            TotalBytes += For_PacketHeader.Length;
            TotalBytes += Buffer.Length;
            TotalBytes += validityFooter.Length;
            NewBuffer = new byte[TotalBytes];


            int WriteIndex = 0;
            Array.Copy(For_PacketHeader, 0, NewBuffer, WriteIndex, For_PacketHeader.Length);
            WriteIndex += For_PacketHeader.Length;

            Array.Copy(Buffer, 0, NewBuffer, WriteIndex, Buffer.Length);
            WriteIndex += Buffer.Length;

            Array.Copy(validityFooter, 0, NewBuffer, WriteIndex, validityFooter.Length);

            return true;
        }


        /// <summary>
        /// This function creates frame validation footer
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private byte[] CreateValidityFooter(byte[] Data)
        {
            // CompresssedSize takes the raw payload length. NumberOfPackets is 1, IsCommpressionOK
            // is set to 1 and both spares are 0, so only the checksum depends on the payload
            // contents.
            InsightFrameFrameValdityFooter ValidityFooter = new InsightFrameFrameValdityFooter();
            ValidityFooter.CompresssedSize = (uint)Data.Length;
            ValidityFooter.IsCommpressionOK = 1;
            ValidityFooter.NumberOfPackets = 1;
            ValidityFooter.CompresedCheckSum = this.CalcChecksum(Data);
            ValidityFooter.Spare1 = 0;
            ValidityFooter.Spare2 = 0;
            byte[] For_ValidityFooter = CastHelper.StrucutureToBytes(ValidityFooter);
            return For_ValidityFooter;
        }

        /// <summary>
        /// Sums the bytes as signed values (-128 to 127) and returns the negated sum truncated to
        /// 16 bits, so the signed sum plus the checksum is 0 modulo 65536. Example: bytes 0x10 and
        /// 0x20 sum to 48, giving 65488 (0xFFD0). Bytes 0x01 and 0xFF sum to 1 + (-1) = 0, giving
        /// 0.
        /// </summary>
        private UInt16 CalcChecksum(byte[] Data)
        {
            int cs = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                cs += (sbyte)Data[i];
            }
            return (UInt16)(0 - cs);
        }

        /// <summary>
        /// This function resets statistics
        /// </summary>
        private void ResetStats()
        {
            mReadedPackets = 0;
            mConvertedPackets = 0;
            mRejectedPacktes = 0;
        }

        /// <summary>
        /// Delegates to InsightProtocol.GetCycleHeader, which loads its template from
        /// cycleHeader.xml in the current directory.
        /// </summary>
        public byte[] GetCycleHeader(byte reportModes, byte systemState, uint timeStamp, ushort cycleIndex)
        {
            return InsightProtocol.GetCycleHeader(reportModes, systemState, timeStamp, cycleIndex);
        }


        public uint ReadedPackets
        {
            get
            {
                return this.mReadedPackets;
            }
        }

        public UInt16 ConvertedPackets
        {
            get
            {
                return this.mConvertedPackets;
            }
        }

        public uint RejectedPacktes
        {
            get
            {
                return this.mRejectedPacktes;
            }
        }
    }
}
