namespace DigitizerTools.Common
{
    /// <summary>
    /// Values are returned as tool return codes, where 0 means success to telemetry.
    /// </summary>
    public enum FirmwareErrorCodes
    {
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
        SendCommandToFwFailed = 10,

        /// <summary>
        /// Upper bound for the codes.
        /// </summary>
        Max_Error = 9999
    }
}
