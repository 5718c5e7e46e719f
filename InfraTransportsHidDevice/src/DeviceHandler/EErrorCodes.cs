namespace Infra.Transports.DeviceHandler
{
    /// <summary>
    /// Results of the device handlers. The HID transport manager (InfraTransportsHidTransportMngr) also switches on IOBusy
    /// and spells three of the codes another way; those spellings are aliases.
    /// </summary>
    public enum EErrorCodes
    {
        NoError = 0,
        DeviceNotFound,
        FailedOpenDevice,
        OperationCanceled,
        DeviceError,
        InvalidArgument,
        DeviceDisconnected,
        IOBusy,

        Ok = NoError,
        DeviceInitError = FailedOpenDevice,
        SendDataError = DeviceError
    }
}
