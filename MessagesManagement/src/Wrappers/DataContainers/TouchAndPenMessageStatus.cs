/*
 * Declares byte-sized status codes: event containers carry Success, error containers carry the
 * failure that was counted, and startup status uses separate values.
 */
namespace MessagesManagement.Wrappers.DataContainers
{
    #region Using Directives

    using System;

    #endregion

    [Serializable]
    public enum TouchAndPenMessageStatus : byte
    {
        Success = 0,
        NullMessage = 1,
        /// <summary>
        /// Implicit values follow on from 1, so EmptyMeassage is 2 and Unknown is 9.
        /// </summary>
        EmptyMeassage,
        MessageLengthIsLessThanMinimum,
        LogLengthIsLessThanMinimum,
        UnknownModuleId,
        UnknownMessageId,
        UnequalExpectedAndActualNumOfParams,
        LogParsingError,
        Unknown,
    }

    [Serializable]
    public enum TouchAndPenStartupMessageStatus : byte
    {
        Success = 0,
        TelemetryDataCapturingError = 2,
        GetVersionsFailure = 4
    }
}
