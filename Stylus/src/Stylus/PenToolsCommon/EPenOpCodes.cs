namespace Stylus.PenToolsCommon
{
    /// <summary>
    /// Message codes of the pen protocol (PenHeaderPayload.MessageCode). The code gives no byte
    /// values for them; these are plain sequential numbers, distinct so that each code keys its
    /// own channel.
    /// </summary>
    public enum EPenOpCodes : byte
    {
        GetVersion = 0,
        SendToken = 1,
        DfuOffer = 2,
        DfuContent = 3,
        ChargingStatus = 4,
        FieldTest = 5,
        SetGetPenid = 6,
        BatteryStatusGatt = 7
    }
}
