/*
 * Holds a map with one byte per junction, read one antenna row at a time, then tests it per region
 * and writes it as CSV. ReadAntenna allocates and fills one row, so every row must be read before
 * Test or Dump. Test checks each junction in an active region against that region's Min and Max,
 * and sums the values per row and per column. For each On region it then runs horizontal and
 * vertical uniformity checks on the part of those sums inside the region. Failure text gathered
 * during Test is written out by Dump.
 */
using System;
using System.Linq;
using System.Text;
using NCPTransport;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;

namespace Digitizer.MapsTestTool.Logic
{
    public class TestMapOneByte : TestMapBase
    {
        /// <summary>
        /// One row per antenna index, Height rows in all; each row stays null until ReadAntenna
        /// fills it.
        /// </summary>
        private readonly byte[][] mMap;
        private readonly StringBuilder mMapsFailureReason;

        public TestMapOneByte(TestMapType type, int height, int width, string outFileName) : base(type, height, width, outFileName)
        {
            mMap = new byte[height][];
            mMapsFailureReason = new StringBuilder();
        }

        internal override bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId)
        {
            mMap[antennaIndex] = new byte[Width];
            // The index is cut to its low byte before widening, so an index of 300 would be sent
            // as 44.
            return NcpMessagesApi.ReadAntennaJunctionsByteArray(ref device, (byte) MapType, (ushort) (byte) antennaIndex, ref mMap[antennaIndex], sensorId, 1000);
        }

        /// <summary>
        /// Writes a header line, then a label row V0 to V(Width-1) that is reversed when
        /// invertLabelYAxis is set, then one line per map row.
        /// </summary>
        protected override bool Dump(string str, bool append, bool displayMap, bool invertMapXAxis,bool invertMapYAxis,bool invertLabelXAxis,bool invertLabelYAxis, StringBuilder[] reportLog, int maxNumberOfRegions)
        {
            using (System.IO.StreamWriter fileStream = new System.IO.StreamWriter(str, append))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($@"MapType,0x{(byte) MapType:X2},Height,{Height},Width,{Width},");
                fileStream.Write(sb.ToString());

                for (int i = 0; i < Width; i++)
                {
                    int index;
                    if (invertLabelYAxis) { index = Width - i - 1; } else { index = i; }
                    fileStream.Write($"V{index},");
                }
                fileStream.WriteLine(string.Empty);
                for (int i = 0; i < Height; i++)
                {
                    int index;
                    if (invertMapXAxis) { index = Height - i - 1; } else { index = i; }
                    fileStream.Write($"H{index},");
                    int index2;
                    if (invertMapYAxis) { index2 = Height - i - 1; } else { index2 = i; }
                    for (int j = 0; j < Width; j++)
                    {
                        int index3;
                        if (invertMapXAxis) { index3 = Width - j - 1; } else { index3 = j; }
                        fileStream.Write(mMap[index2][index3]);
                        fileStream.Write(",");
                    }
                    fileStream.WriteLine(string.Empty);
                    // This is written after every map row, so the failure text and all report logs
                    // repeat once per row.
                    fileStream.WriteLine(mMapsFailureReason);
                    fileStream.WriteLine(string.Concat<StringBuilder>(reportLog));
                }
            }
            return true;
        }


        /// <summary>
        /// Ignores val and always returns UnSupportedTest, which is 5.
        /// </summary>
        internal int SaturationCheck(double val)
        {
            return (int) MapTestErrorCodes.UnSupportedTest;
        }

        public override int[] Test(TestData testData)
        {
            int res = (int) MapTestErrorCodes.Success;

            double[] columnHSums = new double[Height];
            double[] columnVSums = new double[Width];
            StringBuilder report = new StringBuilder();

            Array.Clear(columnHSums, 0, Height);
            Array.Clear(columnVSums, 0, Width);

            RegionConfiguration activeRegions = testData.AntennasRoi;

            // if missing limit for region, assume region off and silence invlide region warning BUG#1196966 
            for (int activeRegionIndex = 0; activeRegionIndex < activeRegions.RegionActiveMode.Length; activeRegionIndex++)
            {
                // The mode array is changed in place, so whoever shares this configuration also
                // sees the region as Off afterwards.
                if (testData.ClLimitsTest != null && testData.ClLimitsTest.Input[activeRegionIndex] == null)
                {
                    activeRegions.RegionActiveMode[activeRegionIndex] = 0;
                }
            }
            // Results are sized by every region, so a region index can be used directly.
            var ActiveRegionsList = Enumerable.Range(0, activeRegions.RegionActiveMode.Count()).Where(i => activeRegions.RegionActiveMode[i] == 1).ToList();
            // Every entry starts at 0, Success; a region that is not On stays 0 unless the
            // junction loop below gives it a code.
            int[] regionsResults = new int[activeRegions.RegionActiveMode.Length];
            for (int activeRegionIndex = 0; activeRegionIndex < activeRegions.RegionActiveMode.Length; activeRegionIndex++)
            {
                if (activeRegions.RegionActiveMode[activeRegionIndex] == (byte) RegionActiveMode.On)
                {
                    regionsResults[activeRegionIndex] = 0;
                }
            }

            for (int v = 0; v < Height; v++)
            {
                for (int h = 0; h < Width; h++)
                {
                    // h is the column and v the row; a negative result leaves the junction out of
                    // both the limits check and the sums.
                    int regionIndex = AntennasROIHelper.IsAntennaInActiveRegion(activeRegions, h, v);
                    if ((regionIndex >= 0) && (regionIndex <= testData.AntennasRoi.AntennasRegions.Length)) // if antenna in active region
                    {
                        byte val = mMap[v][h];
                        // calculated map limits test:
                        if (testData.ClLimitsTest != null)
                        {
                            res = LimitsCheck(val, testData.ClLimitsTest.Input[regionIndex].Min, testData.ClLimitsTest.Input[regionIndex].Max);
                            if (res != 0)
                            {
                                mMapsFailureReason.AppendFormat("OneByte map failure junction: (H:{0} ; V:{1}),", v, h);
                            }
                            // The first nonzero code per region is kept: a region that fails low
                            // (7) and later fails high (8) reports 7.
                            regionsResults[regionIndex] = regionsResults[regionIndex] == 0 ? res : regionsResults[regionIndex];
                        }
                        // Saturation test:
                        // as of now it passes always without checking
                        if (testData.SatTest != null)
                        {
                            // No check runs here: Val is set to 5 for every junction in an active
                            // region whenever a saturation test is requested.
                            testData.SatTest.Output.Val = (double) MapTestErrorCodes.UnSupportedTest;
                        }

                        // sum
                        columnHSums[v] += val;
                        // columnHSums is indexed by row and columnVSums by column, and each holds
                        // the total of the in-region values.
                        columnVSums[h] += val;
                    }
                }
            }

            // i is the index of each On region in turn.
            foreach (int i in ActiveRegionsList)
            {
                ushort firstHAnt = activeRegions.AntennasRegions[i].FirstHAnt;
                ushort lastHAnt = activeRegions.AntennasRegions[i].LastHAnt;
                ushort firstVAnt = activeRegions.AntennasRegions[i].FirstVAnt;
                ushort lastVAnt = activeRegions.AntennasRegions[i].LastVAnt;
                // h Uniformity test over active antennas only
                double[] hActive = columnHSums.Skip(firstHAnt).Take(lastHAnt - firstHAnt + 1).ToArray();
                if (testData.HuLimitsTest != null)
                {
                    // Output is indexed by region number, so its length must cover the index of
                    // every On region.
                    testData.HuLimitsTest.Output[i] = new UniformityTestOutput(hActive.Length);
                    res = HUniformityCheck(hActive, testData.HuLimitsTest.InputLimit, ref testData.HuLimitsTest.Output[i]);
                    testData.HuLimitsTest.Output[i].CalcSums = hActive;
                    regionsResults[i] = regionsResults[i] == 0 ? res : regionsResults[i];
                }

                // v Uniformity test over active antennas only
                double[] vActive = columnVSums.Skip(firstVAnt).Take(lastVAnt - firstVAnt + 1).ToArray();
                if (testData.VuLimitsTest != null)
                {
                    testData.VuLimitsTest.Output[i] = new UniformityTestOutput(vActive.Length);
                    res = VUniformityCheck(vActive, testData.VuLimitsTest.InputLimit, ref testData.VuLimitsTest.Output[i]);
                    testData.VuLimitsTest.Output[i].CalcSums = vActive;
                    regionsResults[i] = regionsResults[i] == 0 ? res : regionsResults[i];
                }
            }
            _log.Info(report.ToString());
            // Per-region codes, where 0 means the region passed or was not tested.
            return regionsResults;
        }
    }
}
