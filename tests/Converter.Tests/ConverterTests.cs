/*
 * NUnit tests of the converter that turns a recorded file into an Insight binary file plus a CSV
 * index, run against the two-frame example recording. SetUp gives each test its own empty temp
 * directory and TearDown deletes it, so outputs never leak between tests. The tests check packet
 * counts, output length and CSV rows, whole-row shape for a record range, sensor ids from records
 * patched in memory, failure on a truncated copy, and the cycle header built from the shipped XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NUnit.Framework;
using SoftTouch2InsightConverter;

namespace Converter.Tests
{
    [TestFixture]
    public class ConverterTests
    {
        private string _recording;
        private string _outDir;

        [SetUp]
        public void SetUp()
        {
            _recording = Path.Combine(TestContext.CurrentContext.TestDirectory, "example", "twoFrames.bin");
            // A GUID in the directory name keeps repeated or parallel runs from sharing output
            // paths.
            _outDir = Path.Combine(Path.GetTempPath(), "ConverterTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_outDir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_outDir, true);
        }

        [Test]
        public void ConvertToInsight_TwoFrameRecording_WritesTwoPacketsAndTwoCsvRows()
        {
            string insight = Path.Combine(_outDir, "twoFrames_insight.bin");
            string csv = Path.Combine(_outDir, "twoFrames.csv");
            SoftTouch2InsightConverter.Converter converter = new SoftTouch2InsightConverter.Converter();

            Assert.IsTrue(converter.ConvertToInsight(_recording, insight, csv));

            Assert.AreEqual(2, converter.ReadedPackets);
            Assert.AreEqual(2, converter.ConvertedPackets);
            Assert.AreEqual(0, converter.RejectedPacktes);
            // Each packet: record header 5 + packet header 7 + 24 payload bytes + footer 12.
            Assert.AreEqual(2 * (5 + 7 + 24 + 12), new FileInfo(insight).Length);
            string[] rows = File.ReadAllLines(csv);
            Assert.AreEqual(3, rows.Length);
            // Offset is the packet's position in the source recording: the second record starts at
            // 0x74, the same offset the LFF test patches.
            Assert.AreEqual("0,0x00000000,0x10,0x00000034,0,1,0,0x1,24,(Header)(Topology)", rows[1]);
            Assert.AreEqual("0,0x00000074,0x10,0x00000034,1,1,0,0x1,24,(Header)(Topology)", rows[2]);
        }

        [Test]
        public void ConvertToInsight_Range_WritesAHeaderThatFitsTheRows()
        {
            string csv = Path.Combine(_outDir, "range.csv");

            // The two trailing arguments 0 and 2 select a record range; every row must still split
            // into the 10 fields the header names.
            Assert.IsTrue(new SoftTouch2InsightConverter.Converter().ConvertToInsight(_recording, Path.Combine(_outDir, "range.bin"), csv, progress => { }, 0, 2));

            string[] rows = File.ReadAllLines(csv);
            Assert.AreEqual("ID,Offset,Intel Data Type,Intel Data len,Frame index,Num of UFrames,UFrame index,Uframe Type,UFrame Len,Sections", rows[0]);
            Assert.Greater(rows.Length, 1);
            Assert.IsTrue(rows.All(row => row.Split(',').Length == 10), string.Join("\n", rows));
        }

        /// <summary>
        /// Both records stamped by an LFF device with sensor 2: a range from the first record
        /// writes each one with sensor id 3 (one-based).
        /// </summary>
        [Test]
        public void ConvertToInsight_RangeFromTheStart_KeepsTheLffSensorIds()
        {
            string lff = Path.Combine(_outDir, "lff.bin");
            string insight = Path.Combine(_outDir, "lff_insight.bin");
            byte[] data = File.ReadAllBytes(_recording);
            foreach (int record in new[] { 0, 0x74 })
            {
                // Marshal.OffsetOf keeps the patch aligned with the IntelHeader layout; this magic
                // and CompatabilityID 2 form the LFF stamp with sensor 2 that the summary
                // describes.
                BitConverter.GetBytes(0xDDCCBBAA).CopyTo(data, record + (int)Marshal.OffsetOf<IntelHeader>("Magic"));
                data[record + (int)Marshal.OffsetOf<IntelHeader>("CompatabilityID")] = 2;
            }
            File.WriteAllBytes(lff, data);

            Assert.IsTrue(new SoftTouch2InsightConverter.Converter().ConvertToInsight(lff, insight, Path.Combine(_outDir, "lff.csv"), progress => { }, 0, 2));

            byte[] written = File.ReadAllBytes(insight);
            // Both output records have the same length, so the second record header starts at half
            // the file; sensor 2 must come out as 3.
            int sensorId = (int)Marshal.OffsetOf<InsightRecordHeader>("SensorId");
            Assert.AreEqual(new byte[] { 3, 3 }, new[] { written[sensorId], written[written.Length / 2 + sensorId] });
        }

        [Test]
        public void ConvertToInsight_TruncatedRecording_FailsAfterFirstPacket()
        {
            string truncated = Path.Combine(_outDir, "truncated.bin");
            byte[] data = File.ReadAllBytes(_recording);
            // Dropping the last 4 bytes cuts the second record short, so conversion fails but the
            // first packet is already converted.
            File.WriteAllBytes(truncated, data[..(data.Length - 4)]);
            SoftTouch2InsightConverter.Converter converter = new SoftTouch2InsightConverter.Converter();

            Assert.IsFalse(converter.ConvertToInsight(truncated, Path.Combine(_outDir, "out.bin"), Path.Combine(_outDir, "out.csv")));

            Assert.AreEqual(1, converter.ConvertedPackets);
        }

        [Test]
        public void GetCycleHeader_ReadsShippedCycleHeaderXml()
        {
            string previous = Environment.CurrentDirectory;
            // GetCycleHeader looks up the shipped XML through the current directory; the finally
            // block restores it so later tests are not affected.
            Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
            try
            {
                byte[] header = new SoftTouch2InsightConverter.Converter().GetCycleHeader(0x24, 1, 1000, 7);

                // The arguments show up in the bytes: 0x24, 1 and 7 as single bytes, and 1000 as
                // little-endian 0xE8, 0x03.
                Assert.AreEqual(new byte[] { 0, 31, 8, 0, 0x24, 1, 7, 0, 0xE8, 0x03, 0, 0 }, header);
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }
        }
    }
}
