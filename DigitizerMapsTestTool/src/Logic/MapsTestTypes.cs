namespace Digitizer.MapsTestTool.Logic
{
    /// <summary>
    /// Lower and upper bound pair; as limits, element 0 is Min and element 1 is Max.
    /// </summary>
    public class MinMax
    {
        public double Min, Max;
    }

    public class AntJunction
    {
        public int Row, Col;
    }

    public class CalcTestOutput
    {
        public int ErrorCode;
        public AntJunction Jn;
        public double Val;
        public MinMax LimitsMargin;
        public CalcTestOutput()
        {
            this.Jn = new AntJunction();
            this.LimitsMargin = new MinMax();
        }

    }

    public class CalcLimitsTest
    {
        public MinMax[] Input;
        public CalcTestOutput[] Output;

        public CalcLimitsTest()
        {
            Input = new MinMax[1];
            Output = new CalcTestOutput[1];
        }

        /// <summary>
        /// The output has one slot per region; a null input row leaves both Input and Output null
        /// for that region.
        /// </summary>
        public CalcLimitsTest(double[][] limits)
        {
            Input = new MinMax[limits.Length];
            Output = new CalcTestOutput[limits.Length];
            for (var i = 0; i < limits.Length; i++)
            {
                if (limits[i] != null)
                {
                    Input[i] = new MinMax();
                    Output[i] = new CalcTestOutput();
                    Input[i].Min = limits[i][0];
                    Input[i].Max = limits[i][1];
                }
            }
        }
    }

    public class UniformityTestOutput
    {
        public int ErrorCode;
        public int FailedIndex;
        public double[] CalcVector;
        public double[] CalcSums;

        public UniformityTestOutput(int size)
        {
            // CalcVector has one fewer entry than CalcSums because it holds values between
            // neighbouring sums, e.g. 5 sums give 4 values.
            this.CalcVector = new double[size - 1];
            this.CalcSums = new double[size];
        }
    }

    public class UniformityTest
    {
        public double[] InputLimit;
        public UniformityTestOutput[] Output;

        public UniformityTest(int size, int maxRegions)
        {
            this.InputLimit = new double[size];
            this.Output = new UniformityTestOutput[maxRegions];
        }
    }

    public class SaturationTestOutput
    {
        public int ErrorCode;
        public AntJunction Jn;
        public double Val;
        public MinMax CalcSatlimit;
        public double SatLo;
        public double SatHi;

        public SaturationTestOutput()
        {
            Jn = new AntJunction();
        }
    }

    public static class AntennasROIHelper
    {
        /// <summary>
        /// Returns the index of the first active region containing the antenna, or -1 if none does;
        /// a negative coordinate means that axis is not limited.
        /// </summary>
        public static int IsAntennaInActiveRegion(NCPTransportAPI.NCPTypes.RegionConfiguration antennasROI, int antV, int antH)
        {
            for (int i = 0; i < antennasROI.AntennasRegions.Length; i++)
            {
                if (antennasROI.RegionActiveMode[i] != 0)
                {
                    if (antH >= antennasROI.AntennasRegions[i].FirstHAnt &&
                        antH <= antennasROI.AntennasRegions[i].LastHAnt &&
                        antV >= antennasROI.AntennasRegions[i].FirstVAnt &&
                        antV <= antennasROI.AntennasRegions[i].LastVAnt)
                    {
                        return i;
                    }
                    // consider ROI 'W' shape (only h-start and h-end is limited)
                    else if (antH < 0 && antV >= antennasROI.AntennasRegions[i].FirstVAnt && antV <= antennasROI.AntennasRegions[i].LastVAnt)
                    {
                        return i;
                    }

                    // consider ROI 'N' shape (only v-start and v-end is limited)
                    else if (antV < 0 && antH >= antennasROI.AntennasRegions[i].FirstHAnt && antH <= antennasROI.AntennasRegions[i].LastHAnt)
                    {
                        return i;
                    }

                }
            }
            return -1;
        }

        public static bool IsAntennaInRequestedRegion(NCPTransportAPI.NCPTypes.RegionConfiguration antennasROI, int antV, int antH, int regionNumber)
        {
            // regionNumber must be a valid index into RegionActiveMode and AntennasRegions; an
            // inactive region never matches.
            if (antennasROI.RegionActiveMode[regionNumber] == 0)
            {
                return false;
            }

            if (antH >= antennasROI.AntennasRegions[regionNumber].FirstHAnt &&
                antH <= antennasROI.AntennasRegions[regionNumber].LastHAnt &&
                antV >= antennasROI.AntennasRegions[regionNumber].FirstVAnt &&
                antV <= antennasROI.AntennasRegions[regionNumber].LastVAnt)
            {
                return true;
            }

            // consider ROI 'W' shape (only h-start and h-end is limited)
            else if (antH < 0 && antV >= antennasROI.AntennasRegions[regionNumber].FirstVAnt && antV <= antennasROI.AntennasRegions[regionNumber].LastVAnt)
            {
                return true;
            }

            // consider ROI 'N' shape (only v-start and v-end is limited)
            else if (antV < 0 && antH >= antennasROI.AntennasRegions[regionNumber].FirstHAnt && antH <= antennasROI.AntennasRegions[regionNumber].LastHAnt)
            {
                return true;
            }


            return false;
        }
    }

    public class SaturationTest
    {
        public SaturationTestOutput Output;

        public SaturationTest()
        {
            Output = new SaturationTestOutput();
        }
    }

    public class TestData
    {
        public CalcLimitsTest ClLimitsTest;
        public UniformityTest HuLimitsTest;
        public UniformityTest VuLimitsTest;
        public SaturationTest SatTest;
        public NCPTransportAPI.NCPTypes.RegionConfiguration AntennasRoi;

        public TestData()
        {

        }
    }

}
