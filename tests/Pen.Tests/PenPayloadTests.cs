/*
 * Checks the byte-level encoding of pen protocol structures. A PenHeaderPayload is written to
 * bytes and parsed back through StructByteConverter at a given offset, and a packed firmware
 * version word is split into its fields by FwVersionParser.
 */
using System.Linq;
using Infra.Utils;
using NUnit.Framework;
using Stylus.PenToolsCommon;

namespace Pen.Tests
{
    public class PenPayloadTests
    {
        [Test]
        public void HeaderWithStartBytesArrayRoundTrips()
        {
            var header = new Payloads.PenHeaderPayload
            {
                StartBytes = new byte[] { 0xFE, 0xCA, 0xFE, 0xCA },
                TypeAndAddress = 1,
                MessageCode = 0x22,
                Sequence = 3,
                ReturnCode = 4,
                Length = 0x1234,
                Reserved = 5,
                Checksum = 0x5A
            };

            byte[] bytes = StructByteConverter.StrucutureToBytes(header);
            // Fields come out in declaration order with no padding, and the 16-bit Length 0x1234
            // is written low byte first as 0x34, 0x12, for 12 bytes in all.
            Assert.AreEqual(new byte[] { 0xFE, 0xCA, 0xFE, 0xCA, 1, 0x22, 3, 4, 0x34, 0x12, 5, 0x5A }, bytes);

            // Two leading bytes force the parse to start mid-buffer, so the starting value of pos
            // must be honored.
            byte[] buffer = new byte[] { 0xAA, 0xBB }.Concat(bytes).ToArray();
            uint pos = 2;
            Assert.IsTrue(StructByteConverter.BytesToStruct(buffer, ref pos, out Payloads.PenHeaderPayload parsed));
            // On success pos moves past the 12 header bytes: 2 + 12 = 14.
            Assert.AreEqual(14, pos);
            Assert.AreEqual(header.StartBytes, parsed.StartBytes);
            Assert.AreEqual(0x22, parsed.MessageCode);
            Assert.AreEqual(0x1234, parsed.Length);
            Assert.AreEqual(0x5A, parsed.Checksum);

            // The buffer is 14 bytes, so starting at 3 leaves only 11, one short of a header. The
            // parse must fail and leave pos where it was.
            pos = 3;
            Assert.IsFalse(StructByteConverter.BytesToStruct(buffer, ref pos, out parsed));
            Assert.AreEqual(3, pos);
        }

        [Test]
        public void FwVersionWordDecodesIntoItsFields()
        {
            // Bank 1, Revision 2, BuildType 3, AutoBuild 1, Rsvd 0, Day 17, Month 6, Year 2014+5,
            // Milestone 4, ProductId 37 (top bit set).
            SFwVersion version = FwVersionParser.ParseFwVersion(0x952B4535);

            // Comparing all fields as one array makes a failure show every decoded value at once.
            Assert.AreEqual(new[] { 1, 2, 3, 1, 0, 17, 6, 2019, 4, 37 },
                new[] { version.Bank, version.Revision, version.BuildType, version.AutoBuild, version.Rsvd,
                        version.Day, version.Month, version.Year, version.Milestone, version.ProductId });
        }
    }
}
