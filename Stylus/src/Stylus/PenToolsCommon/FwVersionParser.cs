/*
 * Unpacks a 32-bit firmware version word into SFwVersion fields. It chains BitVector32 sections
 * from the least significant bit upward, placing each section directly after the previous one.
 */
using System.Collections.Specialized;

namespace Stylus.PenToolsCommon
{
    public class FwVersionParser
    {
        static int _yearBase = 2014;

        public static SFwVersion ParseFwVersion(uint versionInt)
        {
            SFwVersion version;
            version = new SFwVersion();

            // Only the bit pattern matters here, since every field is read back through sections
            // over these 32 bits.
            BitVector32 vector_32 = new BitVector32((int)versionInt);

            // Create Boolean Section object to hold the single bit.            
            BitVector32.Section boolSection = BitVector32.CreateSection(1);

            // Create Integer Section object to hold the revision value.
            BitVector32.Section revisionSection = BitVector32.CreateSection(4, boolSection);

            // Example: for versionInt 0x3, bit 0 gives Bank 1 and bits 1 to 3 give Revision 1.
            version.Bank = vector_32[boolSection];
            version.Revision = vector_32[revisionSection];

            // CreateSection uses the fewest bits that hold its maximum value. From bit 0 the
            // layout is Bank 1 bit, Revision 3, BuildType 4, AutoBuild 1, Rsvd 1, Day 5, Month 4,
            // Year 3, Milestone 4 and ProductId 6, filling all 32 bits.
            boolSection = BitVector32.CreateSection(8, revisionSection);
            version.BuildType = vector_32[boolSection];

            boolSection = BitVector32.CreateSection(1, boolSection);
            version.AutoBuild = vector_32[boolSection];

            boolSection = BitVector32.CreateSection(1, boolSection);
            version.Rsvd = vector_32[boolSection];

            boolSection = BitVector32.CreateSection(16, boolSection);
            version.Day = vector_32[boolSection];

            boolSection = BitVector32.CreateSection(8, boolSection);
            version.Month = vector_32[boolSection];

            boolSection = BitVector32.CreateSection(4, boolSection);
            // Year is a 3-bit offset, so a raw 5 gives 5 + _yearBase.
            version.Year = vector_32[boolSection] + _yearBase;

            boolSection = BitVector32.CreateSection(8, boolSection);
            version.Milestone = vector_32[boolSection];

            boolSection = BitVector32.CreateSection(32, boolSection);
            version.ProductId = vector_32[boolSection];

            return version;
        }
    }
}
