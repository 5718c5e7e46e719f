using Digitizer.MapsTestTool.Logic;

namespace NCPStateMachine
{
    /// <summary>
    /// Result codes of the MapsTest tool's own steps (limits input, connection, exceptions), numbered
    /// as the matching MapTestErrorCodes so one exit code means one thing.
    /// </summary>
    public static class NCPStateMachineTypes
    {
        public enum ErrorCode : int
        {
            NO_ERROR = (int)MapTestErrorCodes.Success,
            UNEXPECTED_EXCEPTION = (int)MapTestErrorCodes.GenericError,
            INPUT_ERROR = (int)MapTestErrorCodes.InvalidParameter,
            CONNECTION_ERROR = (int)MapTestErrorCodes.DeviceConnectionFailed,
            CSV_READ_ERROR = (int)MapTestErrorCodes.ErrorReadLimitsFile,
        }
    }
}
