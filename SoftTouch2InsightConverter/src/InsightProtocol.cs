/*
 * Provides helpers for Insight section data. GetCycleHeader builds a cycle header section from an
 * XML template. The Extract methods walk a payload as back-to-back sections, each led by a 4-byte
 * FeasibilitySectionHeader, and GetReportMode picks a report mode from the section types found.
 * The Sizeof methods return the marshalled sizes of the section structs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;

namespace SoftTouch2InsightConverter
{
    public static class InsightProtocol
    {
        public const SectionType TopologySectionType = SectionType.Topology;
        public const byte CycleHeaderSectionType = 0;

        public const byte TopologySectionUsages = 31;


        public const byte CycleHeaderSectionUsages = 31;

        public static byte[] GetCycleHeader(byte reportModes, byte systemState, uint timeStamp, UInt16 cycleIndex)
        {
            FeasibiltyCycleHeaderSection header = new FeasibiltyCycleHeaderSection();
            XmlSerializer xsHeader = new XmlSerializer(header.GetType());

            var path = "cycleHeader.xml";

            // The template path is relative to the current directory. The lines below then
            // overwrite every field of the section, so the template only has to deserialize.
            TextReader readerHeader = new StreamReader(path);
            header = (FeasibiltyCycleHeaderSection)xsHeader.Deserialize(readerHeader);
            readerHeader.Close();

            header.Header.SectionType = SectionType.Header;
            header.Header.Usages = InsightProtocol.CycleHeaderSectionUsages;
            // Size excludes the 4-byte section header, so the 12-byte struct gives Size 8.
            header.Header.Size = (UInt16)(Marshal.SizeOf(header) - 4);
            header.ReportModes = reportModes;
            header.SystemState = systemState;
            header.TimeStamp = timeStamp;
            header.CycleIndex = cycleIndex;
            return CastHelper.StrucutureToBytes(header);
        }

        /// <summary>
        /// Reads one section at offset: first its header, then Size data bytes. Example: at offset
        /// 0 with Size 8, Data gets bytes 4 to 11 and offset ends at 12. If the data does not fit,
        /// the method returns false with offset already past the header.
        /// </summary>
        public static bool ExtractSectionFromBuffer(byte[] buffer, ref uint offset, out FeasibilitySectionHeader header, out byte[] Data)
        {
            Data = null;
            header = new FeasibilitySectionHeader();
            bool ret = CastHelper.FastBytesToStruct<FeasibilitySectionHeader>(buffer, ref offset, ref header);
            if (ret)
            {
                UInt16 size = header.Size;
                ret = (offset + size <= buffer.Length);
                if (ret)
                {
                    Data = new byte[size];
                    Array.Copy(buffer, offset, Data, 0, Data.Length);
                    offset += size;
                }
            }
            return ret;
        }

        public static bool ExtractSectionTypesFromBuffer(byte[] buffer, out HashSet<SectionType> Sections)
        {
            bool bret = true;
            uint offset = 0;
            Sections = new HashSet<SectionType>();

            FeasibilitySectionHeader header = new FeasibilitySectionHeader();
            // Follows the Size fields from section to section, collecting each distinct type. It
            // returns false when fewer than 4 bytes remain for a header; a Size that reaches or
            // passes the end just ends the walk with true. Example: in a 20-byte buffer, a Size 8
            // section at 0 and a Size 4 section at 12 end exactly at 20.
            while (offset < buffer.Length && bret)
            {
                bret = CastHelper.FastBytesToStruct<FeasibilitySectionHeader>(buffer, ref offset, ref header);
                if (!bret)
                {
                    break;
                }

                if (!Sections.Contains(header.SectionType))
                {
                    Sections.Add(header.SectionType);
                }
                offset += header.Size;
            }

            return bret;
        }

        public static ReportModes GetReportMode(HashSet<SectionType> SectionIds)
        {
            // The checks run in priority order: Pen, then Blob, then MAG. If none of those
            // sections is present, the default is MultiFrame, which is MAG | Report (0x24).
            ReportModes Mode = ReportModes.MultiFrame;
            if (SectionIds.Contains(SectionType.BlobPen))
            {
                Mode = ReportModes.Pen;
            }
            else if (SectionIds.Contains(SectionType.BlobTouch))
            {
                Mode = ReportModes.Blob;
            }
            else if (SectionIds.Contains(SectionType.MagnitudeMT) || SectionIds.Contains(SectionType.MagnitudeST) || SectionIds.Contains(SectionType.MagnitudePen))
            {
                Mode = ReportModes.MAG;
            }

            return Mode;

        }


        public static int SizeofCycleHeaderSection()
        {
            return Marshal.SizeOf(typeof(FeasibiltyCycleHeaderSection));
        }

        public static int SizeofTopologySection()
        {
            return Marshal.SizeOf(typeof(FeasibiltyTopologySection));
        }

        public static int SizeofSectionHeader()
        {
            return Marshal.SizeOf(typeof(FeasibilitySectionHeader));
        }
    }
}
