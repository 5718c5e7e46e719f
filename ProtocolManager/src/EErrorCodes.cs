/*
 * Lists the numeric result codes of the protocol layer, then alias names that take the same
 * values, so an alias and its base name compare equal and cast to the same integer.
 */
namespace ProtocolManager
{
    public enum EErrorCodes
    {
        NoError = 0,
        WrongArguments = 1,
        FailedParsingSendMessage = 2,
        /// <summary>
        /// Value 3 is not assigned, so casting 3 to this enum gives a value with no name.
        /// </summary>
        TransportLayerDisconnected = 4,
        TransportLayerError = 5,
        TransportLayerDeviceNotFound = 6,
        OperationCanceledOrTimedOut = 7,
        FailedParsingHeader = 8,
        FailedParsingPayload = 9,
        TransportError = 10,
        WrongMessageCheckSum = 11,
        InitializationError = 12,
        DeviceNotFound = 13,
        IOBusy = 14,
        InvalidOperationError = 15,
        TransportMngrIsClosedError = 16,
        ProtocolViolation = 17,
        FailedOpenDevice = 18,

        // Other spellings the transports (InfraTransportsHidTransportMngr, InfraTransportsBLE) and pen
        // tools (Stylus) use for the codes above.
        Ok = NoError,
        /// <summary>
        /// ToString on a value shared by several names may return any one of them, so log text can
        /// show an alias instead of the base name.
        /// </summary>
        success = NoError,
        InvalidParameter = WrongArguments,
        DeviceDisconnected = TransportLayerDisconnected,
        IOError = TransportLayerError,
        NetworkError = TransportLayerError,
        OperationCanceled = OperationCanceledOrTimedOut,
        CancellOperation = OperationCanceledOrTimedOut,
        DeviceInitError = InitializationError
    }
}
