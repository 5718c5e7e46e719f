/*
 * Defines the numeric result codes that the firmware tools return. Many alias names map onto a
 * handful of base values, so tools that use their own result names still report the same numbers.
 * Success is 0, and the other base codes run from 1 to 10.
 */
namespace DigitizerTools.Common
{
    public enum FirmwareErrorCodes
    {
        /// <summary>
        /// Zero is the only success value, and FirmwareToolBase reports a run as successful in
        /// telemetry only when its return code equals 0.
        /// </summary>
        Sucsess = 0,
        GenericError = 1,
        InvalidInput = 2,
        TimeOut = 3,
        Fatal = 4,
        FwUpateFailed = 5,
        FailedConnectingToDevice = 6,
        ErrorCheckingMapsValidity = 7,
        CalibrationMapsNotvalid = 8,
        ErrorSendingNCPMessage = 9,
        /// <summary>
        /// The aliases below all resolve to 0, 1, 2, 6 or 10, so codes 3, 4, 5, 7, 8 and 9 can only
        /// be returned under their base names.
        /// </summary>
        SendCommandToFwFailed = 10,

        // The names the tools use for these values (Calibration, GetVersion, TDMReplacementMode, TriggerTesterMode, InvalidateMaps,
        // GetSerialNumber, Maps, IsCalibrationValid, ReadWriteMaps).
        // Success:
        OK = Sucsess,
        /// <summary>
        /// Because several names share one value, converting a code back to a name (for example
        /// calling ToString on 0) may yield any one of the aliases, so compare codes by value
        /// rather than by name.
        /// </summary>
        NO_ERROR = Sucsess,
        FWE_SUCCESS = Sucsess,
        Success = Sucsess,
        TEST_PASSED = Sucsess,
        ErrorOperationOK = Sucsess,
        SUCCESS = Sucsess,
        ERROR_OK = Sucsess,
        // Connecting to the device failed:
        ConnectionFailed = FailedConnectingToDevice,
        LOCAL_COMMUNICATION_ERROR = FailedConnectingToDevice,
        FWE_GENERAL_ERROR = FailedConnectingToDevice,
        FailureOnInitDevice = FailedConnectingToDevice,
        COMMUNICATION_FAILURE = FailedConnectingToDevice,
        ErrorCantConnectToDevice = FailedConnectingToDevice,
        FAILED_TO_CONNECT_TO_DEVICE = FailedConnectingToDevice,
        ERROR_NOT_CONNECTED_TO_LAST_COMPONENT = FailedConnectingToDevice,
        // A device command failed:
        CommandFailed = SendCommandToFwFailed,
        EXECUTION_FAILD_ERROR = SendCommandToFwFailed,
        FWE_OPERATION_FAILED = SendCommandToFwFailed,
        FailureOnGetProductVersion = SendCommandToFwFailed,
        FailureOnSetLedState = SendCommandToFwFailed,
        TEST_FAILED = SendCommandToFwFailed,
        FailedToRead = SendCommandToFwFailed,
        DeviceLocked = SendCommandToFwFailed,
        ErrorUnknown = SendCommandToFwFailed,
        FAILURE = SendCommandToFwFailed,
        ERROR_NCP_PROTOCOL_GENERAL = SendCommandToFwFailed,
        ERROR_INVALID_PARAMS = SendCommandToFwFailed,
        // An exception was thrown:
        GeneralError = GenericError,
        UNKNOWN_ERROR = GenericError,
        FWE_UNKNOWN_ERROR = GenericError,
        MemoryException = GenericError,
        UNKNOWN_TOOL_ERROR = GenericError,
        ErrorGtmException = GenericError,
        TOOL_EXCEPTION = GenericError,
        ERROR_FAIL = GenericError,
        // Wrong usage or parameters:
        FWE_INVALID_USAGE = InvalidInput,
        WrongParameter = InvalidInput,
        ErrorBadParameter = InvalidInput,

        /// <summary>
        /// Max_Error is not an alias of any code above and keeps its own value.
        /// </summary>
        Max_Error = 9999
    }
}
