/*
 * Reads the SoftTouch framing from a FileStream or from a byte array at a running offset. The
 * framing is an IntelHeader, then a FrameHeader, then NumOfUframes micro-frames, each a
 * UFrameHeader followed by its payload. The array readers move the offset only past what they
 * consumed, which lets RemoveSoftTouchProtocolFromBuffer walk records back to back and collect
 * headers and payloads per record. RemoveSoftTouchProtocolFromBufferWithSensorId builds on that,
 * joining each record's payloads into one array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;

namespace SoftTouch2InsightConverter
{
    /// <summary>
    /// This class is responsible for parsing SoftTouch protocol messages
    /// </summary>
    public static class SoftTouchProtocol
    {
        /// <summary>
        /// This function reads an intel header from a file stream
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public static bool ReadIntelHeader(FileStream fs, ref IntelHeader header)
        {
            return ReadStructFromStream(fs, ref header);
        }


        public static bool ReadIntelHeader(byte[] data, ref uint offset, ref IntelHeader header)
        {
            // On success the offset moves forward by the header's 64 bytes; on failure it is
            // unchanged.
            return CastHelper.BytesToStruct<IntelHeader>(data, ref offset, ref header);
        }


        /// <summary>
        /// This function reads a fream header from a file stream
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public static bool ReadFrameHeader(FileStream fs, ref FrameHeader header)
        {
            return ReadStructFromStream(fs, ref header);
        }

        public static bool ReadFrameHeader(byte[] data, ref uint offset, ref FrameHeader header)
        {
            return CastHelper.BytesToStruct<FrameHeader>(data, ref offset, ref header);
        }


        /// <summary>
        /// This function reads a micro fream header from a file stream
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public static bool ReadUFrameHeader(FileStream fs, ref UFrameHeader header)
        {
            return ReadStructFromStream(fs, ref header);
        }


        public static bool ReadUFrameHeader(byte[] data, ref uint offset, ref UFrameHeader header)
        {
            return CastHelper.BytesToStruct<UFrameHeader>(data, ref offset, ref header);
        }


        /// <summary>
        /// This function reads a structure from filestream by
        /// making sure we are in the right offset in the file
        /// read only sizeof(struct) bytes (in order to not break the iteration)  
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fs"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static bool ReadStructFromStream<T>(FileStream fs, ref T obj) where T : struct
        {
            // Fails without reading when the struct would run past end of file, keeping the stream
            // position. A short read fails after the position has moved.
            int size = Marshal.SizeOf(typeof(T));

            if (fs.Position + size > fs.Length)
            {
                return false;
            }

            byte[] data = new byte[size];

            if (fs.Read(data, 0, size) != size)
            {
                return false;
            }

            uint offset = 0;
            return CastHelper.FastBytesToStruct<T>(data, ref offset, ref obj);
        }


        /// <summary>
        /// Reads a 16-byte micro-frame header and then its payload. A zero-length payload or one
        /// running past the buffer fails, but by then the offset has already moved past the header.
        /// </summary>
        private static bool ReadUframe(byte[] Buffer, ref uint offset, ref UFrameHeader uFrameHeader, out byte[] Data)
        {
            uFrameHeader = new UFrameHeader();
            Data = null;
            bool ret = false;

            ret = ReadUFrameHeader(Buffer, ref offset, ref uFrameHeader);
            if (ret)
            {
                uint DataLength = uFrameHeader.DataLength;
                ret = (DataLength != 0);
                if (ret)
                {
                    ret = (offset + DataLength <= Buffer.Length);
                    if (ret)
                    {
                        Data = new byte[uFrameHeader.DataLength];
                        Array.Copy(Buffer, offset, Data, 0, Data.Length);
                        offset += (uint)(Data.Length);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// This function receives byte array and removes all SoftTouch protocol
        /// headers and returns only array of Info bytes
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="listIntelHeader"></param>
        /// <param name="listFrameHeader"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static bool RemoveSoftTouchProtocolFromBuffer(byte[] Data, out List<IntelHeader> listIntelHeader, out List<FrameHeader> listFrameHeader, out Dictionary<int, Tuple<UFrameHeader, byte[]>[]> messages)
        {
            // Records are read back to back: the next Intel header is expected right after the
            // last micro-frame payload, with no jump by IntelHeader.DataLength.
            uint offset = 0;


            int pktCounter = 0;
            IntelHeader intelHeader = new IntelHeader();
            FrameHeader frameHeader = new FrameHeader();
            listIntelHeader = new List<IntelHeader>();
            listFrameHeader = new List<FrameHeader>();
            messages = new Dictionary<int, Tuple<UFrameHeader, byte[]>[]>();

            Tuple<UFrameHeader, byte[]>[] microFrames;

            bool ret = false;
            do
            {
                // Stops at the first record whose Intel or frame header does not fit or that has
                // no micro-frames. Null or too-short Data ends here on the first pass, returning
                // false with empty lists.
                if (!ReadIntelHeader(Data, ref offset, ref intelHeader)
                    ||
                    !ReadFrameHeader(Data, ref offset, ref frameHeader)
                    ||
                    (frameHeader.NumOfUframes <= 0)
                )
                {
                    break;
                }

                microFrames = new Tuple<UFrameHeader, byte[]>[frameHeader.NumOfUframes];

                for (int i = 0; i < frameHeader.NumOfUframes; i++)
                {

                    UFrameHeader uFrameHeader = new UFrameHeader();
                    byte[] Info = null;

                    ret = ReadUframe(Data, ref offset, ref uFrameHeader, out Info);
                    if (!ret)
                    {
                        // A failed micro-frame leaves the rest of the array null. The record is
                        // still stored, and the outer loop resumes at the current offset.
                        break;
                    }
                    microFrames[i] = new Tuple<UFrameHeader, byte[]>(uFrameHeader, Info);
                }
                listFrameHeader.Add(frameHeader);
                listIntelHeader.Add(intelHeader);
                // The dictionary key equals the record's index in both header lists.
                messages.Add(pktCounter, microFrames);
                pktCounter++;
            } while (offset < Data.Length);

            // The result is that of the most recent micro-frame read, so a record whose last
            // micro-frame failed yields false even though earlier records were collected.
            return ret;
        }



        /// <summary>
        /// Joins each record's micro-frame payloads into one array per record, in order. Example:
        /// payloads of 10 and 20 bytes become a 30-byte array with the 10-byte payload first. A
        /// sensor ID is added only for records whose DataType is 16 and IsFrameData is 1. So
        /// sensorId can be shorter than rawBuffers, and its positions then do not match record
        /// indices.
        /// </summary>
        public static bool RemoveSoftTouchProtocolFromBufferWithSensorId(byte[] Data, out List<int> sensorId, out List<byte[]> rawBuffers)
        {
            bool bret = false;
            rawBuffers = null;

            List<IntelHeader> listIntelHeader;
            List<FrameHeader> listFrameHeader;
            Dictionary<int, Tuple<UFrameHeader, byte[]>[]> messages;
            byte[] rawBuffer = null;
            sensorId = new List<int>();
            int SummerizedBytes = 0;

            // If the strip step returns false, rawBuffers stays null and sensorId stays empty.
            if (RemoveSoftTouchProtocolFromBuffer(Data, out listIntelHeader, out listFrameHeader, out messages))
            {
                rawBuffers = new List<byte[]>();
                for (int i = 0; i < listIntelHeader.Count; i++)
                {
                    if (
                        (listIntelHeader[i].DataType == 16) &&
                        (listIntelHeader[i].IsFrameData == 1)
                        )
                    {
                        sensorId.Add((int)(listIntelHeader[i].Source));
                    }

                    Tuple<UFrameHeader, byte[]>[] arUFrames;
                    if (messages.TryGetValue(i, out arUFrames))
                    {
                        SummerizedBytes = 0;
                        foreach (var item in arUFrames)
                        {
                            if (item == null) continue;
                            UFrameHeader uFrameHeader = item.Item1;
                            byte[] uFrameData = item.Item2;
                            // Null slots left by a failed UFrame read are skipped.
                            SummerizedBytes += uFrameData.Length;
                        }
                        rawBuffer = new byte[SummerizedBytes];
                        int Index = 0;
                        foreach (var item in arUFrames)
                        {
                            if (item == null) continue;
                            byte[] uFrameData = item.Item2;
                            Array.Copy(uFrameData, 0, rawBuffer, Index, uFrameData.Length);
                            Index += uFrameData.Length;
                        }
                    }
                    rawBuffers.Add(rawBuffer);
                }
                bret = true;
            }
            return bret;
        }
    }
}
