/*
 * Shared result codes, sensor direction tags and limits file format numbers used across the SLEET
 * tools. Every error code has an explicit integer value, and a second group of names reuses those
 * values so that differently named codes compare equal.
 */
namespace SLEETTools.Common
{
    /// <summary>
    /// Values are written out explicitly, so each code keeps its number when it is cast to int or
    /// stored. A new code must take an unused number, or it becomes an alias of an existing one.
    /// </summary>
    public enum SLEETErrorCodes
    {
        Sucsess = 0,
        GenericError = 1,
        InvalidInput = 2,
        TimeOut = 3,
        Fatal = 4,
        ErrorInTopologyFile = 5,
        ErrorInLimitsFile = 6,
        NCPTransportError = 7,
        ReadReferenceNcpCmdFailed = 8,
        ShortDetectionNcpCmdFailed = 9,
        OpenBasicConfigNcpCmdFailed = 10,
        OpenH2AllTestNcpCmdFailed = 11,
        ReadEnhancedTestNcpCmdFailed = 12,
        ShortDetected = 13,
        ReferenceValueOutOfSpecLimit = 14,
        ShortValueOutOfSpecLimit = 15,
        XtalkHHMapOutOfSpecLimit = 16,
        XtalkHVMapOutOfSpecLimit = 17,
        AnalogLoopbackTestOutOfSpecLimit = 18,
        DsioMappingNcpCmdFailed = 19,
        AyVersionNcpCmdFailed = 20,
        DsioTestFailed = 21,
        /// <summary>
        /// Codes 22 to 33 split the out-of-spec codes 14 to 18 into Low and High variants, so a
        /// caller can report which bound was crossed.
        /// </summary>
        ReferenceValueOutOfSpecLimitLow = 22,
        ReferenceValueOutOfSpecLimitHigh = 23,
        ShortValueOutOfSpecLimitLow = 24,
        ShortValueOutOfSpecLimitHigh = 25,
        XtalkHHMapOutOfSpecLimitLow = 26,
        XtalkHHMapOutOfSpecLimitHigh = 27,
        XtalkHVMapOutOfSpecLimitLow = 28,
        XtalkHVMapOutOfSpecLimitHigh = 29,
        DsioGetMappingTestFailed = 30,
        DsioMappingVerificationTestFailed = 31,
        AnalogLoopbackTestOutOfSpecLimitLow = 32,
        AnalogLoopbackTestOutOfSpecLimitHigh = 33,
        AyVersionResponsePayloadError = 34,
        AyVersionIncorrect = 35,
        ShortsUniformityError = 36,
        DsNoiseDataNcpCmdFailed = 37,
        DsNoiseMaxNoisePerAntError = 38,
        DsNoiseMaxNoisePerClusterError = 39,
        DsNoiseDistanceBetweenClusterError = 40,
        CapacitanceTestFailedWriteOutputFile = 41,
        CapacitanceWrongValue = 42,
        GenerateReportFailed = 43,
        XtalkHVUniformityOutOfSpec = 44,
        XTalkHVPixelUniformityOutOfSpec = 45,
        /// <summary>
        /// Other spellings the shorts detection tool uses for the codes above.
        /// </summary>
        Success = Sucsess,
        NOERROR = Sucsess,
        InternalError = GenericError,
        UNEXPECTED = Fatal,
        CONNECT_FAILED = NCPTransportError,
        REPORT_NOT_SAVED = GenerateReportFailed,
        ShortsRefValueLowerThanMin = ReferenceValueOutOfSpecLimitLow,
        ShortsRefValueHigherThanMax = ReferenceValueOutOfSpecLimitHigh,
        ShortsDetectionValueLowerThanMin = ShortValueOutOfSpecLimitLow,
        ShortsDetectionValueHigherThanMax = ShortValueOutOfSpecLimitHigh,
        TestFailUniformityLowerThanMin = ShortsUniformityError,
        /// <summary>
        /// Max_Error is set to 9999, well above the highest real code, 45.
        /// </summary>
        Max_Error = 9999
    }

    /// <summary>
    /// Short text tags for how a sensor line is connected. They are kept as const strings so they
    /// can be compared directly with string values.
    /// </summary>
    public static class SensorDirection
    {
        public const string NotConnected = "NC";
        public const string REFFERENSE = "REF";
        public const string Horizontal = "H";
        public const string Vertical = "V";
    }

    /// <summary>
    /// The members are numbered 1 and 2, so an integer version casts straight to them; 0 has no
    /// named member.
    /// </summary>
    public enum LimitsFileFormat
    {
        version1 = 1,
        version2 = 2
    }
}
