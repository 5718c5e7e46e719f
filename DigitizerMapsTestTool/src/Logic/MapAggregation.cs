/*
 * Enumerations shared by the map tests: byte codes naming device maps, integer test and read
 * result codes, limit and test kinds, and the per-region activity mode. Several members are
 * aliases that share another member's value, so they compare equal to it.
 */
namespace Digitizer.MapsTestTool.Logic
{
    public enum TestMapType : byte
    {
        AnalysisBaseLineMap                = 0x01,
        AnalysisActiveMap                  = 0x10,
        AnalysisFingersOneByteAffectMap    = 0x25,

        AnalysisRamOtfcRelativeDelta       = 0x50,
        AnalysisRamActivePenCalibration    = 0x51,
        AnalysisFlashPenCalibration        = 0x60,
        AnalysisDiffMaps                   = 0x61,
    }

    public enum MapTestErrorCodes : int
    {
        /// <summary>
        /// Members without a value count up from here, so GenericError is 1 and ErrorReadLimitsFile
        /// is 13.
        /// </summary>
        Success=0,
        GenericError,
        InvalidParameter,
        DeviceConnectionFailed,
        SensorConfigReadFailed,
        UnSupportedTest,
        MapReadFailed,
        CalcualtedMapValOutOfLimitsLow,
        CalcualtedMapValOutOfLimitsHigh,
        SaturationTestFailed,
        UniformityOutOfLimits,
        H_UniformityOutOfLimits,
        V_UniformityOutOfLimits,
        ErrorReadLimitsFile,
        /// <summary>
        /// Aliases add no new values, and a switch cannot have a case for both an alias and the
        /// member it names.
        /// </summary>
        eNoErr = Success,
        ErrCode_OutOfLimitLow = CalcualtedMapValOutOfLimitsLow,
        ErrCode_OutOfLimitHigh = CalcualtedMapValOutOfLimitsHigh,
        Error_UniformityFail = UniformityOutOfLimits,
        Error_SaturationFailure = SaturationTestFailed,
    }

    /// <summary>
    /// Results of the map read steps, in the same number space as the test results they are
    /// compared with.
    /// </summary>
    public enum EExitCodes : int
    {
        /// <summary>
        /// Through these casts, eCouldNotReadSensorConfiguration equals 4 and eCouldNotReadMap
        /// equals 6.
        /// </summary>
        eOk = (int)MapTestErrorCodes.Success,
        eCouldNotReadSensorConfiguration = (int)MapTestErrorCodes.SensorConfigReadFailed,
        eCouldNotReadMap = (int)MapTestErrorCodes.MapReadFailed,
    }
    public enum TestLimitType : byte
    {
        CalcLimit = 0,
        H_UniformityLimit,
        V_UniformityLimit,
        SaturationLimit,
        HorizontalUniformity = H_UniformityLimit,
        VerticalUniformity = V_UniformityLimit,
        Saturation = SaturationLimit
    }
    /// <summary>
    /// Stored as bytes in a region configuration's mode array; the tests compare entries against
    /// the byte value and switch a region Off by writing 0.
    /// </summary>
    public enum RegionActiveMode : byte
    {
        Off = 0,
        On = 1,
        Ignore = 2,
    }
    public enum MapTestType : byte
    {
        MapLimitsTest = 0x01,
        H_UniformityTest = 0x02,
        V_UniformityTest = 0x03,

    }
}
