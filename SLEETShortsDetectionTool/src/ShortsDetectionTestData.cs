/*
 * Holds the per-axis data of one shorts test: sensor topology entries, per-sensor limits, scaled
 * reference and detection magnitudes, and string results, which the report reads by sensor index.
 * Each axis is an Antenna whose arrays are sized to its sensor count. The uniformity arrays are
 * one shorter because they hold one value per adjacent sensor pair.
 */
using SLEETTools.Common;

namespace SLEET.ShortsDetectionTool
{
    public class ShortsDetectionTestData
    {
        public Antenna AntH;
        public Antenna AntV;
        public bool runUniformityTest;
        /// <summary>
        /// numH and numV must each be at least 1. A count of 0 gives a negative length for the
        /// uniformity arrays, and the allocation throws.
        /// </summary>
        public ShortsDetectionTestData(int numH, int numV)
        {
            AntH = new Antenna(numH);
            AntV = new Antenna(numV);
        }

        public class ShortsTestLimit
        {
            public MinMax ShortReference;
            public MinMax[] ShortDetection;
            public double[] ShortsUniformity;
            public ShortsTestLimit(int size)
            {
                ShortDetection = new MinMax[size];
                ShortsUniformity = new double[size - 1];
            }
        }
        public class ShortsResponseScaled
        {
            public double[] ReferenceVal;
            public double[] DetectionVal;

            public double[] CalcShortsUniformity;
            public ShortsResponseScaled(int size)
            {
                ReferenceVal = new double[size];
                DetectionVal = new double[size];
                CalcShortsUniformity = new double[size - 1];

            }
        }
        public class ShortsTestResult
        {
            public string[] ShortsRefernceResult;
            public string[] ShortsDetectionResult;
            public string[] ShortsUniformityResult;

            public ShortsTestResult(int size)
            {
                ShortsRefernceResult = new string[size];
                ShortsDetectionResult = new string[size];
                ShortsUniformityResult = new string[size - 1];
            }
        }
        public class Antenna
        {
            public int numAnt;
            public SLEETSensorTopology.sensortopology[] Antenae;
            public ShortsTestLimit TestLimits;
            public ShortsResponseScaled ScaledResponse;
            public ShortsTestResult TestResult;
            /// <summary>
            /// Only allocates; no entries are filled here, including those in Antenae. numAnt
            /// records the size the arrays were made with.
            /// </summary>
            public Antenna(int size)
            {
                numAnt = size;
                Antenae = new SLEETSensorTopology.sensortopology[size];
                ScaledResponse = new ShortsResponseScaled(size);
                TestLimits = new ShortsTestLimit(size);
                TestResult = new ShortsTestResult(size);
            }

        }

        public struct MinMax
        {
            public double Min;
            public double Max;
        }
    }
}
